/*
 * Reads and writes a hotel host's logic settings as short byte frames sent through
 * HDLUDP.AddBufToSndList: writes use 0x803C, reads use 0x803E, and the first two bytes of each
 * frame are a selector pair that is also passed to the call. Each Save method sends only when the
 * whole device is being written (AllPage) or when its own dirty flag is set. After a successful
 * send it clears that flag and calls TimeBetwnNext(50). Each Read method takes fixed offsets from
 * the reply left in the ref buffer, stores them in this object's fields or in
 * myLogicOuputBindScene, clears the matching dirty flag and calls TimeBetwnNext(10).
 * ShildFunctionList is filled by ReadUnmannedLogicShildInof and is also packed into the master
 * control frames by SaveLogicBasicInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public partial class HotelHost: BusRCU
    {
        public partial class HotelHostOwnerLogic
        {
            /// <summary>
            /// 保存逻辑关系基本信息
            /// </summary>
            /// <returns></returns>
            public bool SaveLogicBasicInfo(DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Nothing is sent unless the whole device is being written or isSaveBasicInfo
                // marks a pending change. In that case the method skips to the end and still
                // returns true.
                if (PageIndex == DeviceReadPageDefine.AllPage || isSaveBasicInfo)
                {
                    // The 23-byte default is used by IDs that match no branch below. For them the
                    // remark goes at bytes 2–21 and Enable at byte 22, so a 20-byte remark plus
                    // the enable flag exactly fill the buffer. Each branch below replaces the
                    // array with the length its own layout needs.
                    byte[] data = new byte[23];
                    if (ID == HotelHostOwnerLogicDefine.Room_is_occupied_logic)
                    {
                        // Room_is_occupied_logic is the only branch that uses 9 as the second
                        // selector byte. IDs that match no branch keep 0 there.
                        data[1] = 9;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Unmanned_mode)
                    {
                        data[1] = 0x01;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Scroll_key_logic1 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic2 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic3 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic4 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic5 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic6 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic7 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic8 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic9 | ID == HotelHostOwnerLogicDefine.Scroll_key_logic10)
                    {
                        // Scroll key layout, 25 bytes: selectors at 0–1, the low ID byte at 2,
                        // Enable at 3, the remark at 4–23, and the first bound dry-contact key at
                        // 24.
                        data = new byte[25];
                        data[0] = 0x07;
                        data[1] = 0x01;
                        // ID % 256 keeps only the low byte. The high byte goes into data[0] after
                        // the branches, so an ID of 1793 gives data[0] = 7 and data[2] = 1.
                        data[2] = Convert.ToByte((int)ID % 256);
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Sleep_mode)
                    {
                        // Sleep_mode layout, 35 bytes: Enable at 2, the button at 3, start and end
                        // hour/minute at 4–7, up to 12 dry-contact enable/key pairs at 8–31, then
                        // three single-byte settings at 32–34.
                        data = new byte[35];
                        data[1] = 0x01;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Sleep_mode1 | ID == HotelHostOwnerLogicDefine.Sleep_mode2 | ID == HotelHostOwnerLogicDefine.Sleep_mode3)
                    {
                        // The numbered sleep modes shift the Sleep_mode layout one byte to the
                        // right to make room for the low ID byte at 2. They grow to 40 bytes to
                        // hold a two-byte delay at 34–35 and four area range bytes at 36–39.
                        data = new byte[40];
                        data[1] = 0x01;
                        data[2] = Convert.ToByte((int)ID % 256);
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Check_in_timeout)
                    {
                        // Check_in_timeout carries only the selector pair and one timeout byte.
                        data = new byte[3];
                        data[1] = 0x01;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic1 | ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic2)
                    {
                        // Balcony lamp layout, 26 bytes: the same as the scroll key layout, but
                        // with the close delay at 24 and the dry-contact key moved to 25.
                        data = new byte[26];
                        data[0] = 0x05;
                        data[1] = 0x01;
                        data[2] = Convert.ToByte((int)ID % 256);
                    }
                    else if (ID== HotelHostOwnerLogicDefine.Door_magnetic_alarm_logic)
                    {
                        // Door magnetic alarm layout, 25 bytes: Enable at 2, the remark at 3–22,
                        // the alarm type at 23 and the detection time at 24.
                        data = new byte[25];
                        data[1] = 0x01;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode)
                    {
                        // Master_control_mode layout, 48 bytes: four dry-contact pairs at 2–9, the
                        // output type and on-scene at 10–11, 35 shield bytes at 12–46, and the
                        // off-scene at 47.
                        data = new byte[48];
                        data[1] = 0x01;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode1 | ID == HotelHostOwnerLogicDefine.Master_control_mode2 | ID == HotelHostOwnerLogicDefine.Master_control_mode3 | ID == HotelHostOwnerLogicDefine.Master_control_mode4 | ID == HotelHostOwnerLogicDefine.Master_control_mode5)
                    {
                        //是否是二代带有5路干接点的中控主机
                        if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(device.DeviceType))
                        {
                            // Device types in this list get one extra byte. Bytes that this branch
                            // does not fill stay zero.
                            data = new byte[58];
                        }
                        else
                        {
                            data = new byte[57];
                        }
                        data[1] = 0x01;
                        // The low ID byte goes at 2, which pushes Enable to 3 and the dry-contact
                        // pairs to start at 4.
                        data[2] = Convert.ToByte((int)ID % 256);
                    }
                    // data[0] is set here for every ID, after the branches, and replaces any value
                    // a branch put there. IDs up to 255 go in whole. For larger IDs only the high
                    // byte (ID / 256) goes here, and the branches that write ID % 256 into data[2]
                    // carry the low byte.
                    if ((int)ID <= 255)
                        data[0] = (byte)ID;
                    else
                        data[0] = Convert.ToByte((int)ID / 256);


                    // These defaults match the 23-byte layout, with Enable at 22 and the remark
                    // from 2. They are read only by the final else branch, which writes Enable and
                    // the remark.
                    int index = 22;
                    int stringIndex = 2;
                    if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic1 | ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic2 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic1 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic2 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic3 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic4 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic5 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic6 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic7 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic8 |
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic9 | ID == HotelHostOwnerLogicDefine.Scroll_key_logic10)
                    {
                        // Scroll key and balcony lamp IDs put Enable at 3 and the remark at 4–23,
                        // after the low ID byte in data[2].
                        index = 3;
                        stringIndex = 4;
                        if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic1 | ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic2)
                        {
                            data[24] = BalconyLightCloseDelay;
                            // Only the first bound dry contact is sent. With an empty list the key
                            // byte stays 0.
                            if (BindDryContact.Count > 0)
                                data[25] = BindDryContact[0].DryContactKey;
                        }
                        else
                        {
                            if (BindDryContact.Count > 0)
                                data[24] = BindDryContact[0].DryContactKey;
                        }
                    }
                    else if(ID == HotelHostOwnerLogicDefine.Door_magnetic_alarm_logic)
                    {
                        // Door magnetic alarm puts Enable at 2 and the remark at 3–22, ahead of
                        // its two alarm bytes.
                        index = 2;
                        stringIndex = 3;
                        data[23] = GateMagnetismAlarmType;
                        data[24] = GateMagnetismAlarmDetectionTime;
                    }

                    // The branches below fill the ID-specific payload. Only IDs without a
                    // dedicated layout reach the final else branch, which writes Enable and the
                    // remark.
                    if (ID == HotelHostOwnerLogicDefine.Sleep_mode)
                    {
                        data[2] = Enable;
                        data[3] = SleepModeDryContactButton;
                        data[4] = StarHour;
                        data[5] = StarMinute;
                        data[6] = EndHour;
                        data[7] = EndMinute;
                        // Each binding takes two bytes, enable then key. Pair i lands at 8 + 2i
                        // and 9 + 2i, so 12 pairs fill bytes 8–31 before the fixed bytes that
                        // start at 32.
                        for (int i = 0; i < BindDryContact.Count; i++)
                        {
                            var temp = BindDryContact[i];
                            data[8 + i * 2] = temp.Enable;
                            data[9 + i * 2] = temp.DryContactKey;
                        }

                        data[32] = SleepModeReadingLightBindDryContact;
                        data[33] = SleepModeACEnterECODelay;
                        // Convert.ToByte throws OverflowException if the value is outside 0–255,
                        // so this delay must fit in one byte in the plain Sleep_mode frame.
                        data[34] = Convert.ToByte(SleepModeEnterDeepSleepModeDelay);

                    }
                    else if (ID == HotelHostOwnerLogicDefine.Sleep_mode1 | ID == HotelHostOwnerLogicDefine.Sleep_mode2 | ID == HotelHostOwnerLogicDefine.Sleep_mode3)
                    {
                        data[3] = Enable;
                        data[4] = SleepModeDryContactButton;
                        data[5] = StarHour;
                        data[6] = StarMinute;
                        data[7] = EndHour;
                        data[8] = EndMinute;
                        // Same pairing as the plain sleep mode, shifted by one: pair i goes to 9 +
                        // 2i and 10 + 2i, so 12 pairs end at byte 32.
                        for (int i = 0; i < BindDryContact.Count; i++)
                        {
                            var temp = BindDryContact[i];
                            data[9 + i * 2] = temp.Enable;
                            data[10 + i * 2] = temp.DryContactKey;
                        }
                        data[33] = SleepModeReadingLightBindDryContact;
                        // The delay is sent low byte first over two bytes: 300 gives data[34] = 44
                        // and data[35] = 1. Convert.ToByte on the high byte throws for values of
                        // 65536 or more.
                        data[34] = Convert.ToByte(iSleepModeEnterDeepSleepModeDelay % 256);
                        data[35] = Convert.ToByte(iSleepModeEnterDeepSleepModeDelay / 256);
                        data[36] = SleepModeAreaDryContactStart;
                        data[37] = SleepModeAreaDryContactEnd;
                        data[38] = SleepModeAreaThirdPartPanelStart;
                        data[39] = SleepModeAreaThirdPartPanelEnd;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Check_in_timeout)
                    {
                        data[2] = CheckInTimeoutTime;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode)
                    {
                        // Four pairs fit at bytes 2–9 before the output type at 10.
                        for (int i = 0; i < BindDryContact.Count; i++)
                        {
                            var t = BindDryContact[i];
                            data[2 + i * 2] = t.Enable;
                            data[3 + i * 2] = t.DryContactKey;
                        }
                        data[10] = LogicTrueOutputType;
                        data[11] = MasterControlOnBindScene;
                        // List.CopyTo starts the shield list at byte 12 and throws if it holds
                        // more than the 36 slots left. The 35 entries that
                        // ReadUnmannedLogicShildInof loads end at byte 46, and the off-scene byte
                        // then goes at 47.
                        ShildFunctionList.CopyTo(data, 12);
                        data[47] = MasterControlOFFBindScene;
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode1 | ID == HotelHostOwnerLogicDefine.Master_control_mode2 | ID == HotelHostOwnerLogicDefine.Master_control_mode3 | ID == HotelHostOwnerLogicDefine.Master_control_mode4 | ID == HotelHostOwnerLogicDefine.Master_control_mode5)
                    {
                        // Enable sits at 3 because byte 2 holds the low ID byte. The four
                        // dry-contact pairs follow at 4–11.
                        data[3] = Enable;
                        for (int i = 0; i < BindDryContact.Count; i++)
                        {
                            var t = BindDryContact[i];
                            data[4 + i * 2] = t.Enable;
                            data[5 + i * 2] = t.DryContactKey;
                        }
                        data[12] = LogicTrueOutputType;
                        data[13] = MasterControlOnBindScene;
                        // The first ten shield entries go at 14–23. The list must hold at least
                        // ten entries, or indexing throws.
                        for (int i = 0; i < 10; i++)
                        {
                            data[14 + i] = ShildFunctionList[i];
                        }
                        data[24] = MasterControlOFFBindScene;
                        // Night-shield entries start at 25 and the rest of the shield list at 31,
                        // which leaves six bytes for the night list. A 35-entry shield list puts
                        // its last 25 entries at 31–55.
                        for (int i = 0; i < RoomOccupiedNightShildList.Count; i++)
                        {
                            data[25 + i] = RoomOccupiedNightShildList[i];
                        }
                        for (int i = 0; i < ShildFunctionList.Count - 10; i++)
                        {
                            data[31 + i] = ShildFunctionList[i + 10];
                        }
                        
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Door_opening_logic)
                    {
                        // Door_opening_logic replaces the whole buffer after the data[0] step, so
                        // the frame sent is the fixed pair 3, 3 plus the check-in timeout byte.
                        data = new byte[3];
                        data[0] =3;
                        data[1] =3;
                        data[2] = CheckInTimeoutTime;
                    }
                    else
                    {
                        // Enable and the remark go at the positions chosen above for this ID.
                        data[index] = Enable;
                        //当前设置Logic场景备注
                        byte[] tmp = CommonFunction.StringToByte(Remark);
                        // The remark bytes are cut to 20 so they stay inside their slot. A shorter
                        // remark leaves the rest of the slot zero.
                        if (tmp.Length > 20)
                            Array.Copy(tmp, 0, data, stringIndex, 20);
                        else
                            Array.Copy(tmp, 0, data, stringIndex, tmp.Length);
                    }

                    // The write is sent with 0x803C. The flag argument is whether the device type
                    // is in CsConst.minAllWirelessDeviceType, and data[0] and data[1] are passed
                    // again as the selector arguments. A false return leaves isSaveBasicInfo set,
                    // so a later non-AllPage save still sends.
                    if (HDLUDP.AddBufToSndList(ref data, 0x803C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                    {
                        isSaveBasicInfo = false;
                        // The dirty flag is cleared only after a successful send. TimeBetwnNext
                        // gets 50 here, while the read methods pass 10.
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }

            /// <summary>
            /// 读取无人模式侦测时间
            /// </summary>
            /// <returns></returns>
            public bool ReadUnmannedModeDetationTime(DeviceBasic device)
            {
                // Reads use 0x803E with the same selector pair as the matching save (2, 2 here).
                // Since data is passed by ref and byte 27 is read afterwards, on success data
                // holds the reply rather than this two-byte request.
                byte[] data = new byte[] { 0x02, 0x02 };
                if (HDLUDP.AddBufToSndList(ref data, 0x803E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                {
                    // Reply byte 27 holds the value that SaveUnmannedModeDetationTime sends as its
                    // third byte.
                    UnmannedModeDetectiontime = data[27];
                    // The flag is cleared after a read, so a following non-AllPage save does not
                    // resend the value just loaded.
                    isSaveUnmannedModeDetectiontime = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// 保存无人模式侦测时间
            /// </summary>
            /// <returns></returns>
            public bool SaveUnmannedModeDetationTime(DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == DeviceReadPageDefine.AllPage || isSaveUnmannedModeDetectiontime)
                {
                    // Three-byte write: the selector pair 2, 2 followed by the detection time.
                    byte[] data = new byte[] { 0x02, 0x02, UnmannedModeDetectiontime };
                    if (HDLUDP.AddBufToSndList(ref data, 0x803C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                    {
                        isSaveUnmannedModeDetectiontime = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }

            /// <summary>
            /// 读取一级无人模式设置、
            /// </summary>
            /// <returns></returns>
            public bool ReadClassIUnmannedScene(DeviceBasic device)
            {
                // The third request byte, 1, matches the third byte that SaveClassIUnmannedScene
                // sends.
                byte[] data = new byte[] { Convert.ToByte(0x02), Convert.ToByte(0x03), 1 };
                if (HDLUDP.AddBufToSndList(ref data, 0x803E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                {
                    LogicOuputBindScene temp = null;
                    // Find-or-create: an existing Class_I_unmanned entry in myLogicOuputBindScene
                    // is updated in place. Otherwise a new entry with ID 1 is added, so this read
                    // never adds a second entry for the name.
                    if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Class_I_unmanned).Count() > 0)
                    {
                        temp = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Class_I_unmanned).FirstOrDefault();
                    }
                    else
                    {
                        temp = new LogicOuputBindScene();
                        temp.ID = 1;
                        temp.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.Class_I_unmanned;
                        myLogicOuputBindScene.Add(temp);
                    }
                    // Reply bytes 28–30 map to Enable, SceneNo and Delay, the same order in which
                    // the save sends them at bytes 3–5.
                    temp.Enable = data[28];
                    temp.SceneNo = data[29];
                    temp.Delay = data[30];
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// 保存一级无人模式设置
            /// </summary>
            /// <returns></returns>
            public bool SaveClassIUnmannedScene(DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                // The dirty flag here belongs to the passed entry, not to this class, so each
                // scene entry is saved on its own.
                if (PageIndex == DeviceReadPageDefine.AllPage || temp.isSaveInfo)
                {
                    // Six-byte write: the selectors 2, 3, the fixed 1, then the entry's Enable,
                    // SceneNo and Delay.
                    byte[] data = new byte[] { Convert.ToByte(2), Convert.ToByte(0x03), 0x01, temp.Enable, temp.SceneNo, temp.Delay};
                    if (HDLUDP.AddBufToSndList(ref data, 0x803C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                    {
                        temp.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }


            /// <summary>
            /// 读取二级无人模式设置
            /// </summary>
            /// <returns></returns>
            public bool ReadClassIIUnmannedScene(DeviceBasic device)
            {
                byte[] data = new byte[] { Convert.ToByte(0x02), Convert.ToByte(0x04), 0x01 };
                if (HDLUDP.AddBufToSndList(ref data, 0x803E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                {
                    LogicOuputBindScene temp = null;
                    if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Class_II_unmanned).Count() > 0)
                    {
                        temp = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Class_II_unmanned).FirstOrDefault();
                    }
                    else
                    {
                        temp = new LogicOuputBindScene();
                        temp.ID = 1;
                        temp.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.Class_II_unmanned;
                        myLogicOuputBindScene.Add(temp);
                    }
                    // As with Class I, reply bytes 28–30 hold Enable, SceneNo and Delay.
                    temp.Enable = data[28];
                    temp.SceneNo = data[29];
                    temp.Delay = data[30];

                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// 保存二级无人模式设置
            /// </summary>
            /// <returns></returns>
            public bool SaveClassIIUnmannedScene(DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                if (PageIndex == DeviceReadPageDefine.AllPage || temp.isSaveInfo)
                {
                    // The selector pair 2, 4 and the fixed 1 mirror ReadClassIIUnmannedScene.
                    byte[] data = new byte[] { Convert.ToByte(0x02), Convert.ToByte(0x04), 0x01, temp.Enable, temp.SceneNo, temp.Delay };
                    if (HDLUDP.AddBufToSndList(ref data, 0x803C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                    {
                        temp.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }

            /// <summary>
            /// 读取有卡无人模式设置
            /// </summary>
            public bool ReadHasCardUnmannedScene(DeviceBasic device)
            {
                // Selector pair 2, 5 selects the HasCard_unmanned entry. Reply handling and
                // find-or-create match the other scene reads.
                byte[] data = new byte[] { Convert.ToByte(0x02), Convert.ToByte(0x05), 0x01 };
                if (HDLUDP.AddBufToSndList(ref data, 0x803E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                {
                    LogicOuputBindScene temp = null;
                    if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.HasCard_unmanned).Count() > 0)
                    {
                        temp = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.HasCard_unmanned).FirstOrDefault();
                    }
                    else
                    {
                        temp = new LogicOuputBindScene();
                        temp.ID = 1;
                        temp.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.HasCard_unmanned;
                        myLogicOuputBindScene.Add(temp);
                    }
                    temp.Enable = data[28];
                    temp.SceneNo = data[29];
                    temp.Delay = data[30];

                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// 保存有卡无人模式设置
            /// </summary>
            public bool SaveHasCardUnmannedScene(DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                if (PageIndex == DeviceReadPageDefine.AllPage || temp.isSaveInfo)
                {
                    // Same six-byte shape as the other scene saves, using the 2, 5 selector pair.
                    byte[] data = new byte[] { Convert.ToByte(0x02), Convert.ToByte(0x05), 0x01, temp.Enable, temp.SceneNo, temp.Delay };
                    if (HDLUDP.AddBufToSndList(ref data, 0x803C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                    {
                        temp.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }


            /// <summary>
            /// 读取门磁开门场景设置
            /// </summary>
            public bool ReadOpenDoorOnScene(DeviceBasic device)
            {
                // This read uses the selector pair 3, 1 instead of the 2, x family and is keyed to
                // the OpenDoorOnScene entry.
                byte[] data = new byte[] { Convert.ToByte(0x03), Convert.ToByte(0x01), 0x01 };
                if (HDLUDP.AddBufToSndList(ref data, 0x803E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                {
                    LogicOuputBindScene temp = null;
                    if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.OpenDoorOnScene).Count() > 0)
                    {
                        temp = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.OpenDoorOnScene).FirstOrDefault();
                    }
                    else
                    {
                        temp = new LogicOuputBindScene();
                        temp.ID = 1;
                        temp.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.OpenDoorOnScene;
                        myLogicOuputBindScene.Add(temp);
                    }

                    temp.Enable = data[28];
                    temp.SceneNo = data[29];
                    temp.Delay = data[30];
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// 保存门磁开门场景设置
            /// </summary>
            public bool SaveOpenDoorOnScene(DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                if (PageIndex == DeviceReadPageDefine.AllPage || temp.isSaveInfo)
                {
                    // The 3, 1 selectors and the fixed 1 mirror ReadOpenDoorOnScene.
                    byte[] data = new byte[] { Convert.ToByte(0x03), Convert.ToByte(0x01), 0x01, temp.Enable, temp.SceneNo, temp.Delay };
                    if (HDLUDP.AddBufToSndList(ref data, 0x803C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                    {
                        temp.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }

            /// <summary>
            /// 读取无卡生效无人模式用的遮蔽区域功能
            /// </summary>
            /// <returns></returns>
            public bool ReadUnmannedLogicShildInof(DeviceBasic device)
            {
                byte[] data = new byte[] { 0x02, 0x06 };
                if (HDLUDP.AddBufToSndList(ref data, 0x803E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                {
                    // The list is cleared before filling, so a successful read leaves exactly 35
                    // entries, taken from reply bytes 27–61.
                    ShildFunctionList.Clear();
                    for (int i = 0; i < 35; i++)
                        ShildFunctionList.Add(data[0 + 27 + i]);
                    // Reply byte 62 holds the delay that follows the 35 shield bytes.
                    ShildFunctionListDelay = data[62];
                    isSaveUnmanneShildInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// 保存无卡生效无人模式用的遮蔽区域功能
            /// </summary>
            /// <returns></returns>
            public bool SaveUnmannedLogicShildInof(DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == DeviceReadPageDefine.AllPage || isSaveUnmanneShildInfo)
                {
                    // 38-byte write: the selectors at 0–1, shield entries at 2–36 and the delay at
                    // 37. This is the reply layout moved 25 bytes earlier (27 becomes 2, 62
                    // becomes 37).
                    byte[] data = new byte[38];
                    data[0] = 0x02;
                    data[1] = 0x06;
                    // CopyTo throws if the list holds more than 36 entries. The 35 entries loaded
                    // by the read end at byte 36, which leaves byte 37 for the delay.
                    ShildFunctionList.CopyTo(data, 2);
                    data[37] = ShildFunctionListDelay;
                    if (HDLUDP.AddBufToSndList(ref data, 0x803C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, data[0], data[1]))
                    {
                        isSaveUnmanneShildInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }
        }
    }
}
