namespace CUSB_V605H
{
    using Utility;

    /// <summary>
    /// The info page's status texts, read from the device on every polling tick. While device
    /// control is not initialized, Controllayer answers "No Device" and 0, and that is shown.
    /// </summary>
    public class DeviceInfoViewModel : ViewModel
    {
        private string              m_strCaptureResolution = string.Empty;
        private string              m_strOSType = string.Empty;

        private SourceInfoViewModel m_vmSource1 = new SourceInfoViewModel(0);
        private SourceInfoViewModel m_vmSource2 = new SourceInfoViewModel(1);

        public string CaptureResolution
        { get { return m_strCaptureResolution; } }

        public string OSType
        { get { return m_strOSType; } }

        public SourceInfoViewModel Source1
        { get { return m_vmSource1; } }

        public SourceInfoViewModel Source2
        { get { return m_vmSource2; } }

        public void Refresh()
        {
            UpdateProperty(ref m_strCaptureResolution, Controllayer.Singleton.GetCaptureResolution(), "CaptureResolution");
            UpdateProperty(ref m_strOSType, Controllayer.Singleton.GetOSType(), "OSType");
            Source1.Refresh();
            Source2.Refresh();
        }
    }
}
