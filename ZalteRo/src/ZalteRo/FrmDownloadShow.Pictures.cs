/*
 * Uploads pictures for each colour panel in the list and passes the panel's progress on to the
 * background worker while it runs.
 */
using System.Linq;

namespace ZalteRo
{
    public partial class FrmDownloadShow
    {
        /// <summary>
        /// 做法 3，上传面板图片：列表每项是 子网、设备、类型(2)、图片类(CsConst.UploadColorDLPType)、DIndex(2) ...，
        /// 该项的彩屏面板(打开过的同一 DIndex 的 EnviroPanel)把自己 myPicInfo 里的图片写进面板
        /// </summary>
        private void UploadPanelPictures()
        {
            foreach (byte[] cmd in CsConst.MyUPload2DownLists.ToList())
            {
                if (cmd == null || cmd.Length < 7) continue;
                TotalCount++;
                // Bytes 5 and 6 give the DIndex. An entry whose device is missing or is not an
                // EnviroPanel counts in TotalCount but never as succeeded.
                EnviroPanel oPanel = RENVETOSysPF.GetPublicDevice(cmd[5] * 256 + cmd[6]) as EnviroPanel;
                if (oPanel == null) continue;
                ShowTip(cmd[0].ToString() + "-" + cmd[1].ToString());
                // The handler is attached only for this panel's upload and removed afterwards, so
                // one panel's progress is not reported during another's.
                oPanel.ProcessChanged += Panel_ProcessChanged;
                if (oPanel.UploadPictures()) SucceededCount++;
                oPanel.ProcessChanged -= Panel_ProcessChanged;
            }
        }

        private void Panel_ProcessChanged(DeviceBasic sender, int process)
        {
            worker.ReportProgress(process);
        }
    }
}
