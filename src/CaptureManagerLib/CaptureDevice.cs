namespace CaptureManagerLib
{
    /// <summary>
    /// Stands for the capture board driver's COM interface: the calls Controllayer makes on the
    /// device, in the driver's shapes (results through out parameters). The registered COM class
    /// implements it on a machine with the driver; FAKE_CUSB_V605H.CaptureDevice is the simulated
    /// device that stands in where no such class is found.
    /// </summary>
    public interface CaptureDevice
    {
        void Initialize();
        void Uninitialize();

        void GetVideoDeviceCount(out uint value);
        void GetVideoDevice(uint nIndex, out MFDeviceInfo value);
        void GetAudioDeviceCount(out uint value);
        void GetAudioDevice(uint nIndex, out MFDeviceInfo value);
        void InitDeviceCtrl(MFDeviceInfo video, MFDeviceInfo audio);
        void UninitDeviceCtrl();

        void GetBoardID(out uint value);
        void IsEnableHDCP(out int value);
        void EnableHDCP(int value);
        void GetColorSettings(uint eProperty, out ColorSettings settings);
        void SetColorSettings(uint eProperty, int value);

        void GetAudioSourceType(out uint value);
        void SetAudioSourceType(uint value);
        void GetHDMIAudioSource(out uint value);
        void SetHDMIAudioSource(uint value);
        void GetAudioVolume(out int value);
        void SetAudioVolume(int value);
        void GetAudioInVolume(out int value);
        void SetAudioInVolume(int value);
        void GetMicMode(out int value);
        void SetMicMode(int value);
        void GetAudioMute(out int value);
        void SetAudioMute(int value);

        void GetPictureMode(out uint value);
        void SetPictureMode(uint value);
        void GetMajorSource(out uint value);
        void SetMajorSource(uint value);
        void GetMinorSize(uint dir, out uint value);
        void SetMinorSize(uint dir, uint value);
        void GetMinorPosition(uint dir, out uint value);
        void SetMinorPosition(uint dir, uint value);
        void SetPipDefault();
        void GetTransparency(out uint value);
        void SetTransparency(uint value);
        void GetMirrorMode(uint nIndex, out uint value);
        void SetMirrorMode(uint nIndex, uint value);

        void GetCapResolution(out uint value);
        void GetSrcResolution(uint nIndex, out uint value);
        void GetHDCPType(uint nIndex, out uint value);
        void GetAudioSampleRate(uint nIndex, out uint value);
        void GetAudioFormatType(uint nIndex, out uint value);
        void GetADCLevel(uint nIndex, out int value);
        void GetFWVersion(out string value);
        void GetOSType(out string value);
    }
}
