/*
 * Builds the default read and write parameter lists for address entries of a device object, turns
 * a command code and its parameter bytes into a localized description, and converts four raw bytes
 * into a float. Each ReSet method empties an entry's read_para and write_para lists and then calls
 * AddDefaultParam once per parameter name, so AddDefaultParam alone decides each parameter's unit,
 * value, on/off values and group address. AddDefaultAddr creates a new type "1" entry and appends
 * it to the object's attrs. The hint method reads the shared CsConst.TargetControlTypeList and
 * ControlCommonCscont.myLanguageList, so both must be filled before it is called.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using CommonUserControl;
using static DeviceCommon.GateWayCommon;
using myCustonForm;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Shared;
using System.Net.Sockets;
using System.Runtime.CompilerServices;


namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// Rebuilds the parameter lists of a curtain entry according to its type: "1" gets separate
        /// on, off and stop parameters, and "2" gets a combined on_off parameter plus a stop
        /// parameter. Any other type leaves both lists empty.
        /// </summary>
        public static void ReSetCurtainOnOffParam(AddDeviceDBKNXObjects AddDeviceDBKNXObjectsTmp, Addr_listNew tmp, string strDefaultGroupAddress)
        {
            // Both lists are cleared first, so calling a ReSet method again replaces the
            // parameters instead of adding duplicates after the old ones.
            tmp.read_para.Clear();
            tmp.write_para.Clear();

            // For type "1" each command is its own 1-byte parameter, told apart by its value: on
            // is 0, off is 1 and stop is 2. The same three are added to the write list and then to
            // the read list.
            if (tmp.type == "1")
            {
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp, false, strDefaultGroupAddress,true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp, false, strDefaultGroupAddress, true, "1byte", "2");

                // isRead true sends these copies to read_para, so after this block read_para and
                // write_para each hold three entries in the order on, off, stop.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp, true, strDefaultGroupAddress, true, "1byte", "2");

            }
            else if (tmp.type == "2")
            {
                // isSetDefaultValue is false here, so the "1byte" and "1" arguments are ignored.
                // AddDefaultParam keeps unit "1bit" and, because "on_off" contains "off", sets
                // value "0"; for a device whose spk starts with "curtain" it also sets off_value
                // "1" and on_value "0".
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on_off", tmp, false, strDefaultGroupAddress, false, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp, false, strDefaultGroupAddress, true, "1bit", "1");

                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on_off", tmp, true, strDefaultGroupAddress, false, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp, true, strDefaultGroupAddress, true, "1bit", "1");
            }
        }

       
        /// <summary>
        /// Sets up five 2-byte parameters (day, night, away, normal, timer) on both lists, only
        /// when the entry type is "2"; any other type ends with both lists empty.
        /// </summary>
        public static void ReSetFHSet_TempParm(AddDeviceDBKNXObjects AddDeviceDBKNXObjectsTmp, Addr_listNew tmp, string strDefaultGroupAddress)
        {
            tmp.read_para.Clear();
            tmp.write_para.Clear();

            if (tmp.type == "2")
            {
                // The default value is an empty string because isSetDefaultValue is true, so these
                // parameters start with no value and only their unit is fixed.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "day", tmp, false, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "night", tmp, false, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "away", tmp, false, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "normal", tmp, false, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "timer", tmp, false, strDefaultGroupAddress, true, "2byte", "");

                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "day", tmp, true, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "night", tmp, true, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "away", tmp, true, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "normal", tmp, true, strDefaultGroupAddress, true, "2byte", "");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "timer", tmp, true, strDefaultGroupAddress, true, "2byte", "");
            }
        }


        /// <summary>
        /// For a type "2" entry, creates r, g and b 1-byte parameters with value "1" on both lists;
        /// other types end with empty lists.
        /// </summary>
        public static void ReSetRGBParam(AddDeviceDBKNXObjects AddDeviceDBKNXObjectsTmp, Addr_listNew tmp, string strDefaultGroupAddress)
        {
            tmp.read_para.Clear();
            tmp.write_para.Clear();

            if (tmp.type == "2")
            {
                // The three channels are added in r, g, b order, write list first, and the read
                // list repeats the same order.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "r", tmp, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "g", tmp, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "b", tmp, false, strDefaultGroupAddress, true, "1byte", "1");

                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "r", tmp, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "g", tmp, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "b", tmp, true, strDefaultGroupAddress, true, "1byte", "1");
            }
        }


        /// <summary>
        /// Rebuilds an RGB entry's lists: type "2" gets r, g and b channels at value "0", and every
        /// other type, "1" included, gets plain on and off parameters instead.
        /// </summary>
        public static void ReSetRGBOn_OffParam(AddDeviceDBKNXObjects AddDeviceDBKNXObjectsTmp, Addr_listNew tmp, string strDefaultGroupAddress)
        {
            tmp.read_para.Clear();
            tmp.write_para.Clear();


            if (tmp.type == "2")
            {
                // Same channel layout as ReSetRGBParam, but every channel starts at "0" instead of
                // "1".
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "r", tmp, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "g", tmp, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "b", tmp, false, strDefaultGroupAddress, true, "1byte", "0");

                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "r", tmp, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "g", tmp, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "b", tmp, true, strDefaultGroupAddress, true, "1byte", "0");
            }
            else
            {
                // With isSetDefaultValue false the passed unit and value are dropped: both
                // parameters end up "1bit", with on at value "1" and off at value "0", because
                // AddDefaultParam gives "0" to any name containing "off".
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp, false,strDefaultGroupAddress, false, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp, false, strDefaultGroupAddress, false, "1byte", "1");

                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp, true,strDefaultGroupAddress, false, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp, true, strDefaultGroupAddress, false, "1byte", "1");
            }

        }


        /// <summary>
        /// Creates a named type "1" address entry, registers the default group address on both its
        /// read and write group lists, appends the entry to temp.attrs and returns it so the caller
        /// can fill in more.
        /// </summary>
        public static Addr_listNew AddDefaultAddr(string strName, string strDefaultGroupAddress,AddDeviceDBKNXObjects temp)
        {
            Addr_listNew tmpAddr_listNew = new Addr_listNew();
            // type was just set to "1", so the check below always passes and the group address
            // step depends only on strDefaultGroupAddress.
            tmpAddr_listNew.type = "1";
            tmpAddr_listNew.name = strName;
            if (tmpAddr_listNew.type == "1")
            {
                // Only null and "" are skipped here; a whitespace-only address still goes to
                // GetKNXGroupAddressAsHex, unlike AddDefaultParam, which trims before checking.
                if (strDefaultGroupAddress != null && strDefaultGroupAddress != "")
                {
                    string groupaddress = GetKNXGroupAddressAsHex(strDefaultGroupAddress);
                    // The Contains checks add the converted address once to each list, even if the
                    // same address arrives twice.
                    if (!tmpAddr_listNew.read_group_addr.Contains(groupaddress))
                        tmpAddr_listNew.read_group_addr.Add(groupaddress);
                    if (!tmpAddr_listNew.write_group_addr.Contains(groupaddress))
                        tmpAddr_listNew.write_group_addr.Add(groupaddress);
                }
            }
            // The entry is added to attrs before it is returned, so the caller must not add it a
            // second time.
            temp.attrs.Add(tmpAddr_listNew);
            return tmpAddr_listNew;
        }


        /// <summary>
        /// Creates one parameter and adds it to the entry's read list when isRead is true, else to
        /// its write list. The unit and value come from the name unless isSetDefaultValue is true,
        /// and a group address is attached only for type "2" entries.
        /// </summary>
        public static void AddDefaultParam(AddDeviceDBKNXObjects AddDeviceDBKNXObjects, string strName, Addr_listNew tmp, bool isRead, string strDefaultGroupAddress, bool isSetDefaultValue = false, string DefaultUnit = "1byte", string defaulvalue = "1")
        {
            knxAddressParam tmpknxAddressParam = new knxAddressParam();
            tmpknxAddressParam.name = strName;
            // Starting defaults: a 1-bit parameter with value "1". The steps below may override
            // them in order: name-based off value, curtain on/off swap, then the caller's unit and
            // value.
            tmpknxAddressParam.unit = "1bit";
            tmpknxAddressParam.value = "1";
            // The off test is a substring match, so "off" and "on_off" both get "0", as do the
            // exact names "up" and "false". For example, "on" stays "1" and "stop" stays "1".
            if (strName.Contains("off") || strName == "up" || strName == "false")
                tmpknxAddressParam.value = "0";
            // The device's spk is read only when the name is exactly "on_off" and the type is "2",
            // because the && checks stop at the first false test. For curtains this reverses the
            // usual mapping, so on is sent as 0 and off as 1.
            if (strName == "on_off" && tmp.type == "2" && AddDeviceDBKNXObjects.spk.StartsWith("curtain"))
            {
                tmpknxAddressParam.off_value = "1";       // 窗帘值得特殊处理
                tmpknxAddressParam.on_value = "0";
            }
            // When true, DefaultUnit and defaulvalue replace both the unit and the name-based
            // value, including the "0" given to off names. For example, ReSetCurtainOnOffParam's
            // "off" with "1byte"/"1" ends with value "1", not "0".
            if (isSetDefaultValue)      // 要不要設置默認值
            {
                tmpknxAddressParam.unit = DefaultUnit;
                tmpknxAddressParam.value = defaulvalue;
            }
            // A null, empty or whitespace-only address attaches nothing, and the parameter still
            // gets added to its list below.
            if (strDefaultGroupAddress != null && strDefaultGroupAddress.Trim() != "")
            {
                string groupaddress = GetKNXGroupAddressAsHex(strDefaultGroupAddress);
                // Only type "2" entries store the group address on each parameter. Type "1"
                // entries keep their addresses on the entry itself, as AddDefaultAddr shows.
                if (tmp.type == "2")
                {
                    if (!tmpknxAddressParam.group_addr.Contains(groupaddress)) tmpknxAddressParam.group_addr.Add(groupaddress);
                }
            }
            // The caller decides the list, and the ReSet methods add each name to write_para first
            // and then to read_para.
            if (isRead)
            {
                tmp.read_para.Add(tmpknxAddressParam);
            }
            else
            {
                tmp.write_para.Add(tmpknxAddressParam);
            }
        }


        #region 取得命令的解釋
        /// <summary>
        /// 取得命令的解釋
        /// </summary>
        public static string GetHintDescriptionForCommands(int CommandHex, byte bParam1, byte bParam2, byte bParam3, byte bParam4, byte bExtraDataLength = 0)
        {
            // Stays empty for command codes not listed below. Most cases fill it with a base label
            // and then append parameter details.
            string strRet = "";
            int iTmp;
            // Any exception is swallowed and whatever strRet holds at that point is returned. If a
            // lookup on a case's first line fails, the result is "". If the second line fails, the
            // base label is kept, because += builds the whole string before it assigns.
            try
            {
                // The case groups use two label sources: entries from
                // CsConst.TargetControlTypeList found by KeyFunType, or fixed indexes into
                // myLanguageList. Each label is followed by bParam values, for example "<label>
                // <area>-1; <channel>-5".
                switch (CommandHex)
                {
                    case 0x0002:
                        // FirstOrDefault returns null when no entry has this KeyFunType, and
                        // reading strCurrent then throws, which the catch turns into an empty
                        // result.
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 85).FirstOrDefault().strCurrent;
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1458].CurrentDisplay + "-" + bParam1.ToString() + "; " + CommonUserControl.ControlCommonCscont.myLanguageList[1459].CurrentDisplay + "-" + bParam2.ToString();
                        break;
                    case 0x001A:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 86).FirstOrDefault().strCurrent;
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1458].CurrentDisplay + "-" + bParam1.ToString() + "; " + CommonUserControl.ControlCommonCscont.myLanguageList[1575].CurrentDisplay + "-" + bParam2.ToString();
                        break;
                    case 0xE01C:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 88).FirstOrDefault().strCurrent;
                        // The modulo makes both 1 and 255 pick label 114 (255 % 254 = 1); 0, 254
                        // and every other value pick label 115.
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[818].CurrentDisplay + "-" + bParam1.ToString() + "; " + (bParam2 % 254 == 1 ? CommonUserControl.ControlCommonCscont.myLanguageList[114].CurrentDisplay : CommonUserControl.ControlCommonCscont.myLanguageList[115].CurrentDisplay);
                        break;
                    case 0x0031:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 89).FirstOrDefault().strCurrent;
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[172].CurrentDisplay + "-" + bParam1.ToString() + ";" + CommonUserControl.ControlCommonCscont.myLanguageList[558].CurrentDisplay + "-" + bParam2.ToString();
                        break;
                    case 0xE0E0:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 92).FirstOrDefault().strCurrent;
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1576].CurrentDisplay + "-" + bParam1.ToString();
                        // 0x11 (17) means bParam2 is a percentage. For any other bParam1, only
                        // bParam2 values 0, 1 and 2 add a state label, and any other value adds
                        // nothing.
                        if (bParam1 == 0x11)
                            strRet += ";" + CommonUserControl.ControlCommonCscont.myLanguageList[788].CurrentDisplay + bParam2.ToString() + "%";
                        else
                        {
                            if (bParam2 == 0) strRet += ";" + CommonUserControl.ControlCommonCscont.myLanguageList[246].CurrentDisplay;              //关 
                            else if (bParam2 == 1) strRet += ";" + CommonUserControl.ControlCommonCscont.myLanguageList[4].CurrentDisplay;          //打开
                            else if (bParam2 == 2) strRet += ";" + CommonUserControl.ControlCommonCscont.myLanguageList[3].CurrentDisplay;           //切换
                        }
                        break;
                    case 0xE3D4:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 94).FirstOrDefault().strCurrent;
                        break;
                    case 0xE3D8:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 95).FirstOrDefault().strCurrent;
                        // The panel-control cases pass their four parameters and the extra data
                        // length on to GetFurtherPanelControlHintFromParames, which appends its
                        // text to the base label.
                        strRet += GetFurtherPanelControlHintFromParames(bParam1, bParam2, bParam3, bParam4, bExtraDataLength);
                        break;
                    case 0x011E:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 102).FirstOrDefault().strCurrent;
                        break;
                    case 0x0218:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 103).FirstOrDefault().strCurrent;
                        break;
                    case 0x16A4:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 104).FirstOrDefault().strCurrent;
                        break;
                    case 0xDB90:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 108).FirstOrDefault().strCurrent;
                        break;
                    case 0x3037:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 109).FirstOrDefault().strCurrent;
                        break;
                    case 0x3051:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 110).FirstOrDefault().strCurrent;
                        break;

                    case 0x0003:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1825].CurrentDisplay;
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1458].CurrentDisplay + "-" + bParam1.ToString() + "; " + CommonUserControl.ControlCommonCscont.myLanguageList[1459].CurrentDisplay + "-" + bParam2.ToString();
                        break;
                    case 0x001B:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1826].CurrentDisplay;
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1458].CurrentDisplay + "-" + bParam1.ToString() + "; " + CommonUserControl.ControlCommonCscont.myLanguageList[1575].CurrentDisplay + "-" + bParam2.ToString();
                        break;
                    case 0xE01D:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1831].CurrentDisplay;
                        // Unlike 0xE01C, only the exact value 255 picks label 114; 1 and
                        // everything else pick 115.
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[818].CurrentDisplay + "-" + bParam1.ToString() + "; " + (bParam2 == 255 ? CommonUserControl.ControlCommonCscont.myLanguageList[114].CurrentDisplay : CommonUserControl.ControlCommonCscont.myLanguageList[115].CurrentDisplay);    //打开/关闭
                        break;
                    case 0x0032:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1832].CurrentDisplay;
                        // The second value shown comes from bParam3, not bParam2, and the first
                        // label is index 112, where 0x0031 uses 172.
                        strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[112].CurrentDisplay + "-" + bParam1.ToString() + ";" + CommonUserControl.ControlCommonCscont.myLanguageList[558].CurrentDisplay + "-" + bParam3.ToString();
                        break;
                    case 0xE3E1:
                        {
                            strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1833].CurrentDisplay;
                            strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1576].CurrentDisplay + "-" + bParam1.ToString();
                            // bParam1 ranges choose how bParam2 is shown: 17–32 as a value after
                            // label 788, and 33–64 as a value after label 1077. Outside both
                            // ranges, bParam2 1 and 2 get their own labels and every other value
                            // falls back to label 246.
                            if (bParam1 >= 17 && bParam1 <= 32)
                                strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[788].CurrentDisplay + "-" + bParam2.ToString();
                            else if (bParam1 >= 33 && bParam1 <= 64)
                                strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1077].CurrentDisplay + "-" + bParam2.ToString();
                            else
                            {
                                if (bParam2 == 0x1)
                                    strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[1156].CurrentDisplay;//可变暗
                                else if (bParam2 == 0x2)
                                    strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[3].CurrentDisplay;//可切换
                                else
                                    strRet += " " + CommonUserControl.ControlCommonCscont.myLanguageList[246].CurrentDisplay;//关
                            }

                        }
                        break;
                    case 0xE3D9:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1834].CurrentDisplay;
                        strRet += GetFurtherPanelControlHintFromParames(bParam1, bParam2, bParam3, bParam4, bExtraDataLength);
                        break;
                    case 0x011F:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1835].CurrentDisplay;
                        break;
                    case 0x0219:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1836].CurrentDisplay;
                        break;
                    case 0x16A5:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1837].CurrentDisplay;
                        break;
                    case 0xDB91:
                        // These three codes reuse the same KeyFunType entries (108, 109, 110) as
                        // 0xDB90, 0x3037 and 0x3051, so each pair shows the same text.
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 108).FirstOrDefault().strCurrent;
                        break;
                    case 0x3038:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 109).FirstOrDefault().strCurrent;
                        break;
                    case 0x3052:
                        strRet = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == 110).FirstOrDefault().strCurrent;
                        break;

                    case 0x000C:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2256].CurrentDisplay;
                        break;
                    case 0xE014:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2257].CurrentDisplay;
                        break;
                    case 0x0033:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2258].CurrentDisplay;
                        break;
                    case 0xE018:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2259].CurrentDisplay;
                        break;
                    case 0xE3E2:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2260].CurrentDisplay;
                        break;
                    case 0xE3DA:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2261].CurrentDisplay;
                        // This case and 0xE3DB pass 0 as the extra data length instead of
                        // bExtraDataLength.
                        strRet += GetFurtherPanelControlHintFromParames(bParam1, bParam2, bParam3, bParam4, 0);
                        break;
                    case 0x0104:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2262].CurrentDisplay;
                        break;
                    case 0x021A:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2263].CurrentDisplay;
                        break;
                    case 0xE3E7:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2264].CurrentDisplay;
                        break;

                    case 0x000D:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2265].CurrentDisplay;
                        break;
                    case 0xE015:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2266].CurrentDisplay;
                        break;
                    case 0x0034:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2267].CurrentDisplay;
                        break;
                    case 0xE019:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2268].CurrentDisplay;
                        break;
                    case 0xE3E3:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2269].CurrentDisplay;
                        break;
                    case 0xE3DB:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay;
                        strRet += GetFurtherPanelControlHintFromParames(bParam1, bParam2, bParam3, bParam4, 0);
                        break;
                    case 0x0105:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2270].CurrentDisplay;
                        break;
                    case 0x021B:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2271].CurrentDisplay;
                        break;
                    case 0xE3E8:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2272].CurrentDisplay;
                        break;

                    case 0xE3E5:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2273].CurrentDisplay;
                        break;
                    case 0xDA44:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2274].CurrentDisplay;
                        break;
                    case 0x000E:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[222].CurrentDisplay;
                        break;
                    case 0x000F:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1838].CurrentDisplay;
                        break;
                    case 0xEFFF:
                        strRet = CommonUserControl.ControlCommonCscont.myLanguageList[2275].CurrentDisplay;
                        break;

                    case 0xE441:
                        {
                            // bParam3 is the high byte and bParam4 the low byte of a 16-bit
                            // number. For example, 0x01 and 0x2C give 256 + 44 = 300.
                            iTmp= bParam3 * 0x100 + bParam4;
                            // bParam1 0–7 chooses the label placed before the number, and 6 and 7
                            // share label 1829. A bParam1 above 7 leaves the result empty.
                            if (bParam1 == 0) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1827].CurrentDisplay + " " + iTmp.ToString();
                            else if (bParam1 == 1) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[199].CurrentDisplay + " " + iTmp.ToString();
                            else if (bParam1 == 2) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1772].CurrentDisplay + " " + iTmp.ToString();
                            else if (bParam1 == 3) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1771].CurrentDisplay + " " + iTmp.ToString();
                            else if (bParam1 == 4) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1828].CurrentDisplay + " " + iTmp.ToString();
                            else if (bParam1 == 5) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[845].CurrentDisplay + " " + iTmp.ToString();
                            else if (bParam1 == 6) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1829].CurrentDisplay + " " + iTmp.ToString();
                            else if (bParam1 == 7) strRet = CommonUserControl.ControlCommonCscont.myLanguageList[1829].CurrentDisplay + " " + iTmp.ToString();
                        }
                        break;
                    default:
                        break;
                }

            }
            catch
            {
            }
            // The return sits outside the try, so callers always get a string, possibly empty, and
            // never an exception.
            return strRet;
        }
        #endregion

        #region  byte 二进制数据byte[]转换成单精度型浮点数float
        /// <summary>
        /// byte 二进制数据byte[]转换成单精度型浮点数float
        /// </summary>
        /// <param name="bResponse"></param>
        /// <returns></returns>
        public static float ByteToFloat(byte[] bResponse)
        {
            // Any length other than exactly 4 returns 0, which cannot be told apart from a real
            // 0.0f. A null array throws when Length is read, before this check.
            if (bResponse.Length < 4 || bResponse.Length > 4)
            {
                return 0;
            }
            else
            {
                // BitConverter reads the bytes in the machine's own byte order. On a little-endian
                // machine { 0x00, 0x00, 0x80, 0x3F } gives 1.0f, so big-endian data must be
                // reversed before the call.
                return BitConverter.ToSingle(bResponse, 0);
            }
        }
        #endregion
    }//end of class CommonFunction
}//enf of namespace
