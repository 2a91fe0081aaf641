namespace CUSB_V605H
{
    using Utility;

    /// <summary>
    /// One colour property of the device (brightness, contrast, hue, saturation or sharpness): its
    /// value and the range the device reports for it.
    /// </summary>
    public class ColorSettingViewModel : ViewModel
    {
        private COLOR_PROPERTY      m_eProperty;
        private int                 m_nValue;
        private int                 m_nMin;
        private int                 m_nMax;

        public ColorSettingViewModel(COLOR_PROPERTY eProperty)
        {
            m_eProperty = eProperty;
        }

        /// <summary>
        /// A value set here goes to the device as given; the next Refresh shows what the device
        /// holds, clamped into [Min, Max].
        /// </summary>
        public int Value
        {
            get { return m_nValue; }
            set {
                if (m_nValue == value) return;
                Controllayer.Singleton.SetColorSetting(m_eProperty, value);
                m_nValue = value;
                OnPropertyChanged("Value");
            }
        }

        public int Min
        { get { return m_nMin; } }

        public int Max
        { get { return m_nMax; } }

        public void Refresh()
        {
            // The range is read before the value, so a bound slider has it when the value arrives.
            CaptureManagerLib.ColorSettings settings = Controllayer.Singleton.GetColorSettings(m_eProperty);
            UpdateProperty(ref m_nMin, settings.nMin, "Min");
            UpdateProperty(ref m_nMax, settings.nMax, "Max");
            UpdateProperty(ref m_nValue, settings.nValue, "Value");
        }
    }
}
