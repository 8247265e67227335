/*
 * Uploads and downloads curtain settings for a curtain variant of MS04, on top of the base class's
 * own transfer. Both methods parse subnet and device IDs from strDevName, run the base transfer
 * first, stop if it fails, and then hand the curtain work to BasicCurtain with 1 as its third
 * argument. Upload sends curtain data only when intActivePage is 0 or 8. Download rebuilds Chans
 * whatever the page.
 */
using System;

namespace ZalteRo
{
    [Serializable]
    public class MS04GenerationOneCurtain : MS04
    {
        public BasicCurtain Chans;
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            // Keeps Chans non-null so an upload can call into it without a prior download.
            if (Chans == null) Chans = new BasicCurtain();
        }
        /// <summary>
        /// 传输窗帘参数到设备
        /// </summary>
        /// <param name="strDevName">设备名称</param>
        /// <param name="intDeviceType">设备类型</param>
        /// <param name="intActivePage">页面选择 0：页面全部参数；8：窗帘控制基本参数</param>
        /// <param name="num1">未用</param>
        /// <param name="num2">未用</param>
        public void UploadMS04GenerationOneCurtain(string strDevName,int intDeviceType,int intActivePage,int num1,int num2)
        {
            string strDevID = strDevName.Split("\\".ToCharArray())[1].Trim();
            string devSubnetAndID = strDevName.Split("\\".ToCharArray())[0].Trim();
            // strDevName is expected as "subnet-device\name", e.g. "1-20\Blind" gives subId 1 and
            // devId 20.
            byte subId = byte.Parse(devSubnetAndID.Split('-')[0].ToString());
            byte devId = byte.Parse(devSubnetAndID.Split('-')[1].ToString());

            if (!UploadMS04ToDevice(strDevName,intDeviceType,intActivePage,0,0)) return;

            if (intActivePage == 0 || intActivePage == 8)
            {
                //传输窗帘的各种数据
                //窗帘设置区
                Chans.ModifyCurtainSetupInformation(subId, devId, 1, intDeviceType);
                // Set after the curtain settings are sent.
                MyRead2UpFlags[1] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            else
                return;
        }
        /// <summary>
        /// 传输窗帘的参数到界面
        /// </summary>
        /// <param name="strDevName">设备名称</param>
        /// <param name="intDeviceType">设备类型</param>
        /// <param name="intActivePage">页面选择</param>
        /// <param name="num1">未用</param>
        /// <param name="num2">未用</param>
        public void DownLoadMS04GenerationOneCurtain(string strDevName,int intDeviceType,int intActivePage,int num1,int num2)
        {
            if (strDevName == null) return;
            string strDevID = strDevName.Split("\\".ToCharArray())[1].Trim();
            string devSubnetAndID = strDevName.Split("\\".ToCharArray())[0].Trim();
            byte subId = byte.Parse(devSubnetAndID.Split('-')[0].ToString());
            byte devId = byte.Parse(devSubnetAndID.Split('-')[1].ToString());

            if (!DownLoadInformationFrmDevice(strDevName,intDeviceType,intActivePage,0,0)) return;

            //清除原来的内容
            Chans = new BasicCurtain();
            Chans.ReadCurtainSetupInformation(subId, devId, 1, intDeviceType);
            MyRead2UpFlags[0] = true;

            // Completion is reported only while the shared background worker is running.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100,null);
            else
                return;
        }
    }
}
