/*
 * Wraps DeviceCommon.CommonFunction so the panel picture forms can convert monochrome panel icons
 * between raw panel bytes and a Bitmap through HDLPF names. Both calls pass their arguments
 * straight through and return the result unchanged.
 */
using System.Drawing;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数(面板图片编辑窗体的单色图标)：面板数据和图片互转，做法在 DeviceCommon.CommonFunction
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// 面板数据转成图片(按设备类型的排法)
        /// </summary>
        public static Bitmap ByteToImage(byte[] bytImage, int width, int height, int intDeviceType)
        {
            // The device type decides the pixel arrangement that CommonFunction applies.
            return CommonFunction.ByteToImage(bytImage, width, height, intDeviceType);
        }

        /// <summary>
        /// 图片转成面板数据(bytType 选排法，5 为全黑白按块分区)；图片按它自己的大小转，调用处给的宽高就是图片的宽高
        /// </summary>
        public static byte[] ImageToByte(Bitmap pic, int intWidth, int intHeight, byte bytType)
        {
            return CommonFunction.ImageToByte(pic, bytType);
        }
    }
}
