/*
 * Decodes one property reply from a panel device into this panel's in-memory settings. ReadInfo
 * sends arayTmp with command 0x2F02 through HDLUDP.AddBufToSndList; when that returns true, it
 * reads the reply back out of the same buffer, with payload fields starting at offset 29. The
 * branch taken depends first on isNeedCheckMore, then on the runtime type of temp (LightBasic,
 * CurtainChannelBasic, ButtonBasic, PanelAC, PanelFH, MusicPanel, PanelFreshAir or
 * OtherPageFunction), and, when temp is null, on bytLargeType, bytSmallType and bytPropertieType.
 * Most branches copy reply bytes into fields, set the matching isSave flag to false, and
 * substitute fixed values when isReadDefaultConfig is true. The method returns false only when the
 * first send does not return true; property types it does not recognise leave the model unchanged
 * and still return true.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Timers;

namespace DeviceCommon
{
    public partial class TorrivioMultiFunction : PanelBasic
    {
        /// <summary>
        /// 读取所有的状态，为序列化加的
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="arayTmp"></param>
        /// <param name="bytLargeType"></param>
        /// <param name="bytSmallType"></param>
        /// <param name="bytPropertieType"></param>
        /// <param name="isNeedCheckMore"></param>
        /// <param name="bytTmp"></param>
        public bool ReadInfo(FunctionBasic temp, byte[] arayTmp, byte bytLargeType, byte bytSmallType, byte bytPropertieType, bool isNeedCheckMore = false, byte bytTmp = 0)
        {
            // reVal is never changed after this line, so every path that gets past the send
            // returns true, and the two early returns of false are the only other outcome.
            bool reVal = true;
            // isNeedCheckMore selects between two request forms. This branch passes five leading
            // bytes of arayTmp to the send call and decodes only panel-wide property types 0x2B
            // and 0x33. The else branch passes four bytes and handles everything else, including
            // every per-function read through temp.
            if (isNeedCheckMore == true)
            {
                // arayTmp is passed by ref, and the code below reads reply bytes from it, so after
                // a true return the buffer holds the device's reply. The arguments arayTmp[0] to
                // arayTmp[4] are evaluated before the call, so they come from the outgoing request
                // bytes.
                if (HDLUDP.AddBufToSndList(ref arayTmp, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3], arayTmp[4]) == true)
                {
                    //处理自定义的读取处理
                    #region
                    if (bytLargeType == 0 && bytSmallType == 0)
                    {
                        // Only property types 0x2B and 0x33 are decoded on this path. Any other
                        // type still sends the request, waits and returns true without changing
                        // state.
                        if (bytPropertieType == 0x2B)
                        {
                            //氛围灯
                            if (arayTmp[29] == 0xff)
                            {
                                //默认
                                MoodLight.DefaultLightColor.bytIndex = arayTmp[29];
                                // An index byte of 0xFF marks the default colour rather than a
                                // step. Its R, G and B values come from offsets 30 to 32 and its
                                // time is forced to 0, so byte 33 is ignored and nothing is
                                // appended to the step table.
                                MoodLight.DefaultLightColor.bytR = arayTmp[30];
                                MoodLight.DefaultLightColor.bytG = arayTmp[31];
                                MoodLight.DefaultLightColor.bytB = arayTmp[32];
                                MoodLight.DefaultLightColor.bytTime = 0;
                            }
                            else
                            {
                                // Any other index becomes a new step appended to
                                // MoodLightStepTable. The table is not cleared here, so reading
                                // the same index twice yields two entries with that index, and the
                                // table keeps the order of the reads.
                                MoodLightStepObj item = new MoodLightStepObj();
                                item.bytIndex = arayTmp[29];
                                item.bytR = arayTmp[30];
                                item.bytG = arayTmp[31];
                                item.bytB = arayTmp[32];
                                item.bytTime = arayTmp[33];
                                MoodLight.MoodLightStepTable.Add(item);
                            }
                        }
                        else if (bytPropertieType == 0x33)
                        {
                            //读指定页的
                            DragInfo tmpObj = new DragInfo();
                            // Page layout read here: page ID at 29, page enable at 30, eight icon
                            // bytes at 31 to 38, then a 20-byte name at 39 to 58. The reply must
                            // therefore be at least 59 bytes long, or Array.Copy throws.
                            tmpObj.PageID = arayTmp[29];
                            tmpObj.PageEnable = arayTmp[30];
                            tmpObj.DragIconInfo.Clear();
                            // DragIconInfo is cleared first so the fresh DragInfo holds exactly
                            // eight icon bytes. For i = 7 the index is 0x1f + 7 = 38, the last
                            // byte before the name.
                            for (int i = 0; i < 8; ++i)
                            {
                                tmpObj.DragIconInfo.Add(arayTmp[0x1f + i]);
                            }
                            byte[] tmpArray = new byte[20];
                            Array.Copy(arayTmp, 39, tmpArray, 0, tmpArray.Length);
                            // A name area in which isArrayAll255 reports every byte as 0xFF is
                            // treated as unset and stored as an empty string instead of being
                            // decoded.
                            if (CommonFunction.isArrayAll255(tmpArray) == true)
                            {
                                tmpObj.Name = "";
                            }
                            else
                            {
                                // This name goes through CommonFunction.Byte2String, unlike the
                                // per-function names below, which use Encoding.UTF8. NUL
                                // characters are then stripped from both ends, so a name followed
                                // by zero padding keeps only its text.
                                tmpObj.Name = CommonFunction.Byte2String(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                            }
                            // A page that has just come from the device gets isSavePageDragInfo
                            // false. The object is then appended to myPageDragIconInfoList, which
                            // this method never clears, so the list grows by one entry per read.
                            tmpObj.isSavePageDragInfo = false;
                            myPageDragIconInfoList.Add(tmpObj);
                        }
                    }

                    #endregion
                    // TimeBetwnNext(10, this) runs after each successful exchange on both paths,
                    // and after the nested queries further down, before control returns to the
                    // caller.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    // A failed send returns false at once and leaves every field untouched,
                    // because all decoding sits inside the success branch.
                    return false;
                }
            }
            else
            {
                // Same command 0x2F02 as above, but only arayTmp[0] to arayTmp[3] are passed after
                // the buffer. As before, reply fields are read from arayTmp once the call returns
                // true.
                if (HDLUDP.AddBufToSndList(ref arayTmp, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3]) == true)
                {
                    //处理自定义的读取处理
                    #region
                    if (temp != null)
                    {
                        // When temp is given, the branch depends on its runtime type, tested in
                        // this order. The tests form an if-else chain, so an object matching
                        // several types is handled only by the first match, and a temp of any
                        // other type gets no decoding, only the delay at the end.
                        if (temp is LightBasic)
                        {
                            LightBasic myTmpFun = (LightBasic)temp;
                            //灯光处理
                            if (bytPropertieType == 0x00)
                            {
                                // The name flag is cleared before decoding. tmpArray starts at 20
                                // bytes, which covers reply offsets 29 to 48.
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                // Device types in TorrivioMutiFunctionDeviceAddMoreFunction store
                                // light names in 25 bytes, not 20. The reply must cover offsets
                                // 29..53 for them, or Array.Copy throws.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType)) tmpArray = new byte[25];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                // An all-0xFF name block, as reported by isArrayAll255, stands for
                                // no name and becomes an empty string, whichever of the two block
                                // sizes was copied.
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    // The bytes are decoded as UTF-8 and then NUL characters are
                                    // trimmed from both ends. For example, the bytes of "Hall"
                                    // followed by sixteen zero bytes give the name "Hall".
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x08)
                            {
                                // Channel property layout: enable at 29, bound subnet and device
                                // IDs at 30 and 31, function kind at 33 and bound channel at 34.
                                // This branch does not read byte 32.
                                myTmpFun.isSaveChannelPropertie = false;
                                myTmpFun.FunctionEnable = arayTmp[29];
                                myTmpFun.SetBindFunctionSubnetIDAndDeviceID(arayTmp[30], arayTmp[31]);
                                myTmpFun.BindFunctionChannelID = arayTmp[34];
                                // LightDimming is the fallback. A kind byte of 1, 2 or 3 selects
                                // LightSwitch, LightCCT or LightRGB, while 0 or any value above 3
                                // leaves dimming in place.
                                myTmpFun.Type = CommonEnum.FunctionList.LightDimming;
                                if (arayTmp[33] == 1)
                                    myTmpFun.Type = CommonEnum.FunctionList.LightSwitch;
                                else if (arayTmp[33] == 2)
                                    myTmpFun.Type = CommonEnum.FunctionList.LightCCT;
                                else if (arayTmp[33] == 3)
                                    myTmpFun.Type = CommonEnum.FunctionList.LightRGB;
                                // The delay is a big-endian 16-bit value in bytes 35 and 36; for
                                // example, 0x01 and 0x2C give 1 * 256 + 44 = 300. The length test
                                // requires at least 37 bytes, and other device types keep their
                                // previous StairLightAutoCloseDelay.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionLightWithRuntime.Contains(DeviceType) && arayTmp.Length > 36)
                                    myTmpFun.StairLightAutoCloseDelay = arayTmp[35] * 256 + arayTmp[36];
                            }
                            else if (bytPropertieType == 0x0A)
                            {
                                myTmpFun.isSaveIconType = false;
                                // The icon byte is stored first and checked afterwards, so the
                                // range test below works on the value as received.
                                myTmpFun.IconType = arayTmp[29];
                                //判断图标范围
                                if (myTmpFun.IconType > 12)
                                {
                                    // An icon above 12 is replaced by 0, and isSaveIconType is set
                                    // back to true, the opposite of the false a normal read
                                    // leaves. A device value of 13 therefore ends up stored as 0
                                    // with the flag true, while 0 to 12 pass through unchanged.
                                    myTmpFun.IconType = 0;
                                    myTmpFun.isSaveIconType = true;
                                }
                            }
                        }
                        else if (temp is CurtainChannelBasic)
                        {
                            CurtainChannelBasic myTmpFun = (CurtainChannelBasic)temp;
                            // Curtain names always use the 20-byte block at offsets 29 to 48; the
                            // 25-byte size used for some light names does not apply here.
                            if (bytPropertieType == 0x00)
                            {
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x04)
                            {
                                // The layout matches the light channel property: enable at 29,
                                // bound IDs at 30 and 31, kind at 33 and channel at 34.
                                myTmpFun.isSaveChannelPropertie = false;
                                myTmpFun.FunctionEnable = arayTmp[29];
                                myTmpFun.SetBindFunctionSubnetIDAndDeviceID(arayTmp[30], arayTmp[31]);
                                myTmpFun.BindFunctionChannelID = arayTmp[34];
                                // CurtainTrietex is the fallback for a kind byte of 0 or above 5.
                                // Values 1 to 5 select CurtainRoller, CurtainModule,
                                // CurtainShutters, MetalPanelRelayCurtain and DreamCurtain, in
                                // that order.
                                myTmpFun.Type = CommonEnum.FunctionList.CurtainTrietex;
                                if (arayTmp[33] == 1)
                                    myTmpFun.Type = CommonEnum.FunctionList.CurtainRoller;
                                else if (arayTmp[33] == 2)
                                    myTmpFun.Type = CommonEnum.FunctionList.CurtainModule;
                                else if (arayTmp[33] == 3)
                                    myTmpFun.Type = CommonEnum.FunctionList.CurtainShutters;
                                else if (arayTmp[33] == 4)
                                    myTmpFun.Type = CommonEnum.FunctionList.MetalPanelRelayCurtain;
                                else if (arayTmp[33] == 5)
                                    myTmpFun.Type = CommonEnum.FunctionList.DreamCurtain;
                                // For types in TorrivioMutiFunctionDeviceAddMoreFunction with
                                // replies of at least 40 bytes, the single relay entry is rebuilt:
                                // IDs at 35 and 36, channel at 37, and Inversion from bytes 38 and
                                // 39 read little-endian. For example, 0x2C then 0x01 gives 44 + 1
                                // * 256 = 300.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType) && arayTmp.Length > (37 + 2))
                                {
                                    // The list is cleared before the add, so it holds exactly one
                                    // entry when this block has run; when the block is skipped,
                                    // the list keeps its previous contents.
                                    myTmpFun.myMataPanelCurtainRelayChannel.Clear();
                                    PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                    item.SetSubnetIDAndDeviceIDManual(arayTmp[35], arayTmp[36]);
                                    item.ChannelID = arayTmp[37];
                                    item.Inversion = arayTmp[38] + arayTmp[39] * 256;
                                    myTmpFun.myMataPanelCurtainRelayChannel.Add(item);
                                }
                                // StopButtonDisplay is read from byte 40 only for types with the
                                // other page and only when the reply is at least 41 bytes;
                                // otherwise the previous value stays.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                                {
                                    if (arayTmp.Length > 40)
                                    {
                                        myTmpFun.StopButtonDisplay = arayTmp[40];
                                    }
                                }
                            }
                        }
                        else if (temp is ButtonBasic)
                        {
                            ButtonBasic myTmpFun = (ButtonBasic)temp;
                            // Button names follow the same 20-byte rule as the other functions:
                            // offsets 29 to 48, empty when every byte is 0xFF.
                            if (bytPropertieType == 0x00)
                            {
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x08)
                            {
                                // The icon type is taken from byte 29 with no range test, unlike
                                // the LightBasic and OtherPageFunction icons, which are clamped.
                                myTmpFun.IconType = arayTmp[29];
                                myTmpFun.isSaveMetalPanleIconType = false;
                            }
                            else if (bytPropertieType == 0x01)
                            {
                                // Mode comes from byte 29. Mutex is read from byte 30 only when
                                // the reply is at least 31 bytes long, so a shorter reply leaves
                                // the old Mutex in place.
                                myTmpFun.isSaveChannelPropertie = false;
                                myTmpFun.Mode = arayTmp[29];
                                if (arayTmp.Length > 30) myTmpFun.Mutex = arayTmp[30];
                            }
                            else if (bytPropertieType == 0x0E)
                            {
                                // For 0x0E the target type sits at byte 30, not 29; this branch
                                // does not read byte 29.
                                myTmpFun.bytTargetType = arayTmp[30];
                                myTmpFun.isSaveDalviTixPanelSetting = false;
                            }
                            else if (bytPropertieType == 0x0F)
                            {
                                // 0x0F carries two values, channel type at 29 and cycle count at
                                // 30, and the flag it clears is isSaveIconType.
                                myTmpFun.bytChannelType = arayTmp[29];
                                myTmpFun.bytCycleCount = arayTmp[30];
                                myTmpFun.isSaveIconType = false;
                            }
                        }
                        else if (temp is PanelAC)
                        {
                            PanelAC myTmpFun = (PanelAC)temp;
                            // PanelAC names use the same 20-byte block at 29 to 48 with the
                            // all-0xFF empty rule.
                            if (bytPropertieType == 0x00)
                            {
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x01)
                            {
                                myTmpFun.isSaveMode = false;
                                // Byte 29 sets how many choice bytes follow. A value up to 8 means
                                // one byte; above that, value / 8 + 1 bytes, so 8 gives 1, 9 gives
                                // 2, 16 gives 3 and 20 gives 3. Convert.ToByte is safe for any
                                // input byte, since 255 / 8 + 1 = 32.
                                byte currentLength = arayTmp[29];
                                if (currentLength > 8)
                                    currentLength = Convert.ToByte(currentLength / 8 + 1);
                                else
                                    currentLength = 1;
                                // ModeChoose is rebuilt from scratch. In default mode, each of the
                                // computed bytes becomes 0x1F. Otherwise, bytes from offset 30 are
                                // added only while they lie inside the reply, so a 31-byte reply
                                // with a computed count of 3 yields just byte 30.
                                myTmpFun.ModeChoose.Clear();
                                for (int i = 0; i < currentLength; ++i)
                                {
                                    if (isReadDefaultConfig == true)
                                    {
                                        myTmpFun.ModeChoose.Add(0x1f);
                                    }
                                    else
                                    {
                                        if (arayTmp.Length > (30 + i)) myTmpFun.ModeChoose.Add(arayTmp[30 + i]);
                                    }
                                }
                                // After the choice bytes, 5 is always appended. A count of 1 from
                                // the device therefore produces two entries, for example [byte 30,
                                // 5], and a default read with count 1 gives [0x1F, 5].
                                myTmpFun.ModeChoose.Add(5);
                                // For types with extra AC choices, bytes 31 and 32 are also read
                                // as the cool and heat extra choices when the reply is at least 33
                                // bytes. These offsets are fixed and do not shift with the number
                                // of choice bytes read above.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                                {
                                    if (arayTmp.Length > 30 + 2)
                                    {
                                        myTmpFun.CoolModeMoreChoose = arayTmp[30 + 1];
                                        myTmpFun.HeatModeMoreChoose = arayTmp[30 + 2];
                                    }
                                }
                            }
                            else if (bytPropertieType == 0x03)
                            {
                                // The range list is cleared and refilled with exactly two entries,
                                // low then high: bytes 29 and 30 from the device, or 0 and 30 when
                                // the default configuration is being read.
                                myTmpFun.isSaveTemperatureRange = false;
                                myTmpFun.TeamperatureRange.Clear();
                                if (isReadDefaultConfig == true)
                                {
                                    myTmpFun.TeamperatureRange.Add(0);
                                    myTmpFun.TeamperatureRange.Add(30);
                                }
                                else
                                {
                                    myTmpFun.TeamperatureRange.Add(arayTmp[29]);
                                    myTmpFun.TeamperatureRange.Add(arayTmp[30]);
                                }
                            }
                            else if (bytPropertieType == 0x04)
                            {
                                // mySensorInfo is cleared and refilled. Each new entry gets
                                // isSaveSensorInfo false, and no panel-level save flag is changed
                                // by this branch.
                                myTmpFun.mySensorInfo.Clear();
                                // The entry count starts at 1 and is not taken from the reply
                                // here; the default-configuration line below also leaves it at 1.
                                byte bytChanelCount = 1;
                                if (isReadDefaultConfig == true) bytChanelCount = 1;
                                // XSD and XT knob types carry a sensor-type byte at 30 and entries
                                // from 31; XSD reads 8 entries and XT knob reads 1. Each entry is
                                // 4 bytes (enable, subnet, device, channel), so for XSD entry 7
                                // spans offsets 59 to 62 and the reply needs at least 63 bytes.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType) || TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                                {
                                    bytChanelCount = 8;
                                    if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType)) bytChanelCount = 1;
                                    myTmpFun.SensorType = arayTmp[30];
                                    for (byte j = 0; j < bytChanelCount; ++j)
                                    {
                                        PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                        item.ID = j;
                                        // Entries are numbered from 0 through item.ID = j, and the
                                        // address is applied with SetSubnetIDAndDeviceIDManual
                                        // after the channel is set.
                                        item.Enable = arayTmp[31 + j * 4];
                                        byte subnetID = arayTmp[32 + j * 4];
                                        byte deviceID = arayTmp[33 + j * 4];
                                        item.ChannelID = arayTmp[34 + j * 4];
                                        item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                        item.isSaveSensorInfo = false;
                                        myTmpFun.mySensorInfo.Add(item);
                                    }
                                }
                                else
                                {
                                    // All other types read one entry with no sensor-type byte, so
                                    // enable, subnet, device and channel sit at 30 to 33.
                                    for (byte j = 0; j < bytChanelCount; ++j)
                                    {
                                        PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                        item.ID = j;
                                        item.Enable = arayTmp[30 + j * 4];
                                        byte subnetID = arayTmp[31 + j * 4];
                                        byte deviceID = arayTmp[32 + j * 4];
                                        item.ChannelID = arayTmp[33 + j * 4];
                                        item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                        item.isSaveSensorInfo = false;
                                        myTmpFun.mySensorInfo.Add(item);
                                    }
                                }
                            }
                            else if (bytPropertieType == 0x06)
                            {
                                myTmpFun.isSaveFan = false;
                                // Same count rule as the PanelAC mode list: byte 29 up to 8 gives
                                // one byte, otherwise byte 29 / 8 + 1 bytes starting at offset 30.
                                byte currentLength = arayTmp[29];
                                if (currentLength > 8)
                                    currentLength = Convert.ToByte(currentLength / 8 + 1);
                                else
                                    currentLength = 1;
                                myTmpFun.FanSpeedChoose.Clear();
                                for (int i = 0; i < currentLength; ++i)
                                {
                                    if (isReadDefaultConfig == true)
                                    {
                                        // In default mode each computed byte is 15 instead of the
                                        // device value, so a count of 2 gives [15, 15] before the
                                        // trailing entry.
                                        myTmpFun.FanSpeedChoose.Add(15);
                                    }
                                    else
                                    {
                                        if (arayTmp.Length > (30 + i)) myTmpFun.FanSpeedChoose.Add(arayTmp[30 + i]);
                                    }
                                }
                                // 4 is appended after the speed bytes in both modes, and
                                // isSaveSpeedAndModeChoose is cleared as well as isSaveFan.
                                myTmpFun.FanSpeedChoose.Add(4);
                                myTmpFun.isSaveSpeedAndModeChoose = false;
                            }
                            else if (bytPropertieType == 0x07)
                            {
                                myTmpFun.isSavePowerAndSwing = false;
                                myTmpFun.SwingEnable = arayTmp[29];
                                // A swing value above 15 is replaced by 0 and isSavePowerAndSwing
                                // is set back to true; 0 to 15 are kept as read.
                                if (myTmpFun.SwingEnable > 15)
                                {
                                    myTmpFun.SwingEnable = 0;
                                    myTmpFun.isSavePowerAndSwing = true;
                                }
                            }
                            else if (bytPropertieType == 0x08)
                            {
                                // OperationType changes only when the reply has at least 30 bytes,
                                // but the flag is cleared either way.
                                myTmpFun.isSaveOperationType = false;
                                if (arayTmp.Length > 29) myTmpFun.OperationType = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x09)
                            {
                                myTmpFun.isSaveEnenergy = false;
                                // PowerSaveEnable is read from byte 29 and then overwritten with 1
                                // in default mode, so the default always wins. CentralACEnable
                                // comes from byte 30 only for types with extra AC choices and
                                // replies of at least 31 bytes.
                                myTmpFun.PowerSaveEnable = arayTmp[29];
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                                {
                                    if (arayTmp.Length > 30) myTmpFun.CentralACEnable = arayTmp[30];
                                }
                                if (isReadDefaultConfig == true) myTmpFun.PowerSaveEnable = 1;
                            }
                            else if (bytPropertieType == 0x12)
                            {
                                myTmpFun.isSaveEnviroACSeting = false;
                                // PowerONStatus follows the same order: the device value from byte
                                // 29 first, then replaced by 1 when reading the default
                                // configuration.
                                myTmpFun.PowerONStatus = arayTmp[29];
                                if (isReadDefaultConfig == true) myTmpFun.PowerONStatus = 1;
                            }
                            else if (bytPropertieType == 0x0A)
                            {
                                myTmpFun.isSaveChannelPropertie = false;
                                // HVAC target layout: enable at 29, subnet at 30, device at 31.
                                // ThermostatType comes from 33 for thermostat types, and ACNum
                                // from 34 when the reply has at least 35 bytes.
                                myTmpFun.Enable = arayTmp[29];
                                myTmpFun.HVACSubnetID = arayTmp[30];
                                myTmpFun.HVACDevID = arayTmp[31];
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceHAVCWithThermostat.Contains(DeviceType))
                                {
                                    if (arayTmp.Length > 33) myTmpFun.ThermostatType = arayTmp[33];
                                }
                                if (arayTmp.Length > 34) myTmpFun.ACNum = arayTmp[34];
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                                {
                                    // ControlWays is read from byte 35 for types with extra AC
                                    // choices without a length test, so for those types the reply
                                    // must be at least 36 bytes.
                                    myTmpFun.ControlWays = arayTmp[35];
                                }
                            }
                            else if (bytPropertieType == 0x0B)
                            {
                                myTmpFun.isSaveShowTemperatrueEnable = false;
                                // The displayed-temperature switch is 1 in default mode and byte
                                // 29 otherwise.
                                if (isReadDefaultConfig == true) myTmpFun.ShowTemperatrueEnable = 1;
                                else myTmpFun.ShowTemperatrueEnable = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x10)
                            {
                                // IconID is stored from byte 29 without a range test.
                                myTmpFun.IconID = arayTmp[29];
                                myTmpFun.isSaveIconType = false;
                            }
                            else if (bytPropertieType == 0x14)
                            {
                                myTmpFun.TemperatureDisplayUnitType = arayTmp[29];
                                myTmpFun.isSaveTemperatureDisplayUnitType = false;
                            }
                            else if (bytPropertieType == 0x0F)
                            {
                                // Compensation is read from byte 30 and
                                // TemperatureCompensationDecimal from byte 31; this branch does
                                // not read byte 29.
                                myTmpFun.TemperatureCompensation = arayTmp[30];
                                myTmpFun.TemperatureCompensationDecimal = arayTmp[31];
                                myTmpFun.isSaveTemperatureCompensation = false;
                            }
                            else if (bytPropertieType == 0x13)
                            {
                                // Six bytes, at offsets 29 to 34, replace the list, so the reply
                                // needs at least 35 bytes.
                                myTmpFun.ACDefaultSetting.Clear();
                                for (int i = 0; i < 6; ++i)
                                {
                                    myTmpFun.ACDefaultSetting.Add(arayTmp[29 + i]);
                                }
                                myTmpFun.isSaveACDefaultSetting = false;
                            }
                        }
                        else if (temp is PanelFH)
                        {
                            PanelFH myTmpFun = (PanelFH)temp;
                            // PanelFH names use the shared 20-byte rule at offsets 29 to 48.
                            if (bytPropertieType == 0x00)
                            {
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x01)
                            {
                                myTmpFun.isSaveMode = false;
                                // Unlike PanelAC, PanelFH keeps a single mode byte, read from
                                // offset 30 rather than 29, with 0x1F as the default value.
                                if (isReadDefaultConfig == true) myTmpFun.ModeChoose = 0x1F;
                                else myTmpFun.ModeChoose = arayTmp[30];
                            }
                            else if (bytPropertieType == 0x03)
                            {
                                myTmpFun.isSaveLimit = false;
                                // Limits come from bytes 29 and 30 as low and high, or 5 and 30 in
                                // default mode.
                                if (isReadDefaultConfig == true)
                                {
                                    myTmpFun.FhLowLimit = 5;
                                    myTmpFun.FhHighLimit = 30;
                                }
                                else
                                {
                                    myTmpFun.FhLowLimit = arayTmp[29];
                                    myTmpFun.FhHighLimit = arayTmp[30];
                                }
                            }
                            else if (bytPropertieType == 0x04)
                            {
                                myTmpFun.mySensorInfo.Clear();
                                // Unlike PanelAC, the entry count comes from byte 29 of the reply;
                                // in default mode it becomes 1, or 8 for XSD types. For example, a
                                // non-XSD reply with 3 in byte 29 reads entries at 30 to 33, 34 to
                                // 37 and 38 to 41.
                                byte bytChanelCount = arayTmp[29];
                                if (isReadDefaultConfig == true)
                                {
                                    bytChanelCount = 1;
                                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                                    {
                                        bytChanelCount = 8;
                                    }
                                }
                                // XSD types have TemperatureSourceType at byte 30, which pushes
                                // the 4-byte entries to start at 31. Entry j therefore spans 31 +
                                // 4j to 34 + 4j.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                                {
                                    myTmpFun.TemperatureSourceType = arayTmp[30];
                                    for (byte j = 0; j < bytChanelCount; ++j)
                                    {
                                        PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                        item.ID = j;
                                        item.Enable = arayTmp[31 + j * 4];
                                        byte subnetID = arayTmp[32 + j * 4];
                                        byte deviceID = arayTmp[33 + j * 4];
                                        item.ChannelID = arayTmp[34 + j * 4];
                                        item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                        item.isSaveSensorInfo = false;
                                        myTmpFun.mySensorInfo.Add(item);
                                    }
                                }
                                else
                                {
                                    // Non-XSD entries start directly at 30, with no source-type
                                    // byte in front.
                                    for (byte j = 0; j < bytChanelCount; ++j)
                                    {
                                        PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                        item.ID = j;
                                        item.Enable = arayTmp[30 + j * 4];
                                        byte subnetID = arayTmp[31 + j * 4];
                                        byte deviceID = arayTmp[32 + j * 4];
                                        item.ChannelID = arayTmp[33 + j * 4];
                                        item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                        myTmpFun.mySensorInfo.Add(item);
                                    }
                                }
                                // isSaveTemperatureSource is cleared once, after the whole list
                                // has been rebuilt.
                                myTmpFun.isSaveTemperatureSource = false;
                            }
                            else if (bytPropertieType == 0x06)
                            {
                                myTmpFun.isSavebytisWorkingMode = false;
                                // WorkingMode is taken from byte 29 as is, with no default
                                // substitution.
                                myTmpFun.WorkingMode = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x07)
                            {
                                myTmpFun.isSavebytCycle = false;
                                myTmpFun.WorkCycle = arayTmp[29];
                                // WorkCycle is read first and then replaced by 1 in default mode.
                                if (isReadDefaultConfig == true) myTmpFun.WorkCycle = 1;
                            }
                            else if (bytPropertieType == 0x08)
                            {
                                myTmpFun.issSavePMW = false;
                                // MinPWM always keeps the device byte at 29; only MaxPWM is forced
                                // to 100 in default mode.
                                myTmpFun.MinPWM = arayTmp[29];
                                myTmpFun.MaxPWM = arayTmp[30];
                                if (isReadDefaultConfig == true) myTmpFun.MaxPWM = 100;
                            }
                            else if (bytPropertieType == 0x09)
                            {
                                myTmpFun.isSaveWorkSpeed = false;
                                // WorkSpeed is 4 in default mode, otherwise byte 29.
                                if (isReadDefaultConfig == true) myTmpFun.WorkSpeed = 4;
                                else myTmpFun.WorkSpeed = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x0A)
                            {
                                // A single channel entry with ID 1 replaces the list: enable at
                                // 29, subnet at 30, device at 31 and channel at 34.
                                myTmpFun.myFHChannelChoose.Clear();
                                PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                item.ID = 1;
                                item.Enable = arayTmp[29];
                                byte subnetID = arayTmp[30];
                                byte deviceID = arayTmp[31];
                                item.ChannelID = arayTmp[34];
                                item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                item.isSaveSensorInfo = false;
                                myTmpFun.myFHChannelChoose.Add(item);
                            }
                            else if (bytPropertieType == 0x0B)
                            {
                                myTmpFun.isSaveHeatingType = false;
                                // HeatingType is taken from byte 29 unchanged.
                                myTmpFun.HeatingType = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x0C)
                            {
                                myTmpFun.isSaveRunningTime = false;
                                // Run times sit at 30 to 33: start hour, start minute, end hour,
                                // end minute. In default mode only the hours become 8 and 17, and
                                // the minutes keep the device values.
                                myTmpFun.StartTimeH = arayTmp[30];
                                myTmpFun.StartTimeM = arayTmp[31];
                                myTmpFun.EndTimeH = arayTmp[32];
                                myTmpFun.EndTimeM = arayTmp[33];
                                if (isReadDefaultConfig == true)
                                {
                                    myTmpFun.StartTimeH = 8;
                                    myTmpFun.EndTimeH = 17;
                                }
                            }
                            else if (bytPropertieType == 0x0D)
                            {
                                // The relay count comes from byte 29, or 8 in default mode. Each
                                // entry takes 5 bytes (enable, subnet, device, channel, one
                                // Inversion byte), so entry 7 spans offsets 65 to 69 and eight
                                // entries need a reply of at least 70 bytes.
                                byte bytChanelCount = arayTmp[29];
                                myTmpFun.myRelayChoose.Clear();
                                if (isReadDefaultConfig == true) bytChanelCount = 8;
                                for (byte j = 0; j < bytChanelCount; ++j)
                                {
                                    PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                    item.ID = j;
                                    item.Enable = arayTmp[30 + j * 5];
                                    byte subnetID = arayTmp[31 + j * 5];
                                    byte deviceID = arayTmp[32 + j * 5];
                                    item.ChannelID = arayTmp[33 + j * 5];
                                    item.Inversion = arayTmp[34 + j * 5];
                                    item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                    myTmpFun.myRelayChoose.Add(item);
                                }
                                // isSaveRelayChoose is cleared after the loop, and the entries
                                // themselves get no per-entry flag in this branch.
                                myTmpFun.isSaveRelayChoose = false;
                            }
                            else if (bytPropertieType == 0x0E)
                            {
                                myTmpFun.isSaveShowTemperatrueEnable = false;
                                if (isReadDefaultConfig == true) myTmpFun.ShowTemperatrueEnable = 1;
                                else myTmpFun.ShowTemperatrueEnable = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x0F)
                            {
                                myTmpFun.isSaveModeTemprature = false;
                                // Byte 29 selects the status mode, and bytes 30 to 33 hold the
                                // normal, day, night and away temperatures, in that order.
                                myTmpFun.FHStatusMode = arayTmp[29];
                                myTmpFun.FHStatusNormalTemperature = arayTmp[30];
                                myTmpFun.FHStatusDayTemperature = arayTmp[31];
                                myTmpFun.FHStatusNightTemperature = arayTmp[32];
                                myTmpFun.FHStatusAwayTemperature = arayTmp[33];
                            }
                            else if (bytPropertieType == 0x10)
                            {
                                myTmpFun.isSaveUVEnable = false;
                                // UVEnable is taken from byte 29.
                                myTmpFun.UVEnable = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x13)
                            {
                                // IconID is stored from byte 29 without a range test.
                                myTmpFun.IconID = arayTmp[29];
                                myTmpFun.isSaveIconType = false;
                            }
                            else if (bytPropertieType == 0x16)
                            {
                                // Same field name as the PanelAC version, but PanelFH uses
                                // property type 0x16 for it.
                                myTmpFun.TemperatureDisplayUnitType = arayTmp[29];
                                myTmpFun.isSaveTemperatureDisplayUnitType = false;
                            }
                            else if (bytPropertieType == 0x12)
                            {
                                // Compensation is read from byte 30 and the decimal part from byte
                                // 31; byte 29 is skipped.
                                myTmpFun.Compensation = arayTmp[30];
                                myTmpFun.TemperatureCompensationDecimal = arayTmp[31];
                                myTmpFun.isSaveTemperatureCompensation = false;
                            }
                            else if (bytPropertieType == 0x14)
                            {
                                // FPSetting and OTPSetting are reached without myTmpFun, so they
                                // are stored on this panel object, not on the PanelFH. Each read
                                // replaces the object with a new one holding six bytes, from 29 to
                                // 34.
                                FPSetting = new TempPortectObj();
                                FPSetting.bytEnable = arayTmp[29];
                                FPSetting.bytTempPoint = arayTmp[30];
                                FPSetting.bytTempSource = arayTmp[31];
                                FPSetting.bytTempSourceSub = arayTmp[32];
                                FPSetting.bytTempSourceDev = arayTmp[33];
                                FPSetting.bytTempSourceChn = arayTmp[34];
                                // bytType 1 tags this object as the one read through 0x14.
                                FPSetting.bytType = 1;
                            }
                            else if (bytPropertieType == 0x15)
                            {
                                // 0x15 fills OTPSetting with the same six-byte layout as
                                // FPSetting.
                                OTPSetting = new TempPortectObj();
                                OTPSetting.bytEnable = arayTmp[29];
                                OTPSetting.bytTempPoint = arayTmp[30];
                                OTPSetting.bytTempSource = arayTmp[31];
                                OTPSetting.bytTempSourceSub = arayTmp[32];
                                OTPSetting.bytTempSourceDev = arayTmp[33];
                                OTPSetting.bytTempSourceChn = arayTmp[34];
                                // bytType 0 tags this object as the one read through 0x15.
                                OTPSetting.bytType = 0;
                            }
                        }
                        else if (temp is MusicPanel)
                        {
                            MusicPanel myTmpFun = (MusicPanel)temp;
                            // MusicPanel names use the shared 20-byte block at 29 to 48.
                            if (bytPropertieType == 0x00)
                            {
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x02)
                            {
                                myTmpFun.isSavePlaySourceChoose = false;
                                // Same count rule as the other choice lists: byte 29 up to 8 gives
                                // one source byte, otherwise byte 29 / 8 + 1 bytes.
                                byte currentLength = arayTmp[29];
                                if (currentLength > 8)
                                    currentLength = Convert.ToByte(currentLength / 8 + 1);
                                else
                                    currentLength = 1;
                                // PlaySourceChoose is cleared before adding, like the other
                                // choice lists, so each read rebuilds it from scratch.
                                // Default mode adds a single 7.
                                myTmpFun.PlaySourceChoose.Clear();
                                if (isReadDefaultConfig == true)
                                {
                                    myTmpFun.PlaySourceChoose.Add(7);
                                }
                                else
                                {
                                    // Source bytes are added from offset 30 only while they lie
                                    // inside the reply, so a short reply yields fewer entries than
                                    // the computed count.
                                    for (byte i = 0; i < currentLength; ++i)
                                    {
                                        if (arayTmp.Length > (30 + i)) myTmpFun.PlaySourceChoose.Add(arayTmp[30 + i]);
                                    }
                                }
                                // 3 is appended after the source bytes in both modes, so a default
                                // read gives [7, 3].
                                myTmpFun.PlaySourceChoose.Add(3);
                            }
                            else if (bytPropertieType == 0x03)
                            {
                                // The zone list is cleared and refilled with one entry with ID 1:
                                // enable at 29, subnet at 30, device at 31 and channel at 34.
                                myTmpFun.myMusicZoneInfo.Clear();
                                myTmpFun.isSaveChannelPropertie = false;
                                PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                item.ID = 1;
                                item.Enable = arayTmp[29];
                                byte subnetID = arayTmp[30];
                                byte deviceID = arayTmp[31];
                                myTmpFun.Type = CommonEnum.FunctionList.CustomMusic;
                                // Byte 33 selects the type. 3 to 6 map to CustomMusic,
                                // HomePlayMusic, SpeakMusic and HopeMusic; any other value stays
                                // CustomMusic.
                                if (arayTmp[33] == 3)
                                    myTmpFun.Type = CommonEnum.FunctionList.CustomMusic;
                                else if (arayTmp[33] == 4)
                                    myTmpFun.Type = CommonEnum.FunctionList.HomePlayMusic;
                                else if (arayTmp[33] == 5)
                                    myTmpFun.Type = CommonEnum.FunctionList.SpeakMusic;
                                else if (arayTmp[33] == 6)
                                    myTmpFun.Type = CommonEnum.FunctionList.HopeMusic;
                                item.ChannelID = arayTmp[34];
                                item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                item.isSaveSensorInfo = false;
                                myTmpFun.myMusicZoneInfo.Add(item);
                            }
                            else if (bytPropertieType == 0x04)
                            {
                                myTmpFun.isSavePauseStop = false;
                                // PlayPauseStop is taken from byte 29.
                                myTmpFun.PlayPauseStop = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x05)
                            {
                                myTmpFun.isSaveChoosePlayer = false;
                                myTmpFun.ChoosePlayer = arayTmp[29];
                                // When byte 29 is 0 and byte 30 is 4, ChoosePlayer becomes 0xFF
                                // and isSaveChoosePlayer is set back to true. Any other pair keeps
                                // byte 29 as read with the flag false.
                                if (arayTmp[29] == 0 && arayTmp[30] == 4)
                                {
                                    myTmpFun.isSaveChoosePlayer = true;
                                    myTmpFun.ChoosePlayer = 0xff;
                                }
                            }
                        }
                        else if (temp is PanelFreshAir)
                        {
                            PanelFreshAir myTmpFun = (PanelFreshAir)temp;
                            // PanelFreshAir names use the same 20-byte block and empty-name rule.
                            if (bytPropertieType == 0x00)
                            {
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x01)
                            {
                                myTmpFun.isSaveMode = false;
                                // The count rule is the same as for the other choice lists, but
                                // the default branch below ignores the count.
                                byte currentLength = arayTmp[29];
                                if (currentLength > 8)
                                    currentLength = Convert.ToByte(currentLength / 8 + 1);
                                else
                                    currentLength = 1;
                                // In default mode a single 15 is added whatever the count.
                                // Otherwise, bytes from offset 30 are added while they fit in the
                                // reply.
                                myTmpFun.MetalPanelModeList.Clear();
                                if (isReadDefaultConfig == true)
                                {
                                    myTmpFun.MetalPanelModeList.Add(15);
                                }
                                else
                                {
                                    for (int i = 0; i < currentLength; ++i)
                                    {
                                        if (arayTmp.Length > (30 + i)) myTmpFun.MetalPanelModeList.Add(arayTmp[30 + i]);
                                    }
                                }
                                // 4 is appended after the mode bytes, so a default read yields
                                // [15, 4].
                                myTmpFun.MetalPanelModeList.Add(4);
                            }
                            else if (bytPropertieType == 0x02)
                            {
                                myTmpFun.isSaveFan = false;
                                // Fan speeds follow the same pattern as the mode list: a count
                                // from byte 29, a single 15 in default mode, and guarded bytes
                                // from 30 otherwise.
                                byte currentLength = arayTmp[29];
                                if (currentLength > 8)
                                    currentLength = Convert.ToByte(currentLength / 8 + 1);
                                else
                                    currentLength = 1;
                                myTmpFun.FanSpeedChoose.Clear();
                                if (isReadDefaultConfig == true)
                                {
                                    myTmpFun.FanSpeedChoose.Add(15);
                                }
                                else
                                {
                                    for (int i = 0; i < currentLength; ++i)
                                    {
                                        if (arayTmp.Length > (30 + i)) myTmpFun.FanSpeedChoose.Add(arayTmp[30 + i]);
                                    }
                                }
                                // 4 is appended last, so a default read yields [15, 4].
                                myTmpFun.FanSpeedChoose.Add(4);
                            }
                            else if (bytPropertieType == 0x04)
                            {
                                myTmpFun.isSaveLimit = false;
                                // The low limit always keeps byte 29; only the high limit is
                                // forced to 30 in default mode.
                                myTmpFun.TemperatrueLowLimit = arayTmp[29];
                                myTmpFun.TemperatrueHighLimit = arayTmp[30];
                                if (isReadDefaultConfig == true) myTmpFun.TemperatrueHighLimit = 30;
                            }
                            else if (bytPropertieType == 0x07)
                            {
                                // The channel enable at byte 29 goes to FunctionEnable on the
                                // function itself, not to the entry. The entry gets ID 1, subnet
                                // at 30, device at 31 and channel at 34.
                                myTmpFun.myFreshAirChannel.Clear();
                                myTmpFun.isSaveChannelPropertie = false;
                                myTmpFun.FunctionEnable = arayTmp[29];
                                PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                item.ID = 1;
                                byte subnetID = arayTmp[30];
                                byte deviceID = arayTmp[31];
                                item.ChannelID = arayTmp[34];
                                item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                item.isSaveSensorInfo = false;
                                myTmpFun.myFreshAirChannel.Add(item);
                            }
                            else if (bytPropertieType == 0x09)
                            {
                                myTmpFun.myAirSensor.Clear();
                                // XT knob types get three entries with IDs 1 to 3. Inversion comes
                                // from bytes 29, 30 and 31, and addresses come from three 3-byte
                                // groups at 34 to 36, 37 to 39 and 40 to 42.
                                if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                                {
                                    PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                    item.ID = 1;
                                    item.Inversion = arayTmp[29];
                                    PanelAC.SensorInfo item1 = new PanelAC.SensorInfo(ProjectGuid);
                                    item1.ID = 2;
                                    item1.Inversion = arayTmp[30];
                                    PanelAC.SensorInfo item2 = new PanelAC.SensorInfo(ProjectGuid);
                                    item2.ID = 3;
                                    item2.Inversion = arayTmp[31];
                                    byte subnetID = arayTmp[34];
                                    byte deviceID = arayTmp[35];
                                    item.ChannelID = arayTmp[36];
                                    item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);

                                    subnetID = arayTmp[37];
                                    deviceID = arayTmp[38];
                                    item1.ChannelID = arayTmp[39];
                                    item1.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);

                                    subnetID = arayTmp[40];
                                    deviceID = arayTmp[41];
                                    item2.ChannelID = arayTmp[42];
                                    item2.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);

                                    // Enables come from positions 0, 1 and 2 of byte 49 via
                                    // GetBit, so this layout needs a reply of at least 50 bytes.
                                    item.Enable = CommonFunction.GetBit(arayTmp[49], 0);
                                    item1.Enable = CommonFunction.GetBit(arayTmp[49], 1);
                                    item2.Enable = CommonFunction.GetBit(arayTmp[49], 2);
                                    item.isSaveSensorInfo = false;
                                    item1.isSaveSensorInfo = false;
                                    item2.isSaveSensorInfo = false;

                                    // The entries are added in ID order 1, 2, 3 after all their
                                    // fields are set.
                                    myTmpFun.myAirSensor.Add(item);
                                    myTmpFun.myAirSensor.Add(item1);
                                    myTmpFun.myAirSensor.Add(item2);
                                }
                                else
                                {
                                    // Other types get one entry with ID 1. Five single-byte values
                                    // come from 29 to 33, and the address sits at 34 to 36.
                                    PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                    item.ID = 1;
                                    item.FreshAirCO2 = arayTmp[29];
                                    item.FreshAirPM25 = arayTmp[30];
                                    item.FreshAirTVOC = arayTmp[31];
                                    item.FreshAirIndoor = arayTmp[32];
                                    item.FreshAirOutdoor = arayTmp[33];
                                    byte subnetID = arayTmp[34];
                                    byte deviceID = arayTmp[35];
                                    item.ChannelID = arayTmp[36];
                                    item.SetSubnetIDAndDeviceIDManual(subnetID, deviceID);
                                    item.isSaveSensorInfo = false;
                                    myTmpFun.myAirSensor.Add(item);
                                }
                            }
                            else if (bytPropertieType == 0x2c)
                            {
                                // OxygenConcentration is read from byte 29 and SimulateAltitude
                                // from byte 30.
                                myTmpFun.OxygenConcentration = arayTmp[29];
                                myTmpFun.SimulateAltitude = arayTmp[30];
                                myTmpFun.isSaveOxygenConcentrationEnable = false;
                            }
                            else if (bytPropertieType == 0x08)
                            {
                                myTmpFun.isSaveDisplayType = false;
                                myTmpFun.DisplayType = arayTmp[30];
                                // DisplayTypeCount comes from byte 29. DisplayType ends as byte
                                // 30, or 7 in default mode, after the if-else below.
                                myTmpFun.DisplayTypeCount = arayTmp[29];
                                if (isReadDefaultConfig == true) myTmpFun.DisplayType = 7;
                                else myTmpFun.DisplayType = arayTmp[30];
                            }
                            else if (bytPropertieType == 0x0a)
                            {
                                myTmpFun.isSaveQuerySetting = false;
                                // QueryEnable is taken from byte 29.
                                myTmpFun.QueryEnable = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x0b)
                            {
                                myTmpFun.isSaveUVEnable = false;
                                // UVEnable is taken from byte 29, as for PanelFH but under
                                // property type 0x0b.
                                myTmpFun.UVEnable = arayTmp[29];
                            }
                        }
                        else if (temp is OtherPageFunction)
                        {
                            OtherPageFunction myTmpFun = (OtherPageFunction)temp;
                            // OtherPageFunction names use the shared 20-byte block at 29 to 48.
                            if (bytPropertieType == 0x00)
                            {
                                myTmpFun.isSaveName = false;
                                byte[] tmpArray = new byte[20];
                                Array.Copy(arayTmp, 29, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    myTmpFun.Name = "";
                                }
                                else
                                {
                                    myTmpFun.Name = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x08)
                            {
                                // This layout differs from LightBasic and CurtainChannelBasic: the
                                // target type sits at 30, so the bound IDs move to 31 and 32, the
                                // channel to 33, and four parameters follow at 34 to 37. The reply
                                // needs at least 38 bytes.
                                myTmpFun.isSaveChannelPropertie = false;
                                myTmpFun.FunctionEnable = arayTmp[29];
                                myTmpFun.TargetType = arayTmp[30];
                                myTmpFun.SetBindFunctionSubnetIDAndDeviceID(arayTmp[31], arayTmp[32]);
                                myTmpFun.BindFunctionChannelID = arayTmp[33];
                                myTmpFun.Param1 = arayTmp[34];
                                myTmpFun.Param2 = arayTmp[35];
                                myTmpFun.Param3 = arayTmp[36];
                                myTmpFun.Param4 = arayTmp[37];
                            }
                            else if (bytPropertieType == 0x0a)
                            {
                                myTmpFun.isSaveIconType = false;
                                myTmpFun.IconType = arayTmp[29];
                                // An icon of 0 or above 9 becomes 1 with isSaveIconType set back
                                // to true. Only 1 to 9 are kept as read.
                                if (myTmpFun.IconType == 0 || myTmpFun.IconType > 9)
                                {
                                    myTmpFun.IconType = 1;
                                    myTmpFun.isSaveIconType = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        //其他控制
                        if (bytLargeType == 0 && bytSmallType == 0)
                        {
                            // With temp null and both type bytes 0, the property type selects a
                            // panel-wide setting stored on this object instead of on a function.
                            if (bytPropertieType == 0x05)
                            {
                                //背光亮度
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType))
                                {
                                    // Types in the BingChuan flagship list keep their brightness
                                    // in a separate field. Both fields use byte 29, replaced by
                                    // 100 in default mode.
                                    BingChuanBackBrightness = arayTmp[29];
                                    if (isReadDefaultConfig == true) BingChuanBackBrightness = 100;
                                }
                                else
                                {
                                    BackBrightness = arayTmp[29];
                                    if (isReadDefaultConfig == true) BackBrightness = 100;
                                }
                                // The brightness flag is cleared after either field is set.
                                isSavePanelBrightness = false;
                            }
                            else if (bytPropertieType == 0x06)
                            {
                                //温度单位
                                TemperatureUnit = arayTmp[29];
                                // The temperature unit is the single byte at offset 29.
                                isSaveTemperatureUnit = false;
                            }
                            else if (bytPropertieType == 0x09)
                            {
                                //时间日期格式
                                TimeFormat = arayTmp[29];
                                // TimeFormat comes from byte 29 and DateFormat from byte 30.
                                DateFormat = arayTmp[30];
                                isSaveDateTimeFormat = false;
                            }
                            else if (bytPropertieType == 0x21)
                            {
                                //温度单位显示
                                TemperatureDisplayUnitType = arayTmp[29];
                                // The panel-level display unit is read from byte 29 under 0x21,
                                // separate from the per-function unit types above.
                                isSaveTemperatureDisplayUnitType = false;
                            }
                            else if (bytPropertieType == 0x31)
                            {
                                //温控类型
                                TemperatureControlType = arayTmp[29];
                                // TemperatureControlType is the single byte at 29.
                                isSaveTemperatureControlType = false;
                            }
                            else if (bytPropertieType == 0x10)
                            {
                                //待机时间
                                MetalPanelStandbyDelayTime = arayTmp[29] * 256 + arayTmp[30];
                                // The delay is big-endian in bytes 29 and 30; for example, 0x00
                                // and 0x3C give 60. It is replaced by 10 in default mode.
                                if (isReadDefaultConfig == true) MetalPanelStandbyDelayTime = 10;
                                isSaveMetalPanelStandbyDelayTime = false;
                            }
                            else if (bytPropertieType == 0x1D)
                            {
                                //X智能面板待机四色背光亮度，屏亮度
                                if (arayTmp[16] == 0x13)
                                {
                                    // isHaveOtherBrightnessSetting is only ever set to true here,
                                    // never back to false. Once a reply with 0x13 at offset 16 has
                                    // been seen, later 0x1D replies also read bytes 31 and 32.
                                    isHaveOtherBrightnessSetting = true;
                                }
                                // The backlight value is read from byte 30; byte 29 is not used by
                                // this branch.
                                StandbyBackLightBrightness = arayTmp[30];
                                if (isHaveOtherBrightnessSetting == true)
                                {
                                    StandbyDecorativeLightBrightness = arayTmp[31];
                                    StandbyScreenBrightness = arayTmp[32];
                                }
                                isSaveStandbySetting = false;
                            }
                            else if (bytPropertieType == 0x1F)
                            {
                                //RGB页面背光颜色脚本
                                BackChannelLightColor.Clear();
                                // The colour count comes from byte 29, or 3 in default mode. Even
                                // in default mode, the colour bytes themselves are still read from
                                // the reply.
                                byte currentLength = arayTmp[29];
                                if (isReadDefaultConfig == true) currentLength = 3;
                                for (int i = 0; i < currentLength; ++i)
                                {
                                    ButtonColorInfo item = new ButtonColorInfo();
                                    // XSD types store 6 bytes per entry, ON red, green and blue
                                    // followed by OFF red, green and blue, so entry 2 spans
                                    // offsets 42 to 47. Color.FromArgb with three values gives an
                                    // opaque colour.
                                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType)) //06面板
                                    {
                                        item.ONColor = Color.FromArgb(arayTmp[30 + i * 6], arayTmp[31 + i * 6], arayTmp[32 + i * 6]);
                                        item.OFFColor = Color.FromArgb(arayTmp[33 + i * 6], arayTmp[34 + i * 6], arayTmp[35 + i * 6]);
                                    }
                                    else
                                    {
                                        // Other types store only the ON colour, 3 bytes per entry,
                                        // so entry 2 spans offsets 36 to 38 and OFFColor is left
                                        // as the new ButtonColorInfo sets it.
                                        item.ONColor = Color.FromArgb(arayTmp[30 + i * 3], arayTmp[31 + i * 3], arayTmp[32 + i * 3]);
                                    }                                    
                                    // BackChannelLightColor was cleared before the loop, so it
                                    // ends with exactly as many entries as the count.
                                    BackChannelLightColor.Add(item);
                                    item.isSaveColor = false;
                                }
                            }
                            else if (bytPropertieType == 0x12)
                            {
                                //界面样式
                                isSaveUIStyle = false;
                                UIStyle = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x13)
                            {
                                //语言选择
                                FZLanguageChoose = arayTmp[29];
                                isSaveFZLanguageChoose = false;
                            }
                            else if (bytPropertieType == 0x17)
                            {
                                //模拟量信息广播设置
                                isSaveAnalogInfoBroadcastsetting = false;
                                // Eight bytes, at offsets 29 to 36, replace the list.
                                AnalogInfoBroadcastsetting.Clear();
                                for (int i = 0; i < 8; ++i) AnalogInfoBroadcastsetting.Add(arayTmp[29 + i]);
                            }
                            else if (bytPropertieType == 0x07 || bytPropertieType == 0x1c)
                            {
                                //广播温度设置
                                isSaveBroadcastTemperature = false;
                                // 0x07 and 0x1C share the enable at 29, the two values passed to
                                // SetAllDeviceBroadcastTemperature from 30 and 31, and the
                                // compensation at 32. They differ in how the current temperature
                                // is read and in the default compensation.
                                BroadcastEnable = arayTmp[29];
                                SetAllDeviceBroadcastTemperature(arayTmp[30], arayTmp[31]); ;
                                BroadcastCompensation = arayTmp[32];
                                if (bytPropertieType == 0x07)
                                {
                                    // 0x21 is offset 33, read here as a single byte.
                                    CurrentBroadcastTemperature = arayTmp[0x21];
                                    //如果读取到温度等于0，则需要重读
                                    if (CurrentBroadcastTemperature == 0)
                                    {
                                        // A zero triggers a second request. arayTmp is replaced by
                                        // the one-byte payload 0x01 and sent with command 0xE3E7,
                                        // after which the original 0x2F02 reply is no longer
                                        // reachable; nothing below reads it.
                                        arayTmp = new byte[] { 0x01 };
                                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE3E7, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), true, DeviceIP, this) == true)
                                        {
                                            // Byte 26 of the second reply becomes the current
                                            // temperature if the reply is at least 27 bytes. If
                                            // that send fails, the value stays 0 and the method
                                            // still returns true.
                                            if (arayTmp.Length > 26) CurrentBroadcastTemperature = arayTmp[26];
                                            CommonFunction.TimeBetwnNext(10, this);
                                        }
                                    }
                                    // The 0x07 default compensation of 10 is applied after any
                                    // re-query, so it overrides byte 32.
                                    if (isReadDefaultConfig == true)
                                    {
                                        BroadcastCompensation = 10;
                                    }
                                }
                                else
                                {
                                    // For 0x1C, four bytes at 33 to 36 are converted by
                                    // CommonFunction.ByteToFloat and kept as text with one
                                    // decimal; for example, 23.46 becomes "23.5". Replies of 38
                                    // bytes or fewer leave the old text.
                                    if (arayTmp.Length > (38))
                                    {
                                        byte[] tmpBytes = new byte[4];
                                        Array.Copy(arayTmp, 33, tmpBytes, 0, 4);
                                        strCurrentBroadcastTempatureHighPrecision = CommonFunction.ByteToFloat(tmpBytes).ToString("0.0");
                                    }
                                    if (isReadDefaultConfig == true)
                                    {
                                        // The 0x1C variant uses a default compensation of 100
                                        // instead of the 10 used for 0x07.
                                        BroadcastCompensation = 100;
                                    }
                                }
                            }
                            else if (bytPropertieType == 0x32)
                            {
                                //湿度广播
                                isSaveBroadcastHumidity = false;
                                // The enable is read from byte 29, and the two values at 30 and 31
                                // are handed to SetAllDeviceBroadcastHumidity.
                                BroadcastHumidityEnable = arayTmp[29];
                                SetAllDeviceBroadcastHumidity(arayTmp[30], arayTmp[31]);
                            }
                            else if (bytPropertieType == 0x19)
                            {
                                //当前湿度，湿度补偿
                                isSaveHumidityCompensation = false;
                                // The compensation is read from byte 29, then replaced by 10 in
                                // default mode, before the separate humidity query below.
                                HumidityCompensation = arayTmp[29];
                                if (isReadDefaultConfig == true) HumidityCompensation = 10;
                                // The buffer is replaced by the two-byte payload 0x45, 0x00 and
                                // sent with command 0xE440. Byte 27 of that reply is stored as
                                // decimal text, so 55 becomes "55". A failed send leaves
                                // CurrentHumidity unchanged.
                                arayTmp = new byte[] { 0x45, 0x00 };
                                if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE440, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), true, DeviceIP, this) == true)
                                {
                                    if (arayTmp.Length > 27) CurrentHumidity = arayTmp[27].ToString();
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                            }
                            else if (bytPropertieType == 0x14)
                            {
                                //当前展开的页
                                isSavePageEnableList = false;
                                // PageEnableList is rebuilt with one or two entries. In default
                                // mode, the first entry is chosen by testing the device-type lists
                                // in the order written, and other-page types get 4 as a second
                                // entry.
                                PageEnableList.Clear();
                                if (isReadDefaultConfig == true)
                                {
                                    if ((TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType) || TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType)) || //默认打开地暖页
                                        TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceBelriRo.Contains(DeviceType)) PageEnableList.Add(112);
                                    else if (TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType)) PageEnableList.Add(3); //默认打开调光页
                                    else if (TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)) PageEnableList.Add(8); //默认打开音乐页
                                    else PageEnableList.Add(0x7F); //默认打开全部
                                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                                    {
                                        PageEnableList.Add(4);
                                    }
                                }
                                else
                                {
                                    // On a normal read, byte 29 is the first entry and byte 30 the
                                    // second, the latter only for types with the other page.
                                    PageEnableList.Add(arayTmp[29]);
                                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                                    {
                                        PageEnableList.Add(arayTmp[30]);
                                    }
                                }
                            }
                            else if (bytPropertieType == 0x16)
                            {
                                //日期时间显示
                                isSaveTimeAndDate = false;
                                DateAndTime = arayTmp[29];
                                // DateAndTime is byte 29, or 3 in default mode.
                                if (isReadDefaultConfig == true) DateAndTime = 3;
                            }
                            else if (bytPropertieType == 0x0E)
                            {
                                //场景快捷编辑
                                isSaveShortcutScene = false;
                                ShortcutScene.Clear();
                                // The panel shows 3 shortcut slots, or 5 for types with five scene
                                // shortcuts, read from offsets 30 to 32 or 30 to 34.
                                byte bytCount = 3;
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWith5SceneShortcutLink.Contains(DeviceType)) bytCount = 5;
                                // Byte 29 is stored as ShortcutSceneEnable and is also tested
                                // position by position in the loop below.
                                ShortcutSceneEnable = arayTmp[29];
                                for (byte i = 0; i < bytCount; ++i)
                                {
                                    ShortcutScene.Add(arayTmp[30 + i]);
                                    // Slot i is kept only when GetBit(arayTmp[29], i) is non-zero;
                                    // otherwise it is overwritten with 0, so a disabled slot reads
                                    // as 0 whatever byte 30 + i held.
                                    if (CommonFunction.GetBit(arayTmp[29], i) == 0)
                                    {
                                        ShortcutScene[i] = 0;
                                    }
                                }
                            }
                            else if (bytPropertieType == 0x0F)
                            {
                                //页面快捷edit
                                isSaveShortcutPage = false;
                                // Four page shortcuts come from 30 to 33, masked by the positions
                                // of byte 29 in the same way as the scene shortcuts, but without
                                // storing a separate enable value.
                                ShortCutPage.Clear();
                                for (int i = 0; i < 4; ++i)
                                {
                                    ShortCutPage.Add(arayTmp[30 + i]);
                                    if (CommonFunction.GetBit(arayTmp[29], i) == 0)
                                    {
                                        ShortCutPage[i] = 0;
                                    }
                                }
                            }
                            else if (bytPropertieType == 0x15)
                            {
                                //环境显示设置
                                isSaveEnviromentDisplay = false;
                                // Up to 13 bytes from offset 30 are added while they lie inside
                                // the reply, so a 36-byte reply yields 6 entries. Byte 29 is not
                                // read here.
                                EnviromentDisplay.Clear();
                                for (int i = 0; i < 13; ++i)
                                {
                                    if (arayTmp.Length > (30 + i)) EnviromentDisplay.Add(arayTmp[30 + i]);
                                }
                            }
                            else if (bytPropertieType == 0x1a)
                            {
                                //环境目标（空气）
                                isSaveEnviromentTarget = false;
                                // Six targets with IDs 0 to 5 are read at 3 bytes each (subnet,
                                // device, channel) starting at offset 30, so target 5 spans 45 to
                                // 47.
                                EnviromentTarget.Clear();
                                for (byte i = 0; i < 6; ++i)
                                {
                                    PanelAC.SensorInfo item = new PanelAC.SensorInfo(ProjectGuid);
                                    item.ID = i;
                                    item.SetSubnetIDAndDeviceIDManual(arayTmp[30 + i * 3], arayTmp[31 + i * 3]);
                                    item.ChannelID = arayTmp[32 + i * 3];
                                    EnviromentTarget.Add(item);
                                }
                            }
                            else if (bytPropertieType == 0x1b)
                            {
                                //读普通密码
                                PassWordInfo item = new PassWordInfo();
                                // The existing type-1 entry is reused when one is present, so
                                // repeated reads update it in place. A new entry is added only
                                // when none exists.
                                if (myPassWordInfoList.Where(P => P.PassworType == 1).Count() > 0)
                                {
                                    item = myPassWordInfoList.Where(P => P.PassworType == 1).FirstOrDefault();
                                }
                                else
                                {
                                    item.PassworType = 1;
                                    myPassWordInfoList.Add(item);
                                }
                                // The entry's fields are overwritten from bytes 29 and 30, and its
                                // four digits from bytes 31 to 34.
                                item.isSavePassWordInfo = false;
                                item.PasswordEnable = arayTmp[29];
                                item.UniversalPasswordEnable = arayTmp[30];
                                // DigitalPassword is cleared before the four digits are added, so
                                // it always ends with exactly four entries.
                                item.DigitalPassword.Clear();
                                for (byte i = 0; i < 4; ++i) item.DigitalPassword.Add(arayTmp[31 + i]);
                            }
                            else if (bytPropertieType == 0x22)
                            {
                                //安装师密码
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithScreenDirect.Contains(DeviceType))
                                {
                                    //屏幕方向set
                                    ScreenHorizontalAndVertical = arayTmp[29];
                                    // For types with screen direction, property 0x22 carries the
                                    // orientation byte instead of an installer password.
                                    isSaveScreenHorizontalAndVertical = false;
                                }
                                else
                                {
                                    // For other types, the type-2 entry is found or created in the
                                    // same way as type 1 and gets the same byte layout.
                                    PassWordInfo item = new PassWordInfo();
                                    if (myPassWordInfoList.Where(P => P.PassworType == 2).Count() > 0)
                                    {
                                        item = myPassWordInfoList.Where(P => P.PassworType == 2).FirstOrDefault();
                                    }
                                    else
                                    {
                                        item.PassworType = 2;
                                        myPassWordInfoList.Add(item);
                                    }
                                    item.isSavePassWordInfo = false;
                                    item.PasswordEnable = arayTmp[29];
                                    item.UniversalPasswordEnable = arayTmp[30];
                                    item.DigitalPassword.Clear();
                                    for (byte i = 0; i < 4; ++i) item.DigitalPassword.Add(arayTmp[31 + i]);
                                }
                            }
                            else if (bytPropertieType == 0x1E)
                            {
                                //版本信息存储
                                byte[] tmpByte = new byte[20];
                                // Up to 20 bytes from offset 29 are copied; positions past the end
                                // of the reply stay 0 in tmpByte.
                                for (int i = 0; i < 20; ++i)
                                {
                                    if (arayTmp.Length > (29 + i)) tmpByte[i] = arayTmp[29 + i];
                                }
                                // The whole 20-byte buffer, including any zero bytes, is handed to
                                // CommonFunction.Byte2String without trimming.
                                UIVersion = CommonFunction.Byte2String(tmpByte);
                            }
                            else if (bytPropertieType == 0x23)
                            {
                                //Vcom值
                                isSaveVcomValue = false;
                                // VcomValue is the single byte at 29.
                                VcomValue = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x24)
                            {
                                //唤醒时联动按键
                                TriggerWhenWakeUp = arayTmp[30];
                                // Under 0x24, TriggerWhenWakeUp is read from byte 30, while the IR
                                // branch further down writes the same field from byte 29.
                                isSaveWakeUpControlEnable = false;
                            }
                            else if (bytPropertieType == 0x25)
                            {
                                //装饰灯效果
                                isSaveDecorativeLightInfo = false;
                                // Five bytes, at offsets 29 to 33, replace DecorativeLightInfo.
                                DecorativeLightInfo.Clear();
                                for (byte i = 0; i < 5; ++i)
                                {
                                    DecorativeLightInfo.Add(arayTmp[29 + i]);
                                }
                            }
                            else if (bytPropertieType == 0x26)
                            {
                                //按键指示灯
                                isSaveKeyIndicatorLight = false;
                                // XSD types have three indicator bytes, at 29 to 31; others have
                                // two, at 29 and 30.
                                KeyIndicatorLightInfo.Clear();
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                                {
                                    for (byte i = 0; i < 3; ++i)
                                    {
                                        KeyIndicatorLightInfo.Add(arayTmp[29 + i]);
                                    }
                                }
                                else
                                {
                                    for (byte i = 0; i < 2; ++i)
                                    {
                                        KeyIndicatorLightInfo.Add(arayTmp[29 + i]);
                                    }
                                }                                
                            }
                            else if (bytPropertieType == 0x27)
                            {
                                //面板锁
                                isSavePanelLock = false;
                                // The lock byte is at 29. XSD types also carry the manual lock
                                // key, lock button and auto-lock time at 30 to 32, which other
                                // types leave unchanged.
                                bytPanelLock = arayTmp[29];
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                                {
                                    ManualLockKey = arayTmp[30];
                                    LockButton = arayTmp[31];
                                    AutoLockTime = arayTmp[32];
                                }
                            }
                            else if (bytPropertieType == 0x28)
                            {
                                //功能选中高亮
                                isSaveFuncSelectedHighLight = false;
                                // Enable, brightness and sleep brightness are read from three
                                // consecutive bytes, 29 to 31.
                                bytFuncSelectedHighLightEnable = arayTmp[29];
                                bytFuncSelectedHighLightBrightness = arayTmp[30];
                                bytFuncSelectedHighLightSleepBrightness = arayTmp[31];
                            }
                            else if (bytPropertieType == 0x29)
                            {
                                //屏幕轮训时间
                                isSaveScreenPollingTime = false;
                                // The polling time is the single byte at 29.
                                bytScreePollingTime = arayTmp[29];
                            }
                            else if (bytPropertieType == 0x2a)
                            {
                                //氛围灯
                                MoodLight.isSaveInfo = false;
                                // Seven bytes, at 29 to 35, fill the mood light settings; the step
                                // table and default colour are left untouched by 0x2A.
                                MoodLight.bytOnOff = arayTmp[29];
                                MoodLight.bytWorkBrightness = arayTmp[30];
                                MoodLight.bytSleepBrightness = arayTmp[31];
                                MoodLight.bytMode = arayTmp[32];
                                MoodLight.bytMovementDirection = arayTmp[33];
                                MoodLight.bytStepCount = arayTmp[34];
                                MoodLight.bytColorChangeOrder = arayTmp[35];
                            }
                            else if (bytPropertieType == 0x2B)
                            {
                                //氛围灯
                                MoodLightStepObj item = new MoodLightStepObj();
                                // On this path every 0x2B reply is appended as a step, including
                                // index 0xFF, which the isNeedCheckMore path stores as the default
                                // colour instead.
                                item.bytIndex = arayTmp[29];
                                item.bytR = arayTmp[30];
                                item.bytG = arayTmp[31];
                                item.bytB = arayTmp[32];
                                item.bytTime = arayTmp[33];
                                // MoodLightStepTable is not cleared here, so reading the same
                                // index twice yields two entries with that index.
                                MoodLight.MoodLightStepTable.Add(item);
                            }
                            else if (bytPropertieType == 0x2e)
                            {
                                //Remark
                                if (PageRemarkList.Count <= bytTmp) PageRemarkList.Add("");
                                // Each list grows by at most one slot per call. bytTmp therefore
                                // must not exceed the current Count: with Count 2, bytTmp 2 adds
                                // slot 2, while bytTmp 3 would index past the end.
                                // SavePageRemarkFlag gains a false slot but is not otherwise set
                                // here.
                                if (SavePageRemarkFlag.Count <= bytTmp) SavePageRemarkFlag.Add(false);
                                // The remark block is 26 bytes at offsets 30 to 55, so the reply
                                // must be at least 56 bytes long for Array.Copy.
                                byte[] tmpArray = new byte[26];
                                Array.Copy(arayTmp, 30, tmpArray, 0, tmpArray.Length);
                                if (CommonFunction.isArrayAll255(tmpArray) == true)
                                {
                                    PageRemarkList[bytTmp] = "";
                                }
                                else
                                {
                                    // Decoding matches the function names: UTF-8, then NUL
                                    // characters trimmed from both ends. An all-0xFF block gives
                                    // an empty remark instead.
                                    PageRemarkList[bytTmp] = Encoding.UTF8.GetString(tmpArray).TrimEnd(new char[] { '\0' }).TrimStart(new char[] { '\0' });
                                }
                            }
                            else if (bytPropertieType == 0x2f)
                            {
                                //唤醒画面效果
                                WakeUpEffectType = arayTmp[29];
                                // WakeUpEffectType is the single byte at 29.
                                isSaveWakeUpEffect = false;
                            }
                            else if (bytPropertieType == 0x30)
                            {
                                //Knob控制
                                KnobBuzzerEnable = arayTmp[29];
                                // 0x30 sets the buzzer at 29, ring enable at 30 and ring
                                // brightness at 31. 0x36 below writes only the ring brightness,
                                // from byte 29.
                                KnobLightRingEnable = arayTmp[30];
                                KnobLightRingBrightness = arayTmp[31];
                                isSaveKnobConfig = false;
                            }
                            else if (bytPropertieType == 0x36)
                            {
                                //Knob控制
                                KnobLightRingBrightness = arayTmp[29];
                                // Both knob property types clear the same isSaveKnobConfig flag.
                                isSaveKnobConfig = false;
                            }
                            else if (bytPropertieType == 0x37)
                            {
                                //屏幕方向
                                ScreenHorizontalAndVertical = arayTmp[29];
                                // Unlike 0x22, 0x37 writes the orientation for any device type.
                                isSaveScreenHorizontalAndVertical = false;
                            }
                        }
                        else if (bytLargeType == 5 && bytSmallType == 1)
                        {
                            // With bytLargeType 5 and bytSmallType 1, the property type selects an
                            // IR setting. The isHas flags are set to true when a reply arrives and
                            // are never reset here.
                            if (bytPropertieType == 0x01) //红外设置开关
                            {
                                isHasIRSensorEnable = true;
                                isSaveIRSensorSensitivityEnable = false;
                                IRSensorEnable = arayTmp[29]; //开启红外或关闭红外
                                // The device value from byte 29 is replaced by 1 in default mode.
                                if (isReadDefaultConfig == true) IRSensorEnable = 1;
                            }
                            else if (bytPropertieType == 0x02) //红外灵敏度
                            {
                                isHasIRSensorSensitivity = true;
                                isSaveIRSensorSensitivity = false;
                                IRSensorSensitivity = arayTmp[29];//红外灵敏度
                                // Sensitivity from byte 29 is replaced by 100 in default mode.
                                if (isReadDefaultConfig == true) IRSensorSensitivity = 100;
                            }
                            else if (bytPropertieType == 0x03) //唤醒联动动作
                            {
                                // This branch reads two bytes, 29 and 30, and clears no isSave
                                // flag.
                                TriggerWhenWakeUp = arayTmp[29]; //唤醒后联动开关输出
                                TriggerKeyWhenIRWakeUp = arayTmp[30]; //唤醒后联动按键
                            }
                        }
                    }
                    #endregion
                    // The same TimeBetwnNext(10, this) call as on the other path runs once after
                    // the whole decode, after any nested query has finished.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    // A failed send returns false without touching any field, because decoding
                    // happens only inside the success branch.
                    return false;
                }
            }
            // Reached after any successful send, whether or not the property type was recognised,
            // so the result is true here.
            return reVal;
        }
    }
}
