/*
 * View model behind the capture control window. It brings up the device through
 * Controllayer.Singleton, records the board ID and formatted firmware version, and passes the
 * board family to DeviceSettingsViewModel.Initialize. After that, a BackgroundWorker reports
 * progress about once a second, and the progress handler refreshes DeviceSettings and DeviceInfo
 * unless PausePolling is set. The handler runs through the synchronization context captured by
 * RunWorkerAsync. Failures reach the window as strings through ErrorOccurred. Refresh tears down
 * the worker and control layer, waits, and rebuilds both, and polling only starts once
 * InitDevSettings runs on a built worker.
 */
namespace CUSB_V605H
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;

    using Utility;

    public class MainViewModel : ViewModel
    {
        /// <summary>
        /// Default caption; the settings window also uses Title as the caption of its error
        /// dialogs.
        /// </summary>
        private string              m_strTitle = "USB Video Capture Control";
        private bool                m_bIsDeviceInitialized;

        /// <summary>
        /// Starts as UNKNOWN, so IsSupportedDevice and CanChangePage stay false until
        /// InitDevSettings reads a real board ID.
        /// </summary>
        private BOARD_ID            m_nBoardID = BOARD_ID.UNKNOWN;

        private DeviceSettingsViewModel m_vmDeviceSettings = new DeviceSettingsViewModel();
        private DeviceInfoViewModel     m_vmDeviceInfo = new DeviceInfoViewModel();

        private bool                m_bCanChangePage;

        /// <summary>
        /// First page shown; PageChangeCommand replaces it with the relative URI passed as its
        /// parameter.
        /// </summary>
        private Uri                 m_uriDisplayPage = new Uri("DeviceSettingsPage.xaml", UriKind.Relative);
        private RelayCommand        m_oPageChangeCommand;

        private string              m_strFWVersion = string.Empty;

        /// <summary>
        /// A public delegate field rather than an event, so SendErrorMessage checks it for null
        /// before invoking.
        /// </summary>
        public EventHandler<ValueArgs<string>> ErrorOccurred;

        public string Title
        {
            get { return m_strTitle; }
            set {
                if (m_strTitle == value) return;
                m_strTitle = value;
                OnPropertyChanged("Title");
            }
        }

        public bool IsDeviceInitialized
        {
            get { return m_bIsDeviceInitialized; }
            // The setter has no equality check: it notifies every time, and every false assignment
            // raises the missing-device error again.
            set {
                m_bIsDeviceInitialized = value;
                if (!m_bIsDeviceInitialized) { SendErrorMessage("Cannot find any valid devices."); }
                OnPropertyChanged("IsDeviceInitialized");
            }
        }

        public BOARD_ID BoardID
        {
            get { return m_nBoardID; }
            set {
                // BoardType and IsSupportedDevice are derived from this field, so their change
                // notifications are raised here too.
                m_nBoardID = value;
                if (BOARD_ID.UNKNOWN == m_nBoardID) { SendErrorMessage("The device is not supported."); }
                OnPropertyChanged("BoardID");
                OnPropertyChanged("BoardType");
                OnPropertyChanged("IsSupportedDevice");
            }
        }

        /// <summary>
        /// Collapses board IDs into two families: 604 and 8330 boards and VIDBOX_K1 map to
        /// CYPUK_604, and 605 boards map to BRITERO_605. Anything else maps to UNKNOWN.
        /// </summary>
        public BOARD_ID BoardType
        {
            get
            {
                // Example: BRITERO_8330 (4) falls into the first group and yields CYPUK_604, and
                // CYPUK_605 (5) yields BRITERO_605.
                switch(BoardID)
                {
                case BOARD_ID.BRITERO_604:
                case BOARD_ID.VIDBOX_K1:
                case BOARD_ID.CYPUK_604:
                case BOARD_ID.BRITERO_8330:
                    return BOARD_ID.CYPUK_604;
                case BOARD_ID.BRITERO_605:
                case BOARD_ID.CYPUK_605:
                    return BOARD_ID.BRITERO_605;
                default:
                    return BOARD_ID.UNKNOWN;
                }
            }
        }

        public bool IsSupportedDevice
        { get { return !(BOARD_ID.UNKNOWN == m_nBoardID); } }


        public DeviceSettingsViewModel DeviceSettings
        {
            get { return m_vmDeviceSettings; }
            set {
                if (m_vmDeviceSettings == value) return;
                m_vmDeviceSettings = value;
                OnPropertyChanged("DeviceSettings");
            }
        }


        public DeviceInfoViewModel DeviceInfo
        {
            get { return m_vmDeviceInfo; }
            set {
                if (m_vmDeviceInfo == value) return;
                m_vmDeviceInfo = value;
                OnPropertyChanged("DeviceInfo");
            }
        }

        public bool CanChangePage
        {
            // The settings window sets the flag only after InitDevSettings, so this one
            // notification already reflects the device and board state.
            get { return m_bCanChangePage && IsDeviceInitialized && IsSupportedDevice; }
            set {
                if (m_bCanChangePage == value) return;
                m_bCanChangePage = value;
                OnPropertyChanged("CanChangePage");
            }
        }

        public Uri DisplayPageUri 
        {
            get { return m_uriDisplayPage; }
            set {
                if (m_uriDisplayPage == value) return;
                m_uriDisplayPage = value;
                OnPropertyChanged("DisplayPageUri");
            }
        }

        public RelayCommand PageChangeCommand
        {
            get 
            {
                // Built lazily on the first get; any non-null parameter, such as
                // "DeviceSettingsPage.xaml", becomes the new relative page URI, and a null
                // parameter is ignored.
                if (null == m_oPageChangeCommand)
                {
                    m_oPageChangeCommand = new RelayCommand();
                    m_oPageChangeCommand.CanExecuteAction = obj => true;
                    m_oPageChangeCommand.ExecuteAction = obj => 
                        {
                            if (null == obj) return;
                            DisplayPageUri = new Uri(obj.ToString(), UriKind.Relative);
                        };
                }
                return m_oPageChangeCommand;
            }
        }

        public string AppVersion
        {
            get
            {
                // Reads the product version from the running assembly's file on every get.
                FileVersionInfo a_fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                return "App Version: v" + a_fileVersion.ProductVersion;
            }
        }

        public string FWVersion
        {
            get { return "FW Version: " + m_strFWVersion; }
            set
            {
                // The early return compares the incoming raw string with the stored, already
                // formatted one.
                if (m_strFWVersion == value) return;

                string[] version = value.Split('.');
                switch(BoardID)
                {
                case BOARD_ID.BRITERO_604:
                case BOARD_ID.BRITERO_8330:
                    value = "v2." + version[0] + version[1] + "." + version[2] + version[3];
                    break;
                case BOARD_ID.CYPUK_604:
                    value = "v2." + version[0] + version[1] + "." + version[2] + version[3] + "C";
                    break;
                case BOARD_ID.BRITERO_605:
                    value = "v2." + version[0] + version[1];
                    break;
                case BOARD_ID.CYPUK_605:
                    value = "v2." + version[0] + version[1] + "C";
                    break;
                }

                m_strFWVersion = value;
                OnPropertyChanged("FWVersion");
            }
        }

        private void SendErrorMessage(string message)
        {
            // Does nothing when no handler is attached.
            if (null != ErrorOccurred) ErrorOccurred(this, new ValueArgs<string>(message));
        }


        // background worker //////////////////////////////////////////////////
        #region BACKGROUND WORKER

        private BackgroundWorker m_bwPolling;

        /// <summary>
        /// Lets StopBackgroundWorker wake the worker out of its one-second wait, so cancellation is
        /// seen at once.
        /// </summary>
        private AutoResetEvent m_evStopPolling = new AutoResetEvent(false);

        public MainViewModel()
        {
            // The worker is only built here; InitDevSettings starts it after the device
            // initializes.
            InitBackgroundWorker();
        }

        public void InitDevSettings()
        {
            // Order matters: the control is initialized first, BoardID is read before FWVersion
            // because the firmware format depends on it, and the board family goes to
            // DeviceSettings last.
            IsDeviceInitialized = Controllayer.Singleton.InitControl();
            if (!IsDeviceInitialized) return;

            BoardID = Controllayer.Singleton.GetBoardID();
            FWVersion = Controllayer.Singleton.GetFWVersion();

            DeviceSettings.Initialize(BoardType);

            // The IsBusy check avoids the exception RunWorkerAsync throws on a worker that is
            // already running.
            if (null != m_bwPolling && !m_bwPolling.IsBusy) 
                m_bwPolling.RunWorkerAsync();
        }


        private void InitBackgroundWorker()
        {
            if (null != m_bwPolling) return;

            m_bwPolling = new BackgroundWorker();
            // DoWork relies on both features: it polls CancellationPending and raises
            // ReportProgress.
            m_bwPolling.WorkerSupportsCancellation = true;
            m_bwPolling.WorkerReportsProgress = true;

            m_bwPolling.DoWork += Polling_DoWork;
            m_bwPolling.ProgressChanged += Polling_ProgressChanged;
            m_bwPolling.RunWorkerCompleted += Polling_RunWorkerCompleted;
        }

        /// <summary>
        /// While this is true, ticks still arrive but skip the refresh.
        /// </summary>
        public bool PausePolling { get; set; }

        private void Polling_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                // Checked at the top of every tick, so a cancel is honoured before the next
                // progress report.
                if(null == m_bwPolling || m_bwPolling.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                m_bwPolling.ReportProgress(0);
                // Returns after 1000 ms or as soon as StopBackgroundWorker sets the event.
                m_evStopPolling.WaitOne(1000);    // 1 sec
            }
        }

        private void Polling_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (PausePolling) return;

            DeviceSettings.Refresh();
            DeviceInfo.Refresh();
        }

        /// <summary>
        /// No work is needed on completion.
        /// </summary>
        private void Polling_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }


        /// <summary>
        /// Handlers are detached before Dispose, and the field is nulled so InitBackgroundWorker can
        /// build a new worker.
        /// </summary>
        private void UninitBackgroundWorker()
        {
            // The worker is stopped before its handlers are detached.
            StopBackgroundWorker();
            if (null == m_bwPolling) return;

            m_bwPolling.DoWork -= Polling_DoWork;
            m_bwPolling.ProgressChanged -= Polling_ProgressChanged;
            m_bwPolling.RunWorkerCompleted -= Polling_RunWorkerCompleted;

            m_bwPolling.Dispose();
            m_bwPolling = null;
        }

        public void StopBackgroundWorker()
        {
            if (null != m_bwPolling && m_bwPolling.IsBusy)
            {
                // CancelAsync only sets CancellationPending, and setting the event cuts the
                // current one-second wait short so DoWork sees the flag.
                m_bwPolling.CancelAsync();
                m_evStopPolling.Set();
                while (!m_bwPolling.IsBusy) Thread.Sleep(1000);
            }
        }

        #endregion ///////// END OF BACKGROUND WORKER

        public void Refresh()
        {
            // Polling is stopped before the control layer is torn down, so no refresh runs against
            // an uninitialized device. The old worker is dropped, since it stays busy until its
            // completion runs on this thread, and a new one is built for InitDevSettings to start.
            UninitBackgroundWorker();

            Controllayer.Singleton.UninitControl();
            Controllayer.Singleton.Uninitialize();

            // Blocks the calling thread for one second between teardown and re-initialization.
            Thread.Sleep(1000);

            Controllayer.Singleton.Initialize();
            InitBackgroundWorker();
            InitDevSettings();
        }

        ~MainViewModel()
        {
            // Runs on the finalizer thread, repeating the worker stop and the control release.
            UninitBackgroundWorker();
            Controllayer.Singleton.UninitControl();
        }
    }
}
