using System;

namespace Utility
{
    /// <summary>
    /// Event data carrying one value.
    /// </summary>
    public class ValueArgs<T> : EventArgs
    {
        public ValueArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
