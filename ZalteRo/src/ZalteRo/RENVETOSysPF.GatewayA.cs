/*
 * Helpers for the gateway window. They build a device OID string, fill a drop-down with online
 * devices, and list online devices with their channels in a checkable tree. All three read
 * CsConst.myOnlines or its entries and keep no state of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 网关(Link)窗口用到的公共函数：在线设备列表、设备 OID
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 设备的 OID(16 位十六进制)："0201" + "01" + 当前时间(4 字节，低字节在前) + 2 位类别。
        /// 没有设备时(iDeviceType 给出网关等类型)类别为 "00"。
        /// </summary>
        public static string GetDeviceOid(DevOnLine tmpDevice, int iDeviceType)
        {
            string strTime = "";
            CommonFunction.ConvertIntToByteArray(CommonFunction.ConvertDateTimeLong(), ref strTime);
            // A device with bigType 26 gives "1A"; with no device the category stays "00".
            string strCategory = "00";
            if (tmpDevice != null)
                strCategory = tmpDevice.bigType.ToString("X2");
            return "0201" + "01" + strTime + strCategory;
        }

        /// <summary>
        /// 在容器里放一个在线设备的下拉框(第一项为全部)；网关窗口用它筛选左侧设备树
        /// </summary>
        public static void GetOnlineDevice(Control pnlParent, bool isOnlyHotel, List<int> DeviceTypes, bool isAddAll, bool isDock)
        {
            // Clears every control in the container, not only an earlier combo box, before adding
            // the new one.
            pnlParent.Controls.Clear();
            ComboBox cbDevices = new ComboBox();
            cbDevices.DropDownStyle = ComboBoxStyle.DropDownList;
            if (isAddAll) cbDevices.Items.Add("All");
            foreach (DevOnLine dev in CsConst.myOnlines)
            {
                // Both filters apply together: isOnlyHotel keeps only RCU types, and a non-null
                // DeviceTypes must also contain the type. A null DeviceTypes means no type filter.
                if (isOnlyHotel && !HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(dev.DeviceType)) continue;
                if (DeviceTypes != null && !DeviceTypes.Contains(dev.DeviceType)) continue;
                cbDevices.Items.Add(dev.bytSub.ToString() + "-" + dev.bytDev.ToString() + " " + dev.Remark);
            }
            if (isDock) cbDevices.Dock = DockStyle.Fill;
            pnlParent.Controls.Add(cbDevices);
            // Setting SelectedIndex to 0 on an empty list would throw, hence the count check; with
            // isAddAll the first item is "All".
            if (cbDevices.Items.Count > 0) cbDevices.SelectedIndex = 0;
        }

        /// <summary>
        /// 把在线设备列进树：设备节点 Name 为 intDIndex，通道子节点 Name 为通道号(1..bytChannel)；
        /// 酒店主机类型的子节点 Name 为子网ID、设备ID、通道的十六进制("010A03")。
        /// strSubDev 给出时只列这个设备("子网-设备")。
        /// </summary>
        public static void LoadUserDatagridViewForGatewayA(TreeView tvDevices, string strSubDev = "")
        {
            tvDevices.Nodes.Clear();
            tvDevices.CheckBoxes = true;
            foreach (DevOnLine dev in CsConst.myOnlines)
            {
                string sSubDev = dev.bytSub.ToString() + "-" + dev.bytDev.ToString();
                // strSubDev is compared as "subnet-device" in decimal, for example "1-12"; the
                // empty default lists every device.
                if (strSubDev != "" && strSubDev != sSubDev) continue;
                TreeNode node = tvDevices.Nodes.Add(dev.intDIndex.ToString(), sSubDev + " " + dev.Remark);
                for (int i = 1; i <= dev.bytChannel; i++)
                {
                    // RCU channel keys use two-digit hex, so subnet 16, device 2, channel 12 gives
                    // "10020C". Other types use the plain channel number, and bytChannel 0 adds no
                    // children.
                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(dev.DeviceType))
                        node.Nodes.Add(dev.bytSub.ToString("X2") + dev.bytDev.ToString("X2") + i.ToString("X2"), "CH" + i.ToString());
                    else
                        node.Nodes.Add(i.ToString(), "CH" + i.ToString());
                }
            }
        }
    }
}
