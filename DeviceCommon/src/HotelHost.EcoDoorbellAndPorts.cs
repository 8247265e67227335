/*
 * Reads and writes further hotel host settings, mostly through two helpers. ReadBytes sends a
 * query with no payload and returns the reply frame, whose data starts at offset 25; SaveBytes
 * sends a built payload. Both wait via CommonFunction.TimeBetwnNext only after success. Each read
 * rebuilds its list in 1-based ID order from a count byte followed by fixed-width entries. The
 * matching save rebuilds the same layout starting at payload offset 0 with the count first, and
 * returns true without sending unless the page is AllInfo or something is dirty. Second-generation
 * doorbell buttons are read one frame per button through 0x8012 directly, and saved one frame per
 * button through SaveBytes.
 */
using System;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 酒店主机的 ECO 空调、额外门铃、门铃状态干接点、二代门铃、按键互斥、485 端口、刷卡方式、无卡取电感应器、UV 触发场景的读写。
    /// 二代门铃用程序的 HotelModule2nd 的帧：读 0x8012 [组 6, 1, 序号]，回复为保存格式后移 25 字节；写 0x8010。
    /// 其余功能的操作码代码里没有：取自代码未用的 0xF800 块(读 X、写 X+2，同 BusCommands.cs 的配对)，与真实设备不同。
    /// </summary>
    public partial class HotelHost : BusRCU
    {
        /// <summary>
        /// Passes a null buffer so the request carries no payload. On success Reply is the reply
        /// frame that callers index from 25; on failure callers return at once without reading it.
        /// </summary>
        private bool ReadBytes(int Command, out byte[] Reply)
        {
            Reply = null;
            if (!HDLUDP.AddBufToSndList(ref Reply, Command, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }

        /// <summary>
        /// Send is passed by ref, so a reply assigned to it replaces only this parameter, not the
        /// caller's variable.
        /// </summary>
        private bool SaveBytes(int Command, byte[] Send)
        {
            if (!HDLUDP.AddBufToSndList(ref Send, Command, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            // Writes wait 50 against 10 for reads, and the wait follows only a successful send.
            CommonFunction.TimeBetwnNext(50, this);
            return true;
        }

        #region 开门加热制冷 ECO 设置
        /// <summary>
        /// 回复第 25 字节为条数，之后每条 10 字节：使能、开关、摆风、风速、模式、设定值、开始时分、结束时分
        /// </summary>
        public bool ReadACECOSetting()
        {
            byte[] buff;
            if (!ReadBytes(0xF800, out buff)) return false;
            myACECOSetting.Clear();
            // The entry count is buff[25]. Example: a count of 2 puts entry 1 at bytes 26 to 35
            // and entry 2 at bytes 36 to 45.
            for (int i = 0; i < buff[25]; i++)
            {
                int p = 26 + i * 10;
                ACECOSettingInfo info = new ACECOSettingInfo();
                info.ID = (byte)(i + 1);
                info.Enable = buff[p];
                info.Switch = buff[p + 1];
                info.Swing = buff[p + 2];
                info.FanSpeed = buff[p + 3];
                info.Mode = buff[p + 4];
                info.SetValue = buff[p + 5];
                info.StartHour = buff[p + 6];
                info.StartMin = buff[p + 7];
                info.EndHour = buff[p + 8];
                info.EndMin = buff[p + 9];
                info.isSaveInfo = false;
                myACECOSetting.Add(info);
            }
            return true;
        }

        public bool SaveACECOSetting(DeviceReadPageDefine PageIndex)
        {
            // Any one dirty entry causes the whole list to be sent, after which every entry is
            // marked clean.
            if (PageIndex != DeviceReadPageDefine.AllInfo && !myACECOSetting.Any(p => p.isSaveInfo)) return true;
            // The payload is the count followed by 10 bytes per entry, which is the read layout
            // shifted from 25 to 0; two entries give 21 bytes. The count is cast to byte, so the
            // list must stay under 256 entries.
            byte[] send = new byte[1 + myACECOSetting.Count * 10];
            send[0] = (byte)myACECOSetting.Count;
            for (int i = 0; i < myACECOSetting.Count; i++)
            {
                ACECOSettingInfo info = myACECOSetting[i];
                int p = 1 + i * 10;
                send[p] = info.Enable;
                send[p + 1] = info.Switch;
                send[p + 2] = info.Swing;
                send[p + 3] = info.FanSpeed;
                send[p + 4] = info.Mode;
                send[p + 5] = info.SetValue;
                send[p + 6] = info.StartHour;
                send[p + 7] = info.StartMin;
                send[p + 8] = info.EndHour;
                send[p + 9] = info.EndMin;
            }
            if (!SaveBytes(0xF802, send)) return false;
            foreach (ACECOSettingInfo info in myACECOSetting) info.isSaveInfo = false;
            return true;
        }
        #endregion

        #region 额外门铃(延长门铃)
        /// <summary>
        /// 回复第 25 字节为 UV 扩展控制使能，第 26 字节为条数，之后每条 4 字节：使能、子网、设备、通道
        /// </summary>
        public bool ReadExtraDoorbellInfo()
        {
            byte[] buff;
            if (!ReadBytes(0xF804, out buff)) return false;
            // Byte 25 holds the UV control enable, so the count moves to byte 26 and entries start
            // at byte 27, four bytes each.
            ExtendDoorbellUVConrtolEnable = buff[25];
            myExtendDoorbell.Clear();
            for (int i = 0; i < buff[26]; i++)
            {
                int p = 27 + i * 4;
                PanelAC.SensorInfo sensor = new PanelAC.SensorInfo(ProjectGuid);
                sensor.ID = (byte)(i + 1);
                sensor.Enable = buff[p];
                sensor.SetSubnetIDAndDeviceIDManual(buff[p + 1], buff[p + 2]);
                sensor.ChannelID = buff[p + 3];
                myExtendDoorbell.Add(sensor);
            }
            // The sensor entries get no per-item dirty flag here; this single flag covers both the
            // enable and the whole list.
            isSavemyExtendDoorbellInfo = false;
            return true;
        }

        public bool SaveExtraDoorbellInfo(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex != DeviceReadPageDefine.AllInfo && !isSavemyExtendDoorbellInfo) return true;
            // CommonFunction.SensorListToBytes receives the UV enable that the read took from byte
            // 25, together with the sensor list.
            if (!SaveBytes(0xF806, CommonFunction.SensorListToBytes(ExtendDoorbellUVConrtolEnable, myExtendDoorbell))) return false;
            isSavemyExtendDoorbellInfo = false;
            return true;
        }

        #endregion

        #region 字节列表：门铃状态驱动干接点、UV 触发场景
        /// <summary>
        /// 回复第 25 字节为个数，之后为各字节
        /// </summary>
        private bool ReadByteList(int Command, System.Collections.ObjectModel.ObservableCollection<byte> List)
        {
            byte[] buff;
            if (!ReadBytes(Command, out buff)) return false;
            List.Clear();
            // Example: a count of 3 adds bytes 26, 27 and 28, in order.
            for (int i = 0; i < buff[25]; i++) List.Add(buff[26 + i]);
            return true;
        }

        private bool SaveByteList(int Command, System.Collections.ObjectModel.ObservableCollection<byte> List)
        {
            // The payload is a count byte followed by the items, so 3 items a, b, c give the
            // 4-byte payload [3, a, b, c].
            byte[] send = new byte[1 + List.Count];
            send[0] = (byte)List.Count;
            List.CopyTo(send, 1);
            return SaveBytes(Command, send);
        }

        public bool ReadDoorbellStatusTriggleDryContact()
        {
            // ReadByteList fills the caller's collection in place, so anything bound to it keeps
            // the same instance.
            if (!ReadByteList(0xF808, DoorbellStatusTriggleDryContact)) return false;
            isSaveDoorbellStatusTriggleDryContact = false;
            return true;
        }

        public bool SaveDoorbellStatusTriggleDryContact(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex != DeviceReadPageDefine.AllInfo && !isSaveDoorbellStatusTriggleDryContact) return true;
            if (!SaveByteList(0xF80A, DoorbellStatusTriggleDryContact)) return false;
            isSaveDoorbellStatusTriggleDryContact = false;
            return true;
        }

        public bool ReadUVTriggleSceneList()
        {
            if (!ReadByteList(0xF81C, myUVTriggleSceneList)) return false;
            isSavemyUVTriggleSceneList = false;
            return true;
        }

        public bool SaveUVTriggleSceneList(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex != DeviceReadPageDefine.AllInfo && !isSavemyUVTriggleSceneList) return true;
            if (!SaveByteList(0xF81E, myUVTriggleSceneList)) return false;
            isSavemyUVTriggleSceneList = false;
            return true;
        }
        #endregion

        #region 二代门铃
        /// <summary>
        /// 二代主机的门铃按键(附加面板的按键)：读 0x8012 [6, 1, 序号]，回复第 27 字节序号、28 使能、29-48 备注；
        /// 写 0x8010 [6, 1, 序号, 使能, 20 字节备注]，同程序 HotelModule2nd 的 24 字节公共头
        /// </summary>
        public bool ReadGenerationTwoDoorbellInfo()
        {
            // Sends one query per button of myAdditionalNormalPanle, numbered from 1 by list
            // position. The panel's button list must therefore already have its final length
            // before reading.
            for (int i = 0; i < myAdditionalNormalPanle.myButtonList.Count; i++)
            {
                ButtonBasic button = myAdditionalNormalPanle.myButtonList[i];
                // The request is group 6, then 1, then the 1-based button number. The buff[0] and
                // buff[2] passed below are read before the reply replaces buff, so they are 6 and
                // the button number.
                byte[] buff = { 6, 1, (byte)(i + 1) };
                if (!HDLUDP.AddBufToSndList(ref buff, 0x8012, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buff[0], buff[2]))
                    return false;
                // Every button read here is set to doorbell mode; the enable byte at 28 is not
                // stored.
                button.Mode = (byte)CommonEnum.ButtonMode.Doorbell;
                byte[] remark = new byte[20];
                // The 20-byte remark in bytes 29 to 48 becomes the button name after conversion
                // and trimming.
                Array.Copy(buff, 29, remark, 0, 20);
                button.Name = CommonFunction.Byte2String(remark).Trim();
                button.isSaveName = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            return true;
        }

        public bool SaveGenerationTwoDoorbellInfo(DeviceReadPageDefine PageIndex)
        {
            for (int i = 0; i < myAdditionalNormalPanle.myButtonList.Count; i++)
            {
                ButtonBasic button = myAdditionalNormalPanle.myButtonList[i];
                // On a partial page only buttons whose name is marked dirty are sent, each in its
                // own frame.
                if (PageIndex != DeviceReadPageDefine.AllInfo && !button.isSaveName) continue;
                byte[] send = new byte[24];
                send[0] = 6;
                send[1] = 1;
                send[2] = (byte)(i + 1);
                // The enable byte is always written as 1.
                send[3] = 1;
                // A null name is sent as empty. Converted bytes beyond 20 are cut, and a shorter
                // name leaves the rest of the 24-byte frame zero.
                byte[] remark = CommonFunction.StringToByte(button.Name ?? "");
                Array.Copy(remark, 0, send, 4, Math.Min(20, remark.Length));
                // Stops at the first failed button; earlier buttons have already been saved and
                // marked clean.
                if (!SaveBytes(0x8010, send)) return false;
                button.isSaveName = false;
            }
            return true;
        }
        #endregion

        #region 按键互斥
        /// <summary>
        /// 回复第 25 字节为组数、26 为每组干接点数，之后每组：使能、各干接点号
        /// </summary>
        public bool ReadButtonMutex()
        {
            byte[] buff;
            if (!ReadBytes(0xF80C, out buff)) return false;
            myHotelHostButtonMutex.Clear();
            // Every group has the same width, given once at byte 26. Example: 2 groups of 3
            // contacts put group 1 at bytes 27 to 30 and group 2 at bytes 31 to 34, each starting
            // with its enable.
            int size = buff[26];
            for (int i = 0; i < buff[25]; i++)
            {
                int p = 27 + i * (size + 1);
                HotelHostButtonMutex mutex = new HotelHostButtonMutex();
                mutex.ID = (byte)(i + 1);
                mutex.Enable = buff[p];
                for (int j = 0; j < size; j++) mutex.bytDrycontact.Add(buff[p + 1 + j]);
                mutex.isSaveInfo = false;
                myHotelHostButtonMutex.Add(mutex);
            }
            return true;
        }

        public bool SaveButtonMutex(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex != DeviceReadPageDefine.AllInfo && !myHotelHostButtonMutex.Any(p => p.isSaveInfo)) return true;
            // The width is the longest contact list; an empty list gives 0 and the 2-byte payload
            // [0, 0].
            int size = myHotelHostButtonMutex.Count == 0 ? 0 : myHotelHostButtonMutex.Max(p => p.bytDrycontact.Count);
            byte[] send = new byte[2 + myHotelHostButtonMutex.Count * (size + 1)];
            send[0] = (byte)myHotelHostButtonMutex.Count;
            send[1] = (byte)size;
            for (int i = 0; i < myHotelHostButtonMutex.Count; i++)
            {
                int p = 2 + i * (size + 1);
                send[p] = myHotelHostButtonMutex[i].Enable;
                // Shorter lists leave their remaining slots zero because the new array starts
                // zeroed. Example: with width 3, the list [5, 6] writes 5, 6, 0.
                myHotelHostButtonMutex[i].bytDrycontact.CopyTo(send, p + 1);
            }
            if (!SaveBytes(0xF80E, send)) return false;
            foreach (HotelHostButtonMutex mutex in myHotelHostButtonMutex) mutex.isSaveInfo = false;
            return true;
        }
        #endregion

        #region 485 端口
        /// <summary>
        /// 回复第 25 字节为端口数，之后每个 5 字节：类型、使能、参数 1-3
        /// </summary>
        public bool ReadHotelHost485PortInfo()
        {
            byte[] buff;
            if (!ReadBytes(0xF810, out buff)) return false;
            myHotelHostPortInfo.Clear();
            for (int i = 0; i < buff[25]; i++)
            {
                // Each port takes five bytes from byte 26, so two ports occupy bytes 26 to 30 and
                // 31 to 35.
                int p = 26 + i * 5;
                HotelHostPortInfo port = new HotelHostPortInfo();
                port.ID = (byte)(i + 1);
                port.Type = buff[p];
                port.Enable = buff[p + 1];
                port.Param1 = buff[p + 2];
                port.Param2 = buff[p + 3];
                port.Param3 = buff[p + 4];
                port.isSaveInfo = false;
                myHotelHostPortInfo.Add(port);
            }
            return true;
        }

        public bool SaveHotelHost485PortInfo(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex != DeviceReadPageDefine.AllInfo && !myHotelHostPortInfo.Any(p => p.isSaveInfo)) return true;
            byte[] send = new byte[1 + myHotelHostPortInfo.Count * 5];
            send[0] = (byte)myHotelHostPortInfo.Count;
            for (int i = 0; i < myHotelHostPortInfo.Count; i++)
            {
                HotelHostPortInfo port = myHotelHostPortInfo[i];
                int p = 1 + i * 5;
                send[p] = port.Type;
                send[p + 1] = port.Enable;
                send[p + 2] = port.Param1;
                send[p + 3] = port.Param2;
                send[p + 4] = port.Param3;
            }
            if (!SaveBytes(0xF812, send)) return false;
            foreach (HotelHostPortInfo port in myHotelHostPortInfo) port.isSaveInfo = false;
            return true;
        }
        #endregion

        #region 刷卡方式
        /// <summary>
        /// 回复第 25 字节为方式，之后四个检测时间各 2 字节(高位在前)：室内、门前无动作、门前有动作、室外
        /// </summary>
        public bool ReadHostelHostCardReadWays()
        {
            byte[] buff;
            if (!ReadBytes(0xF814, out buff)) return false;
            myHotelHostCardReadWays.Ways = buff[25];
            // Each time is high byte first: bytes 1 and 44 give 1*256+44 = 300.
            myHotelHostCardReadWays.IndoorDetectionTime = buff[26] * 256 + buff[27];
            myHotelHostCardReadWays.NoActionDetectionTime = buff[28] * 256 + buff[29];
            myHotelHostCardReadWays.WithActionDetectionTime = buff[30] * 256 + buff[31];
            myHotelHostCardReadWays.OutdoorDetectionTime = buff[32] * 256 + buff[33];
            myHotelHostCardReadWays.isSaveInfo = false;
            return true;
        }

        public bool SavedHostelHostCardReadWays(DeviceReadPageDefine PageIndex)
        {
            HostelHostCardReadWays ways = myHotelHostCardReadWays;
            if (PageIndex != DeviceReadPageDefine.AllInfo && !ways.isSaveInfo) return true;
            // Nine bytes are sent: the way, then each time split by /256 and %256, so 300 becomes
            // 1, 44. Values above 65535 lose their high bits in the byte casts.
            byte[] send = { ways.Ways,
                (byte)(ways.IndoorDetectionTime / 256), (byte)(ways.IndoorDetectionTime % 256),
                (byte)(ways.NoActionDetectionTime / 256), (byte)(ways.NoActionDetectionTime % 256),
                (byte)(ways.WithActionDetectionTime / 256), (byte)(ways.WithActionDetectionTime % 256),
                (byte)(ways.OutdoorDetectionTime / 256), (byte)(ways.OutdoorDetectionTime % 256) };
            if (!SaveBytes(0xF816, send)) return false;
            ways.isSaveInfo = false;
            return true;
        }
        #endregion

        #region 无卡取电感应器
        /// <summary>
        /// 回复第 25 字节未用，第 26 字节为条数，之后每条 4 字节：使能、子网、设备、通道
        /// </summary>
        public bool ReadSensorInfoForNoCardGetPower()
        {
            byte[] buff;
            if (!ReadBytes(0xF818, out buff)) return false;
            mySensorListForNotCardGetPower.Clear();
            // Byte 25 is skipped and the count is read from byte 26, so entries start at byte 27
            // with the same four-byte layout as the extra doorbell.
            for (int i = 0; i < buff[26]; i++)
            {
                int p = 27 + i * 4;
                PanelAC.SensorInfo sensor = new PanelAC.SensorInfo(ProjectGuid);
                sensor.ID = (byte)(i + 1);
                sensor.Enable = buff[p];
                sensor.SetSubnetIDAndDeviceIDManual(buff[p + 1], buff[p + 2]);
                sensor.ChannelID = buff[p + 3];
                // Unlike the extra doorbell list, each sensor here has its own dirty flag, and any
                // single one of them triggers saving the whole list.
                sensor.isSaveSensorInfo = false;
                mySensorListForNotCardGetPower.Add(sensor);
            }
            return true;
        }

        public bool SaveSensorInfoForNoCardGetPower(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex != DeviceReadPageDefine.AllInfo && !mySensorListForNotCardGetPower.Any(p => p.isSaveSensorInfo)) return true;
            // Passes 0 where the doorbell save passes its UV enable; the read of this list ignores
            // that byte.
            if (!SaveBytes(0xF81A, CommonFunction.SensorListToBytes(0, mySensorListForNotCardGetPower))) return false;
            foreach (PanelAC.SensorInfo sensor in mySensorListForNotCardGetPower) sensor.isSaveSensorInfo = false;
            return true;
        }
        #endregion
    }
}
