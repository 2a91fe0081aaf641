using CUSB_V605H;

namespace Utility.Extensions
{
    /// <summary>
    /// What the DeviceSettings window shares with its pages.
    /// </summary>
    public static class DeviceSettingsEx
    {
        /// <summary>
        /// The MainViewModel that the DeviceSettings window created and initializes; the pages take
        /// it as their DataContext.
        /// </summary>
        public static MainViewModel MainControl { get; set; }
    }
}
