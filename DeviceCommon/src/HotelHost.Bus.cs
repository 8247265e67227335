/*
 * Reads and writes hotel host settings over the bus. Each method builds a request and sends it
 * through HDLUDP.AddBufToSndList; on success the same buffer holds the reply frame, which the
 * method parses from offset 25 into the host's lists. Read methods clear their target list only
 * after a successful reply, then reset the matching isSave flag and call
 * CommonFunction.TimeBetwnNext. A false return always means a send failed, and the list keeps its
 * earlier contents. Save methods send only when the page is AllInfo or the flag is set.
 * ReadThirdPartDryContactPanelEnable must run before ReadThirdPartDryContactPanelConfig, because
 * the config read loops over the panels the enable read creates.
 */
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
            // isSettingDeviceInfoAndNoChangeStatus is true only while the eleven assignments below
            // run, and it is set back to false after them.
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
        /// 二代主机 0x8012 请求[9, 1, 1]，回复为保存格式后移 25 字节(第 26 字节读卡方式、28 使能、29-48 备注、49 起地址)，同程序的 HotelModule2nd.ReadCardReader
        /// </summary>
        public bool ReadCardReaderInfo()
        {
            // A DeviceType in this list uses the 0x8012 group query and yields a single reader;
            // every other type uses 0x208C and always yields two readers.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                byte[] buff = { 0x09, 1, 1 };
                // The trailing buff[0] and buff[2] are evaluated before the call replaces buff
                // with the reply, so they pass the request bytes 9 and 1.
                if (HDLUDP.AddBufToSndList(ref buff, 0x8012, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buff[0], buff[2]))
                {
                    // Clearing only here, after a successful reply, keeps the previous reader list
                    // when the send fails.
                    myCardReaderInfo.Clear();
                    PanelAC.SensorInfo reader = new PanelAC.SensorInfo(ProjectGuid);
                    reader.ID = 1;
                    CardReadType = buff[26];
                    reader.Enable = buff[28];
                    byte[] remark = new byte[20];
                    Array.Copy(buff, 29, remark, 0, 20);
                    reader.Remark = CommonFunction.Byte2String(remark).Trim();
                    // Type 1 stores only a channel at byte 49. Every other type stores a subnet
                    // and device address there, so its channel moves to byte 51 and its inversion
                    // to byte 52.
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
                    // Example: a reply byte of 0 or 5 becomes 3, while 1, 2 or 3 is kept as read.
                    if (CardReadType <= 0 || CardReadType > 3) CardReadType = 3;
                    myCardReaderInfo.Clear();
                    for (int index = 0; index < 2; index++)
                    {
                        PanelAC.SensorInfo reader = new PanelAC.SensorInfo(ProjectGuid);
                        reader.ID = (byte)(index + 1);
                        // Reader 1 takes its subnet and device from bytes 26 and 27, and reader 2
                        // from bytes 28 and 29.
                        reader.SetSubnetIDAndDeviceIDManual(buff[26 + index * 2], buff[27 + index * 2]);
                        myCardReaderInfo.Add(reader);
                    }
                }
                else
                    return false;
            }
            // Both branches reach this point only on success, so the dirty flag is cleared only
            // when the list was actually refilled.
            isSavemyCardReaderInfo = false;
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }
        #endregion

        #region 第三方干接点面板
        /// <summary>
        /// 读取第三方干接点面板的使能：0x650A，回复第 25 字节起每个面板一个字节，个数为数据长度(第 16 字节)减 11
        /// (同程序的 HotelModule2nd.ReadThridPartModuleEanble)
        /// </summary>
        public bool ReadThirdPartDryContactPanelEnable()
        {
            byte[] buff = null;
            if (HDLUDP.AddBufToSndList(ref buff, 0x650A, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                myHotelHosteThirdPartPanel.Clear();
                // Example: a data length of 15 at byte 16 gives 4 panels, whose enables are read
                // from bytes 25 to 28. A length below 11 gives a negative count, and the list
                // stays empty.
                int count = buff[16] - 11;
                for (int i = 0; i < count; i++)
                {
                    HotelHosteThirdPartPanel panel = new HotelHosteThirdPartPanel();
                    panel.ID = (byte)(i + 1);
                    panel.Enable = buff[25 + i];
                    myHotelHosteThirdPartPanel.Add(panel);
                }
                isSaveMyHotelHostThirdPartPanelEnable = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 保存第三方干接点面板的使能：0x650C，每个面板一个字节
        /// </summary>
        public bool SaveThirdPartDryContactPanelEnable(DeviceReadPageDefine PageIndex)
        {
            // AllInfo forces the write; otherwise it happens only when the dirty flag is set, and
            // skipping still returns true.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMyHotelHostThirdPartPanelEnable)
            {
                // One enable byte is sent per panel, in list order; an empty list sends a
                // zero-length payload.
                byte[] buff = new byte[myHotelHosteThirdPartPanel.Count];
                for (int i = 0; i < myHotelHosteThirdPartPanel.Count; i++)
                    buff[i] = myHotelHosteThirdPartPanel[i].Enable;
                if (HDLUDP.AddBufToSndList(ref buff, 0x650C, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveMyHotelHostThirdPartPanelEnable = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 读取每个第三方干接点面板的地址和端口：0x650E 请求[2, 面板号]，回复第 27、28 字节为地址(高位在前)，第 29 字节为端口
        /// (同程序的 HotelModule2nd.ReadThridPartModuleAddress)
        /// </summary>
        public bool ReadThirdPartDryContactPanelConfig()
        {
            foreach (HotelHosteThirdPartPanel panel in myHotelHosteThirdPartPanel)
            {
                // The request payload is [2, panel ID], so IDs must match the 1-based numbers
                // assigned by the enable read.
                byte[] buff = { 2, panel.ID };
                if (HDLUDP.AddBufToSndList(ref buff, 0x650E, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buff[0], buff[1]))
                {
                    // The address is high byte first: bytes 1 and 2 give 1*256+2 = 258.
                    panel.Address = buff[27] * 256 + buff[28];
                    panel.Port = buff[29];
                    panel.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 保存第三方干接点面板的地址和端口：0x6510 [2, 面板号, 地址高, 地址低, 端口]；端口只有 1、2，其他端口的面板不发
        /// </summary>
        public bool SaveThirdPartDryContactPanelConfig(DeviceReadPageDefine PageIndex)
        {
            foreach (HotelHosteThirdPartPanel panel in myHotelHosteThirdPartPanel)
            {
                if (PageIndex != DeviceReadPageDefine.AllInfo && !panel.isSaveInfo) continue;
                // Panels on any other port are skipped without clearing isSaveInfo, so they stay
                // dirty while the method can still return true.
                if (panel.Port < 1 || panel.Port > 2) continue;
                // Example: address 258 splits into 258/256 = 1 and 258%256 = 2, the reverse of the
                // read.
                byte[] buff = { 2, panel.ID, (byte)(panel.Address / 256), (byte)(panel.Address % 256), panel.Port };
                if (HDLUDP.AddBufToSndList(ref buff, 0x6510, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, 2, panel.ID))
                {
                    panel.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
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
                // The count is fixed at 61, so flags are read from bytes 25 to 85 and the reply's
                // length byte is never consulted.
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
                // Sends as many bytes as the list holds, which is 61 after a read; the list is not
                // padded or trimmed.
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
