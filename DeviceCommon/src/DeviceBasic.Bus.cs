/*
 * Supplies the bus reads and writes that every device shares, the device remark and the firmware
 * version, plus the bookkeeping around a page read. A read is expected to start with
 * ReadDeviceBasciCommonConfig, which reads the remark first when all pages are requested. It ends
 * with ReadDeviceRemarkAddSetReadPages, which reads the remark only if the start did not and then
 * records the page in ReadedPages. The private isRemarkReadedInThisPass flag links these two calls
 * so the remark is read once per pass.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 所有设备共有的总线读写：备注(0x000E读/0x0010改)、固件版本(0xEFFD)，以及按页读取时的已读页面记录。
    /// </summary>
    public partial class DeviceBasic
    {
        /// <summary>
        /// 本次读取中备注已经读过(由 ReadDeviceBasciCommonConfig 读取)，结尾不再重复读取
        /// </summary>
        [NonSerialized]
        private bool isRemarkReadedInThisPass = false;

        #region 读写入口
        /// <summary>
        /// 读取设备配置。基类读取备注并记录已读页面，子类在自己的页面之后(或之前)调用它。
        /// </summary>
        public virtual bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The base read performs only the closing step, so a subclass that never calls
            // ReadDeviceBasciCommonConfig still gets the remark read once here.
            return ReadDeviceRemarkAddSetReadPages(PageIndex);
        }

        /// <summary>
        /// 带目标读取开关的读取，isReadTarget 为 false 时子类不读取目标
        /// </summary>
        public virtual bool ReadDeviceConfig(DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            // With a single argument, this call binds to the one-parameter overload rather than
            // back to this method. The base ignores isReadTarget.
            return ReadDeviceConfig(PageIndex);
        }

        /// <summary>
        /// 保存设备配置。基类保存备注；修改标志由子类在全部保存成功后清除。
        /// </summary>
        public virtual bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            return SaveDeviceBasciCommonConfig(PageIndex);
        }
        #endregion
        /// <summary>
        /// 读取设备的基础通用信息(读全部页面时先读备注)，失败时不再读取后面的页面
        /// </summary>
        public bool ReadDeviceBasciCommonConfig(DeviceReadPageDefine PageIndex)
        {
            isRemarkReadedInThisPass = false;
            OnProcess(0);
            if (PageIndex == DeviceReadPageDefine.AllInfo)
            {
                if (!ReadDeviceRemark())
                    return false;
                isRemarkReadedInThisPass = true;
            }
            return true;
        }

        /// <summary>
        /// 读取的最后一步：读取备注(isReadRemark 为 false 或开头已读过时不再读)，并记录已读取的页面
        /// </summary>
        public bool ReadDeviceRemarkAddSetReadPages(DeviceReadPageDefine PageIndex, bool isReadRemark = true)
        {
            if (isReadRemark && !isRemarkReadedInThisPass)
            {
                if (!ReadDeviceRemark())
                    return false;
            }
            // Reset even when the remark was skipped, so the next pass starts clean.
            isRemarkReadedInThisPass = false;
            // AllInfo is not recorded as a page, and a page already in the list is not added
            // again.
            if (PageIndex != DeviceReadPageDefine.AllInfo && !ReadedPages.Contains((int)PageIndex))
                ReadedPages.Add((int)PageIndex);
            return true;
        }

        /// <summary>
        /// 保存设备的基础通用信息：全部保存或备注被修改时写入备注
        /// </summary>
        public bool SaveDeviceBasciCommonConfig(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRemark)
            {
                if (!SaveDeviceRemark())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 读取设备备注：回复第25字节起20字节
        /// </summary>
        public bool ReadDeviceRemark()
        {
            byte[] arayTmp = null;
            if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x000E, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            byte[] arayRemark = new byte[20];
            // Copies bytes 25 to 44 of the reply, so the reply must be at least 45 bytes long. A
            // fresh read clears isSaveRemark.
            Array.Copy(arayTmp, 25, arayRemark, 0, arayRemark.Length);
            Remark = CommonFunction.Byte2String(arayRemark);
            isSaveRemark = false;
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }

        /// <summary>
        /// 修改设备备注：20字节，超长截断，不足补0
        /// </summary>
        public bool SaveDeviceRemark()
        {
            byte[] arayTmp = new byte[20];
            byte[] arayRemark = CommonFunction.StringToByte(Remark ?? "");
            // A remark that encodes to more than 20 bytes is cut to its first 20. A shorter one
            // leaves the rest zero, for example 6 bytes followed by 14 zeros.
            Array.Copy(arayRemark, 0, arayTmp, 0, Math.Min(arayRemark.Length, arayTmp.Length));
            if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x0010, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            isSaveRemark = false;
            CommonFunction.TimeBetwnNext(20, this);
            return true;
        }

        /// <summary>
        /// 读取固件版本：回复第25字节起22字节
        /// </summary>
        public bool ReadDeviceFireWare()
        {
            byte[] arayTmp = null;
            if (!HDLUDP.AddBufToSndList(ref arayTmp, 0xEFFD, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            byte[] arayVersion = new byte[22];
            // Copies bytes 25 to 46 of the reply, so at least 47 bytes are needed. Unlike the
            // remark, no dirty flag is involved.
            Array.Copy(arayTmp, 25, arayVersion, 0, arayVersion.Length);
            FirmwareVersion = CommonFunction.Byte2String(arayVersion);
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }
    }
}
