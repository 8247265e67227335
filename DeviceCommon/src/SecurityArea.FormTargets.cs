using System.Collections.ObjectModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 安防窗体(FrmSecurity)另有的三组目标：提示音模式(0 默认、1~4 模式一~四)、报警命令(按报警类型)、自动拨号(一组)。
    /// 每个目标一条指令：区号、类型、目标号(1~8)，回复同基本报警的目标(类型在 28，子网、设备、参数1~4 跟在后面)；
    /// 写入为读取加 2，指令的值见 CommondUDP.GetMessageId。
    /// 另有自动拨号参数(一条指令：区号，回复 26 起 29 个字节)和第 9、10 道防线参数(区号、9 或 10，回复 27 起 5 个字节)。
    /// </summary>
    public partial class SecurityArea
    {
        /// <summary>
        /// 按类型分的一组目标
        /// </summary>
        public class SecurityTypeTargets
        {
            /// <summary>
            /// TypeID is sent as the second request byte and identifies the group within the lists
            /// below.
            /// </summary>
            public byte TypeID { get; set; }
            public ObservableCollection<ControlTargets> Target = new ObservableCollection<ControlTargets>();
        }

        /// <summary>
        /// 每组的目标数(自动拨号最多 8 个目标)
        /// </summary>
        public const byte FormTargetsCount = 8;

        /// <summary>
        /// 提示音模式的目标，TypeID 0~4
        /// </summary>
        public ObservableCollection<SecurityTypeTargets> myBeepTone = new ObservableCollection<SecurityTypeTargets>();

        /// <summary>
        /// 报警命令的目标，TypeID 为报警类型(1 起)
        /// </summary>
        public ObservableCollection<SecurityTypeTargets> mySecurityAlarmingSetting = new ObservableCollection<SecurityTypeTargets>();

        /// <summary>
        /// 自动拨号的目标(TypeID 0)
        /// </summary>
        public SecurityTypeTargets myAutoDialOut = new SecurityTypeTargets();

        /// <summary>
        /// 自动拨号参数：[0]~[23] 四组各 6 个(使能、号码、开始时、分、结束时、分，按窗体控件的 Tag)，
        /// [24] 延时使能，[25] 延时(10~180s)，[26] GPRS 子网，[27] GPRS 设备，[28] 方式(0 短信、1 GPRS)
        /// </summary>
        public byte[] AutoDialOutParameters = new byte[29];
        /// <summary>
        /// Must be set by whatever edits AutoDialOutParameters; SaveAutoDialOutParameters sends
        /// nothing while it is false.
        /// </summary>
        public bool isSaveAutoDialOutParameters { get; set; }

        /// <summary>
        /// 第 9([0])、第 10([1]) 道防线：[0] 报警后启用，[1] 分钟，[2] 紧急后启用，[3] 秒，[4] 假期位(1、2、4、8)
        /// </summary>
        public byte[][] AdvancedParameters = { new byte[5], new byte[5] };
        public bool isSaveAdvancedParameters { get; set; }

        /// <summary>
        /// 读取自动拨号参数
        /// </summary>
        public bool ReadAutoDialOutParameters(DeviceBasic device)
        {
            // The area number is the only request byte, with LoopID cut to a byte.
            byte[] sendbuf = { (byte)LoopID };
            if (!HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_AUTODIALOUT_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                return false;
            }
            // The 29 reply bytes from offset 26 are copied into the existing array rather than a
            // new one.
            System.Array.Copy(sendbuf, 26, AutoDialOutParameters, 0, AutoDialOutParameters.Length);
            isSaveAutoDialOutParameters = false;
            CommonFunction.TimeBetwnNext(10, device);
            return true;
        }

        /// <summary>
        /// 写入改过的自动拨号参数
        /// </summary>
        public bool SaveAutoDialOutParameters(DeviceBasic device)
        {
            if (!isSaveAutoDialOutParameters) return true;
            // The write request is 30 bytes: the area number followed by the 29 parameter bytes in
            // read order.
            byte[] sendbuf = new byte[1 + AutoDialOutParameters.Length];
            sendbuf[0] = (byte)LoopID;
            System.Array.Copy(AutoDialOutParameters, 0, sendbuf, 1, AutoDialOutParameters.Length);
            if (!HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_AUTODIALOUT_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                return false;
            }
            isSaveAutoDialOutParameters = false;
            CommonFunction.TimeBetwnNext(20, device);
            return true;
        }

        /// <summary>
        /// 读取第 9、10 道防线参数
        /// </summary>
        public bool ReadAdvancedParameters(DeviceBasic device)
        {
            for (byte i = 0; i < AdvancedParameters.Length; i++)
            {
                byte[] sendbuf = { (byte)LoopID, (byte)(9 + i) };
                if (!HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_ADVANCED_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                {
                    return false;
                }
                // Five bytes from reply offset 27 go into that line's array.
                System.Array.Copy(sendbuf, 27, AdvancedParameters[i], 0, AdvancedParameters[i].Length);
                CommonFunction.TimeBetwnNext(10, device);
            }
            // The flag is cleared only after both lines have been read.
            isSaveAdvancedParameters = false;
            return true;
        }

        /// <summary>
        /// 写入改过的第 9、10 道防线参数
        /// </summary>
        public bool SaveAdvancedParameters(DeviceBasic device)
        {
            if (!isSaveAdvancedParameters) return true;
            for (byte i = 0; i < AdvancedParameters.Length; i++)
            {
                // Seven bytes per line: area, line number 9 or 10, then its five parameters.
                byte[] sendbuf = new byte[2 + AdvancedParameters[i].Length];
                sendbuf[0] = (byte)LoopID;
                sendbuf[1] = (byte)(9 + i);
                System.Array.Copy(AdvancedParameters[i], 0, sendbuf, 2, AdvancedParameters[i].Length);
                if (!HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ADVANCED_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                {
                    return false;
                }
                CommonFunction.TimeBetwnNext(20, device);
            }
            isSaveAdvancedParameters = false;
            return true;
        }

        /// <summary>
        /// 读取 types 里每个类型的目标到 list(已有的类型重用，目标重读)
        /// </summary>
        public bool ReadTypeTargets(DeviceBasic device, int readCommand, byte[] types, ObservableCollection<SecurityTypeTargets> list)
        {
            // Groups are matched by TypeID: a type not yet in the list gets a new group appended,
            // and an existing group is reused and reloaded.
            foreach (byte type in types)
            {
                SecurityTypeTargets group = list.FirstOrDefault(p => p.TypeID == type);
                if (group == null)
                {
                    group = new SecurityTypeTargets { TypeID = type };
                    list.Add(group);
                }
                if (!ReadTypeTargets(device, readCommand, group))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 读取一组的目标
        /// </summary>
        public bool ReadTypeTargets(DeviceBasic device, int readCommand, SecurityTypeTargets group)
        {
            // Targets are cleared before the first request, so a failure leaves only the targets
            // read before the failed one.
            group.Target.Clear();
            for (byte id = 1; id <= FormTargetsCount; id++)
            {
                // Request bytes: area, type, and target number 1 to 8.
                byte[] sendbuf = { (byte)LoopID, group.TypeID, id };
                if (HDLUDP.AddBufToSndList(ref sendbuf, readCommand, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                {
                    // The new target is built with the device's ProjectGuid and this area's
                    // FunctionGuid.
                    ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                    target.ID = id;
                    target.isNeedChangeType = true;
                    // The type byte at reply offset 28 is passed through
                    // ControlTargets.ChangeTypeAsPanelType before it is stored; subnet, device and
                    // Param1 to Param4 follow at offsets 29 to 34.
                    target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[28]);
                    target.SetSubnetIDAndDeviceID(sendbuf[29], sendbuf[30]);
                    target.Param1 = sendbuf[31];
                    target.Param2 = sendbuf[32];
                    target.Param3 = sendbuf[33];
                    target.Param4 = sendbuf[34];
                    target.isSaveTargets = false;
                    group.Target.Add(target);
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 写入一组里改过的目标(全部页面时全部写)
        /// </summary>
        public bool SaveTypeTargets(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, int writeCommand, SecurityTypeTargets group)
        {
            foreach (ControlTargets target in group.Target)
            {
                // Outside the AllInfo page only flagged targets are sent; on AllInfo every target
                // in the group is sent.
                if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && !target.isSaveTargets)
                {
                    continue;
                }
                byte[] sendbuf = new byte[10];
                sendbuf[0] = (byte)LoopID;
                sendbuf[1] = group.TypeID;
                sendbuf[2] = (byte)target.ID;
                // Type is passed through GetValueAfterChangeType, while reads pass the stored byte
                // through ChangeTypeAsPanelType; the other bytes follow the read reply's order.
                sendbuf[3] = ControlTargets.GetValueAfterChangeType(target.Type);
                sendbuf[4] = target.SubnetID;
                sendbuf[5] = target.DeviceID;
                sendbuf[6] = target.Param1;
                sendbuf[7] = target.Param2;
                sendbuf[8] = target.Param3;
                sendbuf[9] = target.Param4;
                if (HDLUDP.AddBufToSndList(ref sendbuf, writeCommand, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                {
                    // Each flag is cleared right after its own write, so a later failure leaves
                    // the earlier targets marked as saved.
                    target.isSaveTargets = false;
                    CommonFunction.TimeBetwnNext(20, device);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
