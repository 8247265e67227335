/*
 * A counting lock: the first Enter passes at once, later Enters block on an auto-reset event, and
 * each Leave that leaves others counted wakes one of them.
 */
using System;
using System.Threading;

namespace CommonUserControl
{
    public class SimpleThReadLock : IDisposable
    {
        private bool disposingEnable = false;
        private int myWaiter = 0;
        private AutoResetEvent myLock = new AutoResetEvent(false);

        private void Dispose(bool disposing)
        {
            if (!disposingEnable)
            {
                if (disposing)
                {

                }
                myLock.Close();
                disposingEnable = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void Enter()
        {
            if (Interlocked.Increment(ref myWaiter) == 1) return;
            myLock.WaitOne();
        }

        public void Leave()
        {
            if (Interlocked.Decrement(ref myWaiter) == 0) return;
            myLock.Set();
        }

        /// <summary>
        /// True while any thread holds or waits for the lock.
        /// </summary>
        public bool isWaitting
        {
            get
            {
                return myWaiter != 0;
            }
        }
    }
}
