/*
 * Reads and saves hotel host logic settings for one device. Each method builds a request whose
 * first bytes select a parameter group and queues it with HDLUDP.AddBufToSndList, using operation
 * 0x801E for every read and 0x801C for every save. On success, the reply comes back through the
 * same ref array and is parsed at fixed byte offsets. Scene bindings go into the shared
 * myLogicOuputBindScene list, keyed by scene kind and slot ID 1 to 4, and logic settings go into
 * this logic's own fields. Saves run only on the after-save page or when a pending flag is set,
 * and both successful reads and successful saves clear that flag.
 */
using CommonUserControl;
using myCustonForm;
using Newtonsoft.Json;
using Shared;
using System;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        #region 底层UDP实现

        #region 酒店主机逻辑
        public partial class HotelHostOwnerLogic
        {
            /// <summary>
            /// 保存请勿打扰之夜间欢迎客人
            /// </summary>
            public bool SaveRoomOccupiedNightWelcomeGuestScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Sends only on the after-save page or when a night-welcome change is pending.
                // Otherwise nothing is sent and the method still returns true, so true means "sent
                // or nothing to send".
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.DeviceReadAfterSaveParamatersSuccessPage || isSaveRoomOccupiedNightWelcomeGuest)
                {
                    // Two group bytes plus four slots of three bytes each (enable, scene number,
                    // delay) make 14 bytes. Slots with no matching entry stay zero.
                    byte[] arr = new byte[14];
                    arr[0] = Convert.ToByte(1);
                    // The group bytes 1,3 mark the night-welcome scene, as 1,7 and 1,8 mark the
                    // day and night back-home scenes. The same pair is passed again as the last
                    // two arguments of AddBufToSndList.
                    arr[1] = Convert.ToByte(3);

                    foreach (LogicOuputBindScene m in myLogicOuputBindScene)
                    {
                        if (m.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightWelcome)
                        {
                            // Entry IDs must be 1 to 4: ID 1 fills bytes 2 to 4 and ID 4 fills
                            // bytes 11 to 13. If two entries share an ID, the later one in the
                            // list wins.
                            arr[2 + (m.ID - 1) * 3] = m.Enable;
                            arr[3 + (m.ID - 1) * 3] = m.SceneNo;
                            arr[4 + (m.ID - 1) * 3] = m.Delay;
                        }
                    }
                    // A failed send returns false at once and leaves the pending flag set, so a
                    // later call sends again.
                    if (!HDLUDP.AddBufToSndList(ref arr, 0x801C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                    else
                    {
                        // The flag is cleared only after the send succeeded.
                        isSaveRoomOccupiedNightWelcomeGuest = false;
                        // Saves pass 50 to TimeBetwnNext, while every read here passes 10.
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                }
                return true;
            }
            /// <summary>
            /// 读取请勿打扰之白天回家情景
            /// </summary>
            public bool ReadRoomOccupiedDayBackHomeScene(DeviceBasic device)
            {
                // The request is only the group bytes 1,7. The reply replaces arr through the ref
                // parameter, which is why bytes from 27 onward can be read below.
                byte[] arr = new byte[2];
                arr[0] = Convert.ToByte(1);
                arr[1] = Convert.ToByte(7);
                if (!HDLUDP.AddBufToSndList(ref arr, 0x801E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                else
                {
                    // Slot i reads bytes 27+(i-1)*3 to 29+(i-1)*3, so slot 1 comes from 27 to 29
                    // and slot 4 from 36 to 38.
                    for (byte i = 1; i <= 4; i++)
                    {
                        LogicOuputBindScene temp = null;
                        // If several day back-home entries share this ID, only the first is
                        // updated.
                        if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayBackHome && p.ID == i).Count() > 0)
                        {
                            temp = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayBackHome && p.ID == i).FirstOrDefault();
                        }
                        else
                        {
                            // A missing slot is created and added, so after a read all four IDs
                            // exist for the matching save.
                            temp = new LogicOuputBindScene();
                            temp.ID = i;
                            temp.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.DayBackHome;
                            myLogicOuputBindScene.Add(temp);
                        }
                        temp.Enable = arr[27 + (i - 1) * 3];
                        temp.SceneNo = arr[28 + (i - 1) * 3];
                        temp.Delay = arr[29 + (i - 1) * 3];
                    }
                    // The read overwrites local values with the device's values, so any unsaved
                    // day back-home change is dropped along with its flag.
                    isSaveRoomOccupiedDayBackHome = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }
            /// <summary>
            /// 保存请勿打扰之白天回家情景
            /// </summary>
            public bool SaveRoomOccupiedDayBackHomeScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Same gating as the night-welcome save, using the day back-home flag.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.DeviceReadAfterSaveParamatersSuccessPage || isSaveRoomOccupiedDayBackHome)
                {
                    byte[] arr = new byte[14];
                    arr[0] = Convert.ToByte(1);
                    // The group bytes 1,7 match the request of ReadRoomOccupiedDayBackHomeScene.
                    arr[1] = Convert.ToByte(7);

                    foreach (LogicOuputBindScene m in myLogicOuputBindScene)
                    {
                        if (m.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayBackHome)
                        {
                            // Same 14-byte layout, so entry IDs must again be 1 to 4.
                            arr[2 + (m.ID - 1) * 3] = m.Enable;
                            arr[3 + (m.ID - 1) * 3] = m.SceneNo;
                            arr[4 + (m.ID - 1) * 3] = m.Delay;
                        }
                    }
                    // On failure the day back-home flag stays set.
                    if (!HDLUDP.AddBufToSndList(ref arr, 0x801C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                    else
                    {
                        isSaveRoomOccupiedDayBackHome = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                }
                return true;
            }
            /// <summary>
            /// 读取请勿打扰之晚上回家情景
            /// </summary>
            public bool ReadRoomOccupiedNightBackHomeScene(DeviceBasic device)
            {
                byte[] arr = new byte[2];
                arr[0] = Convert.ToByte(1);
                // Group bytes 1,8 for the night back-home scene. The reply layout matches the day
                // back-home read.
                arr[1] = Convert.ToByte(8);
                if (!HDLUDP.AddBufToSndList(ref arr, 0x801E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                else
                {
                    // Four slots from reply bytes 27 to 38, three bytes each.
                    for (byte i = 1; i <= 4; i++)
                    {
                        LogicOuputBindScene temp = null;
                        // An existing night back-home entry for this ID is reused, and the first
                        // match wins.
                        if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightBackHome && p.ID == i).Count() > 0)
                        {
                            temp = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightBackHome && p.ID == i).FirstOrDefault();
                        }
                        else
                        {
                            // Missing slots are added so SaveRoomOccupiedNightBackHomeScene finds
                            // IDs 1 to 4.
                            temp = new LogicOuputBindScene();
                            temp.ID = i;
                            temp.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.NightBackHome;
                            myLogicOuputBindScene.Add(temp);
                        }
                        temp.Enable = arr[27 + (i - 1) * 3];
                        temp.SceneNo = arr[28 + (i - 1) * 3];
                        temp.Delay = arr[29 + (i - 1) * 3];
                    }
                    // Any pending night back-home change is discarded once device values are
                    // loaded.
                    isSaveRoomOccupiedNightBackHome = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }
            /// <summary>
            /// 保存请勿打扰之晚上回家情景
            /// </summary>
            public bool SaveRoomOccupiedNightBackHomeScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Gated by the night back-home flag or the after-save page.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.DeviceReadAfterSaveParamatersSuccessPage || isSaveRoomOccupiedNightBackHome)
                {
                    byte[] arr = new byte[14];
                    arr[0] = Convert.ToByte(1);
                    // Group bytes 1,8, the same pair the night back-home read sends.
                    arr[1] = Convert.ToByte(8);

                    foreach (LogicOuputBindScene m in myLogicOuputBindScene)
                    {
                        if (m.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightBackHome)
                        {
                            // Slot ID 1 fills bytes 2 to 4 and ID 4 fills 11 to 13. A later
                            // duplicate ID overwrites an earlier one.
                            arr[2 + (m.ID - 1) * 3] = m.Enable;
                            arr[3 + (m.ID - 1) * 3] = m.SceneNo;
                            arr[4 + (m.ID - 1) * 3] = m.Delay;
                        }
                    }
                    if (!HDLUDP.AddBufToSndList(ref arr, 0x801C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                    else
                    {
                        // Cleared only after a successful send.
                        isSaveRoomOccupiedNightBackHome = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                }
                return true;
            }
            /// <summary>
            /// 读取入住超时输出逻辑
            /// </summary>
            public bool ReadCheckInTimeoutSceneOutput(DeviceBasic device)
            {
                // Unlike the two-byte scene requests, this one has a third byte 0x01, and its
                // reply fields start one byte later, at 28.
                byte[] arr = new byte[3];
                arr[0] = Convert.ToByte(14);
                arr[1] = Convert.ToByte(2);
                arr[2] = 0x01;
                if (!HDLUDP.AddBufToSndList(ref arr, 0x801E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                else
                {
                    LogicOuputBindScene temp = null;
                    // Only one check-in timeout entry is kept. Its ID is left unset, and the first
                    // match is used if several exist.
                    if (myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.CheckInTimeOutOutputScene).Count() > 0)
                    {
                        temp = myLogicOuputBindScene.Where(p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.CheckInTimeOutOutputScene).FirstOrDefault();
                    }
                    else
                    {
                        temp = new LogicOuputBindScene();
                        temp.LogicOuputBindSceneNameDefine = LogicOuputBindSceneName.CheckInTimeOutOutputScene;
                        myLogicOuputBindScene.Add(temp);
                    }
                    // Enable, scene number and delay come from reply bytes 28, 29 and 30.
                    temp.Enable = arr[28];
                    temp.SceneNo = arr[29];
                    temp.Delay = arr[30];
                    // This group tracks pending saves with the entry's own isSaveInfo flag rather
                    // than a logic-wide flag.
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }
            /// <summary>
            /// 保存入住超时输出逻辑
            /// </summary>
            public bool SaveCheckInTimeoutSceneOutput(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                // temp must not be null: it supplies both the gating flag and the payload.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.DeviceReadAfterSaveParamatersSuccessPage || temp.isSaveInfo)
                {
                    // Six bytes: the same three request bytes as the read, then enable, scene
                    // number and delay.
                    byte[] arr = new byte[6];
                    arr[0] = Convert.ToByte(14);
                    arr[1] = Convert.ToByte(2);
                    arr[2] = 0x01;
                    arr[3] = temp.Enable;
                    arr[4] = temp.SceneNo;
                    arr[5] = temp.Delay;
                    if (!HDLUDP.AddBufToSndList(ref arr, 0x801C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                    else
                    {
                        // The entry's pending flag clears only after the send succeeds.
                        temp.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                }
                return true;
            }
            /// <summary>
            /// 读取酒店主机逻辑
            /// </summary>
            public Boolean ReadLogicBasicInfo(DeviceBasic device)
            {
                // By default the request is two bytes. The first is the logic ID itself when its
                // value fits in a byte; otherwise it stays 0.
                byte[] arr = new byte[2];
                if ((int)ID <= 255) arr[0] = (byte)(int)ID;

                if (ID == HotelHostOwnerLogicDefine.Room_is_occupied_logic)
                {
                    // The second byte depends on the ID: 9 for room occupied, 3 for door opening,
                    // and 1 for most others. An ID matching no branch keeps 0.
                    arr[1] = 9;
                }
                else if (ID == HotelHostOwnerLogicDefine.Unmanned_mode)//无人模式
                {
                    arr[1] = 1;
                }
                else if (ID == HotelHostOwnerLogicDefine.Scroll_key_logic1 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic2 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic3 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic4 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic5 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic6 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic7 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic8 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic9 ||
                    ID == HotelHostOwnerLogicDefine.Scroll_key_logic10)
                {
                    // Numbered logics use three bytes: a group byte (7 scroll keys, 9 sleep modes
                    // 1 to 3, 5 balcony lamps, 8 master control 1 to 5), then 1, then the ID
                    // modulo 256. For example, an ID value of 258 gives 2.
                    arr = new byte[3];
                    arr[0] = Convert.ToByte(7);
                    arr[1] = 1;
                    arr[2] = Convert.ToByte((int)ID % 256);
                }
                else if (ID == HotelHostOwnerLogicDefine.Sleep_mode)
                {
                    arr[1] = 1;
                }
                else if (ID == HotelHostOwnerLogicDefine.Sleep_mode1 ||
                         ID == HotelHostOwnerLogicDefine.Sleep_mode2 ||
                         ID == HotelHostOwnerLogicDefine.Sleep_mode3)
                {
                    arr = new byte[3];
                    arr[0] = Convert.ToByte(9);
                    arr[1] = 1;
                    arr[2] = (byte)((int)ID % 256);
                }
                else if (ID == HotelHostOwnerLogicDefine.Check_in_timeout)//入住超时处理
                {
                    arr[1] = 1;
                }
                else if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic1 || ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic2)
                {
                    arr = new byte[3];
                    arr[0] = Convert.ToByte(5);
                    arr[1] = 1;
                    arr[2] = Convert.ToByte((int)ID % 256);
                }
                else if (ID == HotelHostOwnerLogicDefine.Door_magnetic_alarm_logic)//门磁报警
                {
                    arr[1] = 1;
                }
                else if (ID == HotelHostOwnerLogicDefine.Master_control_mode)//总控模式
                {
                    arr[1] = 1;
                }
                else if (ID == HotelHostOwnerLogicDefine.Master_control_mode1 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode2 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode3 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode4 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode5)
                {
                    arr = new byte[3];
                    arr[0] = Convert.ToByte(8);
                    arr[1] = 1;
                    arr[2] = (byte)((int)ID % 256);
                }
                else if (ID == HotelHostOwnerLogicDefine.Door_opening_logic)//开门逻辑
                {
                    arr[1] = 3;
                }
                // If the send fails, no fields change and false is returned.
                if (!HDLUDP.AddBufToSndList(ref arr, 0x801E, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arr[0], arr[1])) return false;
                else
                {
                    // Default reply layout for logics without their own branch below: remark at
                    // bytes 27 to 46 and Enable at byte 47.
                    int startIndex = 47;
                    int startIndexRemark = 27;

                    if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic1 ||
                        ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic2 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic1 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic2 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic3 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic4 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic5 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic6 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic7 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic8 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic9 ||
                        ID == HotelHostOwnerLogicDefine.Scroll_key_logic10)
                    {
                        // Balcony lamp and scroll key replies put Enable at 28 and the 20-byte
                        // remark at 29 to 48, so their extra fields start at 49.
                        startIndex = 28;
                        startIndexRemark = 29;
                        if (ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic1 ||
                            ID == HotelHostOwnerLogicDefine.Balcony_lamp_logic2)
                        {
                            BalconyLightCloseDelay = arr[49];
                            // BindDryContact is replaced, not merged. Balcony lamps keep one key,
                            // from byte 50, after the close delay at 49.
                            BindDryContact.Clear();
                            BindDryContact.Add(new BindOrShildDryContactKey() { DryContactKey = arr[50] });
                        }
                        else
                        {
                            BindDryContact.Clear();
                            // Scroll keys keep one bound key, from byte 49.
                            BindDryContact.Add(new BindOrShildDryContactKey() { DryContactKey = arr[49] });
                        }
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Door_magnetic_alarm_logic)
                    {
                        // Door magnetic alarm: Enable at 27, remark at 28 to 47, alarm type at 48
                        // and detection time at 49.
                        startIndex = 27;
                        startIndexRemark = 28;
                        GateMagnetismAlarmType = arr[48];
                        GateMagnetismAlarmDetectionTime = arr[49];
                    }

                    // The sleep, timeout, master-control and door-opening branches parse their
                    // fields directly and ignore startIndex and the remark.
                    if (ID == HotelHostOwnerLogicDefine.Sleep_mode)//睡眠模式
                    {
                        Enable = arr[27];
                        SleepModeDryContactButton = arr[28];
                        StarHour = arr[29];
                        StarMinute = arr[30];
                        EndHour = arr[31];
                        EndMinute = arr[32];
                        BindDryContact.Clear();
                        // Twelve enable/key pairs at 33+2a and 34+2a, from bytes 33 and 34 up to
                        // 55 and 56. The following fields start at 57.
                        for (int a = 0; a < 12; a++) BindDryContact.Add(new BindOrShildDryContactKey() { Enable = arr[33 + a * 2], DryContactKey = arr[34 + a * 2] });
                        SleepModeReadingLightBindDryContact = arr[57];
                        SleepModeACEnterECODelay = arr[58];
                        SleepModeEnterDeepSleepModeDelay = arr[59];
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Sleep_mode1 ||
                    ID == HotelHostOwnerLogicDefine.Sleep_mode2 ||
                    ID == HotelHostOwnerLogicDefine.Sleep_mode3)
                    {
                        // Sleep modes 1 to 3 use the plain sleep-mode layout shifted one byte
                        // later.
                        Enable = arr[28];
                        SleepModeDryContactButton = arr[29];
                        StarHour = arr[30];
                        StarMinute = arr[31];
                        EndHour = arr[32];
                        EndMinute = arr[33];
                        BindDryContact.Clear();
                        // Twelve pairs from bytes 34 to 57, replacing the previous bindings.
                        for (int a = 0; a < 12; a++) BindDryContact.Add(new BindOrShildDryContactKey() { Enable = arr[34 + a * 2], DryContactKey = arr[35 + a * 2] });
                        SleepModeReadingLightBindDryContact = arr[58];
                        // A 16-bit little-endian value: low byte 59, high byte 60. For example,
                        // bytes 0x2C and 0x01 give 44 + 256 = 300.
                        iSleepModeEnterDeepSleepModeDelay = arr[59] + arr[60] * 256;
                        // Two start/end byte pairs follow: dry-contact area at 61 to 62 and
                        // third-party panel area at 63 to 64.
                        SleepModeAreaDryContactStart = arr[61];
                        SleepModeAreaDryContactEnd = arr[62];
                        SleepModeAreaThirdPartPanelStart = arr[63];
                        SleepModeAreaThirdPartPanelEnd = arr[64];
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Check_in_timeout)//入住超时处理
                    {
                        // Only byte 27 is taken from a check-in timeout reply.
                        CheckInTimeoutTime = arr[27];
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode)//总控模式
                    {
                        // Enable is set to 1 here rather than read from the reply.
                        Enable = 1;
                        BindDryContact.Clear();
                        // Four enable/key pairs from bytes 27 to 34.
                        for (int a = 0; a < 4; a++) BindDryContact.Add(new BindOrShildDryContactKey() { Enable = arr[27 + a * 2], DryContactKey = arr[28 + a * 2] });
                        LogicTrueOutputType = arr[35];
                        MasterControlOnBindScene = arr[36];
                        ShildFunctionList.Clear();
                        // 35 shield bytes from 37 to 71, which puts the off scene at byte 72.
                        for (int a = 0; a < 35; a++) ShildFunctionList.Add(arr[37 + a]);
                        MasterControlOFFBindScene = arr[72];
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Master_control_mode1 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode2 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode3 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode4 ||
                        ID == HotelHostOwnerLogicDefine.Master_control_mode5)
                    {
                        // Master control modes 1 to 5 put Enable at 28, then four pairs at 29 to
                        // 36, output type at 37 and on scene at 38.
                        Enable = arr[28];
                        BindDryContact.Clear();
                        for (int a = 0; a < 4; a++) BindDryContact.Add(new BindOrShildDryContactKey() { Enable = arr[29 + a * 2], DryContactKey = arr[30 + a * 2] });
                        LogicTrueOutputType = arr[37];
                        MasterControlOnBindScene = arr[38];
                        ShildFunctionList.Clear();
                        // Only 10 shield bytes come from 39 to 48 here; more are appended to the
                        // same list further down.
                        for (int a = 0; a < 10; a++) ShildFunctionList.Add(arr[39 + a]);
                        MasterControlOFFBindScene = arr[49];

                        // Six room-occupied night shield bytes, 50 to 55, replacing the previous
                        // list.
                        RoomOccupiedNightShildList.Clear();
                        for (int a = 0; a < 6; a++)
                        {
                            RoomOccupiedNightShildList.Add(arr[50 + a]);
                        }
                        // The extra shield bytes are appended after the first 10. Rounding up gives
                        // 26 bytes (56 to 81) for 208 and 27 bytes (56 to 82) for 211.
                        int num = 208;
                        // The passed device's type, not the logic ID, decides whether the longer
                        // count applies.
                        if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(device.DeviceType))
                        {
                            num = 211;
                        }
                        for (int a = 0; a < (num + 7) / 8; a++)
                        {
                            // The list ends up with 36 or 37 entries: the 10 read earlier plus 26
                            // or 27 appended here.
                            ShildFunctionList.Add(arr[56 + a]);
                        }
                    }
                    else if (ID == HotelHostOwnerLogicDefine.Door_opening_logic)//开门逻辑
                    {
                        // Door-opening replies are read only for byte 27, which is stored in
                        // CheckInTimeoutTime.
                        CheckInTimeoutTime = arr[27];
                    }
                    else
                    {
                        // Every ID without a dedicated branch lands here, including balcony lamps,
                        // scroll keys, door magnetic alarm and any unmatched ID. It reads Enable
                        // at startIndex, for example byte 47 in the default layout.
                        Enable = arr[startIndex];
                        byte[] btTemp = new byte[20];
                        // Twenty bytes from startIndexRemark, for example 27 to 46 by default or
                        // 29 to 48 for balcony lamps and scroll keys.
                        Array.Copy(arr, startIndexRemark, btTemp, 0, btTemp.Length);
                        Remark = CommonFunction.Byte2String(btTemp);
                    }
                    // A successful read marks the basic info as matching the device, which drops
                    // any pending basic-info change.
                    isSaveBasicInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }
        }
        #endregion



        #endregion
    }
}
