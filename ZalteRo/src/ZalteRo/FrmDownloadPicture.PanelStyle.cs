/*
 * Asks the device for its panel style and, if the request succeeds, stores one byte of the shared
 * reply buffer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        #region 读取面板设置
        public bool readPanleStyle()
        {

            // The wireless flag is set when DeviceType is listed among wireless device types.
            if (CsConst.mySends.AddBufToSndList(null, 0x19FA, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), TmpEnviro.DeviceIP, 0))
            {
                // On failure CurrentPanleStyle keeps its previous value.
                CurrentPanleStyle = CsConst.myReceiveTmp.myRevBuf[25];
            }
            else
                return false;

            return true;
        }
        #endregion
    }
}
