/*
 * Reads and writes the settings of a dry-contact curtain controller that has exactly one channel,
 * loop 1. Reading fetches the channel name, the forward on/off delays and the forward and backward
 * run times, one command each, into a CurtainChannel held in myCurtainChannel. Saving sends the
 * same values back, each only when the whole device is saved or its isSave flag is set. Types in
 * WirelessMS04WithOneCurtainG2 use different name commands and put a channel byte before the
 * run-time fields. A collection-change handler forwards each added channel's property changes
 * under a "myCurtainChannel_" prefix.
 */
namespace DeviceCommon
{
    using Newtonsoft.Json;
    using Shared;
    using System;
    using System.Linq;


    [Serializable]
    public class DryContactCurtain : DryContact
    {
        [JsonProperty]
        private string _DryContactCurtainJsonMark = "DryContactCurtain";

        public DryContactCurtain()
            : base()
        {

        }

        public string DryContactCurtainJsonMark
        {
            get
            {
                return _DryContactCurtainJsonMark;
            }
        }

        /// <summary>
        /// On an Add, every CurtainChannel added gets the forwarding handler. The empty-named
        /// notification below is raised for every kind of collection change.
        /// </summary>
        private void MyCurtainChan_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is CurtainChannel)
                    {
                        (obj as CurtainChannel).PropertyChanged += DryContactCurtain_PropertyChanged;//同步家电
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void DryContactCurtain_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // The channel property name is prefixed, e.g. "Name" becomes "myCurtainChannel_Name".
            NotifyPropertyChanged(obj, propervalue, "myCurtainChannel_" + propertyname);
        }

        /// <summary>
        /// 恢复默认配置
        /// </summary>
        public void ReadDryContactCurtainDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo, true);
        }

        /// <summary>
        /// 读取设备配置
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="isReadTarget"></param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            byte[] buf = null;
            if (!base.ReadDeviceConfig(PageIndex, isReadTarget)) return false;
            OnProcess(50);
            if (PageIndex == 0 || PageIndex == DeviceReadPageDefine.WirelessCurtainChannel)//读取通道名称、延时及正反行程时间
            {
                // The loop runs once; the channel number is fixed at 1.
                for (byte i = 1; i <= 1; i++)//通道固定为1
                {
                    CurtainChannel myChannel = null;
                    // Reuses the loop-1 channel if present, otherwise creates it and adds it to
                    // myCurtainChannel, which raises the collection-change handler.
                    if (myCurtainChannel.Count > 0 && myCurtainChannel.Where(p => p.LoopID == i).Count() > 0)
                    {
                        myChannel = myCurtainChannel.Where(p => p.LoopID == i).FirstOrDefault();
                    }
                    else
                    {
                        myChannel = new CurtainChannel(DeviceGuid, ProjectGuid);
                        myChannel.LoopID = i;
                        myCurtainChannel.Add(myChannel);
                    }
                    buf = new byte[] { 1 };
                    int cmd = 13098;
                    // G2 types read the name with 61454 instead of 13098. The reply layout is the
                    // same: 20 name bytes from offset 26.
                    if (DryContactDeviceType.WirelessMS04WithOneCurtainG2.Contains(DeviceType)) cmd = 61454;
                    if (HDLUDP.AddBufToSndList(ref buf, cmd, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//channel name
                    {
                        byte[] tmpbyte = new byte[20];
                        Array.Copy(buf, 26, tmpbyte, 0, tmpbyte.Length);
                        myChannel.Name = CommonFunction.Byte2String(tmpbyte);
                        myChannel.isSaveName = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;

                    buf = new byte[] { 1 };
                    if (HDLUDP.AddBufToSndList(ref buf, 61517, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//channel forward on and off delay
                    {
                        // Bytes 25–28 hold two 16-bit values, high byte first. For example, bytes
                        // 1 and 44 give 1*256+44 = 300.
                        myChannel.ForwardOnDelay = buf[25] * 256 + buf[26];
                        myChannel.ForwardOFFDelay = buf[27] * 256 + buf[28];
                        myChannel.isSaveForwardOnDelay = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    // Other types send an empty payload and the run time is read from bytes 25–26.
                    // G2 types send channel 1 and every field moves one byte later, to 26–27.
                    buf = new byte[] { };
                    byte extLen = 0;
                    if (DryContactDeviceType.WirelessMS04WithOneCurtainG2.Contains(DeviceType))
                    {
                        buf = new byte[] { 01 };
                        extLen = 1;
                    }
                    if (HDLUDP.AddBufToSndList(ref buf, 13090, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//channel forward run time
                    {
                        myChannel.ForwardRunTime = buf[25 + extLen] * 256 + buf[26 + extLen];
                        myChannel.isSaveForwardRunTime = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    buf = null;
                    extLen = 0;
                    if (DryContactDeviceType.WirelessMS04WithOneCurtainG2.Contains(DeviceType))
                    {
                        buf = new byte[] { 01 };
                        extLen = 1;
                    }
                    if (HDLUDP.AddBufToSndList(ref buf, 13094, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//channel backward run time
                    {
                        myChannel.BackwardRunTime = buf[25 + extLen] * 256 + buf[26 + extLen];
                        myChannel.isSaveBackwardRunTime = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    OnProcess(50 + i);
                }
            }
            // Remarks and page bookkeeping run after the channel reads and can still fail the
            // whole read.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false)) return false;
            OnProcess(100);
            buf = null;
            return true;
        }

        /// <summary>
        /// 保存设备
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] buf = null;
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(50);
            // Every channel in myCurtainChannel is processed, though the name payload always
            // addresses channel 1.
            foreach (CurtainChannel mylight in myCurtainChannel)
            {
                if ((PageIndex == 0 || mylight.isSaveName))
                {
                    buf = new byte[21];
                    // Byte 0 is the channel number. The 20 name bytes follow from offset 1.
                    buf[0] = 01;
                    int cmd = 13096;
                    if (DryContactDeviceType.WirelessMS04WithOneCurtainG2.Contains(DeviceType)) cmd = 61456;
                    byte[] mystring = CommonFunction.StringToByte(mylight.Name);
                    CommonFunction.CopyRemarkBufferToSendBuffer(mystring, buf, 1, 20);

                    if (HDLUDP.AddBufToSndList(ref buf, cmd, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//save name
                    {
                        mylight.isSaveName = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                }
                if (PageIndex == 0 || mylight.isSaveForwardOnDelay)// 正反开启关闭
                {
                    // Each delay is split into high and low bytes, e.g. 300 becomes 1 and 44. A
                    // value above 65535 or below zero makes Convert.ToByte throw instead of the
                    // method returning false.
                    buf = new byte[4];
                    buf[0] = Convert.ToByte(mylight.ForwardOnDelay / 256);
                    buf[1] = Convert.ToByte(mylight.ForwardOnDelay % 256);
                    buf[2] = Convert.ToByte(mylight.ForwardOFFDelay / 256);
                    buf[3] = Convert.ToByte(mylight.ForwardOFFDelay % 256);
                    if (HDLUDP.AddBufToSndList(ref buf, 61519, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//save channel forward on and off delay
                    {
                        mylight.isSaveForwardOnDelay = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                }
                // G2 types reserve a leading byte for the channel number, which shifts the
                // run-time bytes by one.
                byte extLen = 0;
                if (DryContactDeviceType.WirelessMS04WithOneCurtainG2.Contains(DeviceType))
                {
                    extLen = 1;
                }
                if (PageIndex == 0 || mylight.isSaveForwardRunTime)//channel forward run times 
                {
                    buf = new byte[2 + extLen];
                    // High byte then low byte, e.g. a run time of 600 becomes 2 and 88. A value
                    // that does not fit in 0..65535 makes byte.Parse throw.
                    buf[0 + extLen] = byte.Parse((mylight.ForwardRunTime / 256).ToString());
                    buf[1 + extLen] = byte.Parse((mylight.ForwardRunTime % 256).ToString());
                    // For G2 types the reserved first byte is set to channel 1.
                    if (extLen == 1) buf[0] = 0x01;
                    if (HDLUDP.AddBufToSndList(ref buf, 13088, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//save channel forward run time
                    {
                        mylight.isSaveForwardRunTime = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                }
                if (PageIndex == 0 || mylight.isSaveBackwardRunTime)//channel backward run times 
                {
                    buf = new byte[2 + extLen];
                    buf[0 + extLen] = byte.Parse((mylight.BackwardRunTime / 256).ToString());
                    buf[1 + extLen] = byte.Parse((mylight.BackwardRunTime % 256).ToString());
                    if (extLen == 1) buf[0] = 0x01;
                    if (HDLUDP.AddBufToSndList(ref buf, 13092, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))//save channel backward run time
                    {
                        mylight.isSaveBackwardRunTime = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                }
                OnProcess(50 + mylight.LoopID);
            }
            // Reached only when every channel's writes succeeded. An earlier false leaves the
            // device flagged as changed.
            isDeviceInfoChanged = false;
            buf = null;
            OnProcess(100);
            return true;
        }
    }
}
