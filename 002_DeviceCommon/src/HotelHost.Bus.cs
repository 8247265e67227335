using System;
using System.Linq;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        #region 设置红外发射
        /// <summary>
        /// 把主机的地址、类型、IP 等复制给红外发射(读写前调用，同 SetmyLogic)
        /// </summary>
        public void SetMyIRSender()
        {
            isSettingDeviceInfoAndNoChangeStatus = true;
            myIRSender.SubnetID = SubnetID;
            myIRSender.OldSubnetID = OldSubnetID;
            myIRSender.DeviceID = DeviceID;
            myIRSender.OldDeviceID = OldDeviceID;
            myIRSender.DeviceType = DeviceType;
            myIRSender.DeviceIP = DeviceIP;
            myIRSender.isReadDefaultConfig = isReadDefaultConfig;
            myIRSender.DeviceGuid = DeviceGuid;
            myIRSender.ProjectGuid = ProjectGuid;
            myIRSender.DeviceAddType = DeviceAddType;
            myIRSender.isHotelSend = isHotelSend;
            isSettingDeviceInfoAndNoChangeStatus = false;
        }
        #endregion

        #region 刷卡器信息
        /// <summary>
        /// 读取刷卡器信息，SaveCardReaderInfo 的反向：
        /// 老主机 0x208C，回复第 25 字节起为读卡方式和两组子网/设备号(读卡方式不在 1-3 时取 3，同程序的 HotelModule)；
        /// 二代主机 0x8012 请求[9, 1, 1]，回复为保存格式后移 25 字节(第 26 字节读卡方式、28 使能、29-48 备注、49 起地址)，同读窗帘备注
        /// </summary>
        public bool ReadCardReaderInfo()
        {
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                byte[] buff = { 0x09, 1, 1 };
                if (HDLUDP.AddBufToSndList(ref buff, 0x8012, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buff[0], buff[2]))
                {
                    myCardReaderInfo.Clear();
                    PanelAC.SensorInfo reader = new PanelAC.SensorInfo(ProjectGuid);
                    reader.ID = 1;
                    CardReadType = buff[26];
                    reader.Enable = buff[28];
                    byte[] remark = new byte[20];
                    Array.Copy(buff, 29, remark, 0, 20);
                    reader.Remark = CommonFunction.Byte2String(remark).Trim();
                    if (CardReadType == 1)
                    {
                        reader.ChannelID = buff[49];
                    }
                    else
                    {
                        reader.SetSubnetIDAndDeviceIDManual(buff[49], buff[50]);
                        reader.ChannelID = buff[51];
                        reader.Inversion = buff[52];
                    }
                    myCardReaderInfo.Add(reader);
                }
                else
                    return false;
            }
            else
            {
                byte[] buff = null;
                if (HDLUDP.AddBufToSndList(ref buff, 0x208C, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    CardReadType = buff[25];
                    if (CardReadType <= 0 || CardReadType > 3) CardReadType = 3;
                    myCardReaderInfo.Clear();
                    for (int index = 0; index < 2; index++)
                    {
                        PanelAC.SensorInfo reader = new PanelAC.SensorInfo(ProjectGuid);
                        reader.ID = (byte)(index + 1);
                        reader.SetSubnetIDAndDeviceIDManual(buff[26 + index * 2], buff[27 + index * 2]);
                        myCardReaderInfo.Add(reader);
                    }
                }
                else
                    return false;
            }
            isSavemyCardReaderInfo = false;
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }
        #endregion

        #region 客人离开房间后再回来是否恢复场景
        /// <summary>
        /// 读取客人离开房间后再回来是否恢复指定场景：回复第 25 字节起 61 个字节
        /// </summary>
        public bool ReadIfRestoreSceneWhenGuestBackAgain()
        {
            byte[] buff = null;
            if (HDLUDP.AddBufToSndList(ref buff, 0x20E7, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                RestoreListWhenBackAgain.Clear();
                for (int i = 0; i < 61; i++)
                    RestoreListWhenBackAgain.Add(buff[25 + i]);
                isSaveRestoreListWhenBackAgain = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 设置客人离开房间后再回来是否恢复指定场景：读到的 61 个字节原样写回
        /// </summary>
        public bool ModifyIfRestoreSceneWhenGuestBackAgain(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRestoreListWhenBackAgain)
            {
                byte[] buff = new byte[RestoreListWhenBackAgain.Count];
                RestoreListWhenBackAgain.CopyTo(buff, 0);
                if (HDLUDP.AddBufToSndList(ref buff, 0x20E9, SubnetID, DeviceID, false, true, false, DeviceIP, this, true))
                {
                    isSaveRestoreListWhenBackAgain = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }
        #endregion
    }
}
