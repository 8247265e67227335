/*
 * Turns the settings of a multi-function panel and its channels into byte frames and hands each
 * one to SaveInfo in turn. A non-null channel is matched on its runtime type, and only the first
 * matching kind is written: light, curtain, button, AC, floor heating, music, fresh air or other
 * page. A null channel with both types 0 writes the panel's own settings and reports steps through
 * OnProcess. Any call with types 5 and 1 then adds the sensor frames. Each write depends on
 * DeviceType membership in the static TorrivioMultiFunctionDeviceTypeList sets and on an isSave
 * flag, and only SavePageRemarkFlag entries are cleared here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SplashForm;
using CommonUserControl;
using Shared;

namespace DeviceCommon
{
    public partial class TorrivioMultiFunction : PanelBasic
    {
        /// <summary>
        /// Writes one channel's settings, or the panel-wide settings when temp is null, as a series
        /// of frames. Every frame starts with LargeType, SmallType, loop ID and a parameter code,
        /// and the same code is passed to SaveInfo. When PageIndex is 0 every item is written;
        /// otherwise only items whose isSave flag is set are written. Most failed writes end the
        /// method with false at once, but some results are ignored, so false means an early stop,
        /// not that nothing was written.
        /// </summary>
        public bool SaveChannelPropertieValue(FunctionBasic temp, byte LargeType, byte SmallType, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Every frame below gets a newly allocated array, so any byte a block does not assign
            // goes out as 0 instead of keeping a value from the previous frame. Several frames
            // depend on this for their fixed zero bytes, such as unused sensor slots and unfilled
            // name tails.
            byte[] Send = null;
            // The channel kinds form an else-if chain on the runtime type. A channel is therefore
            // written by the first branch it matches and by no other. A channel of none of these
            // kinds sends no channel frame, although the sensor block at the end can still run for
            // it when the types are 5 and 1.
            if (temp != null)
            {
                // 保存灯光通道的名称，保存的内容增加容易出问题所以保持和之前一样
                #region 灯光的保存
                if (temp is LightBasic)
                {
                    LightBasic mytemp = (LightBasic)temp;
                    // PageIndex is a DeviceReadPageDefine, and the literal 0 converts implicitly
                    // to that enum, so this test compares against the enum's zero value. Parameter
                    // code 0 is the name frame in every channel branch, whatever the channel kind.
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        // The name field holds 20 bytes, or 25 on AddMoreFunction models, and the
                        // frame is sized to that plus the 4 header bytes. Longer UTF-8 names are
                        // cut at the byte limit, which can split a multi-byte character. Shorter
                        // names leave the rest zero-padded.
                        byte SaveLength = 20;
                        Send = new byte[SaveLength + 4];
                        // The second allocation replaces the 24-byte array, so these models send a
                        // 29-byte name frame and the copy limit rises to 25 with it. The frame
                        // length and SaveLength change together, so the copy below always fits
                        // inside the frame.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
                        {
                            SaveLength = 25;
                            Send = new byte[SaveLength + 4];
                        }
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        // The cast keeps only the low 8 bits of LoopID, so a loop ID of 257 would
                        // go out as 1. Every channel frame in the method uses this same cast for
                        // byte 2.
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        // A null Name makes Encoding.GetBytes throw. An empty name sends an
                        // all-zero name field.
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);

                        // The copy length is the smaller of the encoded name length and
                        // SaveLength. For example, a 30-byte UTF-8 name on a 20-byte model fills
                        // bytes 4 to 23 with its first 20 bytes. A 6-byte name fills bytes 4 to 9
                        // and leaves bytes 10 to 23 at 0.
                        if (CmdName.Length > SaveLength)
                            Array.Copy(CmdName, 0, Send, 4, SaveLength);
                        else
                            Array.Copy(CmdName, 0, Send, 4, CmdName.Length);

                        // The name and property frames are separate writes. A failed name write
                        // returns here, so the property and icon frames for this light are not
                        // attempted and the sensor block at the end is never reached.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0, false)) return false;
                    }

                    // 灯光的回路数目
                    if (PageIndex == 0 || mytemp.isSaveChannelPropertie)
                    {
                        // 如果存在BindFunctionChannelID绑定二级通道的回路0x15则通道数据的长度需要加到12，不然会造成通道错位保存的情况
                        Send = new byte[10];
                        // Runtime-capable models need 12 bytes so the two delay bytes fit after
                        // the bound channel ID.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionLightWithRuntime.Contains(DeviceType)) Send = new byte[12];                       
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        // Code 8 is the light's property frame. It holds the enable in byte 4, the
                        // bound subnet and device in bytes 5 and 6, the two-byte function type in
                        // bytes 7 and 8, and the bound channel in byte 9.
                        Send[3] = 8;
                        Send[4] = mytemp.FunctionEnable;
                        Send[5] = mytemp.BindFunctionSubnetID;
                        Send[6] = mytemp.BindFunctionDeviceID;
                        // The function type goes out as two bytes, high byte first. LightDALI is
                        // sent as 258, which is 0x01, 0x02. Convert.ToByte throws an
                        // OverflowException if the type is 65536 or more.
                        int FunctionType = (int)mytemp.Type;
                        if (mytemp.Type == CommonEnum.FunctionList.LightDALI)
                            FunctionType = 258;
                        Send[7] = Convert.ToByte(FunctionType / 256);
                        Send[8] = Convert.ToByte(FunctionType % 256);
                        // Only the low 8 bits of BindFunctionChannelID fit in byte 9. On runtime
                        // models the two delay bytes follow directly after this byte.
                        Send[9] = (byte)mytemp.BindFunctionChannelID;
                        // This repeats the list check that chose the 12-byte array, so bytes 10
                        // and 11 are written only when they exist. Changing one check without the
                        // other would either leave the delay unsent or index past the end of a
                        // 10-byte frame.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionLightWithRuntime.Contains(DeviceType))
                        {
                            // The stair-light delay is split high/low, so 300 becomes 0x01, 0x2C.
                            // Any value above 65535 makes Convert.ToByte throw.
                            Send[10] = Convert.ToByte(mytemp.StairLightAutoCloseDelay / 256);
                            Send[11] = Convert.ToByte(mytemp.StairLightAutoCloseDelay % 256);
                        }
                        // A failure here returns before the icon frame. The icon frame is the only
                        // light frame whose failure does not end the method.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 8, false)) return false;
                    }
                    // 金属面板保存背光按钮的式样
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(DeviceType) || isHaveLightIcon)
                    {
                        // 保存灯光的图标式样
                        if (PageIndex == 0 || mytemp.isSaveIconType)
                        {
                            // The icon frame carries one data byte under code 10. It is sent on
                            // models in TorrivioMultiFunctionDeviceType2192, or whenever
                            // isHaveLightIcon is true even if the model is not in that list.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 10;
                            Send[4] = mytemp.IconType;
                            // The result of this write is ignored, so a failed icon save does not
                            // stop the remaining saves.
                            SaveInfo(temp, Send, LargeType, SmallType, 10, false);
                        }
                    }
                }
                #endregion
                #region 窗帘的保存 布帘
                //添加窗帘的回路保存
                else if (temp is CurtainChannelBasic)
                {
                    CurtainChannelBasic mytemp = (CurtainChannelBasic)temp;
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        // Curtain names always use the fixed 20-byte field in a 24-byte frame.
                        // Unlike lights, there is no 25-byte form for AddMoreFunction models.
                        Send = new byte[24];

                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);
                        // Names longer than 20 UTF-8 bytes are cut to their first 20 bytes, so a
                        // 21-byte name loses its last byte. Shorter names leave the rest of the
                        // field at 0.
                        if (CmdName.Length > 20) Array.Copy(CmdName, 0, Send, 4, 20);
                        else Array.Copy(CmdName, 0, Send, 4, CmdName.Length);
                        // A failed name write ends the method before the curtain's code 4 property
                        // frame.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0,false)) return false;
                    }

                    if (PageIndex == 0 || mytemp.isSaveChannelPropertie)
                    {

                        // The length depends on the model: 10 bytes by default, 15 with the extra
                        // relay block, 16 with the stop-button byte. The WithOtherPage check comes
                        // second, so a model in both lists gets 16 bytes with bytes 10–14 still
                        // filled.
                        Send = new byte[10];
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
                            Send = new byte[15];
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                            Send = new byte[16];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        // Code 4 is the curtain's property frame. Its first ten bytes follow the
                        // same layout as the light's code 8 frame: enable, bound subnet and
                        // device, two-byte type, and bound channel.
                        Send[3] = 4;
                        Send[4] = mytemp.FunctionEnable;// 面板上的窗帘总开关
                        Send[5] = mytemp.BindFunctionSubnetID;// 二级子网ID
                        Send[6] = mytemp.BindFunctionDeviceID;// 二级设备ID
                        // The curtain type is sent as its enum value, split high byte then low
                        // byte. There is no substitution like the light's LightDALI case.
                        int FunctionType = (int)mytemp.Type;
                        Send[7] = Convert.ToByte(FunctionType / 256);
                        Send[8] = Convert.ToByte(FunctionType % 256);
                        Send[9] = (byte)mytemp.BindFunctionChannelID; // 二级通道ID  
                        // If the relay list is empty, bytes 10–14 stay zero but the longer frame
                        // is still sent.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType) && mytemp.myMataPanelCurtainRelayChannel.Count > 0)
                        {
                            // Only entry 0 of myMataPanelCurtainRelayChannel is used. Any further
                            // relay entries are never sent by this frame.
                            Send[10] = mytemp.myMataPanelCurtainRelayChannel[0].SubnetID;
                            Send[11] = mytemp.myMataPanelCurtainRelayChannel[0].DeviceID;
                            Send[12] = mytemp.myMataPanelCurtainRelayChannel[0].ChannelID;
                            // The relay Inversion is written low byte first here, the reverse of
                            // the other 16-bit fields in this method. For example, 0x0102 goes out
                            // as 0x02, 0x01.
                            Send[13] = Convert.ToByte(mytemp.myMataPanelCurtainRelayChannel[0].Inversion % 256);
                            Send[14] = Convert.ToByte(mytemp.myMataPanelCurtainRelayChannel[0].Inversion / 256);
                        }
                        // This is the same list check that selected the 16-byte array, so byte 15
                        // is written only when the frame has it.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                        {
                            Send[15] = mytemp.StopButtonDisplay;
                        }
                        // This is the last curtain frame, so a failure here returns false before
                        // the sensor block at the end.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 4,false)) return false;
                    }
                }
                #endregion 
                #region 保存按钮信息  名称 按钮风格.分开保存
                // 保存按钮信息  名称 按钮风格
                else if (temp is ButtonBasic)
                {
                    ButtonBasic mytemp = (ButtonBasic)temp;
                    // 存储按钮的格式样子
                    // 如果解析后是认为保存没成功需要减少保存的时候可以不用全保存进去只保存1个字节文件+4=5比Mode多4
                    if (PageIndex == 0 || mytemp.isSaveChannelPropertie)
                    {
                        // For buttons the property frame comes first and the name second, the
                        // reverse of lights and curtains. A failed property write therefore leaves
                        // the name unsent.
                        Send = new byte[5];
                        // Mutex and knob models need one more byte for the mutex flag in byte 5.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithButtonMutex.Contains(DeviceType) || TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType)) Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 1;
                        // FunctionEnable is the default content of byte 4. Scene-mode models
                        // overwrite it with Mode, so only one of the two values is ever sent.
                        Send[4] = mytemp.FunctionEnable;
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(DeviceType))
                        {
                            // On scene-mode models, byte 4 carries Mode instead of FunctionEnable.
                            Send[4] = mytemp.Mode;
                        }                        
                        // This condition matches the one that chose the 6-byte frame, so byte 5 is
                        // written only when it exists.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithButtonMutex.Contains(DeviceType) ||
                            TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType)) Send[5] = mytemp.Mutex;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 1,false)) return false;
                    }
                    // 存储按钮名称
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        // Button names use the same 24-byte frame and 20-byte limit as curtain
                        // names.
                        Send = new byte[24];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);
                        if (CmdName.Length > 20) Array.Copy(CmdName, 0, Send, 4, 20);
                        else Array.Copy(CmdName, 0, Send, 4, CmdName.Length);
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0,false)) return false;
                    }
                    // 存储按钮的格式样子
                    if (!TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType))
                    {
                        // This icon frame is gated by isSaveMetalPanleIconType, not
                        // isSaveIconType. On knob models isSaveIconType gates the code 15 frame
                        // instead, so neither flag covers both frames.
                        if (PageIndex == 0 || mytemp.isSaveMetalPanleIconType)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            // Code 8 here is the button icon, while for lights the same 8 is the
                            // property frame. A parameter code therefore has meaning only together
                            // with the channel kind.
                            Send[3] = 8;
                            Send[4] = mytemp.IconType;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 8,false)) return false;
                        }
                    }
                    //存储响天的特性
                    if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                    {
                        // Code 14 is sent only for buttons on models in
                        // XTKnobControlWallMountedDeviceTypeList, gated by
                        // isSaveXiangTianPanelSetting.
                        if (PageIndex == 0 || mytemp.isSaveXiangTianPanelSetting)
                        {
                            // 垂直面板
                            Send = new byte[6];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 14;
                            // Byte 5 holds the button's target type, but loops 1–8 overwrite it
                            // with 0 below. Only loops 33–48 and 97–100 send the configured value.
                            Send[5] = (byte)mytemp.bytTargetType;
                            // 4按钮面板目标类型0超大1平铺2长型
                            if (temp.LoopID >= 1 && temp.LoopID <= 8)
                            {
                                // The value in byte 4 is fixed by loop range: 4 for loops 1–8, 1
                                // for loops 33–48, 2 for loops 97–100.
                                Send[4] = 4;
                                Send[5] = 0;
                            }
                            else if (temp.LoopID >= 33 && temp.LoopID <= 48)
                            {
                                // For example, loop 40 sends 1 in byte 4 and its configured
                                // bytTargetType in byte 5.
                                Send[4] = 1;
                            }
                            else if (temp.LoopID >= 97 && temp.LoopID <= 100)
                            {
                                // For example, loop 98 sends 2 in byte 4, and byte 5 keeps the
                                // configured target type.
                                Send[4] = 2;
                            }
                            else
                            {
                                // A button on one of these panels whose LoopID falls outside 1–8,
                                // 33–48 and 97–100 makes the whole method return true here. The
                                // icon-style frame (code 15) below is then never written for that
                                // button.
                                return true;
                            }
                            // This line is reached only for loops inside the three ranges. A
                            // failure returns false before the code 15 frame.
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 14, false)) return false;
                        }
                        // 存储响天的特性
                        if (PageIndex == 0 || mytemp.isSaveIconType)
                        {
                            // The code 15 frame carries bytChannelType in byte 4 and the low 8
                            // bits of bytCycleCount in byte 5.
                            Send = new byte[7];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 15;
                            Send[4] = mytemp.bytChannelType;
                            // Byte 6 of this 7-byte frame is never set and is always sent as 0.
                            Send[5] = (byte)mytemp.bytCycleCount;
                            // This is the last button frame, so a failure returns false before the
                            // sensor block at the end.
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 15, false)) return false;
                        }
                    }
                }
                #endregion
                #region 保存面板空调信息
                // 保存面板空调信息
                else if (temp is PanelAC)
                {
                    // The is-check has already matched, so as never yields null here and mytemp
                    // always refers to temp.
                    var mytemp = temp as PanelAC;
                    // 保存回路名字
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        Send = new byte[24];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);
                        if (CmdName.Length > 20) Array.Copy(CmdName, 0, Send, 4, 20);
                        else Array.Copy(CmdName, 0, Send, 4, CmdName.Length);
                        // A failed name write skips every later AC frame, including the infrared
                        // codes.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0,false)) return false;
                    }
                    // 保存面板按钮的模式
                    if (PageIndex == 0 || mytemp.isSaveMode)
                    {
                        // Code 1 is the AC mode frame. Byte 4 is a fixed 5 and byte 5 is a mode
                        // byte whose bits 5 to 7 can be cleared below. On models with more
                        // choices, bytes 6 and 7 carry the extra cool and heat choices.
                        Send = new byte[6];
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                            Send = new byte[8];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 1;
                        Send[4] = 5;
                        // Only the first entry of ModeChoose is sent. With an empty list the mode
                        // byte is 0.
                        if (mytemp.ModeChoose.Count > 0)
                            Array.Copy(mytemp.ModeChoose.ToArray(), 0, Send, 5, 1);

                        // This is the same list check as the allocation, so bytes 6 and 7 exist
                        // whenever they are assigned.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                        {
                            // With ControlWays 0, the extra cool/heat choices are sent as 0 and
                            // bits 5–7 of the mode byte are cleared. This keeps those modes off
                            // even when ModeChoose has them set.
                            if (mytemp.ControlWays == 0)
                            {
                                Send[6] = 0;
                                Send[7] = 0;
                                // Clearing bits 5, 6 and 7 keeps only the low five bits. For
                                // example, a mode byte of 0xFF goes out as 0x1F.
                                Send[5] = CommonFunction.ClearBit(Send[5], 5);
                                Send[5] = CommonFunction.ClearBit(Send[5], 6);
                                Send[5] = CommonFunction.ClearBit(Send[5], 7);
                            }
                            else
                            {
                                // With any non-zero ControlWays, the mode byte is sent exactly as
                                // copied from ModeChoose.
                                Send[6] = mytemp.CoolModeMoreChoose;
                                Send[7] = mytemp.HeatModeMoreChoose;
                            }
                        }
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 1,false)) return false;
                    }
                    // 温度范围
                    if (PageIndex == 0 || mytemp.isSaveTemperatureRange)
                    {
                        // Code 3 sends the first two TeamperatureRange entries in list order:
                        // entry 0 in byte 4 and entry 1 in byte 5. Any extra entries are ignored.
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 3;
                        // The range goes out only when at least two values exist, taken from the
                        // first two entries. Otherwise both bytes are 0.
                        if (mytemp.TeamperatureRange.Count >= 2)
                            Array.Copy(mytemp.TeamperatureRange.ToArray(), 0, Send, 4, 2);
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 3,false)) return false;
                    }
                    // 保存温度信息来源
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType))
                    {
                        // With an empty mySensorInfo no sensor frame is sent on any model, even on
                        // a full save. The per-channel flag alone never produces a zero-filled
                        // sensor frame.
                        if (mytemp.mySensorInfo.Count > 0)
                        {
                            //面板添加WindyT2的支持,金属面板(室内模块)的新风,空调信息不能混着保存到一起
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType) ||
                                TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                            {
                                if (PageIndex == 0 || mytemp.isSaveSensorInfo)
                                {
                                    // 38 bytes is 6 header bytes plus 8 sensors of 4 bytes each
                                    // (Enable, Subnet, Device, Channel). More than 8 sensor
                                    // entries would index past the end and throw.
                                    Send = new byte[38];
                                    Send[0] = LargeType;
                                    Send[1] = SmallType;
                                    Send[2] = (byte)temp.LoopID;
                                    Send[3] = 4;
                                    // Byte 4 stays 8 whatever the list length. With 3 sensors,
                                    // slots 3 to 7 (bytes 18 to 37) go out as 0.
                                    Send[4] = 8;
                                    Send[5] = mytemp.SensorType;
                                    // Sensor i fills bytes 6+4i to 9+4i, so sensor 2 lands at
                                    // bytes 14 to 17.
                                    for (int i = 0; i < mytemp.mySensorInfo.Count; i++)
                                    {
                                        Send[6 + i * 4] = mytemp.mySensorInfo[i].Enable;
                                        Send[7 + i * 4] = mytemp.mySensorInfo[i].SubnetID;
                                        Send[8 + i * 4] = mytemp.mySensorInfo[i].DeviceID;
                                        Send[9 + i * 4] = mytemp.mySensorInfo[i].ChannelID;
                                    }
                                    // A failure here skips the fan, swing, binding and all later
                                    // AC frames.
                                    if (!SaveInfo(temp, Send, LargeType, SmallType, 4, false)) return false;
                                }
                            }
                            else
                            {
                                // On other models each sensor gets its own 9-byte frame with count
                                // 1, all under code 4. Unflagged sensors are skipped when
                                // PageIndex is not 0.
                                for (int i = 0; i < mytemp.mySensorInfo.Count; i++)
                                {
                                    // Here each sensor's own isSaveSensorInfo decides whether it
                                    // is sent. The combined 38-byte frame is gated by the AC's
                                    // isSaveSensorInfo instead.
                                    if (PageIndex == 0 || mytemp.mySensorInfo[i].isSaveSensorInfo)
                                    {
                                        Send = new byte[9];
                                        Send[0] = LargeType;
                                        Send[1] = SmallType;
                                        Send[2] = (byte)temp.LoopID;
                                        Send[3] = 4;
                                        Send[4] = 1;
                                        Send[5] = mytemp.mySensorInfo[i].Enable;
                                        Send[6] = mytemp.mySensorInfo[i].SubnetID;
                                        Send[7] = mytemp.mySensorInfo[i].DeviceID;
                                        Send[8] = mytemp.mySensorInfo[i].ChannelID;
                                        // A failure on any one sensor ends the method, so the
                                        // later sensors and every later AC frame are not sent.
                                        if (!SaveInfo(temp, Send, LargeType, SmallType, 4,false)) return false;
                                    }
                                }
                            }
                        }
                    }
                    // 保存风扇的选择按钮的选择
                    if (PageIndex == 0 || mytemp.isSaveFan)
                    {
                        // In the code 6 fan frame, byte 4 is a fixed 0x04 and byte 5 is the first
                        // FanSpeedChoose entry, or 0 when the list is empty.
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 6;
                        Send[4] = 0x04;
                        if (mytemp.FanSpeedChoose.Count > 0)
                            Array.Copy(mytemp.FanSpeedChoose.ToArray(), 0, Send, 5, 1);
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 6,false)) return false;
                    }

                    // 保存面板按钮的模式
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithACSwing.Contains(DeviceType))
                    {
                        // Swing is written only on models in
                        // TorrivioMutiFunctionDeviceWithACSwing, gated by isSavePowerAndSwing.
                        if (PageIndex == 0 || mytemp.isSavePowerAndSwing)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 7;
                            Send[4] = mytemp.SwingEnable;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 7,false)) return false;
                        }
                    }
                    // 保存空调的功能选择类型
                    if (PageIndex == 0 || mytemp.isSaveOperationType)
                    {
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 8;
                        // For the AC, code 8 is the one-byte OperationType, gated by
                        // isSaveOperationType.
                        Send[4] = mytemp.OperationType;
                        // The result of the operation-type write is ignored, so the method carries
                        // on even if it fails.
                        SaveInfo(temp, Send, LargeType, SmallType, 8,false);
                    }
                    // 保存金属面板特有的一种节能模式的特性
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || mytemp.isSaveEnenergy)
                        {
                            // Code 9 carries PowerSaveEnable. On models with more choices it also
                            // carries CentralACEnable in byte 5, which is why the frame grows to 6
                            // bytes there.
                            Send = new byte[5];
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                                Send = new byte[6];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 9;
                            Send[4] = mytemp.PowerSaveEnable;
                            // This is the same list check as the allocation, so byte 5 is written
                            // only into the 6-byte form.
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                                Send[5] = mytemp.CentralACEnable;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 9,false)) return false;
                        }
                    }
                    // 保存地暖特性
                    if (PageIndex == 0 || mytemp.isSaveChannelPropertie)
                    {
                        // Code 10 binds the AC channel to its HVAC device. It holds the enable,
                        // the HVAC subnet and device, two fixed bytes and ACNum, plus ControlWays
                        // on models with more choices.
                        Send = new byte[10];
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                            Send = new byte[11];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 10;
                        Send[4] = mytemp.Enable;
                        Send[5] = mytemp.HVACSubnetID;
                        Send[6] = mytemp.HVACDevID;
                        // Bytes 7–8 are a fixed 7, 0, except that thermostat models replace byte 8
                        // with ThermostatType.
                        Send[7] = 7;
                        Send[8] = 0;
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceHAVCWithThermostat.Contains(DeviceType))
                        {
                            // Only thermostat models replace the fixed 0 in byte 8.
                            Send[8] = mytemp.ThermostatType;
                        }
                        Send[9] = mytemp.ACNum;
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithACMoreChoose.Contains(DeviceType))
                        {
                            // ControlWays also decides, in the mode frame, whether the extra cool
                            // and heat choices are sent. Both frames therefore depend on the same
                            // value.
                            Send[10] = mytemp.ControlWays;
                        }
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 10,false)) return false;
                    }

                    // 卡雷拉面板 存储温度广播使能
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType))
                    {
                        // Code 11 ShowTemperatrueEnable is skipped on Satin, MPL40E_TILE and
                        // FangZhi models. Floor heating sends its own value under code 14.
                        if (PageIndex == 0 || mytemp.isSaveShowTemperatrueEnable)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 11;
                            Send[4] = mytemp.ShowTemperatrueEnable;
                            // A failure here also skips the infrared codes that come next.
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 11,false)) return false;
                        }
                    }
                    // 保存面板的红外内部码
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(DeviceType))
                    {
                        // Infrared codes are written only for an enabled AC channel.
                        if ((temp as PanelAC).Enable == 1)
                            (temp as PanelAC).SaveInfrared(this, PageIndex);
                    }
                    //面板添加WindyT2的支持,金属面板(室内模块)的新风,空调信息不能混着保存到一起
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType) ||
                        TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                    {
                        // Code 18 PowerONStatus is sent only on XSD and knob models, the same pair
                        // that uses the combined 38-byte sensor frame.
                        if (PageIndex == 0 || mytemp.isSaveEnviroACSeting)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 18;
                            Send[4] = mytemp.PowerONStatus;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 18, false)) return false;
                        }
                    }
                    // 塞尔维亚面板存储温度补偿
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceTypeSerbia.Contains(DeviceType))
                    {
                        //温度补偿
                        if (PageIndex == 0 || mytemp.isSaveIconType)
                        {
                            // Models in the Serbia list add three AC frames whose results are all
                            // ignored, so a failure among them never ends the method.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 16;
                            // IconID goes under code 16 for the AC, gated by isSaveIconType. Floor
                            // heating sends its own IconID under code 19.
                            Send[4] = mytemp.IconID;
                            // This write and the two below ignore their results.
                            SaveInfo(temp, Send, LargeType, SmallType, 16, false);
                        }
                        if (PageIndex == 0 || mytemp.isSaveTemperatureCompensation)
                        {
                            // Byte 4 is a fixed 0, byte 5 is TemperatureCompensation and byte 6 is
                            // TemperatureCompensationDecimal, all under code 15.
                            Send = new byte[7];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 15;
                            Send[4] = 0;
                            Send[5] = mytemp.TemperatureCompensation;
                            Send[6] = mytemp.TemperatureCompensationDecimal;
                            SaveInfo(temp, Send, LargeType, SmallType, 15, false);
                        }
                        //保存空调默认模式设置
                        if (PageIndex == 0 || mytemp.isSaveACDefaultSetting)
                        {
                            // The frame length follows ACDefaultSetting. An empty list sends just
                            // the 4 header bytes.
                            Send = new byte[4 + mytemp.ACDefaultSetting.Count];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 19;
                            // A list of 3 settings gives a 7-byte frame with the settings at bytes
                            // 4 to 6, in list order.
                            Array.Copy(mytemp.ACDefaultSetting.ToArray(), 0, Send, 4, mytemp.ACDefaultSetting.Count);
                            SaveInfo(temp, Send, LargeType, SmallType, 19, false);
                        }
                    }
                    //硅由的面板,多添加了一个温控精度的显示样式的设置,单位
                    if (TorrivioMultiFunctionDeviceTypeList.WelvetroPanelWithTemperatureAccuaryDevcieTypeList.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || mytemp.isSaveTemperatureDisplayUnitType)
                        {
                            // Code 20 sends TemperatureDisplayUnitType on models in
                            // WelvetroPanelWithTemperatureAccuaryDevcieTypeList. Floor heating
                            // uses code 22 for the same field, and neither result is checked.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 20;
                            Send[4] = mytemp.TemperatureDisplayUnitType;
                            SaveInfo(temp, Send, LargeType, SmallType, 20, false);
                        }
                    }
                }
                #endregion
                #region 保存面板地暖信息
                // 保存面板地暖信息
                else if (temp is PanelFH)
                {
                    // The PanelFH view shares temp's LoopID, which every floor-heating frame uses
                    // for byte 2.
                    var mytemp = temp as PanelFH;
                    // 存储地暖的名称
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        Send = new byte[24];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);
                        if (CmdName.Length > 20) Array.Copy(CmdName, 0, Send, 4, 20);
                        else Array.Copy(CmdName, 0, Send, 4, CmdName.Length);
                        // A failed name write skips every later floor-heating frame.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0,false)) return false;
                    }
                    // 存储地暖的使用模式
                    if (PageIndex == 0 || mytemp.isSaveMode)
                    {
                        // ModeChoose is a single value here, unlike PanelAC's list, and is masked
                        // before sending. Byte 4 is the same fixed 5 that the AC mode frame uses.
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 1;
                        Send[4] = 5;
                        // Only the low five bits of ModeChoose are sent. For example, 0x3F goes
                        // out as 0x1F.
                        Send[5] = Convert.ToByte(0x1f & mytemp.ModeChoose);
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 1,false)) return false;
                    }
                    // 存储上限和下限
                    if (PageIndex == 0 || mytemp.isSaveLimit)
                    {
                        // Code 3 sends FhLowLimit in byte 4 and FhHighLimit in byte 5.
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 3;
                        Send[4] = mytemp.FhLowLimit;
                        Send[5] = mytemp.FhHighLimit;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 3,false)) return false;
                    }
                    // 卡雷拉面板处理
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType))
                    {
                        // 存储地暖温度来源信息
                        if (PageIndex == 0 || mytemp.isSaveTemperatureSource)
                        {
                            //面板添加WindyT2的支持,金属面板(室内模块)的新风,空调信息不能混着保存到一起
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType) ||
                                TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                            {
                                // This is the same 6 + 8×4 layout as the AC sensor frame, so at
                                // most 8 sensors fit.
                                Send = new byte[38];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = (byte)temp.LoopID;
                                Send[3] = 4;
                                Send[4] = 8;
                                // Byte 5 holds TemperatureSourceType where the AC frame holds
                                // SensorType. The sensor slots are laid out exactly as for the AC,
                                // with sensor i at bytes 6+4i to 9+4i.
                                Send[5] = mytemp.TemperatureSourceType;
                                for (int i = 0; i < mytemp.mySensorInfo.Count; i++)
                                {
                                    Send[6 + i * 4] = mytemp.mySensorInfo[i].Enable;
                                    Send[7 + i * 4] = mytemp.mySensorInfo[i].SubnetID;
                                    Send[8 + i * 4] = mytemp.mySensorInfo[i].DeviceID;
                                    Send[9 + i * 4] = mytemp.mySensorInfo[i].ChannelID;
                                }
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 4, false)) return false;
                            }
                            else
                            {
                                // 13 bytes are sent, but only the first sensor is filled. Bytes
                                // 9–12 stay 0, and with no sensors bytes 5–8 are 0 as well.
                                Send = new byte[13];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = (byte)temp.LoopID;
                                Send[3] = 4;
                                // Byte 4 is 1, so this form describes a single sensor even though
                                // the 13-byte array has room for two.
                                Send[4] = 1;
                                if (mytemp.mySensorInfo.Count > 0)
                                {
                                    Send[5] = mytemp.mySensorInfo[0].Enable;
                                    Send[6] = mytemp.mySensorInfo[0].SubnetID;
                                    Send[7] = mytemp.mySensorInfo[0].DeviceID;
                                    Send[8] = mytemp.mySensorInfo[0].ChannelID;
                                }
                            }
                            // This sends whichever code 4 frame the branch above built, under the
                            // floor heating's isSaveTemperatureSource flag.
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 4,false)) return false;
                        }
                    }
                    // 存储工作模式
                    if (PageIndex == 0 || mytemp.isSavebytisWorkingMode)
                    {
                        // Codes 6, 7, 9 and 11 each carry one byte: WorkingMode, WorkCycle,
                        // WorkSpeed and HeatingType. Each has its own flag, and any failure among
                        // them ends the method.
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 6;
                        Send[4] = mytemp.WorkingMode;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 6,false)) return false;
                    }
                    // 存储工作周期
                    if (PageIndex == 0 || mytemp.isSavebytCycle)
                    {
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 7;
                        Send[4] = mytemp.WorkCycle;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 7,false)) return false;
                    }
                    // 存储PWMmax和PMWmin
                    if (PageIndex == 0 || mytemp.issSavePMW)
                    {
                        // Code 8 sends MinPWM in byte 4 before MaxPWM in byte 5.
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 8;
                        Send[4] = mytemp.MinPWM;
                        Send[5] = mytemp.MaxPWM;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 8,false)) return false;
                    }

                    // 存储工作速度
                    if (PageIndex == 0 || mytemp.isSaveWorkSpeed)
                    {
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 9;
                        Send[4] = mytemp.WorkSpeed;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 9,false)) return false;
                    }

                    // 存储加热类型
                    if (PageIndex == 0 || mytemp.isSaveHeatingType)
                    {
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 11;
                        Send[4] = mytemp.HeatingType;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 11,false)) return false;
                    }
                    // 卡雷拉面板不需要设置时间段工作
                    if ((!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType))
                        || TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(DeviceType)
                        || TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(DeviceType))
                    {
                        // Satin and MPL40E_TILE models skip this frame unless they are also in the
                        // Chameleon or BingChuan list, because those checks are joined by OR.
                        if (PageIndex == 0 || mytemp.isSaveRunningTime)
                        {
                            // Code 12 has a fixed 2 in byte 4, then start hour, start minute, end
                            // hour and end minute. For example, 22:30 to 06:00 gives bytes 5 to 8
                            // as 22, 30, 6, 0.
                            Send = new byte[9];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 12;
                            Send[4] = 2;
                            Send[5] = mytemp.StartTimeH;
                            Send[6] = mytemp.StartTimeM;
                            Send[7] = mytemp.EndTimeH;
                            Send[8] = mytemp.EndTimeM;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 12,false)) return false;
                        }
                    }

                    // 卡雷拉面板 存储温度广播使能, 逆变器不存储
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                    {
                        // Floor heating sends ShowTemperatrueEnable under code 14, where the AC
                        // uses 11. XSD models are also excluded here, unlike in the AC check.
                        if (PageIndex == 0 || mytemp.isSaveShowTemperatrueEnable)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 14;
                            Send[4] = mytemp.ShowTemperatrueEnable;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 14,false)) return false;
                        }
                    }
                    
                    // 存储资料选择(最多能保存 不知道几个信息)
                    if ((PageIndex == 0 || mytemp.isSaveRelayChoose))
                    {
                        // The length is 4 header bytes, 1 count byte and 5 bytes per relay. Two
                        // relays give 4 + 10 + 1 = 15 bytes. The count byte truncates above 255
                        // relays.
                        Send = new byte[4 + 5 * mytemp.myRelayChoose.Count + 1];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 13;
                        Send[4] = (byte)mytemp.myRelayChoose.Count;
                        // Relay i fills bytes 5+5i to 9+5i, so relay 1 lands at bytes 10 to 14.
                        for (int i = 0; i < mytemp.myRelayChoose.Count; i++)
                        {
                            Send[5 + i * 5] = mytemp.myRelayChoose[i].Enable;
                            Send[6 + i * 5] = mytemp.myRelayChoose[i].SubnetID;
                            Send[7 + i * 5] = mytemp.myRelayChoose[i].DeviceID;
                            Send[8 + i * 5] = mytemp.myRelayChoose[i].ChannelID;
                            // The cast keeps only the low byte of Inversion.
                            Send[9 + i * 5] = (byte)mytemp.myRelayChoose[i].Inversion;
                        }
                        // A failure here skips the mode temperatures, UV, channel choice and every
                        // later floor-heating frame.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 13,false)) return false;
                    }

                    // 封装的面板 有2个温度模式的面板,逆变器不存储
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.WelvetroPanelWithTemperatureAccuaryDevcieTypeList.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || mytemp.isSaveModeTemprature)
                        {
                            // Code 15 sends FHStatusMode in byte 4, then the normal, day, night
                            // and away temperatures in bytes 5 to 8. Its result is ignored.
                            Send = new byte[9];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 15;
                            Send[4] = mytemp.FHStatusMode;
                            Send[5] = mytemp.FHStatusNormalTemperature;
                            Send[6] = mytemp.FHStatusDayTemperature;
                            Send[7] = mytemp.FHStatusNightTemperature;
                            Send[8] = mytemp.FHStatusAwayTemperature;
                            SaveInfo(temp, Send, LargeType, SmallType, 15, false);
                        }
                    }

                    // 存储uv使能
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionWithUVEnable.Contains(DeviceType))
                    {
                        // UV enable is code 16 for floor heating, whereas fresh-air channels use
                        // code 11 for their own UVEnable.
                        if (PageIndex == 0 || mytemp.isSaveUVEnable)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 16;
                            Send[4] = mytemp.UVEnable;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 16, false)) return false;
                        }

                    }
                    // This frame has no PageIndex or flag check. It is written on every call
                    // whenever a floor-heating channel is chosen, and only the first entry is
                    // used.
                    if (mytemp.myFHChannelChoose.Count > 0)
                    {
                        // Bytes 7 and 8 here are 8, 0, while the AC binding under the same code 10
                        // uses 7, 0.
                        PanelAC.SensorInfo myInfo = mytemp.myFHChannelChoose[0];
                        Send = new byte[10];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 10;
                        Send[4] = myInfo.Enable;
                        Send[5] = myInfo.SubnetID;
                        Send[6] = myInfo.DeviceID;
                        // Bytes 7–8 are a fixed 8, 0 between the device ID and the channel ID.
                        Send[7] = 8;
                        Send[8] = 0;
                        Send[9] = myInfo.ChannelID;
                        // A failure here ends the method before the Serbia, display-unit and
                        // FP/OTP frames.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 10,false)) return false;
                    }
                    //塞尔维亚的面板,添加温度补偿
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceTypeSerbia.Contains(DeviceType))
                    {
                        //保存温度图标
                        if (PageIndex == 0 || mytemp.isSaveIconType)
                        {
                            // Floor heating uses code 19 for IconID and 18 for compensation, where
                            // the AC uses 16 and 15. Neither result is checked.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 19;
                            Send[4] = mytemp.IconID;
                            SaveInfo(temp, Send, LargeType, SmallType, 19, false);
                        }
                        // 保存温度补偿
                        if (PageIndex == 0 || mytemp.isSaveTemperatureCompensation)
                        {
                            Send = new byte[7];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 18;
                            Send[4] = 0;
                            // Byte 5 comes from Compensation, while byte 6 comes from
                            // TemperatureCompensationDecimal, the same field the AC compensation
                            // frame uses.
                            Send[5] = mytemp.Compensation;
                            Send[6] = mytemp.TemperatureCompensationDecimal;
                            SaveInfo(temp, Send, LargeType, SmallType, 18, false);
                        }
                    }
                    //硅由的面板,有温控精度显示样式,还有温度单位的设置
                    if (TorrivioMultiFunctionDeviceTypeList.WelvetroPanelWithTemperatureAccuaryDevcieTypeList.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || mytemp.isSaveTemperatureDisplayUnitType)
                        {
                            // Code 22 carries TemperatureDisplayUnitType for floor heating, and
                            // its result is ignored.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 22;
                            Send[4] = mytemp.TemperatureDisplayUnitType;
                            SaveInfo(temp, Send, LargeType, SmallType, 22, false);
                        }
                    }
                    // Only XSD models write the FP and OTP settings. They write them again for
                    // every floor-heating channel that is saved, since the data comes from the
                    // panel and not from the channel.
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                    {
                        // FPSetting and OTPSetting belong to the panel, not to this channel. They
                        // are still written under this floor-heating channel's loop ID with codes
                        // 20 and 21.
                        if (PageIndex == 0 || FPSetting.isSaveInfo)
                        {
                            Send = new byte[10];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 20;
                            // The FP layout is enable, temperature point and source type, then the
                            // source subnet, device and channel in bytes 7 to 9.
                            Send[4] = FPSetting.bytEnable;
                            Send[5] = FPSetting.bytTempPoint;
                            Send[6] = FPSetting.bytTempSource;
                            Send[7] = FPSetting.bytTempSourceSub;
                            Send[8] = FPSetting.bytTempSourceDev;
                            Send[9] = FPSetting.bytTempSourceChn;
                            SaveInfo(temp, Send, LargeType, SmallType, 20, false);
                        }
                        if (PageIndex == 0 || OTPSetting.isSaveInfo)
                        {
                            // OTPSetting uses the same 10-byte layout under code 21. Neither of
                            // the two results is checked.
                            Send = new byte[10];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 21;
                            Send[4] = OTPSetting.bytEnable;
                            Send[5] = OTPSetting.bytTempPoint;
                            Send[6] = OTPSetting.bytTempSource;
                            Send[7] = OTPSetting.bytTempSourceSub;
                            Send[8] = OTPSetting.bytTempSourceDev;
                            Send[9] = OTPSetting.bytTempSourceChn;
                            SaveInfo(temp, Send, LargeType, SmallType, 21, false);
                        }
                    }
                }
                #endregion
                #region 保存音乐面板信息
                else if (temp is MusicPanel)
                {
                    var mytemp = temp as MusicPanel;
                    // 保存音乐面板的名称
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        Send = new byte[24];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);
                        if (CmdName.Length > 20) Array.Copy(CmdName, 0, Send, 4, 20);
                        else Array.Copy(CmdName, 0, Send, 4, CmdName.Length);
                        // A failed name write skips all later music frames.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0,false)) return false;
                    }
                    // 保存音乐按钮的模式
                    if (PageIndex == 0 || mytemp.isSavePlaySourceChoose)
                    {
                        // In code 2, byte 4 is a fixed 2 and byte 5 is the first PlaySourceChoose
                        // entry, or 0 when the list is empty.
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 2;
                        Send[4] = 2;
                        if (mytemp.PlaySourceChoose.Count > 0)
                            Send[5] = mytemp.PlaySourceChoose[0];
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 2, false)) return false;
                    }

                    // 存储播放分区的分区信息
                    if (mytemp.myMusicZoneInfo.Count > 0)
                    {
                        // Only zone 0 is sent, gated by that zone's own isSaveSensorInfo instead
                        // of a MusicPanel flag.
                        if (PageIndex == 0 || mytemp.myMusicZoneInfo[0].isSaveSensorInfo)
                        {
                            Send = new byte[10];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 3;
                            Send[4] = mytemp.myMusicZoneInfo[0].Enable;
                            Send[5] = mytemp.myMusicZoneInfo[0].SubnetID;
                            Send[6] = mytemp.myMusicZoneInfo[0].DeviceID;
                            // This local DeviceType hides the panel's DeviceType inside this
                            // block. The bytes written are the channel's own Type, high byte
                            // first.
                            int DeviceType = (int)mytemp.Type;
                            Send[7] = Convert.ToByte(DeviceType / 256);
                            Send[8] = Convert.ToByte(DeviceType % 256);
                            // The zone channel follows the two type bytes, in the same order as
                            // the light and curtain bindings.
                            Send[9] = mytemp.myMusicZoneInfo[0].ChannelID;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 3,false)) return false;
                        }
                    }
                    //添加Windy-T2主机和室内模块的支持,Windy-T2主机与室内模块的播放分区不能混着保存
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithPlayType.Contains(DeviceType))
                    {
                        // 保存播放与暂停停止
                        if (PageIndex == 0 || mytemp.isSavePauseStop)
                        {
                            // Code 4 PlayPauseStop and code 5 player choice are written only on
                            // models with a play type. Models in intDraleLorMusicDeviceType skip
                            // the player choice.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 4;
                            Send[4] = mytemp.PlayPauseStop;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 4,false)) return false;
                        }
                        // 保存播放器的选择
                        if (!TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType))
                        {
                            if (PageIndex == 0 || mytemp.isSaveChoosePlayer)
                            {
                                // The player-choice frame is always 11 bytes, whatever the choice,
                                // and any position the choice does not fill goes out as 0.
                                Send = new byte[11];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = (byte)temp.LoopID;
                                Send[3] = 5;
                                // The player choice picks a fixed list. Choice 0 sends count 3
                                // with 1, 2, 3. Choice 1 sends count 4 with 1, 2, 3, 0. Choice 2
                                // sends count 2 with 1, 2. Any other choice leaves bytes 5–10
                                // zero.
                                Send[4] = mytemp.ChoosePlayer;
                                if (Send[4] == 0)
                                {
                                    Send[5] = 3;
                                    Send[6] = 1;
                                    Send[7] = 2;
                                    Send[8] = 3;
                                }
                                else if (Send[4] == 1)
                                {
                                    Send[5] = 4;
                                    Send[6] = 1;
                                    Send[7] = 2;
                                    Send[8] = 3;
                                    Send[9] = 0;
                                }
                                else if (Send[4] == 2)
                                {
                                    Send[5] = 2;
                                    Send[6] = 1;
                                    Send[7] = 2;
                                }
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 5,false)) return false;
                            }
                        }
                    }
                }
                #endregion
                #region 保存新风面板信息
                else if (temp is PanelFreshAir)
                {
                    var mytemp = temp as PanelFreshAir;
                    // 存储按钮名称
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        Send = new byte[24];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);
                        if (CmdName.Length > 20) Array.Copy(CmdName, 0, Send, 4, 20);
                        else Array.Copy(CmdName, 0, Send, 4, CmdName.Length);
                        // A failed name write skips all later fresh-air frames.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0,false)) return false;
                    }
                    // 卡雷拉面板特性不支持模式和风速
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType))
                    {
                        // 保存模式选择
                        if (PageIndex == 0 || mytemp.isSaveMode)
                        {
                            // FangZhi and O2 models skip both the mode and the fan frame.
                            Send = new byte[6];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 1;
                            Send[4] = 4;
                            // Only the first mode and the first fan speed are sent; an empty list
                            // sends 0.
                            if (mytemp.MetalPanelModeList.Count > 0)
                                Send[5] = mytemp.MetalPanelModeList[0];
                            // A failure here skips the fan and every later fresh-air frame.
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 1,false)) return false;
                        }
                        // 保存风速的选择
                        if (PageIndex == 0 || mytemp.isSaveFan)
                        {
                            Send = new byte[6];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 2;
                            // Byte 4 is a fixed 0x04, as in the AC fan frame, but the fresh-air
                            // frame uses code 2 where the AC uses 6.
                            Send[4] = 0x04;
                            if (mytemp.FanSpeedChoose.Count > 0)
                                Send[5] = mytemp.FanSpeedChoose[0];
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 2,false)) return false;
                        }
                    }
                    // 存储新风的回路ID，保存新风的回路只保存回路不保存状态的子网，设备，回路
                    if (PageIndex == 0 || mytemp.isSaveChannelPropertie)
                    {
                        // Code 7 binds only the first myFreshAirChannel entry, and any later
                        // entries are not sent.
                        Send = new byte[10];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 7;
                        // With no fresh-air channel, bytes 4–9 stay zero, which also sends
                        // FunctionEnable as 0.
                        if (mytemp.myFreshAirChannel.Count > 0)
                        {
                            Send[4] = mytemp.FunctionEnable;
                            Send[5] = mytemp.myFreshAirChannel[0].SubnetID;
                            Send[6] = mytemp.myFreshAirChannel[0].DeviceID;
                            // Bytes 7–8 are a fixed 19, 0 before the channel ID.
                            Send[7] = 19;
                            Send[8] = 0;
                            Send[9] = mytemp.myFreshAirChannel[0].ChannelID;
                        }
                        // This write runs even when the channel list is empty, so a full save with
                        // no fresh-air channel writes an all-zero binding.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 7,false)) return false;

                    }
                    // 高质量新风需要存储室内外传感器信息
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType))
                    {
                        // When PageIndex is not 0, the frame is sent if sensor 0 is flagged. On
                        // knob models it is also sent if sensor 1 or sensor 2 is flagged, because
                        // all three share one frame.
                        if (PageIndex == 0 || (mytemp.myAirSensor.Count > 0 && mytemp.myAirSensor[0].isSaveSensorInfo)
                            || (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType)
                                && ((mytemp.myAirSensor.Count > 1 && mytemp.myAirSensor[1].isSaveSensorInfo) || (mytemp.myAirSensor.Count > 2 && mytemp.myAirSensor[2].isSaveSensorInfo))))
                        {
                            // Knob models pack up to three sensors into a 25-byte frame. Other
                            // models send only sensor 0 in 12 bytes, together with its five
                            // air-quality bytes.
                            if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                            {
                                Send = new byte[25];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = (byte)temp.LoopID;
                                Send[3] = 9;
                                if (mytemp.myAirSensor.Count > 0)
                                {
                                    // Sensor n's Inversion goes to byte 4+n and its address to
                                    // bytes 9+3n to 11+3n. Bytes 7, 8 and 18 to 23 are never
                                    // assigned and stay 0.
                                    Send[4] = (byte)mytemp.myAirSensor[0].Inversion;
                                    Send[9] = mytemp.myAirSensor[0].SubnetID;
                                    Send[10] = mytemp.myAirSensor[0].DeviceID;
                                    Send[11] = mytemp.myAirSensor[0].ChannelID;
                                    // Byte 24 is a bitmask with bit n set when sensor n is
                                    // enabled. For example, sensors 0 and 2 enabled give 0b101,
                                    // which is 5.
                                    if(mytemp.myAirSensor[0].Enable == 0x01)
                                        Send[24] = CommonFunction.SetBit(Send[24], 0);
                                    else
                                        Send[24] = CommonFunction.ClearBit(Send[24], 0);
                                }
                                if (mytemp.myAirSensor.Count > 1)
                                {
                                    Send[5] = (byte)mytemp.myAirSensor[1].Inversion;
                                    Send[12] = mytemp.myAirSensor[1].SubnetID;
                                    Send[13] = mytemp.myAirSensor[1].DeviceID;
                                    Send[14] = mytemp.myAirSensor[1].ChannelID;
                                    if (mytemp.myAirSensor[1].Enable == 0x01)
                                        Send[24] = CommonFunction.SetBit(Send[24], 1);
                                    else
                                        Send[24] = CommonFunction.ClearBit(Send[24], 1);
                                }
                                if (mytemp.myAirSensor.Count > 2)
                                {
                                    Send[6] = (byte)mytemp.myAirSensor[2].Inversion;
                                    Send[15] = mytemp.myAirSensor[2].SubnetID;
                                    Send[16] = mytemp.myAirSensor[2].DeviceID;
                                    Send[17] = mytemp.myAirSensor[2].ChannelID;
                                    if (mytemp.myAirSensor[2].Enable == 0x01)
                                        Send[24] = CommonFunction.SetBit(Send[24], 2);
                                    else
                                        Send[24] = CommonFunction.ClearBit(Send[24], 2);
                                }
                            }
                            else
                            {
                                Send = new byte[12];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = (byte)temp.LoopID;
                                Send[3] = 9;
                                if (mytemp.myAirSensor.Count > 0)
                                {
                                    // Bytes 4 to 8 are sensor 0's FreshAirCO2, FreshAirPM25,
                                    // FreshAirTVOC, FreshAirIndoor and FreshAirOutdoor, followed
                                    // by its address in bytes 9 to 11.
                                    Send[4] = mytemp.myAirSensor[0].FreshAirCO2;
                                    Send[5] = mytemp.myAirSensor[0].FreshAirPM25;
                                    Send[6] = mytemp.myAirSensor[0].FreshAirTVOC;
                                    Send[7] = mytemp.myAirSensor[0].FreshAirIndoor;
                                    Send[8] = mytemp.myAirSensor[0].FreshAirOutdoor;
                                    Send[9] = mytemp.myAirSensor[0].SubnetID;
                                    Send[10] = mytemp.myAirSensor[0].DeviceID;
                                    Send[11] = mytemp.myAirSensor[0].ChannelID;
                                }
                            }
                            // A failure here skips the query, UV, limit and all later fresh-air
                            // frames.
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 9, false)) return false;
                        }
                    }
                    // 存储30S查询设置
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType))
                    {
                        // isHaveFreshAirQueryEnable is a panel field. It is checked before the
                        // channel's isSaveQuerySetting, so a full save sends nothing here while it
                        // is false.
                        if (isHaveFreshAirQueryEnable)
                        {
                            if (PageIndex == 0 || mytemp.isSaveQuerySetting)
                            {
                                Send = new byte[5];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = (byte)temp.LoopID;
                                Send[3] = 10;
                                Send[4] = mytemp.QueryEnable;
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 10,false)) return false;
                            }
                        }
                    }
                    // 存储新风面板的UV使能
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionWithUVEnable.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || mytemp.isSaveUVEnable)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 11;
                            Send[4] = mytemp.UVEnable;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 11, false)) return false;
                        }
                    }

                    // 卡雷拉面板不需要设置限温
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType)
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType)
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType)
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType)
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                    {
                        // 保存限制温度信息
                        if (PageIndex == 0 || mytemp.isSaveLimit)
                        {
                            // Code 4 holds the low and high temperature limits for fresh air. It
                            // is skipped on Satin, MPL40E_TILE, FangZhi, O2 and XSD models.
                            Send = new byte[6];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 4;
                            Send[4] = mytemp.TemperatrueLowLimit;
                            Send[5] = mytemp.TemperatrueHighLimit;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 4,false)) return false;
                        }
                        // 保存限制显示
                        if (PageIndex == 0 || mytemp.isSaveDisplayType)
                        {
                            Send = new byte[6];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 8;
                            // DisplayTypeCount comes before DisplayType in this code 8 frame.
                            Send[4] = mytemp.DisplayTypeCount;
                            Send[5] = mytemp.DisplayType;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 8,false)) return false;
                        }
                    }
                    //存储氧气浓度
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(DeviceType))
                    {
                        // O2 models have no mode, fan, air-sensor, query or limit frames, and send
                        // this oxygen frame instead.
                        if (PageIndex == 0 || mytemp.isSaveOxygenConcentrationEnable)
                        {
                            // The O2, wake-up, knob and screen frames use header 0x00, 0x00
                            // instead of the channel's types. The parameter codes passed to
                            // SaveInfo (44, 47, 48, 54, 55) equal byte 3 in decimal.
                            Send = new byte[6];
                            Send[0] = 0x00;
                            Send[1] = 0x00;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 0x2C;
                            // Byte 4 is OxygenConcentration and byte 5 is SimulateAltitude.
                            Send[4] = mytemp.OxygenConcentration;
                            Send[5] = mytemp.SimulateAltitude;
                            // SaveInfo receives 0x00, 0x00 as the types to match this frame's
                            // header, not the LargeType and SmallType of the call.
                            if (!SaveInfo(temp, Send,0x00,0x00, 44, false)) return false;
                        }
                    }
                    //WindyT2的新风面板特性
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                    {
                        //Wake Up effect type:0 default 1 red 2 green 3 blue
                        if (PageIndex == 0 || isSaveWakeUpEffect)
                        {
                            // isSaveWakeUpEffect is a panel flag, so this frame goes out with
                            // every fresh-air channel saved while the flag is set.
                            Send = new byte[5];
                            Send[0] = 0x00;
                            Send[1] = 0x00;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 0x2F;
                            // These frames send panel-level fields such as WakeUpEffectType and
                            // the knob settings, but under this fresh-air channel's loop ID.
                            Send[4] = WakeUpEffectType;
                            if (!SaveInfo(temp, Send, 0x00, 0x00, 47,false)) return false;
                        }
                        // FY21 models skip the three-byte knob frame.
                        if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDevcieTypeListFY21.Contains(DeviceType))
                        {
                            //Knob buzzer:0 offdisable 1 offenable 2 no beeprequired(FY21不支持蜂鸣器)
                            if (PageIndex == 0 || isSaveKnobConfig)
                            {
                                Send = new byte[7];
                                Send[0] = 0x00;
                                Send[1] = 0x00;
                                Send[2] = (byte)temp.LoopID;
                                // Code 0x30 (48) sends KnobBuzzerEnable, KnobLightRingEnable and
                                // KnobLightRingBrightness, in that order.
                                Send[3] = 0x30;
                                Send[4] = KnobBuzzerEnable;
                                Send[5] = KnobLightRingEnable;
                                Send[6] = KnobLightRingBrightness;
                                if (!SaveInfo(temp, Send, 0x00, 0x00, 48, false)) return false;
                            }
                        }
                    }
                    //响天的新风面板
                    if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                    {
                        //旋钮亮度
                        if (PageIndex == 0 || isSaveKnobConfig)
                        {
                            // Knob models send only KnobLightRingBrightness, under code 0x36 (54).
                            // They share isSaveKnobConfig with the three-byte frame above.
                            Send = new byte[5];
                            Send[0] = 0x00;
                            Send[1] = 0x00;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 0x36;
                            Send[4] = KnobLightRingBrightness;
                            if (!SaveInfo(temp, Send, 0x00, 0x00, 54, false)) return false;
                        }
                        //屏幕横竖屏设置
                        if (PageIndex == 0 || isSaveScreenHorizontalAndVertical)
                        {
                            // ScreenHorizontalAndVertical and its flag are also used by the
                            // panel-wide code 34 frame on screen-direction models.
                            Send = new byte[5];
                            Send[0] = 0x00;
                            Send[1] = 0x00;
                            Send[2] = (byte)temp.LoopID;
                            Send[3] = 0x37;
                            Send[4] = ScreenHorizontalAndVertical;
                            if (!SaveInfo(temp, Send, 0x00, 0x00, 55, false)) return false;
                        }
                    }
                }
                #endregion
                #region 保存其他页面功能信息
                else if (temp is OtherPageFunction)
                {
                    var mytemp = temp as OtherPageFunction;
                    // 存储按钮名称
                    if (PageIndex == 0 || mytemp.isSaveName)
                    {
                        Send = new byte[24];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 0;
                        byte[] CmdName = Encoding.UTF8.GetBytes(mytemp.Name);
                        if (CmdName.Length > 20) Array.Copy(CmdName, 0, Send, 4, 20);
                        else Array.Copy(CmdName, 0, Send, 4, CmdName.Length);
                        // A failed name write skips the binding and icon frames.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 0,false)) return false;
                    }
                    // 存储按钮的绑定回路
                    if (PageIndex == 0 || mytemp.isSaveChannelPropertie)
                    {
                        // Code 8 for other-page functions puts TargetType before the binding and
                        // four parameter bytes after it. There is no two-byte function type as in
                        // the light frame.
                        Send = new byte[13];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 8;
                        Send[4] = mytemp.FunctionEnable;
                        Send[5] = mytemp.TargetType;
                        Send[6] = mytemp.BindFunctionSubnetID;
                        Send[7] = mytemp.BindFunctionDeviceID;
                        Send[8] = (byte)mytemp.BindFunctionChannelID;
                        Send[9] = mytemp.Param1;
                        Send[10] = mytemp.Param2;
                        Send[11] = mytemp.Param3;
                        Send[12] = mytemp.Param4;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 8,false)) return false;
                    }
                    // 存储按钮的格式样子
                    if (PageIndex == 0 || mytemp.isSaveIconType)
                    {
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = (byte)temp.LoopID;
                        Send[3] = 10;
                        Send[4] = mytemp.IconType;
                        // The icon frame is last and its result is ignored, so it cannot make the
                        // method return false.
                        SaveInfo(temp, Send, LargeType, SmallType, 10,false);
                    }
                }
                #endregion
            }
            else
            {
                // Panel-wide settings are written only when temp is null and both types are 0. Any
                // other type pair with a null temp skips this block.
                if (LargeType == 0x00 && SmallType == 0x00)
                {
                    //卡雷拉面板不支持面板亮度设置
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType) 
                        && (PageIndex == 0 || isSavePanelBrightness
                        || (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType) && isSaveBingChuanScreenBrightness)))
                    {
                        // XSD models never reach this frame. BingChuan flagship models also enter
                        // it when only isSaveBingChuanScreenBrightness is set.
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        // Panel-wide frames always use loop ID 1.
                        Send[2] = 0x01; // 回路ID默认都是0x01
                        Send[3] = 5;
                        Send[4] = BackBrightness;
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType))
                        {
                            // BingChuan flagship models send their own brightness value in place
                            // of BackBrightness.
                            Send[4] = BingChuanBackBrightness;
                        }
                        // A failure here returns before OnProcess reports any step.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 5,false)) return false;
                    }

                    //添加FY21A面板的特性设置,面板亮度：5-254
                    //FY21面板不支持蜂鸣器设置
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDevcieTypeListFY21.Contains(DeviceType))
                    {
                        // FY21 models are also in the XSD list, which the brightness write above
                        // skips. This block writes brightness for them under the same code 5.
                        if (PageIndex == 0 || isSavePanelBrightness)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01; // 回路ID默认都是0x01
                            Send[3] = 5;
                            Send[4] = BackBrightness;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 5, false)) return false;
                        }
                    }
                    // 保存温度的单位
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithTemperatureType.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveTemperatureUnit)
                        {
                            // Code 6 carries TemperatureUnit, only on models in
                            // TorrivioMultiFunctionDeviceTypeListWithTemperatureType.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01; // 回路ID默认都是0x01
                            Send[3] = 6;
                            Send[4] = TemperatureUnit;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 6,false)) return false;
                        }
                    }
                    // OnProcess receives step numbers 2 to 19 in the order the groups are reached.
                    // Some steps are reported only for the models that enter their block.
                    OnProcess(2);
                    // 金属面板的温度状态广播
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOutTempBroadcast.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveBroadcastTemperature)
                        {
                            // The broadcast layout is BroadcastEnable, BroadcastSubnetID,
                            // BroadcastDeviceID and BroadcastCompensation in bytes 4 to 7.
                            Send = new byte[8];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01; // 回路ID默认都是0x01
                            Send[4] = BroadcastEnable;
                            Send[5] = BroadcastSubnetID;
                            Send[6] = BroadcastDeviceID;
                            Send[7] = BroadcastCompensation;
                            // Byte 3 is set after the data bytes, which makes no difference to the
                            // frame.
                            Send[3] = 7;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 7,false)) return false;
                        }
                    }
                    // 高精度温度的状态广播
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceTemperatureHighPrecision.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveBroadcastTemperature)
                        {
                            // High-precision models send the same four bytes under code 28. A
                            // model that is also outside
                            // TorrivioMultiFunctionDeviceTypeListWithOutTempBroadcast sends both
                            // frames from one isSaveBroadcastTemperature flag.
                            Send = new byte[8];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01; // 回路ID默认都是0x01
                            Send[4] = BroadcastEnable;
                            Send[5] = BroadcastSubnetID;
                            Send[6] = BroadcastDeviceID;
                            Send[7] = BroadcastCompensation;
                            Send[3] = 28;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 28, false)) return false;
                        }

                    }
                    // Step 3 is reported whether or not either broadcast frame was sent.
                    OnProcess(3);
                    //卡雷拉面板的特性不支持 钱端机 防止空 是给M1000用的 RGB(背光)带了
                    if ((TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType) == false &&
                        TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType) == false &&
                        TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithStandbyBrightness.Contains(DeviceType) == false &&
                        TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType) == false &&
                        TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType) == false)
                        || TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                    {
                        //添加设置背光类型,增加背光亮度
                        if (PageIndex == 0 || isSaveStandbySetting)
                        {
                            // BingChuan flagship models also save their standby setting separately
                            // before this frame, and a failure there stops the method.
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType))
                                if (!SaveStandbySetting()) return false;
                            // The base standby frame holds only the 16-bit backlight value, in
                            // bytes 4 and 5.
                            Send = new byte[6];
                            // The 8-byte form adds decorative-light and screen standby brightness
                            // after the 16-bit backlight value.
                            if (isHaveOtherBrightnessSetting)
                            {
                                // Bytes 6 and 7 are set before the header. Nothing later
                                // overwrites them, so the order does not change the frame.
                                Send = new byte[8];
                                Send[6] = StandbyDecorativeLightBrightness;
                                Send[7] = StandbyScreenBrightness;
                            }
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01; // 回路ID默认都是0x01
                            Send[3] = 29;
                            // The standby backlight is split high/low, so 300 becomes 0x01, 0x2C.
                            // Values over 65535 make Convert.ToByte throw.
                            Send[4] = Convert.ToByte(StandbyBackLightBrightness / 256);
                            Send[5] = Convert.ToByte(StandbyBackLightBrightness % 256);
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 29, false)) return false;
                        }
                        // Step 4 is reported only for models that enter this block, whether or not
                        // the frame was sent.
                        OnProcess(4);
                    }

                    // 保存RGB颜色特性
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceBackLightRgb.Contains(DeviceType))
                    {
                        // A null or empty colour list sends nothing, even on a full save.
                        if (BackChannelLightColor != null && BackChannelLightColor.Count > 0)
                        {
                            // 非卡雷拉面板保存单独的颜色 单面板保存是OFF 不保存 同时添加了是否要保存的内容
                            if (PageIndex == 0 || (BackChannelLightColor.Count > 0 &&
                                BackChannelLightColor.Where(p => p.isSaveColor).Count() > 0))
                            {
                                // 响天面板的每个按钮背光点亮和关闭的都是不一样的
                                Send = new byte[5 + BackChannelLightColor.Count * 3];
                                // XSD models send an ON and an OFF colour, 6 bytes per entry. For
                                // example, four entries give 5 + 24 = 29 bytes, against 5 + 12 =
                                // 17 when only ON colours are sent.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                                {
                                    Send = new byte[5 + BackChannelLightColor.Count * 6];
                                }
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01; // 为了在使用的时候保持统一回路ID默认都是0x01
                                Send[3] = 0x1F;
                                // The count byte truncates above 255 entries.
                                Send[4] = (byte)BackChannelLightColor.Count;
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                                {
                                    for (int i = 0; i < BackChannelLightColor.Count; i++)
                                    {
                                        // Entry i's ON colour sits at bytes 5+6i to 7+6i and its
                                        // OFF colour at bytes 8+6i to 10+6i.
                                        Send[5 + i * 6] = BackChannelLightColor[i].ONColor.R;
                                        Send[6 + i * 6] = BackChannelLightColor[i].ONColor.G;
                                        Send[7 + i * 6] = BackChannelLightColor[i].ONColor.B;
                                        Send[8 + i * 6] = BackChannelLightColor[i].OFFColor.R;
                                        Send[9 + i * 6] = BackChannelLightColor[i].OFFColor.G;
                                        Send[10 + i * 6] = BackChannelLightColor[i].OFFColor.B;
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < BackChannelLightColor.Count; i++)
                                    {
                                        // Entry i's ON colour sits at bytes 5+3i to 7+3i. OFFColor
                                        // is not sent on these models.
                                        Send[5 + i * 3] = BackChannelLightColor[i].ONColor.R;
                                        Send[6 + i * 3] = BackChannelLightColor[i].ONColor.G;
                                        Send[7 + i * 3] = BackChannelLightColor[i].ONColor.B;
                                    }
                                }
                                // A single entry with isSaveColor set resends every colour,
                                // because they all share one frame.
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 31, false)) return false;
                            }
                        }
                    }
                    OnProcess(5);
                    // 卡雷拉面板不需要设置快捷方式
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType)
                        )
                    {
                        // Shortcut scenes, shortcut pages and page remarks are also skipped on
                        // FangZhi, intDraleLorDimmerDeviceType, intDraleLorMusicDeviceType and XSD
                        // models.
                        if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType)
                            && !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType)
                            && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType)
                            && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                        {
                            if (PageIndex == 0 || isSaveShortcutScene)
                            {
                                // The frame is one enable byte plus one byte per scene, so 8
                                // scenes give 13 bytes.
                                Send = new byte[4 + ShortcutScene.Count + 1];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01; // 为了在使用的时候保持统一回路ID默认都是0x01
                                Send[3] = 0x0E;
                                // When ShortcutSceneEnable is 0 but some scenes are set, the
                                // enable byte is built with bit i set for each non-zero scene. For
                                // example, scenes 3, 0, 5 give 0b101, which is 5. Otherwise
                                // ShortcutSceneEnable is sent as it stands.
                                if (ShortcutSceneEnable == 0x00 && ShortcutScene.Count > 0 && ShortcutScene.Max() > 0)
                                {
                                    for (int i = 0; i < ShortcutScene.Count; i++)
                                    {
                                        if (ShortcutScene[i] != 0x00)
                                        {
                                            Send[4] = CommonFunction.SetBit(Send[4], i);
                                        }
                                    }
                                }
                                else
                                {
                                    Send[4] = ShortcutSceneEnable;
                                }
                                // Scene values follow the enable byte in list order, starting at
                                // byte 5.
                                Array.Copy(ShortcutScene.ToArray(), 0, Send, 5, ShortcutScene.Count);
                                // Code 14 here is the 0x0E written in byte 3.
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 14, false)) return false;
                            }
                            // Step 6 falls between the scene and page frames and is reported only
                            // inside this block.
                            OnProcess(6);
                            // 快捷页面的设置
                            if (PageIndex == 0 || isSaveShortcutPage)
                            {
                                // This frame has the same layout as the scene frame: a fixed page
                                // byte, then one byte per ShortCutPage entry. For example, three
                                // pages give 8 bytes.
                                Send = new byte[4 + ShortCutPage.Count + 1];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01; // 为了在使用的时候保持统一回路ID默认都是0x01
                                Send[3] = 0x0F;
                                // The page-enable byte is always 0x0F, whatever ShortCutPage
                                // holds.
                                Send[4] = 0x0F; // 保存个页面的可用性
                                Array.Copy(ShortCutPage.ToArray(), 0, Send, 5, ShortCutPage.Count);
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 15, false)) return false;
                            }
                            // 其他页面需要保存其他页面的名称
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                            {
                                // On a partial save, a page is written only when
                                // SavePageRemarkFlag has a true entry at its index. Remarks past
                                // the end of the flag list are skipped.
                                for (int i = 0; i < PageRemarkList.Count; i++)
                                {
                                    if (PageIndex == 0 || (SavePageRemarkFlag.Count > i && SavePageRemarkFlag[i]))
                                    {
                                        // 31 bytes is 5 header bytes plus a 26-byte remark. Longer
                                        // UTF-8 remarks are cut to 26 bytes, and a null remark
                                        // sends an all-zero name.
                                        Send = new byte[31];
                                        Send[0] = LargeType;
                                        Send[1] = SmallType;
                                        Send[2] = 0x01; // 为了在使用的时候保持统一回路ID默认都是0x01
                                        Send[3] = 0x2E;
                                        // Pages are numbered from 1 in the frame, so list entry 0
                                        // is page 1.
                                        Send[4] = Convert.ToByte(i + 1); // 第几个页面的备注名称
                                        if (PageRemarkList[i] != null)
                                        {
                                            byte[] CmdName = Encoding.UTF8.GetBytes(PageRemarkList[i]);
                                            if (CmdName.Length > 26) Array.Copy(CmdName, 0, Send, 5, 26);
                                            else Array.Copy(CmdName, 0, Send, 5, CmdName.Length);
                                        }
                                        // Code 46 here is the 0x2E written in byte 3.
                                        if (!SaveInfo(temp, Send, LargeType, SmallType, 46,false)) return false;
                                        // The flag is cleared only after a successful write, so a
                                        // failed page keeps its flag for the next save.
                                        if (SavePageRemarkFlag.Count > i) SavePageRemarkFlag[i] = false;
                                    }
                                }
                            }
                        }
                        // 卡雷拉面板不需要保存背光点亮条件
                        if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithoutEnviroment.Contains(DeviceType))
                        {
                            if (PageIndex == 0 || isSaveEnviromentDisplay)
                            {
                                // Code 0x15 (21) has a fixed 0x06 in byte 4, then the
                                // EnviromentDisplay bytes in list order.
                                Send = new byte[4 + EnviromentDisplay.Count + 1];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01; // 为了在使用的时候保持统一回路ID默认都是0x01
                                Send[3] = 0x15;
                                Send[4] = 0x06;
                                Array.Copy(EnviromentDisplay.ToArray(), 0, Send, 5, EnviromentDisplay.Count);
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 21, false)) return false;
                            }
                        }
                        // Step 7 is reported for every model outside Satin and MPL40E_TILE.
                        OnProcess(7);
                        if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType)
                             && !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType)
                            && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType))
                        {
                            //金属面板界面style的选择
                            if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                            {
                                // The UI style is code 0x12 (18) and is not sent on XSD models.
                                if (PageIndex == 0 || isSaveUIStyle)
                                {
                                    Send = new byte[5];
                                    Send[0] = LargeType;
                                    Send[1] = SmallType;
                                    Send[2] = 0x01;
                                    Send[3] = 0x12;
                                    Send[4] = UIStyle;
                                    if (!SaveInfo(temp, Send, LargeType, SmallType, 18,false)) return false;
                                }
                            }
                            OnProcess(8);
                            // 保存内置语言的选择
                            if (PageIndex == 0 || isSaveFZLanguageChoose)
                            {
                                // The language is code 0x13 (19). Unlike the UI style, it is also
                                // sent on XSD models.
                                Send = new byte[5];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[3] = 0x13;
                                Send[4] = FZLanguageChoose;
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 19, false)) return false;
                            }
                            OnProcess(9);
                            // 保存页面切换页面设置(最新的机芯几个按钮 响天，风泽tv控，金属的8按钮，金属的基本占多个足本3，金属的金银光辉共用)
                            if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                            {
                                if (PageIndex == 0 || isSavePageEnableList)
                                {
                                    // Newer models take two enable bytes. On those, bit 7 of the
                                    // first byte is always cleared and the second byte comes from
                                    // PageEnableList[1], or 0 if there is no second entry.
                                    Send = new byte[5];
                                    // 最新的机芯有2个字节控制使能只能分开存储
                                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                                    {
                                        Send = new byte[6];
                                    }
                                    Send[0] = LargeType;
                                    Send[1] = SmallType;
                                    Send[2] = 0x01;
                                    Send[3] = 0x14;
                                    // An empty PageEnableList leaves byte 4 at 0, and clearing bit
                                    // 7 of 0 keeps it 0.
                                    if (PageEnableList.Count > 0)
                                        Send[4] = PageEnableList[0];
                                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                                    {
                                        Send[4] = CommonFunction.ClearBit(Send[4], 7);
                                        if(PageEnableList.Count > 1)
                                            Send[5] = PageEnableList[1];
                                    }
                                    if (!SaveInfo(temp, Send, LargeType, SmallType, 20, false)) return false;
                                }
                            }
                            OnProcess(10);
                            //响天和WindyT2 2种降维的控制面板
                            if (!TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType)
                                && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                            {
                                // 保存时间和日期设置
                                if (PageIndex == 0 || isSaveTimeAndDate)
                                {
                                    // The date and time setting is code 0x16 (22) and is skipped
                                    // on knob and XSD models.
                                    Send = new byte[5];
                                    Send[0] = LargeType;
                                    Send[1] = SmallType;
                                    Send[2] = 0x01;
                                    Send[3] = 0x16;
                                    Send[4] = DateAndTime;
                                    if (!SaveInfo(temp, Send, LargeType, SmallType, 22, false)) return false;
                                }
                            }
                        }
                        // Satin and MPL40E_TILE models skip this whole block, so they report none
                        // of steps 6 to 11.
                        OnProcess(11);
                    }
                    //金属宽面板的自动熄灭时间保存
                    if (PageIndex == 0 || isSaveMetalPanelStandbyDelayTime)
                    {
                        // The standby delay has no model check. Every panel writes it on a full
                        // save or whenever its flag is set.
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = 0x01;
                        Send[3] = 0x10;
                        Send[4] = Convert.ToByte(MetalPanelStandbyDelayTime / 256);
                        // The standby delay is split high/low, so 600 becomes 0x02, 0x58. Values
                        // over 65535 make Convert.ToByte throw.
                        Send[5] = Convert.ToByte(MetalPanelStandbyDelayTime % 256);
                        // Code 16 here is the 0x10 written in byte 3.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 16, false)) return false;
                    }
                    OnProcess(12);
                    // 卡雷拉面板不需要设置锁面设置
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType)
                        && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveAnalogInfoBroadcastsetting)
                        {
                            // This frame is skipped on FangZhi and BingChuan flagship models. The
                            // 12 bytes are the header plus 8 copied entries.
                            Send = new byte[12];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x17;
                            // Fixed values are written into the stored list itself before copying,
                            // so AnalogInfoBroadcastsetting keeps them after the call. The list
                            // needs at least 8 entries for these indexes, and no more than 8 to
                            // fit the 12-byte frame.
                            AnalogInfoBroadcastsetting[0] = 0x02;
                            AnalogInfoBroadcastsetting[1] = 0x00;
                            AnalogInfoBroadcastsetting[3] = 0x02;
                            AnalogInfoBroadcastsetting[6] = 0x01;
                            AnalogInfoBroadcastsetting[7] = 0x24;
                            Array.Copy(AnalogInfoBroadcastsetting.ToArray(), 0, Send, 4, AnalogInfoBroadcastsetting.Count);
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 23, false)) return false;
                        }
                    }
                    OnProcess(13);
                    // 保存湿度补偿发送
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithHumidity.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveHumidityCompensation)
                        {
                            // Humidity compensation is code 0x19 (25) and is sent only on humidity
                            // models.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x19;
                            Send[4] = HumidityCompensation;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 25, false)) return false;
                        }
                    }
                    OnProcess(14);
                    // 保存亮灯 灭灯的广播时间和时间格式
                    if ((TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(DeviceType) ||
                        TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(DeviceType)) ||
                        TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(DeviceType))
                    {
                        // 变色龙不能设置 变色龙的时间格式是固定的
                        if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(DeviceType) && 
                            !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(DeviceType) &&
                            !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                        {
                            // 滨川旗舰/变色龙不能设置 变色龙的时间格式是固定的
                            if (PageIndex == 0 || isSaveDateTimeFormat)
                            {
                                // Time and date format go out together in one frame.
                                Send = new byte[6];
                                // Only models in the 2192 list reach this. Chameleon, BingChuan
                                // and XSD models are excluded by the inner check.
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[3] = 0x09;
                                Send[4] = TimeFormat;
                                Send[5] = DateFormat;
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 9,false)) return false;
                            }
                        }
                        //WindyT2面板添加温度单位设置
                        if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                        {
                            // Non-XSD models in this group send TemperatureDisplayUnitType under
                            // 0x21 (33). XSD models send the control-type and humidity frames
                            // instead.
                            if (PageIndex == 0 || isSaveTemperatureDisplayUnitType)
                            {
                                Send = new byte[5];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[3] = 0x21;
                                Send[4] = TemperatureDisplayUnitType;
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 33, false)) return false;
                            }
                        }
                        else
                        {
                            //WindyT2添加温度控制精度
                            if (PageIndex == 0 || isSaveTemperatureControlType)
                            {
                                // TemperatureControlType is sent under code 0x31 (49).
                                Send = new byte[5];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[3] = 0x31;
                                Send[4] = TemperatureControlType;
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 49, false)) return false;
                            }
                            //WindyT2添加湿度广播
                            if (PageIndex == 0 || isSaveBroadcastHumidity)
                            {
                                // Byte 3 is set after the data bytes, which makes no difference to
                                // the frame.
                                Send = new byte[7];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[4] = BroadcastHumidityEnable;
                                Send[5] = BroadcastHumiditySubnetID;
                                Send[6] = BroadcastHumidityDeviceID;
                                Send[3] = 0x32;
                                // Code 50 here is the 0x32 written in byte 3.
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 50, false)) return false;
                            }
                        }
                    }
                    // Step 15 is reported for every model.
                    OnProcess(15);
                    //卡雷拉面板,防止钱端机不需要设置能量对象
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithoutEnviroment.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveEnviromentTarget)
                        {
                            // The frame is 1 count-style byte of 6 plus 3 bytes per target. That
                            // byte stays 6 whatever the list holds. Two targets give 4 + 1 + 6 =
                            // 11 bytes.
                            Send = new byte[4 + EnviromentTarget.Count * 3 + 1];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01; // 为了在使用的时候保持统一回路ID默认都是0x01
                            Send[3] = 0x1A;
                            Send[4] = 0x06;
                            // Target i fills bytes 5+3i to 7+3i.
                            for (int i = 0; i < EnviromentTarget.Count; i++)
                            {
                                PanelAC.SensorInfo mytarget = EnviromentTarget[i];
                                Send[5 + i * 3] = mytarget.SubnetID;
                                Send[6 + i * 3] = mytarget.DeviceID;
                                Send[7 + i * 3] = mytarget.ChannelID;
                            }
                            // Code 26 here is the 0x1A written in byte 3.
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 26, false)) return false;
                        }
                    }
                    OnProcess(16);
                    // 卡雷拉面板不需要密码功能
                    if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithPassWord.Contains(DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSystemPassWord.Contains(DeviceType)
                        || (isHavePassWordInfo && TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithPassWordSetting.Contains(DeviceType)))
                    {
                        // && binds tighter than ||, so the condition reads as (in neither password
                        // list) or (isHavePassWordInfo and a password-setting model). Each
                        // myPassWordInfoList entry then gets its own 10-byte frame.
                        foreach (TorrivioMultiFunction.PassWordInfo mytemp in myPassWordInfoList)
                        {
                            if (PageIndex == 0 || mytemp.isSavePassWordInfo)
                            {
                                Send = new byte[10];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[3] = 0x01B;
                                // Password type 2 uses code 0x22; every other type uses 0x1B. The
                                // same code is passed to SaveInfo.
                                if (mytemp.PassworType == 2)
                                    Send[3] = 0x22;
                                // PasswordEnable and UniversalPasswordEnable fill bytes 4 and 5,
                                // ahead of the digit bytes.
                                Send[4] = mytemp.PasswordEnable;
                                Send[5] = mytemp.UniversalPasswordEnable;
                                // DigitalPassword is copied from byte 6, so it must have at most 4
                                // bytes or CopyTo throws.
                                mytemp.DigitalPassword.CopyTo(Send, 6);
                                // A failure on one entry stops the remaining entries and every
                                // later panel frame.
                                if (!SaveInfo(temp, Send, LargeType, SmallType, mytemp.PassworType == 2 ? (byte)0x22 : (byte)0x1B, false)) return false;
                            }
                        }
                    }
                    //保存 夜灯信息
                    if (isHaveDecorativeLight)
                    {
                        if (PageIndex == 0 || isSaveDecorativeLightInfo)
                        {
                            // Code 0x25 (37) copies DecorativeLightInfo from byte 4, and a shorter
                            // array leaves the tail at 0.
                            Send = new byte[9];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x25;
                            // DecorativeLightInfo must have at most 5 bytes to fit after the
                            // header.
                            DecorativeLightInfo.CopyTo(Send, 4);
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 37, false)) return false;
                        }
                    }
                    //保存按键背光和LOGO背光
                    if (isHaveKeyIndicatorLight)
                    {
                        if (PageIndex == 0 || isSaveKeyIndicatorLight)
                        {
                            // Code 0x26 (38) is 6 bytes, or 7 on XSD models.
                            Send = new byte[6];
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                            {
                                Send = new byte[7];
                            }
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x26;
                            // KeyIndicatorLightInfo must fit in 2 bytes, or 3 on XSD models.
                            KeyIndicatorLightInfo.CopyTo(Send, 4);
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 38, false)) return false;
                        }
                    }
                    //保存锁屏设置
                    if (isHavePanelLock)
                    {
                        if (PageIndex == 0 || isSavePanelLock)
                        {
                            Send = new byte[5];
                            if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                            {
                                // XSD models add the manual lock key, lock button and auto-lock
                                // time after the lock byte.
                                Send = new byte[8];
                                Send[5] = ManualLockKey;
                                Send[6] = LockButton;
                                Send[7] = AutoLockTime;
                            }
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x27;
                            // bytPanelLock is byte 4 in both forms, and the XSD extras follow it.
                            Send[4] = bytPanelLock;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 39, false)) return false;
                        }
                    }
                    //保存面板显示方向设置
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithScreenDirect.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveScreenHorizontalAndVertical)
                        {
                            // Screen direction is code 0x22 (34), the same byte-3 value that
                            // password type 2 uses.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x22;
                            Send[4] = ScreenHorizontalAndVertical;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 34, false)) return false;
                        }
                    }
                    // Step 17 is reported for every model.
                    OnProcess(17);
                    //保存VCOM校准电压设置
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithVcom.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveVcomValue)
                        {
                            // The VCOM value is sent under code 0x23 (35).
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x23;
                            Send[4] = VcomValue;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 35, false)) return false;
                        }
                    }
                    //保存墨水屏wakeup控制设置
                    if (isHaveWakeUpControl)
                    {
                        // isSaveWakeUpControlEnable also gates the code 3 sensor frame at the end,
                        // so one flag can send both frames.
                        if (PageIndex == 0 || isSaveWakeUpControlEnable)
                        {
                            // BingChuan flagship models skip this frame even when
                            // isHaveWakeUpControl is set.
                            if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType))
                            {
                                Send = new byte[6];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[3] = 0x24;
                                // Byte 4 of this frame is never set and is always sent as 0.
                                Send[5] = TriggerWhenWakeUp;
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 36, false)) return false;
                            }
                        }
                    }
                    //保存变色龙的特性
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveFuncSelectedHighLight)
                        {
                            // Code 0x28 (40) sends bytFuncSelectedHighLightEnable,
                            // bytFuncSelectedHighLightBrightness and
                            // bytFuncSelectedHighLightSleepBrightness in bytes 4 to 6.
                            Send = new byte[7];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x28;
                            Send[4] = bytFuncSelectedHighLightEnable;
                            Send[5] = bytFuncSelectedHighLightBrightness;
                            Send[6] = bytFuncSelectedHighLightSleepBrightness;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 40, false)) return false;
                        }
                        if (PageIndex == 0 || isSaveScreenPollingTime)
                        {
                            // Chameleon and BingChuan models share code 0x29 for the page-switch
                            // time. A model in both lists would send it twice.
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x29;
                            Send[4] = bytScreePollingTime;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 41, false)) return false;
                        }
                    }
                    //变色龙/滨川旗舰增加换页时间
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(DeviceType))
                    {
                        if (PageIndex == 0 || isSaveScreenPollingTime)
                        {
                            Send = new byte[5];
                            Send[0] = LargeType;
                            Send[1] = SmallType;
                            Send[2] = 0x01;
                            Send[3] = 0x29;
                            Send[4] = bytScreePollingTime;
                            if (!SaveInfo(temp, Send, LargeType, SmallType, 41, false)) return false;
                        }
                        // The mood-light frames are written only for BingChuan models outside the
                        // flagship list.
                        if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType))
                        {
                            if (PageIndex == 0 || MoodLight.isSaveInfo)
                            {
                                // Code 0x2A (42) sends the seven MoodLight settings in bytes 4 to
                                // 10.
                                Send = new byte[11];
                                Send[0] = LargeType;
                                Send[1] = SmallType;
                                Send[2] = 0x01;
                                Send[3] = 0x2A;
                                Send[4] = MoodLight.bytOnOff;
                                Send[5] = MoodLight.bytWorkBrightness;
                                Send[6] = MoodLight.bytSleepBrightness;
                                Send[7] = MoodLight.bytMode;
                                Send[8] = MoodLight.bytMovementDirection;
                                Send[9] = MoodLight.bytStepCount;
                                Send[10] = MoodLight.bytColorChangeOrder;
                                if (!SaveInfo(temp, Send, LargeType, SmallType, 42, false)) return false;
                            }
                            if (MoodLight != null && MoodLight.MoodLightStepTable.Count > 0)
                            {
                                // Each mood-light step with its flag set gets its own frame, using
                                // its own index. These writes pass true as the last SaveInfo
                                // argument, unlike the others here.
                                for (byte i = 0; i < MoodLight.MoodLightStepTable.Count; i++)
                                {
                                    // Byte 4 takes the step's own bytIndex, not its list position,
                                    // followed by R, G, B and bytTime.
                                    var myStepInfo = MoodLight.MoodLightStepTable[i];
                                    if (PageIndex == 0 || myStepInfo.isSaveCurrentStep)
                                    {
                                        Send = new byte[9];
                                        Send[0] = LargeType;
                                        Send[1] = SmallType;
                                        Send[2] = 0x01;
                                        Send[3] = 0x2B;
                                        Send[4] = myStepInfo.bytIndex;
                                        Send[5] = myStepInfo.bytR;
                                        Send[6] = myStepInfo.bytG;
                                        Send[7] = myStepInfo.bytB;
                                        Send[8] = myStepInfo.bytTime;
                                        // A failure on one step ends the method, so later steps
                                        // and the default colour are not sent.
                                        if (!SaveInfo(temp, Send, LargeType, SmallType, 43, true)) return false;
                                    }
                                }
                            }
                            if (MoodLight != null)
                            {
                                var myStepInfo = MoodLight.DefaultLightColor;
                                // The default colour has its own isSaveCurrentStep flag, separate
                                // from the numbered steps.
                                if (PageIndex == 0 || myStepInfo.isSaveCurrentStep)
                                {
                                    Send = new byte[9];
                                    Send[0] = LargeType;
                                    Send[1] = SmallType;
                                    Send[2] = 0x01;
                                    Send[3] = 0x2B;
                                    // Index 0xFF marks the default colour rather than a numbered
                                    // step, and its time byte is 0.
                                    Send[4] = 0xFF;
                                    Send[5] = myStepInfo.bytR;
                                    Send[6] = myStepInfo.bytG;
                                    Send[7] = myStepInfo.bytB;
                                    Send[8] = 0x00;
                                    if (!SaveInfo(temp, Send, LargeType, SmallType, 43, true)) return false;
                                }
                            }
                        }
                    }
                }
            }
            // This block runs whether or not temp is null, so a channel call with LargeType 5 and
            // SmallType 1 also writes these sensor frames after its own.
            if (LargeType == 0x05 && SmallType == 0x01)
            {
                // 卡雷拉的4按钮面板没有传感器补偿能力
                if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionWithoutSensorPromxy.Contains(DeviceType) 
                    && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(DeviceType))
                {
                    // 参数1 红外感应传感器的使能
                    if (PageIndex == 0 || isSaveIRSensorSensitivityEnable)
                    {
                        // Sensor frames use a literal loop ID of 1 and parameter codes 1 to 4.
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = 1;
                        Send[3] = 0x01;
                        Send[4] = IRSensorEnable;
                        // During a full save (PageIndex 0), sensor-frame failures are tolerated
                        // and the method goes on. For a single-item save they return false.
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 1,false))
                        {
                            // On a partial save this returns false. On a full save the failure is
                            // dropped and the next sensor frame is still tried.
                            if (PageIndex != 0)
                                return false;
                        }
                    }
                    // Step 18 follows the first sensor frame, whatever its result.
                    OnProcess(18);
                    // 参数5 存储红外感应触发的灵敏度
                    if (PageIndex == 0 || isSaveIRSensorSensitivity)
                    {
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = 1;
                        Send[3] = 0x02;
                        // IRSensorSensitivity is sent under code 2.
                        Send[4] = IRSensorSensitivity;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 2,false))
                        {
                            if (PageIndex != 0)
                                return false;
                        }
                    }

                    // 存储按钮触发码
                    if (PageIndex == 0 || isSaveWakeUpControlEnable)
                    {
                        Send = new byte[6];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = 1;
                        Send[3] = 0x03;
                        Send[4] = TriggerWhenWakeUp;
                        // TriggerWhenWakeUp also goes into the panel-wide code 36 frame. Here it
                        // is paired with TriggerKeyWhenIRWakeUp.
                        Send[5] = TriggerKeyWhenIRWakeUp;
                        if (!SaveInfo(temp, Send, LargeType, SmallType, 3,false))
                        {
                            if (PageIndex != 0)
                                return false;
                        }
                    }
                    // 存储 WindyT2 按键指示灯亮度
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                    {
                        // This brightness frame has no flag check and its result is ignored. XSD
                        // models send 0x10, except Yan models, which send 0x09.
                        Send = new byte[5];
                        Send[0] = LargeType;
                        Send[1] = SmallType;
                        Send[2] = 1;
                        Send[3] = 0x04;
                        Send[4] = 0x10;
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionYanDeviceTypeList.Contains(DeviceType))
                        {
                            Send[4] = 0x09;
                        }
                        SaveInfo(temp, Send, LargeType, SmallType, 4, false);
                    }
                    // Models excluded above report neither step 18 nor step 19.
                    OnProcess(19);
                }
            }
            // True means every checked write succeeded or was skipped. Writes whose results are
            // ignored do not affect this.
            return true;
        }
    }
}
