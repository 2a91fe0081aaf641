/*
 * Exercises Controllayer's shared instance against the simulated board, which TestDevice
 * initializes before each test. A colour value below range reads back clamped, calls made while
 * control is un-initialized are refused with fixed defaults, and InitControl fails when the
 * enumerated camera and microphone report other names. Tests that un-initialize or swap the device
 * restore it at the end, because every later test uses the same singleton.
 */
using System.Reflection;
using Xunit;

namespace CUSB_V605H.Tests
{
    public class ControllayerTests : TestDevice
    {
        [Fact]
        public void GetColorSettings_ClampsBelowTheMinimum()
        {
            // -20 lies below the 0 to 255 range the device reports for contrast, so the value read
            // back is the lower bound, 0.
            Controllayer.Singleton.SetColorSetting(COLOR_PROPERTY.CONTRAST, -20);

            CaptureManagerLib.ColorSettings settings = Controllayer.Singleton.GetColorSettings(COLOR_PROPERTY.CONTRAST);
            Assert.Equal(0, settings.nMin);
            Assert.Equal(255, settings.nMax);
            Assert.Equal(0, settings.nValue);
        }

        [Fact]
        public void NotInitialized_AnswersDefaultsAndIgnoresSettings()
        {
            Controllayer control = Controllayer.Singleton;
            control.UninitControl();
            Assert.False(control.IsInitialized);

            // Had this 90 reached the device, the volume read after re-initializing would be 90
            // instead of the device's starting 50.
            control.SetAudioVolume(90);
            Assert.Equal(BOARD_ID.UNKNOWN, control.GetBoardID());
            Assert.Equal(0, control.GetAudioVolume());
            Assert.Equal(0, control.GetColorSettings(COLOR_PROPERTY.HUE).nMax);
            Assert.Equal("No Device", control.GetFWVersion());
            Assert.Equal("No Device", control.GetCaptureResolution());

            // Initializing again shows the volume was never set.
            Assert.True(control.InitControl());
            Assert.Equal(50, control.GetAudioVolume());
        }

        [Fact]
        public void InitControl_RefusesACameraAndMicrophoneThatAreNotTheBoard()
        {
            Controllayer control = Controllayer.Singleton;
            // capDevice is private, so it is reached through reflection to swap in the device that
            // InitControl enumerates.
            FieldInfo field = typeof(Controllayer).GetField("capDevice", BindingFlags.NonPublic | BindingFlags.Instance);
            object board = field.GetValue(control);
            control.UninitControl();
            field.SetValue(control, new OtherDevices());
            try
            {
                Assert.False(control.InitControl());
                Assert.False(control.IsInitialized);
            }
            finally
            {
                // Restoring and re-initializing in finally leaves later tests an initialized board
                // even when an assertion above fails.
                field.SetValue(control, board);
                control.InitControl();
            }
        }

        /// <summary>
        /// The simulated board, enumerated under the names of an unrelated camera and microphone.
        /// </summary>
        private class OtherDevices : FAKE_CUSB_V605H.CaptureDevice, CaptureManagerLib.CaptureDevice
        {
            /// <summary>
            /// Re-listing the interface on this class makes these two explicit implementations
            /// replace the base class's for calls made through CaptureManagerLib.CaptureDevice, so
            /// only the reported names differ from the simulated board.
            /// </summary>
            void CaptureManagerLib.CaptureDevice.GetVideoDevice(uint nIndex, out CaptureManagerLib.MFDeviceInfo value)
            {
                value = new CaptureManagerLib.MFDeviceInfo() { bstrFriendlyName = "USB Camera", bstrDisplayName = string.Empty };
            }

            void CaptureManagerLib.CaptureDevice.GetAudioDevice(uint nIndex, out CaptureManagerLib.MFDeviceInfo value)
            {
                value = new CaptureManagerLib.MFDeviceInfo() { bstrFriendlyName = "Microphone", bstrDisplayName = string.Empty };
            }
        }
    }
}
