/*
 * Holds the settings page's values as one field per device setting, with the five colour
 * properties delegated to their own ColorSettingViewModel objects. Each setter writes to
 * Controllayer's shared instance first, then stores the value and raises PropertyChanged. Refresh
 * pulls every value from the device through UpdateProperty, which stores into the fields without
 * going through the setters, so reading never writes anything back. Initialize stores the board
 * family and then reads everything; BoardType never comes from the device, so Refresh leaves it
 * unchanged.
 */
namespace CUSB_V605H
{
    using Utility;

    /// <summary>
    /// The settings page's values. Refresh reads each from the device; a value that a bound control
    /// sets is written to the device by its setter.
    /// </summary>
    public class DeviceSettingsViewModel : ViewModel
    {
        /// <summary>
        /// UNKNOWN until Initialize runs.
        /// </summary>
        private BOARD_ID            m_nBoardType = BOARD_ID.UNKNOWN;

        private bool                m_bIsEnableHDCP;

        /// <summary>
        /// Created once with their property; the page binds to these instances, and Refresh updates
        /// them in place rather than replacing them.
        /// </summary>
        private ColorSettingViewModel m_vmBrightness = new ColorSettingViewModel(COLOR_PROPERTY.BRIGHTNESS);
        private ColorSettingViewModel m_vmContrast = new ColorSettingViewModel(COLOR_PROPERTY.CONTRAST);
        private ColorSettingViewModel m_vmHue = new ColorSettingViewModel(COLOR_PROPERTY.HUE);
        private ColorSettingViewModel m_vmSaturation = new ColorSettingViewModel(COLOR_PROPERTY.SATURATION);
        private ColorSettingViewModel m_vmSharpness = new ColorSettingViewModel(COLOR_PROPERTY.SHARPNESS);

        private AUDIO_TYPE          m_eAudioSourceType;
        private AUDIO_SOURCE        m_eHDMIAudioSource;
        private int                 m_nAudioVolume;
        private int                 m_nAudioInVolume;
        private bool                m_bMicMode;
        private bool                m_bAudioMute;

        private PICTURE_MODE        m_ePictureMode;
        private uint                m_nMajorSource;
        private uint                m_nPipHorizontalSize;
        private uint                m_nPipVerticalSize;
        private uint                m_nPipHorizontalPosition;
        private uint                m_nPipVerticalPosition;
        private uint                m_nPipTransparency;
        private MIRROR_MODE         m_eSource1MirrorMode;
        private MIRROR_MODE         m_eSource2MirrorMode;

        private RelayCommand        m_oPipDefaultCommand;

        /// <summary>
        /// The board family (CYPUK_604 or BRITERO_605); the page shows the 605 family's own
        /// settings only for BRITERO_605.
        /// </summary>
        public BOARD_ID BoardType
        {
            get { return m_nBoardType; }
            set {
                if (m_nBoardType == value) return;
                m_nBoardType = value;
                OnPropertyChanged("BoardType");
            }
        }

        public bool IsEnableHDCP
        {
            get { return m_bIsEnableHDCP; }
            set {
                // The equality check keeps re-selecting the current value from sending a device
                // write; every setter below has the same guard.
                if (m_bIsEnableHDCP == value) return;
                // The device is written before the field changes, so if this call throws, the
                // field and bound controls keep the old value.
                Controllayer.Singleton.EnableHDCP(value);
                m_bIsEnableHDCP = value;
                OnPropertyChanged("IsEnableHDCP");
            }
        }

        public ColorSettingViewModel Brightness
        { get { return m_vmBrightness; } }

        public ColorSettingViewModel Contrast
        { get { return m_vmContrast; } }

        public ColorSettingViewModel Hue
        { get { return m_vmHue; } }

        public ColorSettingViewModel Saturation
        { get { return m_vmSaturation; } }

        public ColorSettingViewModel Sharpness
        { get { return m_vmSharpness; } }

        #region Audio

        public AUDIO_TYPE AudioSourceType
        {
            get { return m_eAudioSourceType; }
            set {
                if (m_eAudioSourceType == value) return;
                // Passed as given; a change made to the device elsewhere reaches this property
                // only through Refresh.
                Controllayer.Singleton.SetAudioSourceType(value);
                m_eAudioSourceType = value;
                OnPropertyChanged("AudioSourceType");
            }
        }

        public AUDIO_SOURCE HDMIAudioSource
        {
            get { return m_eHDMIAudioSource; }
            set {
                if (m_eHDMIAudioSource == value) return;
                Controllayer.Singleton.SetHDMIAudioSource(value);
                m_eHDMIAudioSource = value;
                OnPropertyChanged("HDMIAudioSource");
            }
        }

        public int AudioVolume
        {
            get { return m_nAudioVolume; }
            set {
                if (m_nAudioVolume == value) return;
                // Not range-checked here; whatever the device keeps is what Refresh reads back.
                Controllayer.Singleton.SetAudioVolume(value);
                m_nAudioVolume = value;
                OnPropertyChanged("AudioVolume");
            }
        }

        public int AudioInVolume
        {
            get { return m_nAudioInVolume; }
            set {
                if (m_nAudioInVolume == value) return;
                Controllayer.Singleton.SetAudioInVolume(value);
                m_nAudioInVolume = value;
                OnPropertyChanged("AudioInVolume");
            }
        }

        public bool MicMode
        {
            get { return m_bMicMode; }
            set {
                if (m_bMicMode == value) return;
                Controllayer.Singleton.SetMicMode(value);
                m_bMicMode = value;
                OnPropertyChanged("MicMode");
            }
        }

        public bool AudioMute
        {
            get { return m_bAudioMute; }
            set {
                if (m_bAudioMute == value) return;
                Controllayer.Singleton.SetAudioMute(value);
                m_bAudioMute = value;
                OnPropertyChanged("AudioMute");
            }
        }

        #endregion

        #region Picture

        public PICTURE_MODE PictureMode
        {
            get { return m_ePictureMode; }
            set {
                if (m_ePictureMode == value) return;
                Controllayer.Singleton.SetPictureMode(value);
                m_ePictureMode = value;
                OnPropertyChanged("PictureMode");
            }
        }

        /// <summary>
        /// 0 for source 1, 1 for source 2.
        /// </summary>
        public uint MajorSource
        {
            get { return m_nMajorSource; }
            set {
                if (m_nMajorSource == value) return;
                // Not checked against 0 or 1 here; any uint goes to the device.
                Controllayer.Singleton.SetMajorSource(value);
                m_nMajorSource = value;
                OnPropertyChanged("MajorSource");
            }
        }

        /// <summary>
        /// Picture-in-picture size and position per axis: size 0 large, 1 middle, 2 small;
        /// position 0 left or top, 1 right or bottom. The horizontal axis goes through
        /// DIRECTION.LEFT and the vertical one through DIRECTION.UP.
        /// </summary>
        public uint PipHorizontalSize
        {
            get { return m_nPipHorizontalSize; }
            set {
                if (m_nPipHorizontalSize == value) return;
                // A horizontal size of 2 (small), for example, goes out as
                // SetPipSize(DIRECTION.LEFT, 2) and reads back from GetPipSize(DIRECTION.LEFT).
                Controllayer.Singleton.SetPipSize(DIRECTION.LEFT, value);
                m_nPipHorizontalSize = value;
                OnPropertyChanged("PipHorizontalSize");
            }
        }

        public uint PipVerticalSize
        {
            get { return m_nPipVerticalSize; }
            set {
                if (m_nPipVerticalSize == value) return;
                Controllayer.Singleton.SetPipSize(DIRECTION.UP, value);
                m_nPipVerticalSize = value;
                OnPropertyChanged("PipVerticalSize");
            }
        }

        public uint PipHorizontalPosition
        {
            get { return m_nPipHorizontalPosition; }
            set {
                if (m_nPipHorizontalPosition == value) return;
                // Position uses the same direction per axis as size: LEFT for horizontal, UP for
                // vertical.
                Controllayer.Singleton.SetPipPosition(DIRECTION.LEFT, value);
                m_nPipHorizontalPosition = value;
                OnPropertyChanged("PipHorizontalPosition");
            }
        }

        public uint PipVerticalPosition
        {
            get { return m_nPipVerticalPosition; }
            set {
                if (m_nPipVerticalPosition == value) return;
                Controllayer.Singleton.SetPipPosition(DIRECTION.UP, value);
                m_nPipVerticalPosition = value;
                OnPropertyChanged("PipVerticalPosition");
            }
        }

        /// <summary>
        /// 0 to 255.
        /// </summary>
        public uint PipTransparency
        {
            get { return m_nPipTransparency; }
            set {
                if (m_nPipTransparency == value) return;
                // The 0 to 255 range is not enforced here; the value goes to the device as given.
                Controllayer.Singleton.SetPipTransparency(value);
                m_nPipTransparency = value;
                OnPropertyChanged("PipTransparency");
            }
        }

        public MIRROR_MODE Source1MirrorMode
        {
            get { return m_eSource1MirrorMode; }
            set {
                if (m_eSource1MirrorMode == value) return;
                // Source 1 is mirror index 0 and source 2 index 1, the same indices Refresh reads
                // with.
                Controllayer.Singleton.SetMirrorMode(0, value);
                m_eSource1MirrorMode = value;
                OnPropertyChanged("Source1MirrorMode");
            }
        }

        public MIRROR_MODE Source2MirrorMode
        {
            get { return m_eSource2MirrorMode; }
            set {
                if (m_eSource2MirrorMode == value) return;
                Controllayer.Singleton.SetMirrorMode(1, value);
                m_eSource2MirrorMode = value;
                OnPropertyChanged("Source2MirrorMode");
            }
        }

        /// <summary>
        /// Resets the picture-in-picture layout on the device; the next polling tick shows it.
        /// </summary>
        public RelayCommand PipDefaultCommand
        {
            get
            {
                // Created on first use and then reused, so bound buttons always get the same
                // command instance.
                if (null == m_oPipDefaultCommand)
                {
                    m_oPipDefaultCommand = new RelayCommand();
                    // The action ignores its parameter and updates none of the PIP fields; they
                    // change only when Refresh reads the reset layout.
                    m_oPipDefaultCommand.ExecuteAction = obj => Controllayer.Singleton.SetPipDefault();
                }
                return m_oPipDefaultCommand;
            }
        }

        #endregion

        public void Initialize(BOARD_ID boardType)
        {
            // BoardType is set before the first read, so its change event comes ahead of the value
            // events Refresh raises.
            BoardType = boardType;
            Refresh();
        }

        /// <summary>
        /// Reads every setting from the device without writing any back, and raises a change only
        /// for a value that differs.
        /// </summary>
        public void Refresh()
        {
            Controllayer control = Controllayer.Singleton;

            // UpdateProperty stores into the field directly, so IsEnableHDCP's setter and its
            // EnableHDCP call are not run.
            UpdateProperty(ref m_bIsEnableHDCP, control.IsEnableHDCP(), "IsEnableHDCP");
            // Changes here are raised by the colour children themselves, so a listener on this
            // object sees none of them.
            Brightness.Refresh();
            Contrast.Refresh();
            Hue.Refresh();
            Saturation.Refresh();
            Sharpness.Refresh();

            // A value equal to its field raises nothing, which is why one device change made
            // elsewhere raises exactly one event.
            UpdateProperty(ref m_eAudioSourceType, control.GetAudioSourceType(), "AudioSourceType");
            UpdateProperty(ref m_eHDMIAudioSource, control.GetHDMIAudioSource(), "HDMIAudioSource");
            UpdateProperty(ref m_nAudioVolume, control.GetAudioVolume(), "AudioVolume");
            UpdateProperty(ref m_nAudioInVolume, control.GetAudioInVolume(), "AudioInVolume");
            UpdateProperty(ref m_bMicMode, control.GetMicMode(), "MicMode");
            UpdateProperty(ref m_bAudioMute, control.GetAudioMute(), "AudioMute");

            UpdateProperty(ref m_ePictureMode, control.GetPictureMode(), "PictureMode");
            UpdateProperty(ref m_nMajorSource, control.GetMajorSource(), "MajorSource");
            // Same DIRECTION per axis as the setters, LEFT for horizontal and UP for vertical, so
            // a value read back lands in the property that wrote it.
            UpdateProperty(ref m_nPipHorizontalSize, control.GetPipSize(DIRECTION.LEFT), "PipHorizontalSize");
            UpdateProperty(ref m_nPipVerticalSize, control.GetPipSize(DIRECTION.UP), "PipVerticalSize");
            UpdateProperty(ref m_nPipHorizontalPosition, control.GetPipPosition(DIRECTION.LEFT), "PipHorizontalPosition");
            UpdateProperty(ref m_nPipVerticalPosition, control.GetPipPosition(DIRECTION.UP), "PipVerticalPosition");
            UpdateProperty(ref m_nPipTransparency, control.GetPipTransparency(), "PipTransparency");
            UpdateProperty(ref m_eSource1MirrorMode, control.GetMirrorMode(0), "Source1MirrorMode");
            UpdateProperty(ref m_eSource2MirrorMode, control.GetMirrorMode(1), "Source2MirrorMode");
        }
    }
}
