namespace CUSB_V605H
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Utility;
    using Utility.Extensions;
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
            // The pages in the frame take this view model as their DataContext.
            DeviceSettingsEx.MainControl = m_vmMain;
        }

        /// <summary>
        /// Errors are shown from the start, so a device that fails to initialize is reported.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            m_vmMain.ErrorOccurred += ViewModel_ErrorOccurred;
            m_vmMain.InitDevSettings();
            m_vmMain.CanChangePage = true;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            m_vmMain.StopBackgroundWorker();
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            m_vmMain.Refresh();
        }

        private void ViewModel_ErrorOccurred(object sender, ValueArgs<string> e)
        {
            MessageDialog dialog = new MessageDialog(m_vmMain.Title, e.Value, MessageButtonType.OK);
            dialog.Owner = this;
            dialog.ShowDialog();
        }
    }
}
