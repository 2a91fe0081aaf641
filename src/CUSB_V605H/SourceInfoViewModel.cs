/*
 * Holds one input source's status texts and ADC level for the info page; Refresh asks Controllayer
 * for each using the index fixed at construction and raises a change only for values that differ.
 */
namespace CUSB_V605H
{
    using Utility;

    /// <summary>
    /// Status of one input source (index 0 for source 1, 1 for source 2) for the info page.
    /// </summary>
    public class SourceInfoViewModel : ViewModel
    {
        /// <summary>
        /// Passed unchanged to every Controllayer call; DeviceInfoViewModel creates one of these
        /// with 0 and one with 1.
        /// </summary>
        private uint                m_nIndex;
        /// <summary>
        /// Empty until the first Refresh replaces it.
        /// </summary>
        private string              m_strResolution = string.Empty;
        private string              m_strHDCPStatus = string.Empty;
        private string              m_strAudioSampleRate = string.Empty;
        private string              m_strAudioFormat = string.Empty;
        private int                 m_nADCLevel;

        public SourceInfoViewModel(uint nIndex)
        {
            m_nIndex = nIndex;
        }

        public string Resolution
        { get { return m_strResolution; } }

        public string HDCPStatus
        { get { return m_strHDCPStatus; } }

        public string AudioSampleRate
        { get { return m_strAudioSampleRate; } }

        public string AudioFormat
        { get { return m_strAudioFormat; } }

        public int ADCLevel
        { get { return m_nADCLevel; } }

        public void Refresh()
        {
            UpdateProperty(ref m_strResolution, Controllayer.Singleton.GetSourceResolution(m_nIndex), "Resolution");
            UpdateProperty(ref m_strHDCPStatus, Controllayer.Singleton.GetHDCPStatus(m_nIndex), "HDCPStatus");
            UpdateProperty(ref m_strAudioSampleRate, Controllayer.Singleton.GetAudioSampleRate(m_nIndex), "AudioSampleRate");
            UpdateProperty(ref m_strAudioFormat, Controllayer.Singleton.GetAudioFormat(m_nIndex), "AudioFormat");
            // ADCLevel is numeric, so while device control is not initialized it reads 0 rather
            // than "No Device".
            UpdateProperty(ref m_nADCLevel, Controllayer.Singleton.GetADCLevel(m_nIndex), "ADCLevel");
        }
    }
}
