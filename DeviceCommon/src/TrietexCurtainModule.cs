/*
 * Reads and writes the configuration of a curtain motor device over HDLUDP. Per-channel settings
 * live in the observable myCurtainTrietex list, and an LED switch lives on the module itself.
 * ReadDeviceConfig runs the base read, then ReadChannelInfo, then the remarks and read pages,
 * reporting progress 1, 2 and 100 and stopping with false at the first failure. ReadChannelInfo
 * fills only the first list item, while SaveDeviceConfig writes every item. Three device families,
 * chosen by which CurtainDeviceTypeList sets contain DeviceType, use different commands and byte
 * layouts, and list and item changes are forwarded through NotifyPropertyChanged.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using CommonUserControl;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
namespace DeviceCommon
{
    [Serializable()]
    public class TrietexCurtainModule : CurtainBasic
    {
        /// <summary>
        /// Marker string that Json.NET writes with the object because of the JsonProperty
        /// attribute, exposed read-only through TrietexCurtainModuleJsonMark.
        /// </summary>
        [JsonProperty]
        private string _TrietexCurtainModuleJsonMark = "TrietexCurtainModule";
        /// <summary>
        /// Channel objects: reads touch only index 0, while saves walk every item.
        /// </summary>
        public ObservableCollection<TrietexCurtain> myCurtainTrietex = new ObservableCollection<TrietexCurtain>();

        public TrietexCurtainModule()
        {
            myCurtainTrietex.CollectionChanged += MyCurtainTrietex_CollectionChanged;
        }
        /// <summary>
        /// Only items arriving through an Add action get their PropertyChanged hooked. Any
        /// collection change, whatever the action, raises a notification with an empty name.
        /// </summary>
        private void MyCurtainTrietex_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is TrietexCurtain)
                    {
                        (item as TrietexCurtain).PropertyChanged += myCurtainTrietex_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Forwards a child change with the child as sender and a prefixed name, so a change of
        /// DragMode arrives as myCurtainTrietex_DragMode.
        /// </summary>
        private void myCurtainTrietex_PropertyChanged(object sender, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(sender, "myCurtainTrietex_" + propertyname);
        }
        public string TrietexCurtainModuleJsonMark
        {
            get
            {
                return _TrietexCurtainModuleJsonMark;
            }
        }

        /// <summary>
        /// LED switch byte, read from byte 27 of the command 56126 reply. SaveDeviceConfig sends 1
        /// only when this equals exactly 1, and 0 for any other value.
        /// </summary>
        private byte _LEDEnable;
        public byte LEDEnable
        {
            get
            {
                return _LEDEnable;
            }
            set
            {
                _LEDEnable = value;
                // The new value, not the module, is passed as the first argument.
                NotifyPropertyChanged(_LEDEnable, "LEDEnable");
            }
        }
        /// <summary>
        /// Requests an LED write when true. SaveDeviceConfig also writes the LED on an AllInfo
        /// save, and both the read and a successful write clear this flag.
        /// </summary>
        public bool isSaveLEDEnable
        {
            get;
            set;
        }
        /// <summary>
        /// Reads the full configuration, then applies defaults to the first channel if one exists.
        /// The RENVETO and GalmeNix families get DragMode 1, and the TalvoLio family gets
        /// ChuangMingMotorInfo passed through CommonFunction.SetBit with bit 0. The read result is
        /// not checked.
        /// </summary>
        public void ReadTrietexCurtainDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
            if (CurtainDeviceTypeList.RENVETOMotorCurtainDeviceType.Contains(DeviceType) || CurtainDeviceTypeList.GalmeNixCurtainMoterDeviceType.Contains(DeviceType))
            {
                if (myCurtainTrietex.Count > 0)
                {
                    var xx = myCurtainTrietex[0];
                    xx.DragMode = 1;
                }
            }
            else if (CurtainDeviceTypeList.TalvoLioCurtainDeviceType.Contains(DeviceType))
            {
                if (myCurtainTrietex.Count > 0)
                {
                    var xx = myCurtainTrietex[0];
                    xx.ChuangMingMotorInfo = CommonFunction.SetBit(xx.ChuangMingMotorInfo, 0);
                }
            }
        }
        /// <summary>
        /// Fills the first list item from the device, creating and adding one if the list is empty,
        /// and returns false at the first failed command. Types in NormalMotorWithoutConfig skip
        /// all commands and still return true after progress 2.
        /// </summary>
        public bool ReadChannelInfo()
        {
            TrietexCurtain xx = new TrietexCurtain(DeviceGuid, ProjectGuid);
            if (myCurtainTrietex.Count > 0)
            {
                xx = myCurtainTrietex[0];
            }
            else
            {
                // Adding triggers MyCurtainTrietex_CollectionChanged, which hooks the item and
                // raises an empty-name notification.
                myCurtainTrietex.Add(xx);
            }
            byte[] tempbuf = null;
            if (!CurtainDeviceTypeList.NormalMotorWithoutConfig.Contains(DeviceType))
            {
                if (CurtainDeviceTypeList.RENVETOMotorCurtainDeviceType.Contains(DeviceType))
                {

                    // Command 7938 fills tempbuf through ref. Bytes 25 to 27 hold rotation,
                    // power-on auto-off and drag mode.
                    if (HDLUDP.AddBufToSndList(ref tempbuf, 7938, SubnetID, DeviceID, false, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        xx.MotorRotation = tempbuf[25];
                        xx.AutoOffWhenPowerON = tempbuf[26];
                        xx.DragMode = tempbuf[27];
                        // Each length is a high/low byte pair divided by 100, so bytes 1 and 244
                        // give (1*256 + 244) / 100 = 5. SaveDeviceConfig reverses this.
                        xx.LongDragLength = (tempbuf[28] * 256 + tempbuf[29]) / 100;
                        xx.ShortDragLength = (tempbuf[30] * 256 + tempbuf[31]) / 100;
                        xx.SafeDragLength = (tempbuf[32] * 256 + tempbuf[33]) / 100;
                        // With isReadDefaultConfig set, the read drag settings are overwritten by
                        // mode 1 and lengths of 5. Rotation and auto-off keep the values read from
                        // the device.
                        if (isReadDefaultConfig)
                        {
                            xx.DragMode = 1;
                            xx.LongDragLength = 5;
                            xx.ShortDragLength = 5;
                            xx.SafeDragLength = 5;
                        }
                        xx.isSaveBasicInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                }
                else if (CurtainDeviceTypeList.TalvoLioCurtainDeviceType.Contains(DeviceType))
                {
                    // Command 28722 gives ChuangMingMotorInfo at byte 25, which is replaced by 1
                    // when isReadDefaultConfig is set.
                    if (HDLUDP.AddBufToSndList(ref tempbuf, 28722, SubnetID, DeviceID, false, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        xx.isSaveChuangMingInfo = false;
                        xx.ChuangMingMotorInfo = tempbuf[25];
                        if (isReadDefaultConfig)
                            xx.ChuangMingMotorInfo = 1;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    if (CurtainDeviceTypeList.TalvoLioCurtainDeviceTypeWithLED.Contains(DeviceType))
                    {
                        // Cleared before the next request, since tempbuf still holds the previous
                        // reply.
                        tempbuf = null;
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 56126, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            LEDEnable = tempbuf[27];
                            isSaveLEDEnable = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }
                else if (CurtainDeviceTypeList.GalmeNixCurtainMoterDeviceType.Contains(DeviceType))
                {
                    // The GalmeNix family uses the single command 28728 for all settings. A
                    // sub-code in byte 0 picks the setting and is also passed as the last
                    // argument. Sub-code 0 reads rotation and drag mode from bytes 26 and 27, and
                    // unlike the other branches no pause follows these calls.
                    tempbuf = new byte[1];
                    tempbuf[0] = 0;
                    if (HDLUDP.AddBufToSndList(ref tempbuf, 28728, SubnetID, DeviceID, false, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, tempbuf[0]))
                    {
                        xx.MotorRotation = tempbuf[26];
                        xx.DragMode = tempbuf[27];
                    }
                    else
                        return false;
                    if (CurtainDeviceTypeList.CMCurtainModuleWithPowerOnStateDeviceType.Contains(DeviceType))
                    {
                        tempbuf = new byte[1];
                        // Sub-code 7 reads ChuangMingMotorInfo from byte 26, only for types in
                        // CMCurtainModuleWithPowerOnStateDeviceType.
                        tempbuf[0] = 7;
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 28728, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, tempbuf[0]))
                        {
                            xx.ChuangMingMotorInfo = tempbuf[26];
                        }
                        else
                            return false;
                    }
                }
            }
            OnProcess(2);
            return true;
        }
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!base.ReadDeviceConfig(PageIndex))
                return false;
            OnProcess(1);
            if (!ReadChannelInfo())
                return false;
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, true))
                return false;
            OnProcess(100);
            return true;
        }
        /// <summary>
        /// Writes every list item after the base save succeeds. A failed command returns false at
        /// once, which leaves isDeviceInfoChanged set and the later items unsent.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] tempbuf = null;
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(1);
            if (!CurtainDeviceTypeList.NormalMotorWithoutConfig.Contains(DeviceType))
            {
                for (int i = 0; i < myCurtainTrietex.Count; i++)
                {
                    var xx = myCurtainTrietex[i];
                    if (CurtainDeviceTypeList.RENVETOMotorCurtainDeviceType.Contains(DeviceType))
                    {
                        tempbuf = new byte[9];
                        tempbuf[0] = xx.MotorRotation;
                        tempbuf[1] = xx.AutoOffWhenPowerON;
                        tempbuf[2] = xx.DragMode;
                        // Each length is multiplied by 100, then split into a high byte (/256) and
                        // a low byte (%256), so 5 becomes 500 and gives 1 and 244. byte.Parse
                        // throws if a part is not a whole number from 0 to 255, and that exception
                        // leaves the method.
                        tempbuf[3] = byte.Parse((xx.LongDragLength * 100 / 256).ToString());
                        tempbuf[4] = byte.Parse((xx.LongDragLength * 100 % 256).ToString());
                        // For this type set, the short and safe lengths are forced to 5 on the
                        // item itself before encoding, so the model keeps the change.
                        if (CurtainDeviceTypeList.NormalMotorCurtainSpecialDeviceType715.Contains(DeviceType))
                        {
                            xx.ShortDragLength = 5;
                            xx.SafeDragLength = 5;
                        }
                        tempbuf[5] = byte.Parse((xx.ShortDragLength * 100 / 256).ToString());
                        tempbuf[6] = byte.Parse((xx.ShortDragLength * 100 % 256).ToString());
                        tempbuf[7] = byte.Parse((xx.SafeDragLength * 100 / 256).ToString());
                        tempbuf[8] = byte.Parse((xx.SafeDragLength * 100 % 256).ToString());
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 7936, SubnetID, DeviceID, false, true,
                                 CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            xx.isSaveBasicInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    else if (CurtainDeviceTypeList.TalvoLioCurtainDeviceType.Contains(DeviceType))
                    {
                        // Command 28720 carries ChuangMingMotorInfo in byte 0 of a three-byte
                        // payload, with the rest left 0.
                        tempbuf = new byte[3];
                        tempbuf[0] = xx.ChuangMingMotorInfo;
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 28720, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            xx.isSaveChuangMingInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        if (CurtainDeviceTypeList.TalvoLioCurtainDeviceTypeWithLED.Contains(DeviceType))
                        {
                            // The LED is written only when requested or on a full save. Byte 0 is
                            // fixed at 1, and byte 1 is 1 only when LEDEnable is exactly 1.
                            if (isSaveLEDEnable || PageIndex == DeviceReadPageDefine.AllInfo)
                            {
                                tempbuf = new byte[2];
                                tempbuf[0] = 1;
                                tempbuf[1] = 0;
                                if (LEDEnable == 1)
                                    tempbuf[1] = 1;
                                if (HDLUDP.AddBufToSndList(ref tempbuf, 56124, SubnetID, DeviceID, false, true,
                                                          CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    isSaveLEDEnable = false;
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }
                        }
                    }
                    else if (CurtainDeviceTypeList.GalmeNixCurtainMoterDeviceType.Contains(DeviceType))
                    {
                        // Makes two writes with command 28728: sub-code 4 carries the rotation and
                        // sub-code 5 the drag mode, each value in byte 1. Both are sent on every
                        // save of this family.
                        tempbuf = new byte[2];
                        tempbuf[0] = 4;
                        tempbuf[1] = xx.MotorRotation;
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 28728, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, tempbuf[0]))
                        {
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        tempbuf = new byte[2];
                        tempbuf[0] = 5;
                        tempbuf[1] = xx.DragMode;
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 28728, SubnetID, DeviceID, false, true,
                                  CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, tempbuf[0]))
                        {
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        if (CurtainDeviceTypeList.CMCurtainModuleWithPowerOnStateDeviceType.Contains(DeviceType))
                        {
                            // Sub-code 8 writes ChuangMingMotorInfo only on an AllInfo save or
                            // when the item's save flag is set, and clears the flag after success.
                            if (PageIndex == DeviceReadPageDefine.AllInfo || xx.isSaveChuangMingInfo)
                            {
                                tempbuf = new byte[2];
                                tempbuf[0] = 8;
                                tempbuf[1] = xx.ChuangMingMotorInfo;
                                if (HDLUDP.AddBufToSndList(ref tempbuf, 28728, SubnetID, DeviceID, false, true,
                                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, tempbuf[0]))
                                {
                                    CommonFunction.TimeBetwnNext(10, this);
                                    xx.isSaveChuangMingInfo = false;
                                }
                                else
                                    return false;
                            }
                        }
                    }
                    // Progress is 2 for the first item and one more for each item after it.
                    OnProcess(2 + i);
                }
            }

            // Reached only when every item has been written.
            isDeviceInfoChanged = false;
            tempbuf = null;
            OnProcess(100);
            return true;
        }
    }
}
