/*
 * Builds the screens of a touch-panel settings form. One part is a read-only master/detail grid of
 * online devices and their channels, filtered by a category number. There is also a side menu of
 * sections that can be collapsed, a set of helpers that each show one editing panel and hide the
 * others, and a scene list. Clicking a scene loads its targets for the chosen cycle from
 * myAdTouchPanle.objects[ObjectIndex]. LoadSceneList must run first with that object's scene list,
 * so that each item's ItemIndex matches a scene index, and TargetsViewTmp must exist before a
 * scene is clicked. Rows of the channel grid can be dragged out by their row header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace ZalteRo
{
public partial class FrmADTouchPanle : Form
    {
       /// <summary>
       /// Rebuilds the device grid for one category. 0 is dimmers plus the DMX types that have a
       /// sequence per area, 1 relays, 2 the other DMX types, 3 audio boxes, 4 curtains, 5 dry
       /// contacts, 6 normal, DLP and EnviroNew panels, 7 HVAC and 8 floor heating. 19 takes every
       /// type found in none of those lists nor in the gateway list. Any other number matches no
       /// device and gives empty tables.
       /// </summary>
       private void LoadUserDatagridView(int intType)
        {
            try
            {
                RENVETOSysPF.DisposePanel(P10);
                List<DeviceCommon> DevicesList = new List<DeviceCommon>();
                List<CommonChannelParmam> ChannelsList = new List<CommonChannelParmam>();
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();

                DataTable cdt = new DataTable();
                // Each online device is tested once; the first else-if whose list contains its
                // type and whose category equals intType decides.
                for (int i = 0; i < CsConst.myOnlines.Count;i++ )
                {
                    DevOnLine Olist = CsConst.myOnlines[i];
                  
                    Boolean isAdd = false;
                    //调光模块
                    if ((DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(Olist.DeviceType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(Olist.DeviceType)) && intType == 0)
                        isAdd = true;
                    else if(RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(Olist.DeviceType) && intType == 1)
                        isAdd = true;
                    else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(Olist.DeviceType) && !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(Olist.DeviceType) && intType == 2)
                        isAdd = true;
                    else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(Olist.DeviceType) && intType == 3)
                        isAdd = true;
                    else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(Olist.DeviceType) && intType == 4)
                        isAdd = true;
                    else if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(Olist.DeviceType) && intType == 5)
                        isAdd = true;
                    else if ((NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(Olist.DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(Olist.DeviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(Olist.DeviceType)) && intType == 6)
                        isAdd = true;
                    //HVAC
                    else if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(Olist.DeviceType) && intType == 7)
                        isAdd = true;
                    //地暖
                    else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(Olist.DeviceType) && intType == 8)
                        isAdd = true;
                    else if (intType == 19 && !DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(Olist.DeviceType)
                        && !RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(Olist.DeviceType)
                        && !DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(Olist.DeviceType)
                        && !AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(Olist.DeviceType)
                        && !CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(Olist.DeviceType)
                        && !MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(Olist.DeviceType)
                        && !NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(Olist.DeviceType)
                        && !DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(Olist.DeviceType)
                        && !AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList.Contains(Olist.DeviceType)
                        && !HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(Olist.DeviceType)
                        && !FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(Olist.DeviceType)
                        && !EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(Olist.DeviceType)
                        )
                        isAdd = true;
               
                    if (!isAdd)
                    {
                        continue;
                    }
                    if (isAdd)
                    {
                        // The device row copies the online entry's fields; DeviceIndex (from
                        // intDIndex) is the key its channel rows are joined on below.
                        DeviceCommon DevicesTmp = new DeviceCommon();
                        DevicesTmp.intDeviceType = Olist.DeviceType;
                        DevicesTmp.bytSubnetID = Olist.bytSub;
                        DevicesTmp.bytDeviceID = Olist.bytDev;
                        DevicesTmp.strRemark = Olist.Remark;
                        DevicesTmp.DeviceMAC = Olist.MAC;
                        DevicesTmp.DevicestrIP = Olist.strIP;
                        DevicesTmp.strVersion = Olist.strVersion;
                        DevicesTmp.strHardware = Olist.strHardware;
                        DevicesTmp.DeviceIndex = Olist.intDIndex;
                        DevicesList.Add(DevicesTmp);


                        // Channel count for the type, used as the upper bound of the channel
                        // loops; the DLP branch scales it and the EnviroNew and audio branches
                        // ignore it.
                        int MaxValueFromPublic = DeviceTypeList.GetMaxValueFromPublicModeGroup(Olist.DeviceType);
                        #region 加载各个类别
                        //调光模块
                        if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(Olist.DeviceType)
                            || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(Olist.DeviceType)
                            || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(Olist.DeviceType) 
                            || MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(Olist.DeviceType)
                            || NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(Olist.DeviceType)
                            || FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(Olist.DeviceType)
                            )
                        {
                            // Channels are numbered from 1 up to and including the maximum, e.g. a
                            // maximum of 4 gives channels 1, 2, 3, 4; a maximum of 0 gives none.
                            for (int j = 1; j <= MaxValueFromPublic; j++)
                            {
                                CommonChannelParmam ChannelTmp = new CommonChannelParmam(Olist.intDIndex, j);
                                // Each channel is tagged with the category that was asked for, not
                                // one worked out from its own device type.
                                ChannelTmp.Type = intType;
                                ChannelsList.Add(ChannelTmp);
                            }
                       }
                        else if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(Olist.DeviceType))
                        {
                            // DLP panels get four channels per counted unit, or six for types in
                            // minColorDLPDeviceType; e.g. a maximum of 2 becomes 8 or 12 channels.
                            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(Olist.DeviceType) && !DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(Olist.DeviceType))
                                MaxValueFromPublic *= 4;
                            else if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(Olist.DeviceType))
                                MaxValueFromPublic *= 6;

                            for (int j = 1; j <= MaxValueFromPublic; j++)
                            {
                                CommonChannelParmam ChannelTmp = new CommonChannelParmam(Olist.intDIndex, j);
                                ChannelTmp.Type = intType;
                                ChannelsList.Add(ChannelTmp);
                            }
                        }
                        else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(Olist.DeviceType))
                        {
                            // EnviroNew panels always try channels 1 to 60 and keep only those
                            // whose isUnEnableChann is false after construction.
                            for (int j = 1; j <= 60; j++)
                            {
                                CommonChannelParmam ChannelTmp = new CommonChannelParmam(Olist.intDIndex, j);
                                if (!ChannelTmp.isUnEnableChann)
                                {
                                    ChannelTmp.Type = intType;
                                    ChannelsList.Add(ChannelTmp);
                                }
                            }
                        }
                        else if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(Olist.DeviceType))
                        {
                            for (int j = 1; j <= MaxValueFromPublic; j++)
                            {
                                CommonChannelParmam ChannelTmp = new CommonChannelParmam(Olist.intDIndex, j);
                                ChannelTmp.Type = intType;
                                ChannelsList.Add(ChannelTmp);
                            }
                        }
                        else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(Olist.DeviceType))
                        {
                            // An audio box gets a single channel, number 1, whatever its maximum.
                            CommonChannelParmam ChannelTmp = new CommonChannelParmam(Olist.intDIndex, 1);
                            ChannelTmp.Type = intType;
                            ChannelsList.Add(ChannelTmp);
                        }
                        #endregion
                    }
                }
                // Both lists become DataTables; the relation below needs a DeviceIndex column in
                // each, and the channel rows are built from the same intDIndex as their device
                // row.
                dt = ExcelHelp.Fill<DeviceCommon>(DevicesList);
                cdt = ExcelHelp.Fill<CommonChannelParmam>(ChannelsList);
                dt.TableName = "T1";
                cdt.TableName = "T2";
                ds.Tables.AddRange(new DataTable[] { dt, cdt });
                //建立两者间的一对多关系
                ds.Relations.Add("1", ds.Tables["T1"].Columns["DeviceIndex"], ds.Tables["T2"].Columns["DeviceIndex"], false);
                // The control gets the two-table set with its relation, so it can show the
                // channels of a device as a child grid.
                UserDatagridviewTmp = new UserDatagridview(ds, controlType.middle);
                P10.Controls.Add(UserDatagridviewTmp);
                UserDatagridviewTmp.ReadOnly = true;
                UserDatagridviewTmp.Dock = DockStyle.Fill;
                UserDatagridviewTmp.MultiSelect = false;
                UserDatagridviewTmp.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                UserDatagridviewTmp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Only the device remark and description columns stay visible, with headers taken
                // from the INI "Public" section; sorting is turned off on every column.
                for (int i = 0; i < UserDatagridviewTmp.Columns.Count; i++)
                {
                    UserDatagridviewTmp.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (UserDatagridviewTmp.Columns[i].Name != "strRemark" && UserDatagridviewTmp.Columns[i].Name != "strDescription")
                    {
                        UserDatagridviewTmp.Columns[i].Visible = false;
                    }
                    else
                    {

                        if (UserDatagridviewTmp.Columns[i].Name == "strRemark")
                            UserDatagridviewTmp.Columns[i].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "01133");

                        if (UserDatagridviewTmp.Columns[i].Name == "strDescription")
                            UserDatagridviewTmp.Columns[i].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "01134");

                    }
                }

                // The child grid is set up only if the control created one, and only the first
                // child grid is used.
                if (UserDatagridviewTmp.childView.childGrid != null && UserDatagridviewTmp.childView.childGrid.Count > 0)
                {
                    UserDatagridviewTmp.childView.childGrid[0].ReadOnly = true;
                    UserDatagridviewTmp.childView.childGrid[0].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    UserDatagridviewTmp.childView.childGrid[0].SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    // Hooking MouseDown on the child grid is what lets a channel row be dragged
                    // out of it (see childGrid_MouseDown).
                    UserDatagridviewTmp.childView.childGrid[0].MouseDown += new System.Windows.Forms.MouseEventHandler(childGrid_MouseDown);
                    for (int i = 0; i < UserDatagridviewTmp.childView.childGrid[0].Columns.Count; i++)
                    {
                        UserDatagridviewTmp.childView.childGrid[0].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;


                        // Of the channel columns, only ChannelID and ChannelRemak are shown, again
                        // with INI headers.
                        if (UserDatagridviewTmp.childView.childGrid[0].Columns[i].Name != "ChannelID" && UserDatagridviewTmp.childView.childGrid[0].Columns[i].Name != "ChannelRemak")
                        {
                            UserDatagridviewTmp.childView.childGrid[0].Columns[i].Visible = false;
                        }
                        else
                        {

                            if (UserDatagridviewTmp.childView.childGrid[0].Columns[i].Name == "ChannelID")
                                UserDatagridviewTmp.childView.childGrid[0].Columns[i].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99416");
                            if (UserDatagridviewTmp.childView.childGrid[0].Columns[i].Name == "ChannelRemak")
                                UserDatagridviewTmp.childView.childGrid[0].Columns[i].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "00009");

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only written to debug output, so the grid may be left partly
                // built or missing.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
       

        /// <summary>
        /// Starts a copy drag when the left button goes down on a row header: RowIndex &gt;= 0 with
        /// ColumnIndex &lt; 0. Clicks in cells or on column headers, where RowIndex is -1, start
        /// nothing. The payload is the whole DataGridView, so a drop target has to read the
        /// selected row from it.
        /// </summary>
        private void childGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //这个控件来获取我们点击的单元格的信息
                DataGridView.HitTestInfo hitTestInfo = ((DataGridView)sender).HitTest(e.X, e.Y);
                int i = hitTestInfo.RowIndex;
                if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex < 0)
                {
                    DataGridView DataView = (DataGridView)sender;
                    if (DataView == null)
                        return;
                    ((DataGridView)sender).DoDragDrop(DataView, DragDropEffects.Copy);
                }
            }
        }
        private void btnHide_Click(object sender, EventArgs e)
        {
            // Tag 0, or a null Tag (Convert.ToInt32 of null is 0), means expanded; Tag 1 means
            // collapsed. Any other value makes the click do nothing.
            int intBtnHideTag = Convert.ToInt32(btnHide.Tag);
            if (intBtnHideTag == 0)
            {
                btnHide.ImageIndex = 1;
                btnHide.Tag = 1;
                // Collapsed, the side panel is 35 wide and the menu labels are blanked, leaving
                // room for the icons only.
                P3.Width = 35;
                for (int i = 0; i < P7.Controls.Count; i++)
                {
                    if (P7.Controls[i] is UserZoneItem)
                    {
                        (P7.Controls[i] as UserZoneItem).lbName.Text = "";
                    }
                }
            }
            else
                if (intBtnHideTag == 1)
                {
                    btnHide.ImageIndex = 0;
                    btnHide.Tag = 0;
                    // Expanded again at width 130. Each label is read back from the INI key built
                    // the same way LoadTitle builds it, e.g. ItemIndex 5 gives key "00005".
                    P3.Width = 130;
                    for (int i = 0; i < P7.Controls.Count; i++)
                    {
                        if (P7.Controls[i] is UserZoneItem)
                        {
                            int ItemIndextmp = (P7.Controls[i] as UserZoneItem).ItemIndex;
                            (P7.Controls[i] as UserZoneItem).lbName.Text = CsConst.mstrINIDefault.IniReadValue("ADTouchPanel", "0000" + ItemIndextmp);
                        }
                    }
                 }
        }

        /// <summary>
        /// Fills the side menu P7 from INI keys "00000" onward in section "ADTouchPanel". Chengdu
        /// wall-app types read eight keys (0 to 7) and then skip indices 3 and 6, leaving six
        /// items; other types read seven keys (0 to 6) and show all of them.
        /// </summary>
        private void LoadTitle()
        {
            RENVETOSysPF.DisposePanel(P7);
            List<string> ItemList = new List<string>();
            int TotalItemNum;
            for (int i = 0; i <= 7; i++)
            {
                ItemList.Add(CsConst.mstrINIDefault.IniReadValue("ADTouchPanel", "0000" + i));
            }
            if (!ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(MyintDeviceType))
            {
                ItemList = new List<string>();
                for (int i = 0; i <= 6; i++)
                {
                    ItemList.Add(CsConst.mstrINIDefault.IniReadValue("ADTouchPanel", "0000" + i));
                }

            }            
            TotalItemNum = ItemList.Count;
           
            for (int i = 0; i < TotalItemNum; i++)
            {
                // Skipped indices leave gaps, so ItemIndex and ADPanelenumValue stay equal to the
                // key number rather than to the item's position on screen.
                if ((ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(MyintDeviceType) && ((i == 3 || i == 6)))) continue;
                UserZoneItem temp = new UserZoneItem();
                temp.lbName.Text = ItemList[i];
                temp.ADPanelenumValue = i;
                temp.Dock = DockStyle.Top;
                temp.setUserIcon(i);
                temp.ItemIndex = i;
                temp.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);

                P7.Controls.Add(temp);
                // With Dock Top, controls with a higher child index dock first. Moving each new
                // item to index 0 therefore keeps the items in the order they were added, from top
                // to bottom.
                P7.Controls.SetChildIndex(temp, 0);
            }
        }

        /// <summary>
        /// Each Set...VisibleTrue helper hides the other content panels and docks its own to fill.
        /// This one also swaps the add buttons to the device version.
        /// </summary>
        private void SetP13VisibleTrue()
        {
            pnlRoomPage.Visible = false;
            PnStyle.Visible = false;
            P21.Visible = false;
            P14.Visible = false;
            P13.Visible = true;
            P13.Dock = DockStyle.Fill;
            pnAddScene.Visible = false;
            pnAddDevice.Visible = true;
        }
        /// <summary>
        /// Shows the scene panel P14 with the scene add buttons.
        /// </summary>
        private void SetP14VisibleTrue()
        {
            PnStyle.Visible = false;
            P21.Visible = false;
            P13.Visible = false;
            P14.Visible = true;
            pnlRoomPage.Visible = false;
            P14.Dock = DockStyle.Fill;
            pnAddScene.Visible = true;
            pnAddDevice.Visible = false;
            // Australia panel types also hide pnAdd; none of these helpers sets it visible again.
            if (ADTouchPanleDeviceType.RENVETOAustraliaPanelDeviceType.Contains(MyintDeviceType))
                pnAdd.Visible = false;

        }
        /// <summary>
        /// This helper and the next two do not touch pnAddScene or pnAddDevice, which keep whatever
        /// state the last P13/P14 switch left.
        /// </summary>
        private void SetP21VisibleTrue()
        {
            PnStyle.Visible = false;
            P13.Visible = false;
            P14.Visible = false;
            pnlRoomPage.Visible = false;
            P21.Dock = DockStyle.Fill;
            P21.Visible = true;
        }


        private void SetPnlRoomPageVisibleTrue()
        {
            PnStyle.Visible = false;
            P13.Visible = false;
            P14.Visible = false;
            P21.Visible = false;
            pnlRoomPage.Dock = DockStyle.Fill;
            pnlRoomPage.Visible = true;
        }

        /// <summary>
        /// Despite its name, this shows PnStyle, not a panel called P23.
        /// </summary>
        private void SetP23VisibleTrue()
        {
            pnlRoomPage.Visible = false;
            P13.Visible = false;
            P14.Visible = false;
            P21.Visible = false;
            PnStyle.Dock = DockStyle.Fill;
            PnStyle.Visible = true;
        }

        /// <summary>
        /// Clears the scene menu and any rows in the target grid, then adds one item per scene with
        /// ItemIndex equal to its list position. A null or empty list leaves the menu empty.
        /// </summary>
        private void LoadSceneList(List<AdTouchPanle.SceneParam> SceneList)
        {
            RENVETOSysPF.DisposePanel(pSceneList);
            if (TargetsViewTmp != null && TargetsViewTmp.dgvTarget != null)
                TargetsViewTmp.dgvTarget.Rows.Clear();

            
            if (SceneList != null && SceneList.Count > 0)
            {
                for (int i = 0; i < SceneList.Count; i++)
                {
                    UserZoneItem temp = new UserZoneItem();
                    temp.Height = 25;
                    temp.lbName.Text = SceneList[i].remark;
                    if (ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(MyintDeviceType))
                    {
                        // Chengdu wall-app types show "remark(English remark)";
                        // Scenetemp_UserControlClick relies on this format when it splits on '('.
                        temp.lbName.Text = SceneList[i].remark+"("+SceneList[i].SceneEnglishremark+")";
                    }
                    if (ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(MyintDeviceType) || ADTouchPanleDeviceType.RENVETOStanderVersionWithImangeDeviceType.Contains(MyintDeviceType))
                    {
                        // This runs once per scene, so after the loop the image combo shows the
                        // last scene's image. An image index outside the combo's item range makes
                        // SelectedIndex throw.
                        cbimageSelcet.SelectedIndex = (int)SceneList[i].SceneImageIndex ;
                        cbimageSelcet_SelectedIndexChanged(null, null);
                    }

                    temp.Dock = DockStyle.Top;

                    temp.ItemIndex = i;
                    temp.UserControlClick += new UserZoneItem.EventHandler(Scenetemp_UserControlClick);
                    pSceneList.Controls.Add(temp);
                    // Same ordering trick as LoadTitle: the first scene ends up at the top.
                    pSceneList.Controls.SetChildIndex(temp, 0);
                }
            }
        }

        private void Scenetemp_UserControlClick(object sender, EventArgs e)
        {
           
            // isLoadScene is true only while the selected scene's data is pushed into the
            // controls, and is set back to false at the end.
            isLoadScene = true;
            if (ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(MyintDeviceType))
            {
                // Keeps the text before the first '(' to recover the plain remark, e.g.
                // "Movie(Film)" gives "Movie".
                txtScene.Text = (sender as UserZoneItem).lbName.Text.Split('(')[0].ToString();
            }
            else
            {
                txtScene.Text = (sender as UserZoneItem).lbName.Text;
            }
            TargetsViewTmp.dgvTarget.Rows.Clear();
            // ItemIndex matches the scene's position only if LoadSceneList was given
            // myAdTouchPanle.objects[ObjectIndex].scene.
            CurrentSlectSceneIndex = (sender as UserZoneItem).ItemIndex;
            TxtSceneEnglishRemark.Text = myAdTouchPanle.objects[ObjectIndex].scene[CurrentSlectSceneIndex].SceneEnglishremark;
            if (ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(MyintDeviceType) || ADTouchPanleDeviceType.RENVETOStanderVersionWithImangeDeviceType.Contains(MyintDeviceType))
            {
                cbimageSelcet.SelectedIndex = (int)myAdTouchPanle.objects[ObjectIndex].scene[CurrentSlectSceneIndex].SceneImageIndex;
                cbimageSelcet_SelectedIndexChanged(null, null);
            }
            // With no cycle chosen, cycle 0 is selected, because Targets is indexed by the cycle
            // number below.
            if (cbCycle.SelectedIndex == -1)
                cbCycle.SelectedIndex = 0;
            iSelectedCycleId  = cbCycle.SelectedIndex;

            // A missing target list for this cycle is replaced with an empty one, so the loop
            // below and later edits always have a list to work with.
            if (myAdTouchPanle.objects[ObjectIndex].scene[(sender as UserZoneItem).ItemIndex].Targets[iSelectedCycleId] == null)
            {
                myAdTouchPanle.objects[ObjectIndex].scene[(sender as UserZoneItem).ItemIndex].Targets[iSelectedCycleId] = new List<UVCMD.ControlTargets>();
            }

            for (int i = 0; i < myAdTouchPanle.objects[ObjectIndex].scene[(sender as UserZoneItem).ItemIndex].Targets[iSelectedCycleId].Count; i++)
            {
                // Each stored target becomes one row in the target grid, in stored order.
                DisplayCMDToDataGrid(myAdTouchPanle.objects[ObjectIndex].scene[(sender as UserZoneItem).ItemIndex].Targets[iSelectedCycleId][i]);
            }

            //目标不需要显示
            TargetsViewTmp.setAllControlVisible(false);
  
           isLoadScene = false;
        }

        //获取用户是否选中了控制场景
        private bool checkChooseSecne()
        {
                bool isChoose = false;
                for (int i = 0; i < pSceneList.Controls.Count; i++)
                {
                    if (pSceneList.Controls[i] is UserZoneItem && (pSceneList.Controls[i] as UserZoneItem).isClicked)
                    {
                        isChoose = true;
                        break;
                    }
                }
                if (!isChoose)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99278"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                return isChoose;
        }
    }
}
