/*
 * Lays out part of the form in designer style: sleep-period pickers, dry-contact settings,
 * room-status and recovery grids, logic-table buttons, IR code and learner tabs, and status-strip
 * labels, each wired to its event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using ValdaRix;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class frmHotelRCU2nd : Form
    {
        #region Codes

        #region InitializeComponent

        /// <summary>
        /// Only sets properties and wires events. chkbIgnore1 and chkbIgnore2 share one
        /// CheckedChanged handler, and the logic-table buttons carry the Tag strings 0, 1, 3 and 4.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHotelRCU2nd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle91 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle92 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle93 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle94 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle95 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chkbIgnore2.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore1
            // 
            this.cbIgnore1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore1.FormattingEnabled = true;
            this.cbIgnore1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbIgnore1.Location = new System.Drawing.Point(107, 87);
            this.cbIgnore1.Name = "cbIgnore1";
            this.cbIgnore1.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore1.TabIndex = 181;
            this.cbIgnore1.SelectedIndexChanged += new System.EventHandler(this.cbIgnore1_SelectedIndexChanged);
            // 
            // chkbIgnore1
            // 
            this.chkbIgnore1.AutoSize = true;
            this.chkbIgnore1.Location = new System.Drawing.Point(30, 89);
            this.chkbIgnore1.Name = "chkbIgnore1";
            this.chkbIgnore1.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore1.TabIndex = 180;
            this.chkbIgnore1.Text = "1 Enable";
            this.chkbIgnore1.UseVisualStyleBackColor = true;
            this.chkbIgnore1.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // numSleepEndMinute
            // 
            this.numSleepEndMinute.Location = new System.Drawing.Point(372, 40);
            this.numSleepEndMinute.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numSleepEndMinute.Name = "numSleepEndMinute";
            this.numSleepEndMinute.Size = new System.Drawing.Size(44, 24);
            this.numSleepEndMinute.TabIndex = 175;
            this.numSleepEndMinute.ValueChanged += new System.EventHandler(this.numSleepEndMinute_ValueChanged);
            // 
            // numSleepEndHour
            // 
            this.numSleepEndHour.Location = new System.Drawing.Point(322, 40);
            this.numSleepEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numSleepEndHour.Name = "numSleepEndHour";
            this.numSleepEndHour.Size = new System.Drawing.Size(44, 24);
            this.numSleepEndHour.TabIndex = 174;
            this.numSleepEndHour.ValueChanged += new System.EventHandler(this.numSleepEndHour_ValueChanged);
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(363, 44);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(12, 17);
            this.label127.TabIndex = 176;
            this.label127.Text = ":";
            // 
            // numSleepStartMinute
            // 
            this.numSleepStartMinute.Location = new System.Drawing.Point(267, 40);
            this.numSleepStartMinute.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numSleepStartMinute.Name = "numSleepStartMinute";
            this.numSleepStartMinute.Size = new System.Drawing.Size(44, 24);
            this.numSleepStartMinute.TabIndex = 172;
            this.numSleepStartMinute.ValueChanged += new System.EventHandler(this.numSleepStartMinute_ValueChanged);
            // 
            // numSleepStartHour
            // 
            this.numSleepStartHour.Location = new System.Drawing.Point(217, 40);
            this.numSleepStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numSleepStartHour.Name = "numSleepStartHour";
            this.numSleepStartHour.Size = new System.Drawing.Size(44, 24);
            this.numSleepStartHour.TabIndex = 170;
            this.numSleepStartHour.ValueChanged += new System.EventHandler(this.numSleepStartHour_ValueChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(211, 16);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(151, 17);
            this.label50.TabIndex = 169;
            this.label50.Text = "Start To End sleep period:";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(258, 44);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(12, 17);
            this.label126.TabIndex = 173;
            this.label126.Text = ":";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(311, 43);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(12, 17);
            this.label125.TabIndex = 171;
            this.label125.Text = "-";
            // 
            // plLogic3
            // 
            this.plLogic3.Controls.Add(this.label24);
            this.plLogic3.Controls.Add(this.rbExecuteSceneMasterSwitch);
            this.plLogic3.Controls.Add(this.rbRevertStatusMasterSwitch);
            this.plLogic3.Controls.Add(this.label23);
            this.plLogic3.Controls.Add(this.cbMasterSwitchDryContact4);
            this.plLogic3.Controls.Add(this.chkbMasterSwitchDryContact4);
            this.plLogic3.Controls.Add(this.cbMasterSwitchDryContact3);
            this.plLogic3.Controls.Add(this.chkbMasterSwitchDryContact3);
            this.plLogic3.Controls.Add(this.cbMasterSwitchDryContact2);
            this.plLogic3.Controls.Add(this.chkbMasterSwitchDryContact2);
            this.plLogic3.Controls.Add(this.cbMasterSwitchDryContact1);
            this.plLogic3.Controls.Add(this.chkbMasterSwitchDryContact1);
            this.plLogic3.Dock = System.Windows.Forms.DockStyle.Top;
            this.plLogic3.Location = new System.Drawing.Point(0, 115);
            this.plLogic3.Name = "plLogic3";
            this.plLogic3.Size = new System.Drawing.Size(420, 171);
            this.plLogic3.TabIndex = 23;
            this.plLogic3.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(26, 97);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(130, 17);
            this.label24.TabIndex = 216;
            this.label24.Text = "Home Recovery Type:";
            // 
            // rbExecuteSceneMasterSwitch
            // 
            this.rbExecuteSceneMasterSwitch.AutoSize = true;
            this.rbExecuteSceneMasterSwitch.Location = new System.Drawing.Point(33, 142);
            this.rbExecuteSceneMasterSwitch.Name = "rbExecuteSceneMasterSwitch";
            this.rbExecuteSceneMasterSwitch.Size = new System.Drawing.Size(158, 21);
            this.rbExecuteSceneMasterSwitch.TabIndex = 215;
            this.rbExecuteSceneMasterSwitch.TabStop = true;
            this.rbExecuteSceneMasterSwitch.Text = "Execute specified scene";
            this.rbExecuteSceneMasterSwitch.UseVisualStyleBackColor = true;
            // 
            // rbRevertStatusMasterSwitch
            // 
            this.rbRevertStatusMasterSwitch.AutoSize = true;
            this.rbRevertStatusMasterSwitch.Location = new System.Drawing.Point(33, 122);
            this.rbRevertStatusMasterSwitch.Name = "rbRevertStatusMasterSwitch";
            this.rbRevertStatusMasterSwitch.Size = new System.Drawing.Size(271, 21);
            this.rbRevertStatusMasterSwitch.TabIndex = 214;
            this.rbRevertStatusMasterSwitch.TabStop = true;
            this.rbRevertStatusMasterSwitch.Text = "Revert to the last device status before close";
            this.rbRevertStatusMasterSwitch.UseVisualStyleBackColor = true;
            this.rbRevertStatusMasterSwitch.CheckedChanged += new System.EventHandler(this.rbRevertStatusMasterSwitch_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(26, 10);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(121, 17);
            this.label23.TabIndex = 213;
            this.label23.Text = "Dry Contact Setting:";
            // 
            // cbMasterSwitchDryContact4
            // 
            this.cbMasterSwitchDryContact4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMasterSwitchDryContact4.FormattingEnabled = true;
            this.cbMasterSwitchDryContact4.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbMasterSwitchDryContact4.Location = new System.Drawing.Point(304, 64);
            this.cbMasterSwitchDryContact4.Name = "cbMasterSwitchDryContact4";
            this.cbMasterSwitchDryContact4.Size = new System.Drawing.Size(115, 23);
            this.cbMasterSwitchDryContact4.TabIndex = 212;
            this.cbMasterSwitchDryContact4.DropDown += new System.EventHandler(this.cbMasterSwitchDryContact4_DropDown);
            this.cbMasterSwitchDryContact4.SelectedIndexChanged += new System.EventHandler(this.cbMasterSwitchDryContact4_SelectedIndexChanged);
            // 
            // chkbMasterSwitchDryContact4
            // 
            this.chkbMasterSwitchDryContact4.AutoSize = true;
            this.chkbMasterSwitchDryContact4.Location = new System.Drawing.Point(227, 66);
            this.chkbMasterSwitchDryContact4.Name = "chkbMasterSwitchDryContact4";
            this.chkbMasterSwitchDryContact4.Size = new System.Drawing.Size(75, 21);
            this.chkbMasterSwitchDryContact4.TabIndex = 211;
            this.chkbMasterSwitchDryContact4.Text = "4 Enable";
            this.chkbMasterSwitchDryContact4.UseVisualStyleBackColor = true;
            this.chkbMasterSwitchDryContact4.CheckedChanged += new System.EventHandler(this.chkbMasterSwitchDryContact4_CheckedChanged);
            // 
            // cbMasterSwitchDryContact3
            // 
            this.cbMasterSwitchDryContact3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMasterSwitchDryContact3.FormattingEnabled = true;
            this.cbMasterSwitchDryContact3.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbMasterSwitchDryContact3.Location = new System.Drawing.Point(97, 65);
            this.cbMasterSwitchDryContact3.Name = "cbMasterSwitchDryContact3";
            this.cbMasterSwitchDryContact3.Size = new System.Drawing.Size(115, 23);
            this.cbMasterSwitchDryContact3.TabIndex = 210;
            this.cbMasterSwitchDryContact3.DropDown += new System.EventHandler(this.cbMasterSwitchDryContact3_DropDown);
            this.cbMasterSwitchDryContact3.SelectedIndexChanged += new System.EventHandler(this.cbMasterSwitchDryContact3_SelectedIndexChanged);
            // 
            // chkbMasterSwitchDryContact3
            // 
            this.chkbMasterSwitchDryContact3.AutoSize = true;
            this.chkbMasterSwitchDryContact3.Location = new System.Drawing.Point(20, 67);
            this.chkbMasterSwitchDryContact3.Name = "chkbMasterSwitchDryContact3";
            this.chkbMasterSwitchDryContact3.Size = new System.Drawing.Size(75, 21);
            this.chkbMasterSwitchDryContact3.TabIndex = 209;
            this.chkbMasterSwitchDryContact3.Text = "3 Enable";
            this.chkbMasterSwitchDryContact3.UseVisualStyleBackColor = true;
            this.chkbMasterSwitchDryContact3.CheckedChanged += new System.EventHandler(this.chkbMasterSwitchDryContact3_CheckedChanged);
            // 
            // cbMasterSwitchDryContact2
            // 
            this.cbMasterSwitchDryContact2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMasterSwitchDryContact2.FormattingEnabled = true;
            this.cbMasterSwitchDryContact2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbMasterSwitchDryContact2.Location = new System.Drawing.Point(304, 35);
            this.cbMasterSwitchDryContact2.Name = "cbMasterSwitchDryContact2";
            this.cbMasterSwitchDryContact2.Size = new System.Drawing.Size(115, 23);
            this.cbMasterSwitchDryContact2.TabIndex = 208;
            this.cbMasterSwitchDryContact2.DropDown += new System.EventHandler(this.cbMasterSwitchDryContact2_DropDown);
            this.cbMasterSwitchDryContact2.SelectedIndexChanged += new System.EventHandler(this.cbMasterSwitchDryContact2_SelectedIndexChanged);
            // 
            // chkbMasterSwitchDryContact2
            // 
            this.chkbMasterSwitchDryContact2.AutoSize = true;
            this.chkbMasterSwitchDryContact2.Location = new System.Drawing.Point(227, 37);
            this.chkbMasterSwitchDryContact2.Name = "chkbMasterSwitchDryContact2";
            this.chkbMasterSwitchDryContact2.Size = new System.Drawing.Size(75, 21);
            this.chkbMasterSwitchDryContact2.TabIndex = 207;
            this.chkbMasterSwitchDryContact2.Text = "2 Enable";
            this.chkbMasterSwitchDryContact2.UseVisualStyleBackColor = true;
            this.chkbMasterSwitchDryContact2.CheckedChanged += new System.EventHandler(this.chkbMasterSwitchDryContact2_CheckedChanged);
            // 
            // cbMasterSwitchDryContact1
            // 
            this.cbMasterSwitchDryContact1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMasterSwitchDryContact1.FormattingEnabled = true;
            this.cbMasterSwitchDryContact1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbMasterSwitchDryContact1.Location = new System.Drawing.Point(97, 36);
            this.cbMasterSwitchDryContact1.Name = "cbMasterSwitchDryContact1";
            this.cbMasterSwitchDryContact1.Size = new System.Drawing.Size(115, 23);
            this.cbMasterSwitchDryContact1.TabIndex = 206;
            this.cbMasterSwitchDryContact1.DropDown += new System.EventHandler(this.cbMasterSwitchDryContact1_DropDown);
            this.cbMasterSwitchDryContact1.SelectedIndexChanged += new System.EventHandler(this.cbMasterSwitchDryContact1_SelectedIndexChanged);
            // 
            // chkbMasterSwitchDryContact1
            // 
            this.chkbMasterSwitchDryContact1.AutoSize = true;
            this.chkbMasterSwitchDryContact1.Location = new System.Drawing.Point(20, 38);
            this.chkbMasterSwitchDryContact1.Name = "chkbMasterSwitchDryContact1";
            this.chkbMasterSwitchDryContact1.Size = new System.Drawing.Size(75, 21);
            this.chkbMasterSwitchDryContact1.TabIndex = 205;
            this.chkbMasterSwitchDryContact1.Text = "1 Enable";
            this.chkbMasterSwitchDryContact1.UseVisualStyleBackColor = true;
            this.chkbMasterSwitchDryContact1.CheckedChanged += new System.EventHandler(this.chkbMasterSwitchDryContact1_CheckedChanged);
            // 
            // plLogicHomeRecovery
            // 
            this.plLogicHomeRecovery.Controls.Add(this.label27);
            this.plLogicHomeRecovery.Controls.Add(this.rbExecuteScene);
            this.plLogicHomeRecovery.Controls.Add(this.rbRevertStatus);
            this.plLogicHomeRecovery.Dock = System.Windows.Forms.DockStyle.Top;
            this.plLogicHomeRecovery.Location = new System.Drawing.Point(0, 45);
            this.plLogicHomeRecovery.Name = "plLogicHomeRecovery";
            this.plLogicHomeRecovery.Size = new System.Drawing.Size(420, 70);
            this.plLogicHomeRecovery.TabIndex = 24;
            this.plLogicHomeRecovery.Visible = false;
            this.plLogicHomeRecovery.Paint += new System.Windows.Forms.PaintEventHandler(this.plLogicHomeRecovery_Paint);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(26, 3);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(130, 17);
            this.label27.TabIndex = 162;
            this.label27.Text = "Home Recovery Type:";
            // 
            // rbExecuteScene
            // 
            this.rbExecuteScene.AutoSize = true;
            this.rbExecuteScene.Location = new System.Drawing.Point(33, 43);
            this.rbExecuteScene.Name = "rbExecuteScene";
            this.rbExecuteScene.Size = new System.Drawing.Size(158, 21);
            this.rbExecuteScene.TabIndex = 161;
            this.rbExecuteScene.TabStop = true;
            this.rbExecuteScene.Text = "Execute specified scene";
            this.rbExecuteScene.UseVisualStyleBackColor = true;
            this.rbExecuteScene.CheckedChanged += new System.EventHandler(this.rbExecuteScene_CheckedChanged);
            // 
            // rbRevertStatus
            // 
            this.rbRevertStatus.AutoSize = true;
            this.rbRevertStatus.Location = new System.Drawing.Point(33, 23);
            this.rbRevertStatus.Name = "rbRevertStatus";
            this.rbRevertStatus.Size = new System.Drawing.Size(228, 21);
            this.rbRevertStatus.TabIndex = 160;
            this.rbRevertStatus.TabStop = true;
            this.rbRevertStatus.Text = "Revert to last Outdoor device status";
            this.rbRevertStatus.UseVisualStyleBackColor = true;
            this.rbRevertStatus.CheckedChanged += new System.EventHandler(this.rbRevertStatus_CheckedChanged);
            // 
            // plLogicDayTime
            // 
            this.plLogicDayTime.Controls.Add(this.numDayTimeEnd);
            this.plLogicDayTime.Controls.Add(this.label29);
            this.plLogicDayTime.Controls.Add(this.numDayTimeStart);
            this.plLogicDayTime.Controls.Add(this.label28);
            this.plLogicDayTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.plLogicDayTime.Location = new System.Drawing.Point(0, 0);
            this.plLogicDayTime.Name = "plLogicDayTime";
            this.plLogicDayTime.Size = new System.Drawing.Size(420, 45);
            this.plLogicDayTime.TabIndex = 21;
            this.plLogicDayTime.Visible = false;
            // 
            // numDayTimeEnd
            // 
            this.numDayTimeEnd.Location = new System.Drawing.Point(198, 11);
            this.numDayTimeEnd.Name = "numDayTimeEnd";
            this.numDayTimeEnd.Size = new System.Drawing.Size(44, 24);
            this.numDayTimeEnd.TabIndex = 156;
            this.numDayTimeEnd.ValueChanged += new System.EventHandler(this.numDayTimeEnd_ValueChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(173, 13);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(21, 17);
            this.label29.TabIndex = 155;
            this.label29.Text = "To";
            // 
            // numDayTimeStart
            // 
            this.numDayTimeStart.Location = new System.Drawing.Point(123, 11);
            this.numDayTimeStart.Name = "numDayTimeStart";
            this.numDayTimeStart.Size = new System.Drawing.Size(44, 24);
            this.numDayTimeStart.TabIndex = 154;
            this.numDayTimeStart.ValueChanged += new System.EventHandler(this.numDayTimeStart_ValueChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 13);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(63, 17);
            this.label28.TabIndex = 153;
            this.label28.Text = "Day time:";
            // 
            // tabRoomStatus
            // 
            this.tabRoomStatus.BackColor = System.Drawing.Color.White;
            this.tabRoomStatus.Controls.Add(this.gpRecover);
            this.tabRoomStatus.Controls.Add(this.dgSceneRoomStatus);
            this.tabRoomStatus.Location = new System.Drawing.Point(4, 24);
            this.tabRoomStatus.Name = "tabRoomStatus";
            this.tabRoomStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabRoomStatus.Size = new System.Drawing.Size(1215, 625);
            this.tabRoomStatus.TabIndex = 21;
            this.tabRoomStatus.Text = "Room status ";
            // 
            // gpRecover
            // 
            this.gpRecover.BackColor = System.Drawing.Color.White;
            this.gpRecover.Controls.Add(this.dgRecovery);
            this.gpRecover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpRecover.Enabled = false;
            this.gpRecover.Location = new System.Drawing.Point(565, 3);
            this.gpRecover.Name = "gpRecover";
            this.gpRecover.Size = new System.Drawing.Size(647, 619);
            this.gpRecover.TabIndex = 12;
            this.gpRecover.TabStop = false;
            this.gpRecover.Text = "Shielding restore setting";
            // 
            // dgRecovery
            // 
            this.dgRecovery.AllowUserToAddRows = false;
            this.dgRecovery.AllowUserToDeleteRows = false;
            this.dgRecovery.AllowUserToResizeRows = false;
            this.dgRecovery.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgRecovery.BackgroundColor = System.Drawing.Color.White;
            this.dgRecovery.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle91.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle91.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle91.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle91.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle91.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle91.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle91.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRecovery.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle91;
            this.dgRecovery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRecovery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn3,
            dataGridViewTextBoxColumn4,
            dataGridViewCheckBoxColumn4});
            this.dgRecovery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRecovery.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgRecovery.EnableHeadersVisualStyles = false;
            this.dgRecovery.Location = new System.Drawing.Point(3, 20);
            this.dgRecovery.Name = "dgRecovery";
            dataGridViewCellStyle92.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle92.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle92.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle92.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle92.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle92.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle92.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRecovery.RowHeadersDefaultCellStyle = dataGridViewCellStyle92;
            this.dgRecovery.RowHeadersVisible = false;
            this.dgRecovery.RowHeadersWidth = 10;
            this.dgRecovery.RowTemplate.Height = 23;
            this.dgRecovery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRecovery.Size = new System.Drawing.Size(641, 596);
            this.dgRecovery.TabIndex = 11;
            this.dgRecovery.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgRecovery_CellBeginEdit);
            this.dgRecovery.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgRecovery_CellValueChanged);
            this.dgRecovery.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgRecovery_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.FillWeight = 125.8852F;
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle93.NullValue = "\"\"";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle93;
            this.dataGridViewTextBoxColumn4.FillWeight = 90F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Name";
            this.dataGridViewTextBoxColumn4.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.FillWeight = 140.925F;
            this.dataGridViewCheckBoxColumn4.HeaderText = "Is shield restore the status before guest leave";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            // 
            // dgSceneRoomStatus
            // 
            this.dgSceneRoomStatus.AllowUserToAddRows = false;
            this.dgSceneRoomStatus.AllowUserToDeleteRows = false;
            this.dgSceneRoomStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSceneRoomStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn5,
            dataGridViewTextBoxColumn6,
            dataGridViewTextBoxColumn7,
            dataGridViewTextBoxColumn8,
            dataGridViewCheckBoxColumn2,
            clSceneIDRoomStatus,
            dataGridViewTextBoxColumn9});
            this.dgSceneRoomStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgSceneRoomStatus.Location = new System.Drawing.Point(3, 3);
            this.dgSceneRoomStatus.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgSceneRoomStatus.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgSceneRoomStatus.MergeColumnNames")));
            this.dgSceneRoomStatus.Name = "dgSceneRoomStatus";
            this.dgSceneRoomStatus.RowHeadersWidth = 10;
            this.dgSceneRoomStatus.RowTemplate.Height = 23;
            this.dgSceneRoomStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSceneRoomStatus.Size = new System.Drawing.Size(562, 619);
            this.dgSceneRoomStatus.TabIndex = 22;
            this.dgSceneRoomStatus.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSceneRoomStatus_CellClick);
            this.dgSceneRoomStatus.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSceneRoomStatus_CellEnter);
            this.dgSceneRoomStatus.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSceneRoomStatus_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.Frozen = true;
            this.dataGridViewTextBoxColumn5.HeaderText = "Mode";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Frozen = true;
            this.dataGridViewTextBoxColumn6.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.Frozen = true;
            this.dataGridViewTextBoxColumn7.HeaderText = "Parameter";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.Frozen = true;
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Visible = false;
            this.dataGridViewTextBoxColumn8.Width = 36;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "Enable";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clSceneIDRoomStatus
            // 
            this.clSceneIDRoomStatus.HeaderText = "Scene Id";
            this.clSceneIDRoomStatus.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.clSceneIDRoomStatus.Name = "clSceneIDRoomStatus";
            this.clSceneIDRoomStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clSceneIDRoomStatus.Width = 200;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Delay(S)";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabCustomLogic
            // 
            this.tabCustomLogic.Controls.Add(this.gbLogic);
            this.tabCustomLogic.Controls.Add(this.pnCustomLogic);
            this.tabCustomLogic.Location = new System.Drawing.Point(4, 24);
            this.tabCustomLogic.Name = "tabCustomLogic";
            this.tabCustomLogic.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustomLogic.Size = new System.Drawing.Size(1215, 625);
            this.tabCustomLogic.TabIndex = 25;
            this.tabCustomLogic.Text = "Custom Logic";
            this.tabCustomLogic.UseVisualStyleBackColor = true;
            // 
            // gbLogic
            // 
            this.gbLogic.AutoScroll = true;
            this.gbLogic.BackColor = System.Drawing.Color.Gainsboro;
            this.gbLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLogic.Location = new System.Drawing.Point(262, 3);
            this.gbLogic.Name = "gbLogic";
            this.gbLogic.Size = new System.Drawing.Size(950, 619);
            this.gbLogic.TabIndex = 5;
            this.gbLogic.Paint += new System.Windows.Forms.PaintEventHandler(this.gbLogic_Paint);
            // 
            // pnCustomLogic
            // 
            this.pnCustomLogic.Controls.Add(this.pnlLogic);
            this.pnCustomLogic.Controls.Add(this.pnlAddTable);
            this.pnCustomLogic.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCustomLogic.Location = new System.Drawing.Point(3, 3);
            this.pnCustomLogic.Name = "pnCustomLogic";
            this.pnCustomLogic.Size = new System.Drawing.Size(259, 619);
            this.pnCustomLogic.TabIndex = 4;
            // 
            // pnlLogic
            // 
            this.pnlLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogic.Location = new System.Drawing.Point(0, 0);
            this.pnlLogic.Name = "pnlLogic";
            this.pnlLogic.Size = new System.Drawing.Size(259, 497);
            this.pnlLogic.TabIndex = 11;
            // 
            // pnlAddTable
            // 
            this.pnlAddTable.Controls.Add(this.btnOR);
            this.pnlAddTable.Controls.Add(this.btnNOR);
            this.pnlAddTable.Controls.Add(this.btnTest);
            this.pnlAddTable.Controls.Add(this.btnNAND);
            this.pnlAddTable.Controls.Add(this.btnAND);
            this.pnlAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAddTable.Location = new System.Drawing.Point(0, 497);
            this.pnlAddTable.Name = "pnlAddTable";
            this.pnlAddTable.Size = new System.Drawing.Size(259, 122);
            this.pnlAddTable.TabIndex = 10;
            // 
            // btnOR
            // 
            this.btnOR.Location = new System.Drawing.Point(6, 5);
            this.btnOR.Name = "btnOR";
            this.btnOR.Size = new System.Drawing.Size(212, 26);
            this.btnOR.TabIndex = 6;
            this.btnOR.Tag = "0";
            this.btnOR.Text = "Create OR table";
            this.btnOR.UseVisualStyleBackColor = true;
            this.btnOR.Click += new System.EventHandler(this.btnOR_Click);
            // 
            // btnNOR
            // 
            this.btnNOR.Location = new System.Drawing.Point(6, 91);
            this.btnNOR.Name = "btnNOR";
            this.btnNOR.Size = new System.Drawing.Size(212, 26);
            this.btnNOR.TabIndex = 9;
            this.btnNOR.Tag = "4";
            this.btnNOR.Text = "Create NOR table";
            this.btnNOR.UseVisualStyleBackColor = true;
            this.btnNOR.Click += new System.EventHandler(this.btnNOR_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(6, 5);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(212, 26);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "Check enable";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            // 
            // btnNAND
            // 
            this.btnNAND.Location = new System.Drawing.Point(6, 62);
            this.btnNAND.Name = "btnNAND";
            this.btnNAND.Size = new System.Drawing.Size(212, 26);
            this.btnNAND.TabIndex = 8;
            this.btnNAND.Tag = "3";
            this.btnNAND.Text = "Create NAND table";
            this.btnNAND.UseVisualStyleBackColor = true;
            this.btnNAND.Click += new System.EventHandler(this.btnNAND_Click);
            // 
            // btnAND
            // 
            this.btnAND.Location = new System.Drawing.Point(6, 34);
            this.btnAND.Name = "btnAND";
            this.btnAND.Size = new System.Drawing.Size(212, 26);
            this.btnAND.TabIndex = 7;
            this.btnAND.Tag = "1";
            this.btnAND.Text = "Create AND table";
            this.btnAND.UseVisualStyleBackColor = true;
            this.btnAND.Click += new System.EventHandler(this.btnAND_Click);
            // 
            // tabIRKeys
            // 
            this.tabIRKeys.BackColor = System.Drawing.Color.White;
            this.tabIRKeys.Controls.Add(this.panel37);
            this.tabIRKeys.Location = new System.Drawing.Point(4, 24);
            this.tabIRKeys.Margin = new System.Windows.Forms.Padding(4);
            this.tabIRKeys.Name = "tabIRKeys";
            this.tabIRKeys.Padding = new System.Windows.Forms.Padding(4);
            this.tabIRKeys.Size = new System.Drawing.Size(1215, 625);
            this.tabIRKeys.TabIndex = 26;
            this.tabIRKeys.Text = "IR codes";
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.splitter1);
            this.panel37.Controls.Add(this.panel5);
            this.panel37.Controls.Add(this.panel7);
            this.panel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel37.Location = new System.Drawing.Point(4, 4);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(1207, 617);
            this.panel37.TabIndex = 4;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(643, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 617);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.dgvIR);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(646, 617);
            this.panel5.TabIndex = 2;
            // 
            // dgvIR
            // 
            this.dgvIR.AllowUserToAddRows = false;
            this.dgvIR.AllowUserToDeleteRows = false;
            this.dgvIR.AllowUserToResizeRows = false;
            this.dgvIR.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIR.BackgroundColor = System.Drawing.Color.White;
            this.dgvIR.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle94.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle94.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle94.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle94.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle94.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle94.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle94.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle94;
            this.dgvIR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn10,
            this.cl2,
            this.cl3,
            this.cl4});
            this.dgvIR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIR.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvIR.EnableHeadersVisualStyles = false;
            this.dgvIR.Location = new System.Drawing.Point(0, 0);
            this.dgvIR.Margin = new System.Windows.Forms.Padding(4);
            this.dgvIR.Name = "dgvIR";
            this.dgvIR.RowHeadersVisible = false;
            this.dgvIR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIR.Size = new System.Drawing.Size(646, 617);
            this.dgvIR.TabIndex = 0;
            this.dgvIR.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIR_CellContentClick);
            this.dgvIR.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvIR_CellPainting);
            this.dgvIR.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIR_CellValueChanged);
            this.dgvIR.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvIR_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.FillWeight = 41.49727F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Index";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            this.cl2.FillWeight = 108.8199F;
            this.cl2.HeaderText = "Device";
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            this.cl3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl3.FillWeight = 127.8555F;
            this.cl3.HeaderText = "Name";
            this.cl3.Name = "cl3";
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            this.cl4.FillWeight = 121.8274F;
            this.cl4.HeaderText = "Test";
            this.cl4.Name = "cl4";
            this.cl4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel7.Location = new System.Drawing.Point(646, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(561, 617);
            this.panel7.TabIndex = 1;
            // 
            // tabCodes
            // 
            this.tabCodes.BackColor = System.Drawing.Color.White;
            this.tabCodes.Controls.Add(this.panel32);
            this.tabCodes.Location = new System.Drawing.Point(4, 24);
            this.tabCodes.Margin = new System.Windows.Forms.Padding(4);
            this.tabCodes.Name = "tabCodes";
            this.tabCodes.Padding = new System.Windows.Forms.Padding(4);
            this.tabCodes.Size = new System.Drawing.Size(1215, 625);
            this.tabCodes.TabIndex = 27;
            this.tabCodes.Text = "IR learner ";
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.panel15);
            this.panel32.Controls.Add(this.panel22);
            this.panel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel32.Location = new System.Drawing.Point(4, 4);
            this.panel32.Margin = new System.Windows.Forms.Padding(4);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(1207, 617);
            this.panel32.TabIndex = 3;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.splitter2);
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(504, 0);
            this.panel15.Margin = new System.Windows.Forms.Padding(4);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(703, 617);
            this.panel15.TabIndex = 1;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 617);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.panel20);
            this.panel16.Controls.Add(this.panel26);
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Margin = new System.Windows.Forms.Padding(4);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(703, 617);
            this.panel16.TabIndex = 1;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.tvIR);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Margin = new System.Windows.Forms.Padding(4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(703, 490);
            this.panel20.TabIndex = 3;
            // 
            // tvIR
            // 
            this.tvIR.CheckBoxes = true;
            this.tvIR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvIR.Location = new System.Drawing.Point(0, 0);
            this.tvIR.Margin = new System.Windows.Forms.Padding(4);
            this.tvIR.Name = "tvIR";
            this.tvIR.Size = new System.Drawing.Size(703, 490);
            this.tvIR.TabIndex = 1;
            this.tvIR.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvIR_AfterCheck);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.btnStop);
            this.panel26.Controls.Add(this.btnLearner);
            this.panel26.Controls.Add(this.btnUpload);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel26.Location = new System.Drawing.Point(0, 490);
            this.panel26.Margin = new System.Windows.Forms.Padding(4);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(703, 46);
            this.panel26.TabIndex = 2;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(304, 7);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(105, 28);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop uploading";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnLearner
            // 
            this.btnLearner.Location = new System.Drawing.Point(7, 7);
            this.btnLearner.Margin = new System.Windows.Forms.Padding(4);
            this.btnLearner.Name = "btnLearner";
            this.btnLearner.Size = new System.Drawing.Size(105, 28);
            this.btnLearner.TabIndex = 0;
            this.btnLearner.Text = "IR learner";
            this.btnLearner.UseVisualStyleBackColor = true;
            this.btnLearner.Click += new System.EventHandler(this.btnLearner_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleDescription = "";
            this.btnUpload.Location = new System.Drawing.Point(162, 7);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(105, 28);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "Upload IR codes";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.button2);
            this.panel18.Controls.Add(this.cbChn);
            this.panel18.Controls.Add(this.lbChn);
            this.panel18.Controls.Add(this.lbCurSelValue);
            this.panel18.Controls.Add(this.lbCurSel);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 536);
            this.panel18.Margin = new System.Windows.Forms.Padding(4);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(703, 81);
            this.panel18.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(7, 42);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(116, 28);
            this.button2.TabIndex = 9;
            this.button2.Text = "Test IR codes";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cbChn
            // 
            this.cbChn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChn.FormattingEnabled = true;
            this.cbChn.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbChn.Location = new System.Drawing.Point(276, 8);
            this.cbChn.Margin = new System.Windows.Forms.Padding(4);
            this.cbChn.Name = "cbChn";
            this.cbChn.Size = new System.Drawing.Size(106, 23);
            this.cbChn.TabIndex = 5;
            // 
            // lbChn
            // 
            this.lbChn.AutoSize = true;
            this.lbChn.Location = new System.Drawing.Point(203, 11);
            this.lbChn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbChn.Name = "lbChn";
            this.lbChn.Size = new System.Drawing.Size(57, 17);
            this.lbChn.TabIndex = 4;
            this.lbChn.Text = "Channel:";
            // 
            // lbCurSelValue
            // 
            this.lbCurSelValue.AutoSize = true;
            this.lbCurSelValue.Location = new System.Drawing.Point(158, 11);
            this.lbCurSelValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCurSelValue.Name = "lbCurSelValue";
            this.lbCurSelValue.Size = new System.Drawing.Size(15, 17);
            this.lbCurSelValue.TabIndex = 3;
            this.lbCurSelValue.Text = "0";
            // 
            // lbCurSel
            // 
            this.lbCurSel.AutoSize = true;
            this.lbCurSel.Location = new System.Drawing.Point(7, 11);
            this.lbCurSel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCurSel.Name = "lbCurSel";
            this.lbCurSel.Size = new System.Drawing.Size(127, 17);
            this.lbCurSel.TabIndex = 2;
            this.lbCurSel.Text = "Current selected key:";
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.panel23);
            this.panel22.Controls.Add(this.panel24);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Margin = new System.Windows.Forms.Padding(4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(504, 617);
            this.panel22.TabIndex = 0;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.dgvKey);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Location = new System.Drawing.Point(0, 64);
            this.panel23.Margin = new System.Windows.Forms.Padding(4);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(504, 553);
            this.panel23.TabIndex = 2;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle95.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle95.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle95.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle95.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle95.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle95.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle95.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle95;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK1,
            this.clK2,
            this.clK3,
            this.clK4,
            this.clMode,
            this.clTemperature});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(0, 0);
            this.dgvKey.Margin = new System.Windows.Forms.Padding(4);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(504, 553);
            this.dgvKey.TabIndex = 0;
            this.dgvKey.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellContentClick);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            this.dgvKey.SelectionChanged += new System.EventHandler(this.dgvKey_SelectionChanged);
            this.dgvKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvKey_KeyUp);
            // 
            // clK1
            // 
            this.clK1.FillWeight = 69.97085F;
            this.clK1.HeaderText = "Key";
            this.clK1.Name = "clK1";
            this.clK1.ReadOnly = true;
            this.clK1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK2
            // 
            this.clK2.FillWeight = 174.9064F;
            this.clK2.HeaderText = "Name";
            this.clK2.Name = "clK2";
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK3
            // 
            this.clK3.FillWeight = 68.79758F;
            this.clK3.HeaderText = "Valid";
            this.clK3.Name = "clK3";
            this.clK3.ReadOnly = true;
            this.clK3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK4
            // 
            this.clK4.FillWeight = 86.3252F;
            this.clK4.HeaderText = "Delete";
            this.clK4.Name = "clK4";
            this.clK4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clMode
            // 
            this.clMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.clMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.clMode.HeaderText = "Mode";
            this.clMode.Name = "clMode";
            this.clMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clMode.Visible = false;
            // 
            // clTemperature
            // 
            this.clTemperature.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.clTemperature.HeaderText = "Temperature";
            this.clTemperature.Name = "clTemperature";
            this.clTemperature.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clTemperature.Visible = false;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.btnAutoT);
            this.panel24.Controls.Add(this.btnReadKey);
            this.panel24.Controls.Add(this.txtKeyTo);
            this.panel24.Controls.Add(this.lbKeyTo);
            this.panel24.Controls.Add(this.txtKeyFrm);
            this.panel24.Controls.Add(this.lbKeyFrm);
            this.panel24.Controls.Add(this.lbKey);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel24.Location = new System.Drawing.Point(0, 0);
            this.panel24.Margin = new System.Windows.Forms.Padding(4);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(504, 64);
            this.panel24.TabIndex = 1;
            // 
            // btnAutoT
            // 
            this.btnAutoT.Location = new System.Drawing.Point(385, 28);
            this.btnAutoT.Margin = new System.Windows.Forms.Padding(4);
            this.btnAutoT.Name = "btnAutoT";
            this.btnAutoT.Size = new System.Drawing.Size(111, 28);
            this.btnAutoT.TabIndex = 6;
            this.btnAutoT.Text = "Temp increase";
            this.btnAutoT.UseVisualStyleBackColor = true;
            this.btnAutoT.Click += new System.EventHandler(this.btnAutoT_Click);
            // 
            // btnReadKey
            // 
            this.btnReadKey.Location = new System.Drawing.Point(267, 28);
            this.btnReadKey.Margin = new System.Windows.Forms.Padding(4);
            this.btnReadKey.Name = "btnReadKey";
            this.btnReadKey.Size = new System.Drawing.Size(72, 28);
            this.btnReadKey.TabIndex = 5;
            this.btnReadKey.Text = "Sure";
            this.btnReadKey.UseVisualStyleBackColor = true;
            this.btnReadKey.Click += new System.EventHandler(this.btnReadKey_Click);
            // 
            // txtKeyTo
            // 
            this.txtKeyTo.Location = new System.Drawing.Point(170, 30);
            this.txtKeyTo.Margin = new System.Windows.Forms.Padding(4);
            this.txtKeyTo.MaxLength = 3;
            this.txtKeyTo.Name = "txtKeyTo";
            this.txtKeyTo.Size = new System.Drawing.Size(56, 24);
            this.txtKeyTo.TabIndex = 4;
            this.txtKeyTo.Text = "1";
            this.txtKeyTo.TextChanged += new System.EventHandler(this.txtKeyTo_TextChanged);
            this.txtKeyTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyFrm_KeyDown);
            this.txtKeyTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyFrm_KeyPress);
            this.txtKeyTo.Leave += new System.EventHandler(this.txtKeyTo_Leave);
            // 
            // lbKeyTo
            // 
            this.lbKeyTo.AutoSize = true;
            this.lbKeyTo.Location = new System.Drawing.Point(129, 34);
            this.lbKeyTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbKeyTo.Name = "lbKeyTo";
            this.lbKeyTo.Size = new System.Drawing.Size(21, 17);
            this.lbKeyTo.TabIndex = 3;
            this.lbKeyTo.Text = "To";
            // 
            // txtKeyFrm
            // 
            this.txtKeyFrm.Location = new System.Drawing.Point(60, 30);
            this.txtKeyFrm.Margin = new System.Windows.Forms.Padding(4);
            this.txtKeyFrm.MaxLength = 3;
            this.txtKeyFrm.Name = "txtKeyFrm";
            this.txtKeyFrm.Size = new System.Drawing.Size(56, 24);
            this.txtKeyFrm.TabIndex = 2;
            this.txtKeyFrm.Text = "1";
            this.txtKeyFrm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyFrm_KeyDown);
            this.txtKeyFrm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyFrm_KeyPress);
            this.txtKeyFrm.Leave += new System.EventHandler(this.txtKeyFrm_Leave);
            // 
            // lbKeyFrm
            // 
            this.lbKeyFrm.AutoSize = true;
            this.lbKeyFrm.Location = new System.Drawing.Point(15, 34);
            this.lbKeyFrm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbKeyFrm.Name = "lbKeyFrm";
            this.lbKeyFrm.Size = new System.Drawing.Size(37, 17);
            this.lbKeyFrm.TabIndex = 1;
            this.lbKeyFrm.Text = "From";
            // 
            // lbKey
            // 
            this.lbKey.AutoSize = true;
            this.lbKey.Location = new System.Drawing.Point(4, 8);
            this.lbKey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbKey.Name = "lbKey";
            this.lbKey.Size = new System.Drawing.Size(151, 17);
            this.lbKey.TabIndex = 0;
            this.lbKey.Text = "Input key number(1-100):";
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(182, 3);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(140, 25);
            this.btnRef1.TabIndex = 20;
            this.btnRef1.Tag = "0";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(502, 3);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(140, 25);
            this.btnSaveAndClose1.TabIndex = 19;
            this.btnSaveAndClose1.Tag = "2";
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(342, 3);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 25);
            this.btnSave1.TabIndex = 18;
            this.btnSave1.Tag = "1";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            // 
            // btnRefreshLevel
            // 
            this.btnRefreshLevel.Location = new System.Drawing.Point(662, 3);
            this.btnRefreshLevel.Name = "btnRefreshLevel";
            this.btnRefreshLevel.Size = new System.Drawing.Size(140, 25);
            this.btnRefreshLevel.TabIndex = 29;
            this.btnRefreshLevel.Tag = "3";
            this.btnRefreshLevel.Text = "Refresh scenes level";
            this.btnRefreshLevel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshLevel.UseVisualStyleBackColor = true;
            this.btnRefreshLevel.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3,
            this.tsbProcess,
            this.lblProgressValue});
            this.statusStrip1.Location = new System.Drawing.Point(0, 683);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1223, 31);
            this.statusStrip1.TabIndex = 81;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(120, 26);
            this.tsl1.Text = "Current Device :";
            // 
            // tsl2
            // 
            this.tsl2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 26);
            this.tsl2.Text = "|";
        }

        #endregion         
		
		#endregion Codes		

    }
}
