/*
 * Handles choosing a device, adding zones and adding scenes in the global scene form. Picking a
 * device in cbChooseDevice parses the subnet and device IDs from its text and finds the matching
 * online device. It then clears the scene, channel and zone panels, reads zone info and rebuilds
 * the channel panel from the cached configuration, first opening a download dialog when the cached
 * channel count differs from the expected count. The add-zone and add-scene buttons check the form
 * state, then open FrmAddGloableScene inside a modal FrmBorder placed beside the relevant panel.
 * Channels already assigned to a zone are hidden, and checkAllChannelVisible relies on that to
 * decide whether any channel is still free for a new zone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Acts only when the box becomes checked; unchecking it does nothing here.
        /// </summary>
        private void chbOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (chbOutput.Checked)
            {
                CheckOutputOnsite();
            }
        }


        //添加情景
        private void btnAddScene_Click(object sender, EventArgs e)
        {
            // checkSelectedZone shows its own warning, so this handler simply returns when no zone
            // is clicked.
            if (!checkSelectedZone()) return;
            // The global scene list is capped at 99 entries; the warning text is the INI template
            // 99284 filled with the text of entry 99268.
            if (GloableScenTmp.myGloableSceneList.Count >= 99)
            {
                string strInfo = string.Format(CsConst.mstrINIDefault.IniReadValue("public", "99284", ""), CsConst.mstrINIDefault.IniReadValue("public", "99268", ""));
                MessageBox.Show(strInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // A device must be chosen in the combo box before its scene limit and IDs can be read.
            if (cbChooseDevice.SelectedIndex < 0)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99341", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            string strName = cbChooseDevice.Text;
            // The combo text is read as "subnet-device" before the first backslash, so "1-25\..."
            // gives subnet 1 and device 25; Convert.ToByte throws if either part is not a number
            // from 0 to 255.
            DevOnLine DevOnLinetmp = CsConst.myOnlines.Where(P => P.bytSub == Convert.ToByte(strName.Split('\\')[0].ToString().Split('-')[0].ToString()) && P.bytDev == Convert.ToByte(strName.Split('\\')[0].ToString().Split('-')[1].ToString())).FirstOrDefault();
            // The device type decides how many scenes the add dialog may create for this device.
            int maxCount = RENVETOSysPF.GetDeviceMaxSceneCount(DevOnLinetmp.DeviceType);
            // The dialog receives the scene grid and GloableScenTmp along with the device's
            // subnet, ID and type.
            FrmAddGloableScene Tmp = new FrmAddGloableScene(dgvScenes, GloableScenTmp, maxCount, DevOnLinetmp.bytSub, DevOnLinetmp.bytDev, DevOnLinetmp.DeviceType);
            FrmBorder border = new FrmBorder(Tmp, true);
            border.StartPosition = FormStartPosition.Manual;
            // Places the dialog to the right of the grid's first two columns (clS1 and clS2),
            // level with the grid's top.
            border.Location = new Point(dgvScenes.PointToScreen(dgvScenes.Location).X + clS1.Width + clS2.Width, dgvScenes.PointToScreen(dgvScenes.Location).Y);
            border.ShowDialog();
        }

        #region  区域

        /// <summary>
        /// Scans pnlZone2 and stops at the first UserZoneID whose isClicked is set; shows the 99318
        /// warning and returns false when none is clicked.
        /// </summary>
        private bool checkSelectedZone()
        {
            bool isSelected = false;
            for (int i = 0; i < pnlZone2.Controls.Count; i++)
            {
                if (pnlZone2.Controls[i] is UserZoneID && (pnlZone2.Controls[i] as UserZoneID).isClicked)
                {
                    isSelected = true;
                    break;
                }
            }
            if (!isSelected) MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99318", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return isSelected;
        }

        /// <summary>
        /// Returns true as soon as any UserChannel in pnlChannel4 is visible; because
        /// showChannelList hides channels already tied to a zone, a visible channel means at least
        /// one is still unassigned.
        /// </summary>
        private bool checkAllChannelVisible()
        {
            for (int i = 0; i < pnlChannel4.Controls.Count; i++)
            {
                if (pnlChannel4.Controls[i] is UserChannel && (pnlChannel4.Controls[i] as UserChannel).Visible)
                    return true;
            }
            return false;
        }

        //添加区域
        private void btnAddNewZone_Click(object sender, EventArgs e)
        {
            // The limit of 48 counts every control in pnlZone2, not only UserZoneID controls.
            if (pnlZone2.Controls.Count >= 48)
            {
                string strInfo = string.Format(CsConst.mstrINIDefault.IniReadValue("public", "99284", ""), CsConst.mstrINIDefault.IniReadValue("public", "99311", ""));
                MessageBox.Show(strInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                return;
            }
            if (cbChooseDevice.SelectedIndex < 0)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99341", ""), "", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // With every channel hidden there is nothing left to put into a new zone, so the
            // dialog is not opened.
            if (!checkAllChannelVisible())
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99259", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            // isAddZone stays true while the modal dialog is open and is cleared after ShowDialog
            // returns.
            isAddZone = true;
            string strName = cbChooseDevice.Text;
            DevOnLine DevOnLinetmp =
                CsConst.myOnlines.Where(
                    P =>
                        P.bytSub == Convert.ToByte(strName.Split('\\')[0].ToString().Split('-')[0].ToString()) &&
                        P.bytDev == Convert.ToByte(strName.Split('\\')[0].ToString().Split('-')[1].ToString()))
                    .FirstOrDefault();
            // mod is the channel limit passed to the zone dialog, defaulting to the device's
            // public mode group maximum. The device-type lists are checked in order and the first
            // match wins: DMX 512 types give 48, RCU-only types give 22 (or 20 for the MxRCU
            // subset), and MS04 hotel mix modules with areas give 12.
            byte mod = (byte)DeviceTypeList.GetMaxValueFromPublicModeGroup(DevOnLinetmp.DeviceType);
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DevOnLinetmp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DevOnLinetmp.DeviceType))
            {
                mod = 48;
            }
            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DevOnLinetmp.DeviceType))
            {
                mod = 22;
                // The MxRCU check is nested inside the RCU-only branch, so it applies only to
                // types found in both lists.
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DevOnLinetmp.DeviceType)) mod = 20;
            }
            else if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(DevOnLinetmp.DeviceType))
            {
                mod = 12;
            }

            //已有区域，传入继续添加
            List<byte> areaHasBeenConfiged = new List<byte>();
            // Collects the ZoneID of every existing zone control so the dialog is told which zone
            // numbers are already configured.
            for (int i = 0; i < pnlZone2.Controls.Count; i++)
            {
                if (pnlZone2.Controls[i] is UserZoneID)
                {
                    areaHasBeenConfiged.Add((pnlZone2.Controls[i] as UserZoneID).ZoneID);
                }
            }

            FrmAddGloableScene Tmp = new FrmAddGloableScene(pnlZone2, mod, DevOnLinetmp.bytSub, DevOnLinetmp.bytDev, DevOnLinetmp.DeviceType, areaHasBeenConfiged);
            FrmBorder border = new FrmBorder(Tmp, true);
            border.StartPosition = FormStartPosition.Manual;
            // Opens the dialog just to the right of pnlZone1, level with its top edge.
            border.Location = new Point(pnlZone1.PointToScreen(pnlZone1.Location).X + pnlZone1.Width, pnlZone1.PointToScreen(pnlZone1.Location).Y);
            border.ShowDialog();
            isAddZone = false;
        }

        #endregion

        /// <summary>
        /// Ignored when nothing is selected or while isLoad is set, so filling the combo box does
        /// not trigger a full reload.
        /// </summary>
        private void cbChooseDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbChooseDevice.SelectedIndex < 0) return;
            if (isLoad) return;
            //初始化
            btnAddScene.Visible = false;
            CurrentSelectedZoneID = 0;
            // isLoadScene is set for the reload and cleared at the end of this handler.
            isLoadScene = true;
            // All three panels and the scene grid are emptied before the new device's data is
            // loaded.
            RENVETOSysPF.DisposePanel(pnlScene2);
            RENVETOSysPF.DisposePanel(pnlChannel4);
            RENVETOSysPF.DisposePanel(pnlZone2);
            dgvScenes.Rows.Clear();
            bool isDownLoad = false;
            //查找设备
            string strName = cbChooseDevice.Text;
            // Same "subnet-device" parse as the add buttons; the result is stored in form fields
            // along with the device type and IP.
            CurSubnetID = Convert.ToByte(strName.Split('\\')[0].ToString().Split('-')[0].ToString());
            CurDeviceID = Convert.ToByte(strName.Split('\\')[0].ToString().Split('-')[1].ToString());
            DevOnLine DevOnLinetmp = CsConst.myOnlines.Where(P => P.bytSub == CurSubnetID && P.bytDev == CurDeviceID).FirstOrDefault();
            CurDeviceType = DevOnLinetmp.DeviceType;
            lbModel.Text = DevOnLinetmp.strDescription;
            CurDevicestrIP = DevOnLinetmp.strIP;
            // Stops here if the zone info cannot be read, leaving the panels empty.
            if (!readZoneInfo(DevOnLinetmp.bytSub, DevOnLinetmp.bytDev)) return;

            getZoneList(DevOnLinetmp.bytSub, DevOnLinetmp.bytDev, DevOnLinetmp.DeviceType);
            // intDIndex links the online device entry to its cached configuration in the dimmer,
            // relay, DMX, dry contact or RCU lists.
            int realSelectIndex = DevOnLinetmp.intDIndex;
            //设备情景数目
            int maxCount = RENVETOSysPF.GetDeviceMaxSceneCount(CurDeviceType);
            if (maxCount >= 99)
            {
                btnAddScene.Visible = true;
            }
            // channelMax is the number of channels the cached configuration is expected to hold;
            // MS04 hotel modules with areas expect 12, RCU-only types expect 22, and the MxRCU
            // subset expects 20.
            int channelMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);
            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(CurDeviceType)) channelMax = 12;
            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))
            {
                channelMax = 22;
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType)) channelMax = 20;
            }
            // The caches are searched in a fixed order (dimmers, relays, DMX, dry contacts, RCU
            // mix modules) and the first one holding this DIndex is used. Its channel list is
            // re-sorted by ID in place, and a count that differs from channelMax marks the
            // configuration for download.
            if (CsConst.myDimmers.Where(P => P.DIndex == realSelectIndex).Count() > 0)
            {
                Dimmer tmp = CsConst.myDimmers.Where(P => P.DIndex == realSelectIndex).FirstOrDefault();
                // The matched object is kept in RenvetoDeviceBackupAndRestoreTmp, and
                // showChannelList later builds the panel from it.
                RenvetoDeviceBackupAndRestoreTmp = tmp;
                tmp.Chans = tmp.Chans.OrderBy(P => P.ID).ToList();
                if (tmp.Chans == null || tmp.Chans.Count != channelMax)
                {
                    isDownLoad = true;
                }
            }
            else if (CsConst.myRelays.Where(P => P.DIndex == realSelectIndex).Count() > 0)
            {
                Relay tmp = CsConst.myRelays.Where(P => P.DIndex == realSelectIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = tmp;
                tmp.Chans = tmp.Chans.OrderBy(P => P.ID).ToList();
                if (tmp.Chans == null || tmp.Chans.Count != channelMax)
                {
                    isDownLoad = true;
                }
            }
            else if (CsConst.myDmxs.Where(P => P.DIndex == realSelectIndex).Count() > 0)
            {
                DMX tmp = CsConst.myDmxs.Where(P => P.DIndex == realSelectIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = tmp;
                tmp.Chans = tmp.Chans.OrderBy(P => P.ID).ToList();
                if (tmp.Chans == null || tmp.Chans.Count != channelMax)
                {
                    isDownLoad = true;
                }
            }
            else if (CsConst.myDrys.Where(P => P.DIndex == realSelectIndex).Count() > 0)
            {
                DryContact tmp = CsConst.myDrys.Where(P => P.DIndex == realSelectIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = tmp;
                tmp.ChnList = tmp.ChnList.OrderBy(P => P.ID).ToList();
                if (tmp.ChnList == null || tmp.ChnList.Count != channelMax)
                {
                    isDownLoad = true;
                }
            }
            else if (CsConst.myRcuMixModules.Where(P => P.DIndex == realSelectIndex).Count() > 0)
            {
                LightDeviceWithZoneScene tmp = CsConst.myRcuMixModules.Where(P => P.DIndex == realSelectIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = tmp;
                tmp.ChnList = tmp.ChnList.OrderBy(P => P.ID).ToList();
                if (tmp.ChnList == null || tmp.ChnList.Count != channelMax)
                {
                    isDownLoad = true;
                }
            }
            // The download dialog is modal; its TaskEvent is handled by frmTmp_TaskEvent before
            // the channel panel is rebuilt.
            if (isDownLoad)
            {
                FrmDownloadShow Tmp =
                    new FrmDownloadShow();
                Tmp.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmTmp_TaskEvent);
                Tmp.ShowDialog();
            }
            showChannelList(RenvetoDeviceBackupAndRestoreTmp);
            // The size-changed handler is called directly so the panel's resize logic also runs
            // over the newly added channel controls.
            pnlChannel4_SizeChanged(pnlChannel4, null);
            isLoadScene = false;
        }

        /// <summary>
        /// 将指定的硬件组态信息显示在界面上
        /// </summary>
        /// <param name="obj"></param>
        private void showChannelList(object obj)
        {
            // Clears the channel panel, then builds one UserChannel per channel. The object's
            // runtime type picks the channel list, the channel-type argument and the zone limit
            // used for hiding.
            RENVETOSysPF.DisposePanel(pnlChannel4);
            byte subnetID = 0;
            byte deviceID = 0;
            int deviceType = 0;
            if (obj is Dimmer)
            {
                // 根据DIndex得到 子网号、设备号
                subnetID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as Dimmer).DIndex).FirstOrDefault().bytSub;
                deviceID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as Dimmer).DIndex).FirstOrDefault().bytDev;
                deviceType = CsConst.myOnlines.Where(P => P.intDIndex == (obj as Dimmer).DIndex).FirstOrDefault().DeviceType;
                // channelMax sets the highest zone number counted as a real assignment when
                // deciding whether to hide a channel.
                int channelMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                // 循环添加通道
                for (int i = 0; i < (obj as Dimmer).Chans.Count; i++)
                {
                    // Dimmer channels are created with channel type 0; the IP is read by casting
                    // the object to LightDeviceBasic.
                    UserChannel userChannel = new UserChannel((obj as Dimmer).Chans[i], subnetID, deviceID, (obj as LightDeviceBasic).DevicestrIP, deviceType, false, 0, null, 0, null);
                    // The Tag holds the channel ID, which is not necessarily the list position i.
                    userChannel.Tag = (obj as Dimmer).Chans[i].ID;
                    userChannel.lbChannel.MouseDown += userChannel.lbChannel_MouseDown;
                    pnlChannel4.Controls.Add(userChannel);
                    // arayZoneChnInfo[i] is the zone of the channel at list position i, so the
                    // array must be at least as long as Chans. A value from 1 to channelMax means
                    // the channel is already in a zone and is hidden; 0, 0xFF or anything above
                    // channelMax leaves it visible. For example, with channelMax 12, a value of 3
                    // hides the channel, while 0xFF or 13 shows it.
                    if ((obj as Dimmer).arayZoneChnInfo[i] > 0 && (obj as Dimmer).arayZoneChnInfo[i] != 0xFF && (obj as Dimmer).arayZoneChnInfo[i] <= channelMax)
                        userChannel.Visible = false;
                    else
                    {
                        userChannel.Visible = true;
                    }
                }
            }
            else if (obj is Relay)
            {
                // 根据DIndex得到 子网号、设备号
                subnetID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as Relay).DIndex).FirstOrDefault().bytSub;
                deviceID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as Relay).DIndex).FirstOrDefault().bytDev;
                deviceType = CsConst.myOnlines.Where(P => P.intDIndex == (obj as Relay).DIndex).FirstOrDefault().DeviceType;
                int channelMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                // 循环添加通道
                for (int i = 0; i < (obj as Relay).Chans.Count; i++)
                {
                    // Relay channels are created with channel type 1; the visibility rule below
                    // matches the dimmer branch.
                    UserChannel userChannel = new UserChannel((obj as Relay).Chans[i], subnetID, deviceID, (obj as LightDeviceBasic).DevicestrIP, deviceType, false, 1, null, 0, null);
                    userChannel.Tag = (obj as Relay).Chans[i].ID;
                    userChannel.lbChannel.MouseDown += userChannel.lbChannel_MouseDown;
                    pnlChannel4.Controls.Add(userChannel);
                    if ((obj as Relay).arayZoneChnInfo[i] > 0 && (obj as Relay).arayZoneChnInfo[i] != 0xFF && (obj as Relay).arayZoneChnInfo[i] <= channelMax)
                        userChannel.Visible = false;
                    else
                    {
                        userChannel.Visible = true;
                    }
                }
            }
            else if (obj is DMX)
            {
                // 根据DIndex得到 子网号、设备号
                subnetID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as DMX).DIndex).FirstOrDefault().bytSub;
                deviceID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as DMX).DIndex).FirstOrDefault().bytDev;
                deviceType = CsConst.myOnlines.Where(P => P.intDIndex == (obj as DMX).DIndex).FirstOrDefault().DeviceType;
                int channelMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                // 循环添加通道
                for (int i = 0; i < (obj as DMX).Chans.Count; i++)
                {
                    // DMX channels use channel type 0, the same as dimmers.
                    UserChannel userChannel = new UserChannel((obj as DMX).Chans[i], subnetID, deviceID, (obj as LightDeviceBasic).DevicestrIP, deviceType, false, 0, null, 0, null);
                    userChannel.Tag = (obj as DMX).Chans[i].ID;
                    userChannel.lbChannel.MouseDown += userChannel.lbChannel_MouseDown;
                    pnlChannel4.Controls.Add(userChannel);
                    if ((obj as DMX).arayZoneChnInfo[i] > 0 && (obj as DMX).arayZoneChnInfo[i] != 0xFF && (obj as DMX).arayZoneChnInfo[i] <= channelMax)
                        userChannel.Visible = false;
                    else
                    {
                        userChannel.Visible = true;
                    }
                }
            }
            else if (obj is DryContact)
            {
                subnetID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as DryContact).DIndex).FirstOrDefault().bytSub;
                deviceID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as DryContact).DIndex).FirstOrDefault().bytDev;
                deviceType = CsConst.myOnlines.Where(P => P.intDIndex == (obj as DryContact).DIndex).FirstOrDefault().DeviceType;
                // Dry contacts use a fixed zone limit of 12 instead of the public mode group
                // value.
                int channelMax = 12; //最大应该是12

                for (int i = 0; i < (obj as DryContact).ChnList.Count; i++)
                {
                    byte chnType = 1;
                    // Dry contact channels with ID 1 or 2 get channel type 0; all others get type
                    // 1.
                    if ((obj as DryContact).ChnList[i].ID == 1 || (obj as DryContact).ChnList[i].ID == 2)
                    {
                        chnType = 0;
                    }
                    UserChannel userChannel = new UserChannel((obj as DryContact).ChnList[i], subnetID, deviceID, (obj as LightDeviceBasic).DevicestrIP, deviceType, false, chnType, null, 0, null);
                    userChannel.Tag = (obj as DryContact).ChnList[i].ID;
                    userChannel.lbChannel.MouseDown += userChannel.lbChannel_MouseDown;
                    pnlChannel4.Controls.Add(userChannel);
                    // Same hide-if-assigned rule, checked against the fixed limit of 12.
                    if ((obj as DryContact).arayZoneChnInfo[i] > 0 && (obj as DryContact).arayZoneChnInfo[i] != 0xFF && (obj as DryContact).arayZoneChnInfo[i] <= channelMax)
                        userChannel.Visible = false;
                    else
                    {
                        userChannel.Visible = true;
                    }
                }
            }
            else if (obj is LightDeviceWithZoneScene)
            {
                subnetID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as LightDeviceWithZoneScene).DIndex).FirstOrDefault().bytSub;
                deviceID = CsConst.myOnlines.Where(P => P.intDIndex == (obj as LightDeviceWithZoneScene).DIndex).FirstOrDefault().bytDev;
                deviceType = CsConst.myOnlines.Where(P => P.intDIndex == (obj as LightDeviceWithZoneScene).DIndex).FirstOrDefault().DeviceType;
                // RCU mix modules use a fixed zone limit of 22, even for the MxRCU types that
                // expect 20 channels elsewhere.
                int channelMax = 22; //最大应该是22
                for (int i = 0; i < (obj as LightDeviceWithZoneScene).ChnList.Count; i++)
                {
                    byte chnType = 1;
                    // Channels with IDs 18 to 21 get channel type 0; every other ID gets type 1.
                    if ((obj as LightDeviceWithZoneScene).ChnList[i].ID == 18 || (obj as LightDeviceWithZoneScene).ChnList[i].ID == 19 ||
                        (obj as LightDeviceWithZoneScene).ChnList[i].ID == 20 || (obj as LightDeviceWithZoneScene).ChnList[i].ID == 21)
                    {
                        chnType = 0;
                    }
                    UserChannel userChannel = new UserChannel((obj as LightDeviceWithZoneScene).ChnList[i], subnetID, deviceID, (obj as LightDeviceBasic).DevicestrIP, deviceType, false, chnType, null, 0, null);
                    userChannel.Tag = (obj as LightDeviceWithZoneScene).ChnList[i].ID;
                    userChannel.lbChannel.MouseDown += userChannel.lbChannel_MouseDown;
                    pnlChannel4.Controls.Add(userChannel);
                    // Same hide-if-assigned rule against the limit of 22, so a zone value of 22
                    // hides the channel and 23 shows it.
                    if ((obj as LightDeviceWithZoneScene).arayZoneChnInfo[i] > 0 && (obj as LightDeviceWithZoneScene).arayZoneChnInfo[i] != 0xFF && (obj as LightDeviceWithZoneScene).arayZoneChnInfo[i] <= channelMax)
                        userChannel.Visible = false;
                    else
                    {
                        userChannel.Visible = true;
                    }
                }
            }
        }

    }
}
