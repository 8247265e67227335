/*
 * Holds one temperature channel's broadcast, alarm-threshold and line-resistance settings and
 * exchanges them with a device over HDLUDP. Setters store a value and raise PropertyChanged with a
 * group name ("BroadcastInfo", "AlarmInfo" or "ResistanceInfo") instead of the property's own
 * name. The three isSave flags raise it with an empty name. Each Read method sends ChannelID,
 * loads reply bytes from offset 26 onward into the properties, then clears the matching save flag.
 * Each Save method sends the current values in that same order and also clears the flag.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
  [Serializable]
  public class TemperatureSensor
  {
    #region 属性值

    private byte _ChannelType;
    private byte _BroadcastEnable;
    private byte _BroadcastSubnetID;
    private byte _BroadcastDeviceID;
    private byte _AlarmEnable;
    private byte _AlarmLowLimit;
    private byte _AlarmHighLimit;
    /// <summary>
    /// Guid.Empty means no bound device, and BindDevice then matches by subnet and device ID alone.
    /// </summary>
    private Guid _DeviceGuid = Guid.Empty;
    private int _R1 = 0;
    private int _R2 = 0;
    private int _R3 = 0;
    /// <summary>
    /// Starts at 10 until ReadTemperatureBroadcastInfo replaces it.
    /// </summary>
    private byte _AdjustValue = 10;
    private bool _isSaveBroadcastInfo = false;
    private bool _isSaveAlarmInfo = false;
    private bool _isSaveResistanceInfo = false;

    #endregion

    public TemperatureSensor()
    {
    }

    public TemperatureSensor(Guid deviceguid, Guid proj)
    {
      CurrentDeviceGuid = deviceguid;
      ProjectGuid = proj;
    }

    /// <summary>
    /// Set only by the two-argument constructor; BindDevice uses DeviceGuid, not this value.
    /// </summary>
    public Guid CurrentDeviceGuid { get; private set; }//用于存储当前设备的设备guid

    private Guid _ProjectGuid { get; set; }

    public Guid ProjectGuid
    {
      get { return _ProjectGuid; }
      set { _ProjectGuid = value; }
    }

    public Guid DeviceGuid
    {
      get { return _DeviceGuid; }
      set
      {
        _DeviceGuid = value;
        // Changing the bound device raises BroadcastInfo, so listeners of that group refresh along
        // with the subnet and device IDs.
        NotifyPropertyChanged("", "BroadcastInfo");
      }
    }

    [JsonIgnore]
    public DeviceBasic BindDevice//绑定设备
    {
      // Returns null when ProjectGuid is empty or no project matches. If DeviceGuid is set and
      // found in myDeviceList, a device with that guid and the broadcast IDs wins, then a single
      // device with those IDs; the virtual list is not tried in that case. Otherwise a unique ID
      // match in myDeviceList is taken, then a unique one in myVirtualDeviceBasicList. Example:
      // with DeviceGuid empty and two physical devices at subnet 1, device 5, the count is 2, so
      // the virtual list is tried next.
      get
      {
        DeviceBasic myTmp = null;
        if (ProjectGuid != Guid.Empty)
        {
          if (CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).Count() > 0)
          {
            ProjectStruct myproj = CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).FirstOrDefault();

            if (DeviceGuid != Guid.Empty && myproj.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid).Count() > 0)
            {
              if (myproj.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid && P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() > 0)
              {
                myTmp = myproj.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid && P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
              }
              else if (myproj.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() == 1)
              {
                myTmp = myproj.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
              }
            }
            else if (myproj.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() == 1)//按子网id和设备id进行匹配
            {
              myTmp = myproj.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
            }
            else if (myproj.myVirtualDeviceBasicList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() == 1)
            {
              myTmp = myproj.myVirtualDeviceBasicList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
            }
          }
        }
        return myTmp;
      }
    }

    #region 线路参数设置

    public byte ChannelID {get; set; } //线路id

    public byte ChannelType
    {
      get { return _ChannelType; }
      set
      {
        _ChannelType = value;
        // ChannelType and R1 to R3 all signal the same ResistanceInfo group.
        NotifyPropertyChanged(_ChannelType, "ResistanceInfo");
      }
    }

    public int R1
    {
      get { return _R1; }
      set
      {
        _R1 = value;
        NotifyPropertyChanged(_R1, "ResistanceInfo");
      }
    }

    public int R2
    {
      get { return _R2; }
      set
      {
        _R2 = value;
        NotifyPropertyChanged(_R2, "ResistanceInfo");
      }
    }

    public int R3
    {
      get { return _R3; }
      set
      {
        _R3 = value;
        NotifyPropertyChanged(_R3, "ResistanceInfo");
      }
    }

    #endregion

    #region 多功能广播设置属性值

    public byte BroadcastEnable
    {
      get { return _BroadcastEnable; }
      set
      {
        _BroadcastEnable = value;
        NotifyPropertyChanged(_BroadcastEnable, "BroadcastInfo");
      }
    }

    public byte BroadcastSubnetID
    {
      get { return _BroadcastSubnetID; }
      set
      {
        _BroadcastSubnetID = value;
        NotifyPropertyChanged(_BroadcastSubnetID, "BroadcastInfo");
      }
    }

    public byte BroadcastDeviceID
    {
      get { return _BroadcastDeviceID; }
      set
      {
        _BroadcastDeviceID = value;
        NotifyPropertyChanged(_BroadcastDeviceID, "BroadcastInfo");
      }
    }

    public void SetSubnetIDManual(byte sub)//设置子网ID
    {
      // DeviceGuid is cleared first so BindDevice matches the typed subnet by address only, not
      // through the previously chosen device; this raises BroadcastInfo twice.
      DeviceGuid = Guid.Empty;
      BroadcastSubnetID = sub;
    }

    public void SetDeviceIDManual(byte dev)//设置设备ID
    {
      DeviceGuid = Guid.Empty;
      BroadcastDeviceID = dev;
    }

    public byte AdjustValue//校正值
    {
      get { return _AdjustValue; }
      set
      {
        _AdjustValue = value;
        NotifyPropertyChanged(_AdjustValue, "BroadcastInfo");
      }
    }

    /// <summary>
    /// Filled only from reply byte 30 in ReadTemperatureBroadcastInfo and never included in a save.
    /// </summary>
    public byte CurrentTemperature { get; private set; }//实时温度 

    #endregion

    #region 阈值设置

    public byte AlarmEnable
    {
      get { return _AlarmEnable; }
      set
      {
        _AlarmEnable = value;
        NotifyPropertyChanged(_AlarmEnable, "AlarmInfo");
      }
    }

    public byte AlarmLowLimit
    {
      get { return _AlarmLowLimit; }
      set
      {
        _AlarmLowLimit = value;
        NotifyPropertyChanged(_AlarmLowLimit, "AlarmInfo");
      }
    }

    public byte AlarmHighLimit
    {
      get { return _AlarmHighLimit; }
      set
      {
        _AlarmHighLimit = value;
        NotifyPropertyChanged(_AlarmHighLimit, "AlarmInfo");
      }
    }

    #endregion

    #region 保存标记

    public bool isSaveBroadcastInfo
    {
      get { return _isSaveBroadcastInfo; }
      set
      {
        _isSaveBroadcastInfo = value;
        // An empty name in PropertyChangedEventArgs is the .NET convention for all properties
        // having changed.
        NotifyPropertyChanged("", "");
      }
    }

    public bool isSaveAlarmInfo
    {
      get
      {
        return _isSaveAlarmInfo;
      }
      set
      {
        _isSaveAlarmInfo = value;
        NotifyPropertyChanged("", "");
      }
    }

    public bool isSaveResistanceInfo
    {
      get
      {
        return _isSaveResistanceInfo;
      }
      set
      {
        _isSaveResistanceInfo = value;
        NotifyPropertyChanged("", "");
      }
    }


    #endregion

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged(object porperty, string propertyName)
    {
      if (PropertyChanged != null)
      {
        // Listeners get only the group name, so they must re-read every property in that group.
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// 读广播参数
    /// </summary>
    /// <returns></returns>
    public bool ReadTemperatureBroadcastInfo(DeviceBasic device)
    {
      // The request carries only ChannelID. The array is passed by ref, and on success the reply
      // fields are read from index 26 of whatever array the call leaves in myData.
      byte[] myData = new byte[1] { ChannelID };
      // When the call fails, the method returns false without touching any property. The boolean
      // after true is set for device types listed in CsConst.minAllWirelessDeviceType, while both
      // resistance methods pass false there for every type.
      if (HDLUDP.AddBufToSndList(ref myData, 0x1C00, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
      {
        BroadcastEnable = myData[26];
        BroadcastSubnetID = myData[27];
        BroadcastDeviceID = myData[28];
        AdjustValue = myData[29];
        CurrentTemperature = myData[30];

        #region 广播控制标记
        // Cleared after the values are loaded; none of the setters above change this flag.
        isSaveBroadcastInfo = false;
        #endregion
        
        // Reads and the resistance save pass 10 here, while the broadcast and alarm saves pass 20.
        CommonFunction.TimeBetwnNext(10, device);
      }
      else return false;
      return true;
    }

    /// <summary>
    /// 存广播的设置
    /// </summary>
    /// <returns></returns>
    public bool SaveTemperatureBroadcastInfo(DeviceBasic device)
    {
      // After the channel, the payload follows read offsets 26 to 29: enable, subnet, device,
      // adjust.
      byte[] myData = new byte[5] { ChannelID, BroadcastEnable, BroadcastSubnetID, BroadcastDeviceID, AdjustValue };
      if (HDLUDP.AddBufToSndList(ref myData, 0x1C02, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
      {
        #region 广播控制标记

        isSaveBroadcastInfo = false;

        #endregion

        CommonFunction.TimeBetwnNext(20, device);
      }
      else return false;
      return true;
    }

    /// <summary>
    /// 读阈值参数
    /// </summary>
    /// <returns></returns>
    public bool ReadTemperatureAlarmInfo(DeviceBasic device)
    {
      byte[] myData = new byte[1] { ChannelID };
      // Reply layout: enable at 26, low limit at 27, high limit at 28, matching the save payload
      // after ChannelID.
      if (HDLUDP.AddBufToSndList(ref myData, 0x3026, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
      {
        AlarmEnable = myData[26];
        AlarmLowLimit = myData[27];
        AlarmHighLimit = myData[28];

        #region 阈值控制标记
        isSaveAlarmInfo = false;
        #endregion

        CommonFunction.TimeBetwnNext(10, device);
      }
      else return false;
      return true;
    }

    /// <summary>
    /// 存阈值参数
    /// </summary>
    /// <returns></returns>
    public bool SaveTemperatureAlarmInfo(DeviceBasic device)
    {
      byte[] myData = new byte[4] { ChannelID, AlarmEnable, AlarmLowLimit, AlarmHighLimit };
      if (HDLUDP.AddBufToSndList(ref myData, 0x3028, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
      {
        #region 阈值控制标记
        isSaveAlarmInfo = false;
        #endregion

        CommonFunction.TimeBetwnNext(20, device);
      }
      else return false;
      return true;
    }

    /// <summary>
    /// 读线路参数
    /// </summary>
    /// <returns></returns>
    public bool ReadResistanceInfo(DeviceBasic device)
    {
      byte[] myData = new byte[] { ChannelID };
      if (HDLUDP.AddBufToSndList(ref myData, 0x1C04, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device))
      {
        ChannelType = myData[26];
        // Each resistance arrives as two bytes, high byte first: bytes 3 and 232 give 3*256+232 =
        // 1000.
        R1 = myData[27] * 256 + myData[28];
        R2 = myData[29] * 256 + myData[30];
        R3 = myData[31] * 256 + myData[32];

        #region 阈值控制标记
        isSaveResistanceInfo = false;
        #endregion

        CommonFunction.TimeBetwnNext(10, device);
      }
      else return false;
      return true;
    }

    /// <summary>
    /// 存线路参数
    /// </summary>
    /// <returns></returns>
    public bool SaveResistanceInfo(DeviceBasic device)
    {
      // Each value is split back into high and low bytes, so R1 = 1000 becomes 3 and 232.
      // Convert.ToByte throws OverflowException for values above 65535 or below 0, which leaves
      // the method before anything is sent.
      byte[] myData = new byte[8] {ChannelID, ChannelType, Convert.ToByte(R1/256), Convert.ToByte(R1 % 256), Convert.ToByte(R2 / 256), Convert.ToByte(R2 % 256), Convert.ToByte(R3 / 256), Convert.ToByte(R3 % 256) };
      if (HDLUDP.AddBufToSndList(ref myData, 0x1C06, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device))
      {
        #region 阈值控制标记
        isSaveResistanceInfo = false;
        #endregion

        CommonFunction.TimeBetwnNext(10, device);
      }
      else return false;
      return true;
    }
  }
}
