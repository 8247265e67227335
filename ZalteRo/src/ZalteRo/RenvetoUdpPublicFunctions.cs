/*
 * Reads a device's 22-byte version description over the bus with command 0xEFFD and returns it as
 * text. Both public readers go through the one private helper, which sends the request, takes the
 * description from the shared receive buffer, pauses briefly and converts the bytes to a string.
 * The hardware reader turns an empty result into "N/A"; the base-version reader passes the empty
 * string through.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// 公共的总线读取：设备硬件信息(升级前核对固件文件)、面板底板版本(右键菜单)。
    /// 两者都用程序读版本的命令 0xEFFD(回复第25字节起22字节的版本描述)。
    /// </summary>
    public static class RenvetoUdpPublicFunctions
    {
        /// <summary>
        /// 读设备硬件信息(版本描述里带芯片名，如 STM/APM/MEGA32)，读不到时返回 "N/A"
        /// </summary>
        public static string ReadDeviceHardwareInformation(byte bytSubnetID, byte bytDeviceID, bool blnShow, bool isWireless, string strIP)
        {
            string strHardware = ReadVersionDescription(bytSubnetID, bytDeviceID, blnShow, isWireless, strIP);
            if (strHardware == "")
                return "N/A";
            return strHardware;
        }

        /// <summary>
        /// 读面板底板版本，读不到时返回 ""
        /// </summary>
        public static string ReadDeviceBaseVersion(byte bytSubnetID, byte bytDeviceID, string strIP)
        {
            return ReadVersionDescription(bytSubnetID, bytDeviceID, false, false, strIP);
        }

        private static string ReadVersionDescription(byte bytSubnetID, byte bytDeviceID, bool blnShow, bool isWireless, string strIP)
        {
            // A failed send returns "" at once, which the callers treat as "could not read".
            if (!CsConst.mySends.AddBufToSndList(null, 0xEFFD, bytSubnetID, bytDeviceID, false, blnShow, true, isWireless, strIP, 0))
                return "";
            byte[] arayVersion = new byte[22];
            // The reply is taken from the shared CsConst.myReceiveTmp, so this relies on the send
            // call above having filled it; bytes 25..46 are copied, so the buffer must hold at
            // least 47 bytes.
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayVersion, 0, arayVersion.Length);
            HDLUDP.TimeBetwnNext(10);
            return HDLPF.Byte2String(arayVersion);
        }
    }
}
