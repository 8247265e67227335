/*
 * Converts a target's four parameter bytes into the text shown in the grid's parameter columns
 * (columns 4–7), and converts that text back into bytes. Which conversion applies depends on the
 * control-type byte. Many display labels are read from the language file's public section, so
 * GetParamValue only recognises a label if it equals the exact text SetParams produced.
 * GetReadyCMDDataFromDataGrid reads one grid row into a 9-byte command and passes the parameter
 * cells to GetParamValue. Panel-control (0x5F) and 0x67 targets are handled by helper pairs that
 * must stay mirror images. The remaining helpers size scene lists per device type, stop a target
 * read after three invalid types in a row, pick the next target number and copy rows into a shared
 * paste buffer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：目标的四个参数在表格里的文字和设备里的字节互相转换
    /// (表格的列：0 目标号，1 子网，2 设备，3 控制类型，4~7 参数1~4)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 语言文件 public 段的文字
        /// </summary>
        private static string PublicText(string strKey)
        {
            // All labels in this file come through here, so the display text and the reverse
            // lookups always use the same language-file entries.
            return CsConst.mstrINIDefault.IniReadValue("public", strKey, "");
        }

        /// <summary>
        /// 秒数显示为 分:秒(两位)，HDLPF.GetTimeFromString 的反过程
        /// </summary>
        private static string TargetTimeText(int intTime)
        {
            // Formats seconds as minutes and seconds, for example 125 -> "02:05". Minutes are not
            // capped at 59, so 6000 -> "100:00".
            return (intTime / 60).ToString("D2") + ":" + (intTime % 60).ToString("D2");
        }

        /// <summary>
        /// 目标的控制类型(名字)和四个参数(字节的数字)改成表格里显示的文字：有名字的值显示名字，
        /// 用不到的参数显示 N/A。GetParamValue 是反过程
        /// </summary>
        public static void SetParams(ref string strType, ref string strParam1, ref string strParam2, ref string strParam3, ref string strParam4, int wdDeviceType)
        {
            // An unknown type name gives 0 here, which reaches the default case and leaves all
            // four strings unchanged.
            byte bytType = Convert.ToByte(getIDFromControlTypeString(strType));
            byte b1, b2, b3, b4;
            // If TryParse fails, the byte is 0, so non-numeric text such as "N/A" or a value above
            // 255 is displayed as 0.
            byte.TryParse(strParam1, out b1);
            byte.TryParse(strParam2, out b2);
            byte.TryParse(strParam3, out b3);
            byte.TryParse(strParam4, out b4);
            // Defaults used unless a case overrides them: parameters 1 and 2 are shown as plain
            // numbers, and parameters 3 and 4 are shown as N/A.
            string p1 = b1.ToString(), p2 = b2.ToString(), p3 = "N/A", p4 = "N/A";
            switch (bytType)
            {
                // These types keep the default display; GetParamValue reads only their first two
                // parameters back.
                case 0x55:
                case 0x56:
                case 0x6E:
                    break;
                case 0x57://AC setting
                case 0x58:
                    // Only the values 0 and 0xff get labels; any other second byte stays numeric.
                    // GetParamValue maps the same two labels back to 0 and 0xff.
                    if (b2 == 0) p2 = PublicText("00034");
                    else if (b2 == 0xff) p2 = PublicText("00035");
                    break;
                case 0x59:
                    {
                        // Bytes 3 and 4 form a big-endian word. Bit 15 is a flag shown in
                        // parameter 4, and the low 15 bits are seconds. Example: b3=0x80, b4=0x3C
                        // gives 0x803C, shown as "01:00" plus the flag label.
                        int timeValue = b3 * 256 + b4;
                        p3 = TargetTimeText(timeValue & 0x7fff);
                        if ((timeValue & 0x8000) != 0) p4 = PublicText("99878");
                    }
                    break;
                case 0x64:
                    // The first parameter is always a label, whatever b1 holds; GetParamValue
                    // writes 0xff back into byte 1 for types 0x64 and 0x65.
                    p1 = PublicText("99919");
                    break;
                case 0x65:
                    p1 = PublicText("99920");
                    // The time is shown without masking bit 15, unlike 0x59.
                    p3 = TargetTimeText(b3 * 256 + b4);
                    break;
                case 0x5C:
                    // A first byte above 0x10 means percent mode. Example: b1=0x13, b2=50 shows
                    // "3" and "50%". Otherwise b2 values 0–2 become labels 00036–00038, and larger
                    // values stay numeric.
                    if (b1 > 0x10)
                    {
                        p1 = (b1 - 0x10).ToString();
                        p2 = b2.ToString() + "%";
                    }
                    else if (b2 <= 2) p2 = PublicText("0003" + (6 + b2).ToString());
                    break;
                case 0x5E:
                    // Any first byte other than 1 or 2, including 0, gets the 00041 label;
                    // GetParamValue turns that label (or any unknown text) into 0.
                    if (b1 == 1) p1 = PublicText("99862");
                    else if (b1 == 2) p1 = PublicText("99863");
                    else p1 = PublicText("00041");
                    break;
                case 0x5F://panel control fun
                    SetPanelControlParams(b1, b2, b3, ref p1, ref p2, ref p3);
                    break;
                case 0x66://curtain
                    // b2 values 1–10 select keys 00080–00089 (for example b2=1 -> "00080"). Values
                    // outside that range stay numeric.
                    if (b2 >= 1 && b2 <= 10) p2 = PublicText("000" + (79 + b2).ToString());
                    break;
                case 0x67://RGB
                    SetAudioParams(b1, b2, b3, b4, ref p1, ref p2, ref p3);
                    break;
                case 0x68://cover control
                    // Packs two bytes into each cell as "a/b". GetParamValue splits on '/' to
                    // recover all four bytes.
                    p1 = b1.ToString() + "/" + b2.ToString();
                    p2 = b3.ToString() + "/" + b4.ToString();
                    break;
                case 0x69://security
                    // The 0xff value shares the 00041 label with 0x5E; other values stay numeric.
                    if (b2 == 0) p2 = PublicText("99821");
                    else if (b2 == 1) p2 = PublicText("99822");
                    else if (b2 == 0xff) p2 = PublicText("00041");
                    break;
                case 0x6C:
                    // Only the third byte is shown here; the fourth stays N/A, and GetParamValue
                    // reads back only three bytes for 0x6C.
                    p3 = b3.ToString();
                    break;
                case 0x6D:
                    // 第二个字节显示在参数3，第三个字节显示在参数2
                    p2 = b3.ToString();
                    p3 = b2.ToString();
                    // GetParamValue undoes the swap by writing parameter 3 into byte 2 and
                    // parameter 2 into byte 3.
                    p4 = b4.ToString();
                    break;
                case 0x70:
                    // b1 0 and 1 get labels, and any other value stays numeric. Parameters 3 and 4
                    // are filled only when b1 is 1, and b2 0xff then becomes the 99638 label.
                    if (b1 == 0) p1 = PublicText("99643");
                    else if (b1 == 1)
                    {
                        p1 = PublicText("99642");
                        if (b2 == 0xff) p2 = PublicText("99638");
                        p3 = b3.ToString();
                        p4 = b4.ToString();
                    }
                    // For any first byte other than 1, parameter 2 is forced back to N/A, matching
                    // GetParamValue, which reads bytes 2–4 only for mode 1.
                    if (b1 != 1) p2 = "N/A";
                    break;
                default:
                    // Returning here skips the write-back, so the caller keeps its original text
                    // rather than the reparsed numbers.
                    return;
            }
            // Results are copied out only after a matched case, so each call replaces either all
            // four strings or none.
            strParam1 = p1;
            strParam2 = p2;
            strParam3 = p3;
            strParam4 = p4;
        }

        /// <summary>
        /// 面板控制(0x5F)：参数1 是面板控制的名字，参数2、参数3 按面板控制的种类显示
        /// </summary>
        private static void SetPanelControlParams(byte b1, byte b2, byte b3, ref string p1, ref string p2, ref string p3)
        {
            // The kind name is looked up under the kind number as five digits, for example b1=15
            // -> "00015". getIDFromPanelControlTypeString performs the reverse scan.
            p1 = CsConst.mstrINIDefault.IniReadValue("PanelControlType", b1.ToString("D5"), "");
            // For these kinds, parameter 2 is an on/off-style label pair. Unlike the 0x57 case,
            // the second value here is 1, not 0xff.
            if (b1 == 1 || b1 == 11 || b1 == 2 || b1 == 12 || b1 == 24 || b1 == 3 || b1 == 20)
            {
                if (b2 == 0) p2 = PublicText("00034");
                else if (b2 == 1) p2 = PublicText("00035");
            }
            else if (b1 == 15 || b1 == 16 || b1 == 17 || b1 == 18)
            {
                // Kind 16 uses the 00048 label as its prefix, while 15, 17 and 18 use 99867; plain
                // values are shown as prefix plus number.
                string strPrefix = PublicText(b1 == 16 ? "00048" : "99867");
                // The checks run in a fixed order. 0xff gets the 00049 label (except for kind 18).
                // Kind 17 maps 0x65–0x68 to keys 99868–99871 (0x66 -> "99869"). 0 gets the 00041
                // label (except for kind 17). Anything else is shown as prefix plus number.
                if (b2 == 0xff && b1 != 18) p2 = PublicText("00049");
                else if (b1 == 17 && b2 >= 0x65 && b2 <= 0x68) p2 = PublicText("99" + (868 + b2 - 0x65).ToString());
                else if (b2 == 0 && b1 != 17) p2 = PublicText("00041");
                else p2 = strPrefix + b2.ToString();
                // The third byte is labelled only when it is 0 or 1; other values leave parameter
                // 3 as N/A.
                if (b3 == 1) p3 = PublicText("00042");
                else if (b3 == 0) p3 = PublicText("00041");
            }
            else if (b1 == 6)
            {
                // Kind 6 maps b2 0–4 to keys 00050–00054, kind 5 maps 0–3 to 00060–00063, and kind
                // 21 maps 1–5 to 00070–00074. Values outside these ranges stay numeric.
                if (b2 <= 4) p2 = PublicText("0005" + b2.ToString());
            }
            else if (b1 == 5)
            {
                if (b2 <= 3) p2 = PublicText("0006" + b2.ToString());
            }
            else if (b1 == 21)
            {
                if (b2 >= 1 && b2 <= 5) p2 = PublicText("0007" + (b2 - 1).ToString());
            }
            // Kinds 20–28 (except 24) show byte 3 in parameter 3, with 0xff shown as the 00049
            // label.
            if (b1 >= 20 && b1 <= 28 && b1 != 24)
                p3 = b3 == 0xff ? PublicText("00049") : b3.ToString();
            // These kinds show byte 3 as a plain number. Their ranges do not overlap those above,
            // so at most one of the two writes applies.
            if ((b1 >= 3 && b1 <= 10) || b1 == 19 || b1 == 12)
                p3 = b3.ToString();
        }

        /// <summary>
        /// 音乐控制(0x67)：参数1 是控制的种类，参数2 是种类下的操作，参数3 是操作的值
        /// </summary>
        private static void SetAudioParams(byte b1, byte b2, byte b3, byte b4, ref string p1, ref string p2, ref string p3)
        {
            // Kind 1–8 selects key 00091–00098 for parameter 1; other kinds stay numeric, and
            // GetAudioValue reads them back as 0.
            if (b1 >= 1 && b1 <= 8) p1 = PublicText("0009" + b1.ToString());
            if (b1 == 1 || b1 == 2 || b1 == 4)
            {
                // The key is "001", then a digit chosen by kind (1 -> 0, 2 -> 1, 4 -> 3), then b2.
                // Example: b1=2, b2=3 -> "00113".
                if (b2 >= 1 && b2 <= 4) p2 = PublicText("001" + (b1 == 1 ? "0" : b1 == 2 ? "1" : "3") + b2.ToString());
            }
            else if (b1 == 3)
            {
                // Operations 1–6 use keys 00121–00126; only operations 3 and 6 carry a value in
                // parameter 3.
                if (b2 >= 1 && b2 <= 6) p2 = PublicText("0012" + b2.ToString());
                if (b2 == 3 || b2 == 6) p3 = b3.ToString();
            }
            else if (b1 == 5)
            {
                // Operations 1–3 use keys 00141–00143. The third byte becomes a label when it is 1
                // or 2. For operation 1, a third byte of 3 also shows 0x4f minus b4, for example
                // b4=0x0F -> "…:64".
                if (b2 >= 1 && b2 <= 3) p2 = PublicText("0014" + b2.ToString());
                if (b2 >= 1 && b2 <= 3)
                {
                    if (b3 == 1) p3 = PublicText("00044");
                    else if (b3 == 2) p3 = PublicText("00045");
                    else if (b3 == 3 && b2 == 1) p3 = PublicText("99872") + ":" + (0x4f - b4).ToString();
                }
            }
            else if (b1 == 6)
            {
                // Parameter 3 shows bytes 3 and 4 as one big-endian number, for example 0x01, 0x2C
                // -> "300".
                p3 = (b3 * 256 + b4).ToString();
            }
            else if (b1 == 7 || b1 == 8)
            {
                // b2 0x40 is a label. 0x41–0x7F shows as "SD:" plus (b2-0x40), and 0x80 and above
                // shows as "FTP:" plus (b2-0x80), for example 0x85 -> "FTP:5". Values below 0x40
                // stay numeric.
                if (b2 == 0x40) p2 = PublicText("00047");
                else if (b2 > 0x40 && b2 < 0x80) p2 = "SD:" + (b2 - 0x40).ToString();
                else if (b2 >= 0x80) p2 = "FTP:" + (b2 - 0x80).ToString();
                p3 = (b3 * 256 + b4).ToString();
            }
        }

        /// <summary>
        /// 表格里一个目标的四个参数(文字，已去掉 "(" 起的说明)按控制类型转成四个字节，
        /// 不合格或者对不上名字的参数为 0。SetParams 是反过程
        /// </summary>
        public static void GetParamValue(byte bytType, string param1, string param2, string param3, string param4, ref byte bytParam1, ref byte bytParam2, ref byte bytParam3, ref byte bytParam4)
        {
            // The buffer starts at zero, so any parameter that is rejected or not matched is
            // returned as 0.
            byte[] data = new byte[4];
            if (bytType == 0x55 || bytType == 0x56)
            {
                // Text is converted only after HDLPF.IsRightNumStringMode accepts it for 0–255;
                // otherwise the byte stays 0.
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[0] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
            }
            else if (bytType == 0x58 || bytType == 0x57)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[0] = Convert.ToByte(param1);
                // These comparisons are exact, so they only match the label text SetParams wrote
                // for 0x57 and 0x58.
                if (param2 == PublicText("00034")) data[1] = 0;
                else if (param2 == PublicText("00035")) data[1] = 0xff;
            }
            else if (bytType == 0x59)//SceneWithTime
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[0] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
                // The flag label in parameter 4 sets bit 15 of the time word. Example: 90 seconds
                // -> 0x805A -> bytes 0x80, 0x5A.
                if (param4 == PublicText("99878"))
                {
                    int timeValue = Convert.ToInt32(HDLPF.GetTimeFromString(param3, ':'));
                    timeValue |= 0x8000;
                    data[2] = Convert.ToByte(timeValue / 256);
                    data[3] = Convert.ToByte(timeValue % 256);
                }
                else if (param3.Contains(":"))
                {
                    int timeValue = Convert.ToInt32(HDLPF.GetTimeFromString(param3, ':'));
                    data[2] = Convert.ToByte(timeValue / 256);
                    data[3] = Convert.ToByte(timeValue % 256);
                }
            }
            else if (bytType == 0x64)
            {
                // The first byte is fixed at 0xff for this type, whatever text parameter 1 holds.
                data[0] = 0xff;
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
            }
            else if (bytType == 0x65)
            {
                data[0] = 0xff;
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
                if (param3.Contains(":"))
                {
                    int timeValue = Convert.ToInt32(HDLPF.GetTimeFromString(param3, ':'));
                    data[2] = Convert.ToByte(timeValue / 256);
                    data[3] = Convert.ToByte(timeValue % 256);
                }
            }
            else if (bytType == 0x5C)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[0] = Convert.ToByte(param1);
                // The three labels map to 0–2. Any other text is treated as percent mode.
                if (param2 == PublicText("00036")) data[1] = 0x00;
                else if (param2 == PublicText("00037")) data[1] = 0x01;
                else if (param2 == PublicText("00038")) data[1] = 0x02;
                else
                {
                    // The "%" is stripped and 0x10 is added back onto parameter 1, reversing
                    // SetParams. Example: "3", "50%" -> 0x13, 50.
                    param2 = param2.Replace("%", "");
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
                    if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[0] = Convert.ToByte(Convert.ToByte(param1) + 0x10);
                }
            }
            else if (bytType == 0x5E)
            {
                // Any text other than the two labels gives 0, which is also what the 00041 label
                // maps back to.
                if (param1 == PublicText("99862")) data[0] = 0x01;
                else if (param1 == PublicText("99863")) data[0] = 0x02;
                else data[0] = 0x00;
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
            }
            else if (bytType == 0x5F)//panel control fun
            {
                GetPanelControlValue(param1, param2, param3, data);
            }
            else if (bytType == 0x66)//curtain
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[0] = Convert.ToByte(param1);
                // Key 0008i maps to the value i+1, reversing SetParams's 79+b2 key numbering.
                for (int i = 0; i < 10; i++)
                {
                    if (param2 == PublicText("0008" + i.ToString()))
                    {
                        data[1] = Convert.ToByte(i + 1);
                        break;
                    }
                }
            }
            else if (bytType == 0x67)//RGB
            {
                GetAudioValue(param1, param2, param3, data);
            }
            else if (bytType == 0x68)//cover control
            {
                // Each cell is read only if it contains '/'; then each half is checked separately,
                // so one bad half leaves only that byte at 0.
                if (param1.Contains("/"))
                {
                    if (HDLPF.IsRightNumStringMode(param1.Split('/')[0], 0, 0xff)) data[0] = Convert.ToByte(param1.Split('/')[0]);
                    if (HDLPF.IsRightNumStringMode(param1.Split('/')[1], 0, 0xff)) data[1] = Convert.ToByte(param1.Split('/')[1]);
                }
                if (param2.Contains("/"))
                {
                    if (HDLPF.IsRightNumStringMode(param2.Split('/')[0], 0, 0xff)) data[2] = Convert.ToByte(param2.Split('/')[0]);
                    if (HDLPF.IsRightNumStringMode(param2.Split('/')[1], 0, 0xff)) data[3] = Convert.ToByte(param2.Split('/')[1]);
                }
            }
            else if (bytType == 0x69)//security
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[0] = Convert.ToByte(param1);
                // Unmatched text leaves the second byte at 0, which is the same value the 99821
                // label gives.
                if (param2 == PublicText("99821")) data[1] = 0x00;
                else if (param2 == PublicText("99822")) data[1] = 0x01;
                else if (param2 == PublicText("00041")) data[1] = 0xff;//disable settings
            }
            else if (bytType == 0x6C)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[0] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 0xff)) data[1] = Convert.ToByte(param2);
                if (HDLPF.IsRightNumStringMode(param3, 0, 0xff)) data[2] = Convert.ToByte(param3);
            }
            else if (bytType == 0x6D)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[0] = Convert.ToByte(param1);
                // Parameters 2 and 3 trade places here to reverse the swapped display in
                // SetParams.
                if (HDLPF.IsRightNumStringMode(param3, 0, 0xff)) data[1] = Convert.ToByte(param3);
                if (HDLPF.IsRightNumStringMode(param2, 0, 0xff)) data[2] = Convert.ToByte(param2);
                if (HDLPF.IsRightNumStringMode(param4, 0, 0xff)) data[3] = Convert.ToByte(param4);
            }
            else if (bytType == 0x6E)
            {
                if (HDLPF.IsRightNumStringMode(param1, 0, 0xff)) data[0] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 0xff)) data[1] = Convert.ToByte(param2);
            }
            else if (bytType == 0x70)
            {
                // A first parameter that matches neither label leaves byte 1 at 0, and the
                // remaining bytes are then skipped.
                if (param1 == PublicText("99643")) data[0] = 0x00;
                else if (param1 == PublicText("99642")) data[0] = 0x01;
                if (data[0] == 0x01)
                {
                    if (param2 == PublicText("99638")) data[1] = 0xff;
                    else if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
                    if (HDLPF.IsRightNumStringMode(param3, 0, 255)) data[2] = Convert.ToByte(param3);
                    if (HDLPF.IsRightNumStringMode(param4, 0, 255)) data[3] = Convert.ToByte(param4);
                }
            }
            else
            {
                // Any other control type takes the four cells as plain numbers 0–255.
                if (HDLPF.IsRightNumStringMode(param1, 0, 255)) data[0] = Convert.ToByte(param1);
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
                if (HDLPF.IsRightNumStringMode(param3, 0, 255)) data[2] = Convert.ToByte(param3);
                if (HDLPF.IsRightNumStringMode(param4, 0, 255)) data[3] = Convert.ToByte(param4);
            }
            // The results are copied to the ref outputs; GetReadyCMDDataFromDataGrid passes array
            // elements, so this fills its command bytes directly.
            bytParam1 = data[0];
            bytParam2 = data[1];
            bytParam3 = data[2];
            bytParam4 = data[3];
        }

        /// <summary>
        /// 面板控制(0x5F)的参数文字转成字节：data[0] 是面板控制的种类
        /// </summary>
        private static void GetPanelControlValue(string param1, string param2, string param3, byte[] data)
        {
            // An unknown kind name gives 0, which matches no branch below, so bytes 2 and 3 stay
            // 0.
            data[0] = Convert.ToByte(getIDFromPanelControlTypeString(param1));
            byte bytKind = data[0];
            if (bytKind == 1 || bytKind == 11 || bytKind == 2 || bytKind == 12 || bytKind == 24 || bytKind == 3 || bytKind == 20)
            {
                if (param2 == PublicText("00034")) data[1] = 0x00;
                else if (param2 == PublicText("00035")) data[1] = 0x01;
            }
            else if (bytKind == 13 || bytKind == 14 || bytKind == 9 || bytKind == 10 || bytKind == 22 || bytKind == 23 || bytKind == 30)
            {
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
            }
            else if (bytKind == 15 || bytKind == 16 || bytKind == 17 || bytKind == 18)
            {
                string strPrefix = PublicText(bytKind == 16 ? "00048" : "99867");
                // For kind 17, the 00049 label is checked before the prefix test.
                if (bytKind == 17 && param2 == PublicText("00049")) data[1] = 0xff;
                else if (param2.Contains(strPrefix) && (bytKind != 17 || !param2.Contains("[")))
                {
                    param2 = param2.Replace(strPrefix, "");
                    if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
                }
                else if (bytKind == 17)
                {
                    // Keys 99868–99871 map back to 0x65–0x68, the inverse of
                    // SetPanelControlParams.
                    for (int i = 0; i < 4; i++)
                        if (param2 == PublicText("99" + (868 + i).ToString())) data[1] = Convert.ToByte(0x65 + i);
                }
                else if (param2 == PublicText("00041")) data[1] = 0x00;
                else if (param2 == PublicText("00049") && bytKind != 18) data[1] = 0xff;
                if (param3 == PublicText("00042")) data[2] = 0x01;
                else if (param3 == PublicText("00041")) data[2] = 0x00;
            }
            else if (bytKind == 6)
            {
                for (int i = 0; i <= 4; i++)
                    if (param2 == PublicText("0005" + i.ToString())) { data[1] = Convert.ToByte(i); break; }
            }
            else if (bytKind == 5)
            {
                for (int i = 0; i <= 3; i++)
                    if (param2 == PublicText("0006" + i.ToString())) { data[1] = Convert.ToByte(i); break; }
            }
            else if (bytKind == 4 || bytKind == 7 || bytKind == 8 || bytKind == 19 || (bytKind >= 25 && bytKind <= 28))
            {
                // "C" and "F" are removed before parsing, so "25C" is stored as 25.
                param2 = param2.Replace("C", "").Replace("F", "");
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
            }
            else if (bytKind == 21)
            {
                // Keys 00070–00074 map to 1–5, the same offset by one that SetPanelControlParams
                // uses.
                for (int i = 0; i <= 4; i++)
                    if (param2 == PublicText("0007" + i.ToString())) { data[1] = Convert.ToByte(i + 1); break; }
            }
            else if (bytKind == 29)
            {
                // Kind 29 removes the 00048 label text before parsing the number.
                param2 = param2.Replace(PublicText("00048"), "");
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
            }
            // Kinds 20–28 (except 24) read parameter 3 back, with the 00049 label meaning 0xff.
            if (bytKind >= 20 && bytKind <= 28 && bytKind != 24)
            {
                if (param3 == PublicText("00049")) data[2] = 0xff;
                else if (HDLPF.IsRightNumStringMode(param3, 0, 255)) data[2] = Convert.ToByte(param3);
            }
            if ((bytKind >= 3 && bytKind <= 10) || bytKind == 19 || bytKind == 12)
                data[2] = Convert.ToByte(param3);
        }

        /// <summary>
        /// 音乐控制(0x67)的参数文字转成字节
        /// </summary>
        private static void GetAudioValue(string param1, string param2, string param3, byte[] data)
        {
            // Parameter 1 must match one of keys 00091–00098. If none match, byte 1 stays 0 and
            // every branch below is skipped.
            for (int i = 1; i <= 8; i++)
                if (param1 == PublicText("0009" + i.ToString())) { data[0] = Convert.ToByte(i); break; }
            if (data[0] == 1 || data[0] == 2 || data[0] == 4)
            {
                // Builds the same key prefix SetAudioParams uses (kind 1 -> "0010", 2 -> "0011", 4
                // -> "0013").
                string strKey = "001" + (data[0] == 1 ? "0" : data[0] == 2 ? "1" : "3");
                for (int i = 1; i <= 4; i++)
                    if (param2 == PublicText(strKey + i.ToString())) { data[1] = Convert.ToByte(i); break; }
            }
            else if (data[0] == 3)
            {
                for (int i = 1; i <= 6; i++)
                    if (param2 == PublicText("0012" + i.ToString())) { data[1] = Convert.ToByte(i); break; }
                // Parameter 3 is read only for operations 3 and 6, the only ones whose value
                // SetAudioParams displays.
                if (data[1] == 3 || data[1] == 6)
                {
                    if (HDLPF.IsRightNumStringMode(param3, 0, 255)) data[2] = Convert.ToByte(param3);
                }
            }
            else if (data[0] == 5)
            {
                for (int i = 1; i <= 3; i++)
                    if (param2 == PublicText("0014" + i.ToString())) { data[1] = Convert.ToByte(i); break; }
                if (data[1] >= 1 && data[1] <= 3)
                {
                    if (param3 == PublicText("00044")) data[2] = 0x01;
                    else if (param3 == PublicText("00045")) data[2] = 0x02;
                    else if (data[1] == 1 && param3.Contains(PublicText("99872")))
                    {
                        data[2] = 0x03;
                        if (param3.Contains(":"))
                        {
                            param3 = param3.Split(':')[1];
                            if (HDLPF.IsRightNumStringMode(param3, 0, 65535))
                                data[3] = Convert.ToByte(0x4f - Convert.ToInt32(param3));
                        }
                    }
                }
            }
            else if (data[0] == 6)
            {
                // The value is split big-endian into bytes 3 and 4, for example 300 -> 0x01, 0x2C.
                if (HDLPF.IsRightNumStringMode(param2, 0, 255)) data[1] = Convert.ToByte(param2);
                if (HDLPF.IsRightNumStringMode(param3, 0, 65535))
                {
                    int Val = Convert.ToInt32(param3);
                    data[2] = Convert.ToByte(Val / 256);
                    data[3] = Convert.ToByte(Val % 256);
                }
            }
            else if (data[0] == 7 || data[0] == 8)
            {
                if (param2 == PublicText("00047")) data[1] = 0x40;
                else if (param2.Contains("SD") || param2.Contains("FTP"))
                {
                    // "SD:n" becomes n+0x40 (n up to 63), and "FTP:n" becomes n+0x80, for example
                    // "FTP:5" -> 0x85. A string containing both uses the SD rule.
                    if (param2.Contains(":") && HDLPF.IsRightNumStringMode(param2.Split(':')[1], 0, param2.Contains("SD") ? 63 : 0xffff))
                        data[1] = Convert.ToByte(Convert.ToInt32(param2.Split(':')[1]) + (param2.Contains("SD") ? 0x40 : 0x80));
                }
                if (HDLPF.IsRightNumStringMode(param3, 0, 65535))
                {
                    int Val = Convert.ToInt32(param3);
                    data[2] = Convert.ToByte(Val / 256);
                    data[3] = Convert.ToByte(Val % 256);
                }
            }
        }

        /// <summary>
        /// 设备类型最多的情景数(同 LightDeviceBasic.MaxSceneCount：DMX 99 或 512，DALI 15，
        /// 老的高性能调光 99，继电器为通道数的两倍(3537 等为 12)，8 情景继电器 8，混合模块 4，二代酒店主机 50，其它 12)
        /// </summary>
        public static int GetDeviceMaxSceneCount(int wdDeviceType)
        {
            // Starts from 12; the device lists are checked in order and the first list that
            // contains the type decides the result.
            int inti = 12;
            if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(wdDeviceType))
            {
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(wdDeviceType))
                    inti = 512;
                else
                    inti = 99;
            }
            else if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(wdDeviceType))
                inti = 15;
            else if (DimmerDeviceType.DimmerModuleOldHighPerfoManceWith99Scene.Contains(wdDeviceType))
                inti = 99;
            else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(wdDeviceType))
            {
                // The special relay list is fixed at 12. Other relays get twice
                // GetMaxValueFromPublicModeGroup's result, for example 4 -> 8.
                if (RelayDeviceTypeList.RelayDeviceTypeSpecial3537.Contains(wdDeviceType))
                    inti = 12;
                else
                    inti = DeviceTypeList.GetMaxValueFromPublicModeGroup(wdDeviceType) * 2;
            }
            else if (RelayDeviceTypeList.RealyMax_8Scene.Contains(wdDeviceType))
                inti = 8;
            else if (MixMoudleDeviceType.MixMoudleDeviceType599.Contains(wdDeviceType))
                inti = 4;
            else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(wdDeviceType))
                inti = 50;
            return inti;
        }

        /// <summary>
        /// 连续读到的无效目标数(读到有效目标时清零)
        /// </summary>
        private static int intInvalidCommandsCount;

        /// <summary>
        /// 一个个读目标时每读到一个调用一次：控制类型不是有效的目标类型时计数，连续第三个无效目标时返回 true(停止读)并重新计数
        /// </summary>
        public static bool IfNReadThreeInvalidCommands(byte bytType)
        {
            // Valid types are 0x55–0x59, 0x5C, 0x5E–0x60, 0x64–0x70 and 0x72–0x76. A valid type
            // resets the run of invalid ones.
            bool isValid = (bytType >= 85 && bytType <= 89) || bytType == 92 || (bytType >= 94 && bytType <= 96)
                || (bytType >= 100 && bytType <= 112) || (bytType >= 114 && bytType <= 118);
            if (isValid)
                intInvalidCommandsCount = 0;
            else
                intInvalidCommandsCount++;
            // The counter is one static value shared by every caller. A read that stops with two
            // invalid types still counted affects the next read, and any valid type resets the
            // count.
            if (intInvalidCommandsCount >= 3)
            {
                intInvalidCommandsCount = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 目标表格的一行转成要发送的 9 个字节：[0] 为 0(调用的地方填按键号)，[1] 目标号(第0列，不是数字时为 0)，
        /// [2] 控制类型，[3] 子网，[4] 设备，[5]~[8] 参数1~4(单元格里 "(" 起的说明不算)
        /// </summary>
        public static byte[] GetReadyCMDDataFromDataGrid(DataGridView dgv, int intRow, int wdDeviceType)
        {
            // Byte 1 stays 0 for the caller to fill.
            byte[] data = new byte[9];
            // A non-numeric target number leaves byte 2 at 0.
            if (IsNumeric(dgv[0, intRow].Value.ToString()))
                data[1] = Convert.ToByte(dgv[0, intRow].Value.ToString());
            // An unknown type name becomes 0, so GetParamValue takes its plain-number branch.
            data[2] = Convert.ToByte(getIDFromControlTypeString(dgv[3, intRow].Value.ToString()));
            data[3] = Convert.ToByte(dgv[1, intRow].Value.ToString());
            data[4] = Convert.ToByte(dgv[2, intRow].Value.ToString());
            string[] strParams = new string[4];
            for (int i = 0; i < 4; i++)
            {
                // A null cell is read as empty text.
                strParams[i] = dgv[4 + i, intRow].Value == null ? "" : dgv[4 + i, intRow].Value.ToString();
                // Only the text before the first "(" is kept, for example "5(…)" -> "5", so labels
                // must not themselves contain "(".
                if (strParams[i].Contains("(")) strParams[i] = strParams[i].Split('(')[0];
            }
            GetParamValue(data[2], strParams[0], strParams[1], strParams[2], strParams[3], ref data[5], ref data[6], ref data[7], ref data[8]);
            return data;
        }

        /// <summary>
        /// 新加一行的目标号：表格第 intColumn 列里最大的数(没有数或者都比 intStart 小时为 intStart)加一
        /// </summary>
        public static byte GetIndexFromBuffers(DataGridView dgv, int intColumn, int intStart)
        {
            // Starting at intStart guarantees a result of at least intStart+1. Example: values 3
            // and 7 with intStart 0 -> 8.
            int intMax = intStart;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The new-row placeholder and empty cells are skipped; non-numeric text is ignored
                // by the check below.
                if (row.IsNewRow || row.Cells[intColumn].Value == null) continue;
                string strValue = row.Cells[intColumn].Value.ToString();
                if (IsNumeric(strValue) && Convert.ToInt32(strValue) > intMax) intMax = Convert.ToInt32(strValue);
            }
            return Convert.ToByte(intMax + 1);
        }

        /// <summary>
        /// 表格的目标行(8 格文字)全部复制到 CsConst.RowObj，等待粘贴到别的按键或表格
        /// </summary>
        public static void CopyCMDToPublicBufferWaitPasteOrCopyToGrid(DataGridView dgv)
        {
            // A null or empty grid returns without touching CsConst.RowObj, so previously copied
            // rows stay available.
            if (dgv == null || dgv.RowCount == 0) return;
            // Each copy replaces the whole buffer rather than adding to it.
            CsConst.RowObj = new System.Collections.Generic.List<object[]>();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.IsNewRow) continue;
                object[] item = new object[8];
                for (int i = 0; i < 8; i++)
                    item[i] = i < row.Cells.Count && row.Cells[i].Value != null ? row.Cells[i].Value.ToString() : "";
                CsConst.RowObj.Add(item);
            }
        }
    }
}
