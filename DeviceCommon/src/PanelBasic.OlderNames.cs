/*
 * Adapts PanelBasic to older member names: key lists and a device name built over myButtonList,
 * and button-mode and remark reads that forward to the current methods.
 */
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 面板的旧名字(全局场景窗口目标页的按键控件用的)：按键表、设备名、全部按键模式的读写、一个按键备注的读
    /// </summary>
    public partial class PanelBasic
    {
        /// <summary>面板的按键(按按键号)</summary>
        public List<ButtonBasic> PanelKey
        {
            // Returns a new sorted copy on each get, so adding to or removing from the returned
            // list does not change myButtonList.
            get { return myButtonList.OrderBy(P => P.LoopID).ToList(); }
            set
            {
                // Clears before copying, so a null value throws with the list already emptied.
                myButtonList.Clear();
                foreach (ButtonBasic oKey in value) myButtonList.Add(oKey);
            }
        }

        public List<ButtonBasic> MyKeys
        {
            get { return PanelKey; }
            set { PanelKey = value; }
        }

        /// <summary>
        /// "子网-设备\备注"，和在线设备表的设备名一样
        /// </summary>
        public string DeviceName
        {
            // For subnet 1, device 12 and remark Hall, this gives 1-12\Hall.
            get { return SubnetID.ToString() + "-" + DeviceID.ToString() + "\\" + Remark; }
        }

        public bool ReadButtonModeFrmDeviceToBuf()
        {
            return ReadButtonMode();
        }

        public bool SaveButtonModeToDeviceFrmBuf()
        {
            return SaveButtonMode();
        }

        /// <summary>
        /// 读按键 intKeyID 的备注(按键表里没有时先加上)
        /// </summary>
        public bool readButtonRemark(bool isShowMessage, bool isReadLoad, int intKeyID)
        {
            // Looks the key up by LoopID; a key not yet in the list is added before the read and
            // stays there even if ReadRemark fails.
            ButtonBasic oKey = myButtonList.FirstOrDefault(p => p.LoopID == intKeyID);
            if (oKey == null)
            {
                oKey = new ButtonBasic(DeviceGuid, ProjectGuid) { LoopID = intKeyID };
                myButtonList.Add(oKey);
            }
            return oKey.ReadRemark(this);
        }
    }
}
