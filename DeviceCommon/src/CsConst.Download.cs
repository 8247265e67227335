using System.Collections.Generic;
using System.ComponentModel;

namespace DeviceCommon
{
    /// <summary>
    /// 读写设备(下载/上传)时的公共状态：FrmDownloadShow 按这里的列表逐个读写设备，设备类用 calculationWorker 报告进度
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 等待读写的设备，每项：子网ID、设备ID、类型高位、类型低位、页、DIndex高位、DIndex低位，之后是各窗体自己的参数(num1、num2 ...)
        /// </summary>
        public static List<byte[]> MyUPload2DownLists = new List<byte[]>();
        /// <summary>
        /// 正在读写设备的后台线程(FrmDownloadShow 的)，设备类用它报告进度(0-100)；没有读写时为 null
        /// </summary>
        public static BackgroundWorker calculationWorker;
        /// <summary>
        /// 备份：从设备读全部配置(包括备注)
        /// </summary>
        public static bool isBackUp;
        /// <summary>
        /// 恢复：把全部配置(包括备注)写回设备
        /// </summary>
        public static bool isRestore;
    }
}
