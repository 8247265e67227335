/*
 * Reads and writes a DLP panel's button modes and button remarks over the bus. KeyCount sizes the
 * button list from the device type. The download first makes sure PanelKey holds buttons
 * 1..KeyCount, then fills all modes from one reply and reads the remarks one button at a time. The
 * upload sends every mode in one packet and only the remarks flagged for saving. Modes map to
 * buttons by list position, not by ID, so PanelKey order must match the device's button order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Panel = ZalteRo.PanelDevices.Panel;

namespace ZalteRo
{
    /// <summary>
    /// DLP 面板(frmDLP 的设备，类型 DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList)的按键：按键号、模式、备注(目标由窗体按需读写，见 FrmDownloadShow 做法 4/5)。
    /// 每页的按键数为设备类型表里的最大值(DeviceTypeList.GetMaxValueFromPublicModeGroup)，共 4 页(minFZDLPDeviceType 为 6 页)，
    /// 和 DeviceCommon.PanelBasic.MaxKey 一样；按键模式读 57352(回复第 25 字节起每键一个字节)、写 57354(每键一个字节)，
    /// 同 DeviceCommon.PanelBasic 的 ReadButtonMode/SaveButtonMode；备注用 RENVETOButton 的读写(0xE004/0xE006)
    /// </summary>
    [Serializable]
    public class DLP : Panel
    {
        /// <summary>
        /// 按键总数：每页的按键数乘页数
        /// </summary>
        public static int KeyCount(int intDeviceType)
        {
            // For example, a per-page count of 4 gives 16 keys in total, or 24 for a type in
            // minFZDLPDeviceType.
            int intPages = DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(intDeviceType) ? 6 : 4;
            return DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType) * intPages;
        }

        /// <summary>
        /// 读按键的模式和备注到 PanelKey(按键号 1..KeyCount，已有的按键原样留用)。intActivePage：0 全部；1 按键
        /// </summary>
        public bool DownloadDLPInfosToBuffer(string DevName, int intDeviceType, int intActivePage)
        {
            string strDeviceAdd = DevName.Split('\\')[0].Trim();
            byte bySubnetId = byte.Parse(strDeviceAdd.Split('-')[0]);
            byte byDeviceId = byte.Parse(strDeviceAdd.Split('-')[1]);
            ReadDefaultInfo();
            if (intActivePage == 0 || intActivePage == 1)
            {
                int intCount = KeyCount(intDeviceType);
                for (int i = 1; i <= intCount; i++)
                {
                    // Missing IDs are appended to the end of the list. Existing buttons, including
                    // any numbered beyond the count, are kept as they are.
                    if (PanelKey.Count(p => p.ID == i) == 0)
                        PanelKey.Add(new RENVETOButton() { ID = (byte)i, KeyTargets = new List<UVCMD.ControlTargets>() });
                }
                if (!CsConst.mySends.AddBufToSndList(null, 57352, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    return false;
                // The button at list position i takes reply byte 25 + i. The length check stops at
                // the end of the receive buffer, and any later buttons keep their old mode.
                for (int i = 0; i < PanelKey.Count && 25 + i < CsConst.myReceiveTmp.myRevBuf.Length; i++)
                    PanelKey[i].Mode = CsConst.myReceiveTmp.myRevBuf[25 + i];
                HDLUDP.TimeBetwnNext(20);
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10);
                // Any failed remark read ends the download with false. Modes already copied stay
                // changed, and the page flag stays unset.
                for (int i = 0; i < PanelKey.Count; i++)
                {
                    if (!PanelKey[i].ReadButtonRemark(bySubnetId, byDeviceId, intDeviceType, true, 0, DevicestrIP))
                        return false;
                    // Progress runs from 10 up to 100. With 16 buttons, the eighth remark reports
                    // 10 + 8 * 90 / 16 = 55.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10 + (i + 1) * 90 / PanelKey.Count);
                }
                MyRead2UpFlags[0] = true;
            }
            return true;
        }

        /// <summary>
        /// 写按键的模式(全部)和改过的备注(isSaveRemark)。intActivePage：0 全部；1 按键
        /// </summary>
        public bool UploadDLPInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            string strDeviceAdd = DevName.Split('\\')[0].Trim();
            byte bySubnetId = byte.Parse(strDeviceAdd.Split('-')[0]);
            byte byDeviceId = byte.Parse(strDeviceAdd.Split('-')[1]);
            // With no buttons there is nothing to write, so the method returns true without
            // sending anything.
            if (PanelKey == null || PanelKey.Count == 0) return true;
            if (intActivePage == 0 || intActivePage == 1)
            {
                // One mode byte per button in list order, which is the same layout the download
                // reads starting at byte 25.
                byte[] arayModes = PanelKey.Select(p => p.Mode).ToArray();
                if (!CsConst.mySends.AddBufToSndList(arayModes, 57354, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    return false;
                HDLUDP.TimeBetwnNext(50);
                for (int i = 0; i < PanelKey.Count; i++)
                {
                    // Only remarks flagged isSaveRemark are sent. A failed send stops with false
                    // after all the modes have already been written.
                    if (PanelKey[i].isSaveRemark && !PanelKey[i].ModifyButtonRemark(bySubnetId, byDeviceId, intDeviceType, true, 0, DevicestrIP))
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((i + 1) * 100 / PanelKey.Count);
                }
            }
            return true;
        }
    }
}
