/*
 * Simulated capture device that implements CaptureManagerLib.CaptureDevice in memory. Each setter
 * stores its argument in a field that the matching getter returns. Direction and index arguments
 * are ignored, so one size, one position and one mirror mode serve every direction or index, and
 * one colorSettings serves every color property. The lifecycle calls and SetPipDefault do nothing,
 * status queries report a fixed 0, and the firmware and OS strings are empty.
 */
using System;
using CaptureManagerLib;

namespace FAKE_CUSB_V605H
{
    /// <summary>
    /// Fields other than the volumes and the color range start at 0 or false, so a fresh instance
    /// reports picture mode 0, source 0, size 0 and so on.
    /// </summary>
    public class CaptureDevice : CaptureManagerLib.CaptureDevice
    {
        //Audio
        CaptureManagerLib.ColorSettings colorSettings = new CaptureManagerLib.ColorSettings { nMin = 0, nMax = 255, nDefault = 128 };
        /// <summary>
        /// Both volumes start at 50 and accept any int without a range check.
        /// </summary>
        int volumeOut = 50;
        int volumeIn = 50;

        //Picture
        bool hdcp;              // 0:Off, 1:On

        //Audio
        uint audioType;         // 0:Line IN, 1:MIC IN         
        /// <summary>
        /// Stored as bool, so SetAudioMute(5) reads back as 1 through GetAudioMute.
        /// </summary>
        bool mute;              // 0:Off, 1:On
        
        //Other Control
        uint picMode;           // 0:PIP, 1:PIP Cross, 2:POP, 3:POP Slide, 4:POP Top, 5:VGA swap, 6:HDMI Top
        /// <summary>
        /// Values other than 0 and 1 are stored and returned as given.
        /// </summary>
        uint source;            // 0:PC/Slot1, 1:HDMI/Slot2
        uint size;              // 0:Large, 1:Middle, 2:Small
        uint position;          // Left/Right: 0:Left, 1:Right, Top/Button: 0:Top, 1:Button
        uint transparency;      // 0~255
        uint mirrorMode;        //  0:No mirror, 1:Horizontal mirror, 2:Vertical mirror, 3:Horizontal&Vertical mirror

        //Information
        uint hdmiSource;        // 0:Line IN, 1:HDMI
        
        /// <summary>
        /// False until SetMicMode is called with a nonzero value, so GetMicMode reads 0 at first.
        /// </summary>
        bool micMode;

        public void Initialize()
        {
        }

        public void Uninitialize()
        {
        }

        /// <summary>
        /// Both arguments are ignored; Controllayer sets its own flag after this returns.
        /// </summary>
        public void InitDeviceCtrl(CaptureManagerLib.MFDeviceInfo video, CaptureManagerLib.MFDeviceInfo audio)
        {
        }
        public void UninitDeviceCtrl()
        {
        }
        /// <summary>
        /// Reports one video and one audio device, named as the board, so Controllayer.InitControl
        /// starts device control against this class.
        /// </summary>
        public void GetVideoDeviceCount(out uint value)
        {
            value = 1;
        }
        public void GetAudioDeviceCount(out uint value)
        {
            value = 1;
        }
        public void GetVideoDevice(uint nIndex, out CaptureManagerLib.MFDeviceInfo value)
        {
            value = new CaptureManagerLib.MFDeviceInfo() { bstrFriendlyName = "BRITERO 605 Video", bstrDisplayName = string.Empty };
        }
        public void GetAudioDevice(uint nIndex, out CaptureManagerLib.MFDeviceInfo value)
        {
            value = new CaptureManagerLib.MFDeviceInfo() { bstrFriendlyName = "BRITERO 605 Audio", bstrDisplayName = string.Empty };
        }
        /// <summary>
        /// Fixed to BRITERO_605, whatever else has been set.
        /// </summary>
        public void GetBoardID(out uint value)
        {
            value = (uint)CUSB_V605H.BOARD_ID.BRITERO_605;
        }
        
        public void IsEnableHDCP(out int value)
        {
            value = Convert.ToInt32(hdcp);
        }
        /// <summary>
        /// Any nonzero int turns HDCP on, and IsEnableHDCP then reports 1.
        /// </summary>
        public void EnableHDCP(int value)
        {
            hdcp = Convert.ToBoolean(value);
        }
        /// <summary>
        /// eProperty is ignored. Example: after SetColorSettings(any, 300), every property reports
        /// nValue 300 with range 0..255, which Controllayer.GetColorSettings clamps to 255.
        /// </summary>
        public void GetColorSettings(uint eProperty, out CaptureManagerLib.ColorSettings settings)
        {
            settings = colorSettings;
        }
        public void SetColorSettings(uint eProperty, int value)
        {
            colorSettings.nValue = value;
        }
        public void GetAudioSourceType(out uint value)
        {
            value = audioType;
        }
        public void SetAudioSourceType(uint value)
        {
            audioType = value;
        }
        public void GetAudioVolume(out int value)
        {
            value = volumeOut;
        }
        public void SetAudioVolume(int value)
        {
            volumeOut = value;
        }
        public void GetAudioMute(out int value)
        {
            value = Convert.ToInt32(mute);
        }
        public void SetAudioMute(int value)
        {
            mute = Convert.ToBoolean(value);
        }
        public void GetPictureMode(out uint value)
        {
            value = picMode;
        }
        public void SetPictureMode(uint value)
        {
            picMode = value;
        }
        public void GetMajorSource(out uint value)
        {
            value = source;
        }
        public void SetMajorSource(uint value)
        {
            source = value;
        }
        /// <summary>
        /// dir is ignored, so SetMinorSize(0, 2) followed by GetMinorSize(1) returns 2.
        /// </summary>
        public void GetMinorSize(uint dir, out uint value)
        {
            value = size;
        }
        public void SetMinorSize(uint dir, uint value)
        {
            size = value;
        }
        public void GetMinorPosition(uint dir, out uint value)
        {
            value = position;
        }
        public void SetMinorPosition(uint dir, uint value)
        {
            position = value;
        }
        public void GetTransparency(out uint value)
        {
            value = transparency;
        }
        public void SetTransparency(uint value)
        {
            transparency = value;
        }
        public void GetMirrorMode(uint nIndex, out uint value)
        {
            value = mirrorMode;
        }
        public void SetMirrorMode(uint nIndex, uint value)
        {
            mirrorMode = value;
        }
        /// <summary>
        /// Always 0, which Controllayer parses as enum value 0 before describing it; the other
        /// status queries below behave the same.
        /// </summary>
        public void GetCapResolution(out uint value)
        {
            value = 0;
        }
        public void GetSrcResolution(uint nIndex, out uint value)
        {
            value = 0;
        }
        public void GetHDCPType(uint nIndex, out uint value)
        {
            value = 0;
        }
        public void GetAudioSampleRate(uint nIndex, out uint value)
        {
            value = 0;
        }
        public void GetAudioFormatType(uint nIndex, out uint value)
        {
            value = 0;
        }
        public void GetADCLevel(uint nIndex, out int value)
        {
            value = 0;
        }
        /// <summary>
        /// Empty rather than failing, so Controllayer.GetFWVersion returns an empty string, not "No
        /// Device".
        /// </summary>
        public void GetFWVersion(out string value)
        {
            value = string.Empty;
        }        
        public void GetOSType(out string value)
        {
            value = string.Empty;
        }
        public void GetHDMIAudioSource(out uint value)
        {
            value = hdmiSource;
        }
        public void SetHDMIAudioSource(uint value)
        {
            hdmiSource = value;
        }
        /// <summary>
        /// Does not reset size, position or transparency; those fields keep their last values.
        /// </summary>
        public void SetPipDefault()
        {
        }
        public void GetAudioInVolume(out int value)
        {
            value = volumeIn;
        }
        public void SetAudioInVolume(int value)
        {
            volumeIn = value;
        }
        public void GetMicMode(out int value)
        {
            value = Convert.ToInt32(micMode);
        }
        /// <summary>
        /// Any nonzero int is stored as true.
        /// </summary>
        public void SetMicMode(int value)
        {
            micMode = Convert.ToBoolean(value);
        }
    }
}
