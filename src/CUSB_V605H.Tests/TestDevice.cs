using System;
using System.Collections.Generic;
using System.Threading;
using CUSB_V605H;
using Xunit;

// Controllayer is one process-wide instance over one simulated device: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CUSB_V605H.Tests
{
    /// <summary>
    /// Base of the tests that need the device: a MainViewModel initialized as the DeviceSettings
    /// window initializes it.
    /// </summary>
    public abstract class TestDevice : IDisposable
    {
        /// <summary>
        /// A dropped MainViewModel's finalizer un-initializes device control; keeping every one
        /// alive stops that from landing in the middle of a later test.
        /// </summary>
        private static readonly List<MainViewModel> s_lstKeepAlive = new List<MainViewModel>();

        protected readonly MainViewModel m_vmMain = new MainViewModel();

        protected TestDevice()
        {
            s_lstKeepAlive.Add(m_vmMain);
            RunOnUIThread(m_vmMain.InitDevSettings);
        }

        /// <summary>
        /// Runs an action as the window's thread runs it: the polling worker started there posts its
        /// ticks and its completion to that thread, which runs them only once it is free. Here it
        /// never is, so no tick races a test, and the worker stays busy after a stop, as it does
        /// while the window's thread is still inside the call that stopped it.
        /// </summary>
        protected static void RunOnUIThread(Action action)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new HeldPosts());
            try
            {
                action();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        public void Dispose()
        {
            m_vmMain.StopBackgroundWorker();
        }

        private class HeldPosts : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
            }
        }
    }
}
