/*
 * Turns a Bitmap into the byte layout written to colour-screen panels, as either 16-bit RGB565 or
 * 4-bit grey, and forwards file selection to DeviceCommon.CommonFunction. Both converters size the
 * output from the requested rows and columns. They copy only the part covered by the picture and
 * leave the rest as zero bytes, so a smaller picture is padded and a larger one is cropped.
 */
using System.Drawing;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数(彩屏面板图片：选图片文件、图片转成写进面板的数据)。
    /// 面板的像素格式代码里没有：背景图每页占 65280 字节(FrmNewPicture 的页地址间隔，272*480 像素的一半)，
    /// 所以背景图和 L4 图标按每像素 4 位(灰度，两个像素一个字节，前一个在高 4 位，逐行)；其余彩色图按每像素 16 位(RGB565，高字节在前)
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// 打开文件对话框，取消时为 null
        /// </summary>
        public static string OpenFileDialog(string strFilter, string strCaption)
        {
            return CommonFunction.OpenFileDialog(strFilter, strCaption);
        }

        /// <summary>
        /// 背景图：intHeight 行、每行 intWidth 个像素(图片外的为 0)，每像素 4 位
        /// </summary>
        public static byte[] BackgroundColorfulImageToByte(Bitmap pic, int intHeight, int intWidth)
        {
            return ImageToByteL4(pic, intHeight, intWidth);
        }

        /// <summary>
        /// 图标：图片大小，每像素 4 位
        /// </summary>
        public static byte[] ColorfulImageToByteL4(Bitmap pic)
        {
            return ImageToByteL4(pic, pic.Height, pic.Width);
        }

        /// <summary>
        /// 彩色图：intHeight 行、每行 intWidth 个像素，每像素 2 字节 RGB565
        /// </summary>
        public static byte[] ColorfulImageToByte(Bitmap pic, int intHeight, int intWidth)
        {
            // Two bytes per pixel; for example, 480 wide by 272 high gives 261120 bytes.
            byte[] result = new byte[intHeight * intWidth * 2];
            for (int y = 0; y < intHeight && y < pic.Height; y++)
            {
                for (int x = 0; x < intWidth && x < pic.Width; x++)
                {
                    Color c = pic.GetPixel(x, y);
                    // Keeps the top 5, 6 and 5 bits of red, green and blue. Pure red (255,0,0)
                    // gives 0xF800, stored as F8 then 00, and white gives 0xFFFF.
                    int rgb565 = ((c.R >> 3) << 11) | ((c.G >> 2) << 5) | (c.B >> 3);
                    result[(y * intWidth + x) * 2] = (byte)(rgb565 >> 8);
                    result[(y * intWidth + x) * 2 + 1] = (byte)(rgb565 & 0xFF);
                }
            }
            return result;
        }

        private static byte[] ImageToByteL4(Bitmap pic, int intHeight, int intWidth)
        {
            // Rounds up for an odd pixel count: 5x3 = 15 pixels gives 8 bytes, and the last low
            // nibble is never written.
            byte[] result = new byte[(intHeight * intWidth + 1) / 2];
            for (int y = 0; y < intHeight && y < pic.Height; y++)
            {
                for (int x = 0; x < intWidth && x < pic.Width; x++)
                {
                    Color c = pic.GetPixel(x, y);
                    // The weights 299/587/114 sum to 1000, so the grey value stays 0-255; division
                    // happens before the shift, which then keeps 0-15. White gives 15 and black
                    // gives 0.
                    int grey = (c.R * 299 + c.G * 587 + c.B * 114) / 1000 >> 4;
                    int index = y * intWidth + x;
                    // Example: with width 5, pixel (0,1) has index 5, which is odd, so it goes to
                    // the low nibble of byte 2. The |= works because each nibble of the zeroed
                    // array is written only once.
                    if (index % 2 == 0)
                        result[index / 2] |= (byte)(grey << 4);
                    else
                        result[index / 2] |= (byte)grey;
                }
            }
            return result;
        }
    }
}
