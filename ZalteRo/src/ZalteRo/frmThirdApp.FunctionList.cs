/*
 * Fills the dgvCMD function grid from whichever tree node is selected in tvAll, adds rooms to the
 * project and the tree, and writes values typed into txtbox4 or the ir control back into the
 * current row of dgvListA. All of it works on shared form state: only the first project in
 * myProjectList is read or changed, the room comes from iRoomID, and the tree node's depth and
 * index pick the device. The grid-filling method also shows, hides or locks grid columns according
 * to the device type. These column settings are never reset here, so they carry over to later
 * calls. Each edit handler first checks that dgvListA has a current row. It then writes the cell
 * and hands the text to RENVETOSysPF.ModifyMultilinesIfNeeds, but only when its own editing
 * control has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using ValdaRix;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// 显示一个方案一个设备被选节点中的功能列表
        /// </summary>
        /// <param name="dgvCMD"></param>
        /// <param name="NodeLevel"></param>
        public void DisplayOneDevicesSimpleFunctionListToDataGridview(System.Windows.Forms.DataGridView dgvCMD, int NodeLevel)
        {
            // The selection and the room's device list are checked before anything else, so when
            // nothing is selected or the project, room list or device list is empty, the grid
            // keeps its existing rows. iRoomID itself is used as an index without a range check.
            if (tvAll.SelectedNode == null || tvAll.SelectedNode.Index == -1) return;
            if (myProjectList == null || myProjectList.Count == 0) return;
            if (myProjectList[0].RoomsList == null || myProjectList[0].RoomsList.Count == 0) return;
            if (myProjectList[0].RoomsList[iRoomID].DevicesList == null ||
                myProjectList[0].RoomsList[iRoomID].DevicesList.Count == 0) return;

            // Old rows are removed only after all the guards pass, so every call rebuilds the grid
            // from nothing.
            dgvCMD.Rows.Clear();

            // The three read-status values start at "0" and are declared outside every loop. Only
            // the RelayDoorLock branch changes them, and a value set for one channel stays in
            // place for the rows that follow it.
            string strPressReadStatusSubnet = "0", strPressReadStatusDevice = "0", strPressReadStatusLoop = "0";

            // Any exception stops the filling. Rows added before the exception stay in the grid,
            // and the rest of that device's channels are skipped.
            try
            {

                //读第几级列表
                if (NodeLevel == 0)
                {
                    // At the top level the first device of the room is always used, whatever node
                    // is selected.
                    RenvetoDevice d = myProjectList[0].RoomsList[iRoomID].DevicesList[0];
                    
                    // The device's own subnet and device IDs are the defaults for every row. The
                    // LongxiSpecial branch replaces them with the IDs of each channel.
                    string strSubNetID = d.subnetID.ToString();
                    string strDeviceID = d.deviceID.ToString();
                    string strIconSelectType = cbIconType.Items[0].ToString();
                    // The off and on texts come from keys 00034 and 00035 of the Public section of
                    // the INI file, with an empty string if a key is missing.
                    string strOff = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                    string strOn = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");


                    // Channels are numbered from 1 to sumChns, and every per-channel array is
                    // indexed with i - 1. For example, channel 3 reads element 2.
                    for (byte i = 1; i <= d.sumChns; i++)
                    {
                        string strStatus = "0";
                        string strName = "";

                        bool bChkRemember = false;

                        // Every row first gets the lamp image. A branch may swap it for another
                        // image read from the Icon/iLife folder under the application's start
                        // path.
                        System.Drawing.Image img = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Lamp.png"));
                        string strChn = i.ToString();

                        // Only LongxiSpecial devices get their own data at this level. Any other
                        // device type produces rows with the device's IDs, channel i, status "0"
                        // and an empty name.
                        if (d is LongxiSpecial)
                        {
                            // The status column becomes read-only and the channel column becomes
                            // editable, because the channel cell here shows the Longxi loop ID.
                            dgvchkDisplay.Visible = false;
                            dgvtxtStatus.ReadOnly = true;
                            dgvtxtChn.ReadOnly = false;

                            // The lamp image is disposed before it is replaced with the device
                            // image.
                            img.Dispose();
                            img = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Device.png"));

                            strSubNetID = ((LongxiSpecial)d).Longxi[i - 1].myLongxi.SubnetID.ToString();
                            strDeviceID = ((LongxiSpecial)d).Longxi[i - 1].myLongxi.DeviceID.ToString();
                            strName = ((LongxiSpecial)d).Longxi[i - 1].myLongxi.Name;
                            strChn = ((LongxiSpecial)d).Longxi[i - 1].myLongxi.LoopID.ToString();
                            // The status cell always shows the first entry of CsConst.Status at
                            // this level.
                            strStatus = CsConst.Status[0];
                            // This rule is repeated in every branch below: a curStatus that is
                            // null or shorter than two bytes leaves the checkbox cleared;
                            // otherwise the box is checked only when byte 1 equals 248.
                            if (((LongxiSpecial)d).Longxi[i - 1].curStatus == null || ((LongxiSpecial)d).Longxi[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((LongxiSpecial)d).Longxi[i - 1].curStatus[1] == 248;
                        }


                        // The order of these values must match the grid's column order: image, row
                        // number, subnet, device, channel, status, name, checkbox, icon type, off
                        // text, on text, the three read-status values and the delete image.
                        // RowCount + 1 is computed before the row is added, so rows are numbered
                        // from 1.
                        object[] o = {
                                         img, dgvCMD.RowCount + 1, strSubNetID, strDeviceID, strChn,
                                         strStatus.ToString(), strName, bChkRemember, strIconSelectType,
                                         strOff, strOn,
                                         strPressReadStatusSubnet, strPressReadStatusDevice, strPressReadStatusLoop,
                                        Properties.Resources.delete
                                     };

                        dgvCMD.Rows.Add(o);

                    }
                }
                else if (NodeLevel == 1)
                {
                    // At the second level, the index of the selected node among its siblings is
                    // used as the index into the room's device list.
                    RenvetoDevice d = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Index];

                    string strSubNetID = d.subnetID.ToString();
                    string strDeviceID = d.deviceID.ToString();
                    string strIconSelectType = cbIconType.Items[0].ToString();
                    string strOff = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                    string strOn = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");

                    // The icon path is reset to empty on every channel. Only lights with smallType
                    // 0 or 1 fill it, so every other row carries an empty path.
                    string strIconTypePath = "";
                    

                    for (byte i = 1; i <= d.sumChns; i++)
                    {
                        // Reset at the start of each channel so that a path found for one light
                        // cannot carry over to the next channel.
                        strIconTypePath = "";
                        string strStatus = "0";
                        string strRemark = "";

                        bool bChkRemember = false;

                        // The lamp image is the default. Most branches replace it with another
                        // image, and the lamp image is not disposed when that happens.
                        System.Drawing.Image imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Lamp.png"));
                        string strChnMemo = i.ToString();
                        
                        // Branches are tested in order, and the bigType checks come before most
                        // type checks. So a device whose bigType matches an earlier branch never
                        // reaches a later type branch, even if its class would match. A bigType 0
                        // device that is not a universal device gets a checked box and channel "1"
                        // for every row.
                        if (d.bigType == 0 && !(d is RenvetoSimpleUniversalDevice))
                        {
                            bChkRemember = true;
                            strChnMemo = "1";
                        }
                        else if (d.bigType == 1)
                        {
                            // The wall-app light icon column is shown only when iAppType is 1.
                            if (iAppType == 1) { clWallAppLightIcon.Visible = true; }

                            dgvtxtStatus.Visible = true;
                            
                            // The cast to RenvetoSimpleLights depends only on smallType. If the
                            // object is another class, the cast throws, and the outer catch ends
                            // the filling.
                            if (d.smallType == 0)
                            {
                                // For smallType 0, the status is the number in byte 0 of the
                                // channel's curStatus.
                                strStatus = ((RenvetoSimpleLights)d).sumLightChns[i - 1].curStatus[0].ToString();
                                
                            }
                            else if (d.smallType == 1)
                            {
                                // For smallType 1, the status is item 1 of cbConventional when the
                                // channel's isSocket is true, and item 0 otherwise.
                                if (((RenvetoSimpleLights)d).sumLightChns[i - 1].isSocket)
                                    strStatus = cbConventional.Items[1].ToString();
                                else
                                    strStatus = cbConventional.Items[0].ToString();
                            }

                            // smallType values 0 and 1 both take the name, checkbox, channel ID
                            // and icon path from the light channel.
                            if (d.smallType < 2)
                            {
                                strRemark = ((RenvetoSimpleLights)d).sumLightChns[i - 1].remark;

                                if (((RenvetoSimpleLights)d).sumLightChns[i - 1].curStatus == null ||
                                    ((RenvetoSimpleLights)d).sumLightChns[i - 1].curStatus.Length < 2)
                                    bChkRemember = false;
                                else
                                    bChkRemember = ((RenvetoSimpleLights)d).sumLightChns[i - 1].curStatus[1] == 248;

                                strChnMemo = ((RenvetoSimpleLights)d).sumLightChns[i - 1].id.ToString();
                                // The channel's ImageIndex is padded to five digits and used as a
                                // key in the WallAppLightIcon INI section. For example, index 7
                                // becomes key "00007".
                                string iImgIndex = ((RenvetoSimpleLights)d).sumLightChns[i - 1].ImageIndex.ToString("D5");
                                strIconTypePath = CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", iImgIndex, "");

                            }
                            else if (d.smallType == 2 || d.smallType == 7)
                            {
                                dgvtxtChn.ReadOnly = false;
                                dgvtxtStatus.ReadOnly = true;

                                strSubNetID = ((RenvetoSimpleCCTLightDevice)d).sumCCTLightDevice[i - 1].myCCTLightDevice.SubnetID.ToString();
                                strDeviceID = ((RenvetoSimpleCCTLightDevice)d).sumCCTLightDevice[i - 1].myCCTLightDevice.DeviceID.ToString();
                                strRemark = ((RenvetoSimpleCCTLightDevice)d).sumCCTLightDevice[i - 1].myCCTLightDevice.Name;

                                if (((RenvetoSimpleCCTLightDevice)d).sumCCTLightDevice[i - 1].curStatus == null ||
                                    ((RenvetoSimpleCCTLightDevice)d).sumCCTLightDevice[i - 1].curStatus.Length < 2)
                                    bChkRemember = false;
                                else
                                    bChkRemember = ((RenvetoSimpleCCTLightDevice)d).sumCCTLightDevice[i - 1].curStatus[1] == 248;

                                strChnMemo = ((RenvetoSimpleCCTLightDevice)d).sumCCTLightDevice[i - 1].myCCTLightDevice.LoopID.ToString();
                            }
                            else if (d.smallType == 3)
                            {    
                                dgvtxtChn.ReadOnly = false;
                                dgvtxtStatus.ReadOnly = true;

                                strSubNetID = ((RenvetoSimpleRGBLightDevice)d).sumRGBLightDevice[i - 1].myRGBLightDevice.SubnetID.ToString();
                                strDeviceID = ((RenvetoSimpleRGBLightDevice)d).sumRGBLightDevice[i - 1].myRGBLightDevice.DeviceID.ToString();
                                strRemark = ((RenvetoSimpleRGBLightDevice)d).sumRGBLightDevice[i - 1].myRGBLightDevice.Name;
                                

                                if (((RenvetoSimpleRGBLightDevice)d).sumRGBLightDevice[i - 1].curStatus == null ||
                                    ((RenvetoSimpleRGBLightDevice)d).sumRGBLightDevice[i - 1].curStatus.Length < 2)
                                    bChkRemember = false;
                                else
                                    bChkRemember = ((RenvetoSimpleRGBLightDevice)d).sumRGBLightDevice[i - 1].curStatus[1] == 248;

                                strChnMemo = ((RenvetoSimpleRGBLightDevice)d).sumRGBLightDevice[i - 1].myRGBLightDevice.LoopID.ToString();
                            }
                        }
                        else if (d.bigType == 2)
                        {
                            dgvtxtStatus.Visible = true;

                            // The icon-type column is shown for curtains, and the icon-type text
                            // is looked up for each channel.
                            clIconType.Visible = true;

                            // The INI key is the channel's bytIconType plus 9 plus 1630, padded to
                            // five digits. For example, bytIconType 2 gives 1641, which becomes
                            // key "01641". strIconSelectType is declared outside the loop, so each
                            // curtain row overwrites it.
                            string strIconType = (((RenvetoSimpleCurtains)d).sumCurtainChns[i - 1].bytIconType + 9 + 1630).ToString("D5");
                            strIconSelectType = CsConst.mstrINIDefault.IniReadValue("Public", strIconType, "");

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "ON.png"));
                            // The status cell shows the channel's runTime, formatted by
                            // HDLPF.GetStringFromTime with ":" as the separator.
                            strStatus = HDLPF.GetStringFromTime(((RenvetoSimpleCurtains)d).sumCurtainChns[i - 1].runTime, ":");
                            
                            strRemark = ((RenvetoSimpleCurtains)d).sumCurtainChns[i - 1].remark;

                            if (((RenvetoSimpleCurtains)d).sumCurtainChns[i - 1].curStatus == null ||
                                     ((RenvetoSimpleCurtains)d).sumCurtainChns[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleCurtains)d).sumCurtainChns[i - 1].curStatus[1] == 248;
                            
                            strChnMemo = ((RenvetoSimpleCurtains)d).sumCurtainChns[i - 1].id.ToString();
                        }
                        else if (d is RenvetoSimpleUniversalDevice)
                        {
                            dgvtxtStatus.Visible = true;

                            // The icon-type, off and on columns are shown only for smallType 0.
                            // When iAppType is 1, the icon-type column is hidden regardless of
                            // smallType.
                            clIconType.Visible = d.smallType==0;
                            if (iAppType == 1) clIconType.Visible = false;
                            clOff.Visible = d.smallType == 0;
                            clON.Visible = d.smallType == 0;

                            dgvtxtChn.ReadOnly = false;

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Device.png"));

                            strSubNetID = ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.SubnetID.ToString();
                            strDeviceID = ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.DeviceID.ToString();
                            strRemark = ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.Name;
                            strChnMemo = ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.LoopID.ToString();
                            
                            // ActionType picks an item of cbUVActionType when it is below the item
                            // count. Any larger value falls back to item 0.
                            strStatus = cbUVActionType.Items[0].ToString();
                            if (((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.ActionType < cbUVActionType.Items.Count)
                                strStatus = cbUVActionType.Items[((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.ActionType].ToString();

                            if (((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].curStatus == null ||
                                    ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].curStatus.Length < 2)
                                bChkRemember = false;

                            else
                                bChkRemember = ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].curStatus[1] == 248;
                            
                            // A TargetType from 0 to 3 selects that item of cbIconType. A larger
                            // value keeps whatever strIconSelectType already holds.
                            if (((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.TargetType < 4)
                                strIconSelectType = cbIconType.Items[((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.TargetType].ToString();

                            // Universal devices replace the INI off and on texts with their own
                            // texts. These variables are declared outside the loop, so they keep
                            // the last channel's values.
                            strOff = ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.OFF_Text;
                            strOn = ((RenvetoSimpleUniversalDevice)d).sumUniversalDevice[i - 1].myUniversalDevice.ON_Text;
                        }

                        else if (d.bigType == 3)    //红外面板
                        {
                            dgvtxtStatus.ReadOnly = true;

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "IR.png"));

                            // IR channels have no status, so the cell shows "N/A" and is
                            // read-only.
                            strStatus = "N/A";
                            strRemark = ((RenvetoSimpleIR)d).sumIRs[i - 1].remark;


                            if (((RenvetoSimpleIR)d).sumIRs[i - 1].curStatus == null ||
                                     ((RenvetoSimpleIR)d).sumIRs[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleIR)d).sumIRs[i - 1].curStatus[1] == 248;


                            strChnMemo = ((RenvetoSimpleIR)d).sumIRs[i - 1].id.ToString();
                        }
                        else if (d.bigType == 5)    //无线面板
                        {
                            dgvtxtStatus.ReadOnly = true;

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Sensor.png"));

                            strStatus = "N/A";
                            strRemark = ((RenvetoSimpleSensors)d).sumSensors[i - 1].remark;
                            

                            if (((RenvetoSimpleSensors)d).sumSensors[i - 1].curStatus == null ||
                                    ((RenvetoSimpleSensors)d).sumSensors[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleSensors)d).sumSensors[i - 1].curStatus[1] == 248;

                            strChnMemo = ((RenvetoSimpleSensors)d).sumSensors[i - 1].id.ToString();
                        }

                        else if (d.bigType == 7)
                        {
                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "ACOFF.png"));

                            // The status shows the second entry of CsConst.Status when curStatus
                            // byte 0 is 1, and the first entry otherwise. Byte 0 is read before
                            // the null check that comes below.
                            strStatus = CsConst.Status[0];
                            if (((RenvetoSimpleHVAC)d).sumACChnnels[i - 1].curStatus[0] == 1)
                            {
                                strStatus = CsConst.Status[1];
                            }
                            strRemark = ((RenvetoSimpleHVAC)d).sumACChnnels[i - 1].remark;

                            if (((RenvetoSimpleHVAC)d).sumACChnnels[i - 1].curStatus == null ||
                                    ((RenvetoSimpleHVAC)d).sumACChnnels[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleHVAC)d).sumACChnnels[i - 1].curStatus[1] == 248;

                            strChnMemo = ((RenvetoSimpleHVAC)d).sumACChnnels[i - 1].id.ToString();
                        }
                        else if (d.bigType == 8)
                        {
                            // Only floor heating with smallType 1 takes its subnet and device IDs
                            // from each channel and makes the channel cell editable. Other
                            // smallTypes keep the device's own IDs.
                            if (d.smallType == 1)
                            {
                                dgvtxtChn.ReadOnly = false;


                                strSubNetID = ((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].subnetID.ToString();
                                strDeviceID = ((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].deviceID.ToString();
                            }


                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "HeatOFF.png"));

                            strStatus = CsConst.Status[0];
                            if (((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].curStatus[0] == 1)
                            {
                                strStatus = CsConst.Status[1];
                            }

                            strRemark = ((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].remark;

                            if (((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].curStatus == null ||
                                    ((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].curStatus[1] == 248;

                            strChnMemo = ((RenvetoSimpleFloorHeating)d).sumFloorHeatings[i - 1].id.ToString();
                        }

                        else if (d is RenvetoSimpleMusicModel)
                        {
                            dgvtxtStatus.ReadOnly = true;

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Audio.png"));

                            strStatus = cbMusicType.Items[0].ToString();
                            // bytMusicType values 1 and 2 map to cbMusicType items 0 and 1. For
                            // example, 2 selects Items[1]. Any other value keeps item 0.
                            if (((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].bytMusicType >= 1 && 
                                    ((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].bytMusicType <= 2)
                                strStatus = cbMusicType.Items[((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].bytMusicType-1].ToString();

                            strRemark = ((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].remark;

                            if (((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].curStatus == null ||
                                     ((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].curStatus[1] == 248;

                            strChnMemo = ((RenvetoSimpleMusicModel)d).sumMusicModels[i - 1].id.ToString();
                        }

                        else if (d.bigType == 10)
                        {
                            // For bigType 10, every row shows the device-level remark, "N/A" as
                            // the channel and a checked box. No per-channel data is read.
                            dgvchkDisplay.Visible = true;

                            dgvtxtStatus.ReadOnly = true;

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Device.png"));

                            strStatus = "N/A";
                            strRemark = d.remark;


                            bChkRemember = true;

                            strChnMemo = "N/A";
                        }

                        else if (d is RelayDoorLock)
                        {
                            // Door-lock relays hide the status and checkbox columns and show the
                            // three read-status columns and the delete column. Only this branch
                            // fills the read-status values.
                            dgvtxtStatus.Visible = false;
                            
                            dgvchkDisplay.Visible = false;


                            clDrySub.Visible = true;
                            clDryDev.Visible = true;
                            clDryNo.Visible = true;


                            clDelete.Visible = true;


                            strSubNetID = ((RelayDoorLock)d).sumChannel[i - 1].SubnetID.ToString();
                            strDeviceID = ((RelayDoorLock)d).sumChannel[i - 1].DeviceID.ToString();
                            strChnMemo = ((RelayDoorLock)d).sumChannel[i - 1].LoopID.ToString();

                            strPressReadStatusSubnet = ((RelayDoorLock)d).sumChannel[i - 1].ReadStatusSubnetID.ToString();
                            strPressReadStatusDevice = ((RelayDoorLock)d).sumChannel[i - 1].ReadStatusDeviceID.ToString();
                            strPressReadStatusLoop = ((RelayDoorLock)d).sumChannel[i - 1].ReadStatusLoopID.ToString();

                            strRemark = ((RelayDoorLock)d).sumChannel[i - 1].Name;

                            bChkRemember = true;
                        }

                        else if (d is YaleDoorLock)
                        {
                            dgvtxtStatus.Visible = false;
                            dgvchkDisplay.Visible = false;

                            // The channel column header is renamed from Public key 99964, and the
                            // channel cell shows PhysicsLoopID instead of a loop ID.
                            dgvtxtChn.HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99964", "");


                            strSubNetID = ((YaleDoorLock)d).sumChannel[i - 1].SubnetID.ToString();
                            strDeviceID = ((YaleDoorLock)d).sumChannel[i - 1].DeviceID.ToString();
                            strChnMemo = ((YaleDoorLock)d).sumChannel[i - 1].PhysicsLoopID.ToString();

                            strRemark = ((YaleDoorLock)d).sumChannel[i - 1].Name;

                            bChkRemember = true;
                        }

                        else if (d is HutlonDoorLock)
                        {
                            dgvtxtStatus.Visible = false;
                            dgvchkDisplay.Visible = false;


                            strSubNetID = ((HutlonDoorLock)d).sumChannel[i - 1].SubnetID.ToString();
                            strDeviceID = ((HutlonDoorLock)d).sumChannel[i - 1].DeviceID.ToString();
                            strChnMemo = ((HutlonDoorLock)d).sumChannel[i - 1].PhysicsLoopID.ToString();

                            strRemark = ((HutlonDoorLock)d).sumChannel[i - 1].Name;

                            bChkRemember = true;
                        }

                        else if (d is RenvetoSimpleSTBDevice)
                        {
                            dgvtxtStatus.ReadOnly = true;
                            dgvtxtChn.ReadOnly = false;

                            strStatus = "N/A";
                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Device.png"));

                            // sumDevice is a single object, not a list, so every channel row of an
                            // STB device shows the same subnet, device, loop and name.
                            strSubNetID = ((RenvetoSimpleSTBDevice)d).sumDevice.SubnetID.ToString();
                            strDeviceID = ((RenvetoSimpleSTBDevice)d).sumDevice.DeviceID.ToString();
                            strChnMemo = ((RenvetoSimpleSTBDevice)d).sumDevice.LoopID.ToString();
                            strRemark = ((RenvetoSimpleSTBDevice)d).sumDevice.Name;

                            // This checkbox reads curStatus byte 1 directly, without the null and
                            // length check used in the other branches.
                            bChkRemember = ((RenvetoSimpleSTBDevice)d).curStatus[1] == 248;
                        }

                        else if (d is RenvetoSimpleSensors)
                        {
                            dgvtxtStatus.ReadOnly = true;
                            dgvtxtChn.ReadOnly = false;

                            strStatus = "N/A";
                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Device.png"));

                            // Sensors that reach this branch show each sensor's subnet and device
                            // IDs, but the channel cell keeps the loop counter i.
                            strSubNetID = ((RenvetoSimpleSensors)d).sumSensors[i - 1].subnetID.ToString();
                            strDeviceID = ((RenvetoSimpleSensors)d).sumSensors[i - 1].deviceID.ToString();
                            strRemark = ((RenvetoSimpleSensors)d).sumSensors[i - 1].remark;
                        }

                        else if (d is RenvetoSimpleFan)
                        {
                            dgvtxtStatus.Visible = true;
                            

                            // The status column header for fans comes from key 99948. The section
                            // is spelled "public" here, while most other lookups use "Public".
                            dgvtxtStatus.HeaderText = CsConst.mstrINIDefault.IniReadValue("public", "99948", "");

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Fan.png"));

                            strRemark = ((RenvetoSimpleFan)d).sumFans[i - 1].remark;
                            // For fans, the status cell shows the channel's GearsCount.
                            strStatus = ((RenvetoSimpleFan)d).sumFans[i - 1].GearsCount.ToString();

                            if (((RenvetoSimpleFan)d).sumFans[i - 1].curStatus == null || ((RenvetoSimpleFan)d).sumFans[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleFan)d).sumFans[i - 1].curStatus[1] == 248;
                        }
                        else if (d.bigType == 19)
                        {
                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "FreshAir.png"));


                            strRemark = ((RenvetoSimpleFreshAir)d).sumFreshAirs[i - 1].remark;
                            

                            if (((RenvetoSimpleFreshAir)d).sumFreshAirs[i - 1].curStatus == null ||
                                    ((RenvetoSimpleFreshAir)d).sumFreshAirs[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleFreshAir)d).sumFreshAirs[i - 1].curStatus[1] == 248;

                            strChnMemo = ((RenvetoSimpleFreshAir)d).sumFreshAirs[i - 1].id.ToString();
                        }

                        else if (d.bigType == 20)
                        {
                            dgvtxtStatus.Visible = false;

                            imgSetting = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Thermostatic Mixer.png"));


                            strRemark = ((RenvetoSimpleThermostaticMixer)d).sumThermostaticMixer[i - 1].remark;
                            // For the mixer, the status is curStatus byte 0 shown as a number. It
                            // is read before the null and length check below.
                            strStatus = ((RenvetoSimpleThermostaticMixer)d).sumThermostaticMixer[i - 1].curStatus[0].ToString();



                            if (((RenvetoSimpleThermostaticMixer)d).sumThermostaticMixer[i - 1].curStatus == null ||
                                    ((RenvetoSimpleThermostaticMixer)d).sumThermostaticMixer[i - 1].curStatus.Length < 2)
                                bChkRemember = false;
                            else
                                bChkRemember = ((RenvetoSimpleThermostaticMixer)d).sumThermostaticMixer[i - 1].curStatus[1] == 248;
                        }

                        // Rows at this level carry a sixteenth value, the light icon path. The
                        // top-level and deeper levels add only fifteen.
                        object[] o = {
                                         imgSetting, dgvCMD.RowCount + 1, strSubNetID, strDeviceID, strChnMemo, 
                                         strStatus.ToString(), strRemark, bChkRemember, strIconSelectType, 
                                         strOff, strOn,
                                         strPressReadStatusSubnet, strPressReadStatusDevice, strPressReadStatusLoop, 
                                         Properties.Resources.delete, 
                                         strIconTypePath
                                     };

                        dgvCMD.Rows.Add(o);
                    }
                }
                else if (NodeLevel == 2)
                {
                    // At the third tree depth, the device comes from the parent node's index, and
                    // the selected node's own index picks one entry of sumSecurityModels. Only
                    // security-model devices produce a row.
                    RenvetoDevice d = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Parent.Index];
                    //安防模块SC05
                    if (d is RenvetoSimpleSecurityModel)
                    {
                        // Subnet, device and status cells are locked, because this single row
                        // describes one security area of the device.
                        dgvtxtSub.ReadOnly = true;
                        dgvtxtDev.ReadOnly = true;
                        dgvtxtStatus.ReadOnly = true;

                        System.Drawing.Image imgSetting = System.Drawing.Image.FromFile(
                            System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Device.png"));

                        RenvetoSimpleSecurityModel d3 = (RenvetoSimpleSecurityModel)d;

                        bool bChkRemember = false;

                        string strStatus = "N/A"; string strRemark = "";
                        string strIconSelectType = cbIconType.Items[0].ToString();
                        string strOff = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");

                        string strOn = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");

                        if (d3.sumSecurityModels[tvAll.SelectedNode.Index].curStatus == null || d3.sumSecurityModels[tvAll.SelectedNode.Index].curStatus.Length < 2)
                            bChkRemember = false;
                        else
                            bChkRemember = d3.sumSecurityModels[tvAll.SelectedNode.Index].curStatus[1] == 248;

                        // The channel cell shows the area's id. Subnet and device come from the
                        // security device itself.
                        object[] o = {
                                         imgSetting, dgvCMD.RowCount + 1, d3.subnetID.ToString(), d3.deviceID.ToString(), 
                                         d3.sumSecurityModels[tvAll.SelectedNode.Index].id.ToString(),
                                         strStatus, d3.sumSecurityModels[tvAll.SelectedNode.Index].remark, bChkRemember,
                                         strIconSelectType, strOff, strOn,
                                         strPressReadStatusSubnet, strPressReadStatusDevice, strPressReadStatusLoop,
                                         Properties.Resources.delete
                                     };

                        dgvCMD.Rows.Add(o);
                    }
                }
                else if (NodeLevel == 3)
                {
                    // At the fourth depth, the grandparent picks the device and the parent picks
                    // the security area. The grid then lists that area's dry contacts, one row
                    // each.
                    RenvetoDevice d = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Parent.Parent.Index];

                    if (d.bigType == 10)
                    {
                        dgvtxtIndex.Visible = true;

                        System.Drawing.Image imgSetting =
                            System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Icon", "iLife", "Device.png"));

                        // bigType 10 is assumed to be a RenvetoSimpleSecurityModel. Any other
                        // class makes the cast throw, and the outer catch ends the method.
                        RenvetoSimpleSecurityModel d3 = (RenvetoSimpleSecurityModel)d;
                        if (d3.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact != null && d3.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact.Count > 0)
                        {
                            dgvtxtChn.ReadOnly = false;

                            for (int i = 0; i < d3.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact.Count; i++)
                            {
                                BasicRenvetoSimpleSecurityModelDrycontact dryContact = d3.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[i];

                                bool bChkRemember = false;

                                string strIconSelectType = cbIconType.Items[0].ToString();
                                string strOff = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");

                                string strOn = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");

                                string strDiyType = cbSecurity.Items[0].ToString();
                                // SensorType selects an item of cbSecurity when it is within
                                // range, and item 0 otherwise. The result is shown in the status
                                // column.
                                if (dryContact.myDryContact.SensorType < cbSecurity.Items.Count)
                                strDiyType = cbSecurity.Items[dryContact.myDryContact.SensorType].ToString();

                                if (dryContact.curStatus == null || dryContact.curStatus.Length < 2)
                                    bChkRemember = false;
                                else
                                    bChkRemember = dryContact.curStatus[1] == 248;

                                string strRemark = dryContact.myDryContact.Name.ToString();

                                // The second cell here holds the contact's IndexOfScurity, not a
                                // running row number as at the other levels.
                                object[] o = {
                                         imgSetting, dryContact.myDryContact.IndexOfScurity.ToString(),
                                         dryContact.myDryContact.SubnetID.ToString(),
                                         dryContact.myDryContact.DeviceID.ToString(), dryContact.myDryContact.LoopID.ToString(),
                                         strDiyType, strRemark, bChkRemember,
                                         strIconSelectType, strOff, strOn,
                                         strPressReadStatusSubnet, strPressReadStatusDevice, strPressReadStatusLoop,
                                         Properties.Resources.delete
                                     };

                                dgvCMD.Rows.Add(o);

                            }

                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are only written to debug output. The user sees just the rows added
                // before the failure.
                Debug.WriteLine(exc.ToString());
            }
        }
        
        /// <summary>
        /// A checkbox edit in a DataGridView is not committed until the cell loses focus.
        /// Committing as soon as the cell turns dirty makes the new value take effect immediately.
        /// </summary>
        private void dgvCMD_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvCMD.IsCurrentCellDirty)
            {
                dgvCMD.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 加房间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddRoom_Click(object sender, EventArgs e)
        {
            try
            {
                // When there is no project yet, a new ProjectInformation is created here. It is
                // only stored into myProjectList further down.
                ProjectInformation pi = null;
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    myProjectList = new List<ProjectInformation>();
                    pi = new ProjectInformation();
                }
                else
                {
                    pi = myProjectList[0];
                }

                if (pi.RoomsList == null)
                    pi.RoomsList = new List<RoomInformation>();

                RoomInformation ri = new RoomInformation();

                // The room number is one more than the current room count. For example, with two
                // rooms the new room gets id 3 and the name prefix followed by "3".
                ri.sRoomName = CsConst.mstrINIDefault.IniReadValue("OfflineExcelHeader", "00001", "") + (pi.RoomsList.Count + 1);
                ri.iRoomId = pi.RoomsList.Count + 1;

                // The room is added before the tree-node text is built, so the Count used there
                // already includes the new room and gives the same number as the name.
                pi.RoomsList.Add(ri);

                // An empty scene list is created as well, so code that later reads the project
                // finds a non-null ScenesList.
                if (pi.ScenesList == null)
                    pi.ScenesList = new List<ControlTemplates>();

                // If the project was created above, myProjectList is already a new empty list. The
                // project is then added as its only entry; otherwise the first entry is
                // overwritten with the same object.
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    myProjectList = new List<ProjectInformation>();
                    myProjectList.Add(pi);
                }
                else
                {
                    myProjectList[0] = pi;
                }

                TreeNode tn = new TreeNode();
                tn.Text = CsConst.mstrINIDefault.IniReadValue("OfflineExcelHeader", "00001", "") + pi.RoomsList.Count;
                // The node's Tag holds the room id, not the list index. Ids start at 1.
                tn.Tag = ri.iRoomId;
                tn.ImageIndex = 0; tn.SelectedImageIndex = 0;

                tvAll.Nodes.Add(tn);
            }
            catch
            {
                // Any exception while adding a room is ignored silently, with nothing shown to the
                // user.
                return;
            }
        }

        /// <summary>
        /// [4]发送包, 无,灯/窗帘/场景/温控/编写讯息/独立设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtbox4_TextChanged(object sender, EventArgs e)
        {
            // Nothing is written unless dgvListA has a current row.
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0)
                return;
            if (dgvListA.RowCount <= 0) return;

            int iListARowCount = dgvListA.CurrentRow.Index;
            string strTxtboxt = txtbox4.Text;

            // The grid shows values with a unit in parentheses. Anything from the first "(" onward
            // is dropped so that only the number is validated.
            if (strTxtboxt.Contains("("))
                strTxtboxt = strTxtboxt.Split('(')[0].ToString();

            if (txtbox4.TextLength > 0)
            {
                // Which range applies depends on whether cbControlType shows the text of
                // TargetType key 00019 or key 00021. Values are limited to 0–255 or 0–100, and the
                // result goes into column 7 with the matching unit text from key 99644 or 99640.
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019", ""))
                {
                    // Assigning the text box's Text from inside its own TextChanged handler raises
                    // TextChanged again whenever the new value differs from the old one.
                    this.txtbox4.Text = HDLPF.IsNumStringMode(strTxtboxt, 0, 255);
                    dgvListA[7, iListARowCount].Value = this.txtbox4.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99644", "") + ")";
                }
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021", ""))
                {
                    this.txtbox4.Text = HDLPF.IsNumStringMode(strTxtboxt, 0, 100);
                    dgvListA[7, iListARowCount].Value = this.txtbox4.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99640", "") + ")";
                }


                // The caret is moved to the end, because rewriting Text would otherwise leave it
                // at the start while the user types.
                txtbox4.SelectionStart = txtbox4.Text.Length;
            }

            // Other rows are only updated when at least one row of dgvListA is selected.
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;

            {
                string strSendContext = dgvListA[7, iListARowCount].Value?.ToString();
                if (strSendContext == null) strSendContext = "N/A";

                // The multi-row update runs only while txtbox4 has focus, so changes made by code
                // rather than by typing do not spread to the selected rows.
                if (txtbox4.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(strSendContext, 7, dgvListA);
            }
        }

        /// <summary>
        /// Works like the txtbox4 handler, but for column 6: the ir control's text plus the unit
        /// text from key 99833 is written to the current row.
        /// </summary>
        private void ir_UserControlValueChanged(object sender, NewIRKeyID.TextChangeEventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;

            int iListARowCount = dgvListA.CurrentRow.Index;

            string strEPort = ir.Text;
            // Nothing is written while the ir control is hidden.
            if (ir.Visible)
            {
                dgvListA[6, iListARowCount].Value = strEPort + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99833", "") + ")";

                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;

                {
                    string strSendContext = dgvListA[6, iListARowCount].Value?.ToString();
                    if (strSendContext == null) strSendContext = "N/A";

                    // The multi-row update is tied to the focus of the control's toolStrip1, not
                    // the ir control itself. Changes are only spread to the selected rows while
                    // that strip has focus.
                    if (ir.toolStrip1.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(strSendContext, 6, dgvListA);
                }
            }

        }
    }
}
