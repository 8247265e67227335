/*
 * Reads and writes the configuration of a roller curtain device over HDLUDP, keeping the channel
 * settings in the observable myRollerCurtain list. ReadDeviceConfig runs the base read, then
 * ReadChannelInfo, then the remarks and read pages. It reports progress 1, 2 and 100 through
 * OnProcess and stops with false at the first failed step. ReadChannelInfo fills only the first
 * list item, while SaveDeviceConfig writes every item back. Which command is used depends on the
 * CurtainDeviceTypeList sets that contain DeviceType, and changes to the list or its items are
 * forwarded through NotifyPropertyChanged.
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
    public class RollerCurtainModule : CurtainBasic
    {
        /// <summary>
        /// Exposes the marker string that Json.NET writes with the object because of the
        /// JsonProperty attribute on the field below.
        /// </summary>
        public string RollerCurtainModuleJsonMark
        {
            get
            {
                return _RollerCurtainModuleJsonMark;
            }
        }
        [JsonProperty]
        private string _RollerCurtainModuleJsonMark = "RollerCurtainModule";

        /// <summary>
        /// Holds the channel objects. The read path only ever fills index 0, while the save path
        /// walks every item. The constructor subscribes to it so that each added item has its
        /// PropertyChanged hooked.
        /// </summary>
        public ObservableCollection<RollerCurtain> myRollerCurtain = new ObservableCollection<RollerCurtain>();

        public RollerCurtainModule()
        {
            myRollerCurtain.CollectionChanged += MyRollerCurtain_CollectionChanged;
        }
        /// <summary>
        /// Only items arriving through an Add action get their PropertyChanged hooked, so items
        /// entering through other actions are not forwarded. Every collection change, whatever the
        /// action, then raises a notification with an empty property name.
        /// </summary>
        private void MyRollerCurtain_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is RollerCurtain)
                    {
                        (item as RollerCurtain).PropertyChanged += myRollerCurtain_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Re-raises a child change with the child as sender and a prefixed name, so a change of
        /// Type arrives as myRollerCurtain_Type. The value argument is not passed on.
        /// </summary>
        private void myRollerCurtain_PropertyChanged(object sender, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(sender, "myRollerCurtain_" + propertyname);
        }
        /// <summary>
        /// Reads the full configuration and then turns on ChuangMingMotorDragEnable on the first
        /// channel. The boolean from the read is not checked, so the flag is set on whatever first
        /// item exists. Nothing is set if the list is empty.
        /// </summary>
        public void ReadRollerCurtainDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
            if (myRollerCurtain.Count > 0)
            {
                var xx = myRollerCurtain[0];
                xx.ChuangMingMotorDragEnable = true;
            }
        }
        /// <summary>
        /// Reads the per-channel settings into the first list item and returns false as soon as a
        /// command fails. Types in NormalMotorWithoutConfig skip every command, yet still report
        /// progress 2 and return true.
        /// </summary>
        private bool ReadChannelInfo()
        {
            byte[] tempbuf = null;
            // A fresh item is built first so its Type can be preset. It survives only when the
            // list is empty; otherwise it is replaced by the existing first item and the preset is
            // dropped.
            RollerCurtain xx = new RollerCurtain(DeviceGuid, ProjectGuid);
            if (CurtainDeviceTypeList.LannoRiaRollerCurtainDeviceType.Contains(DeviceType) && !CurtainDeviceTypeList.RollerCurtainHideLannoRiaDeviceType.Contains(DeviceType))
            {
                xx.Type = CommonEnum.FunctionList.ShangriLaCurtain;
            }
            if (myRollerCurtain.Count > 0)
            {
                xx = myRollerCurtain[0];
            }
            else
            {
                // Adding fires MyRollerCurtain_CollectionChanged, which hooks the new item and
                // raises an empty-name notification.
                myRollerCurtain.Add(xx);
            }
            if (!CurtainDeviceTypeList.NormalMotorWithoutConfig.Contains(DeviceType))
            {
                if (CurtainDeviceTypeList.RENVETORollerCurtainDeviceType.Contains(DeviceType))
                {

                    // Command 7938 fills tempbuf through ref, and the motor rotation is taken from
                    // byte 25 of that buffer.
                    if (HDLUDP.AddBufToSndList(ref tempbuf, 7938, SubnetID, DeviceID, false, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        xx.MotorRotation = tempbuf[25];
                        // The basic-info save flag is cleared because the value was just read from
                        // the device.
                        xx.isSaveBasicInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                }
                else if (CurtainDeviceTypeList.TalvoLioRollerCurtainDeviceType.Contains(DeviceType) || CurtainDeviceTypeList.LannoRiaRollerCurtainDeviceType.Contains(DeviceType))
                {
                    // Command 28722 returns ChuangMingMotorInfo at byte 25. When
                    // isReadDefaultConfig is set, the read value is replaced by 1.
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
                    if (CurtainDeviceTypeList.RollerCurtainHideLannoRiaDeviceType.Contains(DeviceType))
                    {
                        // Cleared before the next request, since tempbuf still holds the previous
                        // reply.
                        tempbuf = null;
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 28738, SubnetID, DeviceID, false, true,
                                                 CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // Maps the type byte: 1 gives CurtainShutters, 2 gives
                            // ShangriLaCurtain, and any other value, including 0, gives
                            // CurtainRoller. SaveDeviceConfig writes the reverse mapping.
                            if (tempbuf[25] == 1)
                                xx.Type = CommonEnum.FunctionList.CurtainShutters;
                            else if (tempbuf[25] == 2)
                                xx.Type = CommonEnum.FunctionList.ShangriLaCurtain;
                            else
                                xx.Type = CommonEnum.FunctionList.CurtainRoller;

                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }
            }
            OnProcess(2);
            return true;
        }
        /// <summary>
        /// Runs as an ordered pipeline in which each step must succeed before the next runs. A
        /// failed channel read leaves the remarks and read pages unread and progress at the last
        /// value reported.
        /// </summary>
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
        /// Writes each list item back after the base save succeeds. Any failed command returns
        /// false at once, which leaves isDeviceInfoChanged set and the later items unsent.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] tempbuf = null;
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(1);
            if (!CurtainDeviceTypeList.NormalMotorWithoutConfig.Contains(DeviceType))
            {
                for (int i = 0; i < myRollerCurtain.Count; i++)
                {
                    var xx = myRollerCurtain[i];
                    if (CurtainDeviceTypeList.RENVETOMotorCurtainDeviceType.Contains(DeviceType))
                    {
                        // The nine-byte payload carries the rotation in byte 0, and bytes 1 and 2
                        // stay 0. Bytes 3 to 8 hold three fixed high/low pairs of 1 and 244, that
                        // is 1*256 + 244 = 500. This is the same split the Trietex save produces
                        // for a drag length of 5.
                        tempbuf = new byte[9];
                        tempbuf[0] = xx.MotorRotation;
                        tempbuf[3] = byte.Parse(1.ToString());
                        tempbuf[4] = byte.Parse(244.ToString());
                        tempbuf[5] = byte.Parse(1.ToString());
                        tempbuf[6] = byte.Parse(244.ToString());
                        tempbuf[7] = byte.Parse(1.ToString());
                        tempbuf[8] = byte.Parse(244.ToString());
                        if (HDLUDP.AddBufToSndList(ref tempbuf, 7936, SubnetID, DeviceID, false, true,
                                 CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            xx.isSaveBasicInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    else if (CurtainDeviceTypeList.TalvoLioRollerCurtainDeviceType.Contains(DeviceType) || CurtainDeviceTypeList.LannoRiaRollerCurtainDeviceType.Contains(DeviceType))
                    {
                        // Command 28720 sends a three-byte payload with ChuangMingMotorInfo in
                        // byte 0 and the other bytes left 0.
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
                        if (CurtainDeviceTypeList.RollerCurtainHideLannoRiaDeviceType.Contains(DeviceType))
                        {
                            // Reverses the read mapping: CurtainShutters becomes 1,
                            // ShangriLaCurtain 2 and every other type 0. A type byte of 3 read
                            // from the device is therefore written back as 0.
                            tempbuf = new byte[1];
                            if (xx.Type == CommonEnum.FunctionList.CurtainShutters)
                            {
                                tempbuf[0] = 1;
                            }
                            else if (xx.Type == CommonEnum.FunctionList.ShangriLaCurtain)
                            {
                                tempbuf[0] = 2;
                            }
                            else
                            {
                                tempbuf[0] = 0;
                            }
                            if (HDLUDP.AddBufToSndList(ref tempbuf, 28736, SubnetID, DeviceID, false, true,
                                                      CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                    // Progress rises by one per item, starting at 2 for the first.
                    OnProcess(2 + i);
                }
            }

            // Reached only after every item has been written.
            isDeviceInfoChanged = false;
            tempbuf = null;
            OnProcess(100);
            return true;
        }
    }
}
