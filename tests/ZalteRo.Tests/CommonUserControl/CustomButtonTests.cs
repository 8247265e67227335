/*
 * Checks that a click on a CustomButton with isStarTaskTmp set runs TaskEventWithoutParam on a
 * thread other than the test's, and then raises TaskFinishEvent.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CommonUserControl;
using Xunit;

namespace ZalteRo.Tests.CommonUserControl
{
    public class CustomButtonTests
    {
        [Fact]
        public void Click_WithTask_RunsTheTaskInTheBackground_ThenRaisesTaskFinish()
        {
            using (CustomButton btn = new CustomButton())
            {
                btn.CreateControl();
                IntPtr handle = btn.Handle;
                int uiThread = Thread.CurrentThread.ManagedThreadId;
                int taskThread = -1;
                bool finished = false;
                btn.isStarTaskTmp = true;
                btn.TaskEventWithoutParam += task => taskThread = Thread.CurrentThread.ManagedThreadId;
                btn.TaskFinishEvent += (s, e) => finished = true;

                btn.PerformClick();
                DateTime end = DateTime.Now.AddSeconds(10);
                // DoEvents keeps this thread's message queue running during the wait of up to 10
                // seconds. Anything the button queues back to its own thread would not run without
                // it.
                while (!finished && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.True(finished);
                Assert.NotEqual(-1, taskThread);
                Assert.NotEqual(uiThread, taskThread);
            }
        }
    }
}
