using System.Collections.Generic;
using System.ComponentModel;

namespace Utility
{
    /// <summary>
    /// Base of every view model: raises PropertyChanged for the bindings of the views.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Does nothing when no view is bound.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores a value read from the device and raises the change only when it differs from the
        /// stored one; unlike the property setters it writes nothing back to the device.
        /// </summary>
        protected void UpdateProperty<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
