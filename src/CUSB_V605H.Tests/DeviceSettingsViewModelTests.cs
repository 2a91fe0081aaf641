/*
 * Checks that DeviceSettingsViewModel's setters write through to Controllayer, that Refresh reads
 * device values back and raises PropertyChanged only for those that changed, and that
 * PipDefaultCommand reaches the device.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CUSB_V605H.Tests
{
    public class DeviceSettingsViewModelTests : TestDevice
    {
        [Fact]
        public void ColorValue_ReachesTheDeviceAndReadsBackClamped()
        {
            ColorSettingViewModel brightness = m_vmMain.DeviceSettings.Brightness;
            Assert.Equal(255, brightness.Max);

            brightness.Value = 100;
            Assert.Equal(100, Controllayer.Singleton.GetColorSettings(COLOR_PROPERTY.BRIGHTNESS).nValue);

            // 300 is sent as given; the device clamps it to Max, 255, and only the Refresh that
            // follows brings that back into Value.
            brightness.Value = 300;
            m_vmMain.DeviceSettings.Refresh();
            Assert.Equal(255, brightness.Value);
        }

        [Fact]
        public void AudioSetting_ReachesTheDeviceAndRefreshRaisesOnlyWhatChanged()
        {
            DeviceSettingsViewModel settings = m_vmMain.DeviceSettings;
            settings.AudioMute = true;
            Assert.True(Controllayer.Singleton.GetAudioMute());

            List<string> changed = new List<string>();
            // Subscribed after AudioMute is set, so only the events raised by Refresh are
            // recorded.
            settings.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // Changing the device directly leaves the view model stale, so AudioSourceType is the
            // one value Refresh finds different.
            Controllayer.Singleton.SetAudioSourceType(AUDIO_TYPE.HDMI);
            settings.Refresh();

            Assert.Equal(AUDIO_TYPE.HDMI, settings.AudioSourceType);
            Assert.Equal(new[] { "AudioSourceType" }, changed);
        }

        [Fact]
        public void PictureSetting_ReachesTheDevice()
        {
            DeviceSettingsViewModel settings = m_vmMain.DeviceSettings;
            // The horizontal size goes through DIRECTION.LEFT and source 2 is mirror index 1,
            // which the reads below check.
            settings.PipHorizontalSize = 2;
            settings.Source2MirrorMode = MIRROR_MODE.BOTH;

            Assert.Equal(2u, Controllayer.Singleton.GetPipSize(DIRECTION.LEFT));
            Assert.Equal(MIRROR_MODE.BOTH, Controllayer.Singleton.GetMirrorMode(1));
        }

        [Fact]
        public void PipDefaultCommand_CallsTheDeviceReset()
        {
            // Without device control Controllayer logs each call it refuses, naming it.
            Controllayer.Singleton.UninitControl();
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            // Removed in finally so this listener collects no output from later tests.
            Trace.Listeners.Add(listener);
            try
            {
                m_vmMain.DeviceSettings.PipDefaultCommand.Execute(null);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains("SetPipDefault", log.ToString());
        }
    }
}
