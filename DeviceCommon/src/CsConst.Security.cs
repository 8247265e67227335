namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// 安防窗体点了一个类型、只为读它的目标时为 true(读取期间)，读完恢复 false
        /// </summary>
        public static bool IsOnlyReadTargets = false;
    }
}
