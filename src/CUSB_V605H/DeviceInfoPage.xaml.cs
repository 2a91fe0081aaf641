/*
 * Shows device information by binding the page, once loaded, to the shared
 * DeviceSettingsEx.MainControl; the page itself holds no other state or logic.
 */
using System.Windows;
using System.Windows.Controls;
using Utility;
using Utility.Extensions;

namespace CUSB_V605H
{
    /// <summary>
    /// DeviceInfoPage.xaml 的交互逻辑
    /// </summary>
    public partial class DeviceInfoPage : Page
    {
        #region Constructor
        public DeviceInfoPage()
        {
            InitializeComponent();
        }
        #endregion

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            //绑定ViewModel
            this.DataContext = DeviceSettingsEx.MainControl;
        }
    }
}
