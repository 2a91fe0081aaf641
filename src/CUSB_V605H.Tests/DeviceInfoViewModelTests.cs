/*
 * Checks that DeviceInfoViewModel.Refresh shows the simulated device's status texts while control
 * is initialized, then the "No Device" and 0 answers once UninitControl has run.
 */
using Xunit;

namespace CUSB_V605H.Tests
{
    public class DeviceInfoViewModelTests : TestDevice
    {
        [Fact]
        public void Refresh_ShowsTheStatusTextsThenNoDevice()
        {
            DeviceInfoViewModel info = m_vmMain.DeviceInfo;
            info.Refresh();

            // The simulated device reports 0 for every status: the enum descriptions of 0, and the
            // number itself where AUDIO_FORMAT has no member 0.
            Assert.Equal("Unknown", info.CaptureResolution);
            Assert.Equal(string.Empty, info.OSType);
            Assert.Equal("640x350p@85", info.Source1.Resolution);
            Assert.Equal("Off", info.Source2.HDCPStatus);
            Assert.Equal("32K", info.Source1.AudioSampleRate);
            Assert.Equal("0", info.Source2.AudioFormat);

            // The next test's TestDevice constructor runs InitDevSettings, which initializes the
            // shared board again.
            Controllayer.Singleton.UninitControl();
            info.Refresh();

            Assert.Equal("No Device", info.CaptureResolution);
            Assert.Equal("No Device", info.OSType);
            Assert.Equal("No Device", info.Source2.Resolution);
            // ADCLevel is numeric, so its no-device answer is 0 rather than a text.
            Assert.Equal(0, info.Source1.ADCLevel);
        }
    }
}
