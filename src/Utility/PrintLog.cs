using System.Diagnostics;

namespace Utility
{
    /// <summary>
    /// Writes lines to the trace log.
    /// </summary>
    public static class PrintLog
    {
        public static void Log(string format, params object[] args)
        {
            Trace.WriteLine(string.Format(format, args));
        }
    }
}
