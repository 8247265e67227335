/*
 * Sends batch modes 3, 4, 5 and 19 to their handlers and sets isKnown for them. Any other mode
 * leaves isKnown unchanged.
 */
using System.Linq;

namespace ZalteRo
{
    public partial class FrmDownloadShow
    {
        /// <summary>
        /// 其它做法，按 bytMode：19 把项目(CsConst.myOnlines)里的网络(IP)模块放进 CsConst.myOnlineRJ45Tmp，
        /// 网络模块搜索窗体的离线方式随后取走
        /// </summary>
        partial void RunOtherMode(byte bytMode, ref bool isKnown)
        {
            switch (bytMode)
            {
                case 4:
                    ReadKeyTargets();
                    isKnown = true;
                    break;
                case 5:
                    WriteKeyTargets();
                    isKnown = true;
                    break;
                case 19:
                    // Null entries are dropped. ToList makes a new list, which replaces whatever
                    // myOnlineRJ45Tmp held before.
                    CsConst.myOnlineRJ45Tmp = CsConst.myOnlines.Where(p => p != null && GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists.Contains(p.DeviceType)).ToList();
                    isKnown = true;
                    break;
                case 3:
                    UploadPanelPictures();
                    isKnown = true;
                    break;
            }
        }
    }
}
