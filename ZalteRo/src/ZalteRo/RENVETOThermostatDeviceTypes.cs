/*
 * Groups integer device-type codes into fixed arrays, one per device family or per feature, for
 * callers to check membership against. A code may sit in several arrays, so a device's family and
 * features are found by checking each array separately.
 */
namespace ZalteRo
{
    public static class RENVETOThermostatDeviceTypes
    {
        /// <summary>
        /// Holds every code that appears in any other array of this class, including 4527, 4535 and
        /// 4536, which belong to no family array; keep that true when adding a code elsewhere.
        /// </summary>
        public static readonly int[] ThirdPartConverter = new int[] { 1081, 1082, 1083, 1084, 1085, 1086, 1147, 1159, 1092, 4527, 4535, 4536 };
        /// <summary>
        /// Code 1081 is also listed for channel count setting, columns without 3 and 4, and an
        /// external sensor.
        /// </summary>
        public static readonly int[] ThermostatDeviceTypes = new int[] { 1081 };
        public static readonly int[] FreshAirDeviceTypes = new int[] { 1082 };
        public static readonly int[] LafiteDeviceTypes = new int[] { 1083 };
        public static readonly int[] SimonFhDeviceTypes = new int[] { 1084 };
        /// <summary>
        /// The only family with several codes; 1147 and 1159 also appear in the no-panel and no-key
        /// docking arrays.
        /// </summary>
        public static readonly int[] LanratorDeviceTypes = new int[] { 1085, 1147, 1159 };
        /// <summary>
        /// Empty, so no code ever matches this family.
        /// </summary>
        public static readonly int[] RCUPanelDeviceTypes = new int[] { };
        public static readonly int[] KaisasyDeviceTypes = new int[] { 1086 };
        /// <summary>
        /// Code 1092 appears in no feature array.
        /// </summary>
        public static readonly int[] GeelongDeviceTypes = new int[] { 1092 };

        //开始显示功能字段相关
        public static readonly int[] isHadShowFunctionType = new int[] { 1082, 1083, 1084 };
        //是否有通道数量设置字段
        public static readonly int[] isHadChannelCountSetting = new int[] { 1081, 4527, 4536 };
        //是否有新建和删除行操作
        public static readonly int[] isHadAddAndDeleteRow = new int[] { 1082 };
        //固定通道数量
        public static readonly int[] fixedChannelCounts = new int[] { 1083, 1084 };
        //表格中iColumn拥有1，2，3，4，5
        public static readonly int[] iColumnHave12345 = new int[] { };
        //表格中iColumn没有3, 4
        public static readonly int[] iColumnWithout34 = new int[] { 1081, 1082 };
        //表格中iColumn没有2
        public static readonly int[] iColumnWithout2 = new int[] { 1082 };
        //支持修改实时值
        public static readonly int[] isSupportModifyFunctionType = new int[] { 1083, 1084, 1085, 1147, 1159 };
        //需要外接传感器
        public static readonly int[] isNeedExternalSensor = new int[] { 1081 };
        //第三方对接凯蒙禄KNX
        public static readonly int[] ThirdPartDockingKemanliKnxDeviceType = new int[]{ 4527, 4535, 4536 };
        //第三方对接罗格朗协议
        public static readonly int[] ThirdPartDockingLuogelangDeviceType = new int[]{4535 };
        //第三方对接无触摸按键和无空调
        public static readonly int[] ThirdPartDockingWithoutPanel = new int[] { 1147, 1159 };
        //第三方对接无按键没有调节模式
        public static readonly int[] ThirdPartDcokingWithoutKey = new int[] { 1147, 1159 };
        //第三方对接有空调和按键切换
        public static readonly int[] ThirdPartDockingWithAcAndKeyToggle = new int[] { 1159 };
    }
}
