/*
 * Wraps one capture device behind a process-wide instance: Singleton creates it and runs
 * Initialize, which binds capDevice to the COM device or to the simulated one. Callers can list
 * video and audio inputs, then call InitControl to pick the "BRITERO" pair and start device
 * control; UninitControl and Uninitialize release these again. Every control getter and setter
 * checks IsInitialized first and logs any failure through PrintLog. Instead of throwing, it then
 * returns a fixed fallback: 0, false, an enum cast from 0 or UNKNOWN, a new ColorSettings, or "No
 * Device" for the text queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Utility.Extensions;
using Utility;

namespace CUSB_V605H
{
    /// <summary>
    /// 控制层(单例)
    /// </summary>
    public class Controllayer
    {
        #region 单例模式
        /// <summary>
        /// 线程安全的单例
        /// </summary>
        private static volatile Controllayer m_objInstance = null;//define a instance object

        /// <summary>
        /// 单例锁,一个辅助的对象
        /// </summary>
        private static object m_objInstanceLock = new Object();

        /// <summary>
        /// 获取管理器的惟一实例
        /// </summary>
        public static Controllayer Singleton
        {
            // Once published, the instance is read without taking the lock; volatile makes its
            // assignment visible to threads that skip the lock.
            get
            {
                // 这里使用了双锁定，解决了线程安全问题
                if (m_objInstance == null)
                {
                    lock (m_objInstanceLock)
                    {
                        // Checked again inside the lock because another thread may have published
                        // an instance while this one waited; without it two devices would be
                        // created.
                        if (m_objInstance == null)
                        {
                            // Published only once Initialize has returned, so no reader sees an
                            // instance without its device, and a failed Initialize is tried again
                            // on the next call. Where no COM class is found it falls back to the
                            // simulated device, so capDevice is set.
                            Controllayer objInstance = new Controllayer();
                            objInstance.Initialize();
                            m_objInstance = objInstance;
                        }
                    }
                }
                return m_objInstance;
            }
        }
        #endregion

        /// <summary>
        /// The device every command goes through. It is null before Initialize and after
        /// Uninitialize, and each public method checks it, directly or through IsInitialized,
        /// before calling it.
        /// </summary>
        CaptureManagerLib.CaptureDevice capDevice = null;

        /// <summary>
        /// Set only by InitControl when both a video and an audio "BRITERO" device exist; cleared by
        /// UninitControl.
        /// </summary>
        bool m_bInitialized = false;

        /// <summary>
        /// 初始化控制层
        /// </summary>
        public void Initialize()
        {
            // Creates the registered COM capture device by its class id; where the class is not
            // found (no driver, or no COM at all), the simulated device stands in.
            Type t = Marshal.GetTypeFromCLSID(new Guid("316FBEAF-1CAC-4718-AD6D-D7CD4C79466F"));
            // Both creation and the cast to CaptureManagerLib.CaptureDevice are inside the try, so
            // an object that is created but is not that interface also leads to the catch.
            try
            {
                capDevice = (CaptureManagerLib.CaptureDevice)Activator.CreateInstance(t);
            }
            catch (Exception ex)
            {
                // The failure is logged before the replacement is made, so the log shows why the
                // real device was not used.
                Utility.PrintLog.Log("Exception:{0}", ex);
                capDevice = new FAKE_CUSB_V605H.CaptureDevice();
            }
            // Outside the try: an exception from the device's own Initialize is not caught here
            // and reaches the caller.
            capDevice.Initialize();
        }

        /// <summary>
        /// 枚举视频设备
        /// </summary>
        public List<CaptureManagerLib.MFDeviceInfo> EnumerateVideoCap()
        {
            // Null, not an empty list, means no device object exists; with a device but zero
            // inputs, an empty list is returned.
            if (capDevice == null)
                return null;

            var list = new List<CaptureManagerLib.MFDeviceInfo>();
            uint cap = 0;
            capDevice.GetVideoDeviceCount(out cap);
            // Indices run from 0 to count-1, so a count of 3 queries indices 0, 1 and 2. The list
            // keeps that order, so a list position equals the device index.
            for (uint i = 0; i < cap; i++)
            {
                CaptureManagerLib.MFDeviceInfo info = new CaptureManagerLib.MFDeviceInfo()
                {
                    bstrDisplayName = string.Empty,
                    bstrFriendlyName = string.Empty,
                };
                // The out argument replaces the pre-filled info with whatever the device returns
                // for index i.
                capDevice.GetVideoDevice(i, out info);
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// 枚举音频设备
        /// </summary>
        public List<CaptureManagerLib.MFDeviceInfo> EnumerateAudioCap()
        {
            // Same null-versus-empty rule and index order as EnumerateVideoCap, but against the
            // audio count and entries.
            if (capDevice == null)
                return null;

            var list = new List<CaptureManagerLib.MFDeviceInfo>();
            uint cap = 0;
            capDevice.GetAudioDeviceCount(out cap);
            for (uint i = 0; i < cap; i++)
            {
                CaptureManagerLib.MFDeviceInfo info = new CaptureManagerLib.MFDeviceInfo()
                {
                    bstrDisplayName = string.Empty,
                    bstrFriendlyName = string.Empty,
                };
                capDevice.GetAudioDevice(i, out info);
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// 释放控制层
        /// </summary>
        public void Uninitialize()
        {
            // A second call finds capDevice already null and returns at once.
            if (capDevice == null)
                return;

            capDevice.Uninitialize();
            // After this, every control method fails its IsInitialized check and returns its
            // fallback until Initialize runs again. m_bInitialized is left as it was, but
            // IsInitialized reports false while capDevice is null.
            capDevice = null;
        }

        #region 控制命令
        /// <summary>
        /// 初始化设备控制
        /// </summary>
        public bool InitControl()
        {
            // Without a device the flag is not consulted, and the result is false.
            if (capDevice == null)
                return false;

            //视频枚举
            uint vcap = 0;
            // Picks the first video device whose friendly name contains "BRITERO"; if none match,
            // the last enumerated device is left in viDevice and the test below refuses it.
            capDevice.GetVideoDeviceCount(out vcap);

            //视频输入
            CaptureManagerLib.MFDeviceInfo viDevice = new CaptureManagerLib.MFDeviceInfo()
            {
                bstrDisplayName = string.Empty,
                bstrFriendlyName = string.Empty,
            };

            // With a count of 0 the loop is skipped and viDevice keeps its empty names, which the
            // final test rejects.
            if (vcap > 0)
            {
                for (uint i = 0; i < vcap; i++)
                {
                    viDevice.bstrDisplayName = string.Empty;
                    viDevice.bstrFriendlyName = string.Empty;
                    capDevice.GetVideoDevice(i, out viDevice);
                    // Breaking keeps the matching entry in viDevice. Example: entries "USB Camera"
                    // at 0 and "BRITERO 605 Video" at 1 stop the loop at index 1, and later
                    // entries are not read.
                    if (!string.IsNullOrEmpty(viDevice.bstrFriendlyName) && viDevice.bstrFriendlyName.Contains("BRITERO"))
                        break;
                }
            }

            //音频枚举
            uint acap = 0;
            // Same search for the audio device.
            capDevice.GetAudioDeviceCount(out acap);

            //音频输入
            CaptureManagerLib.MFDeviceInfo auDevice = new CaptureManagerLib.MFDeviceInfo()
            {
                bstrDisplayName = string.Empty,
                bstrFriendlyName = string.Empty,
            };

            // An audio count of 0 leaves auDevice with empty names, so control is not started even
            // if video matched.
            if (acap > 0)
            {
                for (uint i = 0; i < acap; i++)
                {
                    auDevice.bstrDisplayName = string.Empty;
                    auDevice.bstrFriendlyName = string.Empty;
                    capDevice.GetAudioDevice(i, out auDevice);
                    // String.Contains compares ordinally, so the match is case-sensitive and
                    // "britero" would not be accepted.
                    if (!string.IsNullOrEmpty(auDevice.bstrFriendlyName) && auDevice.bstrFriendlyName.Contains("BRITERO"))
                        break;

                }
            }


            // Both a video and an audio "BRITERO" device are needed; without either, device
            // control is not started and the previous flag value is returned.
            if (vcap > 0 && acap > 0
                && !string.IsNullOrEmpty(viDevice.bstrFriendlyName) && viDevice.bstrFriendlyName.Contains("BRITERO")
                && !string.IsNullOrEmpty(auDevice.bstrFriendlyName) && auDevice.bstrFriendlyName.Contains("BRITERO"))
            {
                // The flag is set only after this returns, so an exception here leaves the flag
                // unchanged and reaches the caller, since InitControl has no try.
                capDevice.InitDeviceCtrl(viDevice, auDevice);
                m_bInitialized = true;
            }
            // With the simulated device both counts are 1 and both names contain "BRITERO", so
            // this returns true.
            return m_bInitialized;
        }

        /// <summary>
        /// 释放设备控制
        /// </summary>
        public void UninitControl()
        {
            if (capDevice == null)
                return;

            // Cleared before calling the device, so IsInitialized is already false even if
            // UninitDeviceCtrl throws.
            m_bInitialized = false;
            capDevice.UninitDeviceCtrl();
        }

        /// <summary>
        /// 已经初始化
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                // Both conditions are needed, because m_bInitialized can still be true after
                // Uninitialize has cleared capDevice.
                return capDevice != null ? m_bInitialized : false;
            }
        }

        /// <summary>
        /// 获取Board ID
        /// </summary>
        public BOARD_ID GetBoardID()
        {
            // Pre-set so that a skipped or failed read returns BOARD_ID.UNKNOWN.
            uint value = (uint)BOARD_ID.UNKNOWN;
            try
            {
                // The guard throws so that "not initialized" goes through the same catch and log
                // as a device error; every method below uses this pattern.
                if (!IsInitialized)
                    throw new Exception();

                //获取BoardID
                capDevice.GetBoardID(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            // The uint from the device is cast without checking that BOARD_ID defines it.
            return (BOARD_ID)value;
        }

        /// <summary>
        /// 获取是否启用HDCP(0不启用,1启用)
        /// </summary>
        public bool IsEnableHDCP()
        {
            int value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.IsEnableHDCP(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            // Any nonzero value reads as true: 1 and 2 both give true, while 0, which is also the
            // fallback, gives false.
            return Convert.ToBoolean(value);
        }

        /// <summary>
        /// 设置是否启用HDCP(0不启用,1启用)
        /// </summary>
        public void EnableHDCP(bool enable)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // true is sent as 1 and false as 0.
                capDevice.EnableHDCP(Convert.ToInt32(enable));
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        /// <summary>
        /// 获取场景色彩
        /// </summary>
        /// <param name="eProperty"></param>
        /// <returns></returns>
        public CaptureManagerLib.ColorSettings GetColorSettings(COLOR_PROPERTY eProperty)
        {
            // Returned as created here if the guard or the device call fails.
            CaptureManagerLib.ColorSettings value = new CaptureManagerLib.ColorSettings();

            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetColorSettings(Convert.ToUInt32(eProperty), out value);
                // Clamps the reported value into nMin..nMax. With a range of 0..255, a device
                // value of 300 becomes 255 and -5 becomes 0, while a value inside the range is
                // kept.
                if (value.nValue < value.nMin) { value.nValue = value.nMin; }
                else if (value.nValue > value.nMax) { value.nValue = value.nMax; }
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }

            return value;
        }

        /// <summary>
        /// 设置场景色彩
        /// </summary>
        /// <param name="eProperty"></param>
        /// <param name="value"></param>
        public void SetColorSetting(COLOR_PROPERTY eProperty, int value)
        {

            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // The value goes to the device as given; the only range handling on this side is
                // the clamp on read in GetColorSettings.
                capDevice.SetColorSettings(Convert.ToUInt32(eProperty), value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }

        }

        /// <summary>
        /// 取得音频音讯来源
        /// </summary>
        /// <returns></returns>
        public AUDIO_TYPE GetAudioSourceType()
        {
            uint value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetAudioSourceType(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            // The fallback of 0 is cast like any device value, so the caller cannot tell a failure
            // from a real reading of 0.
            return (AUDIO_TYPE)value;
        }

        /// <summary>
        /// 设置音频来源（LineIN / MIC）
        /// </summary>
        /// <param name="value"></param>
        public void SetAudioSourceType(AUDIO_TYPE value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // The enum goes to the device as its numeric value.
                capDevice.SetAudioSourceType(Convert.ToUInt32(value));
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }


        /// <summary>
        /// 获取HDMI audio source
        /// </summary>
        public AUDIO_SOURCE GetHDMIAudioSource()
        {
            uint value = 0;

            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetHDMIAudioSource(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            // Cast without range checking; 0 is also the fallback.
            return (AUDIO_SOURCE)value;
        }

        /// <summary>
        /// 设置HDMI audio source
        /// </summary>
        public void SetHDMIAudioSource(AUDIO_SOURCE value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetHDMIAudioSource(Convert.ToUInt32(value));
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        /// <summary>
        /// 获取音量大小
        /// </summary>
        public int GetAudioVolume()
        {
            int value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetAudioVolume(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            // Returns 0 on failure, the same as a real volume of 0.
            return value;
        }

        /// <summary>
        /// 设置音量大小
        /// </summary>
        /// <param name="value"></param> 
        public void SetAudioVolume(int value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Passed through unchecked, so any int, negative ones included, reaches the
                // device.
                capDevice.SetAudioVolume(value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        /// <summary>
        /// 获取MIC音量大小
        /// </summary>
        public int GetAudioInVolume()
        {
            int value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Same fallback of 0 as GetAudioVolume, here for the input volume.
                capDevice.GetAudioInVolume(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return value;
        }

        /// <summary>
        /// 设置MIC音量大小
        /// </summary>
        /// <param name="value"></param> 
        public void SetAudioInVolume(int value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetAudioInVolume(value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        /// <summary>
        /// 获取MIC状态
        /// </summary>
        public bool GetMicMode()
        {
            int mode = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetMicMode(out mode);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            // Nonzero reads as true; 0 and the fallback read as false.
            return Convert.ToBoolean(mode);
        }

        /// <summary>
        /// 设置MIC状态
        /// </summary>
        /// <param name="value"></param>
        public void SetMicMode(bool value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Sent as 1 or 0.
                capDevice.SetMicMode(Convert.ToInt32(value));
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        /// <summary>
        /// 获取Mute音效
        /// </summary>
        public bool GetAudioMute()
        {
            int value = 0;

            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetAudioMute(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return Convert.ToBoolean(value);
        }

        /// <summary>
        /// 设置Mute音效
        /// </summary>
        /// <param name="value"></param>
        public void SetAudioMute(bool value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetAudioMute(Convert.ToInt32(value));

            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        public PICTURE_MODE GetPictureMode()
        {
            uint pMode = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetPictureMode(out pMode);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            // A failed read returns (PICTURE_MODE)0, which looks the same as a real mode 0.
            return (PICTURE_MODE)pMode;
        }

        public void SetPictureMode(PICTURE_MODE value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetPictureMode(Convert.ToUInt32(value));
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        /// <summary>
        /// Returned as the device's raw number, with no enum, and 0 on failure.
        /// </summary>
        public uint GetMajorSource()
        {
            uint value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.GetMajorSource(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return value;
        }

        public void SetMajorSource(uint value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetMajorSource(value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        public uint GetPipSize(DIRECTION dir)
        {
            uint value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();
                // The PIP size is read through the device's minor-size call, with the direction
                // passed as its number.
                capDevice.GetMinorSize(Convert.ToUInt32(dir), out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return value;
        }

        public void SetPipSize(DIRECTION dir, uint value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Direction and size go to the device as numbers, unchecked.
                capDevice.SetMinorSize(Convert.ToUInt32(dir), value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        public uint GetPipPosition(DIRECTION dir)
        {
            uint value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Position uses the minor-position call, keyed by the same direction number as
                // size.
                capDevice.GetMinorPosition(Convert.ToUInt32(dir), out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return value;
        }

        public void SetPipPosition(DIRECTION dir, uint value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetMinorPosition(Convert.ToUInt32(dir), value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        /// <summary>
        /// 重置PIP&POP位置
        /// </summary>
        public void SetPipDefault()
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Nothing is cached in this class, so the PIP getters read the device's values
                // afresh after this.
                capDevice.SetPipDefault();
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        public uint GetPipTransparency()
        {
            uint value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // 0 on failure.
                capDevice.GetTransparency(out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return value;
        }

        public void SetPipTransparency(uint value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetTransparency(value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        public MIRROR_MODE GetMirrorMode(uint nIndex)
        {
            uint value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // nIndex is passed to the device unchecked.
                capDevice.GetMirrorMode(nIndex, out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return (MIRROR_MODE)value;
        }

        public void SetMirrorMode(uint nIndex, MIRROR_MODE value)
        {
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                capDevice.SetMirrorMode(nIndex, Convert.ToUInt32(value));
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
        }

        public string GetCaptureResolution()
        {
            string resolution = string.Empty;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Declared inside the try, so a device failure skips the parsing and gives "No
                // Device".
                uint value = 0;
                capDevice.GetCapResolution(out value);
                OUTPUT_RESOLUTION resol = OUTPUT_RESOLUTION.RESOLUTION_MAX;
                // The number is parsed through its decimal text. For a device value of 0, which
                // the simulated device reports, the result is the description of OUTPUT_RESOLUTION
                // value 0.
                if (Enum.TryParse<OUTPUT_RESOLUTION>(value.ToString(), out resol))
                {
                    resolution = Utility.EnumHelper.GetEnumDescription(resol);
                }
                else
                    resolution = "Unknown";

            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
                // Both the not-initialized guard and a device exception end here, so "No Device"
                // covers either case.
                resolution = "No Device";
            }
            return resolution;
        }

        public string GetSourceResolution(uint nIndex)
        {
            string resolution = string.Empty;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                uint value = 0;
                // Same parse-and-describe path as GetCaptureResolution, but with INPUT_RESOLUTION
                // and with the source index passed unchecked.
                capDevice.GetSrcResolution(nIndex, out value);
                INPUT_RESOLUTION resol = INPUT_RESOLUTION.RESOLUTION_MAX;
                if (Enum.TryParse<INPUT_RESOLUTION>(value.ToString(), out resol))
                {
                    resolution = Utility.EnumHelper.GetEnumDescription(resol);
                }
                else
                    resolution = "Unknown";
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
                resolution = "No Device";
            }
            return resolution;
        }

        public string GetHDCPStatus(uint nIndex)
        {
            string status = string.Empty;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                uint value = 0;
                // Same path, using HDCP_TYPE, with the same fallback texts.
                capDevice.GetHDCPType(nIndex, out value);
                HDCP_TYPE type = HDCP_TYPE.HDCP_UNKNOWN;
                if (Enum.TryParse<HDCP_TYPE>(value.ToString(), out type))
                {
                    status = Utility.EnumHelper.GetEnumDescription(type);
                }
                else
                    status = "Unknown";
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
                status = "No Device";
            }
            return status;
        }

        public string GetAudioSampleRate(uint nIndex)
        {
            string sampling = string.Empty;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                uint value = 0;
                // Same path, using AUDIO_SAMPLE_RATE.
                capDevice.GetAudioSampleRate(nIndex, out value);
                AUDIO_SAMPLE_RATE rate = AUDIO_SAMPLE_RATE.SAMPLING_UNKNOWN;
                if (Enum.TryParse<AUDIO_SAMPLE_RATE>(value.ToString(), out rate))
                {
                    sampling = Utility.EnumHelper.GetEnumDescription(rate);
                }
                else
                    sampling = "Unknown";
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
                sampling = "No Device";
            }
            return sampling;
        }

        public string GetAudioFormat(uint nIndex)
        {
            string format = string.Empty;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                uint value = 0;
                // Same path, using AUDIO_FORMAT.
                capDevice.GetAudioFormatType(nIndex, out value);
                AUDIO_FORMAT mat = AUDIO_FORMAT.FORMAT_UNKNOWN;
                if (Enum.TryParse<AUDIO_FORMAT>(value.ToString(), out mat))
                {
                    format = Utility.EnumHelper.GetEnumDescription(mat);
                }
                else
                    format = "Unknown";
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
                format = "No Device";
            }
            return format;
        }

        public int GetADCLevel(uint nIndex)
        {
            int value = 0;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // Numeric, so a failure gives 0 rather than a text fallback.
                capDevice.GetADCLevel(nIndex, out value);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
            }
            return value;
        }

        public string GetFWVersion()
        {
            string strVersion = string.Empty;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // The string is taken as the device returns it; only a failure yields "No Device".
                capDevice.GetFWVersion(out strVersion);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
                strVersion = "No Device";
            }
            return strVersion;
        }

        public string GetOSType()
        {
            string str = string.Empty;
            try
            {
                if (!IsInitialized)
                    throw new Exception();

                // As in GetFWVersion, the device text is returned on success and "No Device" on
                // failure.
                capDevice.GetOSType(out str);
            }
            catch (Exception ex)
            {
                Utility.PrintLog.Log("Exception:{0}", ex);
                str = "No Device";
            }
            return str;
        }
        #endregion
    }
}
