namespace CUSB_V605H
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for App.xaml: the program starts with the DeviceSettings window.
    /// </summary>
    public partial class App : Application
    {
    }
}
