/*
 * Turns panel control parameters into a comma-joined hint string, converts monochrome panel images
 * between bitmaps and packed bit arrays, and attaches a function target to a button key.
 * ImageToByte classifies each pixel as a 0/1 slot, in an order picked by bytType, then packs eight
 * slots per byte with the first slot in the lowest bit. DraleLorPanelConvertoByte,
 * DraleLorPanelByteToImage and ByteToImage pack or unpack the same kinds of layouts. Types 1 to 4
 * share GetIconBinaryFromPixel, which judges each pixel against a background sampled at pixel
 * (3,3). AddFunctionToKey either edits or adds one ControlTargets on the key directly, or hands
 * each bind entry to SetKeyTargetIDAndParam.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

using CommonUserControl;
using static DeviceCommon.CommonEnum;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// Builds display text from a base label for Param1 and then appends comma-separated
        /// details that depend on Param1. Param2 to Param4 are read differently in each branch.
        /// bExtraDataLength only matters in the two decimal branches. Only the first matching
        /// branch of the else-if chain runs. Labels come from ControlCommonCscont.myLanguageList by
        /// fixed index, so the text follows the current language entries.
        /// </summary>
        public static string GetFurtherPanelControlHintFromParames(byte Param1, byte Param2, byte Param3, byte Param4, byte bExtraDataLength = 0)
        {
            // If neither list below yields a label, the base stays empty and any appended detail
            // leaves a leading comma: HVACSync with Param2 = 5 gives ",5".
            string strReturn = "";
            // An entry whose ID equals Param1 wins. Only when none matches is the first
            // special-function entry of TargetControlTypeList used as a generic label, and only if
            // one exists.
            PanelControlType pcttmp = CsConst.PanelControlTypeList.Where(p => p.ID == Param1).FirstOrDefault();
            if (pcttmp != null) strReturn = pcttmp.strCurrent;
            else if (CsConst.TargetControlTypeList.Any(p => p.KeyFunType == (int)CommonEnum.TargetControlType.KeyTypeSpecialFunction))
                strReturn = CsConst.TargetControlTypeList.Where(p => p.KeyFunType == (int)CommonEnum.TargetControlType.KeyTypeSpecialFunction).FirstOrDefault().strCurrent;
            // ReverseValve is in this group, so it gets the keep-state text here and then its
            // channel text below.
            if ((Param1 == PanelControlType.CloseLight) || (Param1 == PanelControlType.CloseLightWaitTime1) || (Param1 == PanelControlType.OpenCurtain)
                || (Param1 == PanelControlType.NoOperateCloseSendCurtainUp) || (Param1 == PanelControlType.NoOperateCloseSendCurtainDown) || (Param1 == PanelControlType.ReverseValve))//关灯//开窗帘//窗帘断电关闭时发送窗帘上升//窗帘断电关闭时发送窗帘下降
            {
                // Only 1 selects entry 114. Every other value, including 0 and 0xFF, selects entry
                // 115.
                if (Param2 == 1)//保持上次状态
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[114].CurrentDisplay;
                else
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[115].CurrentDisplay; //不保持上次状态
                // For ReverseValve, Param3 is read with the same three-way rule that the scene and
                // temperature branches use further down.
                if (PanelControlType.ReverseValve == Param1)
                {
                    // Values 1 to 8 print entry 960 with the number, such as "...-3". 0xFF selects
                    // entry 1231. Anything else, including 0, falls back to entry 235.
                    if (Param3 >= 1 && Param3 <= 8)
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + Param3.ToString();
                    }
                    else if (Param3 == 0xFF)
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1231].CurrentDisplay;
                    }
                    else
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                    }
                }
                    
            }
            else if (Param1 == PanelControlType.HVACModelSync)//HVAC模式同步
            {
                // Only 1 selects entry 1496. Any other Param2 selects entry 1497.
                if (Param2 == 1)//同步
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1496].CurrentDisplay;
                else
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1497].CurrentDisplay; //不同步

            }
            else if (Param1 == PanelControlType.HVACSync || Param1 == PanelControlType.ControlReferenceLightFloorHeatingGuide)//HVAC同步 和 宾馆控制台参照灯地供引导
            {
                // Param2 is shown as a plain decimal number, with no range check.
                strReturn = strReturn + "," + Param2.ToString();
            }
            else if (Param1 == PanelControlType.ControlReferenceLightTimeLightGuideWithDesAddressAndLightLevel || Param1 == PanelControlType.ControlReferenceLightMaster
                || Param1 == PanelControlType.ControlReferenceLightMasterTime || Param1 == PanelControlType.ControlReferenceLightNonMaster)
            {
                // Three sub-cases read Param2. Then Param3 adds a two-way state text whose label
                // pair depends on which of the four types matched.
                if (Param1 == PanelControlType.ControlReferenceLightTimeLightGuideWithDesAddressAndLightLevel)
                {
                    if (Param2 == 0xFF)
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1235].CurrentDisplay;
                    }
                    else
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[309].CurrentDisplay + "-" + Param2.ToString();
                    }
                }
                else if (Param1 == PanelControlType.ControlReferenceLightMaster || Param1 == PanelControlType.ControlReferenceLightNonMaster)
                {
                    if (Param2 == 0xFF)
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1236].CurrentDisplay;
                    }
                    else
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[219].CurrentDisplay + "-" + Param2.ToString();
                    }
                }
                else if (Param1 == PanelControlType.ControlReferenceLightMasterTime)
                {
                    // Unlike Master and NonMaster, MasterTime limits Param2 to 0..60 unless it is
                    // 0xFF. Param2 = 61 prints entry 235 rather than a number.
                    if (Param2 == 0xFF)
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1236].CurrentDisplay;
                    }
                    else if (Param2 <= 60)
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[219].CurrentDisplay + "-" + Param2.ToString();
                    }
                    else
                    {
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                    }
                }
                // NonMaster and MasterTime reuse the pair 114/115 from the first branch, with
                // Param3 = 1 picking 114.
                if (Param1 == PanelControlType.ControlReferenceLightNonMaster || Param1 == PanelControlType.ControlReferenceLightMasterTime)
                {
                    if (Param3 == 1)
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[114].CurrentDisplay;
                    else
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[115].CurrentDisplay;
                }
                else
                {
                    // The other two types use the pair 581/582, with Param3 = 1 picking 581 and
                    // any other value picking 582.
                    if (Param3 == 1)
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[581].CurrentDisplay;
                    else
                        strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[582].CurrentDisplay;
                }
            }
            else if (Param1 == PanelControlType.LightType)//开灯类型
            {
                // Param2 from 0 to 4 maps to entries 269 to 273, so Param2 = 2 reads entry 271.
                // Param2 = 5 or above gives entry 235.
                if (Param2 <= 4)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[269 + Param2].CurrentDisplay;
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
            }
            else if (Param1 == PanelControlType.UTCPreset)//UTC预设
            {
                // Param2 from 0 to 3 maps to entries 265 to 268, so Param2 = 3 reads entry 268.
                // Larger values give entry 235.
                if (Param2 <= 3)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[265 + Param2].CurrentDisplay;
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
            }

            else if (Param1 == PanelControlType.OpenLightProgress || Param1 == PanelControlType.CloseLightTime)
            {
                // The value is appended as a raw number with no range check.
                strReturn = strReturn + "," + Param2.ToString();
            }
            else if (Param1 == PanelControlType.HumidityScene || Param1 == PanelControlType.TemperatureScene)
            {
                // Param2 is printed raw first. Then Param3 is appended with the 0xFF / 1..8 /
                // other rule.
                strReturn = strReturn + "," + Param2.ToString();
                if (Param3 == 0xFF)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1231].CurrentDisplay;
                }
                else if (Param3 >= 1 && Param3 <= 8)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + Param3.ToString();
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
            }
            else if (Param1 == PanelControlType.CloseLightTime1
                 || Param1 == PanelControlType.NightLightTime || Param1 == PanelControlType.NightLightLevel || Param1 == PanelControlType.CurtainTime)
            {
                // A fractional digit is used only when the extra data length is exactly 15 and
                // Param4 is 1 to 9. Param2 = 25 and Param4 = 5 give "25.5". Param4 = 0 or 10, or
                // any other length, gives just "25".
                if (bExtraDataLength == 15 && Param4 >= 1 && Param4 <= 9)
                {
                    strReturn = strReturn + "," + Param2.ToString() + "." + Param4.ToString();

                }
                else
                {
                    strReturn = strReturn + "," + Param2.ToString();
                }
            }
            else if (Param1 == PanelControlType.SetScene)
            {
                // Param2 from 1 to 4 maps to entries 284 to 287, so Param2 = 1 reads entry 284. 5
                // maps to entry 498. 0 and values above 5 give entry 235.
                if (Param2 >= 1 && Param2 <= 4)
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[284 + Param2 - 1].CurrentDisplay;
                else if (Param2 == 5)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[498].CurrentDisplay;
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
                if (Param3 == 0xFF)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1231].CurrentDisplay;
                }
                else if (Param3 >= 1 && Param3 <= 8)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + Param3.ToString();
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
            }
            else if (Param1 == PanelControlType.FloorHeating)
            {
                // Only 1 and 2 pick cooling and auto. 0 and every value from 3 up all show the
                // heating text.
                if (Param2 == 1)
                    strReturn = strReturn + "," + ControlCommonCscont.strFloor_cooling;
                else if (Param2 == 2)
                    strReturn = strReturn + "," + ControlCommonCscont.strFHModeAuto;
                else
                    strReturn = strReturn + "," + ControlCommonCscont.strFloor_heating;
                // Param3 uses the same 0xFF / 1..8 / other rule as the scene and humidity
                // branches.
                if (Param3 == 0xFF)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1231].CurrentDisplay;
                }
                else if (Param3 >= 1 && Param3 <= 8)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + Param3.ToString();
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
            }
            else if (Param1 == PanelControlType.SetTemp || Param1 == PanelControlType.SetLimitTemp
                || Param1 == PanelControlType.SetLimitHumidity || Param1 == PanelControlType.SetHumidified)
            {
                // The same decimal rule as the time branches applies, for example Param2 = 22 and
                // Param4 = 5 with length 15 give "22.5". Then the channel text from Param3
                // follows.
                if (bExtraDataLength == 15 && Param4 >= 1 && Param4 <= 9)
                {
                    strReturn = strReturn + "," + Param2.ToString() + "." + Param4.ToString();

                }
                else
                {
                    strReturn = strReturn + "," + Param2.ToString();
                }
                if (Param3 == 0xFF)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[1231].CurrentDisplay;
                }
                else if (Param3 >= 1 && Param3 <= 8)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + Param3.ToString();
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
            }
            else if (Param1 == PanelControlType.SenseLightValue)
            {
                // Param2 is printed after entry 309 with no range check. For example, 40 gives
                // "...-40".
                strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[309].CurrentDisplay + "-" + Param2.ToString();
            }
            else if (Param1 == PanelControlType.HDLBUSManagementOperationOfRoomStatusRegister)
            {
                // Only 1 to 32 print as a number after entry 219. 0 and 33 or more give entry 235.
                if (Param2 >= 1 && Param2 <= 32)
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[219].CurrentDisplay + "-" + Param2.ToString();
                }
                else
                {
                    strReturn = strReturn + "," + ControlCommonCscont.myLanguageList[235].CurrentDisplay;
                }
            }
            // When Param1 matches none of the branches, only the base label from the lookup is
            // returned.
            return strReturn;
        }
        /// <summary>
        /// 调用系统的打开文件的对话框
        /// </summary>
        /// <param name="strFilter">打开文件的类型</param>
        /// <param name="strCaption">打开文件的标题</param>
        /// <returns></returns>
        public static String OpenFileDialog(String strFilter, String strCaption)
        {

            // Shows a modal file-open dialog. The full path is returned when the user confirms,
            // and null is returned on cancel or close.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = strFilter;
            // FilterIndex is 1-based, so the first filter pair in strFilter is preselected.
            dlg.FilterIndex = 1;
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes, so later relative paths are not shifted by the folder the user browsed to.
            dlg.RestoreDirectory = true;
            dlg.Title = "Project Name";
            String sFileName = null;
            /* 点击“确定”后所做的操作 */
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileName holds the full path including the directory. This is the value the
                // method returns.
                sFileName = dlg.FileName.ToString();
                String sFilePath = System.IO.Path.GetFileName(sFileName);

                String sPath = System.IO.Path.GetDirectoryName(sFileName);
            }
            // sFileName stays null unless the dialog returned OK.
            return sFileName;

        }

        /// <summary>
        /// 将所有像素全部扫描，因为当前为放置面板公用，所以如果有像素点则都为1
        /// </summary>
        /// <param name="myBitmap"></param>
        /// <returns></returns>
        public static byte[] DraleLorPanelConvertoByte(Bitmap myBitmap)
        {
            // Any exception during the scan, such as from an unusable bitmap, is swallowed and
            // turned into a null result.
            try
            {
                // A null bitmap gives null, the same result as a failed scan, so callers cannot
                // tell the two apart.
                if (myBitmap == null) return null;
                // The pixels are read from a new Bitmap built from a clone, not from the caller's
                // bitmap.
                System.Drawing.Bitmap bitMap = new System.Drawing.Bitmap(myBitmap.Clone() as System.Drawing.Image);
                // The array is sized as Width * Height / 8. When Height is not a multiple of 8,
                // the loops fill only Width * (Height / 8) bytes and the rest stay zero. For
                // example, 8 by 12 allocates 12 bytes but writes 8.
                int intBigTotal = bitMap.Width * bitMap.Height / 8;
                int intIndex = 0;
                byte[] bytData = new byte[intBigTotal];
                // Each output byte is one column of an 8-row band, and the bytes run left to right
                // across a band before the next band starts. Rows past the last full band are
                // never read.
                for (int i = 0; i < (bitMap.Height / 8); i++)//高度
                {
                    for (int j = 0; j < bitMap.Width; j++)//宽度
                    {
                        int ItempAdd = 0x00;
                        for (int k = 0; k < 8; k++)//一个Byte 8位
                        {
                            // Row i * 8 + k of column j becomes bit k, so the top pixel of the
                            // band is the lowest bit.
                            Color colorTMP = bitMap.GetPixel(j, i * 8 + k);
                            // Only exact black (0,0,0) sets a bit. Even (1,0,0) counts as empty.
                            if (colorTMP.R == 0x00 && colorTMP.G == 0x00 && colorTMP.B == 0x00)
                            {
                                // Bit k is set by adding 1 << k. For example, black pixels at k =
                                // 0 and k = 3 give 1 + 8 = 9.
                                ItempAdd = ItempAdd + (1 << k);
                            }
                        }
                        // Bytes are written in band-major, then column order, so byte index = band
                        // * Width + column.
                        bytData[intIndex] = (byte) ItempAdd;
                        intIndex++;
                    }
                }

                    return bytData;
            }
            catch
            {
                // The null from the catch block matches the null returned for a missing bitmap.
                return null;
            }
        }

        /// <summary>
        /// 面板用的
        /// </summary>
        /// <param name="bytImage"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static System.Drawing.Image DraleLorPanelByteToImage(byte[] bytImage, int width, int height, Image tmpImage)
        {
            // A null or empty array returns the caller's fallback image unchanged instead of a
            // blank bitmap.
            if (bytImage == null || bytImage.Length == 0) return tmpImage;
            // The size comes from the width and height arguments, not from the data length. Rows
            // past height / 8 * 8 are never set and keep the new bitmap's initial pixels.
            System.Drawing.Bitmap bitImage = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            for (int i = 0; i < (height / 8); i++)//高度
            {
                for (int j = 0; j < width; j++)//宽度
                {
                    // This reads the layout written by DraleLorPanelConvertoByte: band i, column
                    // j. The array needs at least width * (height / 8) bytes, otherwise the
                    // indexer throws.
                    byte bytTemp = bytImage[i * width + j];
                    for (int k = 0; k < 8; k++)//一个Byte 8位
                    {
                        // The test is true exactly when bit k is set. A set bit draws black and a
                        // clear bit draws white, at row i * 8 + k.
                        if ((bytTemp & (0x0001 << k)) == (0x01 << k))
                        {
                            bitImage.SetPixel(j, i * 8 + k, Color.Black);
                        }
                        else
                        {
                            bitImage.SetPixel(j, i * 8 + k, Color.White);
                        }
                    }

                }
            }

            // The Bitmap is returned as an Image. Callers own it.
            Image t_Image = bitImage;
            return t_Image;
        }


        /// <summary>
        /// 图片转化为16进制
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="bytType"></param>
        /// <returns></returns>
        public static byte[] ImageToByte(System.Drawing.Bitmap pic, byte bytType)
        {
            // A null picture gives null. Any other bytType leaves every slot at zero, so the
            // packed result is all zeros.
            if (pic == null) return null;            
            // One slot per pixel, holding 0 or 1. The branches below only fill the slots, and the
            // packing at the end turns each run of 8 slots into one byte.
            byte[] imgtobytes = new byte[pic.Width * (pic.Height)];
            byte[] resultbytes;
            // Row-major order, so each packed byte covers 8 horizontally adjacent pixels of one
            // row.
            if (bytType == 0)//16进制转换，按不同类型分区块做转换
            {
                for (int y = 0; y < pic.Height; y++)
                {
                    for (int x = 0; x < pic.Width; x++)
                    {
                        byte byteLed = 0;
                        Color colorTemp = pic.GetPixel(x, y);
                        // A gray pixel (R = G = B) is on when it is 220 or darker. For example,
                        // (200,200,200) becomes 1 and white (255,255,255) falls through to the
                        // color test.
                        if (colorTemp.R == colorTemp.G && colorTemp.G == colorTemp.B && colorTemp.R <= 220)
                        {
                            byteLed = 1;
                        }
                        else
                        {
                            // && binds tighter than ||, so the pixel is off when red is above 120,
                            // or when red is 0 and green is above 125. Pure red or pure green
                            // becomes 0, while pure blue (0,0,255) becomes 1.
                            if (pic.GetPixel(x, y).R > 120 || pic.GetPixel(x, y).R == 0x00 && pic.GetPixel(x, y).G > 125)
                            {
                                byteLed = 0;
                            }
                            else
                            {
                                byteLed = 1;
                            }
                        }

                        imgtobytes[y * pic.Width + x] = byteLed;
                    }
                }
            }
            #region//HSUsed
            else if (bytType == 1 || bytType == 2)//HS类型面板
            {
                int index = 0;
                int intBackGround = 0xFF;
                // The background is judged from the single pixel at (3,3), so the picture must be
                // at least 4 by 4 or GetPixel throws. A weighted brightness of 230 or more counts
                // as a light background.
                Color colorTemp = pic.GetPixel(3, 3);
                //像素黑白分辨
                if (((int)(colorTemp.R * 0.2125 + colorTemp.G * 0.7194 + colorTemp.B * 0.0721)) >= 230)
                {
                    intBackGround = 255;
                }
                else
                {
                    intBackGround = 0;
                }

                for (int y = 0; y < pic.Height; y++)
                {
                    for (int x = 0; x < pic.Width / 2; x++)
                    {
                        Color colorTemp2 = pic.GetPixel(x, y);
                        imgtobytes[index] = GetIconBinaryFromPixel(colorTemp2, intBackGround);
                        index++;
                    }
                }
                //按列分区
                for (int y = 0; y < pic.Height; y++)
                {
                    // The index keeps running from the left half, so both halves end up in one
                    // array, and odd widths put the middle column in this half. ByteToImage reads
                    // the two-halves order back for the colorful DLP device types.
                    for (int x = pic.Width / 2; x < pic.Width; x++)
                    {
                        Color colorTemp2 = pic.GetPixel(x, y);
                        imgtobytes[index] = GetIconBinaryFromPixel(colorTemp2, intBackGround);
                        index++;
                    }
                }
            }
            #endregion
            #region//旧新风的，由于2元素使用的是中间黑色是1  0 0 1，所以单独区分出来
            else if (bytType == 3)//旧新风
            {
                int index = 0;
                int intBackGround = 0xFF;
                Color colorTemp = pic.GetPixel(3, 3);
                if (((int)(colorTemp.R * 0.2125 + colorTemp.G * 0.7194 + colorTemp.B * 0.0721)) >= 230)
                {
                    intBackGround = 255;
                }
                else
                {
                    intBackGround = 0;
                }
                // Band-major, then column, then the 8 rows of the band, which is the same slot
                // order as type 5 and DraleLorPanelConvertoByte. Each packed byte is one column
                // slice of 8 rows with the top row in bit 0.
                for (int y1 = 0; y1 < pic.Height / 8; y1++)
                {
                    for (int x = 0; x < pic.Width; x++)
                    {
                        for (int y2 = 0; y2 < 8; y2++)
                        {
                            Color colorTemp2 = pic.GetPixel(x, y2 + y1 * 8);
                            imgtobytes[index] = GetIconBinaryFromPixel(colorTemp2, intBackGround);
                            index++;
                        }
                    }
                }
            }
            #endregion
            #region //DLP/SH10/HotelHost，已修改为普通类型设备
            else if (bytType == 4)//按列分区
            {
                //DLP/SH10/HotelHost
                int index = 0;
                int intBackGround = 0xFF;
                Color colorTemp = pic.GetPixel(3, 3);
                if (((int)(colorTemp.R * 0.2125 + colorTemp.G * 0.7194 + colorTemp.B * 0.0721)) >= 230)
                {
                    intBackGround = 255;
                }
                else
                {
                    intBackGround = 0;
                }
                // Column-major: each column runs top to bottom before the next one. A packed byte
                // is 8 vertical pixels, and it straddles two columns when Height is not a multiple
                // of 8.
                for (int x = 0; x < pic.Width; x++)
                {
                    for (int y = 0; y < pic.Height; y++)
                    {
                        Color colorTemp2 = pic.GetPixel(x, y);
                        imgtobytes[index] = GetIconBinaryFromPixel(colorTemp2, intBackGround);
                        index++;
                    }
                }
            }
            #endregion
            #region //全部是黑白图片，0表示白色，不显示     
            else if (bytType == 5)//全黑白色，按块分区
            {
                // No background sampling here: any pixel whose red is not exactly 255 is on. For
                // example, (254,255,255) still becomes 1.
                for (int y = 0; y < pic.Height / 8; y++)
                {
                    for (int x = 0; x < pic.Width; x++)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            byte byteLed = 0;
                            if (pic.GetPixel(x, y * 8 + i).R != 0xFF)
                            {
                                byteLed = 1;
                            }
                            else
                            {
                                byteLed = 0;
                            }
                            // The index band * Width * 8 + column * 8 + row-in-band gives the same
                            // order as type 3. Rows below the last full band are left at 0.
                            imgtobytes[y * pic.Width * 8 + x * 8 + i] = byteLed;
                        }
                    }
                }
            }
            #endregion
            // Integer division drops any leftover slots. A 10 by 3 picture has 30 slots and packs
            // 3 bytes, losing the last 6.
            resultbytes = new byte[imgtobytes.Length / 8];
            for (int i = 0; i < resultbytes.Length; i++)
            {
                // Slot i * 8 is the lowest bit. Slots 1,0,1,1,0,0,0,0 pack to 1 + 4 + 8 = 13
                // (0x0D).
                int byteResult = imgtobytes[i * 8] + (imgtobytes[i * 8 + 1] << 1) + (imgtobytes[i * 8 + 2] << 2) + (imgtobytes[i * 8 + 3] << 3) + (imgtobytes[i * 8 + 4] << 4) + (imgtobytes[i * 8 + 5] << 5) + (imgtobytes[i * 8 + 6] << 6) + (imgtobytes[i * 8 + 7] << 7);
                resultbytes[i] = (byte)byteResult;
            }
            return resultbytes;
        }


        /// <summary>
        /// 根据设置獲取colors二进制数据，0表示图片背景颜色为黑色，0xFF表示图片背景为白色
        /// </summary>
        /// <param name="c"></param>
        /// <param name="blnVert"></param>
        /// <returns></returns>
        private static byte GetIconBinaryFromPixel(Color c, int blnVert)
        {
            // -1 survives only when blnVert is neither 0 nor 0xFF, and its cast gives 255. The
            // callers in ImageToByte pass only 0 or 255.
            int intTmp = -1;
            // On a dark background, a red of 36 or more gives 0 and a darker red gives 1. For
            // example, R = 20 gives 1 and R = 200 gives 0.
            if (blnVert == 0)
            {
                if (c.R >= (0x00 + 36)) intTmp = 0x00;
                else intTmp = 0x01;
            }
            else if (blnVert == 0xFF)
            {
                // On a light background the cut is 255 - 36 = 219. R = 218 gives 1, while R = 219
                // or more gives 0. Only the red channel is tested.
                if (c.R < (blnVert - 36)) intTmp = 0x01;
                else intTmp = 0x00;
            }
            return (byte)intTmp;           
        }
        

        /// <summary>
        /// 将16进制类型图片转化为Bitmap
        /// </summary>
        /// <param name="bytImage"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap ByteToImage(byte[] bytImage, int width, int height,  int intDeviceType)
        {
            // Only a null array returns null. A short array is drawn as far as it reaches, and an
            // unknown device type returns a blank bitmap of the requested size.
            if (bytImage == null) return null;
            // The bitmap size comes from the arguments. Pixels not reached by a branch keep their
            // initial value.
            System.Drawing.Bitmap bitImage = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // This reads the two-halves layout that ImageToByte writes for types 1 and 2: all rows
            // of the left half, then all rows of the right half. Each byte holds 8 horizontal
            // pixels with bit 0 leftmost.
            if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(intDeviceType) || DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(intDeviceType) || DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(intDeviceType))//彩色DLP是两排三元素
            {
                int intCount = 0;
                for (int i = 0; i < height; i++)
                {
                    // width / 16 bytes per row cover the left half. With width 80 that is 5 bytes,
                    // filling columns 0 to 39.
                    for (int j = 0; j < width / 16; j++)
                    {
                        if (intCount < bytImage.Length)
                        {
                            byte bytTemp = bytImage[intCount];
                            for (int k = 0; k < 8; k++)
                            {
                                if (GetBit(bytTemp, k) == 1)
                                {

                                    // Bit k of byte j is drawn at column j * 8 + k. For example,
                                    // byte 2, bit 3 lands at column 19.
                                    bitImage.SetPixel(j * 8 + k, i, Color.Black);
                                }
                                else
                                {
                                    bitImage.SetPixel(j * 8 + k, i, Color.White);
                                }
                            }
                            intCount++;
                        }
                    }
                }
                // intCount carries over from the first pass, so the right-half bytes start right
                // after all left-half bytes.
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width / 16; j++)
                    {
                        if (intCount < bytImage.Length)
                        {
                            byte bytTemp = bytImage[intCount];
                            for (int k = 0; k < 8; k++)
                            {
                                if (GetBit(bytTemp, k) == 1)
                                {

                                    // The right half is shifted by a fixed 40 columns. This
                                    // matches width / 2 when width is 80.
                                    bitImage.SetPixel(j * 8 + k + 40, i, Color.Black);
                                }
                                else
                                {
                                    bitImage.SetPixel(j * 8 + k + 40, i, Color.White);
                                }
                            }
                            intCount++;
                        }
                    }
                }
            }
            else if (DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(intDeviceType))
            {
                // Same vertical 8-pixel slice layout as DraleLorPanelByteToImage, but a short
                // array stops drawing instead of throwing.
                int intCount = 0;//简化SH10处理流程，直接显示
                // Band i, column j, with bit k at row i * 8 + k. This is the order written by
                // ImageToByte types 3 and 5.
                for (int i = 0; i < (height / 8); i++)//高度
                {
                    for (int j = 0; j < width; j++)//宽度
                    {
                        // Once the array runs out, the remaining slices are skipped and keep their
                        // initial pixels.
                        if (bytImage.Length > intCount)
                        {
                            byte bytTemp = bytImage[intCount];
                            for (int k = 0; k < 8; k++)//一个Byte 8位
                            {
                                if ((bytTemp & (0x0001 << k)) == (0x01 << k))
                                {
                                    bitImage.SetPixel(j, i * 8 + k, Color.Black);
                                }
                                else
                                {
                                    bitImage.SetPixel(j, i * 8 + k, Color.White);
                                }
                            }
                            intCount++;
                        }
                    }
                }
            }
            // The caller owns the returned bitmap.
            return bitImage;
        }


        /// <summary>
        /// Binds a function or pasted target to button temp of panel or dry-contact PanelBasicTmp.
        /// In simple modes one ControlTargets on the key is reused or added directly. In other
        /// modes each bind entry goes through SetKeyTargetIDAndParam. The simple path returns
        /// false. The other path returns true, or the SetKeyTargetIDAndParam result when pasting. A
        /// null panel or button also returns true.
        /// </summary>
        public static bool AddFunctionToKey(ProjectStruct ProjectStructTmp, DeviceBasic PanelBasicTmp, ControlTargets.TargetValueEnum TargetValueEnumTmp, ButtonBasic temp, DeviceBasic DeviceTmp, FunctionBasic FunctionTmp, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp, int TargetModeType, int Param1, bool isPasteTarget = false, ControlTargets PasteTmp = null, bool isSpecialChange = false)
        {
            if (PanelBasicTmp != null && temp != null)
            {
                // Both ranges are computed from the caller's TargetModeType before it may be reset
                // to 0 below.
                byte range1 = temp.GetTargetIDRange1(PanelBasicTmp.DeviceType, TargetModeType);
                byte range2 = temp.GetTargetIDRange2(PanelBasicTmp.DeviceType, TargetModeType);
                // Devices on the E000 command path always continue with TargetModeType 0, both in
                // the lookups and when the request is handed to SetKeyTargetIDAndParam.
                if (IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(PanelBasicTmp.DeviceType) || DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(PanelBasicTmp.DeviceType))
                    TargetModeType = 0;
                // && binds tighter than ||, so the Torrivio and remote-panel exclusions apply only
                // to the PanelBasic alternative. A DryContact whose button mode is in its simple
                // list always takes this path.
                if ( (PanelBasicTmp is DryContact && DryContact.SimpleModeList.Contains(temp.Mode)) ||
                (PanelBasicTmp is PanelBasic && ( PanelBasic.SimpleModeList.Contains(temp.Mode) || (temp.Mode == (byte)CommonEnum.ButtonMode.Simple && TargetModeType == 0))) &&
                    !TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList.Contains(PanelBasicTmp.DeviceType) &&
                    !RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList.Contains(PanelBasicTmp.DeviceType))
                {
                    bool isAdd = true;
                    ControlTargets ControlTargetsTmp = null;
                    // The search looks for a target already on the key to update in place. A match
                    // clears isAdd so the key does not get a duplicate.
                    if (temp.KeyTargets.Count > 0)
                    {
                        if (PanelBasicTmp is PanelBasic)
                        {
                            // Panels keep their simple-mode target under ID 1, and the first one
                            // found is reused.
                            if (temp.KeyTargets.Where(p => p.ID == 1).Count() > 0)
                            {
                                isAdd = false;
                                ControlTargetsTmp = temp.KeyTargets.Where(p => p.ID == 1).FirstOrDefault();
                            }
                        }
                        else if (PanelBasicTmp is DryContact)
                        {
                            // E000 dry contacts match on ID == range1 alone. The first matching
                            // target is reused.
                            if (IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(PanelBasicTmp.DeviceType) || DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(PanelBasicTmp.DeviceType))
                            {
                                for (int i = 0; i < temp.KeyTargets.Count; i++)
                                {
                                    if (temp.KeyTargets[i].ID == range1)
                                    {
                                        isAdd = false;
                                        ControlTargetsTmp = temp.KeyTargets[i];
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // MS04 IO modules also require FunctionID == TargetModeType, so
                                // one input can hold one target per mode.
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(PanelBasicTmp.DeviceType))
                                {
                                    for (int i = 0; i < temp.KeyTargets.Count; i++)
                                    {
                                        if (temp.KeyTargets[i].ID == range1 && temp.KeyTargets[i].FunctionID == TargetModeType)
                                        {
                                            isAdd = false;
                                            ControlTargetsTmp = temp.KeyTargets[i];
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Other dry contacts reuse only a target with ID range1 and
                                    // FunctionID 1, which is what the add branch below assigns
                                    // them.
                                    for (int i = 0; i < temp.KeyTargets.Count; i++)
                                    {
                                        if (temp.KeyTargets[i].ID == range1 && temp.KeyTargets[i].FunctionID == 1)
                                        {
                                            isAdd = false;
                                            ControlTargetsTmp = temp.KeyTargets[i];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // When nothing matched, the pasted object itself goes onto the key. Otherwise
                    // its settings are copied into the existing target, and the existing reference
                    // is kept.
                    if (isPasteTarget && PasteTmp != null)
                    {
                        if (ControlTargetsTmp == null) ControlTargetsTmp = PasteTmp;
                        else ControlTargets.SetPasteTargetToDevice(ControlTargetsTmp, PasteTmp);
                    }
                    else
                    {
                        // A new target takes the panel's project GUID and the function's GUID, or
                        // Guid.Empty without a function.
                        if (ControlTargetsTmp == null)
                            ControlTargetsTmp = new ControlTargets(PanelBasicTmp.ProjectGuid, FunctionTmp == null ? Guid.Empty : FunctionTmp.FunctionGuid);
                        List<TargetBindInfo> TargetBindInfoTmp = CommonFunction.GetTargetBindInfo(ProjectStructTmp, DeviceTmp, PanelBasicTmp, FunctionTmp, temp, TargetValueEnumTmp, Param1, PanelControEnumTmp, true);
                        // Only the first bind entry is applied on this path. Any further entries
                        // are ignored, and an empty list leaves the target's values as they were.
                        if (TargetBindInfoTmp.Count > 0)
                            ControlTargetsTmp.SetTargetInfo(TargetBindInfoTmp[0].DeviceBasicTmp, PanelBasicTmp, TargetBindInfoTmp[0].FunctionBasicTmp,
                                TargetBindInfoTmp[0].PanelControEnumTmp, TargetValueEnumTmp, TargetBindInfoTmp[0].isSetParam, TargetBindInfoTmp[0].bytParam, TargetBindInfoTmp[0].bytParam2, TargetBindInfoTmp[0].TargetControlTypeTmp, isSpecialChange);
                    }
                    // New targets get their ID and FunctionID assigned here. Reused targets keep
                    // theirs.
                    if (isAdd)
                    {
                        if (PanelBasicTmp is PanelBasic)
                        {

                            ControlTargetsTmp.ID = 1;
                        }
                        else if (PanelBasicTmp is DryContact)
                        {
                            // Dry contacts store the input number from range1 as the ID.
                            // FunctionID 1 is the default that the non-MS04 lookup above searches
                            // for.
                            ControlTargetsTmp.ID = range1;
                            ControlTargetsTmp.FunctionID = 1;
                            if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(PanelBasicTmp.DeviceType))
                            {
                                ControlTargetsTmp.FunctionID = 0;
                                // For IR and temperature-linkage targets on MS04 IO modules, mode
                                // 1 maps to FunctionID 1 and every other mode maps to 0, as the
                                // lookup above matches them.
                                if (ControlTargetsTmp.Type == (int)CommonEnum.ButtonMode.IR || ControlTargetsTmp.Type == (int)CommonEnum.ButtonMode.TempLinkage)
                                {
                                    if (TargetModeType == 1)
                                    {
                                        ControlTargetsTmp.FunctionID = 1;
                                    }
                                    else
                                    {
                                        ControlTargetsTmp.FunctionID = 0;
                                    }
                                }
                            }
                            // For these RCU, IOU, hotel host and MS04 device types, the new target
                            // is flagged with isNeedChangeType = true.
                            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(PanelBasicTmp.DeviceType)
                                || (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(PanelBasicTmp.DeviceType) && !IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(PanelBasicTmp.DeviceType))
                                || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(PanelBasicTmp.DeviceType)
                                || DryContactDeviceType.MS04NormalDeviceTypeList.Contains(PanelBasicTmp.DeviceType))
                            {
                                ControlTargetsTmp.isNeedChangeType = true;
                            }
                        }
                        // The target is added only when no existing one was found, so repeated
                        // calls on the same input update one entry.
                        temp.KeyTargets.Add(ControlTargetsTmp);
                    }
                    // The simple path returns false whether the target was added or updated.
                    return false;
                }
                else
                {
                    if (isPasteTarget && PasteTmp != null)
                    {
                        // A paste is handed over whole, with no device, function or parameters,
                        // and the callee's result is returned directly.
                        return CommonFunction.SetKeyTargetIDAndParam(PanelBasicTmp, TargetValueEnumTmp, temp, range1, range2, null, null, PanelControEnumTmp, false, 0, 0, TargetModeType, CommonEnum.TargetControlType.Invalid, PasteTmp, isPasteTarget);
                    }
                    List<TargetBindInfo> TargetBindInfoList = CommonFunction.GetTargetBindInfo(ProjectStructTmp, DeviceTmp, PanelBasicTmp, FunctionTmp, temp, TargetValueEnumTmp, Param1, PanelControEnumTmp, false);
                    // For CCT or DALI light functions on a simple-mode panel that reaches this
                    // path with two or more bind entries, the entries are processed in reverse
                    // order.
                    if (PanelBasic.SimpleModeList.Contains(temp.Mode) && FunctionTmp != null && (FunctionTmp.Type == CommonEnum.FunctionList.LightCCT || FunctionTmp.Type == CommonEnum.FunctionList.LightDALI)
                        && TargetBindInfoList != null && TargetBindInfoList.Count > 1)
                    {
                        TargetBindInfoList.Reverse();
                    }
                    foreach (TargetBindInfo cct in TargetBindInfoList)
                    {
                        // The entries are applied in turn, and the first false from
                        // SetKeyTargetIDAndParam stops the rest. The method still returns true
                        // afterwards.
                        if (!CommonFunction.SetKeyTargetIDAndParam(PanelBasicTmp, TargetValueEnumTmp, temp, range1, range2, cct.DeviceBasicTmp, cct.FunctionBasicTmp, cct.PanelControEnumTmp, cct.isSetParam, cct.bytParam, cct.bytParam2, TargetModeType, cct.TargetControlTypeTmp, null, false))
                        {
                            break;
                        }
                    }
                }
            }
            // This is reached after the bind loop, or when the panel or button is null.
            return true;
        }
    }
}
