/*
 * Tests MainViewModel over the simulated board: initialization and board detection, Refresh
 * re-initializing the device and restarting polling, board families and firmware texts, error
 * messages and page navigation. Polling posts its ticks to the thread that started it. Most tests
 * run with those posts held by TestDevice. The polling test instead supplies PostLoop, a thread
 * that really runs them, and pauses polling before it ends.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace CUSB_V605H.Tests
{
    public class MainViewModelTests : TestDevice
    {
        [Fact]
        public void InitDevSettings_InitializesTheSimulatedBoard()
        {
            Assert.True(m_vmMain.IsDeviceInitialized);
            Assert.Equal(BOARD_ID.BRITERO_605, m_vmMain.BoardID);
            Assert.Equal(BOARD_ID.BRITERO_605, m_vmMain.BoardType);
            Assert.True(m_vmMain.IsSupportedDevice);
            Assert.Equal(BOARD_ID.BRITERO_605, m_vmMain.DeviceSettings.BoardType);
            Assert.True(Controllayer.Singleton.IsInitialized);
        }

        [Fact]
        public void Refresh_ReinitializesTheDevice()
        {
            m_vmMain.DeviceSettings.AudioVolume = 80;
            Assert.Equal(80, Controllayer.Singleton.GetAudioVolume());

            // Run with posts held, so the restarted polling worker cannot refresh settings while
            // the assertions run.
            RunOnUIThread(m_vmMain.Refresh);

            // A new device starts at its own volume, and the settings read it again.
            Assert.True(Controllayer.Singleton.IsInitialized);
            Assert.True(m_vmMain.IsDeviceInitialized);
            // 50 rather than the 80 set above shows the device was re-initialized, not merely
            // re-read.
            Assert.Equal(50, Controllayer.Singleton.GetAudioVolume());
            Assert.Equal(50, m_vmMain.DeviceSettings.AudioVolume);
        }

        [Fact]
        public void Refresh_ResumesPolling()
        {
            ManualResetEventSlim followed = new ManualResetEventSlim();
            m_vmMain.DeviceSettings.PropertyChanged += (sender, e) =>
                {
                    // 33 is written to Controllayer directly, so the view model shows it once a
                    // polling tick refreshes the settings.
                    if (33 == m_vmMain.DeviceSettings.AudioVolume) followed.Set();
                };

            // The Refresh button's call, on a thread that then runs the ticks posted to it.
            PostLoop loop = new PostLoop();
            // Refresh runs on the loop thread, whose synchronization context is this PostLoop, so
            // the ticks it posts queue behind this action and run after it returns.
            loop.Post(state =>
                {
                    m_vmMain.Refresh();
                    Controllayer.Singleton.SetAudioVolume(33);
                }, null);
            // bFollowed is asserted only after the cleanup below, so a timeout still leaves
            // polling paused and the volume back at 50.
            bool bFollowed = followed.Wait(TimeSpan.FromSeconds(10));

            // Later ticks do nothing, and the device gets back its own volume, so this test leaves
            // the shared device as a new one for the tests after it.
            ManualResetEventSlim done = new ManualResetEventSlim();
            loop.Post(state =>
                {
                    m_vmMain.PausePolling = true;
                    Controllayer.Singleton.SetAudioVolume(50);
                    done.Set();
                }, null);
            done.Wait();

            Assert.True(bFollowed);
        }

        /// <summary>
        /// Runs posted work in order on one thread of its own, as the window's dispatcher does.
        /// </summary>
        private class PostLoop : SynchronizationContext
        {
            /// <summary>
            /// GetConsumingEnumerable blocks while the queue is empty, so the loop thread waits for
            /// work rather than ending.
            /// </summary>
            private readonly BlockingCollection<Action> m_oQueue = new BlockingCollection<Action>();

            public PostLoop()
            {
                Thread thread = new Thread(() =>
                    {
                        // Set on the loop thread itself, so code running there that captures
                        // SynchronizationContext.Current posts back into this queue.
                        SetSynchronizationContext(this);
                        foreach (Action action in m_oQueue.GetConsumingEnumerable()) action();
                    });
                // A background thread, so its endless loop does not keep the test process alive.
                thread.IsBackground = true;
                thread.Start();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                m_oQueue.Add(() => d(state));
            }
        }

        [Theory]
        [InlineData(BOARD_ID.BRITERO_604, BOARD_ID.CYPUK_604)]
        [InlineData(BOARD_ID.VIDBOX_K1, BOARD_ID.CYPUK_604)]
        [InlineData(BOARD_ID.CYPUK_604, BOARD_ID.CYPUK_604)]
        [InlineData(BOARD_ID.BRITERO_8330, BOARD_ID.CYPUK_604)]
        [InlineData(BOARD_ID.BRITERO_605, BOARD_ID.BRITERO_605)]
        [InlineData(BOARD_ID.CYPUK_605, BOARD_ID.BRITERO_605)]
        [InlineData(BOARD_ID.UNKNOWN, BOARD_ID.UNKNOWN)]
        public void BoardType_CollapsesBoardsIntoFamilies(BOARD_ID boardID, BOARD_ID expected)
        {
            // In these cases the 604 boards, VIDBOX_K1 and BRITERO_8330 fall into the CYPUK_604
            // family and both 605 boards into BRITERO_605; UNKNOWN stays UNKNOWN and is the one
            // unsupported ID.
            m_vmMain.BoardID = boardID;
            Assert.Equal(expected, m_vmMain.BoardType);
            Assert.Equal(BOARD_ID.UNKNOWN != boardID, m_vmMain.IsSupportedDevice);
        }

        [Theory]
        [InlineData(BOARD_ID.BRITERO_604, "FW Version: v2.12.34")]
        [InlineData(BOARD_ID.BRITERO_8330, "FW Version: v2.12.34")]
        [InlineData(BOARD_ID.CYPUK_604, "FW Version: v2.12.34C")]
        [InlineData(BOARD_ID.BRITERO_605, "FW Version: v2.12")]
        [InlineData(BOARD_ID.CYPUK_605, "FW Version: v2.12C")]
        [InlineData(BOARD_ID.VIDBOX_K1, "FW Version: 1.2.3.4")]
        public void FWVersion_FormatsByBoard(BOARD_ID boardID, string expected)
        {
            m_vmMain.BoardID = boardID;
            m_vmMain.FWVersion = "1.2.3.4";
            Assert.Equal(expected, m_vmMain.FWVersion);
        }

        [Fact]
        public void ErrorOccurred_ReportsNoDeviceAndUnsupportedBoard()
        {
            List<string> messages = new List<string>();
            m_vmMain.ErrorOccurred += (sender, e) => messages.Add(e.Value);

            m_vmMain.IsDeviceInitialized = true;
            m_vmMain.BoardID = BOARD_ID.BRITERO_605;
            Assert.Empty(messages);

            m_vmMain.IsDeviceInitialized = false;
            m_vmMain.BoardID = BOARD_ID.UNKNOWN;
            // One message for each failing property, in the order they were set.
            Assert.Equal(new[] { "Cannot find any valid devices.", "The device is not supported." }, messages);
        }

        [Fact]
        public void PageChangeCommand_ShowsTheNamedPageAndIgnoresNull()
        {
            m_vmMain.PageChangeCommand.Execute("DeviceInfoPage.xaml");
            Assert.Equal("DeviceInfoPage.xaml", m_vmMain.DisplayPageUri.OriginalString);

            m_vmMain.PageChangeCommand.Execute(null);
            Assert.Equal("DeviceInfoPage.xaml", m_vmMain.DisplayPageUri.OriginalString);
        }

        [Fact]
        public void CanChangePage_NeedsAnInitializedSupportedDevice()
        {
            // False at first even though the device is initialized and supported; it has to be
            // set.
            Assert.False(m_vmMain.CanChangePage);
            m_vmMain.CanChangePage = true;
            Assert.True(m_vmMain.CanChangePage);

            // An unsupported board forces it false again after it was set true.
            m_vmMain.BoardID = BOARD_ID.UNKNOWN;
            Assert.False(m_vmMain.CanChangePage);
        }
    }
}
