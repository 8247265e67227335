/*
 * Lays out the Scenes and Automation tabs (grids, context menus, buttons and time-condition
 * inputs) and wires each control to event handlers on this form.
 */
using ValdaRix;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {


        #region Initialize Components

        /// <summary>
        /// Needs the control fields it touches to be constructed first. The On and Off menu items
        /// share one click handler and differ only by Tag "1" or "0".
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbRouterIP.Text = "Router IP:";
            this.lbRouterIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSwiIP
            // 
            this.txtSwiIP.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtSwiIP.Location = new System.Drawing.Point(74, 3);
            this.txtSwiIP.Name = "txtSwiIP";
            this.txtSwiIP.Size = new System.Drawing.Size(189, 22);
            this.txtSwiIP.TabIndex = 93;
            this.txtSwiIP.UserControlText = "0.0.0.0";
            // 
            // lbMAC
            // 
            this.lbMAC.AutoSize = true;
            this.lbMAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMAC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMAC.Location = new System.Drawing.Point(3, 70);
            this.lbMAC.Name = "lbMAC";
            this.lbMAC.Size = new System.Drawing.Size(65, 35);
            this.lbMAC.TabIndex = 76;
            this.lbMAC.Text = "IP MAC:";
            this.lbMAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMask
            // 
            this.lbMask.AutoSize = true;
            this.lbMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMask.Location = new System.Drawing.Point(3, 105);
            this.lbMask.Name = "lbMask";
            this.lbMask.Size = new System.Drawing.Size(65, 36);
            this.lbMask.TabIndex = 78;
            this.lbMask.Text = "Mask IP:";
            this.lbMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 35);
            this.label3.TabIndex = 72;
            this.label3.Text = "IP:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlSpeakerBasic.Location = new System.Drawing.Point(388, 57);
            this.pnlSpeakerBasic.Name = "pnlSpeakerBasic";
            this.pnlSpeakerBasic.Size = new System.Drawing.Size(745, 651);
            this.pnlSpeakerBasic.TabIndex = 346;
            this.pnlSpeakerBasic.Visible = false;

            #region 场景
            //
            // tabScenes
            //
            this.tabScenes.Controls.Add(this.panel8);
            this.tabScenes.Controls.Add(this.pnlSceneLeft);
            this.tabScenes.Location = new System.Drawing.Point(4, 24);
            this.tabScenes.Name = "tabScenes";
            this.tabScenes.Size = new System.Drawing.Size(1191, 812);
            this.tabScenes.TabIndex = 10;
            this.tabScenes.Text = "Scenes";
            this.tabScenes.UseVisualStyleBackColor = true;
            //
            // panel8
            //
            this.panel8.Controls.Add(this.dgvSceneTargets);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(453, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(738, 812);
            this.panel8.TabIndex = 8;

            this.dgvSceneTargets.AllowUserToAddRows = false;
            this.dgvSceneTargets.AllowUserToResizeRows = false;
            this.dgvSceneTargets.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSceneTargets.BackgroundColor = System.Drawing.Color.White;
            this.dgvSceneTargets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSceneTargets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSceneTargetID,
            this.clSceneTargetName,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.clSceneDelay,
            this.dataGridViewTextBoxColumn11});
            this.dgvSceneTargets.ContextMenuStrip = this.cmsDeleteSceneTarget;
            this.dgvSceneTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSceneTargets.Location = new System.Drawing.Point(0, 0);
            this.dgvSceneTargets.Name = "dgvSceneTargets";
            this.dgvSceneTargets.RowHeadersVisible = false;
            this.dgvSceneTargets.RowTemplate.Height = 23;
            this.dgvSceneTargets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSceneTargets.Size = new System.Drawing.Size(738, 812);
            this.dgvSceneTargets.TabIndex = 4;
            this.dgvSceneTargets.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSceneTargets_CellClick);
            this.dgvSceneTargets.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSceneTargets_CellDoubleClick);

            this.clSceneTargetID.FillWeight = 10F;
            this.clSceneTargetID.HeaderText = "ID";
            this.clSceneTargetID.Name = "clSceneTargetID";
            this.clSceneTargetID.ReadOnly = true;
            this.clSceneTargetID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSceneTargetName.FillWeight = 20F;
            this.clSceneTargetName.HeaderText = "name";
            this.clSceneTargetName.Name = "clSceneTargetName";
            this.clSceneTargetName.ReadOnly = true;
            this.clSceneTargetName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.FillWeight = 20F;
            this.dataGridViewTextBoxColumn8.HeaderText = "sid";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Visible = false;
            this.dataGridViewTextBoxColumn9.FillWeight = 20F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Functions";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSceneDelay.FillWeight = 20F;
            this.clSceneDelay.HeaderText = "Delay(0-3600s)";
            this.clSceneDelay.Name = "clSceneDelay";
            this.clSceneDelay.ReadOnly = true;
            this.clSceneDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSceneDelay.Visible = false;
            this.dataGridViewTextBoxColumn11.FillWeight = 20F;
            this.dataGridViewTextBoxColumn11.HeaderText = "回路号";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Visible = false;
            //
            // cmsDeleteSceneTarget
            //
            this.cmsDeleteSceneTarget.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.copyToolStripMenuItem,
            this.tasteToolStripMenuItem,
            this.changeToOnToolStripMenuItem,
            this.changeToOffToolStripMenuItem});
            this.cmsDeleteSceneTarget.Name = "contextMenuStrip1";
            this.cmsDeleteSceneTarget.Size = new System.Drawing.Size(162, 114);
            //
            // toolStripMenuItem6
            //
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem6.Text = "Delete";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            //
            // copyToolStripMenuItem
            //
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            //
            // tasteToolStripMenuItem
            //
            this.tasteToolStripMenuItem.Name = "tasteToolStripMenuItem";
            this.tasteToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.tasteToolStripMenuItem.Text = "Paste";
            this.tasteToolStripMenuItem.Click += new System.EventHandler(this.tasteToolStripMenuItem_Click);
            //
            // changeToOnToolStripMenuItem
            //
            this.changeToOnToolStripMenuItem.Name = "changeToOnToolStripMenuItem";
            this.changeToOnToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.changeToOnToolStripMenuItem.Tag = "1";
            this.changeToOnToolStripMenuItem.Text = "Change To On";
            this.changeToOnToolStripMenuItem.Click += new System.EventHandler(this.changeToOnToolStripMenuItem_Click);
            //
            // changeToOffToolStripMenuItem
            //
            this.changeToOffToolStripMenuItem.Name = "changeToOffToolStripMenuItem";
            this.changeToOffToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.changeToOffToolStripMenuItem.Tag = "0";
            this.changeToOffToolStripMenuItem.Text = "Change To Off";
            this.changeToOffToolStripMenuItem.Click += new System.EventHandler(this.changeToOnToolStripMenuItem_Click);
            //
            // pnlSceneLeft
            //
            this.pnlSceneLeft.Controls.Add(this.dgvScenes);
            this.pnlSceneLeft.Controls.Add(this.panel10);
            this.pnlSceneLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSceneLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlSceneLeft.Name = "pnlSceneLeft";
            this.pnlSceneLeft.Size = new System.Drawing.Size(453, 812);
            this.pnlSceneLeft.TabIndex = 0;
            //
            // dgvScenes
            //
            this.dgvScenes.AllowUserToAddRows = false;
            this.dgvScenes.AllowUserToResizeColumns = false;
            this.dgvScenes.AllowUserToResizeRows = false;
            this.dgvScenes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScenes.BackgroundColor = System.Drawing.Color.White;
            this.dgvScenes.ColumnHeadersHeight = 25;
            this.dgvScenes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.clSceneid,
            this.clDelaySTime,
            this.clGroupID,
            this.clTrueSceneID});
            this.dgvScenes.ContextMenuStrip = this.cmsScene;
            this.dgvScenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScenes.Location = new System.Drawing.Point(0, 0);
            this.dgvScenes.Name = "dgvScenes";
            this.dgvScenes.RowHeadersVisible = false;
            this.dgvScenes.RowTemplate.Height = 23;
            this.dgvScenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScenes.ShowCellErrors = false;
            this.dgvScenes.ShowRowErrors = false;
            this.dgvScenes.Size = new System.Drawing.Size(453, 719);
            this.dgvScenes.TabIndex = 6;
            this.dgvScenes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScenes_CellClick);
            this.dgvScenes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScenes_CellValueChanged);
            this.dgvScenes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvScenes_CurrentCellDirtyStateChanged);
            this.dataGridViewTextBoxColumn1.FillWeight = 20F;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.FillWeight = 50F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSceneid.FillWeight = 30F;
            this.clSceneid.HeaderText = "Sceneid";
            this.clSceneid.Name = "clSceneid";
            this.clSceneid.ReadOnly = true;
            this.clSceneid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSceneid.Visible = false;
            this.clDelaySTime.FillWeight = 30F;
            this.clDelaySTime.HeaderText = "Delay(0-3600s)";
            this.clDelaySTime.Name = "clDelaySTime";
            this.clDelaySTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clGroupID.FillWeight = 20F;
            this.clGroupID.HeaderText = "group_id";
            this.clGroupID.Name = "clGroupID";
            this.clGroupID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clTrueSceneID.FillWeight = 20F;
            this.clTrueSceneID.HeaderText = "Scene No.";
            this.clTrueSceneID.Name = "clTrueSceneID";
            this.clTrueSceneID.ReadOnly = true;
            this.clTrueSceneID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cmsScene
            //
            this.cmsScene.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.testToolStripMenuItem,
            this.toolStripMenuItem9,
            this.importToolStripMenuItem});
            this.cmsScene.Name = "contextMenuStrip1";
            this.cmsScene.Size = new System.Drawing.Size(117, 82);
            this.cmsScene.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip5_Opening);
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem4.Text = "Delete";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(113, 6);
            //
            // testToolStripMenuItem
            //
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.testToolStripMenuItem.Tag = "1";
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            //
            // toolStripMenuItem9
            //
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(113, 6);
            //
            // importToolStripMenuItem
            //
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            //
            // panel10
            //
            this.panel10.Controls.Add(this.btnSynSence);
            this.panel10.Controls.Add(this.label8);
            this.panel10.Controls.Add(this.cbSceneValueTest);
            this.panel10.Controls.Add(this.cbSceneGroupID);
            this.panel10.Controls.Add(this.btnTestScene);
            this.panel10.Controls.Add(this.button4);
            this.panel10.Controls.Add(this.btnUploadScene);
            this.panel10.Controls.Add(this.btnCreatScene);
            this.panel10.Controls.Add(this.btnGetScene);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(0, 719);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(453, 93);
            this.panel10.TabIndex = 8;
            //
            // btnSynSence
            //
            this.btnSynSence.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnSynSence.Location = new System.Drawing.Point(24, 94);
            this.btnSynSence.Name = "btnSynSence";
            this.btnSynSence.Size = new System.Drawing.Size(402, 34);
            this.btnSynSence.TabIndex = 563;
            this.btnSynSence.Text = "同步场景到面板";
            this.btnSynSence.UseVisualStyleBackColor = false;
            this.btnSynSence.Click += new System.EventHandler(this.btnSynSence_Click);
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 17);
            this.label8.TabIndex = 7;
            this.label8.Text = "group_id:";
            this.label8.Visible = false;
            //
            // cbSceneValueTest
            //
            this.cbSceneValueTest.FormattingEnabled = true;
            this.cbSceneValueTest.Items.AddRange(new object[] {
            "on",
            "off"});
            this.cbSceneValueTest.Location = new System.Drawing.Point(208, 104);
            this.cbSceneValueTest.Name = "cbSceneValueTest";
            this.cbSceneValueTest.Size = new System.Drawing.Size(75, 23);
            this.cbSceneValueTest.TabIndex = 9;
            this.cbSceneValueTest.Visible = false;
            this.cbSceneValueTest.SelectedIndexChanged += new System.EventHandler(this.cbSceneValueTest_SelectedIndexChanged);
            //
            // cbSceneGroupID
            //
            this.cbSceneGroupID.FormattingEnabled = true;
            this.cbSceneGroupID.Location = new System.Drawing.Point(103, 104);
            this.cbSceneGroupID.Name = "cbSceneGroupID";
            this.cbSceneGroupID.Size = new System.Drawing.Size(99, 23);
            this.cbSceneGroupID.TabIndex = 6;
            this.cbSceneGroupID.Visible = false;
            this.cbSceneGroupID.SelectedIndexChanged += new System.EventHandler(this.cbSceneGroupID_SelectedIndexChanged);
            //
            // btnTestScene
            //
            this.btnTestScene.Location = new System.Drawing.Point(301, 100);
            this.btnTestScene.Name = "btnTestScene";
            this.btnTestScene.Size = new System.Drawing.Size(125, 28);
            this.btnTestScene.TabIndex = 8;
            this.btnTestScene.Text = "测试";
            this.btnTestScene.UseVisualStyleBackColor = true;
            this.btnTestScene.Visible = false;
            this.btnTestScene.Click += new System.EventHandler(this.btnTestScene_Click);
            //
            // button4
            //
            this.button4.Location = new System.Drawing.Point(165, 51);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(125, 28);
            this.button4.TabIndex = 321;
            this.button4.Text = "Delete scene";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            //
            // btnUploadScene
            //
            this.btnUploadScene.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnUploadScene.ForeColor = System.Drawing.Color.White;
            this.btnUploadScene.Location = new System.Drawing.Point(301, 51);
            this.btnUploadScene.Name = "btnUploadScene";
            this.btnUploadScene.Size = new System.Drawing.Size(125, 28);
            this.btnUploadScene.TabIndex = 320;
            this.btnUploadScene.Text = "Upload scene list";
            this.btnUploadScene.UseVisualStyleBackColor = false;
            this.btnUploadScene.Click += new System.EventHandler(this.btnUploadScene_Click);
            //
            // btnCreatScene
            //
            this.btnCreatScene.Location = new System.Drawing.Point(24, 51);
            this.btnCreatScene.Name = "btnCreatScene";
            this.btnCreatScene.Size = new System.Drawing.Size(125, 28);
            this.btnCreatScene.TabIndex = 319;
            this.btnCreatScene.Text = "Add scene";
            this.btnCreatScene.UseVisualStyleBackColor = true;
            this.btnCreatScene.Click += new System.EventHandler(this.btnCreatScene_Click);
            //
            // btnGetScene
            //
            this.btnGetScene.Location = new System.Drawing.Point(24, 17);
            this.btnGetScene.Name = "btnGetScene";
            this.btnGetScene.Size = new System.Drawing.Size(402, 28);
            this.btnGetScene.TabIndex = 318;
            this.btnGetScene.Text = "Get scenes list";
            this.btnGetScene.UseVisualStyleBackColor = true;
            this.btnGetScene.Click += new System.EventHandler(this.btnGetScene_Click);
            #endregion

            #region 逻辑
            //
            // tabLogic
            //
            this.tabLogic.BackColor = System.Drawing.Color.White;
            this.tabLogic.Controls.Add(this.panel24);
            this.tabLogic.Location = new System.Drawing.Point(4, 24);
            this.tabLogic.Name = "tabLogic";
            this.tabLogic.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogic.Size = new System.Drawing.Size(1191, 812);
            this.tabLogic.TabIndex = 5;
            this.tabLogic.Text = "Automation";
            //
            // panel24
            //
            this.panel24.Controls.Add(this.pnlList);
            this.panel24.Controls.Add(this.pnlDiagram);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel24.Location = new System.Drawing.Point(3, 3);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(1185, 806);
            this.panel24.TabIndex = 4;
            //
            // pnlList
            //
            this.pnlList.AutoScroll = true;
            this.pnlList.Controls.Add(this.grpOutput);
            this.pnlList.Controls.Add(this.gbCycle);
            this.pnlList.Controls.Add(this.pnNotify);
            this.pnlList.Controls.Add(this.groupBox2);
            this.pnlList.Controls.Add(this.pnlLogicLeft);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(1201, 806);
            this.pnlList.TabIndex = 2;
            //
            // grpOutput
            //
            this.grpOutput.Controls.Add(this.pnlOutInfo2);
            this.grpOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOutput.Location = new System.Drawing.Point(751, 226);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(450, 443);
            this.grpOutput.TabIndex = 24;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "Output";
            //
            // pnlOutInfo2
            //
            this.pnlOutInfo2.Controls.Add(this.pnlOutpuInfo4);
            this.pnlOutInfo2.Controls.Add(this.pnlInput3);
            this.pnlOutInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutInfo2.Location = new System.Drawing.Point(3, 20);
            this.pnlOutInfo2.Name = "pnlOutInfo2";
            this.pnlOutInfo2.Size = new System.Drawing.Size(444, 420);
            this.pnlOutInfo2.TabIndex = 5;
            //
            // pnlOutpuInfo4
            //
            this.pnlOutpuInfo4.AutoScroll = true;
            this.pnlOutpuInfo4.Controls.Add(this.dgvLogicOutput);
            this.pnlOutpuInfo4.Controls.Add(this.cbLogicOutputDataType);
            this.pnlOutpuInfo4.Controls.Add(this.button3);
            this.pnlOutpuInfo4.Controls.Add(this.cbLogicOutputValue);
            this.pnlOutpuInfo4.Controls.Add(this.cbLogicOutputType);
            this.pnlOutpuInfo4.Controls.Add(this.lbLogicOutputSid);
            this.pnlOutpuInfo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutpuInfo4.Location = new System.Drawing.Point(0, 41);
            this.pnlOutpuInfo4.Name = "pnlOutpuInfo4";
            this.pnlOutpuInfo4.Size = new System.Drawing.Size(444, 379);
            this.pnlOutpuInfo4.TabIndex = 1;
            //
            // dgvLogicOutput
            //
            this.dgvLogicOutput.AllowUserToAddRows = false;
            this.dgvLogicOutput.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLogicOutput.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogicOutput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLogicOutput.ColumnHeadersHeight = 30;
            this.dgvLogicOutput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.clLogicOutputName,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.dgvLogicOutput.ContextMenuStrip = this.cmsLogics;
            this.dgvLogicOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogicOutput.Location = new System.Drawing.Point(0, 0);
            this.dgvLogicOutput.Name = "dgvLogicOutput";
            this.dgvLogicOutput.RowHeadersVisible = false;
            this.dgvLogicOutput.RowTemplate.Height = 23;
            this.dgvLogicOutput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogicOutput.Size = new System.Drawing.Size(444, 379);
            this.dgvLogicOutput.TabIndex = 9;
            this.dgvLogicOutput.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogicOutput_CellClick);
            //
            // dataGridViewTextBoxColumn3
            //
            this.dataGridViewTextBoxColumn3.HeaderText = "Sid";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Visible = false;
            //
            // clLogicOutputName
            //
            this.clLogicOutputName.HeaderText = "Name";
            this.clLogicOutputName.Name = "clLogicOutputName";
            this.clLogicOutputName.ReadOnly = true;
            this.clLogicOutputName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.HeaderText = "Type";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // dataGridViewTextBoxColumn5
            //
            this.dataGridViewTextBoxColumn5.HeaderText = "Value";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cmsLogics
            //
            this.cmsLogics.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteOutputSid});
            this.cmsLogics.Name = "contextMenuStrip1";
            this.cmsLogics.Size = new System.Drawing.Size(114, 26);
            //
            // tsmiDeleteOutputSid
            //
            this.tsmiDeleteOutputSid.Name = "tsmiDeleteOutputSid";
            this.tsmiDeleteOutputSid.Size = new System.Drawing.Size(113, 22);
            this.tsmiDeleteOutputSid.Text = "Delete";
            this.tsmiDeleteOutputSid.Click += new System.EventHandler(this.tsmiDeleteOutputSid_Click);
            //
            // cbLogicOutputDataType
            //
            this.cbLogicOutputDataType.FormattingEnabled = true;
            this.cbLogicOutputDataType.Items.AddRange(new object[] {
            "BOOL",
            "STRING",
            "INT",
            "FLOAT"});
            this.cbLogicOutputDataType.Location = new System.Drawing.Point(259, 25);
            this.cbLogicOutputDataType.Name = "cbLogicOutputDataType";
            this.cbLogicOutputDataType.Size = new System.Drawing.Size(99, 23);
            this.cbLogicOutputDataType.TabIndex = 12;
            this.cbLogicOutputDataType.Visible = false;
            //
            // button3
            //
            this.button3.Location = new System.Drawing.Point(363, 21);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Sure";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            //
            // cbLogicOutputValue
            //
            this.cbLogicOutputValue.FormattingEnabled = true;
            this.cbLogicOutputValue.Location = new System.Drawing.Point(128, 25);
            this.cbLogicOutputValue.Name = "cbLogicOutputValue";
            this.cbLogicOutputValue.Size = new System.Drawing.Size(99, 23);
            this.cbLogicOutputValue.TabIndex = 7;
            this.cbLogicOutputValue.Visible = false;
            //
            // cbLogicOutputType
            //
            this.cbLogicOutputType.FormattingEnabled = true;
            this.cbLogicOutputType.Location = new System.Drawing.Point(10, 25);
            this.cbLogicOutputType.Name = "cbLogicOutputType";
            this.cbLogicOutputType.Size = new System.Drawing.Size(99, 23);
            this.cbLogicOutputType.TabIndex = 6;
            this.cbLogicOutputType.Visible = false;
            this.cbLogicOutputType.SelectedIndexChanged += new System.EventHandler(this.cbLogicOutputType_SelectedIndexChanged);
            //
            // lbLogicOutputSid
            //
            this.lbLogicOutputSid.AutoSize = true;
            this.lbLogicOutputSid.Location = new System.Drawing.Point(7, 9);
            this.lbLogicOutputSid.Name = "lbLogicOutputSid";
            this.lbLogicOutputSid.Size = new System.Drawing.Size(24, 17);
            this.lbLogicOutputSid.TabIndex = 5;
            this.lbLogicOutputSid.Text = "Sid";
            this.lbLogicOutputSid.Visible = false;
            //
            // pnlInput3
            //
            this.pnlInput3.Controls.Add(this.label15);
            this.pnlInput3.Controls.Add(this.outputDelay);
            this.pnlInput3.Controls.Add(this.lbLogicDelay);
            this.pnlInput3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInput3.Location = new System.Drawing.Point(0, 0);
            this.pnlInput3.Name = "pnlInput3";
            this.pnlInput3.Size = new System.Drawing.Size(444, 41);
            this.pnlInput3.TabIndex = 3;
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(184, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 17);
            this.label15.TabIndex = 40;
            this.label15.Text = "(min:sec)";
            //
            // outputDelay
            //
            this.outputDelay.BackColor = Color.White;
            this.outputDelay.BorderStyle = BorderStyle.FixedSingle;
            this.outputDelay.Font = new System.Drawing.Font("Calibri", 10F);
            this.outputDelay.Location = new System.Drawing.Point(80, 9);
            this.outputDelay.Name = "outputDelay";
            this.outputDelay.Size = new System.Drawing.Size(98, 26);
            this.outputDelay.SplitText = ":";
            this.outputDelay.TabIndex = 39;
            this.outputDelay.UserControlText = "0";
            this.outputDelay.UserControlTextChanged += new TimeText.TextChangedEventHandler(this.UserTime1_UserControlTextChanged);
            //
            // lbLogicDelay
            //
            this.lbLogicDelay.AutoSize = true;
            this.lbLogicDelay.Location = new System.Drawing.Point(12, 11);
            this.lbLogicDelay.Name = "lbLogicDelay";
            this.lbLogicDelay.Size = new System.Drawing.Size(44, 17);
            this.lbLogicDelay.TabIndex = 6;
            this.lbLogicDelay.Text = "Delay:";
            //
            // gbCycle
            //
            this.gbCycle.Controls.Add(this.dgvCycle);
            this.gbCycle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCycle.Location = new System.Drawing.Point(751, 0);
            this.gbCycle.Name = "gbCycle";
            this.gbCycle.Size = new System.Drawing.Size(450, 226);
            this.gbCycle.TabIndex = 41;
            this.gbCycle.TabStop = false;
            this.gbCycle.Text = "Cycle";
            //
            // dgvCycle
            //
            this.dgvCycle.AllowUserToAddRows = false;
            this.dgvCycle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCycle.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCycle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCycle.ColumnHeadersHeight = 30;
            this.dgvCycle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn25});
            this.dgvCycle.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCycle.Location = new System.Drawing.Point(3, 20);
            this.dgvCycle.Name = "dgvCycle";
            this.dgvCycle.RowHeadersVisible = false;
            this.dgvCycle.RowTemplate.Height = 23;
            this.dgvCycle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCycle.Size = new System.Drawing.Size(444, 203);
            this.dgvCycle.TabIndex = 5;
            //
            // dataGridViewTextBoxColumn25
            //
            this.dataGridViewTextBoxColumn25.HeaderText = "Cycle Items";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(114, 26);
            //
            // toolStripMenuItem7
            //
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItem7.Text = "Delete";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            //
            // pnNotify
            //
            this.pnNotify.Controls.Add(this.button9);
            this.pnNotify.Controls.Add(this.tbApp);
            this.pnNotify.Controls.Add(this.tbMail);
            this.pnNotify.Controls.Add(this.tbMessage);
            this.pnNotify.Controls.Add(this.label12);
            this.pnNotify.Controls.Add(this.chbApp);
            this.pnNotify.Controls.Add(this.chbMail);
            this.pnNotify.Controls.Add(this.chbMessage);
            this.pnNotify.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnNotify.Location = new System.Drawing.Point(751, 669);
            this.pnNotify.Name = "pnNotify";
            this.pnNotify.Size = new System.Drawing.Size(450, 137);
            this.pnNotify.TabIndex = 40;
            this.pnNotify.Visible = false;
            //
            // button9
            //
            this.button9.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.button9.Location = new System.Drawing.Point(347, 45);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(69, 25);
            this.button9.TabIndex = 66;
            this.button9.Text = "Set";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            //
            // tbApp
            //
            this.tbApp.Location = new System.Drawing.Point(166, 99);
            this.tbApp.Name = "tbApp";
            this.tbApp.Size = new System.Drawing.Size(134, 24);
            this.tbApp.TabIndex = 13;
            //
            // tbMail
            //
            this.tbMail.Location = new System.Drawing.Point(165, 71);
            this.tbMail.Name = "tbMail";
            this.tbMail.Size = new System.Drawing.Size(135, 24);
            this.tbMail.TabIndex = 12;
            //
            // tbMessage
            //
            this.tbMessage.Location = new System.Drawing.Point(166, 44);
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(134, 24);
            this.tbMessage.TabIndex = 11;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 17);
            this.label12.TabIndex = 10;
            this.label12.Text = "notice:";
            //
            // chbApp
            //
            this.chbApp.AutoSize = true;
            this.chbApp.Location = new System.Drawing.Point(83, 100);
            this.chbApp.Name = "chbApp";
            this.chbApp.Size = new System.Drawing.Size(48, 21);
            this.chbApp.TabIndex = 2;
            this.chbApp.Text = "app";
            this.chbApp.UseVisualStyleBackColor = true;
            //
            // chbMail
            //
            this.chbMail.AutoSize = true;
            this.chbMail.Location = new System.Drawing.Point(83, 72);
            this.chbMail.Name = "chbMail";
            this.chbMail.Size = new System.Drawing.Size(51, 21);
            this.chbMail.TabIndex = 1;
            this.chbMail.Text = "mail";
            this.chbMail.UseVisualStyleBackColor = true;
            //
            // chbMessage
            //
            this.chbMessage.AutoSize = true;
            this.chbMessage.Location = new System.Drawing.Point(83, 45);
            this.chbMessage.Name = "chbMessage";
            this.chbMessage.Size = new System.Drawing.Size(76, 21);
            this.chbMessage.TabIndex = 0;
            this.chbMessage.Text = "message";
            this.chbMessage.UseVisualStyleBackColor = true;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.grpInput);
            this.groupBox2.Controls.Add(this.grpTime);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Location = new System.Drawing.Point(284, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(467, 806);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current selected logic information";
            //
            // grpInput
            //
            this.grpInput.Controls.Add(this.pnlInput2);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(3, 223);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(461, 580);
            this.grpInput.TabIndex = 0;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "Input";
            //
            // pnlInput2
            //
            this.pnlInput2.AutoScroll = true;
            this.pnlInput2.Controls.Add(this.dgvLogicInput);
            this.pnlInput2.Controls.Add(this.panel1);
            this.pnlInput2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput2.Location = new System.Drawing.Point(3, 20);
            this.pnlInput2.Name = "pnlInput2";
            this.pnlInput2.Size = new System.Drawing.Size(455, 557);
            this.pnlInput2.TabIndex = 1;


            //
            // dgvLogicInput
            //
            this.dgvLogicInput.AllowUserToAddRows = false;
            this.dgvLogicInput.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLogicInput.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogicInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLogicInput.ColumnHeadersHeight = 30;
            this.dgvLogicInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cldgvLogicInput1,
            this.clLogicInputName,
            this.cldgvLogicInput2,
            this.cldgvLogicInput3,
            this.clComparator});
            this.dgvLogicInput.ContextMenuStrip = this.contextMenuStrip2;
            this.dgvLogicInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogicInput.Location = new System.Drawing.Point(0, 44);
            this.dgvLogicInput.Name = "dgvLogicInput";
            this.dgvLogicInput.RowHeadersVisible = false;
            this.dgvLogicInput.RowTemplate.Height = 23;
            this.dgvLogicInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogicInput.Size = new System.Drawing.Size(455, 513);
            this.dgvLogicInput.TabIndex = 4;
            this.dgvLogicInput.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogicInput_CellClick);
            this.dgvLogicInput.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogicInput_CellContentClick);
            //
            // cldgvLogicInput1
            //
            this.cldgvLogicInput1.HeaderText = "Sid";
            this.cldgvLogicInput1.Name = "cldgvLogicInput1";
            this.cldgvLogicInput1.ReadOnly = true;
            this.cldgvLogicInput1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cldgvLogicInput1.Visible = false;
            //
            // clLogicInputName
            //
            this.clLogicInputName.HeaderText = "Name";
            this.clLogicInputName.Name = "clLogicInputName";
            this.clLogicInputName.ReadOnly = true;
            this.clLogicInputName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cldgvLogicInput2
            //
            this.cldgvLogicInput2.HeaderText = "Type";
            this.cldgvLogicInput2.Name = "cldgvLogicInput2";
            this.cldgvLogicInput2.ReadOnly = true;
            this.cldgvLogicInput2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // cldgvLogicInput3
            //
            this.cldgvLogicInput3.HeaderText = "Value";
            this.cldgvLogicInput3.Name = "cldgvLogicInput3";
            this.cldgvLogicInput3.ReadOnly = true;
            this.cldgvLogicInput3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // clComparator
            //
            this.clComparator.HeaderText = "Comparator";
            this.clComparator.Name = "clComparator";
            this.clComparator.ReadOnly = true;
            this.clComparator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            //
            // contextMenuStrip2
            //
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteInputSid});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(114, 26);
            //
            // tsmiDeleteInputSid
            //
            this.tsmiDeleteInputSid.Name = "tsmiDeleteInputSid";
            this.tsmiDeleteInputSid.Size = new System.Drawing.Size(113, 22);
            this.tsmiDeleteInputSid.Text = "Delete";
            this.tsmiDeleteInputSid.Click += new System.EventHandler(this.tsmiDeleteInputSid_Click);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.rbOr);
            this.panel1.Controls.Add(this.rbAnd);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(455, 44);
            this.panel1.TabIndex = 5;
            //
            // rbOr
            //
            this.rbOr.AutoSize = true;
            this.rbOr.Location = new System.Drawing.Point(186, 8);
            this.rbOr.Name = "rbOr";
            this.rbOr.Size = new System.Drawing.Size(40, 21);
            this.rbOr.TabIndex = 8;
            this.rbOr.TabStop = true;
            this.rbOr.Text = "Or";
            this.rbOr.UseVisualStyleBackColor = true;
            //
            // rbAnd
            //
            this.rbAnd.AutoSize = true;
            this.rbAnd.Location = new System.Drawing.Point(99, 7);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Size = new System.Drawing.Size(48, 21);
            this.rbAnd.TabIndex = 7;
            this.rbAnd.TabStop = true;
            this.rbAnd.Text = "And";
            this.rbAnd.UseVisualStyleBackColor = true;
            this.rbAnd.CheckedChanged += new System.EventHandler(this.rbAnd_CheckedChanged);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 17);
            this.label6.TabIndex = 6;
            this.label6.Text = "Relation:";
            //
            // grpTime
            //
            this.grpTime.Controls.Add(this.panel27);
            this.grpTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTime.Location = new System.Drawing.Point(3, 20);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(461, 203);
            this.grpTime.TabIndex = 0;
            this.grpTime.TabStop = false;
            this.grpTime.Text = "Time and date";
            //
            // panel27
            //
            this.panel27.Controls.Add(this.plYearMonthDay);
            this.panel27.Controls.Add(this.chbTime);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Location = new System.Drawing.Point(3, 20);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(455, 172);
            this.panel27.TabIndex = 2;


            //
            // plYearMonthDay
            //
            this.plYearMonthDay.Controls.Add(this.plTimeHourMinuteSecond);
            this.plYearMonthDay.Controls.Add(this.P2);
            this.plYearMonthDay.Controls.Add(this.P3);
            this.plYearMonthDay.Controls.Add(this.P4);
            this.plYearMonthDay.Controls.Add(this.P5);
            this.plYearMonthDay.Controls.Add(this.P1);
            this.plYearMonthDay.Location = new System.Drawing.Point(11, 36);
            this.plYearMonthDay.Name = "plYearMonthDay";
            this.plYearMonthDay.Size = new System.Drawing.Size(421, 131);
            this.plYearMonthDay.TabIndex = 66;
            //
            // plTimeHourMinuteSecond
            //
            this.plTimeHourMinuteSecond.Controls.Add(this.lbHint2);
            this.plTimeHourMinuteSecond.Controls.Add(this.numSun2);
            this.plTimeHourMinuteSecond.Controls.Add(this.cbSunrise);
            this.plTimeHourMinuteSecond.Controls.Add(this.label11);
            this.plTimeHourMinuteSecond.Controls.Add(this.numSun1);
            this.plTimeHourMinuteSecond.Controls.Add(this.lb1);
            this.plTimeHourMinuteSecond.Controls.Add(this.lbTime3);
            this.plTimeHourMinuteSecond.Controls.Add(this.numMin2);
            this.plTimeHourMinuteSecond.Controls.Add(this.numHour2);
            this.plTimeHourMinuteSecond.Controls.Add(this.lbTime2);
            this.plTimeHourMinuteSecond.Controls.Add(this.lbTime1);
            this.plTimeHourMinuteSecond.Controls.Add(this.numMin1);
            this.plTimeHourMinuteSecond.Controls.Add(this.numHour1);
            this.plTimeHourMinuteSecond.Location = new System.Drawing.Point(0, 84);
            this.plTimeHourMinuteSecond.Name = "plTimeHourMinuteSecond";
            this.plTimeHourMinuteSecond.Size = new System.Drawing.Size(421, 43);
            this.plTimeHourMinuteSecond.TabIndex = 67;
            //
            // lbHint2
            //
            this.lbHint2.AutoSize = true;
            this.lbHint2.Location = new System.Drawing.Point(321, 11);
            this.lbHint2.Name = "lbHint2";
            this.lbHint2.Size = new System.Drawing.Size(73, 17);
            this.lbHint2.TabIndex = 37;
            this.lbHint2.Text = "Max:2 hour";
            //
            // numSun2
            //
            this.numSun2.Location = new System.Drawing.Point(213, 8);
            this.numSun2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numSun2.Name = "numSun2";
            this.numSun2.Size = new System.Drawing.Size(50, 24);
            this.numSun2.TabIndex = 33;
            this.numSun2.ValueChanged += new System.EventHandler(this.numSun1_ValueChanged);
            //
            // cbSunrise
            //
            this.cbSunrise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSunrise.FormattingEnabled = true;
            this.cbSunrise.Location = new System.Drawing.Point(10, 7);
            this.cbSunrise.Name = "cbSunrise";
            this.cbSunrise.Size = new System.Drawing.Size(119, 23);
            this.cbSunrise.TabIndex = 4;
            this.cbSunrise.SelectedIndexChanged += new System.EventHandler(this.cbSunrise_SelectedIndexChanged);
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(270, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 17);
            this.label11.TabIndex = 36;
            this.label11.Text = "(H:M)";
            //
            // numSun1
            //
            this.numSun1.Location = new System.Drawing.Point(140, 8);
            this.numSun1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numSun1.Name = "numSun1";
            this.numSun1.Size = new System.Drawing.Size(50, 24);
            this.numSun1.TabIndex = 34;
            this.numSun1.ValueChanged += new System.EventHandler(this.numSun1_ValueChanged);
            //
            // lb1
            //
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(195, 11);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(12, 17);
            this.lb1.TabIndex = 35;
            this.lb1.Text = ":";
            //
            // lbTime3
            //
            this.lbTime3.AutoSize = true;
            this.lbTime3.Location = new System.Drawing.Point(343, 11);
            this.lbTime3.Name = "lbTime3";
            this.lbTime3.Size = new System.Drawing.Size(12, 17);
            this.lbTime3.TabIndex = 32;
            this.lbTime3.Text = ":";
            //
            // numMin2
            //
            this.numMin2.Location = new System.Drawing.Point(361, 8);
            this.numMin2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numMin2.Name = "numMin2";
            this.numMin2.Size = new System.Drawing.Size(50, 24);
            this.numMin2.TabIndex = 30;
            //
            // numHour2
            //
            this.numHour2.Location = new System.Drawing.Point(288, 8);
            this.numHour2.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numHour2.Name = "numHour2";
            this.numHour2.Size = new System.Drawing.Size(50, 24);
            this.numHour2.TabIndex = 31;
            //
            // lbTime2
            //
            this.lbTime2.AutoSize = true;
            this.lbTime2.Location = new System.Drawing.Point(270, 11);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new System.Drawing.Size(12, 17);
            this.lbTime2.TabIndex = 29;
            this.lbTime2.Text = "-";
            //
            // lbTime1
            //
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new System.Drawing.Point(196, 11);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(12, 17);
            this.lbTime1.TabIndex = 28;
            this.lbTime1.Text = ":";
            //
            // numMin1
            //
            this.numMin1.Location = new System.Drawing.Point(214, 8);
            this.numMin1.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numMin1.Name = "numMin1";
            this.numMin1.Size = new System.Drawing.Size(50, 24);
            this.numMin1.TabIndex = 26;
            //
            // numHour1
            //
            this.numHour1.Location = new System.Drawing.Point(141, 8);
            this.numHour1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numHour1.Name = "numHour1";
            this.numHour1.Size = new System.Drawing.Size(50, 24);
            this.numHour1.TabIndex = 27;
            //
            // P2
            //
            this.P2.Controls.Add(this.chbList);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 155);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(421, 54);
            this.P2.TabIndex = 6;
            //
            // chbList
            //
            this.chbList.CheckOnClick = true;
            this.chbList.ColumnWidth = 90;
            this.chbList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbList.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbList.FormattingEnabled = true;
            this.chbList.Items.AddRange(new object[] {
            "星期一",
            "星期五",
            "星期二",
            "星期六",
            "星期三",
            "星期日",
            "星期四"});
            this.chbList.Location = new System.Drawing.Point(0, 0);
            this.chbList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbList.MultiColumn = true;
            this.chbList.Name = "chbList";
            this.chbList.Size = new System.Drawing.Size(421, 54);
            this.chbList.TabIndex = 111;
            //
            // P3
            //
            this.P3.Controls.Add(this.lb4);
            this.P3.Controls.Add(this.cbM2);
            this.P3.Controls.Add(this.lb3);
            this.P3.Controls.Add(this.cbM1);
            this.P3.Controls.Add(this.cbM);
            this.P3.Controls.Add(this.lb2);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 125);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(421, 30);
            this.P3.TabIndex = 7;
            //
            // lb4
            //
            this.lb4.AutoSize = true;
            this.lb4.Location = new System.Drawing.Point(240, 4);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(25, 17);
            this.lb4.TabIndex = 5;
            this.lb4.Text = "(D)";
            //
            // cbM2
            //
            this.cbM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM2.FormattingEnabled = true;
            this.cbM2.Location = new System.Drawing.Point(172, 2);
            this.cbM2.Name = "cbM2";
            this.cbM2.Size = new System.Drawing.Size(62, 23);
            this.cbM2.TabIndex = 4;
            //
            // lb3
            //
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(154, 5);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(12, 17);
            this.lb3.TabIndex = 3;
            this.lb3.Text = "-";
            //
            // cbM1
            //
            this.cbM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM1.FormattingEnabled = true;
            this.cbM1.Location = new System.Drawing.Point(88, 2);
            this.cbM1.Name = "cbM1";
            this.cbM1.Size = new System.Drawing.Size(62, 23);
            this.cbM1.TabIndex = 2;
            //
            // cbM
            //
            this.cbM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM.FormattingEnabled = true;
            this.cbM.Location = new System.Drawing.Point(281, 2);
            this.cbM.Name = "cbM";
            this.cbM.Size = new System.Drawing.Size(94, 23);
            this.cbM.TabIndex = 1;
            this.cbM.Visible = false;
            //
            // lb2
            //
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(7, 5);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(75, 17);
            this.lb2.TabIndex = 0;
            this.lb2.Text = "Choose day:";
            //
            // P4
            //
            this.P4.Controls.Add(this.tbY1);
            this.P4.Controls.Add(this.tbY2);
            this.P4.Controls.Add(this.cbY4);
            this.P4.Controls.Add(this.cbY3);
            this.P4.Controls.Add(this.cbY2);
            this.P4.Controls.Add(this.cbY1);
            this.P4.Controls.Add(this.cbY);
            this.P4.Controls.Add(this.lb6);
            this.P4.Controls.Add(this.lb10);
            this.P4.Controls.Add(this.lb9);
            this.P4.Controls.Add(this.lb7);
            this.P4.Controls.Add(this.lb8);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 68);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(421, 57);
            this.P4.TabIndex = 8;
            //
            // tbY1
            //
            this.tbY1.Location = new System.Drawing.Point(10, 30);
            this.tbY1.Name = "tbY1";
            this.tbY1.Size = new System.Drawing.Size(52, 24);
            this.tbY1.TabIndex = 11;
            //
            // tbY2
            //
            this.tbY2.Location = new System.Drawing.Point(191, 30);
            this.tbY2.Name = "tbY2";
            this.tbY2.Size = new System.Drawing.Size(52, 24);
            this.tbY2.TabIndex = 10;
            //
            // cbY4
            //
            this.cbY4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY4.FormattingEnabled = true;
            this.cbY4.Location = new System.Drawing.Point(308, 30);
            this.cbY4.Name = "cbY4";
            this.cbY4.Size = new System.Drawing.Size(50, 23);
            this.cbY4.TabIndex = 8;
            //
            // cbY3
            //
            this.cbY3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY3.FormattingEnabled = true;
            this.cbY3.Location = new System.Drawing.Point(249, 30);
            this.cbY3.Name = "cbY3";
            this.cbY3.Size = new System.Drawing.Size(50, 23);
            this.cbY3.TabIndex = 6;
            //
            // cbY2
            //
            this.cbY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY2.FormattingEnabled = true;
            this.cbY2.Location = new System.Drawing.Point(129, 30);
            this.cbY2.Name = "cbY2";
            this.cbY2.Size = new System.Drawing.Size(50, 23);
            this.cbY2.TabIndex = 4;
            //
            // cbY1
            //
            this.cbY1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cbY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY1.FormattingEnabled = true;
            this.cbY1.Location = new System.Drawing.Point(68, 30);
            this.cbY1.Name = "cbY1";
            this.cbY1.Size = new System.Drawing.Size(50, 23);
            this.cbY1.TabIndex = 2;
            //
            // cbY
            //
            this.cbY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY.FormattingEnabled = true;
            this.cbY.Location = new System.Drawing.Point(157, 2);
            this.cbY.Name = "cbY";
            this.cbY.Size = new System.Drawing.Size(122, 23);
            this.cbY.TabIndex = 1;
            this.cbY.Visible = false;
            this.cbY.SelectedIndexChanged += new System.EventHandler(this.cbY_SelectedIndexChanged);
            //
            // lb6
            //
            this.lb6.AutoSize = true;
            this.lb6.Location = new System.Drawing.Point(7, 5);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(139, 17);
            this.lb6.TabIndex = 0;
            this.lb6.Text = "Choose month and day:";
            //
            // lb10
            //
            this.lb10.AutoSize = true;
            this.lb10.Location = new System.Drawing.Point(357, 33);
            this.lb10.Name = "lb10";
            this.lb10.Size = new System.Drawing.Size(51, 17);
            this.lb10.TabIndex = 9;
            this.lb10.Text = "(Y:M:D)";
            //
            // lb9
            //
            this.lb9.AutoSize = true;
            this.lb9.Location = new System.Drawing.Point(298, 33);
            this.lb9.Name = "lb9";
            this.lb9.Size = new System.Drawing.Size(12, 17);
            this.lb9.TabIndex = 7;
            this.lb9.Text = ":";
            //
            // lb7
            //
            this.lb7.AutoSize = true;
            this.lb7.Location = new System.Drawing.Point(118, 33);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(12, 17);
            this.lb7.TabIndex = 3;
            this.lb7.Text = ":";
            //
            // lb8
            //
            this.lb8.AutoSize = true;
            this.lb8.Location = new System.Drawing.Point(179, 33);
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(12, 17);
            this.lb8.TabIndex = 5;
            this.lb8.Text = "-";
            //
            // P5
            //
            this.P5.Controls.Add(this.date2);
            this.P5.Controls.Add(this.lb12);
            this.P5.Controls.Add(this.date1);
            this.P5.Controls.Add(this.cbD);
            this.P5.Controls.Add(this.lb11);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 30);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(421, 38);
            this.P5.TabIndex = 9;
            //
            // date2
            //
            this.date2.Location = new System.Drawing.Point(248, 5);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(146, 24);
            this.date2.TabIndex = 5;
            //
            // lb12
            //
            this.lb12.AutoSize = true;
            this.lb12.Location = new System.Drawing.Point(232, 7);
            this.lb12.Name = "lb12";
            this.lb12.Size = new System.Drawing.Size(12, 17);
            this.lb12.TabIndex = 4;
            this.lb12.Text = "-";
            //
            // date1
            //
            this.date1.Location = new System.Drawing.Point(84, 5);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(146, 24);
            this.date1.TabIndex = 3;
            //
            // cbD
            //
            this.cbD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbD.FormattingEnabled = true;
            this.cbD.Location = new System.Drawing.Point(84, 5);
            this.cbD.Name = "cbD";
            this.cbD.Size = new System.Drawing.Size(94, 23);
            this.cbD.TabIndex = 2;
            this.cbD.Visible = false;
            //
            // lb11
            //
            this.lb11.AutoEllipsis = true;
            this.lb11.AutoSize = true;
            this.lb11.Location = new System.Drawing.Point(5, 7);
            this.lb11.Name = "lb11";
            this.lb11.Size = new System.Drawing.Size(75, 17);
            this.lb11.TabIndex = 0;
            this.lb11.Text = "Choose day:";
            //
            // P1
            //
            this.P1.Controls.Add(this.cbType);
            this.P1.Controls.Add(this.button5);
            this.P1.Controls.Add(this.label1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(421, 30);
            this.P1.TabIndex = 5;
            //
            // cbType
            //
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(51, 3);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(224, 23);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            //
            // button5
            //
            this.button5.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.button5.Location = new System.Drawing.Point(332, 2);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(76, 25);
            this.button5.TabIndex = 65;
            this.button5.Text = "Add";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type:";
            //
            // chbTime
            //
            this.chbTime.AutoSize = true;
            this.chbTime.Location = new System.Drawing.Point(11, 5);
            this.chbTime.Name = "chbTime";
            this.chbTime.Size = new System.Drawing.Size(122, 21);
            this.chbTime.TabIndex = 0;
            this.chbTime.Text = "Chinese calendar";
            this.chbTime.UseVisualStyleBackColor = true;
            this.chbTime.Visible = false;
            //
            // pnlLogicLeft
            //
            this.pnlLogicLeft.Controls.Add(this.panel23);
            this.pnlLogicLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLogicLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLogicLeft.Name = "pnlLogicLeft";
            this.pnlLogicLeft.Size = new System.Drawing.Size(284, 806);
            this.pnlLogicLeft.TabIndex = 1;
            //
            // panel23
            //
            this.panel23.Controls.Add(this.dgvLogic);
            this.panel23.Controls.Add(this.panel21);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Location = new System.Drawing.Point(0, 0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(284, 806);
            this.panel23.TabIndex = 55;
            //
            // dgvLogic
            //
            this.dgvLogic.AllowDrop = true;
            this.dgvLogic.AllowUserToAddRows = false;
            this.dgvLogic.AllowUserToDeleteRows = false;
            this.dgvLogic.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvLogic.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLogic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLogic.BackgroundColor = System.Drawing.Color.White;
            this.dgvLogic.ColumnHeadersHeight = 30;
            this.dgvLogic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clLogicEnable,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn12,
            this.clLogicRemark,
            this.clAutomationNo});
            this.dgvLogic.ContextMenuStrip = this.cmsLogic;
            this.dgvLogic.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLogic.Location = new System.Drawing.Point(0, 0);
            this.dgvLogic.MultiSelect = false;
            this.dgvLogic.Name = "dgvLogic";
            this.dgvLogic.RowHeadersVisible = false;
            this.dgvLogic.RowHeadersWidth = 48;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvLogic.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvLogic.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvLogic.RowTemplate.Height = 23;
            this.dgvLogic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogic.Size = new System.Drawing.Size(284, 622);
            this.dgvLogic.TabIndex = 55;
            this.dgvLogic.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellClick);
            this.dgvLogic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellValueChanged);
            this.dgvLogic.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLogic_CurrentCellDirtyStateChanged);
            this.clLogicEnable.FillWeight = 20F;
            this.clLogicEnable.HeaderText = "Enable";
            this.clLogicEnable.Name = "clLogicEnable";
            this.dataGridViewTextBoxColumn6.FillWeight = 15F;
            this.dataGridViewTextBoxColumn6.HeaderText = "ID";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.FillWeight = 40F;
            this.dataGridViewTextBoxColumn12.HeaderText = "sid";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            #endregion
        }

        #endregion
    }
}
