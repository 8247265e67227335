/*
 * Holds a byte configuration list for one function, turns it into a readable remark for a
 * FourChannelIRSender, and runs an on/off channel test. Both constructors call SetEvent, so every
 * change to FourChannelIRUVConfig is reported under the name "FourChannelIRUVConfig".
 * GetFourChannelIRSenderUVRemark reads fixed positions of that list, with index 3 choosing coded
 * control over IR forwarding or library keys. It looks names up in the sender's code lists and in
 * CsConst.myIRDeviceLirbraryKeyDefine.
 */
using static DeviceCommon.CommonEnum;
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
  /// <summary>
  /// 环境信息配置
  /// </summary>
  public class UniversalFunction : FunctionBasic
  {
    /// <summary>
    /// JsonProperty makes Json.NET write this private field, so serialized output carries the
    /// marker that UniversalFunctionJsonMask exposes.
    /// </summary>
    [JsonProperty]
    private string _UniversalFunctionJsonMask = "UniversalFunction";

    /// <summary>
    /// 控制方式
    /// </summary>
    public ObservableCollection<Byte> FourChannelIRUVConfig = new ObservableCollection<Byte>();//空调节能开关 内容

    private bool _isSaveFourChannelIRUVConfig = false;//保存状态

    /// <summary>
    /// 初始化类
    /// </summary>
    public UniversalFunction()
    {
      SetEvent();
    }

    /// <summary>
    /// 初始化类
    /// </summary>
    public UniversalFunction(Guid guid, Guid project)
      :base(guid, project)
    {
      // Only this constructor sets Type; the parameterless one leaves it to the base.
      Type = FunctionList.UV;

      SetEvent();
    }

    /// <summary>
    /// 功能JSON头
    /// </summary>
    public string UniversalFunctionJsonMask
    {
      get { return _UniversalFunctionJsonMask; }
    }

    /// <summary>
    /// 空调节能开关配置更改
    /// </summary>
    private void FourChannelIRUVConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      NotifyPropertyChanged(FourChannelIRUVConfig, "FourChannelIRUVConfig");
    }

    /// <summary>
    /// 空调节能开关状态
    /// </summary>
    public Byte FourChannelIRUVStatus { get; set; }

    /// <summary>
    /// 设置合委托
    /// </summary>
    private void SetEvent()
    {
      // The handler is attached to the collection instance that exists at construction; a
      // collection assigned to the field later has no handler.
      this.FourChannelIRUVConfig.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(FourChannelIRUVConfig_CollectionChanged);
    }

    /// <summary>
    /// 第四路投射指令-智能投射门开关-备注
    /// </summary>
    /// <returns></returns>
    public string GetFourChannelIRSenderUVRemark(FourChannelIRSender temp)
    {
      String myRemark = "";

      // Only emptiness is checked. The coded path can read up to index 10 and the others up to
      // index 5, so a shorter non-empty list throws ArgumentOutOfRangeException.
      if (FourChannelIRUVConfig.Count > 0)
      {
        if (FourChannelIRUVConfig[3] == 1)//编码投射器开关
        {
          // A code number above temp.intMaxValue leaves the remark empty.
          if (FourChannelIRUVConfig[4] <= temp.intMaxValue)
          {
            myRemark = ControlCommonCscont.myLanguageList[126].CurrentDisplay + "-" +
              FourChannelIRUVConfig[4].ToString();

            // Index 4 is 1-based here: 3 names NewIRCodes[2], while 0, a missing entry or a blank
            // name keeps the numbered fallback.
            if (FourChannelIRUVConfig[4] > 0 && temp.NewIRCodes.Count > (FourChannelIRUVConfig[4] - 1) && temp.NewIRCodes[(FourChannelIRUVConfig[4] - 1)].Name.Trim() != "")
            {
              myRemark = temp.NewIRCodes[(FourChannelIRUVConfig[4] - 1)].Name;
              if (FourChannelIRUVConfig[5] == 1)
              {
                myRemark += "," + ControlCommonCscont.myLanguageList[114].CurrentDisplay;
                // Index 6 picks the mode text at 269 plus its value, and values past the indoor
                // member fall back to entry 269. Index 7 works the same way from 265, so 2 gives
                // entry 267 if it does not pass high.
                if (FourChannelIRUVConfig[6] <= (int)CommonEnum.HDLIRSenderAirConditionerAllOperationMode.indoor)
                {
                  myRemark += "," + ControlCommonCscont.myLanguageList[269 + FourChannelIRUVConfig[6]].CurrentDisplay;
                }
                else
                {
                  myRemark += "," + ControlCommonCscont.myLanguageList[269].CurrentDisplay;
                }
                if (FourChannelIRUVConfig[7] <= (int)CommonEnum.HDLIRSenderAirConditionerAllWindSpeed.high)
                {
                  myRemark += "," + ControlCommonCscont.myLanguageList[265 + FourChannelIRUVConfig[7]].CurrentDisplay;
                }
                else
                {
                  myRemark += "," + ControlCommonCscont.myLanguageList[265].CurrentDisplay;
                }
                // Index 9 is shown as a number only when it lies between 1 and the reverse member,
                // otherwise as 1. Index 10 follows with TemperatureUnitC.
                if (FourChannelIRUVConfig[9] >= 1 && FourChannelIRUVConfig[9] <= (int)CommonEnum.HDLIRSenderAirConditionerAllDirectOrReverseSweep.reverse)
                {
                  myRemark += "," + ControlCommonCscont.myLanguageList[864].CurrentDisplay + "-" + FourChannelIRUVConfig[9];
                }
                else
                {
                  myRemark += "," + ControlCommonCscont.myLanguageList[864].CurrentDisplay + "-" + "1";
                }
                myRemark += "," + FourChannelIRUVConfig[10].ToString() + CsConst.TemperatureUnitC;
              }
              else
              {
                myRemark += "," + ControlCommonCscont.myLanguageList[115].CurrentDisplay;
              }
            }
          }
        }
        else
        {
          // IR forwarding is chosen when index 4 equals temp.MaxIRDevice + 1, so a MaxIRDevice of
          // 4 needs 5. Index 5 is then a LoopID in temp.IRCodes, and a non-blank code name
          // replaces the numbered default.
          if (FourChannelIRUVConfig[4] == temp.MaxIRDevice + 1)//红外转发
          {
            myRemark = ControlCommonCscont.myLanguageList[863].CurrentDisplay + "-" + FourChannelIRUVConfig[5].ToString();

            if (temp.IRCodes.Where(P => P.LoopID == FourChannelIRUVConfig[5]).Count() > 0)
            {
              IRCode myIRCode = temp.IRCodes.Where(P => P.LoopID == FourChannelIRUVConfig[5]).FirstOrDefault();
              if (myIRCode.Name.Trim() != "")
                myRemark = myIRCode.Name;
            }
          }
          else
          {
            // For types in RENVETONewIRModuleDevuceType6100, index 4 is offset by 2 into
            // NewIRCodes; other types use an offset of 3, so value 1 reads NewIRCodes[4] and needs
            // at least 6 entries. The key label matches DeviceID equal to that code's IRDeviceID +
            // 1 and KeyID equal to index 5. With no match, the code name stands alone.
            if (HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType6100.Contains(temp.DeviceType))//内部加载信号
            {
              if (FourChannelIRUVConfig[4] + 3 < temp.NewIRCodes.Count)
              {
                myRemark = temp.NewIRCodes[FourChannelIRUVConfig[4] + 2].Name;
                IRDeviceLirbraryKeyDefine IrDeviceLirbraryKeyDefine = CsConst.myIRDeviceLirbraryKeyDefine.Where(p => p.DeviceID == temp.NewIRCodes[FourChannelIRUVConfig[4] + 2].IRDeviceID + 1 && p.KeyID == FourChannelIRUVConfig[5]).FirstOrDefault();
                if (IrDeviceLirbraryKeyDefine != null)
                {
                  myRemark += "-" + IrDeviceLirbraryKeyDefine.CurrentName;
                }
              }
            }
            else
            {
              if (FourChannelIRUVConfig[4] + 4 < temp.NewIRCodes.Count)
              {
                myRemark = temp.NewIRCodes[FourChannelIRUVConfig[4] + 3].Name;
                IRDeviceLirbraryKeyDefine IrDeviceLirbraryKeyDefine = CsConst.myIRDeviceLirbraryKeyDefine.Where(p => p.DeviceID == temp.NewIRCodes[FourChannelIRUVConfig[4] + 3].IRDeviceID + 1 && p.KeyID == FourChannelIRUVConfig[5]).FirstOrDefault();
                if (IrDeviceLirbraryKeyDefine != null)
                {
                  myRemark += "-" + IrDeviceLirbraryKeyDefine.CurrentName;
                }
              }
            }
          }
        }
      }

      return myRemark;
    }

    /// <summary>
    /// 保存状态
    /// </summary>
    public bool isSaveFourChannelIRUVConfig
    {
      get { return _isSaveFourChannelIRUVConfig; }
      set
      {
        _isSaveFourChannelIRUVConfig = value;
        // Passes an empty property name, so listeners are not told which property changed.
        NotifyPropertyChanged(_isSaveFourChannelIRUVConfig, "");
      }
    }
    
    public virtual void TestChannel(DeviceBasic temp, DataGridViewCell cell)
    {
      byte[] mydata = new byte[2] { 0, 0 };

      // A null or zero Tag sends 0xFF, shows ON and stores 1; any other Tag sends 0, shows OFF and
      // stores 0, so each call toggles the cell.
      if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
      {
        mydata[1] = 0xFF;
        cell.Value = DeviceCommon.Properties.Resources.ON;
        cell.Tag = Convert.ToByte(0x01);
      }
      else
      {
        mydata[1] = 0;
        cell.Value = DeviceCommon.Properties.Resources.OFF;
        cell.Tag = Convert.ToByte(0x00);
      }

      // Byte 0 is the base LoopID cast to a byte, followed by the 0xFF or 0 level chosen above.
      mydata[0] = (Byte)this.LoopID;

      // The request goes to AddBufToSndList twice and both results are ignored; because mydata is
      // passed by ref, the second call receives whatever array the first one left there.
      for (int i = 1; i <= 2; i++)
        HDLUDP.AddBufToSndList(ref mydata, 0xE01C, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
    }
  }
}
