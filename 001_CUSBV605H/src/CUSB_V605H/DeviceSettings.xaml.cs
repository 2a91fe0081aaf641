namespace CUSB_V605H
{
    using System.Windows;
    using System.Windows.Controls;
    using Utility;
    using CUSB_V605H.Properties;
    /// <summary>
    /// Interaction logic for DeviceSettings.xaml
    /// </summary>
    public partial class DeviceSettings : Window
    {
        /// <summary>
        /// Each window creates its own MainViewModel, whose constructor only prepares the worker.
        /// Polling starts in InitDevSettings.
        /// </summary>
        MainViewModel m_vmMain = new MainViewModel();

        public DeviceSettings()
        {
            InitializeComponent();
            this.DataContext = m_vmMain;
        }
    }
}
