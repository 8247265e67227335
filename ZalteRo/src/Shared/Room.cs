/*
 * Keeps the rooms of a project as JSON files and rebuilds each room's in-memory device objects
 * from the device files it lists. A list file holds the path of every room file; each room file
 * holds the room's settings plus DeviceFilePathList, whose entries carry a device type as their
 * second underscore-separated part. InitAllRoom fills the shared static Lists through
 * GetRoomByFilePath, which merges a freshly read room with the cached instance of the same Name so
 * existing device objects survive a reload. The three addDevice overloads turn a device path into
 * a typed Common subclass: from a local file, from numbers in the path itself, or from an HTTP
 * reply. Save, Add, Remove and SaveLightScene write the room, scene and list files back.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Shared
{
    /*
     * 房间实体类
     */

    //SerializableAttribute指定可以序列化
    [System.Serializable]
    public class Room
    {

        //当前房间
        public static Room CurrentRoom;

        /// <summary>
        /// Runs GetRoomByFilePath only for its side effects and drops the result. When a room with
        /// the same Name is already in Lists, its DeviceList and SceneFilePathList are rebuilt in
        /// place. Otherwise the new instance is built but never added to Lists, so the call leaves
        /// nothing behind.
        /// </summary>
        public static void UpdateMemorry(string roomFilePath)
        {
            //GetRoomByFilePath中创建
            GetRoomByFilePath(roomFilePath);
        }

        /// <summary>
        /// 根据传入的文件路径返回房间
        /// </summary>
        /// <param name="roomFilePath"></param>
        /// <returns></returns>
        public static Room GetRoomByFilePath(string roomFilePath)
        {
            // Any exception from reading or parsing, such as a missing file, bad JSON or a device
            // file that fails to load, ends here and makes the method return null.
            try
            {
                //房间实体
                Room nowRoom = Newtonsoft.Json.JsonConvert.DeserializeObject<Room>(Encoding.UTF8.GetString(Shared.FileUtils.ReadFile(roomFilePath)));
                //房间路径不正确
                if (nowRoom == null)
                {
                    // Newtonsoft returns null rather than throwing for text such as an empty file
                    // or the literal null, so that case is reported here instead of in the catch.
                    System.Console.WriteLine("房间文件路径不对，文件路径为：" + roomFilePath);
                    // A null result tells InitAllRoom and Remove to skip the path.
                    return null;
                }

                //找到已经存在已lists中的该房间模型
                Room existingRoom = Lists.Find(obj => obj.Name == nowRoom.Name);

                //如果找到了
                if (existingRoom != null)
                {
                    //保存原有的设备
                    List<Common> oldDevices = new List<Common>();
                    // The current device objects are copied aside before DeviceList is cleared, so
                    // objects that still match a device file keep their runtime state instead of
                    // being replaced by fresh copies. Note that the loop below walks
                    // existingRoom's own DeviceFilePathList, not the list just read from disk.
                    oldDevices.AddRange(existingRoom.DeviceList);

                    //清除list
                    existingRoom.DeviceList.Clear();

                    // The order of DeviceFilePathList sets the order of the rebuilt DeviceList,
                    // since devices are appended one path at a time.
                    foreach (string itemFilePath in existingRoom.DeviceFilePathList)
                    {
                        // Each device file is read only to learn its Type and CommonLoopID. If a
                        // file is missing or unreadable, the exception reaches the outer catch and
                        // the whole call returns null.
                        string temp = Shared.SimpleControl.CommonPage.MyEncodingUTF8.GetString(Shared.FileUtils.ReadFile(itemFilePath));
                        var tempCommon = Newtonsoft.Json.JsonConvert.DeserializeObject<Common>(temp);

                        // A device file that deserializes to null is skipped, so its device simply
                        // drops out of DeviceList.
                        if (tempCommon != null)
                        {
                            // Matching uses both Type and CommonLoopID, and Find takes the first
                            // hit. If two device paths resolve to the same pair, the same old
                            // object is added twice.
                            Common existingDevice = oldDevices.Find(obj => obj.Type == tempCommon.Type && obj.CommonLoopID == tempCommon.CommonLoopID);

                            //找到
                            if (existingDevice != null)
                            {
                                // The old object is reused as is, so edits made in the device file
                                // are not picked up for devices that were already loaded.
                                existingRoom.DeviceList.Add(existingDevice);
                            }
                            else
                            {
                                // A device with no old counterpart is read again from its file by
                                // the static addDevice, which picks the concrete type from the
                                // path.
                                addDevice(existingRoom, itemFilePath);
                            }
                        }
                    }

                    //重置场景
                    existingRoom.SceneFilePathList.Clear();
                    // Scene paths are taken from the file that was just read, while Name, icons,
                    // DelayTime and DeviceFilePathList of the cached room are left as they were.
                    foreach (string oneScenePath in nowRoom.SceneFilePathList)
                    {
                        existingRoom.SceneFilePathList.Add(oneScenePath);
                    }

                    // The cached instance is returned, not nowRoom, so callers keep working with
                    // the object already held in Lists.
                    return existingRoom;
                }
                else
                {
                    // DeviceList is cleared first so that any device entries present in the JSON
                    // do not sit alongside the typed objects built below.
                    nowRoom.DeviceList.Clear();
                    foreach (string itemFilePath in nowRoom.DeviceFilePathList)
                    {
                        // Each path is turned into a typed device by the static addDevice. Paths
                        // whose type is not recognised add nothing.
                        addDevice(nowRoom, itemFilePath);
                    }

                    // The new room is not put into Lists here; InitAllRoom does that with the
                    // returned value.
                    return nowRoom;
                }
            }
            catch
            {
                //其他情况则为空
                return null;
            }
        }

        //添加单控
        public static void addDevice(Room room, string deviceFilePath)
        {
            // The type is the second underscore-separated part of the path. For example, a path
            // such as R_HVAC_1_2_3 gives HVAC, while a path with no underscore adds nothing.
            if (deviceFilePath.Split('_').Length < 2)
            {
                return;
            }

            // File and JSON errors are not caught in this method; they pass up to the caller,
            // which is GetRoomByFilePath's catch when called from there.
            var temp = Shared.SimpleControl.CommonPage.MyEncodingUTF8.GetString(Shared.FileUtils.ReadFile(deviceFilePath));
            var common = Newtonsoft.Json.JsonConvert.DeserializeObject<Common>(temp);
            // The file is first read as a plain Common just to confirm it holds an object. The
            // typed deserialization below parses the same text again.
            if (common == null)
            {
                return;
            }

            // Type names are compared with DeviceType members through ToString, so the spelling in
            // the path must match the enum member name exactly, including case.
            string type = deviceFilePath.Split('_')[1];

            // Both dimming types are deserialized as LightDimming in this branch.
            if (type == Shared.DeviceType.LightDimming.ToString() || type == Shared.DeviceType.LightMixDimming.ToString())
            {
                LightDimming device = Newtonsoft.Json.JsonConvert.DeserializeObject<LightDimming>(temp);
                // Brightness is reset to 0 after loading, so whatever value was stored in the file
                // is not carried into memory.
                device.CurrentBrightness = 0;

                // Delay times are looked up in the room's DelayTime by CommonLoopID plus a suffix.
                // A loop id K uses the keys KOpen and KClose.
                string key = device.CommonLoopID;

                bool ret = room.DelayTime.ContainsKey(key + "Open");
                // Only the Open key is checked. When it is present, both the Open and Close
                // entries are read through the indexer.
                if (ret)
                {
                    device.CustomDelayTimeOpen = room.DelayTime[key + "Open"];
                    device.CustomDelayTimeClose = room.DelayTime[key + "Close"];
                }
                else
                {
                    // Without a stored entry, both delays default to 0.
                    device.CustomDelayTimeOpen = 0;
                    device.CustomDelayTimeClose = 0;
                }

                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.LightMixDimming.ToString())
            {
                LightMixDimming device = Newtonsoft.Json.JsonConvert.DeserializeObject<LightMixDimming>(temp);
                device.CurrentBrightness = 0;

                string key = device.CommonLoopID;

                bool ret = room.DelayTime.ContainsKey(key + "Open");
                if (ret)
                {
                    device.CustomDelayTimeOpen = room.DelayTime[key + "Open"];
                    device.CustomDelayTimeClose = room.DelayTime[key + "Close"];
                }
                else
                {
                    device.CustomDelayTimeOpen = 0;
                    device.CustomDelayTimeClose = 0;
                }

                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.LightRGB.ToString())
            {
                // RGB lights build their key from three numbers instead. Subnet 1, device 20 and
                // loop 3 give the key 1_20_3, so the lookup is for 1_20_3Open and 1_20_3Close.
                LightLogic device = Newtonsoft.Json.JsonConvert.DeserializeObject<LightLogic>(temp);
                device.CurrentBrightness = 0;

                string key = device.SubnetID + "_" + device.DeviceID + "_" + device.LoopID;

                bool ret = room.DelayTime.ContainsKey(key + "Open");
                if (ret)
                {
                    device.CustomDelayTimeOpen = room.DelayTime[key + "Open"];
                    device.CustomDelayTimeClose = room.DelayTime[key + "Close"];
                }
                else
                {
                    device.CustomDelayTimeOpen = 0;
                    device.CustomDelayTimeClose = 0;
                }

                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.LightSwitch.ToString() ||
                     type == Shared.DeviceType.LightMixSwitch.ToString() ||
                     type == Shared.DeviceType.LightEnergySwitch.ToString())
            {
                // All three switch types become LightSwitch objects, and no delay lookup is done
                // for them.
                LightSwitch device = Newtonsoft.Json.JsonConvert.DeserializeObject<LightSwitch>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.CurtainModel.ToString())
            {
                // From here on, each branch only deserializes the matching class and appends it.
                // No brightness or delay fields are touched.
                CurtainModel device = Newtonsoft.Json.JsonConvert.DeserializeObject<CurtainModel>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.CurtainTrietex.ToString())
            {
                CurtainTrietex device = Newtonsoft.Json.JsonConvert.DeserializeObject<CurtainTrietex>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.CurtainRoller.ToString())
            {
                CurtainRoller device = Newtonsoft.Json.JsonConvert.DeserializeObject<CurtainRoller>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.MusicModel.ToString())
            {
                MusicModel device = Newtonsoft.Json.JsonConvert.DeserializeObject<MusicModel>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.HVAC.ToString())
            {
                HVAC device = Newtonsoft.Json.JsonConvert.DeserializeObject<HVAC>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.ACPanel.ToString())
            {
                ACPanel device = Newtonsoft.Json.JsonConvert.DeserializeObject<ACPanel>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.ACInfrared.ToString())
            {
                ACInfrared device = Newtonsoft.Json.JsonConvert.DeserializeObject<ACInfrared>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.FoolHeat.ToString())
            {
                // The FoolHeat and FoolHeatPanel type names must be spelled exactly as the enum
                // members are.
                FoolHeat device = Newtonsoft.Json.JsonConvert.DeserializeObject<FoolHeat>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.FoolHeatPanel.ToString())
            {
                FoolHeatPanel device = Newtonsoft.Json.JsonConvert.DeserializeObject<FoolHeatPanel>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.DryContact.ToString())
            {
                DryContact device = Newtonsoft.Json.JsonConvert.DeserializeObject<DryContact>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.Scene.ToString())
            {
                Scene device = Newtonsoft.Json.JsonConvert.DeserializeObject<Scene>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.InfraredMode.ToString())
            {
                InfraredMode device = Newtonsoft.Json.JsonConvert.DeserializeObject<InfraredMode>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.FanModule.ToString())
            {
                FanModule device = Newtonsoft.Json.JsonConvert.DeserializeObject<FanModule>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.UniversalDevice.ToString())
            {
                UniversalDevice device = Newtonsoft.Json.JsonConvert.DeserializeObject<UniversalDevice>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.DoorLockRelay.ToString())
            {
                // The DoorLockRelay type is held as a LightDoorLock object.
                LightDoorLock device = Newtonsoft.Json.JsonConvert.DeserializeObject<LightDoorLock>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.DoorLockYale.ToString())
            {
                YaleDoorLock device = Newtonsoft.Json.JsonConvert.DeserializeObject<YaleDoorLock>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.FreshAir.ToString())
            {
                FreshAir device = Newtonsoft.Json.JsonConvert.DeserializeObject<FreshAir>(temp);
                room.DeviceList.Add(device);
            }
            else if (type == Shared.DeviceType.FreshAirThirdParty.ToString())
            {
                FreshAirThirdParty device = Newtonsoft.Json.JsonConvert.DeserializeObject<FreshAirThirdParty>(temp);
                // A type that matches no branch, for example ACMerrill or any sensor type, is
                // silently ignored by this overload.
                room.DeviceList.Add(device);
            }
        }

        //添加单控
        public void addDevice()
        {
            // Builds placeholder devices for every entry in DeviceFilePathList from the numbers in
            // the path alone, without reading any file. It appends to DeviceList without clearing
            // it first.
            try
            {
                for (int i = 0; i < DeviceFilePathList.Count; i++)
                {
                    string deviceFilePath = DeviceFilePathList[i];
                    // A path with fewer than four parts ends the whole method, not just this
                    // entry, so any paths after it are not processed.
                    if (deviceFilePath.Split('_').Length < 4)
                    {
                        return;
                    }

                    string type = deviceFilePath.Split('_')[1];
                    // Parts 2 to 4 are read as bytes. For example, X_HVAC_1_20_3 gives subnet 1,
                    // device 20 and loop 3. A non-numeric part, a value above 255 or a missing
                    // fifth part throws, and the catch then ends processing of all remaining
                    // paths.
                    byte subnetid = Convert.ToByte(deviceFilePath.Split('_')[2]);
                    byte deviceid = Convert.ToByte(deviceFilePath.Split('_')[3]);
                    byte loopid = Convert.ToByte(deviceFilePath.Split('_')[4]);

                    // Both dimming types become LightDimming objects. Each branch sets only the
                    // address, the loop and a name.
                    if (type == Shared.DeviceType.LightDimming.ToString() || type == Shared.DeviceType.LightMixDimming.ToString())
                    {
                        LightDimming device = new LightDimming();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        // The name is read from the INI section public under the given key. Other
                        // branches use other keys or fixed text.
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "99598");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.LightRGB.ToString())
                    {
                        // RGB lights are created as LightLogic with the fixed name RGB.
                        LightLogic device = new LightLogic();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "RGB";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.LightSwitch.ToString() ||
                        type == Shared.DeviceType.LightMixSwitch.ToString() ||
                        type == Shared.DeviceType.LightEnergySwitch.ToString())
                    {
                        LightSwitch device = new LightSwitch();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "99597");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.CurtainModel.ToString())
                    {
                        CurtainModel device = new CurtainModel();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01592");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.CurtainTrietex.ToString())
                    {
                        CurtainTrietex device = new CurtainTrietex();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01590");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.CurtainRoller.ToString())
                    {
                        CurtainRoller device = new CurtainRoller();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01591");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.MusicModel.ToString())
                    {
                        MusicModel device = new MusicModel();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01427");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.HVAC.ToString() || type == "ACHVAC")
                    {
                        HVAC device = new HVAC();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01600");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.ACPanel.ToString())
                    {
                        ACPanel device = new ACPanel();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01603");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.ACInfrared.ToString())
                    {
                        ACInfrared device = new ACInfrared();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01602");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.ACMerrill.ToString())
                    {
                        // This overload handles ACMerrill and JMFoolHeat, which the static
                        // file-based overload does not.
                        ACMerrill device = new ACMerrill();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01606");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.FoolHeat.ToString())
                    {
                        FoolHeat device = new FoolHeat();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        // This name is two INI values joined with nothing in between.
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01428") + DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "99416");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.FoolHeatPanel.ToString())
                    {
                        FoolHeatPanel device = new FoolHeatPanel();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01428") + DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "99416");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.JMFoolHeat.ToString())
                    {
                        JMFoolHeat device = new JMFoolHeat();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "99951") + DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "99416");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.DryContact.ToString())
                    {
                        DryContact device = new DryContact();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        // These types get an empty name.
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.Scene.ToString())
                    {
                        Scene device = new Scene();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.InfraredMode.ToString())
                    {
                        InfraredMode device = new InfraredMode();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = DeviceCommon.CsConst.mstrINIDefault.IniReadValue("public", "01610");
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.FanModule.ToString())
                    {
                        FanModule device = new FanModule();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.UniversalDevice.ToString())
                    {
                        UniversalDevice device = new UniversalDevice();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.DoorLockRelay.ToString())
                    {
                        LightDoorLock device = new LightDoorLock();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.DoorLockYale.ToString())
                    {
                        YaleDoorLock device = new YaleDoorLock();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.FreshAir.ToString())
                    {
                        FreshAir device = new FreshAir();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                    else if (type == Shared.DeviceType.FreshAirThirdParty.ToString())
                    {
                        FreshAirThirdParty device = new FreshAirThirdParty();
                        device.SubnetID = subnetid;
                        device.DeviceID = deviceid;
                        device.Name = "";
                        device.LoopID = loopid;

                        DeviceList.Add(device);
                    }
                }
            }
            catch
            {
                //其他情况则为空
            }
        }

        //添加单控
        public void addDevice(string deviceFilePath, string IP)
        {
            // Fetches a device description over HTTP and appends the typed device to this room's
            // DeviceList. Every failure is logged through the outer catch, and in that case
            // nothing is added.
            try
            {
                // The type is taken from the second underscore-separated part of deviceFilePath,
                // so a path with no underscore is rejected before any request is made.
                if (deviceFilePath.Split('_').Length < 2)
                {
                    return;
                }

                // The request goes to port 6001 on the given IP, with the device path appended
                // straight after Command=Get and no escaping.
                string REQUESTURL = "http://" + IP + ":6001/?Command=Get" + deviceFilePath;
                // The reply is treated as JSON text. A null reply makes the Contains call below
                // throw, which the outer catch logs.
                string tempStr = ZalteRo.HTTPTransfer.PostMoths(REQUESTURL, null);

                //HVAC有一个版本写成了ACHVAC，兼容此处
                if(tempStr.Contains("_ACHVAC_"))
                {
                    // Only the JSON body is rewritten. The type used for dispatch still comes from
                    // deviceFilePath.
                    tempStr = tempStr.Replace("_ACHVAC_", "_HVAC_");
                }

                // This overload parses with JavaScriptSerializer instead of Newtonsoft, except in
                // the curtain branch.
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // A reply that parses to null adds nothing.
                var common = serializer.Deserialize<Common>(tempStr);
                if (common == null)
                {
                    return;
                }

                string type = deviceFilePath.Split('_')[1];

                if (type == Shared.DeviceType.LightDimming.ToString() || type == Shared.DeviceType.LightMixDimming.ToString())
                {
                    LightDimming device = serializer.Deserialize<LightDimming>(tempStr);
                    device.CurrentBrightness = 0;

                    // Delay times come from this instance's DelayTime, keyed by CommonLoopID plus
                    // Open or Close, just as in the static overload.
                    string key = device.CommonLoopID;

                    bool ret = DelayTime.ContainsKey(key + "Open");
                    if (ret)
                    {
                        device.CustomDelayTimeOpen = DelayTime[key + "Open"];
                        device.CustomDelayTimeClose = DelayTime[key + "Close"];
                    }
                    else
                    {
                        device.CustomDelayTimeOpen = 0;
                        device.CustomDelayTimeClose = 0;
                    }

                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.LightMixDimming.ToString())
                {
                    LightMixDimming device = serializer.Deserialize<LightMixDimming>(tempStr);
                    device.CurrentBrightness = 0;

                    string key = device.CommonLoopID;

                    bool ret = DelayTime.ContainsKey(key + "Open");
                    if (ret)
                    {
                        device.CustomDelayTimeOpen = DelayTime[key + "Open"];
                        device.CustomDelayTimeClose = DelayTime[key + "Close"];
                    }
                    else
                    {
                        device.CustomDelayTimeOpen = 0;
                        device.CustomDelayTimeClose = 0;
                    }

                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.LightRGB.ToString())
                {
                    LightLogic device = serializer.Deserialize<LightLogic>(tempStr);
                    device.CurrentBrightness = 0;

                    // The RGB key is built from the address numbers, so subnet 1, device 20 and
                    // loop 3 are looked up as 1_20_3Open and 1_20_3Close.
                    string key = device.SubnetID + "_" + device.DeviceID + "_" + device.LoopID;

                    bool ret = DelayTime.ContainsKey(key + "Open");
                    if (ret)
                    {
                        device.CustomDelayTimeOpen = DelayTime[key + "Open"];
                        device.CustomDelayTimeClose = DelayTime[key + "Close"];
                    }
                    else
                    {
                        device.CustomDelayTimeOpen = 0;
                        device.CustomDelayTimeClose = 0;
                    }

                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.LightDALI.ToString())
                {
                    //DALI geht zu Logic control
                    LightLogic device = serializer.Deserialize<LightLogic>(tempStr);
                    // DALI lights are held as LightLogic with brightness reset to 0, but without
                    // the delay-time lookup that the RGB branch does.
                    device.CurrentBrightness = 0;

                    string key = device.SubnetID + "_" + device.DeviceID + "_" + device.LoopID;

                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.LightSwitch.ToString() ||
                    type == Shared.DeviceType.LightMixSwitch.ToString() ||
                    type == Shared.DeviceType.LightEnergySwitch.ToString())
                {
                    // All three switch types map to LightSwitch.
                    LightSwitch device = serializer.Deserialize<LightSwitch>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.CurtainModel.ToString())
                {
                    try
                    {
                        // RunTime is read with Convert.ToInt32 and written back before
                        // JavaScriptSerializer sees the text. A string such as "30" becomes the
                        // number 30, and a missing RunTime becomes 0.
                        Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(tempStr);
                        obj["RunTime"] = Convert.ToInt32(Newtonsoft.Json.Linq.JObject.Parse(tempStr)["RunTime"]);
                        // The rewritten JObject is turned back into text so JavaScriptSerializer
                        // can build the CurtainModel.
                        CurtainModel device = serializer.Deserialize<CurtainModel>(obj.ToString());
                        DeviceList.Add(device);
                    }
                    catch (System.Exception ex)
                    {
                        // A curtain that fails to parse is logged to the console and skipped. The
                        // inner catch keeps this failure from reaching the outer handler.
                        System.Console.WriteLine(ex.Message);
                    }
                }
                else if (type == Shared.DeviceType.CurtainTrietex.ToString())
                {
                    CurtainTrietex device = serializer.Deserialize<CurtainTrietex>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.CurtainRoller.ToString())
                {
                    CurtainRoller device = serializer.Deserialize<CurtainRoller>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.MusicModel.ToString())
                {
                    MusicModel device = serializer.Deserialize<MusicModel>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.HVAC.ToString())
                {
                    HVAC device = serializer.Deserialize<HVAC>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.ACPanel.ToString())
                {
                    ACPanel device = serializer.Deserialize<ACPanel>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.ACInfrared.ToString())
                {
                    ACInfrared device = serializer.Deserialize<ACInfrared>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.FoolHeat.ToString())
                {
                    FoolHeat device = serializer.Deserialize<FoolHeat>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.FoolHeatPanel.ToString())
                {
                    FoolHeatPanel device = serializer.Deserialize<FoolHeatPanel>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.DryContact.ToString())
                {
                    DryContact device = serializer.Deserialize<DryContact>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.Scene.ToString())
                {
                    Scene device = serializer.Deserialize<Scene>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.InfraredMode.ToString())
                {
                    InfraredMode device = serializer.Deserialize<InfraredMode>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.FanModule.ToString())
                {
                    FanModule device = serializer.Deserialize<FanModule>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.UniversalDevice.ToString())
                {
                    UniversalDevice device = serializer.Deserialize<UniversalDevice>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.DoorLockRelay.ToString())
                {
                    LightDoorLock device = serializer.Deserialize<LightDoorLock>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.DoorLockYale.ToString())
                {
                    YaleDoorLock device = serializer.Deserialize<YaleDoorLock>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.SensorMobileDetection.ToString())
                {
                    // The sensor types are handled only by this HTTP-based overload.
                    SensorMobileDetection device = serializer.Deserialize<SensorMobileDetection>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.SensorTemperature.ToString())
                {
                    SensorTemperature device = serializer.Deserialize<SensorTemperature>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.SensorHumidity.ToString())
                {
                    SensorHumidity device = serializer.Deserialize<SensorHumidity>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.SensorIllumination.ToString())
                {
                    SensorIllumination device = serializer.Deserialize<SensorIllumination>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.SensorTVOC.ToString())
                {
                    SensorTVOC device = serializer.Deserialize<SensorTVOC>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.SensorCO2.ToString())
                {
                    SensorCO2 device = serializer.Deserialize<SensorCO2>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.SensorPM25.ToString())
                {
                    SensorPM25 device = serializer.Deserialize<SensorPM25>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.FreshAir.ToString())
                {
                    FreshAir device = serializer.Deserialize<FreshAir>(tempStr);
                    DeviceList.Add(device);
                }
                else if (type == Shared.DeviceType.FreshAirThirdParty.ToString())
                {
                    FreshAirThirdParty device = serializer.Deserialize<FreshAirThirdParty>(tempStr);
                    DeviceList.Add(device);
                }
            }
            catch (System.Exception ex)
            {
                // The exception is written to the debug output only, so callers get no signal that
                // the device was not added.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Per-light delay times, keyed by a loop id or an address key with Open or Close appended.
        /// The values are bytes, so each delay lies between 0 and 255, and 0 is used when no entry
        /// exists.
        /// </summary>
        public Dictionary<string, byte> DelayTime = new Dictionary<string, byte>();

        /// <summary>
        /// Icon图片路径
        /// </summary>
        public string IconPath = "DefaultRoomIcon.png";

        /// <summary>
        /// 背景图片路径
        /// </summary>
        public string BackGroundImage = "Room/r1.png";

        /// <summary>
        /// 楼层
        /// </summary>
        public string Floor = "ALL ROOMS";

        /// <summary>
        /// 设备列表
        /// </summary>
        [NonSerialized]
        public List<Common> DeviceList = new List<Common>();

        /// <summary>
        /// Device file paths saved with the room. The second underscore-separated part names the
        /// device type, and DeviceList is rebuilt from these paths on load.
        /// </summary>
        public List<string> DeviceFilePathList = new List<string>();

        /// <summary>
        /// 场景文件路径列表
        /// </summary>
        public List<string> SceneFilePathList = new List<string>();

        public List<string> LightScenePathList = new List<string>();

        public string UnSelectedBackgroundImage { get; set; }

        public string SelectedBackgroundImage { get; set; }

        public string UnSelectedListBackgroundImage { get; set; }

        public string SelectedListBackgroundImage { get; set; }

        /// <summary>
        /// This string is used both as the entry in the room list and as the file path of the
        /// favourite room.
        /// </summary>
        public static string FavoriteRoom = "FavoriteRoom";
        /// <summary>
        /// Path of the file that holds a JSON array of every room file path.
        /// </summary>
        private static string roomListFilePath = "RoomList";

        /// <summary>
        /// 房间列表
        /// </summary>
        public static List<Room> Lists = new List<Room>();

        /// <summary>
        /// Removes a room by path: the list entry first, then the room file, then its scene files,
        /// and finally the in-memory object.
        /// </summary>
        public static void Remove(string roomFilePath)
        {
            // Loading the room first supplies its scene paths before the file is deleted. When a
            // room with the same Name is cached, the cached instance comes back, which lets
            // Lists.Remove find it by reference.
            Room room = GetRoomByFilePath(roomFilePath);
            if (room == null)
            {
                // An unreadable room file makes the method return without touching the list file.
                return;
            }

            // The room list is read fresh from disk, changed, and then written back whole.
            List<string> FilePathList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(Shared.FileUtils.ReadFile(roomListFilePath)));

            // List.Remove drops only the first matching entry, so a path listed twice keeps one
            // copy.
            FilePathList.Remove(roomFilePath);

            Shared.FileUtils.WriteFileByBytes(roomListFilePath, Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(FilePathList)));

            Shared.FileUtils.DeleteFile(roomFilePath);

            // The scene paths come from the room loaded above, which for a cached room are the
            // paths most recently merged from disk.
            foreach (string item in room.SceneFilePathList)
            {
                FileUtils.DeleteFile(item);
            }

            // When the loaded room was not cached, this call finds nothing to remove and Lists is
            // left unchanged.
            Lists.Remove(room);
        }

        /// <summary>
        /// Registers a new room file: it appends the path to the room list and then writes this
        /// room to that path. Lists is not updated.
        /// </summary>
        public void Add(string roomFilePath)
        {
            // An empty path, or a path whose file already exists, makes the method return without
            // writing anything.
            if (string.IsNullOrEmpty(roomFilePath) || Shared.FileUtils.Exists(roomFilePath))
            {
                return;
            }

            // The path is appended without checking for an existing entry in the list.
            List<string> FilePathList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(Shared.FileUtils.ReadFile(roomListFilePath)));

            FilePathList.Add(roomFilePath);

            Shared.FileUtils.WriteFileByBytes(roomListFilePath, Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(FilePathList)));

            // Save runs after the list is written, so the list can name a file that Save has not
            // yet created.
            Save(roomFilePath);
        }

        /// <summary>
        /// Writes this room as JSON to roomFilePath, with an empty device list in the output.
        /// </summary>
        public void Save(string roomFilePath)
        {
            if (string.IsNullOrEmpty(roomFilePath))
            {
                return;
            }

            // DeviceList is swapped for an empty list during serialization so that device objects
            // are not written into the room file.
            var tmpDeviceList = DeviceList;
            DeviceList = new List<Common>(); //清空DeviceList类存，防止相关设备的信息存为房间配置文件

            // If this write throws, the restore line below never runs and this instance keeps the
            // empty list.
            Shared.FileUtils.WriteFileByBytes(roomFilePath, Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(this)));

            // The original list object is put back, so references held elsewhere stay valid.
            DeviceList = tmpDeviceList;
        }

        /// <summary>
        /// The list file is read and parsed on every access, and nothing is cached.
        /// </summary>
        public static List<string> FilePathList
        {
            get { return Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(Shared.FileUtils.ReadFile(roomListFilePath))); }
        }

        /// <summary>
        /// Rebuilds Lists from the room list file, creating that file and the favourite room when
        /// they are missing. It must run before Lists is used.
        /// </summary>
        public static void InitAllRoom()
        {
            // Lists is cleared first, so GetRoomByFilePath finds a cached match only among rooms
            // already loaded in this pass.
            Lists.Clear();

            // Text that parses to null, such as an empty file, is replaced with an empty JSON
            // array before the list is read again.
            if (Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(Shared.FileUtils.ReadFile(roomListFilePath))) == null)
            {
                Shared.FileUtils.WriteFileByBytes(roomListFilePath, Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(new List<string>())));
            }

            List<string> FilePathList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(Shared.FileUtils.ReadFile(roomListFilePath)));

            //判断是否包含喜爱房间，没有则创建一个
            if (!FilePathList.Contains(Room.FavoriteRoom))
            {
                // The favourite entry is appended at the end of the list, so it loads after every
                // room already listed.
                FilePathList.Add(Room.FavoriteRoom);

                // The favourite room is saved with an empty Name and default icon and background
                // values.
                var tmpRoom = new Room { Name = "" };
                tmpRoom.Save(Room.FavoriteRoom);

                // The list is written after the favourite file exists, so the list never names a
                // favourite file that was not created.
                Shared.FileUtils.WriteFileByBytes(roomListFilePath, Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(FilePathList)));
            }

            // Rooms load in list order. If two files share a Name, the second call returns the
            // first instance, rebuilt from its own device paths, and that same object is added to
            // Lists twice.
            foreach (string item in FilePathList)
            {
                //查找当前的房间
                Room ret1 = Room.GetRoomByFilePath(item);
                // Paths that fail to load are skipped without any message beyond the one
                // GetRoomByFilePath may print.
                if (ret1 != null)
                {
                    Lists.Add(ret1);
                }
            }
        }


        /// <summary>
        /// 保存灯光场景
        /// </summary>
        /// <param name="roomFilePath"></param>
        /// <param name="SceneRemark"></param>
        /// <param name="scene"></param>
        public void SaveLightScene(string roomFilePath, string SceneRemark, Scene scene)
        {
            // The scene file path is the room path, an underscore and the remark. For example,
            // room path R1 with remark Eve gives R1_Eve, and an existing file with that name is
            // overwritten.
            Shared.FileUtils.WriteFileByBytes(roomFilePath + "_" + SceneRemark, Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(scene)));

            // The room is written without the DeviceList swap that Save performs. Neither
            // SceneFilePathList nor LightScenePathList is updated here, so the new scene file is
            // tracked only if the caller adds its path beforehand.
            Shared.FileUtils.WriteFileByBytes(roomFilePath, Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(this)));
        }
    }
}
