using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class FrmEditSceneRunTime
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlSceneRuntime = new System.Windows.Forms.Panel();
            this.dgvScenes = new System.Windows.Forms.DataGridView();
            this.clSubId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clZoneID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clObj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.HintScene = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkbNeedReadRemark = new System.Windows.Forms.CheckBox();
            this.btnReflash = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlSceneRuntime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).BeginInit();
            this.pnlButtom.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSceneRuntime
            // 
            this.pnlSceneRuntime.Controls.Add(this.dgvScenes);
            this.pnlSceneRuntime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSceneRuntime.Location = new System.Drawing.Point(0, 0);
            this.pnlSceneRuntime.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSceneRuntime.Name = "pnlSceneRuntime";
            this.pnlSceneRuntime.Size = new System.Drawing.Size(934, 525);
            this.pnlSceneRuntime.TabIndex = 0;
            // 
            // dgvScenes
            // 
            this.dgvScenes.AllowUserToAddRows = false;
            this.dgvScenes.AllowUserToDeleteRows = false;
            this.dgvScenes.AllowUserToResizeColumns = false;
            this.dgvScenes.AllowUserToResizeRows = false;
            this.dgvScenes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScenes.BackgroundColor = System.Drawing.Color.White;
            this.dgvScenes.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScenes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvScenes.ColumnHeadersHeight = 22;
            this.dgvScenes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSubId,
            this.clDevID,
            this.clDeviceRemark,
            this.clZoneID,
            this.clS1,
            this.clS2,
            this.clS3,
            this.clS4,
            this.clObj});
            this.dgvScenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScenes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvScenes.EnableHeadersVisualStyles = false;
            this.dgvScenes.Location = new System.Drawing.Point(0, 0);
            this.dgvScenes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvScenes.MultiSelect = false;
            this.dgvScenes.Name = "dgvScenes";
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScenes.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvScenes.RowHeadersVisible = false;
            this.dgvScenes.RowTemplate.Height = 30;
            this.dgvScenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScenes.Size = new System.Drawing.Size(934, 525);
            this.dgvScenes.TabIndex = 3;
            this.dgvScenes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScenes_CellClick);
            this.dgvScenes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScenes_CellValueChanged);
            this.dgvScenes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvScenes_RowsAdded);
            // 
            // clSubId
            // 
            this.clSubId.HeaderText = "Subnet ID";
            this.clSubId.Name = "clSubId";
            this.clSubId.ReadOnly = true;
            // 
            // clDevID
            // 
            this.clDevID.HeaderText = "Device ID";
            this.clDevID.Name = "clDevID";
            this.clDevID.ReadOnly = true;
            // 
            // clDeviceRemark
            // 
            this.clDeviceRemark.HeaderText = "Device name";
            this.clDeviceRemark.Name = "clDeviceRemark";
            this.clDeviceRemark.ReadOnly = true;
            // 
            // clZoneID
            // 
            this.clZoneID.HeaderText = "Zone ID";
            this.clZoneID.Name = "clZoneID";
            this.clZoneID.ReadOnly = true;
            // 
            // clS1
            // 
            this.clS1.FillWeight = 58.82351F;
            this.clS1.HeaderText = "Scene no.";
            this.clS1.Name = "clS1";
            this.clS1.ReadOnly = true;
            this.clS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS2
            // 
            this.clS2.FillWeight = 145.4217F;
            this.clS2.HeaderText = "Remark";
            this.clS2.MaxInputLength = 20;
            this.clS2.Name = "clS2";
            this.clS2.ReadOnly = true;
            this.clS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS2.Visible = false;
            // 
            // clS3
            // 
            this.clS3.FillWeight = 95.75467F;
            this.clS3.HeaderText = "Runtime(mm:ss)";
            this.clS3.Name = "clS3";
            this.clS3.ReadOnly = true;
            this.clS3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS4
            // 
            this.clS4.HeaderText = "Dali time";
            this.clS4.Name = "clS4";
            this.clS4.ReadOnly = true;
            this.clS4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clObj
            // 
            this.clObj.HeaderText = "OBJ";
            this.clObj.Name = "clObj";
            this.clObj.Visible = false;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.statusStrip1);
            this.pnlButtom.Controls.Add(this.chkbNeedReadRemark);
            this.pnlButtom.Controls.Add(this.btnReflash);
            this.pnlButtom.Controls.Add(this.btnSave);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 525);
            this.pnlButtom.Margin = new System.Windows.Forms.Padding(4);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(934, 37);
            this.pnlButtom.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl2,
            this.tsl3,
            this.tsbar,
            this.tsbl4,
            this.tsbHint,
            this.toolStripStatusLabel1,
            this.HintScene});
            this.statusStrip1.Location = new System.Drawing.Point(0, 7);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(301, 28);
            this.statusStrip1.TabIndex = 41;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 23);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(128, 23);
            this.tsl3.Text = "                                        ";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 22);
            this.tsbar.Visible = false;
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 23);
            // 
            // tsbHint
            // 
            this.tsbHint.Name = "tsbHint";
            this.tsbHint.Size = new System.Drawing.Size(0, 23);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(14, 23);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // HintScene
            // 
            this.HintScene.AutoSize = false;
            this.HintScene.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HintScene.ForeColor = System.Drawing.Color.Red;
            this.HintScene.Name = "HintScene";
            this.HintScene.Size = new System.Drawing.Size(128, 23);
            this.HintScene.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // chkbNeedReadRemark
            // 
            this.chkbNeedReadRemark.AutoSize = true;
            this.chkbNeedReadRemark.Location = new System.Drawing.Point(494, 7);
            this.chkbNeedReadRemark.Name = "chkbNeedReadRemark";
            this.chkbNeedReadRemark.Size = new System.Drawing.Size(139, 21);
            this.chkbNeedReadRemark.TabIndex = 3;
            this.chkbNeedReadRemark.Text = "Read Scene Remark";
            this.chkbNeedReadRemark.UseVisualStyleBackColor = true;
            this.chkbNeedReadRemark.CheckedChanged += new System.EventHandler(this.chkbNeedReadRemark_CheckedChanged);
            // 
            // btnReflash
            // 
            this.btnReflash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReflash.Location = new System.Drawing.Point(644, 5);
            this.btnReflash.Name = "btnReflash";
            this.btnReflash.Size = new System.Drawing.Size(140, 25);
            this.btnReflash.TabIndex = 2;
            this.btnReflash.Text = "Refresh";
            this.btnReflash.UseVisualStyleBackColor = true;
            this.btnReflash.Click += new System.EventHandler(this.btnReflash_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(790, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmEditSceneRunTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(934, 562);
            this.Controls.Add(this.pnlSceneRuntime);
            this.Controls.Add(this.pnlButtom);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmEditSceneRunTime";
            this.Text = "Run time";
            this.Load += new System.EventHandler(this.FrmEditSceneRunTime_Load);
            this.pnlSceneRuntime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel pnlSceneRuntime;
        private DataGridView dgvScenes;
        private Panel pnlButtom;
        private Button btnSave;
        private Button btnReflash;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsl2;
        private ToolStripStatusLabel tsl3;
        private ToolStripProgressBar tsbar;
        private ToolStripStatusLabel tsbl4;
        private ToolStripStatusLabel tsbHint;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel HintScene;
        private CheckBox chkbNeedReadRemark;
        private DataGridViewTextBoxColumn clSubId;
        private DataGridViewTextBoxColumn clDevID;
        private DataGridViewTextBoxColumn clDeviceRemark;
        private DataGridViewTextBoxColumn clZoneID;
        private DataGridViewTextBoxColumn clS1;
        private DataGridViewTextBoxColumn clS2;
        private DataGridViewTextBoxColumn clS3;
        private DataGridViewTextBoxColumn clS4;
        private DataGridViewTextBoxColumn clObj;
    }
}
