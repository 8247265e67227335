/*
 * Checks FrmDownloadShow in three ways. A dialog built with an address runs its TaskEvent4 handler
 * off the UI thread with that address and then closes itself. DeviceJob builds a job from a byte
 * row and the matching entry in CsConst.myOnlines. RunUpload2DownLists takes every row of
 * CsConst.MyUPload2DownLists and leaves the list empty.
 */
using System.Threading;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class DownloadShowTests
    {
        [Fact]
        public void ShowDialog_WithTaskEvent4_RunsTheTaskOnAWorkerWithTheGivenAddress_ThenCloses()
        {
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            int taskThread = -1;
            string got = null;
            // The four constructor numbers come back in TaskEvent4 as sub, dev, page and type, as
            // the expected "1-20/3/851" shows.
            using (FrmDownloadShow frm = new FrmDownloadShow(1, 20, 3, 851))
            {
                frm.TaskEvent4 += (sub, dev, page, type) =>
                {
                    taskThread = Thread.CurrentThread.ManagedThreadId;
                    got = sub + "-" + dev + "/" + page + "/" + type;
                };
                // ShowDialog blocks until the form closes itself, so reaching the asserts means
                // that it closed.
                frm.ShowDialog();
            }
            Assert.Equal("1-20/3/851", got);
            Assert.NotEqual(uiThread, taskThread);
            // calculationWorker is back to null after the dialog, so no worker is left set in the
            // shared CsConst.
            Assert.Null(CsConst.calculationWorker);
        }

        [Fact]
        public void DeviceJob_TakesTypeAndIndexFromTwoBytes_AndTheNameFromTheOnlineDevice()
        {
            DevOnLine online = new DevOnLine { bytSub = 1, bytDev = 20, DeviceType = 851, intDIndex = 300, DevName = "1-20\\Hall" };
            // The online device must be listed before the job is built. finally removes it, so the
            // shared list stays as it was.
            CsConst.myOnlines.Add(online);
            try
            {
                FrmDownloadShow.DeviceJob job = new FrmDownloadShow.DeviceJob(new byte[] { 1, 20, 3, 83, 2, 1, 44, 7, 8 }, true);
                Assert.Equal(851, job.DeviceType);
                Assert.Equal(300, job.DIndex);
                Assert.Equal(2, job.ActivePage);
                Assert.Equal(7, job.num1);
                Assert.Equal(8, job.num2);
                Assert.Equal(0, job.num3);
                Assert.Equal("1-20\\Hall", job.DevName);

                // This row matches no online device, so the name is built from its first two bytes
                // with an empty remainder, and no Device is attached.
                FrmDownloadShow.DeviceJob unknown = new FrmDownloadShow.DeviceJob(new byte[] { 2, 5, 0, 10, 0, 0, 9 }, false);
                Assert.Equal("2-5\\", unknown.DevName);
                Assert.Null(unknown.Device);
            }
            finally
            {
                CsConst.myOnlines.Remove(online);
            }
        }

        [Fact]
        public void RunUpload2DownLists_TakesEveryListedDevice_AndEmptiesTheList()
        {
            CsConst.MyUPload2DownLists.Add(new byte[] { 1, 20, 3, 83, 0, 1, 44 });
            // A row of only two bytes is still counted, so TotalCount is 2.
            CsConst.MyUPload2DownLists.Add(new byte[] { 1, 21 });
            using (FrmDownloadShow frm = new FrmDownloadShow())
            {
                frm.RunUpload2DownLists();
                Assert.Equal(2, frm.TotalCount);
            }
            Assert.Empty(CsConst.MyUPload2DownLists);
        }
    }
}
