/*
 * Holds one action target: a subnet and device address, a Type code and four parameter bytes that
 * a scene or panel page sends to a bus device, with change notification on most setters.
 * SetTargetInfo fills these from a chosen device and function through SetDefautConrtolTargets,
 * which picks Type and Param1–Param4 either from an explicit panel control code or from the
 * function's class. In the other direction, BindDevice resolves the address to a device in the
 * project found in CsConst.myProjectList, and GetFunctionByTargetInfo resolves Type and the params
 * to a function on that device. strName and the hint properties turn that result into display
 * text, and matching Get… parsers read the same text back into a byte. Two static tables convert
 * Type codes to and from a compact index.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 动作目标
    /// </summary>
    [Serializable]
    public partial class ControlTargets : INotifyPropertyChanged
    {
        #region 变量定义
        /// <summary>
        /// 目标设备的Guid
        /// </summary>
        [JsonProperty]
        private Guid DeviceGuid { get; set; }

        /// <summary>
        /// 功能的Guid
        /// </summary>
        public Guid FunctionGuid { get; set; }

        /// <summary>
        /// 工程的Guid
        /// </summary>
        public Guid ProjectGuid
        {
            get { return _ProjectGuid; }
            set { _ProjectGuid = value; }
        }
        /// <summary>
        /// Starts as Guid.Empty, and BindDevice returns null while it stays empty. A target built
        /// with the parameterless constructor therefore resolves no device, and shows only its raw
        /// address in strName, until ProjectGuid is assigned.
        /// </summary>
        private Guid _ProjectGuid = Guid.Empty;

        private int _ID;//目标ID
        /// <summary>
        /// Raw backing bytes for the address, Type and params. Each is exposed through a property
        /// whose setter raises PropertyChanged, so writing these fields directly skips the
        /// notification that bound views rely on.
        /// </summary>
        private byte _SubnetID;//目标网段ID
        private byte _DeviceID;//目标设备ID
        private byte _Type;//目标类型
        private byte _Param1;//参数1
        private byte _Param2;//参数2
        private byte _Param3;//参数3
        private byte _Param4;//参数4
        private byte _bytValid;//1：有效，0：无效
        /// <summary>
        /// Stays Guid.Empty until assigned; SetTargetInfo copies the chosen device's DeviceGuid
        /// here. BindDevice tries this Guid first and treats Empty as "match by SubnetID and
        /// DeviceID alone".
        /// </summary>
        private Guid _TargetDeviceGuid = Guid.Empty;//用于新加发送给设备的两个字节，不从HDL指令获取的GUID
        /// <summary>
        /// Plain flag with no change notification; it is read and written only through the
        /// isSaveTargets property.
        /// </summary>
        private bool _isSaveTargets = false;//记录该设备下控制目标是否存有修改保存内容   false表示没有修改   true表示修改过

        /// <summary>
        /// 用于概念页面根据通道设定不同的动作类型
        /// </summary>
        [DefaultValue(false), JsonProperty]
        public bool isNeedChangeType { get; set; }

        //用于梯形百叶上轨参数存储，主要用于HDL_Buspro_Setup中存储
        public ObservableCollection<byte> ExtendParams = new ObservableCollection<byte>();

        /// <summary>
        /// 记录该设备下动作目标存储参数是否修改过
        /// </summary>
        private bool _isSaveExtendParams = false;
        #endregion

        /// <summary>
        /// 控制目标主要用于场景等页面，用来记录设备拥有的动作目标
        /// </summary>
        public ControlTargets()
        {
        }

        /// <summary>
        /// 重写构造函数
        /// </summary>
        /// <param name="project">工程</param>
        /// <param name="functionGuid">目标设备动作通道</param>
        public ControlTargets(Guid project, Guid functionGuid)
        {
            // Only the project and function are set; the address, Type and params start at 0 and
            // TargetDeviceGuid stays Empty, so BindDevice matches by address alone until
            // SetTargetInfo or a copy fills them.
            _ProjectGuid = project;
            FunctionGuid = functionGuid;
        }

        public byte FunctionID { get; set; }

        /// <summary>
        /// 按键号
        /// </summary>
        public byte KeyID { get; set; }

        /// <summary>
        /// 目标ID
        /// </summary>
        public int ID
        {

            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("Param1");
            }
        }

        /// <summary>
        /// 默认为0，用于存分控面板按键方向键的方向键号
        /// </summary>
        public Byte ACIRID { get; set; }

        public Guid TargetDeviceGuid
        {
            get { return _TargetDeviceGuid; }
            // Raises PropertyChanged like the byte setters. This value is the first key BindDevice
            // tries when looking the device up.
            set { _TargetDeviceGuid = value; NotifyPropertyChanged("TargetDeviceGuid"); }
        }

        /// <summary>
        /// 检查该目标是否为有效目标(设置场景所用的三个目标不予发送也不予保存)表图片或者场景掉电目标
        /// </summary>
        [JsonIgnore]
        public bool isValidTarget
        {
            get
            {
                // True only for the 27 Type codes listed here; every other code, including 0 and
                // the 0xff that ChangeTypeAsPanelType returns on no match, gives false. The value
                // is recomputed from Type on every read and has no backing field; JsonIgnore keeps
                // it out of serialized output.
                bool _temp = false;
                if ((Type == 85 || Type == 86 || Type == 87 || Type == 88 || Type == 89 || Type == 92 || Type == 94 || Type == 95 || Type == 96 || Type == 100 || Type == 101 || Type == 102 || Type == 103 || Type == 104 || Type == 105 || Type == 106 || Type == 107 || Type == 108 || Type == 109 || Type == 110 || Type == 111 || Type == 112 || Type == 114 || Type == 115 || Type == 116 || Type == 117) || Type == 118)
                {
                    _temp = true;
                }
                return _temp;
            }
        }

        /// <summary>
        /// 对应的名称
        /// </summary>
        [JsonIgnore]
        public string strName
        {
            get
            {
                // Builds the display name in a fixed order. Type 112 uses language text and Param2
                // without any device lookup. Otherwise, with a resolved BindDevice, the first
                // matching special case returns early, ending with the function's Name, or the
                // device Remark when no function is found. Without a device, a placeholder from
                // the raw address is returned. BindDevice is a fresh project search on each
                // access, so one read of this getter repeats that search many times.
                string strName = "";
                if (Type == 112)
                {
                    // Param2 of 255 selects one fixed language text; any other value, for example
                    // 7, yields the text at index 215 followed by "-7".
                    if (Param2 == 255) strName = ControlCommonCscont.myLanguageList[232].CurrentDisplay;
                    else strName = ControlCommonCscont.myLanguageList[215].CurrentDisplay + "-" + Param2.ToString();
                }
                else
                {
                    if (BindDevice != null)
                    {
                        // Resolves the function from Type and the params against the bound device.
                        // A null result skips all function-based cases and ends at the device
                        // Remark.
                        FunctionBasic myFunctionBasic = GetFunctionByTargetInfo(BindDevice);
                        // Universal functions of a four-channel IR sender, other than its
                        // sequences, take their text from the function's own remark lookup and
                        // skip every later rule.
                        if (BindDevice is FourChannelIRSender && myFunctionBasic != null && myFunctionBasic is UniversalFunction && !(myFunctionBasic is FourChannelIRSender.UniversalSequence))
                        {
                            return ((UniversalFunction)myFunctionBasic).GetFourChannelIRSenderUVRemark((FourChannelIRSender)BindDevice);
                        }
                        if (BindDevice is SensorBasic && myFunctionBasic != null && myFunctionBasic is SensorBasic.SensorLogic.LogicUVInfo)
                        {
                            string strTmp = "";
                            // Picks the first enabled sensor logic whose UV1 or UV2 slot is
                            // enabled for this device type and whose UV ID equals Param1. Its Name
                            // becomes the fallback text.
                            SensorBasic.SensorLogic logicTmp = ((SensorBasic)BindDevice).mySensorLogicList.Where(p => p.FunctionEnable == 1 && ((p.UV1SensorEnable(BindDevice.DeviceType) && p.myLogicUVInfo1.ID == Param1) || (p.UV2SensorEnable(BindDevice.DeviceType) && p.myLogicUVInfo2.ID == Param1))).FirstOrDefault();
                            if (logicTmp != null) strTmp = logicTmp.Name;
                            // A non-empty remark stored for the function's UV ID replaces the
                            // logic name. If neither exists, the result is an empty string rather
                            // than the function name.
                            if (((SensorBasic)BindDevice).myUVRemark.Where(p => p.UVID == ((SensorBasic.SensorLogic.LogicUVInfo)myFunctionBasic).ID && !String.IsNullOrEmpty(p.Remark)).Count() > 0) strTmp = ((SensorBasic)BindDevice).myUVRemark.Where(p => p.UVID == ((SensorBasic.SensorLogic.LogicUVInfo)myFunctionBasic).ID && !String.IsNullOrEmpty(p.Remark)).FirstOrDefault().Remark;

                            return strTmp;
                        }
                        if (myFunctionBasic != null && myFunctionBasic is ThirdPartAC && CoolMasterDeviceTypeList.CLModuleWithNet.Contains(BindDevice.DeviceType))
                        {
                            // The group byte and the ThirdPartConfig bytes are both decoded with
                            // Encoding.Default, which follows the system code page, and joined as
                            // group-config.
                            string strGroupID = Encoding.Default.GetString(new byte[] { ((ThirdPartAC)myFunctionBasic).CoolMasterGroupID });
                            string strACID = Encoding.Default.GetString(((ThirdPartAC)myFunctionBasic).ThirdPartConfig.ToArray());
                            return strGroupID + "-" + strACID;
                        }
                        if (myFunctionBasic != null)
                        {

                            if (myFunctionBasic is LightSceneClass || myFunctionBasic is LightSequenceClass)
                            {
                                if (BindDevice != null && BindDevice is LightDeviceBasic)
                                {
                                    if (myFunctionBasic is LightSceneClass)
                                    {
                                        // ZoneID is 1-based into myZoneRemark: ZoneID 2 reads
                                        // myZoneRemark[1] and needs at least 2 entries. ZoneID 0,
                                        // a list that is too short or a blank remark skips the
                                        // zone prefix and falls through to the later rules, which
                                        // end with the plain function name.
                                        if (((LightSceneClass)myFunctionBasic).ZoneID > 0 && ((LightDeviceBasic)BindDevice).myZoneRemark.Count >= ((LightSceneClass)myFunctionBasic).ZoneID && ((LightDeviceBasic)BindDevice).myZoneRemark[((LightSceneClass)myFunctionBasic).ZoneID - 1].Remark != null && ((LightDeviceBasic)BindDevice).myZoneRemark[((LightSceneClass)myFunctionBasic).ZoneID - 1].Remark.Trim() != "")
                                        {
                                            return ((LightDeviceBasic)BindDevice).myZoneRemark[((LightSceneClass)myFunctionBasic).ZoneID - 1].Remark + "-" + myFunctionBasic.Name;
                                        }
                                    }
                                    else if (myFunctionBasic is LightSequenceClass)
                                    {
                                        // Same 1-based zone prefix rule as the scene branch above,
                                        // applied to light sequences.
                                        if (((LightSequenceClass)myFunctionBasic).ZoneID > 0 && ((LightDeviceBasic)BindDevice).myZoneRemark.Count >= ((LightSequenceClass)myFunctionBasic).ZoneID && ((LightDeviceBasic)BindDevice).myZoneRemark[((LightSequenceClass)myFunctionBasic).ZoneID - 1].Remark != null && ((LightDeviceBasic)BindDevice).myZoneRemark[((LightSequenceClass)myFunctionBasic).ZoneID - 1].Remark.Trim() != "")
                                        {
                                            return ((LightDeviceBasic)BindDevice).myZoneRemark[((LightSequenceClass)myFunctionBasic).ZoneID - 1].Remark + "-" + myFunctionBasic.Name;
                                        }
                                    }
                                }
                            }

                            //HDL马达窗帘、通信模块下面的窗帘通道固定改为物理名称
                            if (CurtainDeviceTypeList.NormalMotorCurtainDeviceType.Contains(BindDevice.DeviceType)
                                || CurtainDeviceTypeList.RollerCurtainDeviceType.Contains(BindDevice.DeviceType)
                                || HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(BindDevice.DeviceType)
                                || AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(BindDevice.DeviceType))
                            {
                                // For devices whose type appears in any of these four lists, the
                                // device Remark replaces the function name even when a function
                                // was found.
                                return BindDevice.Remark;
                            }
                            else if(DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(BindDevice.DeviceType)
                                && Param1 >=65 
                                && Param1 <= 80 
                                && !myFunctionBasic.Name.StartsWith((Param1 - 64).ToString() + "-"))
                            {
                                // DALI extended channels use Param1 65–80, and the number shown is
                                // Param1 − 64, so Param1 70 gives "6-" before the name. The
                                // StartsWith test stops the prefix being added twice when the name
                                // already carries it, as the fallback names written by
                                // GetFunctionByTargetInfo do.
                                return (Param1 - 64).ToString() + "-" + myFunctionBasic.Name;
                            }
                            else if (BindDevice is Logic && Type == CommonEnum.PanelTargetType.SwitchTarget)
                            {
                                bool isFindLogicName = false;
                                bool isTableNameNotSet = false;
                                // Searches the logic blocks' tables for a slot that drives this
                                // same switch. Each table's TableInfo holds four 8-byte slots
                                // starting at offset 18 (bytes 18, 26, 34 and 42); a slot matches
                                // when its first byte is 6 and its bytes at +3 and +4 equal Param1
                                // and Param2.
                                List<Logic.LogicBlock> myBlocks = ((Logic)BindDevice).myLogicBlock.ToList();
                                foreach (var blocks in myBlocks)
                                {
                                    if (isTableNameNotSet) break;
                                    if (blocks.TableList.Count > 0)
                                    {
                                        foreach (var tables in blocks.TableList)
                                        {
                                            if (isTableNameNotSet) break;
                                            for (int i = 0; i < 4; i++)
                                            {
                                                int n = 18 + i * 8;
                                                // The length test needs n + 5 bytes, so a TableInfo
                                                // of 46 bytes checks only the first three slots and
                                                // a shorter one fewer.
                                                if (tables.TableInfo.Count > n + 4 && tables.TableInfo[n] == 6 && tables.TableInfo[n + 3] == Param1 && tables.TableInfo[n + 4] == Param2)
                                                {
                                                    if (tables.Name != null && tables.Name.Trim() != "")
                                                    {
                                                        isFindLogicName = true;
                                                        // The first matching table with a non-blank name
                                                        // supplies the display name.
                                                        return tables.Name;
                                                    }
                                                    else
                                                    {
                                                        // A matching table with a blank name stops the whole
                                                        // search, not just this table, and the function name
                                                        // is used instead.
                                                        isTableNameNotSet = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Reached when no slot matched or a blank-named match ended the
                                // search.
                                if (!isFindLogicName) return myFunctionBasic.Name;
                            }
                            else if (Type == CommonEnum.PanelTargetType.ScreenBatchTarget)
                            {
                                // Screen batch targets show Param1 before the name, so Param1 3
                                // gives "3-" followed by the function name.
                                return Param1.ToString() + "-" + myFunctionBasic.Name;
                            }
                            return myFunctionBasic.Name;
                        }
                        else
                        {
                            // A device was found but no function matched Type and the params.
                            return BindDevice.Remark;
                        }
                    }
                    else
                    {
                        if (strName == "")
                        {
                            if (Type == CommonEnum.PanelTargetType.ScreenBatchTarget)
                            {
                                // With no device resolved, screen batch targets show a language
                                // text plus Param1; any other type shows the raw address, so
                                // subnet 1, device 23 gives "(1-23)".
                                strName = ControlCommonCscont.myLanguageList[112].CurrentDisplay + "-" + Param1.ToString();
                            }
                            else strName = "(" + SubnetID.ToString() + "-" + DeviceID.ToString() + ")";
                        }
                    }
                }
                return strName;
            }
        }

        /// <summary>
        /// 取相应的设备列表
        /// </summary>
        [JsonIgnore]
        public DeviceBasic BindDevice
        {
            get
            {
                // Finds the project in CsConst.myProjectList by ProjectGuid and then the device
                // inside it, returning null when ProjectGuid is Empty or no project matches.
                // Nothing is cached, so each read repeats all the LINQ searches and sees the lists
                // as they are at that moment.
                DeviceBasic myDevice = null;
                if (ProjectGuid != Guid.Empty)
                {
                    if (CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).Count() > 0)
                    {
                        ProjectStruct myProject = CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).FirstOrDefault();
                        // When TargetDeviceGuid names a device in the project, an entry matching
                        // the Guid together with SubnetID and DeviceID wins; failing that, exactly
                        // one device at this address is accepted. Two or more address matches give
                        // null, and in this path the virtual device list is not searched.
                        if (TargetDeviceGuid != Guid.Empty && myProject.myDeviceList.Where(P => P.DeviceGuid == TargetDeviceGuid).Count() > 0)
                        {
                            if (myProject.myDeviceList.Where(P => P.DeviceGuid == TargetDeviceGuid && P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                            {
                                myDevice = myProject.myDeviceList.Where(P => P.DeviceGuid == TargetDeviceGuid && P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                            }
                            else if (myProject.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                            {
                                myDevice = myProject.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                            }
                        }
                        else if (myProject.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                        {
                            // Without a usable Guid, the real device list must hold exactly one
                            // device at this address; zero or several matches move on to the
                            // virtual list, which must also hold exactly one, otherwise the result
                            // is null.
                            myDevice = myProject.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                        }
                        else if (myProject.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                        {
                            myDevice = myProject.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                        }

                    }
                }
                return myDevice;
            }
        }

        /// <summary>
        /// 取相应的设备通道列表
        /// </summary>
        [JsonIgnore]
        public FunctionBasic BindChannel
        {
            get
            {
                // Tries three device kinds in order, matching LoopID to Param1: a light device's
                // dimmer list, a Sensor_12In1 relay list, then an HVAC's relay channels. The first
                // list with a match supplies the channel; other device kinds or no match give
                // null. Unlike GetFunctionByTargetInfo, Type is not consulted.
                FunctionBasic myFunction = null;
                if (BindDevice != null && BindDevice is LightDeviceBasic && ((LightDeviceBasic)BindDevice).myLightDimmerList.Where(p => p.LoopID == Param1).Count() > 0)
                    myFunction = ((LightDeviceBasic)BindDevice).myLightDimmerList.Where(p => p.LoopID == Param1).FirstOrDefault();
                else if (BindDevice != null && BindDevice is Sensor_12In1 && ((Sensor_12In1)BindDevice).myRelayInfo.Where(p => p.LoopID == Param1).Count() > 0)
                    myFunction = ((Sensor_12In1)BindDevice).myRelayInfo.Where(p => p.LoopID == Param1).FirstOrDefault();
                else if (BindDevice != null && BindDevice is HVAC && ((HVAC)BindDevice).myRelayChannels.Where(p => p.LoopID == Param1).Count() > 0)
                    myFunction = ((HVAC)BindDevice).myRelayChannels.Where(p => p.LoopID == Param1).FirstOrDefault();
                return myFunction;
            }
        }

        /// <summary>
        /// 用于批量传送使用类
        /// </summary>
        [JsonIgnore]
        public string DeviceName
        {
            get
            {
                // Always starts with the raw address, such as "1-23"; when a device resolves, its
                // Remark is appended in brackets.
                string strName = SubnetID.ToString() + "-" + DeviceID.ToString();
                if (BindDevice != null)
                {
                    strName = strName + "(" + BindDevice.Remark + ")";
                }
                return strName;
            }
        }

        /// <summary>
        /// 从设备获得对应功能(用于UpdateControlTargetToLists)
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public FunctionBasic GetFunctionByTargetInfo(DeviceBasic temp)
        {
            // Reverses what SetDefautConrtolTargets wrote: Type decides how Param1–Param3 are read
            // back into a function on the given device, and null means no match. Type codes with
            // no branch here return null. temp must not be null, since several branches read
            // temp.DeviceType directly.
            FunctionBasic myFunctionBasic = null;
            if (Type == CommonEnum.PanelTargetType.ChannelTarget)
            {
                if (temp is LightDeviceBasic || Rs232DeviceTypeList.RS232WithOtherRelaySettingDeviceTypeList.Contains(temp.DeviceType))
                {
                    // Light devices and the listed RS232 types are first looked up by Param1 as a
                    // loop ID.
                    myFunctionBasic = temp.GetFunctionBasicByLoopID(Param1, 0);
                    if (myFunctionBasic == null && temp is LightDeviceBasic)
                    {
                        if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(temp.DeviceType))
                        {
                            // For DALI dimmers a miss on the normal channels falls back to
                            // myExtendChannels with the same loop ID.
                            if (((LightDeviceBasic)temp).myExtendChannels.Count > 0)
                            {
                                myFunctionBasic = ((LightDeviceBasic)temp).myExtendChannels.Where(p => p.LoopID == Param1).FirstOrDefault();
                                if (myFunctionBasic != null)
                                {
                                    // This writes Name on the found channel object itself, so the
                                    // new name stays after the call. The zone remark index is
                                    // LoopID − 65: LoopID 66 reads myZoneRemark[1]; without a
                                    // non-blank remark there, the name becomes "2-" followed by
                                    // two language texts.
                                    if (((LightDeviceBasic)temp).myZoneRemark.Count > ((LightBasic)myFunctionBasic).LoopID - 65 && ((LightDeviceBasic)temp).myZoneRemark[((LightBasic)myFunctionBasic).LoopID - 65].Remark != null && ((LightDeviceBasic)temp).myZoneRemark[((LightBasic)myFunctionBasic).LoopID - 65].Remark.Trim() != "")
                                        myFunctionBasic.Name = ((LightDeviceBasic)temp).myZoneRemark[((LightBasic)myFunctionBasic).LoopID - 65].Remark;
                                    else myFunctionBasic.Name = (((LightBasic)myFunctionBasic).LoopID - 64).ToString() + "-" + ControlCommonCscont.myLanguageList[2067].CurrentDisplay + "-" + ControlCommonCscont.myLanguageList[980].CurrentDisplay;
                                }
                            }
                        }
                    }
                }
                else if (temp is VirtualDeviceBasic)
                {
                    // Virtual devices give the first LightBasic function whose LoopID equals
                    // Param1.
                    if (((VirtualDeviceBasic)temp).myFunctionBasic.Count > 0 && ((VirtualDeviceBasic)temp).myFunctionBasic.Where(p => p.LoopID == Param1 && p is LightBasic).Count() > 0)
                        myFunctionBasic = ((VirtualDeviceBasic)temp).myFunctionBasic.Where(p => p.LoopID == Param1 && p is LightBasic).FirstOrDefault();
                }
                else if (temp is Sensor_12In1)
                {
                    myFunctionBasic = temp.GetFunctionBasicByLoopID(Param1, 0);
                }
                else if (temp is FHModule)
                {
                    myFunctionBasic = temp.GetFunctionBasicByLoopID(Param1, 0);
                }
            }
            else if (Type == CommonEnum.PanelTargetType.CurtainTarget)
            {
                // Param1 17–32 is reduced by 16 before the lookup, so Param1 19 asks for curtain
                // 3; this undoes the +16 that SetDefautConrtolTargets adds for the listed
                // motor-type curtains. Other values are passed unchanged.
                myFunctionBasic = temp.GetCurtainFunction(Param1 >= 17 && Param1 <= 32 ? Param1 - 16 : Param1);
            }
            else if (Type == CommonEnum.PanelTargetType.SceneTarget || Type == 117)
            {
                // Type 117 is resolved like a scene target. Gateways match Param2 against SceneNo
                // and ignore Param1; light devices need both ZoneID = Param1 and LoopID = Param2.
                if (temp is GateWayCommon)
                {
                    if (((GateWayCommon)temp).SceneLists.objects.Where(p => p.SceneNo == Param2).Count() > 0)
                        myFunctionBasic = ((GateWayCommon)temp).SceneLists.objects.Where(p => p.SceneNo == Param2).FirstOrDefault();
                }
                else if (temp is LightDeviceBasic)
                {
                    if (((LightDeviceBasic)temp).myLightSceneClass.Where(p => p.ZoneID == Param1 && p.LoopID == Param2).Count() > 0)
                        myFunctionBasic = ((LightDeviceBasic)temp).myLightSceneClass.Where(p => p.ZoneID == Param1 && p.LoopID == Param2).FirstOrDefault();
                }
            }
            else if (Type == CommonEnum.PanelTargetType.LightSequenceTarget)
            {
                if (temp is LightDeviceBasic)
                {
                    // Standard sequences are searched first; for a Dimmer that has custom DALI
                    // sequences, those are tried with the same zone and loop match only when the
                    // standard search missed.
                    if (((LightDeviceBasic)temp).myLightSequenceClass.Where(p => p.ZoneID == Param1 && p.LoopID == Param2).Count() > 0)
                        myFunctionBasic = ((LightDeviceBasic)temp).myLightSequenceClass.Where(p => p.ZoneID == Param1 && p.LoopID == Param2).FirstOrDefault();
                    if (myFunctionBasic == null && temp is Dimmer && ((Dimmer)temp).myDALICustomSequence.Count > 0)
                    {
                        if (((Dimmer)temp).myDALICustomSequence.Where(p => p.ZoneID == Param1 && p.LoopID == Param2).Count() > 0)
                            myFunctionBasic = ((Dimmer)temp).myDALICustomSequence.Where(p => p.ZoneID == Param1 && p.LoopID == Param2).FirstOrDefault();
                    }

                }
            }
            else if (Type == CommonEnum.PanelTargetType.SwitchTarget)
            {
                // Universal switches are located by the device from Param1 and Param2.
                myFunctionBasic = temp.GetUnversalSwitchFunction(Param1, Param2);
            }
            else if (Type == CommonEnum.PanelTargetType.ACPageTarget)
            {
                // Param1 holds the control code here. Codes in the AC list resolve the HVAC
                // function selected by Param3, codes in the FH list the floor-heating function
                // selected by Param3, and any other code on a panel looks up Param1 as a loop ID.
                if (CsConst.ArayACPanelControlTargetType.Contains(Param1)) myFunctionBasic = temp.GetHVACFunction(Param3);
                else if (CsConst.ArayFHPanelControlTargetType.Contains(Param1)) myFunctionBasic = temp.GetFHFunction(Param3);
                else if (temp is PanelBasic) myFunctionBasic = temp.GetFunctionBasicByLoopID(Param1, 0);
            }
            else if (Type == CommonEnum.PanelTargetType.SourceTarget)
            {
                if (temp is VirtualDeviceBasic)
                {
                    // Virtual devices yield their first MusicBasicFunction regardless of the
                    // params; every other device yields loop 1.
                    if (((VirtualDeviceBasic)temp).myFunctionBasic.Count > 0 && ((VirtualDeviceBasic)temp).myFunctionBasic.Where(p => p is MusicBasicFunction).Count() > 0)
                        myFunctionBasic = ((VirtualDeviceBasic)temp).myFunctionBasic.Where(p => p is MusicBasicFunction).FirstOrDefault();
                }
                else myFunctionBasic = temp.GetFunctionBasicByLoopID(1, 0);
            }
            else if (Type == CommonEnum.PanelTargetType.ScreenBatchTarget)
            {
                if (temp is DMX)
                {
                    // Only DMX devices are matched, against their logic lights by LoopID = Param1.
                    if (((DMX)temp).myLogicLight.Count > 0 && ((DMX)temp).myLogicLight.Where(p => p.LoopID == Param1).Count() > 0)
                        myFunctionBasic = ((DMX)temp).myLogicLight.Where(p => p.LoopID == Param1).FirstOrDefault();
                }
            }
            else if (Type == CommonEnum.PanelTargetType.RGBTarget)
            {
                // Only Param1 3 is handled, matching the colour-temperature targets
                // SetDefautConrtolTargets builds with Param1 3 and the channel in Param2; the
                // light loop is looked up from Param2.
                if (Param1 == 3)
                {
                    if (temp is LightDeviceBasic)
                    {
                        myFunctionBasic = temp.GetFunctionBasicByLoopID(Param2, 0);
                    }
                }
            }
            else if (Type == 118)
            {
                // Type 118 uses the same lookup and extended-channel rename as the channel branch,
                // again keyed by Param1.
                if (temp is LightDeviceBasic || Rs232DeviceTypeList.RS232WithOtherRelaySettingDeviceTypeList.Contains(temp.DeviceType))
                {
                    myFunctionBasic = temp.GetFunctionBasicByLoopID(Param1, 0);
                    if (myFunctionBasic == null && temp is LightDeviceBasic)
                    {
                        if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(temp.DeviceType))
                        {
                            if (((LightDeviceBasic)temp).myExtendChannels.Count > 0)
                            {
                                myFunctionBasic = ((LightDeviceBasic)temp).myExtendChannels.Where(p => p.LoopID == Param1).FirstOrDefault();
                                if (myFunctionBasic != null)
                                {
                                    if (((LightDeviceBasic)temp).myZoneRemark.Count > ((LightBasic)myFunctionBasic).LoopID - 65 && ((LightDeviceBasic)temp).myZoneRemark[((LightBasic)myFunctionBasic).LoopID - 65].Remark != null && ((LightDeviceBasic)temp).myZoneRemark[((LightBasic)myFunctionBasic).LoopID - 65].Remark.Trim() != "")
                                        myFunctionBasic.Name = ((LightDeviceBasic)temp).myZoneRemark[((LightBasic)myFunctionBasic).LoopID - 65].Remark;
                                    else myFunctionBasic.Name = (((LightBasic)myFunctionBasic).LoopID - 64).ToString() + "-" + ControlCommonCscont.myLanguageList[2067].CurrentDisplay + "-" + ControlCommonCscont.myLanguageList[980].CurrentDisplay;
                                }
                            }
                        }
                    }
                }
            }
            return myFunctionBasic;
        }

        /// <summary>
        /// 设置目标所属网段
        /// </summary>
        /// <param name="subnetid">网段ID</param>
        public void SetSubnetID(byte subnetid)
        {
            SubnetID = subnetid;
        }

        /// <summary>
        /// 设置目标所属设备
        /// </summary>
        /// <param name="deviceid">设备ID</param>
        public void SetDeviceID(byte deviceid)
        {
            DeviceID = deviceid;
        }

        /// <summary>
        /// 设置目标所属网段和设备
        /// </summary>
        /// <param name="subnetid">网段ID</param>
        /// <param name="deviceid">设备ID</param>
        public void SetSubnetIDAndDeviceID(byte subnetid, byte deviceid)
        {
            // Subnet is assigned before device, so a listener receives two separate notifications,
            // and BindDevice read between them would search a mixed address.
            SubnetID = subnetid;
            DeviceID = deviceid;
        }

        /// <summary>
        /// 目标所属功能网段
        /// </summary>
        public byte SubnetID
        {
            get { return _SubnetID; }
            set
            {
                _SubnetID = value;
                NotifyPropertyChanged("SubnetID");
            }
        }

        /// <summary>
        /// 目标所属子网设备
        /// </summary>
        public byte DeviceID
        {
            get { return _DeviceID; }
            set
            {
                _DeviceID = value;
                NotifyPropertyChanged("DeviceID");
            }
        }

        /// <summary>
        /// 动作类型
        /// </summary>
        public byte Type
        {
            get { return _Type; }
            set
            {
                // Changing Type alone leaves Param1–Param4 untouched, so GetFunctionByTargetInfo
                // and strName will read the old params under the new Type's meaning.
                _Type = value;
                NotifyPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 需要根据功能类型进行变化
        /// </summary>
        public byte Param1
        {
            get { return _Param1; }
            set
            {
                // Param1's meaning depends on Type: a channel or loop number for channel targets,
                // a control code for AC page targets, a zone for scenes and sequences.
                _Param1 = value;
                NotifyPropertyChanged("Param1");
            }
        }

        /// <summary>
        /// 表图片的Param2
        /// </summary>
        public byte Param2
        {
            get { return _Param2; }
            set
            {
                _Param2 = value;
                NotifyPropertyChanged("Param2");
            }
        }

        /// <summary>
        /// 功能类型
        /// </summary>
        public byte Param3
        {
            get { return _Param3; }
            set
            {
                _Param3 = value;
                NotifyPropertyChanged("Param3");
            }
        }

        public byte Param4
        {
            get { return _Param4; }
            set
            {
                _Param4 = value;
                NotifyPropertyChanged("Param4");
            }
        }

        /// <summary>
        /// 1：有效，0：无效(设置场景所用的三个目标不予发送也不予保存)
        /// </summary>
        public byte bytValid
        {
            get { return _bytValid; }
            set
            {
                _bytValid = value;
                NotifyPropertyChanged("bytValid");
            }
        }

        /// <summary>
        /// 记录该设备下控制目标是否存有修改保存内容   false表示没有修改   true表示修改过
        /// </summary>
        public bool isSaveTargets
        {
            get { return _isSaveTargets; }
            set
            {
                // Assigning this flag raises no PropertyChanged.
                _isSaveTargets = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(String propertyName)
        {
            // Called by each notifying setter in this class; nothing is raised while no handler is
            // subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(ID.ToString()));
            }
        }

        /// <summary>
        /// 记录该设备下动作目标存储参数是否修改过
        /// </summary>
        public bool isSaveExtendParams
        {
            get { return _isSaveExtendParams; }
            set
            {
                // Like isSaveTargets, a plain flag with no notification; this class never sets it
                // itself, including when ExtendParams changes.
                _isSaveExtendParams = value;
            }
        }



        /// <summary>
        /// 根据前后类型，得到相应的之前类型
        /// </summary>
        /// <param name="bytType"></param>
        /// <returns></returns>
        public static byte ChangeTypeAsPanelType(byte bytType)
        {
            // Maps a compact index to a panel Type code through 15 fixed pairs; any other index
            // returns 0xff. For example 2 gives 88 and 3 gives 0, so a result of 0 is a real
            // mapping and only 0xff means no match.
            byte panelType = 0xff;
            switch (bytType)
            {
                case 0: panelType = 85; break;
                case 1: panelType = 86; break;
                case 2: panelType = 88; break;
                case 3: panelType = 0; break;
                case 4: panelType = 89; break;
                case 5: panelType = 100; break;
                case 6: panelType = 101; break;
                case 7: panelType = 92; break;
                case 13: panelType = 94; break;
                case 14: panelType = 95; break;
                case 17: panelType = 102; break;
                case 18: panelType = 103; break;
                case 19: panelType = 104; break;
                case 20: panelType = 117; break;
                case 27: panelType = 112; break;
                default: break;
            }
            return panelType;
        }


        /// <summary>
        /// 根据新的目标类型得到相应的之后类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte GetValueAfterChangeType(byte value)
        {
            // Inverse of ChangeTypeAsPanelType over the same 15 pairs, so 88 gives 2 and 0 gives
            // 3; other codes, including 0xff itself, give 0xff. Both switches must be kept in step
            // when a pair is added or changed.
            byte bytType = 0xff;
            switch (value)
            {
                case 85: bytType = 0; break;
                case 86: bytType = 1; break;
                case 88: bytType = 2; break;
                case 0: bytType = 3; break;
                case 89: bytType = 4; break;
                case 100: bytType = 5; break;
                case 101: bytType = 6; break;
                case 92: bytType = 7; break;
                case 94: bytType = 13; break;
                case 95: bytType = 14; break;
                case 102: bytType = 17; break;
                case 103: bytType = 18; break;
                case 104: bytType = 19; break;
                case 117: bytType = 20; break;
                case 112: bytType = 27; break;
                default: break;
            }
            return bytType;
        }

        /// <summary>
        /// 指令按照动态表规则取得各个参数
        /// </summary>
        /// <param name="DeviceTmp"></param>
        /// <param name="FunctionTmp"></param>
        public void SetTargetInfo(DeviceBasic DeviceTmp, DeviceBasic ownerTargetDevice, FunctionBasic FunctionTmp, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp, TargetValueEnum TargetValueEnumTmp, bool isSetParam1, int Param1, int Param2, CommonEnum.TargetControlType TargetControlTypeTmp, bool isDryContactOFF = false)
        {
            // Addresses the target before filling its type and params. For an EIBConverter with a
            // function, the address comes from the function's bound subnet and device instead of
            // the converter's own; in every other case it is the device's own address.
            if (DeviceTmp is EIBConverter)
            {
                if (FunctionTmp != null)
                {
                    SubnetID = FunctionTmp.BindFunctionSubnetID;
                    DeviceID = FunctionTmp.BindFunctionDeviceID;
                }
                else
                {
                    SubnetID = DeviceTmp.SubnetID;
                    DeviceID = DeviceTmp.DeviceID;
                }
            }
            else
            {
                SubnetID = DeviceTmp.SubnetID;
                DeviceID = DeviceTmp.DeviceID;
            }
            // TargetDeviceGuid is always the passed device's Guid, even when the address came from
            // the bound function, so BindDevice may find no Guid-and-address match and fall back
            // to a unique address match.
            TargetDeviceGuid = DeviceTmp.DeviceGuid;
            // ownerTargetDevice becomes the device argument whose type steers the defaults, and
            // DeviceTmp becomes FunctionSourceDevice. Param1 and Param2 here are the caller's
            // values, not this target's properties of the same name.
            SetDefautConrtolTargets(this, ownerTargetDevice, FunctionTmp, DeviceTmp, TargetValueEnumTmp, isSetParam1, Param1, Param2, TargetControlTypeTmp, isDryContactOFF, PanelControEnumTmp);
        }

        /// <summary>
        /// 将一个动作拷贝到本动作
        /// </summary>
        /// <param name="cmd"></param>
        public void CopyInfoFromOther(ControlTargets cmd)
        {
            // Copies the address, Type, isNeedChangeType, TargetDeviceGuid and the four params.
            // FunctionGuid, ProjectGuid, ID, bytValid, KeyID and ExtendParams keep their current
            // values; SetPasteTargetToDevice differs by copying FunctionGuid but not
            // isNeedChangeType.
            SubnetID = cmd.SubnetID;
            DeviceID = cmd.DeviceID;
            Type = cmd.Type;
            isNeedChangeType = cmd.isNeedChangeType;
            TargetDeviceGuid = cmd.TargetDeviceGuid;
            Param1 = cmd.Param1;
            Param2 = cmd.Param2;
            Param3 = cmd.Param3;
            Param4 = cmd.Param4;
        }

        /// <summary>
        /// 动态表中Param2的意义 表图片Param2为Page Num
        /// </summary>
        [JsonIgnore]
        public string strPageControlPageHint
        {
            get
            {
                // Defaults to a language text followed by "-" and the raw Param2; a resolved
                // DLPPanel supplies its own page text instead.
                string strName = ControlCommonCscont.myLanguageList[309].CurrentDisplay + "-" + Param2.ToString();
                if (BindDevice != null)
                {
                    if (BindDevice is DLPPanel)
                    {
                        strName = ((DLPPanel)BindDevice).strGetPageHint(Param2);
                    }
                }
                return strName;
            }
        }

        /// <summary>
        /// 动态表中Param2的值
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public byte GetPageControlPage(string strValue)
        {
            // Inverse of strPageControlPageHint: text containing "-" is read as the number between
            // the first and second "-", so text ending in "-3" gives 3. Text without "-" is mapped
            // back by a bound DLPPanel, otherwise 0. Convert.ToByte throws FormatException or
            // OverflowException when that part is not a number from 0 to 255.
            byte bytPage = 0;
            if (strValue.Contains("-"))
            {
                bytPage = Convert.ToByte(strValue.Split('-')[1]);
            }
            else
            {
                if (BindDevice != null)
                {
                    if (BindDevice is DLPPanel)
                    {
                        bytPage = ((DLPPanel)BindDevice).GetPageValue(strValue);
                    }
                }
            }
            return bytPage;
        }

        /// <summary>
        /// 表图片动作类型  从动作目标的参数中得到该按钮对应的名称
        /// </summary>
        [JsonIgnore]
        public string strButtonControlButtonHint
        {
            get
            {
                // Shows a language text and Param2 as the button number, adding the button's Name
                // in brackets when the bound panel has a button with LoopID = Param2 and a
                // non-blank name, as in text-5(Name).
                string strName = ControlCommonCscont.myLanguageList[219].CurrentDisplay + "-" + Param2.ToString();
                if (BindDevice != null)
                {
                    if (BindDevice is PanelBasic)
                    {
                        if (((PanelBasic)BindDevice).myButtonList.Where(p => p.LoopID == Param2).Count() > 0)
                        {
                            ButtonBasic mybuttonbasic = ((PanelBasic)BindDevice).myButtonList.Where(p => p.LoopID == Param2).FirstOrDefault();
                            if (mybuttonbasic.Name.Trim() != "") strName = strName + "(" + mybuttonbasic.Name + ")";
                        }
                    }
                }
                return strName;
            }
        }
        /// <summary>
        /// 指令中取得每个对应的字符窜
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public byte GetstrButtonControlButtonID(string strValue)
        {
            byte hintvalue = 0;
            // Reads back what strButtonControlButtonHint produced: everything from the first "("
            // on is dropped, then the number after the first "-" is parsed, so text-5(Name) gives
            // 5. Text without "-" gives 0, and a non-numeric part makes Convert.ToByte throw.
            if (strValue.Contains("(")) strValue = strValue.Split('(')[0];
            if (strValue.Contains("-"))
            {
                hintvalue = Convert.ToByte(strValue.Split('-')[1]);
            }
            return hintvalue;
        }

        /// <summary>
        /// 按键状态动作的提示值
        /// </summary>
        [JsonIgnore]
        public string strButtonStatusControlHint
        {
            get
            {
                // Param2 chooses the text: 0 gives a default text, 255 a second fixed text, and
                // 1–254 a button label built like strButtonControlButtonHint. Values outside these
                // ranges are not possible for a byte.
                string strName = ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                if (Param2 == 255) strName = ControlCommonCscont.myLanguageList[1236].CurrentDisplay;
                else if (Param2 >= 1 && Param2 <= 254)
                {
                    strName = ControlCommonCscont.myLanguageList[219].CurrentDisplay + "-" + Param2.ToString();
                    if (BindDevice != null)
                    {
                        if (BindDevice is PanelBasic)
                        {
                            if (((PanelBasic)BindDevice).myButtonList.Where(p => p.LoopID == Param2).Count() > 0)
                            {
                                ButtonBasic mybuttonbasic = ((PanelBasic)BindDevice).myButtonList.Where(p => p.LoopID == Param2).FirstOrDefault();
                                if (mybuttonbasic.Name.Trim() != "") strName = strName + "(" + mybuttonbasic.Name + ")";
                            }
                            // On DLP panels whose type is in either listed group, Param2 101–104
                            // become four fixed texts, replacing any button label built above.
                            if (Param2 >= 101 && Param2 <= 104)
                            {
                                if ((DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(BindDevice.DeviceType) || DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(BindDevice.DeviceType)) && BindDevice is DLPPanel)
                                {
                                    if (Param2 == 101) strName = ControlCommonCscont.myLanguageList[1237].CurrentDisplay;
                                    else if (Param2 == 102) strName = ControlCommonCscont.myLanguageList[1238].CurrentDisplay;
                                    else if (Param2 == 103) strName = ControlCommonCscont.myLanguageList[1239].CurrentDisplay;
                                    else if (Param2 == 104) strName = ControlCommonCscont.myLanguageList[1240].CurrentDisplay;
                                }
                            }
                        }
                    }
                }
                return strName;
            }
        }

        /// <summary>
        /// 从按键状态动作的指令中获取相应的值
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public byte GetButtonStatusControlID(string strValue)
        {
            byte hintvalue = 0;
            // Compares against the same six fixed texts the hint property can show and maps them
            // to 0, 255 and 101–104; any other text is parsed as label-number(name) like
            // GetstrButtonControlButtonID. The comparisons use the current display language, so
            // text produced under another language falls through to the parsing step.
            if (strValue == ControlCommonCscont.myLanguageList[235].CurrentDisplay) hintvalue = 0;
            else if (strValue == ControlCommonCscont.myLanguageList[1236].CurrentDisplay) hintvalue = 255;
            else if (strValue == ControlCommonCscont.myLanguageList[1237].CurrentDisplay) hintvalue = 101;
            else if (strValue == ControlCommonCscont.myLanguageList[1238].CurrentDisplay) hintvalue = 102;
            else if (strValue == ControlCommonCscont.myLanguageList[1239].CurrentDisplay) hintvalue = 103;
            else if (strValue == ControlCommonCscont.myLanguageList[1240].CurrentDisplay) hintvalue = 104;
            else
            {
                if (strValue.Contains("(")) strValue = strValue.Split('(')[0];
                if (strValue.Contains("-"))
                {
                    hintvalue = Convert.ToByte(strValue.Split('-')[1]);
                }
            }
            return hintvalue;
        }

        /// <summary>
        /// 功能类动作类型
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="FunctionTmp"></param>
        private static void SetDefautConrtolTargets(ControlTargets cmd, DeviceBasic device, FunctionBasic FunctionTmp, DeviceBasic FunctionSourceDevice, TargetValueEnum TargetValueEnumTmp, bool isSetParam1, int Param1, int Param2, CommonEnum.TargetControlType TargetControlTypeTmp, bool isDryContactOFF = false, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp = CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid)
        {
            // Writes Type and Param1–Param4 of cmd. Params a branch does not write keep what cmd
            // held before, and when FunctionTmp is null and PanelControEnumTmp is Invalid only
            // FunctionID may change. FunctionID is set to 1 only for a dry-contact OFF and is
            // otherwise left as it is.
            if (isDryContactOFF) cmd.FunctionID = 1;
            // ChannelNum stays 1 when there is no function; otherwise it starts from the
            // function's LoopID and may be replaced below.
            byte ChannelNum = 1;
            if (FunctionTmp != null)
            {
                ChannelNum = (byte)FunctionTmp.LoopID;
                // For the listed device types the first ThirdPartConfig byte replaces LoopID.
                // FunctionSourceDevice must be non-null whenever FunctionTmp is set, since its
                // DeviceType is read here.
                if (SH5106BGDeviceType.SH5106BGDeviceType4541.Contains(FunctionSourceDevice.DeviceType)
                    || SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(FunctionSourceDevice.DeviceType)
                    || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(FunctionSourceDevice.DeviceType)
                    || Rs232DeviceTypeList.RS232SpecialWithThirdPardAC.Contains(FunctionSourceDevice.DeviceType)
                    || Rs232DeviceTypeList.RS232DeviceListCurtaiReadConfigWithNormal.Contains(FunctionSourceDevice.DeviceType)
                    || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(FunctionSourceDevice.DeviceType)
                    || ModbusDeviceTypeList.RENVETOAcDeviceTypeList.Contains(FunctionSourceDevice.DeviceType))
                {
                    if (FunctionTmp.ThirdPartConfig.Count > 0)
                    {
                        ChannelNum = FunctionTmp.ThirdPartConfig[0];
                    }
                }
                // A ThirdPartAC's ACNum takes priority over both earlier choices.
                if (FunctionTmp is ThirdPartAC)
                {
                    ChannelNum = ((ThirdPartAC)FunctionTmp).ACNum;
                }
                // device must be non-null whenever FunctionTmp is set. For the listed panel types,
                // panel AC and FH functions are numbered one above their LoopID, so LoopID 0
                // becomes channel 1.
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                {
                    if (FunctionTmp is PanelAC || FunctionTmp is PanelFH)
                    {
                        ChannelNum = Convert.ToByte(FunctionTmp.LoopID + 1);
                    }
                }
            }

            // A control code other than Invalid decides the target on its own; the function then
            // only contributes ChannelNum.
            if (PanelControEnumTmp != CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid)
            {
                #region 功能部分
                if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.AC_power)
                {
                    // The AC control code goes in Param1 and the channel in Param3. With an
                    // explicit value only 1 is kept; any other number, such as 5, becomes 0.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 3;
                    if (isSetParam1)
                    {
                        if (Param1 == 1) cmd.Param2 = (byte)Param1;
                        else cmd.Param2 = 0;
                    }
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 1;
                    }
                    cmd.Param3 = ChannelNum;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Cooling_temp)
                {
                    // Temperature-style codes default Param2 to 25 when no explicit value is
                    // given.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 4;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    // 254 survives only when the caller's Param2 argument is 254 and the owner's
                    // type is in the listed floor-heating RCU group; it overrides whatever Param2
                    // was set just above.
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FAN_speed)
                {
                    // Fan speed defaults to 0 without an explicit value.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 5;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 0;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.AC_mode)
                {
                    // Mode also defaults to 0 without an explicit value.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 6;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 0;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.AC_heating_temp)
                {
                    // Heating temperature follows the same 25 default and 254 rule as cooling.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 7;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.AC_auto_temp)
                {
                    // Auto temperature follows the same 25 default and 254 rule.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 8;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.AC_rise_temp)
                {
                    // The rise and decrease steps default to 1, unlike the FH rise and decrease
                    // codes below, which default to 25.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 9;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.AC_decrese_temp)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 10;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Lock_AC)
                {
                    // Lock AC defaults to 1 without an explicit value.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 12;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.AC_dry_temp)
                {
                    // Dry temperature follows the same 25 default and 254 rule.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 19;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_power)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 20;
                    // An explicit value is stored as given, unlike AC power above, which reduces
                    // it to 0 or 1.
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 1;
                    }
                    // When neither a value nor ON/OFF is given, FH power defaults to Param2 = 1.
                    if (!isSetParam1 && TargetValueEnumTmp != TargetValueEnum.OFF && TargetValueEnumTmp != TargetValueEnum.ON) cmd.Param2 = 1;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_mode)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 21;
                    // FH mode defaults to 1.
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_rise_temp)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 22;
                    // FH rise and decrease default to 25 and take no 254 override.
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_decrese_temp)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 23;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_normal_temp)
                {
                    // The FH temperature codes below share the 25 default and the 254 rule.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 25;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_day_temp)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 26;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_night_temp)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 27;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_away_temp)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 28;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 25;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(device.DeviceType) && Param2 == 254)
                    {
                        cmd.Param2 = 254;
                    }
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_status)
                {
                    // Button controls put the button number in Param2 and the value in Param3;
                    // Param4 is not written here, so it keeps its earlier value.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 17;
                    cmd.Param2 = ChannelNum;//按键号
                    if (isSetParam1) cmd.Param3 = (byte)Param1;
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param3 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param3 = 1;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_status_AllKey)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 17;
                    // The AllKey variant writes 255 in place of the button number.
                    cmd.Param2 = 255;
                    if (isSetParam1) cmd.Param3 = (byte)Param1;
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param3 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param3 = 1;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Lock_key_of_panel)
                {
                    // Panel key lock takes only the ON/OFF value; isSetParam1 and the Param1
                    // argument are ignored, and None leaves Param2 unchanged.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 2;
                    if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                    else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 1;
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button)
                {
                    // Control code 18 uses the same button-number and value layout as code 17
                    // above.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 18;
                    cmd.Param2 = ChannelNum;//按键号
                    if (isSetParam1) cmd.Param3 = (byte)Param1;
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param3 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param3 = 1;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_AllKey)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 18;
                    cmd.Param2 = 255;//按键号
                    if (isSetParam1) cmd.Param3 = (byte)Param1;
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param3 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param3 = 1;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Shield_button)
                {
                    // Code 15 uses the same button-number and value layout.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 15;
                    cmd.Param2 = ChannelNum;
                    if (isSetParam1) cmd.Param3 = (byte)Param1;
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param3 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param3 = 1;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Shield_button_AllKey)
                {
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 15;
                    cmd.Param2 = 255;
                    if (isSetParam1) cmd.Param3 = (byte)Param1;
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param3 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param3 = 1;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.FH_work_mode)
                {
                    // FH work mode defaults to 1.
                    cmd.Type = CommonEnum.PanelTargetType.ACPageTarget; cmd.Param1 = 31;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                    cmd.Param3 = ChannelNum; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.LCD_LEDSleep)
                {
                    // Type 112 with Param1 1. The Param1 argument is used as Param2 only inside
                    // 1–32, anything else falls back to 1; the level then goes to both Param3 and
                    // Param4, so ON gives 100 and 100.
                    cmd.Type = 112; cmd.Param1 = 1;
                    if (Param1 >= 1 && Param1 <= 32) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                    if (isSetParam1)
                    {
                        // With an explicit value the level comes from the Param2 argument, since
                        // the Param1 argument was already used above.
                        cmd.Param3 = (byte)Param2;
                        cmd.Param4 = (byte)Param2;
                    }
                    else
                    {
                        if (TargetValueEnumTmp == ControlTargets.TargetValueEnum.OFF)
                        {
                            cmd.Param3 = 0;
                            cmd.Param4 = 0;
                        }
                        else if (TargetValueEnumTmp == ControlTargets.TargetValueEnum.ON)
                        {
                            cmd.Param3 = 100;
                            cmd.Param4 = 100;
                        }
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.BroadcastChannel)
                {
                    // Channel target with Param1 fixed at 255; ON sets 100, OFF 0, or the explicit
                    // value.
                    cmd.Type = CommonEnum.PanelTargetType.ChannelTarget; cmd.Param1 = 255;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                    else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 100;
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.SensorBasic_UV)
                {
                    // Convert.ToByte throws OverflowException for a Param1 argument outside 0–255.
                    // As in the LCD case, the explicit value comes from the Param2 argument; ON
                    // gives 255.
                    cmd.Type = CommonEnum.PanelTargetType.SwitchTarget; cmd.Param1 = Convert.ToByte(Param1);
                    if (isSetParam1) cmd.Param2 = (byte)Param2;
                    else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                    else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 255;
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.BroadcastScene)
                {
                    // Scene target with Param1 255 and the scene number in Param2; Convert.ToByte
                    // throws for a Param1 argument outside 0–255.
                    cmd.Type = CommonEnum.PanelTargetType.SceneTarget; cmd.Param1 = 255; cmd.Param2 = Convert.ToByte(Param1);
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.Altevo_Scene_Panel)
                {
                    // Does nothing unless the owner's type is in the listed dry-contact group and
                    // the function is a gateway scene; then Type 117 is built with the same layout
                    // as a gateway scene target.
                    if (device != null && DryContactDeviceType.DryContactWithNewTargetTypeAlteVoScenePanel.Contains(device.DeviceType))
                    {
                        if (FunctionTmp != null && FunctionTmp is GateWayCommon.sceneObj)
                        {
                            cmd.Type = 117; cmd.Param1 = Convert.ToByte(ControlCommonFunction.IsNumStringMode(((GateWayCommon.sceneObj)FunctionTmp).group, 1, 255, null, false, false));
                            // A SceneNo above 255 leaves Param2 unchanged instead of overflowing.
                            if (((GateWayCommon.sceneObj)FunctionTmp).SceneNo <= 255) cmd.Param2 = Convert.ToByte(((GateWayCommon.sceneObj)FunctionTmp).SceneNo);
                            cmd.Param3 = 0; cmd.Param4 = 0;
                        }
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.LightSequence)
                {
                    // In the default unchecked context the (byte) casts keep only the low 8 bits,
                    // so an argument of 257 is stored as 1.
                    cmd.Type = CommonEnum.PanelTargetType.LightSequenceTarget; cmd.Param1 = (byte)Param1; cmd.Param2 = (byte)Param2;
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }

                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.MusicSource)
                {
                    // Source targets put a sub-command in Param1 (1 to 8 in the branches below)
                    // and its value in Param2.
                    cmd.Type = CommonEnum.PanelTargetType.SourceTarget; cmd.Param1 = 1;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                }

                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.PlayMode)//先播放列表还是随机 
                {
                    cmd.Type = CommonEnum.PanelTargetType.SourceTarget; cmd.Param1 = 2;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else cmd.Param2 = 1;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.PlayListOrChannel)//播放列表
                {
                    // Play list or channel uses sub-command 3 and defaults to 1.
                    cmd.Type = CommonEnum.PanelTargetType.SourceTarget;
                    cmd.Param1 = 3;
                    if (isSetParam1)
                    {
                        cmd.Param2 = (byte)Param1;
                        // Param3 is filled from the Param2 argument only when the chosen value is
                        // 3 or 6; otherwise it keeps its earlier value.
                        if (cmd.Param2 == 3 || cmd.Param2 == 6) cmd.Param3 = (byte)Param2;
                    }
                    else cmd.Param2 = 1;
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.PlayControl)
                {
                    cmd.Type = CommonEnum.PanelTargetType.SourceTarget;
                    cmd.Param1 = 4;
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else
                    {
                        // Without an explicit value, OFF gives 4 and ON gives 3.
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 4;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 3;

                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.VolumeControl)
                {
                    cmd.Type = CommonEnum.PanelTargetType.SourceTarget;
                    cmd.Param1 = 5;
                    if (isSetParam1)
                    {
                        cmd.Param2 = (byte)Param1;
                        // Values 2 and 3 carry the Param2 argument in Param3; any other value
                        // fixes Param3 at 3 and carries it in Param4. Without an explicit value,
                        // Param2 1 and Param3 3 are used, with Param4 79 for OFF and 19 for ON.
                        if (cmd.Param2 == 2 || cmd.Param2 == 3) { cmd.Param3 = (byte)Param2; }
                        else
                        {
                            cmd.Param3 = 3; cmd.Param4 = (byte)Param2;
                        }
                    }
                    else
                    {
                        cmd.Param2 = 1; cmd.Param3 = 3;
                        if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param4 = 79;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param4 = 19;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.SpecifySong)
                {
                    cmd.Type = CommonEnum.PanelTargetType.SourceTarget;
                    cmd.Param1 = 6;
                    if (isSetParam1)
                    {
                        cmd.Param2 = (byte)Param1;
                        // The Param2 argument is split high byte first over Param3 and Param4, so
                        // 300 gives 1 and 44. Values outside 0–65535 make Convert.ToByte throw
                        // OverflowException.
                        cmd.Param3 = Convert.ToByte(Param2 / 256);
                        cmd.Param4 = Convert.ToByte(Param2 % 256);
                    }
                    else
                    {
                        cmd.Param2 = 1; cmd.Param3 = 0; cmd.Param4 = 1;
                    }
                }
                else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.SourcePlay || PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.BroadcastPlay)
                {
                    cmd.Type = CommonEnum.PanelTargetType.SourceTarget;
                    // SourcePlay and BroadcastPlay share this layout and differ only in Param1, 7
                    // or 8; without an explicit value they default to 64, 0 and 1.
                    if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.SourcePlay) cmd.Param1 = 7;
                    else if (PanelControEnumTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.BroadcastPlay) cmd.Param1 = 8;
                    if (isSetParam1)
                    {
                        cmd.Param2 = (byte)Param1;
                        cmd.Param3 = Convert.ToByte(Param2 / 256);
                        cmd.Param4 = Convert.ToByte(Param2 % 256);
                    }
                    else
                    {
                        cmd.Param2 = 64; cmd.Param3 = 0; cmd.Param4 = 1;
                    }
                }
                #endregion
            }
            else
            {
                #region 以功能区分的动作
                // Order matters: LogicLight is tested inside the LightBasic branch before the
                // general light cases, and each later branch is reached only when all earlier type
                // tests failed.
                if (FunctionTmp is LightBasic)
                {
                    if (FunctionTmp is LogicLight)
                    {
                        // Logic lights become screen batch targets with the channel in Param1 and
                        // Param3 fixed at 1.
                        cmd.Type = CommonEnum.PanelTargetType.ScreenBatchTarget; cmd.Param1 = ChannelNum; cmd.Param3 = 1;//OLD System Type
                        if (isSetParam1) cmd.Param2 = (byte)Param1;
                        else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 100;
                        cmd.Param4 = 0;
                    }
                    else
                    {
                        // DALI and CCT lights under universal control become colour-temperature
                        // targets; the exact form depends on which list holds the owner device's
                        // type.
                        if ((FunctionTmp.Type == CommonEnum.FunctionList.LightDALI || FunctionTmp.Type == CommonEnum.FunctionList.LightCCT) && TargetControlTypeTmp == CommonEnum.TargetControlType.UniversalControl)
                        {
                            if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSetting.Contains(device.DeviceType) || TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(device.DeviceType))
                            {
                                if (isSetParam1)
                                {
                                    // In the first type group an explicit value selects Type 118
                                    // with Param2 2 instead of a colour temperature; without one
                                    // the temperature is fixed at 2000.
                                    cmd.Type = 118;
                                    cmd.Param1 = ChannelNum; cmd.Param2 = 2;
                                    cmd.Param3 = 0; cmd.Param4 = 0;
                                }
                                else
                                {//等色温
                                    cmd.Type = CommonEnum.PanelTargetType.RGBTarget;
                                    cmd.Param1 = 3;//SpecialColorTempSet
                                    cmd.Param2 = ChannelNum;//ChannelID
                                    int temLight = 2000;//色温
                                    // The temperature is split high byte first: 2000 gives Param3
                                    // 7 and Param4 208.
                                    cmd.Param3 = Convert.ToByte(temLight / 256);
                                    cmd.Param4 = Convert.ToByte(temLight % 256);
                                }

                            }
                            else if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSettingAndSpecialTarget.Contains(device.DeviceType))
                            {
                                cmd.Type = CommonEnum.PanelTargetType.RGBTarget;
                                cmd.Param1 = 3;//SpecialColorTempSet
                                cmd.Param2 = ChannelNum;//ChannelID
                                int temLight = 2000;//色温
                                if (isSetParam1)
                                {
                                    // Here an explicit Param1 replaces 2000, so 6500 gives Param3
                                    // 25 and Param4 100; values above 65535 make Convert.ToByte
                                    // throw.
                                    temLight = Param1;
                                }
                                cmd.Param3 = Convert.ToByte(temLight / 256);
                                cmd.Param4 = Convert.ToByte(temLight % 256);
                            }
                            else
                            {
                                cmd.Type = CommonEnum.PanelTargetType.RGBTarget;
                                cmd.Param1 = 3;//SpecialColorTempSet
                                cmd.Param2 = ChannelNum;//ChannelID
                                int temLight = 2000;//色温
                                if (isSetParam1)
                                {
                                    temLight = Param1;
                                }
                                cmd.Param3 = Convert.ToByte(temLight / 256);
                                cmd.Param4 = Convert.ToByte(temLight % 256);
                            }
                        }
                        else
                        {
                            // All other lights become channel targets with the level in Param2: ON
                            // 100, OFF 0, or the explicit value.
                            cmd.Type = CommonEnum.PanelTargetType.ChannelTarget; cmd.Param1 = ChannelNum; cmd.Param3 = 0; cmd.Param4 = 0;
                            if (isSetParam1) cmd.Param2 = (byte)Param1;
                            else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                            else if (TargetValueEnumTmp == TargetValueEnum.ON)
                            {
                                cmd.Param2 = 100;
                            }
                            if (FunctionSourceDevice is EIBConverter)
                            {
                                // For an EIB converter source, the converter object whose Num
                                // equals the light's ChannelLink may override the params: for
                                // ControlType 4, 5, 7 or 8, ON takes the object's Param2, and
                                // Param3 and Param4 always come from the object.
                                EIBConverter.EIBConverterObj temEIB = ((EIBConverter)FunctionSourceDevice).EIBConverterObjLists.Where(p => p.Num == ((LightBasic)FunctionTmp).ChannelLink).FirstOrDefault();
                                if (temEIB != null && (temEIB.ControlType == 4 || temEIB.ControlType == 5 || temEIB.ControlType == 7 || temEIB.ControlType == 8))
                                {
                                    if (TargetValueEnumTmp == TargetValueEnum.ON)
                                    {
                                        cmd.Param2 = temEIB.Param2;
                                    }
                                    cmd.Param3 = temEIB.Param3;
                                    cmd.Param4 = temEIB.Param4;
                                }
                            }
                        }
                    }
                }
                else if (FunctionTmp is FanFunctionBasic)
                {
                    // Fans become channel targets with the same 0/100 level rule as lights.
                    cmd.Type = CommonEnum.PanelTargetType.ChannelTarget; cmd.Param1 = ChannelNum;
                    if (device != null && device is HotelHost && ((FanFunctionBasic)FunctionTmp).HotelHostFanChannelConfig != null && ((FanFunctionBasic)FunctionTmp).HotelHostFanChannelConfig.Count > 0)
                    {
                        // On a HotelHost owner the first HotelHostFanChannelConfig byte replaces
                        // the channel number.
                        cmd.Param1 = ((FanFunctionBasic)FunctionTmp).HotelHostFanChannelConfig[0];
                    }
                    if (isSetParam1) cmd.Param2 = (byte)Param1;
                    else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                    else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 100;
                    cmd.Param3 = 0; cmd.Param4 = 0;

                }
                else if (FunctionTmp is CurtainChannelBasic)
                {
                    cmd.Type = CommonEnum.PanelTargetType.CurtainTarget;
                    if (FunctionTmp.Type == CommonEnum.FunctionList.CurtainRoller || FunctionTmp.Type == CommonEnum.FunctionList.CurtainTrietex || FunctionTmp.Type == CommonEnum.FunctionList.CurtainShutters || FunctionTmp.Type == CommonEnum.FunctionList.DreamCurtain || FunctionTmp.Type == CommonEnum.FunctionList.ShangriLaCurtain)
                    {
                        // Listed motor-type curtains send the channel plus 16 with Param3 0, so
                        // channel 3 is sent as 19. A ChannelNum of 240 or more would exceed 255,
                        // so those keep the plain channel with Param3 1.
                        if (ChannelNum + 16 <= byte.MaxValue)
                        {
                            cmd.Param3 = 0;
                            cmd.Param1 = Convert.ToByte(ChannelNum + 16);//如果是电机窗帘，发送ID+16
                        }
                        else
                        {
                            cmd.Param1 = ChannelNum;//如果是罗拉窗帘，发送ID
                            cmd.Param3 = 1;
                        }
                        if (isSetParam1) cmd.Param2 = (byte)Param1;
                        else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 100;
                        cmd.Param4 = 0;
                    }
                    else
                    {
                        cmd.Param1 = ChannelNum;
                        // Other curtains keep the plain channel with Param3 1 and use 1 for ON and
                        // 2 for OFF.
                        if (isSetParam1) cmd.Param2 = (byte)Param1;
                        else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 2;
                        else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 1;
                        cmd.Param3 = 1; cmd.Param4 = 0;
                    }
                }
                else if (FunctionTmp is LightSceneClass)
                {
                    cmd.Type = CommonEnum.PanelTargetType.SceneTarget;
                    // The scene's ZoneID goes to Param1. OFF sends scene 0, and any other value,
                    // including None, sends the scene number; isSetParam1 is not consulted.
                    if (FunctionTmp is LightSceneClass) cmd.Param1 = ((LightSceneClass)FunctionTmp).ZoneID;
                    if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                    else cmd.Param2 = ChannelNum;
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (FunctionTmp is GateWayCommon.sceneObj)
                {
                    // Gateway scenes pass the group text through
                    // ControlCommonFunction.IsNumStringMode with the bounds 1 and 255 to get
                    // Param1; Param2 is written only when SceneNo is at most 255.
                    cmd.Type = CommonEnum.PanelTargetType.SceneTarget; cmd.Param1 = Convert.ToByte(ControlCommonFunction.IsNumStringMode(((GateWayCommon.sceneObj)FunctionTmp).group, 1, 255, null, false, false));
                    if (((GateWayCommon.sceneObj)FunctionTmp).SceneNo <= 255) cmd.Param2 = Convert.ToByte(((GateWayCommon.sceneObj)FunctionTmp).SceneNo);
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (FunctionTmp is LightSequenceClass)
                {
                    // Sequences put the zone in Param1 and the sequence's channel number in
                    // Param2.
                    cmd.Type = CommonEnum.PanelTargetType.LightSequenceTarget; cmd.Param1 = ((LightSequenceClass)FunctionTmp).ZoneID; cmd.Param2 = ChannelNum;
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (FunctionTmp is UniversalFunction || FunctionTmp is IRCode)
                {
                    // Every universal-switch form below ends with Param3 and Param4 set to 0.
                    cmd.Type = CommonEnum.PanelTargetType.SwitchTarget;
                    // BusToRS232 is tested before the general universal case; it copies its own
                    // Param1 and Param2, and an explicit value then overrides Param2.
                    if (FunctionTmp is BusToRS232)
                    {
                        cmd.Param1 = ((BusToRS232)FunctionTmp).Param1;
                        cmd.Param2 = ((BusToRS232)FunctionTmp).Param2;
                        if (isSetParam1) cmd.Param2 = Convert.ToByte(Param1);
                    }
                    else if (FunctionTmp is SensorBasic.SensorLogic.LogicUVInfo)
                    {
                        cmd.Param1 = ((SensorBasic.SensorLogic.LogicUVInfo)FunctionTmp).ID;
                        // Sensor UV targets use the UV ID; Param2 is set to 255 only for Condition
                        // 1 and otherwise keeps its earlier value.
                        if (((SensorBasic.SensorLogic.LogicUVInfo)FunctionTmp).Condition == 1) cmd.Param2 = 255;
                    }
                    else
                    {
                        cmd.Param1 = ChannelNum;
                        // Universal sequences are numbered LoopID + 200, so loop 3 becomes 203;
                        // Convert.ToByte throws once the sum passes 255.
                        if (FunctionTmp is FourChannelIRSender.UniversalSequence) cmd.Param1 = Convert.ToByte(((UniversalFunction)FunctionTmp).LoopID + 200);
                        // For the listed IR module types Param2 follows the function's
                        // FourChannelIRUVStatus, 1 giving 255 and anything else 0, and the
                        // requested value is ignored.
                        if (HDLIRSenderDeviceType.HDNewIrModuleDeviceTypeLists.Contains(FunctionSourceDevice.DeviceType) && !(FunctionTmp is FourChannelIRSender.UniversalSequence))
                        {
                            if (FunctionTmp is UniversalFunction && ((UniversalFunction)FunctionTmp).FourChannelIRUVStatus == 1)
                                cmd.Param2 = 255;
                            else cmd.Param2 = 0;
                        }
                        else
                        {
                            if (isSetParam1) cmd.Param2 = (byte)Param1;
                            else if (TargetValueEnumTmp == TargetValueEnum.OFF) cmd.Param2 = 0;
                            else if (TargetValueEnumTmp == TargetValueEnum.ON) cmd.Param2 = 255;
                        }
                    }
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                else if (FunctionTmp is FreshAirBasic)
                {
                    if (device != null && device is BusWallapp)
                    {
                        // Fresh-air functions produce a target only for a BusWallapp owner: Type
                        // 116 with Param1 to Param3 set to 1, Param4 left as it was.
                        cmd.Type = 116;
                        cmd.Param1 = 1;
                        cmd.Param2 = 1;
                        cmd.Param3 = 1;
                    }
                }
                else if (FunctionTmp is GateWayCommon.SecurityObject || FunctionTmp is SecurityArea)
                {
                    // Security objects and areas become lock targets with the channel in Param1
                    // and Param2 fixed at 1.
                    cmd.Type = CommonEnum.PanelTargetType.LockTarget; cmd.Param1 = ChannelNum; cmd.Param2 = 1;
                    cmd.Param3 = 0; cmd.Param4 = 0;
                }
                #endregion
            }
        }

        /// <summary>
        /// 在PASTE目标时，对于没有经过转换的能够直接贴上
        /// </summary>
        /// <param name="source"></param>
        /// <param name="PasteTarget"></param>
        /// <returns></returns>
        public static void SetPasteTargetToDevice(ControlTargets source, ControlTargets PasteTarget)
        {
            // Copies PasteTarget's address, both Guids, Type and params into source, the first
            // argument, so source is the object changed. isNeedChangeType, ProjectGuid, ID and
            // ExtendParams stay as they were on source.
            source.SubnetID = PasteTarget.SubnetID;
            source.DeviceID = PasteTarget.DeviceID;
            source.TargetDeviceGuid = PasteTarget.TargetDeviceGuid;
            source.FunctionGuid = PasteTarget.FunctionGuid;
            source.Type = PasteTarget.Type;
            source.Param1 = PasteTarget.Param1;
            source.Param2 = PasteTarget.Param2;
            source.Param3 = PasteTarget.Param3;
            source.Param4 = PasteTarget.Param4;
        }

        /// <summary>
        /// 空调/地暖面板控制的目标码(与 CommonEnum.InvalidFunctionAndTargetAddDefine 的控制码相同)。
        /// The four set temperatures and the up/down pair take the slots the callers read as
        /// set temperature and temperature step (as ControlTargetShort and ControlFHTargetNewShort).
        /// </summary>
        public enum TargetTypeEnmu : byte
        {
            ON_OFF = 3,
            SET_TEMP = 4,
            FAN = 5,
            MODE = 6,
            TEMP_NOW = 7,
            TEMP_RETURN = 8,
            SET_TEMP_STEP = 9,
            SWING = 10,
            OLD_TEMP = 19,
            FH_KEY_TEMPORARY_ON_OFF = 20,
            FH_KEY_USING_MODE = 21,
            FH_KEY_TEMP_UP_DOWN = 22,
            FH_KEY_WORKING_MODE = 23,
            FH_KEY_SETTING_TEMPERATURE = 25,
            FH_KEY_CURRENT_TEMPERATURE = 26,
            FH_KEY_CONSTANT_TEMP = 27,
            FH_KEY_OUTDOOR_TEMPERATURE = 28,
        }

        /// <summary>
        /// 目标值
        /// </summary>
        public enum TargetValueEnum : int
        {
            /// <summary>
            /// Only ON and OFF are tested in SetDefautConrtolTargets; None, or any other value,
            /// leaves each ON/OFF-dependent param at its branch default or at its earlier value.
            /// </summary>
            None = 255,
            ON = 1,
            OFF = 2,
        }
    }
}
