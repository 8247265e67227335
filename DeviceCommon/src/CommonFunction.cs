/*
 * Shared helpers for code that has no UI of its own. They cover byte and string conversion, bit
 * twiddling, a nibble-table CRC with an address/password derivation built on it, MD5 request
 * signing over sorted key=value pairs, AES helpers, timestamp conversion, WinForms window and grid
 * helpers, and input normalisers for times, ratios, KNX group addresses, decimals and grid cells.
 * The static lists CommonHelper.mstrActiveIPs and CommonHelper.myLocalIP are shared state:
 * LoadCommonIni must refresh the IP list before it checks the configured IP against it. The input
 * checks pass each numeric part to ControlCommonFunction.IsNumStringMode with its allowed range.
 * CheckGroupAddress feeds GetKNXGroupAddressAsHex, and GetGroupAddressByAry turns the packed bytes
 * back into text.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 字符串转换为字节数组
        /// </summary>
        /// <param name="InString"></param>
        /// <returns></returns>
        public static byte[] StringToByte(string InString)
        {
            byte[] b = new byte[0];
            // Null and empty input both give a zero-length array rather than null, so callers can
            // always read Length.
            if (InString == null || InString == "")
                return b;

            // Encoding.Default is the system code page, so the byte count per character depends on
            // the machine; Byte2String must decode with the same encoding to round-trip.
            b = System.Text.Encoding.Default.GetBytes(InString);

            return b;
        }


        /// <summary>
        /// 字节数组转换为字符串(去掉末尾的 0)
        /// </summary>
        public static string Byte2String(byte[] InBytes)
        {
            if (InBytes == null)
                return "";
            // Fixed-size device fields are padded with zero bytes, and TrimEnd removes them. A
            // 20-byte buffer holding "ab" then 18 zeros returns "ab".
            return System.Text.Encoding.Default.GetString(InBytes).TrimEnd('\0');
        }

        /// <summary>
        /// 取第 index 位(0 起)，返回 0 或 1
        /// </summary>
        public static byte GetBit(int value, int index)
        {
            // Example: value 6 (binary 110), index 1 shifts to 11, and masking with 1 gives 1;
            // index 0 gives 0.
            return (byte)((value >> index) & 1);
        }

        /// <summary>
        /// 置第 index 位为 1
        /// </summary>
        public static int SetBit(int value, int index)
        {
            // Example: SetBit(1, 3) ORs in 8 and gives 9. Setting a bit that is already set leaves
            // the value unchanged.
            return value | (1 << index);
        }

        public static byte SetBit(byte value, int index)
        {
            // The int result is cast back to byte, so an index of 8 or more sets a bit above the
            // byte and the cast drops it, returning the value unchanged.
            return (byte)SetBit((int)value, index);
        }

        /// <summary>
        /// 清第 index 位为 0
        /// </summary>
        public static int ClearBit(int value, int index)
        {
            // Example: ClearBit(15, 0) ANDs with ~1 and gives 14.
            return value & ~(1 << index);
        }

        public static byte ClearBit(byte value, int index)
        {
            // The cast keeps only the low 8 bits. ~(1 << index) never clears anything above them,
            // so the result is the byte with that bit cleared.
            return (byte)ClearBit((int)value, index);
        }

        /// <summary>
        /// 拷贝备注到发送缓过区
        /// </summary>
        /// <param name="RemarkBuffer"></param>
        /// <param name="SendBuffer"></param>
        /// <param name="StartPosition"></param>
        /// <param name="intLenght"></param>
        /// <returns></returns>
        public static byte[] CopyRemarkBufferToSendBuffer(byte[] RemarkBuffer, byte[] SendBuffer, byte StartPosition = 0, byte intLenght = 20)
        {
            // A null remark leaves SendBuffer untouched. SendBuffer is changed in place and the
            // same array is returned.
            if (RemarkBuffer == null)
                return SendBuffer;

            // At most intLenght bytes are copied starting at StartPosition. A shorter remark is
            // copied whole and the rest of that span keeps its old contents. SendBuffer must reach
            // StartPosition plus the copied length or the copy throws.
            if (RemarkBuffer.Length <= intLenght)
                RemarkBuffer.CopyTo(SendBuffer, StartPosition);
            else
                Array.Copy(RemarkBuffer, 0, SendBuffer, StartPosition, intLenght);

            return SendBuffer;
        }

        /// <summary>
        /// Builds a 14-byte result from the MAC plus three 2-byte values found by searching for
        /// inputs whose PackCRCNew matches byte pairs taken from ArayRandom. ArayMAC must be 14
        /// bytes or fewer, and ArayRandom needs at least 15 bytes because index 14 is read.
        /// </summary>
        public static byte[] AddressNewPWDSetup(byte[] ArayMAC, byte[] ArayRandom)
        {
            int intCRC = 0;
            byte[] arayPointer = new byte[14];
            // The MAC fills the buffer from offset 0. Bytes it does not reach stay zero until a
            // search result or the final XOR changes them.
            ArayMAC.CopyTo(arayPointer, 0);

            // Three rounds. Each picks a target high/low byte pair from ArayRandom and writes its
            // match to its own pair of slots among positions 8 to 13.
            for (byte iLoop = 1; iLoop < 4; iLoop++)
            {
                bool boolFind = false;
                byte m_byHigh = 0;
                byte m_byLow = 0;

                switch (iLoop)
                {
                    case 1:
                        m_byHigh = ArayRandom[11];
                        m_byLow = ArayRandom[10];
                        break;
                    case 2:
                        m_byHigh = ArayRandom[9];
                        m_byLow = ArayRandom[14];
                        break;
                    case 3:
                        m_byHigh = ArayRandom[13];
                        m_byLow = ArayRandom[12];
                        break;
                }

                var arrayTmp = new byte[2];
                // Brute force: each candidate byte runs 0 to 254, so a round can cost up to 255 ×
                // 255 CRC calls. The first pair whose CRC splits into the target high byte (CRC /
                // 256) and low byte (CRC % 256) wins.
                for (byte i = 0; i < 255; i++)
                {
                    arrayTmp[0] = i;
                    for (byte j = 0; j < 255; j++)
                    {
                        arrayTmp[1] = j;
                        intCRC = PackCRCNew(arrayTmp, 2);
                        if (intCRC / 256 == m_byHigh && intCRC % 256 == m_byLow)
                        {
                            boolFind = true;
                            break;
                        }
                    }
                    // Leaves the outer loop as well once a match is found, so arrayTmp still holds
                    // the matching pair.
                    if (boolFind)
                        break;
                }

                // When no pair matches, that round's two slots keep whatever the MAC copy put
                // there.
                if (boolFind)
                {
                    switch (iLoop)
                    {
                        case 1:
                            arayPointer[10] = arrayTmp[0];
                            arayPointer[9] = arrayTmp[1];
                            break;
                        case 2:
                            arayPointer[8] = arrayTmp[0];
                            arayPointer[13] = arrayTmp[1];
                            break;
                        case 3:
                            arayPointer[12] = arrayTmp[0];
                            arayPointer[11] = arrayTmp[1];
                            break;
                    }
                }
            }
            //'xor
            for (byte i = 8; i <= 13; i++)
            {
                arayPointer[i] = (byte)(arayPointer[i] ^ 0xaa);
            }
            return arayPointer;
        }

        /// <summary>
        /// CRC over the first intBufLen bytes of arayPtrBuf, starting from 0. Each byte is fed as
        /// two 4-bit steps through a 16-entry table.
        /// </summary>
        public static ushort PackCRCNew(byte[] arayPtrBuf, int intBufLen)
        {
            ushort usCRC = 0;
            ushort Tmp = 0;
            ushort[] g_wPackCRCTab = new ushort[]
            {
                0xe1ce, 0x1021, 0x3063, 0xc18c, 0x50a5, 0xa14a, 0x70E7, 0x8108, 0x60c6, 0x9129, 0x4084, 0xb16b, 0x2042, 0xd1ad, 0xf1EF, 0x0000,
            };

            for (int t = 0; t < intBufLen; t++)
            {
                // Each step takes the top 4 bits of the CRC, shifts the CRC left by 4, and XORs in
                // the table entry indexed by those bits XOR a data nibble. The low nibble of the
                // byte is fed first, then the high nibble.
                Tmp = (ushort)((usCRC & 0xf000) >> 12);
                usCRC <<= 4;
                usCRC ^= g_wPackCRCTab[Tmp ^ (arayPtrBuf[t] & 0x0f)];
                Tmp = (ushort)((usCRC & 0xf000) >> 12);
                usCRC <<= 4;
                usCRC ^= g_wPackCRCTab[Tmp ^ ((arayPtrBuf[t] & 0xf0) >> 4)];
            }

            return usCRC;
        }

        /// <summary>
        /// 获取第N个，星期几是DayofMonth
        /// </summary>
        /// <param name="Month"></param>
        /// <param name="DayWeek"></param>
        /// <param name="Week"></param>
        /// <returns></returns>
        public static byte GetDayofMonth(byte Month, byte DayWeek, byte Week)
        {
            // Always uses the current year, so the same month and week inputs can give a different
            // day in another year.
            return GetData(DateTime.Now.Year, Month, DayWeek, Week);
        }

        /// <summary>
        /// intYear 年 Month 月第 Week 个星期 DayWeek 是几号(Week 不在 1..4 时取最后一个)
        /// </summary>
        public static byte GetData(int intYear, byte Month, byte DayWeek, byte Week)
        {
            byte Day = 1;
            try
            {
                // The first day of the month plus one month minus one day is the month's last day,
                // which gives the day count (28 to 31).
                var dt = new DateTime(intYear, Month, 1);
                dt = dt.AddMonths(1);
                dt = dt.AddDays(-1);
                var iDayofMonth = Convert.ToByte(dt.Day); //本月天数
                byte irow = 0;
                for (byte i = 1; i <= iDayofMonth; i++)
                {
                    dt = new DateTime(intYear, Month, i);
                    // GetHashCode of a DayOfWeek is its numeric value, so DayWeek runs 0 (Sunday)
                    // to 6 (Saturday).
                    if (Convert.ToByte(dt.DayOfWeek.GetHashCode().ToString()) == DayWeek)
                    {
                        irow = Convert.ToByte(irow + 1);
                        Day = i;
                    }

                    // Every weekday occurs at least 4 times in any month, so Week 1 to 4 always
                    // stops on that occurrence. Any other Week runs to the month's end and leaves
                    // Day on the last occurrence.
                    if (Week >= 1 && Week <= 4)
                        if (Week == irow)
                            break;
                }
            }
            catch(Exception ex)
            {
                // An invalid month, or a value that Convert.ToByte rejects, lands here and the
                // method returns the initial Day of 1.
                Debug.WriteLine(ex.ToString());
            }
            return Day;
        }


        /// <summary>
        /// 获取登录签名
        /// </summary>
        /// <param name="requestObj"></param>
        public static string GetLoginSign(object requestObj, string strkey = "")
        {


            // Round-tripping through JSON turns any object into a flat key/value dictionary, so
            // properties are signed by their serialized names.
            Dictionary<string, object> rDics = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(requestObj));

            // Keys are sorted with the default string comparer so the signing side and the
            // checking side build the same string whatever the property order.
            var orderRDics = rDics.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);

            string jsonString = string.Empty;
            foreach (KeyValuePair<string, object> dic in orderRDics)
            {
                // Null and empty values are left out of the signed string. Booleans are lowercased
                // so they read as true/false, not True/False.
                if (dic.Value != null && dic.Value.ToString() != null    && dic.Value.ToString() != "")
                {
                    if (dic.Value is bool)
                    {
                        jsonString += dic.Key + "=" + dic.Value.ToString().ToLower() + "&";
                    }
                    else
                    {
                        jsonString += dic.Key + "=" + dic.Value.ToString() + "&";
                    }
                }
            }

            // The trailing '&' is dropped and the key is appended with no separator. At least one
            // non-empty value is required; with none, Substring gets length -1 and throws.
            if (strkey == "")
                jsonString = jsonString.Substring(0, jsonString.Length - 1) + CommonHttpHlper.SECRET_KEY;
            else
                jsonString = jsonString.Substring(0, jsonString.Length - 1) + strkey;
           

            var sign = SignMD5Encrypt(jsonString);

            return sign;
        }

        /// <summary>
        /// Same sorted key=value scheme as GetLoginSign, always with CommonHttpHlper.SECRET_KEY,
        /// but booleans keep .NET's True/False text here. The signature is then added to the
        /// request itself.
        /// </summary>
        public static string GetSignRequestJson(object requestObj)
        {
            Dictionary<string, object> rDics = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(requestObj));

            var orderRDics = rDics.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);

            string jsonString = string.Empty;
            foreach (KeyValuePair<string, object> dic in orderRDics)
            {
                if (dic.Value != null && dic.Value.ToString() != "")
                {
                    jsonString += dic.Key + "=" + dic.Value.ToString() + "&";
                }
            }
            jsonString = jsonString.Substring(0, jsonString.Length - 1) + CommonHttpHlper.SECRET_KEY;
            var sign = SignMD5Encrypt(jsonString);
            // The "sign" entry is added after signing, so it is not part of its own input. Null
            // values that were skipped when signing still appear in the returned JSON.
            orderRDics["sign"] = sign;
            var jsonRequest = JsonConvert.SerializeObject(orderRDics);
            return jsonRequest;
        }

        public static string SignMD5Encrypt(string s)
        {
            // Hashes the UTF-8 bytes and returns 32 lowercase hex characters. UserMd5 and
            // GetMD5HashFromFile return uppercase.
            var data = MD5.Create().ComputeHash(UTF8Encoding.UTF8.GetBytes(s));
            string result = String.Empty;
            foreach (var item in data)
            {
                result += item.ToString("X2");
            }
            return result.ToLower(); //转换为小写
        }

        /// <summary>
        /// MD5 of the UTF-8 text as 32 uppercase hex characters; case matters if the result is
        /// compared as a string.
        /// </summary>
        public static string UserMd5(string str)
        {
            string strSource = str;
            string result = "";
            MD5 md5 = MD5.Create();
            byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(strSource));
            for (int i = 0; i < data.Length; i++)
            {
                result += data[i].ToString("X2");
            }
            return result;
        }

        public static string AesDecrypt(string toDecrypt, string key, string iv)
        {
            // The input must be Base64. The key text is used as raw UTF-8 bytes, so it must encode
            // to 16, 24 or 32 bytes.
            var toDecryptArray = Convert.FromBase64String(toDecrypt);
            var _key = Encoding.UTF8.GetBytes(key);

            var rDel = new RijndaelManaged();
            rDel.Key = _key;
            // ECB mode with RijndaelManaged's default padding. The decrypted bytes are read back
            // as UTF-8 text.
            rDel.Mode = CipherMode.ECB;

            ICryptoTransform cTransform = rDel.CreateDecryptor();
            var resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

            return Encoding.UTF8.GetString(resultArray);
        }

        public static byte[] AesDecryptByte(byte[] toEncryptArray, string key)
        {
            byte[] result = new byte[toEncryptArray.Length];
            RijndaelManaged rDel = new RijndaelManaged();
            // Key and IV come from the same text. With the default 128-bit block the IV must be 16
            // bytes, so the key text must encode to exactly 16 UTF-8 bytes for both settings to be
            // accepted.
            rDel.Key = UTF8Encoding.UTF8.GetBytes(key);
            rDel.IV = UTF8Encoding.UTF8.GetBytes(key);
            rDel.Mode = CipherMode.CBC;
            rDel.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rDel.CreateDecryptor();
            result = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return result;
        }

        public static byte[] AesEncryptByte(byte[] toEncryptArray, string key)
        {
            byte[] result = new byte[toEncryptArray.Length];
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = UTF8Encoding.UTF8.GetBytes(key);
            rDel.IV = UTF8Encoding.UTF8.GetBytes(key);
            rDel.Mode = CipherMode.CBC;
            rDel.Padding = PaddingMode.PKCS7;
            // Same key, IV, mode and padding as AesDecryptByte, so output from this method
            // decrypts there. PKCS7 always adds 1 to 16 bytes of padding.
            ICryptoTransform cTransform = rDel.CreateEncryptor();
            result = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return result;
        }

        /// <summary>
        /// 获取域名
        /// </summary>
        /// <param name="sUrl"></param>
        /// <returns></returns>
        public static string[] GetDomainFromUrl(string sUrl)
        {
            //http://192.168.1.8:8100
            string[] sDomain = new string[] { "", "" };
            if (sUrl.Contains("//"))
            {
                var sArraysUrl = sUrl.Split('/').ToArray();
                if (sArraysUrl[2].Contains(":"))
                {
                    sDomain = sArraysUrl[2].Split(':').ToArray();
                }
            }

            return sDomain;
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static Image GetImageFromFileStream(string strName)
        {
            return GetImageFromFileStream(true, strName);
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="isLocal"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static Image GetImageFromFileStream(bool isLocal, string strPath)
        {
            Image img = null;

            // A local name is resolved under the BusProStudio_Image folder beside the executable.
            // Otherwise strPath is used as given.
            if (isLocal)
                strPath = Application.StartupPath + "\\BusProStudio_Image\\" + strPath;

            if (System.IO.File.Exists(strPath))
            {
                // Image.FromStream needs its stream for the image's whole life, so the file is
                // copied into memory first and only the file stream is closed. A missing file
                // returns null.
                var fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                var memStream = new MemoryStream();
                fileStream.CopyTo(memStream);
                memStream.Position = 0;
                img = Image.FromStream(memStream);
                fileStream.Close();
            }
            return img;
        }

        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public static long GetTimestampInt()
        {
            // The epoch, converted to local time, is subtracted from local Now, so the difference
            // is seconds since 1970-01-01 UTC; fractions are truncated.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (long)(DateTime.Now - startTime).TotalSeconds;
        }
        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public static long GetTimestampInt(DateTime now)
        {        
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (long)(now - startTime).TotalSeconds;
        }
        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public static long GetTimestampLong(DateTime now)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Same as GetTimestampInt(DateTime) but in whole milliseconds; now is expected to be a
            // local time.
            return (long)(now - startTime).TotalMilliseconds;
        }

        /// <summary>
        /// 时间戳转时间
        /// </summary>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public static DateTime ConvertToDateTime(long timestamp)
        {
            DateTime dtTime = System.DateTime.MinValue;
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // The unit is chosen by digit count: 10 digits are seconds and 13 are milliseconds.
            // Any other length returns DateTime.MinValue. The result is local time.
            if (timestamp.ToString().Length == 10)
            {
                dtTime = startTime.AddSeconds(timestamp);
            }
            if (timestamp.ToString().Length == 13)
            {
                dtTime = startTime.AddMilliseconds(timestamp);
            }
            return dtTime;
        }

        /// <summary>
        /// c#日期转换成正整数格式
        /// </summary>
        /// <returns></returns>
        public static long ConvertDateTimeLong13()
        {
            long result;
            DateTime v_sj = DateTime.Now;
            v_sj = v_sj.ToUniversalTime();
            // 621355968000000000 is the tick count of 1970-01-01 UTC. One tick is 100 ns, so
            // dividing by 10000 gives milliseconds.
            result = (v_sj.Ticks - 621355968000000000) / 10000;
            return result;
        }

        /// <summary>
        /// 当前时间戳(1970-01-01 UTC 起的秒数)
        /// </summary>
        public static long ConvertDateTimeLong()
        {
            // Dividing the ticks since the epoch by 10,000,000 gives whole seconds.
            return (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000;
        }

        /// <summary>
        /// 整数转换为十六进制：低4字节，低字节在前，如 0x12345678 得 "78563412"
        /// </summary>
        public static bool ConvertIntToByteArray(long m, ref string strTmp)
        {
            try
            {
                // Only the low 32 bits of m are used. Higher bits are masked off, and negative
                // values give their two's-complement bytes.
                strTmp = "00000000";
                Byte[] inum = new byte[4];
                inum[0] = (byte)(m & 0xFF);
                inum[1] = (byte)((m >> 8) & 0xFF);
                inum[2] = (byte)((m >> 16) & 0xFF);
                inum[3] = (byte)((m >> 24) & 0xFF);
                strTmp = inum[0].ToString("X2") + inum[1].ToString("X2") + inum[2].ToString("X2") + inum[3].ToString("X2");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 十六进制字符串(如红外码 "AA BB CC ")转换为字节数组，空白不计
        /// </summary>
        public static byte[] HexToByte(string hexString)
        {
            // Whitespace is removed before pairing digits. Null becomes an empty array, an odd
            // trailing digit is ignored, and a non-hex pair throws FormatException.
            hexString = Regex.Replace(hexString ?? "", @"\s", "");
            byte[] result = new byte[hexString.Length / 2];
            for (int i = 0; i < result.Length; i++)
                result[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return result;
        }

        /// <summary>
        /// 秒数显示为 分{分隔符}秒，如 75 秒、'.' 得 "01.15"(GetTimeFromString 的反过程)
        /// </summary>
        public static string GetStringFromTime(int intTime, char chSeparator)
        {
            // Minutes are not capped: 6000 seconds gives "100.00" with '.'.
            return (intTime / 60).ToString("D2") + chSeparator + (intTime % 60).ToString("D2");
        }

        /// <summary>
        /// 文件的 MD5(32位十六进制)
        /// </summary>
        public static string GetMD5HashFromFile(string strPath)
        {
            using (FileStream file = new FileStream(strPath, FileMode.Open, FileAccess.Read))
            {
                // The file is hashed as a stream, so large files are not loaded whole. The hex is
                // uppercase, unlike SignMD5Encrypt.
                byte[] data = MD5.Create().ComputeHash(file);
                StringBuilder result = new StringBuilder();
                foreach (byte item in data)
                    result.Append(item.ToString("X2"));
                return result.ToString();
            }
        }

        public static void ShowMainControProjectUpgrade(Form form)
        {
            try
            {
                // A minimised window is restored first, because Activate alone does not
                // un-minimise it.
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                // Briefly making the form topmost forces it above other windows. Clearing it
                // straight after returns the window to normal stacking.
                form.TopMost = true;
                form.Activate();
                form.TopMost = false;
                form.BringToFront();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }


        public static bool CheckFormOpen(string frm)
        {
            // Matches on Form.Name, not the title text, and activates only the first open form
            // with that name.
            foreach (Form ff in Application.OpenForms)
            {
                if (ff.Name == frm)
                {
                    ActiveForm(ff);
                    return true;
                }
            }

            return false;
        }

        public static Form GetOpenedForm(string frm)
        {
            foreach (Form ff in Application.OpenForms)
            {
                if (ff.Name == frm)
                {
                    // Same lookup as CheckFormOpen, but returns the form itself so callers can use
                    // it; null means none is open.
                    ActiveForm(ff);
                    return ff;
                }
                    
            }

            return null;
        }

        public static void ActiveForm(Form frm)
        {
            frm.BringToFront();
            frm.TopMost = true;
            frm.Activate();
            frm.TopMost = false;
        }

        public static void PaintLine(Graphics g, Rectangle rect)
        {
            using (Pen p = new Pen(Color.FromArgb(204, 204, 204)))

            {
                // Draws a vertical line on the rectangle's last pixel column (X + Width - 1), so
                // it stays inside the painted bounds.
                g.DrawLine(p, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, rect.Y + rect.Height);//右边分割线
            }
        }

        public static void getNetworkDeviceIPs()
        {
            try
            {
                // The list is replaced before the DNS call, so after a failure it is empty rather
                // than holding stale or null data.
                CommonHelper.mstrActiveIPs = new List<string>();

                IPHostEntry ips = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress i in ips.AddressList)
                {
                    // Only IPv4 addresses are kept, each once, in the order DNS returns them.
                    if (i.AddressFamily.Equals(AddressFamily.InterNetwork))
                    {
                        if (!CommonHelper.mstrActiveIPs.Contains(i.ToString()))
                        {
                            CommonHelper.mstrActiveIPs.Add(i.ToString());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }

        }

        public static void LoadCommonIni()
        {
            try
            {

                // The IP list must be refreshed first: the checks below test the configured IP
                // against it.
                getNetworkDeviceIPs();

                // A non-numeric LanguageID throws here, and the catch then skips every setting
                // below.
                ControlCommonCscont.LanguageID =Convert.ToByte( ControlCommonCscont.DefaultIni.IniReadValue("LanguageID", "Value", "0"));

                CommonHelper.myLocalIP = ControlCommonCscont.DefaultIni.IniReadValue("ProgramMode", "IP", "");
                CommonHelper.isSearchBusproDevice = ControlCommonCscont.DefaultIni.IniReadValue("ProgramMode", "SearchBusproDevice", "True") == "True";
                CommonHelper.isSearchHotelDevice = ControlCommonCscont.DefaultIni.IniReadValue("ProgramMode", "SearchHotelDevice", "False") == "True";


                // If both search modes are off, BusPro search is turned back on, so at least one
                // mode stays active.
                if (CommonHelper.isSearchBusproDevice == false && CommonHelper.isSearchHotelDevice == false)
                {
                    CommonHelper.isSearchBusproDevice = true;
                }
                if (CommonHelper.mstrActiveIPs.Count == 0)
                {
                    CommonHelper.myLocalIP = "127.0.0.1";
                }

                //首次进入程序，寻找有效IP
                if (CommonHelper.myLocalIP == "" || !CommonHelper.mstrActiveIPs.Contains(CommonHelper.myLocalIP))
                {
                    //没有默认值，设置为有效IP其中另一个
                    CommonHelper.myLocalIP = CommonHelper.mstrActiveIPs[0];
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }



        }

        public static void SetDataGridViewColumnHeader(DataGridView dgv, float FontSize = 11)
        {
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
            // The size is given in pixels, not points, so the default 11 is a small header font.
            dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft YaHei", FontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            dgv.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dgv.ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        }

        public static string CreatFinalSendContent(string sTopic, string sJson)
        {
            string SContent = "";
            // Length counts UTF-8 bytes, not characters. One CJK character adds 3, so the header
            // matches what is sent on the wire.
            byte[] Buffer = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(sJson);

            // The header lines end in CRLF, and a blank line separates them from the JSON body.
            SContent = "Topic:" + sTopic + "\r\n" + "Length:" + Buffer.Length.ToString() + "\r\n\r\n" + sJson;

            return SContent;
        }


        #region ---------------General Input Check---------------------------
        /// <summary>
        /// 检查时间范围格式
        /// </summary>
        /// <param name="strTmp"></param>
        /// <returns></returns>
        public static string CheckTimeRangeFormat(string strTmp)
        {
            // Each side of '-' is normalised by CheckHourAndMinute. Text without '-' is treated as
            // the end time, with 00:00 as the start. Null input throws.
            string strTime = "00:00-00:00";
            if (strTmp.Contains('-'))
            {
                string[] strArray = strTmp.Split('-');
                strTime = CheckHourAndMinute(strArray[0]) + "-" + CheckHourAndMinute(strArray[1]);
            }
            else
                strTime = "00:00-" + CheckHourAndMinute(strTmp);
            return strTime;
        }

        /// <summary>
        /// Normalises an "a:b" ratio, each side limited to 1..int.MaxValue with no zero padding.
        /// Null, or a ":" with an empty side, gives "1:1". A bare number n gives "1:n".
        /// </summary>
        public static string CheckModbusMultipleSplit(string strTmp)
        {
            string strTime = "1:1";
            if (strTmp != null)
            {
                if (strTmp.Contains(':'))
                {
                    string[] strArray = strTmp.Split(':');
                    if (strArray.Length >= 2 && strArray[0] != null && strArray[0].Trim() != "" && strArray[1] != null && strArray[1].Trim() != "")
                    {

                        string strTimeHour = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(strArray[0], 1, 2147483647)).ToString();
                        string strTimeMinute = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(strArray[1], 1, 2147483647)).ToString();

                        strTime = strTimeHour + ":" + strTimeMinute;
                    }
                }
                else
                    strTime = "1:" + Convert.ToInt32(ControlCommonFunction.IsNumStringMode(strTmp, 1, 2147483647)).ToString(); ;
            }

            return strTime;
        }


        #region 检查时间

        /// <summary>
        /// 检查小时和分钟
        /// </summary>
        /// <param name="strTmp"></param>
        /// <returns></returns>
        public static string CheckHourAndMinute(string strTmp)
        {
            // Hours are limited to 0 to 23 and minutes to 0 to 59, each padded to two digits. A
            // bare number is taken as minutes. Null, or an empty side, returns the unpadded "0:0".
            string strTime = "0:0";
            if (strTmp != null)
            {
                if (strTmp.Contains(':'))
                {
                    string[] strArray = strTmp.Split(':');
                    if (strArray.Length >= 2 && strArray[0] != null && strArray[0].Trim() != "" && strArray[1] != null && strArray[1].Trim() != "")
                    {

                        string strTimeHour = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(strArray[0], 0, 23)).ToString("D2");
                        string strTimeMinute = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(strArray[1], 0, 59)).ToString("D2");

                        strTime = strTimeHour + ":" + strTimeMinute;
                    }
                }
                else
                    strTime = "00:" + Convert.ToInt32(ControlCommonFunction.IsNumStringMode(strTmp, 0, 59)).ToString("D2");
            }

            return strTime;
        }
        #endregion

        /// <summary>
        /// KNX three-level group addresses allow main 0 to 31, middle 0 to 7 and sub 0 to 255. With
        /// isSetNoEmtyp, 0/0/0 is never returned and becomes 0/0/1. Null input throws.
        /// </summary>
        public static string CheckGroupAddress(string strTmp, bool isSetNoEmtyp = false)
        {
            string strGroupAddress = "0/0/0";
            if (isSetNoEmtyp)
                strGroupAddress = "0/0/1";


            // '/' or ' ' may separate the parts. With only two parts the sub group is 0. Text with
            // neither separator is read as the sub group alone.
            if (strTmp.Contains('/'))
            {
                string[] strArray = strTmp.Split('/');
                if (strArray.Length >= 3)
                    strGroupAddress = ControlCommonFunction.IsNumStringMode(strArray[0], 0, 31) + "/" + ControlCommonFunction.IsNumStringMode(strArray[1], 0, 7) + "/" + ControlCommonFunction.IsNumStringMode(strArray[2], 0, 255);
                else if (strArray.Length >= 2)
                    strGroupAddress = ControlCommonFunction.IsNumStringMode(strArray[0], 0, 31) + "/" + ControlCommonFunction.IsNumStringMode(strArray[1], 0, 7) + "/0";
            }
            else if (strTmp.Contains(' '))
            {
                string[] strArray = strTmp.Split(' ');
                if (strArray.Length >= 3)
                    strGroupAddress = ControlCommonFunction.IsNumStringMode(strArray[0], 0, 31) + "/" + ControlCommonFunction.IsNumStringMode(strArray[1], 0, 7) + "/" + ControlCommonFunction.IsNumStringMode(strArray[2], 0, 255);
                else if (strArray.Length >= 2)
                    strGroupAddress = ControlCommonFunction.IsNumStringMode(strArray[0], 0, 31) + "/" + ControlCommonFunction.IsNumStringMode(strArray[1], 0, 7) + "/0";
            }
            else
            {
                if (isSetNoEmtyp)
                    strGroupAddress = "0/0/" + ControlCommonFunction.IsNumStringMode(strTmp, 1, 255);
                else
                    strGroupAddress = "0/0/" + ControlCommonFunction.IsNumStringMode(strTmp, 0, 255);
            }
            if (isSetNoEmtyp && strGroupAddress == "0/0/0")
                strGroupAddress = "0/0/1";

            return strGroupAddress;
        }



        public static string GetKNXGroupAddressAsHex(string strValue)
        {
            string str = "0000";
            if (strValue == null || strValue.Trim() == "")
                return str;

            // The address is normalised first, so the parts below are numeric and the split has
            // three parts.
            strValue = CheckGroupAddress(strValue);

            //主群组 2^5=32  0-31
            byte ba1 = Convert.ToByte(strValue.Split('/')[0]);
            //中间组  2^3=8   0-7
            byte ba2 = Convert.ToByte(strValue.Split('/')[1]);
            //最后组  2^8=256 0-255
            byte ba3 = Convert.ToByte(strValue.Split('/')[2]);


            // Main and middle pack into one byte, main in the top 5 bits. Example: 1/2/3 gives (1
            // << 3) + 2 = 10, so "0A03".
            byte ba12 = Convert.ToByte((ba1 << 3) + ba2);
            byte ba13 = (ba3);

            str = ba12.ToString("X2") + ba13.ToString("X2");

            return str;
        }

        /// <summary>
        /// Same packing as GetKNXGroupAddressAsHex but with no normalising. sAddress must already
        /// be "main/middle/sub" with three numeric parts, or Convert and indexing throw.
        /// </summary>
        public static byte[] GetKNxGropAddressAsAry(string sAddress)
        {
            byte[] address = new byte[2];

            var ba1 = sAddress.Split('/').ToArray();

            address[0] = Convert.ToByte(Convert.ToByte(ba1[0]) << 3 | Convert.ToByte(ba1[1]));
            address[1] = Convert.ToByte(ba1[2]);

            return address;
        }
        /// <summary>
        /// 获取groupaddress地址
        /// </summary>
        /// <param name="Address"></param>
        /// <param name="Address1"></param>
        /// <returns></returns>
        public static string GetGroupAddressByAry(byte Address, byte Address1)
        {
            string str = "";
            // Reverses the packing. The 8-bit binary string's first 5 bits are the main group and
            // the last 3 the middle. Example: 0x0A is 00001010, giving 1 and 2, so (0x0A, 3)
            // returns "1/2/3".
            var strbin = AddLeftZero(System.Convert.ToString(Address, 2), 8);

            var add0 = strbin.Substring(0, 5);
            var add1 = strbin.Substring(5, 3);
            str = System.Convert.ToInt32(add0, 2).ToString() + "/" + System.Convert.ToInt32(add1, 2).ToString() + "/" + Address1.ToString();

            return str;
        }

        public static string IsValidDecimal(string input, decimal minValue, decimal maxValue)
        {
            // Accepts only unsigned digits with at most two decimals. In range, the input is
            // returned exactly as typed ("5" stays "5"). Anything else gives "0.00".
            string pattern = @"^\d+(\.\d{1,2})?$";
            if (Regex.IsMatch(input, pattern))
            {
                decimal value;
                if (decimal.TryParse(input, out value))
                {
                    if (value >= minValue && value <= maxValue)
                    {
                        return input;
                    }
                }
            }

            return "0.00";
        }

        /// <summary>
        /// Min and Max are in tenths: Min 150 shows as "15.0". When a cell is given, the shown
        /// value is written back and the grid editor is refreshed.
        /// </summary>
        public static string isFloatType(string sf, int Min, int Max, DataGridViewCell cell = null)
        {
            string strResult = (Min / 10).ToString() + "." + (Min % 10).ToString();
            float a;
            if (float.TryParse(sf, out a))
            {
                strResult = a.ToString("f1");
                // The value is compared in tenths after rounding. With Min 0 and Max 300, "12.34"
                // gives 123, which is in range, and "12.3" is returned.
                int b = Convert.ToInt32(a * (Math.Pow(10, 1)));
                // Out-of-range values are pinned to the nearest bound: "31" with Max 300 gives
                // "30.0".
                if (b < Min)
                {
                    if (cell != null)
                    {
                        cell.Value = (Min / 10) + "." + (Min % 10);
                        cell.DataGridView.RefreshEdit();
                    }
                    return (Min / 10) + "." + (Min % 10).ToString();
                }
                if (b > Max)
                {
                    if (cell != null)
                    {
                        cell.Value = (Max / 10) + "." + (Max % 10);
                        cell.DataGridView.RefreshEdit();
                    }
                    return (Max / 10) + "." + (Max % 10).ToString();
                }
                strResult = a.ToString("f1");
                if (cell != null)
                {
                    cell.Value = strResult;
                    cell.DataGridView.RefreshEdit();
                }
            }
            else
            {
                // Text that is not a number falls back to the Min text, and the cell is reset to
                // it too.
                if (cell != null)
                {
                    cell.Value = strResult;
                    cell.DataGridView.RefreshEdit();
                }
            }

            return strResult;
        }

        /// <summary>
        /// The integer part is limited to Min..Max. Only the first two fraction digits are kept and
        /// limited to 0..99, so "12.345" keeps "34". Without a dot, ".00" is appended. Null input
        /// throws.
        /// </summary>
        public static string CheckLatitudeAndLongitude(string strTmp, int Min, int Max)
        {
            string strTime = "0.00";
            if (strTmp.Contains('.'))
            {
                string[] strArray = strTmp.Split('.');
                if (strArray.Length >= 2 && strArray[0] != null && strArray[0].Trim() != "" && strArray[1] != null && strArray[1].Trim() != "")
                {
                    string strTimeA = ControlCommonFunction.IsNumStringMode(strArray[0], Min, Max);

                    string strTimeB = strArray[1].Length > 2 ? strArray[1].Substring(0, 2) : strArray[1];
                    strTimeB = ControlCommonFunction.IsNumStringMode(strTimeB, 0, 99);

                    strTime = strTimeA + "." + strTimeB;
                }
            }
            else
                strTime = Convert.ToInt32(ControlCommonFunction.IsNumStringMode(strTmp, Min, Max)).ToString() + ".00";
            return strTime;
        }

        /// <summary>
        /// 检查输入是否符合要求，并纠正
        /// </summary>
        /// <param name="strTmp"></param>
        /// <param name="intStart"></param>
        /// <param name="intEnd"></param>
        /// <returns></returns>
        public static string CheckMacInput(string strTmp, UInt64 intStart, UInt64 intEnd, DataGridViewCell cell)
        {
            // Empty input returns intStart without touching the cell. Input that is numeric and in
            // range is returned unchanged, also without touching the cell.
            if (strTmp == null || strTmp == "")
                return intStart.ToString();

            string strReturn = strTmp.ToString();
            if (!ControlCommonFunction.IsNumeric(strTmp))
            {
                strTmp = intStart.ToString();
                if (cell != null)
                {
                    cell.Value = strTmp;
                    cell.DataGridView.RefreshEdit();
                }
                return strTmp;
            }
            else if (Convert.ToUInt64(strTmp) < intStart)
            {
                strReturn = intStart.ToString();
                if (cell != null)
                {
                    cell.Value = strReturn;
                    cell.DataGridView.RefreshEdit();
                }

            }
            else if (Convert.ToUInt64(strTmp) > intEnd)
            {
                strReturn = intEnd.ToString();
                if (cell != null)
                {
                    cell.Value = strReturn;
                    cell.DataGridView.RefreshEdit();
                }
            }
            else
            {
                strReturn = strTmp.ToString();

            }
            return strReturn;
        }
        #endregion

        #region ---------------General Function---------------------------


        ///<summary>
        ///      根据字符串左补齐0
        /// </summary>
        /// <param name="data">需要转换成16进制的字符</param>
        /// <param name="length">需要往左补齐到16进制的总长度</param>
        /// <returns>补齐长度为length（默认为2）的字符串表示（不足左补0）</returns>
        public static string AddLeftZero(string data, int length)
        {
            if (data == null)
                data = "";

            // Pads on the left to length, or keeps the leftmost length characters when too long:
            // ("A", 2) gives "0A" and ("12345", 3) gives "123".
            while (data.Length < length)
            {
                data = "0" + data;
            }
            if (data.Length > length)
            {
                data = data.Substring(0, length);
            }
            return data;
        }

        ///<summary>
        ///      根据字符串右补齐0
        /// </summary>
        /// <param name="data">需要补齐的字符</param>
        /// <param name="length">需要往右补齐的总长度</param>
        /// <returns>补齐长度为length的字符串表示（不足右补0）</returns>
        public static string AddRightZero(string data, int length)
        {
            if (data == null)
                data = "";
            // Pads on the right with '0': ("1", 3) gives "100". A longer value is cut to its
            // leftmost length characters.
            while (data.Length < length)
            {
                data += "0";
            }
            if (data.Length > length)
            {
                data = data.Substring(0, length);
            }
            return data;
        }

        /// <summary>
        /// 取右边的字符，超过的部分去除
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="iStringType">0英文，1中文，2全部字符</param>
        /// <param name="cell"></param>
        /// <param name="iMaxCount"></param>
        /// <returns></returns>
        public static string GetRightString(string strValue, int iStringType = 0, DataGridViewCell cell = null, int iMaxCount = 20)
        {
            int iNum = 0;
            // Characters are removed from the end one at a time until the byte count fits
            // iMaxCount. With UTF-8 each CJK character counts 3, so 20 bytes hold at most 6 of
            // them.
            while (true)
            {
                // Only types 0 and 1 measure bytes. Any other type leaves iNum at 0, so the string
                // is returned uncut. Null input throws for types 0 and 1.
                if (iStringType == 0)
                    iNum = System.Text.Encoding.Default.GetByteCount(strValue);
                else if (iStringType == 1)
                    iNum = System.Text.Encoding.UTF8.GetByteCount(strValue);

                if (iNum <= iMaxCount)
                    break;
                else
                    strValue = strValue.Substring(0, strValue.Length - 1);
            }

            // The cell only gets the trimmed value; unlike the other checks, the grid editor is
            // not refreshed here.
            if (cell != null)
            {
                cell.Value = strValue;
            }

            return strValue;
        }
        #endregion
    }
}
