/*
 * Holds the configuration of a device with numbered air-conditioner loops and moves it to and from
 * the device through HDLUDP request/reply exchanges. ReadDeviceConfig and SaveDeviceConfig choose
 * one of two layouts by DeviceType. Types in CLModuleNormal232 use two commands per loop, one for
 * settings and one for the name. Other types first exchange a remote-server record and then send
 * one settings command per loop, with an extra per-loop command for CLModuleWithNet954 types. Loop
 * records live in myHVACFunction, and changes to the list and to its items are re-raised as
 * property changes of this device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceCommon;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommonUserControl;

namespace DeviceCommon
{
    /// <summary>
    /// Device-type groups that decide which path CoolMaster read and save take. Any type not in
    /// CLModuleNormal232 takes the network-style path, and CLModuleWithNet954 types also exchange
    /// the per-loop extension record.
    /// </summary>
    public static class CoolMasterDeviceTypeList
    {
        public static readonly int[] AllCoolMasterDeviceType = new int[] { 951, 953, 954, 957 };
        public static readonly int[] CLModuleWithNet = new int[] { 953, 954 };
        public static readonly int[] CLModuleNormal232 = new int[] { 951, 957 };
        public static readonly int[] CLModuleWithNet954 = new int[] { 954 };
    }

    public class CoolMaster : NetworkDeviceBasic
    {
        /// <summary>
        /// The attribute makes Json.NET serialize this private field, so saved JSON carries the
        /// marker string; the public property only reads it.
        /// </summary>
        [JsonProperty]
        private string _CoolMasterJsonMark = "CoolMasterJsonMark";
        public string CoolMasterJsonMark
        {
            get { return _CoolMasterJsonMark; }
        }

        /// <summary>
        /// Loop records matched by LoopID. ReadDeviceConfig reuses an entry with a matching LoopID
        /// or appends a new one, and SaveDeviceConfig walks the list in its current order.
        /// </summary>
        public ObservableCollection<ThirdPartAC> myHVACFunction = new ObservableCollection<ThirdPartAC>();

        /// <summary>
        /// Subscribing in the constructor means every loop added later, including those appended
        /// during a read, gets its property changes forwarded.
        /// </summary>
        public CoolMaster()
        {
            myHVACFunction.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyHVACFunction_CollectionChanged);
        }

        /// <summary>
        /// Only added items that are HVACFunction instances get their PropertyChanged hooked. Every
        /// collection action, including removes, raises a change on the device with an empty
        /// property name.
        /// </summary>
        private void MyHVACFunction_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is HVACFunction)
                    {
                        (item as HVACFunction).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(HVACFunction_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Re-raises an item's change from the device with the name prefixed, keeping the original
        /// sender and value. For example, a change of "Name" arrives as "myHVACFunction_Name".
        /// </summary>
        private void HVACFunction_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myHVACFunction_" + propertyname);

        }

        private byte _CoolMasterNetRemoteEnable;
        public byte CoolMasterNetRemoteEnable
        {
            get { return _CoolMasterNetRemoteEnable; }
            // All three remote-server setters raise the same "CoolMasterNetRemoteInfo"
            // notification, so listeners refresh the whole record rather than one field.
            set { _CoolMasterNetRemoteEnable = value; NotifyPropertyChanged(_CoolMasterNetRemoteEnable, "CoolMasterNetRemoteInfo");  }
        }

        private string _CoolMasterNetRemoteServerIP;
        public string CoolMasterNetRemoteServerIP
        {
            get { return _CoolMasterNetRemoteServerIP; }
            set { _CoolMasterNetRemoteServerIP = value; NotifyPropertyChanged(_CoolMasterNetRemoteServerIP, "CoolMasterNetRemoteInfo"); }
        }

        private int _CoolMasterNetRemoteServerPort;
        public int CoolMasterNetRemoteServerPort
        {
            get { return _CoolMasterNetRemoteServerPort; }
            set { _CoolMasterNetRemoteServerPort = value; NotifyPropertyChanged(_CoolMasterNetRemoteServerIP, "CoolMasterNetRemoteInfo"); }
        }

        /// <summary>
        /// Marks the remote-server record as edited. A save with a page other than AllInfo sends
        /// that record only when this is true, and a successful read or write clears it.
        /// </summary>
        public bool isSaveCoolMasterNetRemoteInfo { get; set; }

        /// <summary>
        /// Passes AllInfo, so every read step runs.
        /// </summary>
        public void ReadCoolMasterDefaulConfig()
        {
            ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Reads the common config first, then the loop data, then calls base.ReadDeviceConfig. Any
        /// failed exchange returns false at once, so loops already read stay updated and later ones
        /// stay unchanged. Progress goes from 1, rises to about 81 across the loops, and ends at
        /// 100.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (!ReadDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            // AddBufToSndList takes the buffer by ref. On success the code reads reply fields from
            // it at index 26 onward, so the same variable holds first the request and then the
            // reply.
            byte[] mybuffer = null;
            OnProcess(1);

            if (CoolMasterDeviceTypeList.CLModuleNormal232.Contains(DeviceType))
            {
                // Loops are numbered from 1 to intMaxValue inclusive. The loop number is both the
                // one-byte request payload and the mybuffer[0] passed as the last argument.
                for (byte l = 1; l <= intMaxValue; l++)
                {
                    ThirdPartAC ac = new ThirdPartAC(DeviceGuid, ProjectGuid);
                    // An existing record is reused so its identity and handlers survive a re-read.
                    // Only missing loops are created, and adding one fires the collection handler.
                    if (myHVACFunction.Where(p => p.LoopID == l).Count() > 0)
                    {
                        ac = myHVACFunction.Where(p => p.LoopID == l).FirstOrDefault();
                    }
                    else
                    {
                        ac.LoopID = l;
                        myHVACFunction.Add(ac);
                    }
                    mybuffer = new byte[] { l };
                    if (HDLUDP.AddBufToSndList(ref mybuffer, 0x0240, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                    {
                        ac.ACNum = mybuffer[26];
                        ac.FunctionEnable = mybuffer[27];
                        ac.CoolMasterGroupAddress = mybuffer[28];
                        ac.CoolMasterGroupID = mybuffer[29];
                        // ThirdPartConfig is rebuilt from the 10 reply bytes at indices 30–39. The
                        // save path later copies these into indices 5–14 of its 15-byte buffer.
                        ac.ThirdPartConfig.Clear();
                        for (byte j = 0; j < 10; j++)
                            ac.ThirdPartConfig.Add(mybuffer[30 + j]);

                        // The values just read match the device, so the pending-save flag is
                        // cleared; isSaveName is cleared the same way below.
                        ac.isSaveThirdPartConfig = false;
                        CommonFunction.TimeBetwnNext(10, this);

                        mybuffer = new byte[] { l };
                        if (HDLUDP.AddBufToSndList(ref mybuffer, 0x0244, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                        {
                            // The name takes 20 reply bytes starting at index 26, which are copied
                            // out before being decoded with Byte2String.
                            byte[] newmybuffer = new byte[20];
                            Array.Copy(mybuffer, 26, newmybuffer, 0, 20);
                            ac.Name = CommonFunction.Byte2String(newmybuffer);
                            ac.isSaveName = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    // Progress scales the loop number into the range 1 to 81. For example, with
                    // intMaxValue 16, loop 8 reports 8*80/16+1 = 41.
                    OnProcess((l * 80) / intMaxValue + 1);
                }
            }
            else
            {
                // The remote-server record is requested with a single zero byte. The per-loop
                // requests below send the same command with loop numbers 1 and up.
                mybuffer = new byte[1];
                if (HDLUDP.AddBufToSndList(ref mybuffer, 0x1388, SubnetID, DeviceID,
                    false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                {
                    CoolMasterNetRemoteEnable = mybuffer[26];
                    // The server IP is rebuilt as dotted decimal from the four reply bytes at
                    // indices 27–30.
                    CoolMasterNetRemoteServerIP = mybuffer[27].ToString() + "." + mybuffer[28].ToString() + "." + mybuffer[29].ToString() + "." + mybuffer[30].ToString();
                    // The port is stored big-endian across two bytes. For example, bytes 31 and
                    // 144 give 31*256+144 = 8080.
                    CoolMasterNetRemoteServerPort = mybuffer[31] * 256 + mybuffer[32];
                    isSaveCoolMasterNetRemoteInfo = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                for (byte i = 1; i <= intMaxValue; i++)
                {
                    ThirdPartAC ac = new ThirdPartAC(DeviceGuid, ProjectGuid);
                    if (myHVACFunction.Where(p => p.LoopID == i).Count() > 0)
                    {
                        ac = myHVACFunction.Where(p => p.LoopID == i).FirstOrDefault();
                    }
                    else
                    {
                        ac.LoopID = i;
                        myHVACFunction.Add(ac);
                    }
                    mybuffer = new byte[] { i };
                    if (HDLUDP.AddBufToSndList(ref mybuffer, 0x1388, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                    {
                        ac.FunctionEnable = mybuffer[26];
                        ac.ACNum = mybuffer[27];
                        ac.CoolMasterGroupID = mybuffer[28];
                        ac.ThirdPartConfig.Clear();
                        // This layout carries only 3 config bytes, at indices 29–31. The save path
                        // copies them back to indices 4–6.
                        for (byte j = 0; j < 3; j++)
                            ac.ThirdPartConfig.Add(mybuffer[29 + j]);

                        ac.isSaveThirdPartConfig = false;
                        CommonFunction.TimeBetwnNext(10, this);
                        if (CoolMasterDeviceTypeList.CLModuleWithNet954.Contains(DeviceType))
                        {
                            // The extension command numbers loops from zero, so loop 1 is sent as
                            // 0. The save path subtracts 1 the same way.
                            mybuffer = new byte[] { Convert.ToByte(i - 1) };
                            if (HDLUDP.AddBufToSndList(ref mybuffer, 0x1566, SubnetID, DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                            {
                                ac.CoolMasterNetHVACIP = mybuffer[26].ToString() + "." + mybuffer[27].ToString() + "." + mybuffer[28].ToString() + "." + mybuffer[29].ToString();
                                ac.CoolMasterNetThirdPartID = mybuffer[30];
                                ac.isSaveCoolMasterNetExtendInfo = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                    OnProcess((i * 80) / intMaxValue + 1);
                }
            }
            // The base read runs after the loop data, so a failure here returns false even though
            // the loop records were already updated.
            if (!base.ReadDeviceConfig(PageIndex))
            {
                return false;
            }

            OnProcess(100);
            mybuffer = null;
            return true;
        }

        /// <summary>
        /// Writes the base configuration first, and if that fails nothing loop-specific is sent.
        /// With AllInfo every record is written; otherwise only records whose isSave flag is set. A
        /// failed exchange returns false at once, leaving that record's flag and any later flags
        /// set, so a retry resends them.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceConfig(PageIndex))
            {
                return false;
            }
            byte[] mybuffer = null;
            OnProcess(1);

            if (CoolMasterDeviceTypeList.CLModuleNormal232.Contains(DeviceType))
            {
                for (byte i = 0; i < myHVACFunction.Count; i++)
                {
                    ThirdPartAC ac = myHVACFunction[i];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || ac.isSaveThirdPartConfig)
                    {
                        // The layout is loop number, ACNum, FunctionEnable, group address and
                        // group ID, then ThirdPartConfig from index 5. The 10 entries a read
                        // produces fill the buffer exactly.
                        mybuffer = new byte[15];
                        mybuffer[0] = (byte)ac.LoopID;
                        mybuffer[1] = ac.ACNum;
                        mybuffer[2] = ac.FunctionEnable;
                        mybuffer[3] = ac.CoolMasterGroupAddress;
                        mybuffer[4] = ac.CoolMasterGroupID;
                        ac.ThirdPartConfig.CopyTo(mybuffer, 5);

                        if (HDLUDP.AddBufToSndList(ref mybuffer, 0x0242, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                        {
                            ac.isSaveThirdPartConfig = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || ac.isSaveName)
                    {
                        // Byte 0 is the loop number. Bytes 1–20 receive the encoded name through
                        // CopyRemarkBufferToSendBuffer with a 20-byte limit.
                        mybuffer = new byte[21];
                        mybuffer[0] = (byte)ac.LoopID;
                        Byte[] arr = CommonFunction.StringToByte(ac.Name);
                        CommonFunction.CopyRemarkBufferToSendBuffer(arr, mybuffer, 1, 20);

                        if (HDLUDP.AddBufToSndList(ref mybuffer, 0x0246, SubnetID, DeviceID,
                                                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                        {
                            ac.isSaveName = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // Here progress uses the zero-based list index. For example, with intMaxValue
                    // 16, index 8 reports 8*80/16+1 = 41.
                    OnProcess((i * 80) / intMaxValue + 1);
                }
            }
            else
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveCoolMasterNetRemoteInfo)
                {
                    // Byte 0 stays zero, like the read request. Byte 1 is the enable flag, bytes
                    // 2–5 the IP octets, and bytes 6–7 the port's high and low bytes.
                    mybuffer = new byte[8];
                    mybuffer[1] = CoolMasterNetRemoteEnable;
                    string[] splitArr = CoolMasterNetRemoteServerIP.Split('.');
                    if (splitArr != null && splitArr.Length > 0)
                    {
                        for (int x = 0; x < splitArr.Length; x++)
                        {
                            // Convert.ToByte throws on any octet that is not a number from 0 to
                            // 255, and Split throws on a null server IP. The record must therefore
                            // hold a dotted numeric address before saving.
                            mybuffer[2 + x] = Convert.ToByte(splitArr[x]);
                        }
                    }
                    // The port is split big-endian to mirror the read, so 8080 becomes 31 and 144.
                    mybuffer[6] = Convert.ToByte(CoolMasterNetRemoteServerPort / 256);
                    mybuffer[7] = Convert.ToByte(CoolMasterNetRemoteServerPort % 256);

                    if (HDLUDP.AddBufToSndList(ref mybuffer, 0x1386, SubnetID, DeviceID,
                        false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                    {
                        isSaveCoolMasterNetRemoteInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                for (byte i = 0; i < myHVACFunction.Count; i++)
                {
                    ThirdPartAC ac = myHVACFunction[i];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || ac.isSaveThirdPartConfig)
                    {
                        // The layout is loop number, FunctionEnable, ACNum and group ID, then
                        // ThirdPartConfig at index 4. The 3 entries from a read fill indices 4–6,
                        // and index 7 stays zero.
                        mybuffer = new byte[8];
                        mybuffer[0] = (byte)ac.LoopID;
                        mybuffer[1] = ac.FunctionEnable;
                        mybuffer[2] = ac.ACNum;
                        mybuffer[3] = ac.CoolMasterGroupID;
                        ac.ThirdPartConfig.CopyTo(mybuffer, 4);

                        if (HDLUDP.AddBufToSndList(ref mybuffer, 0x1386, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                        {
                            ac.isSaveThirdPartConfig = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (CoolMasterDeviceTypeList.CLModuleWithNet954.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || ac.isSaveCoolMasterNetExtendInfo)
                        {
                            // Byte 0 is the zero-based loop index, bytes 1–4 are the HVAC IP
                            // octets, and byte 5 is the third-party ID.
                            mybuffer = new byte[6];
                            mybuffer[0] = Convert.ToByte(ac.LoopID - 1);
                            string[] arr = ac.CoolMasterNetHVACIP.Split('.');

                            if (arr != null && arr.Length > 0)
                            {
                                for (int j = 0; j < arr.Length; j++)
                                {
                                    if (arr[j] != null)
                                    {
                                        // Each octet is passed to IsNumStringMode with bounds 0
                                        // and 255 before conversion to a byte.
                                        mybuffer[1 + j] = Convert.ToByte(ControlCommonFunction.IsNumStringMode(arr[j], 0L, 255L, null, false, false));
                                    }
                                }
                            }
                            mybuffer[5] = ac.CoolMasterNetThirdPartID;
                            if (HDLUDP.AddBufToSndList(ref mybuffer, 0x1566, SubnetID, DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, mybuffer[0]))
                            {
                                ac.isSaveCoolMasterNetExtendInfo = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    OnProcess((i * 80) / intMaxValue + 1);
                }
            }

            // This flag is cleared only after every selected record was written, because any
            // failure returns earlier.
            isDeviceInfoChanged = false;
            mybuffer = null;
            OnProcess(100);
            return true;
        }
    }
}
