/*
 * Finishes the form's layout setup: the icon grid, the device grid, the image lists, then the
 * resumption of suspended layouts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;

#pragma warning disable CS0219

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Read and Upload share one click handler and differ only in their Tag values, "0" and
        /// "1".
        /// </summary>
        private void InitializeComponentPart7()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEditPanlePicture));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            //
            // btnFDown
            // 
            this.btnFDown.Font = new Font("Calibri", 10F);
            this.btnFDown.Image = Properties.Resources.icon10;
            this.btnFDown.Location = new Point(600, 77);
            this.btnFDown.Margin = new Padding(3, 2, 3, 2);
            this.btnFDown.Name = "btnFDown";
            this.btnFDown.Size = new Size(60, 23);
            this.btnFDown.TabIndex = 119;
            this.btnFDown.Tag = "3";
            this.btnFDown.UseVisualStyleBackColor = true;
            this.btnFDown.Click += new System.EventHandler(this.btnFDown_Click);
            // 
            // btnFUp
            // 
            this.btnFUp.Font = new Font("Calibri", 10F);
            this.btnFUp.Image = Properties.Resources.icon9;
            this.btnFUp.Location = new Point(600, 14);
            this.btnFUp.Margin = new Padding(3, 2, 3, 2);
            this.btnFUp.Name = "btnFUp";
            this.btnFUp.Size = new Size(60, 23);
            this.btnFUp.TabIndex = 118;
            this.btnFUp.Tag = "2";
            this.btnFUp.UseVisualStyleBackColor = true;
            this.btnFUp.Click += new System.EventHandler(this.btnFUp_Click);
            // 
            // btnFLefe
            // 
            this.btnFLefe.Font = new Font("Calibri", 10F);
            this.btnFLefe.Image = Properties.Resources.icon13;
            this.btnFLefe.Location = new Point(534, 47);
            this.btnFLefe.Margin = new Padding(3, 2, 3, 2);
            this.btnFLefe.Name = "btnFLefe";
            this.btnFLefe.Size = new Size(60, 23);
            this.btnFLefe.TabIndex = 117;
            this.btnFLefe.Tag = "0";
            this.btnFLefe.UseVisualStyleBackColor = true;
            this.btnFLefe.Click += new System.EventHandler(this.btnFLefe_Click);
            // 
            // picTxt
            // 
            this.picTxt.Anchor = AnchorStyles.None;
            this.picTxt.BackColor = Color.White;
            this.picTxt.Location = new Point(414, 18);
            this.picTxt.Name = "picTxt";
            this.picTxt.Size = new Size(64, 24);
            this.picTxt.TabIndex = 107;
            this.picTxt.TabStop = false;
            this.picTxt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTxt_MouseDown);
            // 
            // lbHeightValue
            // 
            this.lbHeightValue.AutoSize = true;
            this.lbHeightValue.Location = new Point(357, 113);
            this.lbHeightValue.Name = "lbHeightValue";
            this.lbHeightValue.Size = new Size(22, 17);
            this.lbHeightValue.TabIndex = 116;
            this.lbHeightValue.Text = "24";
            // 
            // lbWidthValue
            // 
            this.lbWidthValue.AutoSize = true;
            this.lbWidthValue.Location = new Point(357, 87);
            this.lbWidthValue.Name = "lbWidthValue";
            this.lbWidthValue.Size = new Size(22, 17);
            this.lbWidthValue.TabIndex = 115;
            this.lbWidthValue.Text = "64";
            // 
            // sbHeight
            // 
            this.sbHeight.LargeChange = 1;
            this.sbHeight.Location = new Point(96, 113);
            this.sbHeight.Minimum = 1;
            this.sbHeight.Name = "sbHeight";
            this.sbHeight.Size = new Size(245, 17);
            this.sbHeight.TabIndex = 114;
            this.sbHeight.Value = 16;
            this.sbHeight.ValueChanged += new System.EventHandler(this.sbHeight_ValueChanged);
            // 
            // sbWidth
            // 
            this.sbWidth.LargeChange = 1;
            this.sbWidth.Location = new Point(96, 87);
            this.sbWidth.Minimum = 1;
            this.sbWidth.Name = "sbWidth";
            this.sbWidth.Size = new Size(245, 19);
            this.sbWidth.TabIndex = 113;
            this.sbWidth.Value = 64;
            this.sbWidth.ValueChanged += new System.EventHandler(this.sbWidth_ValueChanged);
            // 
            // lbHight
            // 
            this.lbHight.AutoSize = true;
            this.lbHight.Location = new Point(6, 113);
            this.lbHight.Name = "lbHight";
            this.lbHight.Size = new Size(50, 17);
            this.lbHight.TabIndex = 112;
            this.lbHight.Text = "Height:";
            // 
            // lbWidth
            // 
            this.lbWidth.AutoSize = true;
            this.lbWidth.Location = new Point(7, 87);
            this.lbWidth.Name = "lbWidth";
            this.lbWidth.Size = new Size(46, 17);
            this.lbWidth.TabIndex = 111;
            this.lbWidth.Text = "Width:";
            // 
            // lbDrag
            // 
            this.lbDrag.AutoSize = true;
            this.lbDrag.ForeColor = Color.Green;
            this.lbDrag.Location = new Point(411, 107);
            this.lbDrag.Name = "lbDrag";
            this.lbDrag.Size = new Size(89, 17);
            this.lbDrag.TabIndex = 108;
            this.lbDrag.Text = "(Drag to rows)";
            // 
            // picTxtTmp
            // 
            this.picTxtTmp.BackColor = Color.White;
            this.picTxtTmp.Location = new Point(414, 67);
            this.picTxtTmp.Name = "picTxtTmp";
            this.picTxtTmp.Size = new Size(64, 24);
            this.picTxtTmp.TabIndex = 109;
            this.picTxtTmp.TabStop = false;
            this.picTxtTmp.Tag = "11";
            this.picTxtTmp.Visible = false;

            // 
            // lbInput
            // 
            this.lbInput.AutoSize = true;
            this.lbInput.Location = new Point(6, 21);
            this.lbInput.Name = "lbInput";
            this.lbInput.Size = new Size(68, 17);
            this.lbInput.TabIndex = 106;
            this.lbInput.Text = "Input text:";
            // 
            // txtColor
            // 
            this.txtColor.Location = new Point(96, 18);
            this.txtColor.Multiline = true;
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new Size(168, 24);
            this.txtColor.TabIndex = 101;
            this.txtColor.Tag = "9";
            this.txtColor.TextChanged += new System.EventHandler(this.txtColor_TextChanged);
            // 
            // lbAdjust
            // 
            this.lbAdjust.AutoSize = true;
            this.lbAdjust.Location = new Point(575, 114);
            this.lbAdjust.Name = "lbAdjust";
            this.lbAdjust.Size = new Size(116, 17);
            this.lbAdjust.TabIndex = 105;
            this.lbAdjust.Text = "Text position adjust";
            // 
            // btnF2
            // 
            this.btnF2.Font = new Font("Calibri", 10F);
            this.btnF2.Location = new Point(155, 52);
            this.btnF2.Margin = new Padding(3, 2, 3, 2);
            this.btnF2.Name = "btnF2";
            this.btnF2.Size = new Size(109, 28);
            this.btnF2.TabIndex = 99;
            this.btnF2.Text = "Clear text";
            this.btnF2.UseVisualStyleBackColor = true;
            this.btnF2.Click += new System.EventHandler(this.button7_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbFreshType);
            this.panel1.Controls.Add(this.lbFresh1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(726, 32);
            this.panel1.TabIndex = 0;
            // 
            // cbFreshType
            // 
            this.cbFreshType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFreshType.Font = new Font("Calibri", 10F);
            this.cbFreshType.FormattingEnabled = true;
            this.cbFreshType.Items.AddRange(new object[] {
            "TVCO",
            "PM25",
            "CO2",
            "TVCO+PM2.5",
            "TVCO+CO2",
            "PM2.5+CO2",
            "TVCO+PM2.5+CO2"});
            this.cbFreshType.Location = new Point(132, 3);
            this.cbFreshType.Name = "cbFreshType";
            this.cbFreshType.Size = new Size(222, 23);
            this.cbFreshType.TabIndex = 75;
            this.cbFreshType.SelectedIndexChanged += new System.EventHandler(this.cbFreshType_SelectedIndexChanged);
            // 
            // lbFresh1
            // 
            this.lbFresh1.AutoSize = true;
            this.lbFresh1.Location = new Point(11, 6);
            this.lbFresh1.Name = "lbFresh1";
            this.lbFresh1.Size = new Size(106, 17);
            this.lbFresh1.TabIndex = 0;
            this.lbFresh1.Text = "Choose icon type:";
            // 
            // tabselvidex
            // 
            this.tabselvidex.BackColor = Color.White;
            this.tabselvidex.Controls.Add(this.panel15);
            this.tabselvidex.Controls.Add(this.panel14);
            this.tabselvidex.Location = new Point(4, 24);
            this.tabselvidex.Name = "tabselvidex";
            this.tabselvidex.Padding = new Padding(3);
            this.tabselvidex.Size = new Size(732, 654);
            this.tabselvidex.TabIndex = 7;
            this.tabselvidex.Text = "Icons";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.dgvSelvidex);
            this.panel15.Dock = DockStyle.Fill;
            this.panel15.Location = new Point(3, 35);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(726, 616);
            this.panel15.TabIndex = 2;
            // 
            // dgvSelvidex
            // 
            this.dgvSelvidex.AllowDrop = true;
            this.dgvSelvidex.AllowUserToAddRows = false;
            this.dgvSelvidex.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgvSelvidex.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelvidex.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSelvidex.BackgroundColor = Color.White;
            this.dgvSelvidex.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.Gainsboro;
            dataGridViewCellStyle2.Font = new Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvSelvidex.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSelvidex.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelvidex.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn5});
            this.dgvSelvidex.ContextMenuStrip = this.cms4;
            this.dgvSelvidex.Dock = DockStyle.Fill;
            this.dgvSelvidex.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvSelvidex.EnableHeadersVisualStyles = false;
            this.dgvSelvidex.Location = new Point(0, 0);
            this.dgvSelvidex.Name = "dgvSelvidex";
            this.dgvSelvidex.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgvSelvidex.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSelvidex.RowTemplate.DefaultCellStyle.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgvSelvidex.RowTemplate.Height = 25;
            this.dgvSelvidex.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelvidex.Size = new Size(726, 616);
            this.dgvSelvidex.TabIndex = 3;
            this.dgvSelvidex.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFresh_CellMouseDoubleClick);
            this.dgvSelvidex.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvSelvidex_RowsAdded);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 123.6741F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Size";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Picture";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Address";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.cbSelvidex);
            this.panel14.Controls.Add(this.lbSelvidex);
            this.panel14.Dock = DockStyle.Top;
            this.panel14.Location = new Point(3, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(726, 32);
            this.panel14.TabIndex = 1;
            // 
            // cbSelvidex
            // 
            this.cbSelvidex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSelvidex.Font = new Font("Calibri", 10F);
            this.cbSelvidex.FormattingEnabled = true;
            this.cbSelvidex.Items.AddRange(new object[] {
            "TVCO",
            "PM25",
            "CO2",
            "TVCO+PM2.5",
            "TVCO+CO2",
            "PM2.5+CO2",
            "TVCO+PM2.5+CO2"});
            this.cbSelvidex.Location = new Point(132, 3);
            this.cbSelvidex.Name = "cbSelvidex";
            this.cbSelvidex.Size = new Size(222, 23);
            this.cbSelvidex.TabIndex = 75;
            this.cbSelvidex.SelectedIndexChanged += new System.EventHandler(this.cbSelvidex_SelectedIndexChanged);
            // 
            // lbSelvidex
            // 
            this.lbSelvidex.AutoSize = true;
            this.lbSelvidex.Location = new Point(11, 6);
            this.lbSelvidex.Name = "lbSelvidex";
            this.lbSelvidex.Size = new Size(106, 17);
            this.lbSelvidex.TabIndex = 0;
            this.lbSelvidex.Text = "Choose icon type:";
            // 
            // pnLibrary
            // 
            this.pnLibrary.Dock = DockStyle.Fill;
            this.pnLibrary.Location = new Point(0, 0);
            this.pnLibrary.Name = "pnLibrary";
            this.pnLibrary.Size = new Size(281, 682);
            this.pnLibrary.TabIndex = 48;
            // 
            // pnlView
            // 
            this.pnlView.Controls.Add(this.dgvDevice);
            this.pnlView.Controls.Add(this.panel3);
            this.pnlView.Dock = DockStyle.Left;
            this.pnlView.Location = new Point(0, 0);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new Size(274, 682);
            this.pnlView.TabIndex = 49;
            // 
            // dgvDevice
            // 
            this.dgvDevice.AllowDrop = true;
            this.dgvDevice.AllowUserToAddRows = false;
            this.dgvDevice.AllowUserToDeleteRows = false;
            this.dgvDevice.AllowUserToResizeRows = false;
            this.dgvDevice.BackgroundColor = Color.White;
            this.dgvDevice.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.Gainsboro;
            dataGridViewCellStyle4.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvDevice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDevice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevice.Columns.AddRange(new DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.CL3,
            this.cl4,
            this.cl5,
            this.CL6,
            this.cl7,
            this.cl8,
            this.cl9});
            this.dgvDevice.Dock = DockStyle.Fill;
            this.dgvDevice.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dgvDevice.EnableHeadersVisualStyles = false;
            this.dgvDevice.Location = new Point(0, 0);
            this.dgvDevice.MultiSelect = false;
            this.dgvDevice.Name = "dgvDevice";
            this.dgvDevice.RowHeadersVisible = false;
            this.dgvDevice.RowTemplate.DefaultCellStyle.Font = new Font("Calibri", 10F);
            this.dgvDevice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevice.Size = new Size(274, 644);
            this.dgvDevice.TabIndex = 2;
            this.dgvDevice.SelectionChanged += new System.EventHandler(this.dgvDevice_SelectionChanged);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 79.32634F;
            this.cl1.HeaderText = "";
            this.cl1.Name = "cl1";
            this.cl1.Resizable = DataGridViewTriState.False;
            this.cl1.Width = 40;
            // 
            // cl2
            // 
            this.cl2.FillWeight = 121.6518F;
            this.cl2.HeaderText = "Subnet ID";
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.Resizable = DataGridViewTriState.False;
            this.cl2.Width = 61;
            // 
            // CL3
            // 
            this.CL3.FillWeight = 102.735F;
            this.CL3.HeaderText = "Device ID";
            this.CL3.Name = "CL3";
            this.CL3.ReadOnly = true;
            this.CL3.Resizable = DataGridViewTriState.False;
            this.CL3.Width = 52;
            // 
            // cl4
            // 
            this.cl4.FillWeight = 146.9931F;
            this.cl4.HeaderText = "Name";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cl4.Width = 150;
            // 
            // cl5
            // 
            this.cl5.FillWeight = 138.2918F;
            this.cl5.HeaderText = "Description";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cl5.Width = 150;
            // 
            // CL6
            // 
            this.CL6.FillWeight = 53.19428F;
            this.CL6.HeaderText = "Read";
            this.CL6.Name = "CL6";
            this.CL6.Visible = false;
            // 
            // cl7
            // 
            this.cl7.FillWeight = 57.80759F;
            this.cl7.HeaderText = "Upload";
            this.cl7.Name = "cl7";
            this.cl7.Visible = false;
            // 
            // cl8
            // 
            this.cl8.HeaderText = "DeviceType";
            this.cl8.Name = "cl8";
            this.cl8.ReadOnly = true;
            this.cl8.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cl8.Visible = false;
            // 
            // cl9
            // 
            this.cl9.HeaderText = "DIndex";
            this.cl9.Name = "cl9";
            this.cl9.ReadOnly = true;
            this.cl9.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cl9.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chbSelect);
            this.panel3.Controls.Add(this.btnUpload);
            this.panel3.Controls.Add(this.btnDownload);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 644);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(274, 38);
            this.panel3.TabIndex = 11;
            // 
            // chbSelect
            // 
            this.chbSelect.AutoSize = true;
            this.chbSelect.Location = new Point(8, 10);
            this.chbSelect.Name = "chbSelect";
            this.chbSelect.Size = new Size(111, 18);
            this.chbSelect.TabIndex = 19;
            this.chbSelect.Text = "Select All/None";
            this.chbSelect.TextAlign = ContentAlignment.MiddleCenter;
            this.chbSelect.UseVisualStyleBackColor = true;
            this.chbSelect.CheckedChanged += new System.EventHandler(this.chbSelect_CheckedChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.BackgroundImageLayout = ImageLayout.None;
            this.btnUpload.Location = new Point(201, 4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(70, 28);
            this.btnUpload.TabIndex = 18;
            this.btnUpload.Tag = "1";
            this.btnUpload.Text = "Upload";
            this.btnUpload.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.BackgroundImageLayout = ImageLayout.None;
            this.btnDownload.Location = new Point(125, 4);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(70, 28);
            this.btnDownload.TabIndex = 17;
            this.btnDownload.Tag = "0";
            this.btnDownload.Text = "Read";
            this.btnDownload.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "BMP Image|*.bmp";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tmDownloadRefresh
            // 
            this.tmDownloadRefresh.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.tabControl1);
            this.pnlEdit.Dock = DockStyle.Left;
            this.pnlEdit.Location = new Point(274, 0);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new Size(909, 682);
            this.pnlEdit.TabIndex = 50;
            // 
            // pnlOther
            // 
            this.pnlOther.Controls.Add(this.pnLibrary);
            this.pnlOther.Dock = DockStyle.Fill;
            this.pnlOther.Location = new Point(1183, 0);
            this.pnlOther.Name = "pnlOther";
            this.pnlOther.Size = new Size(281, 682);
            this.pnlOther.TabIndex = 51;
            // 
            // img1
            // 
            this.img1.ImageStream = ((ImageListStreamer)(resources.GetObject("img1.ImageStream")));
            this.img1.TransparentColor = Color.Transparent;
            this.img1.Images.SetKeyName(0, "5.bmp");
            this.img1.Images.SetKeyName(1, "6.bmp");
            this.img1.Images.SetKeyName(2, "0.bmp");
            this.img1.Images.SetKeyName(3, "1.bmp");
            this.img1.Images.SetKeyName(4, "2.bmp");
            this.img1.Images.SetKeyName(5, "3.bmp");
            this.img1.Images.SetKeyName(6, "4.bmp");
            // 
            // img2
            // 
            this.img2.ImageStream = ((ImageListStreamer)(resources.GetObject("img2.ImageStream")));
            this.img2.TransparentColor = Color.Transparent;
            this.img2.Images.SetKeyName(0, "0.bmp");
            this.img2.Images.SetKeyName(1, "1.bmp");
            this.img2.Images.SetKeyName(2, "2.bmp");
            this.img2.Images.SetKeyName(3, "3.bmp");
            this.img2.Images.SetKeyName(4, "4.bmp");
            this.img2.Images.SetKeyName(5, "5.bmp");
            this.img2.Images.SetKeyName(6, "6.bmp");
            this.img2.Images.SetKeyName(7, "7.bmp");
            this.img2.Images.SetKeyName(8, "8.bmp");
            this.img2.Images.SetKeyName(9, "9.bmp");
            this.img2.Images.SetKeyName(10, "10.bmp");
            this.img2.Images.SetKeyName(11, "11.bmp");
            // 
            // img3
            // 
            this.img3.ImageStream = ((ImageListStreamer)(resources.GetObject("img3.ImageStream")));
            this.img3.TransparentColor = Color.Transparent;
            this.img3.Images.SetKeyName(0, "0.bmp");
            this.img3.Images.SetKeyName(1, "1.bmp");
            // 
            // img4
            // 
            this.img4.ImageStream = ((ImageListStreamer)(resources.GetObject("img4.ImageStream")));
            this.img4.TransparentColor = Color.Transparent;
            this.img4.Images.SetKeyName(0, "0.bmp");
            this.img4.Images.SetKeyName(1, "1.bmp");
            this.img4.Images.SetKeyName(2, "2.bmp");
            this.img4.Images.SetKeyName(3, "3.bmp");
            this.img4.Images.SetKeyName(4, "4.bmp");
            // 
            // img5
            // 
            this.img5.ImageStream = ((ImageListStreamer)(resources.GetObject("img5.ImageStream")));
            this.img5.TransparentColor = Color.Transparent;
            this.img5.Images.SetKeyName(0, "0.bmp");
            this.img5.Images.SetKeyName(1, "1.bmp");
            this.img5.Images.SetKeyName(2, "2.bmp");
            this.img5.Images.SetKeyName(3, "3.bmp");
            this.img5.Images.SetKeyName(4, "4.bmp");
            this.img5.Images.SetKeyName(5, "5.bmp");
            this.img5.Images.SetKeyName(6, "6.bmp");
            this.img5.Images.SetKeyName(7, "7.bmp");
            this.img5.Images.SetKeyName(8, "8.bmp");
            this.img5.Images.SetKeyName(9, "9.bmp");
            // 
            // img31
            // 
            this.img31.ImageStream = ((ImageListStreamer)(resources.GetObject("img31.ImageStream")));
            this.img31.TransparentColor = Color.Transparent;
            this.img31.Images.SetKeyName(0, "TVOC.bmp");
            this.img31.Images.SetKeyName(1, "PM2.5.bmp");
            this.img31.Images.SetKeyName(2, "CQ2.bmp");
            // 
            // img51
            // 
            this.img51.ImageStream = ((ImageListStreamer)(resources.GetObject("img51.ImageStream")));
            this.img51.TransparentColor = Color.Transparent;
            this.img51.Images.SetKeyName(0, "0.bmp");
            this.img51.Images.SetKeyName(1, "1.bmp");
            this.img51.Images.SetKeyName(2, "2.bmp");
            this.img51.Images.SetKeyName(3, "3.bmp");
            this.img51.Images.SetKeyName(4, "4.bmp");
            this.img51.Images.SetKeyName(5, "5.bmp");
            this.img51.Images.SetKeyName(6, "6.bmp");
            this.img51.Images.SetKeyName(7, "7.bmp");
            this.img51.Images.SetKeyName(8, "8.bmp");
            this.img51.Images.SetKeyName(9, "9.bmp");
            // 
            // img6
            // 
            this.img6.ImageStream = ((ImageListStreamer)(resources.GetObject("img6.ImageStream")));
            this.img6.TransparentColor = Color.Transparent;
            this.img6.Images.SetKeyName(0, "1.bmp");
            this.img6.Images.SetKeyName(1, "2.bmp");
            this.img6.Images.SetKeyName(2, "3.bmp");
            this.img6.Images.SetKeyName(3, "4.bmp");
            this.img6.Images.SetKeyName(4, "5.bmp");
            this.img6.Images.SetKeyName(5, "6.bmp");
            this.img6.Images.SetKeyName(6, "7.bmp");
            this.img6.Images.SetKeyName(7, "8.bmp");
            this.img6.Images.SetKeyName(8, "9.bmp");
            this.img6.Images.SetKeyName(9, "10.bmp");
            this.img6.Images.SetKeyName(10, "11.bmp");
            this.img6.Images.SetKeyName(11, "12.bmp");
            // 
            // img7
            // 
            this.img7.ImageStream = ((ImageListStreamer)(resources.GetObject("img7.ImageStream")));
            this.img7.TransparentColor = Color.Transparent;
            this.img7.Images.SetKeyName(0, "1.bmp");
            this.img7.Images.SetKeyName(1, "2.bmp");
            this.img7.Images.SetKeyName(2, "3.bmp");
            this.img7.Images.SetKeyName(3, "4.bmp");
            // 
            // img8
            // 
            this.img8.ImageStream = ((ImageListStreamer)(resources.GetObject("img8.ImageStream")));
            this.img8.TransparentColor = Color.Transparent;
            this.img8.Images.SetKeyName(0, "1.bmp");
            // 
            // img81
            // 
            this.img81.ImageStream = ((ImageListStreamer)(resources.GetObject("img81.ImageStream")));
            this.img81.TransparentColor = Color.Transparent;
            this.img81.Images.SetKeyName(0, "室内.bmp");
            // 
            // img82
            // 
            this.img82.ImageStream = ((ImageListStreamer)(resources.GetObject("img82.ImageStream")));
            this.img82.TransparentColor = Color.Transparent;
            this.img82.Images.SetKeyName(0, "百分号.bmp");
            // 
            // imgK1
            // 
            this.imgK1.ImageStream = ((ImageListStreamer)(resources.GetObject("imgK1.ImageStream")));
            this.imgK1.TransparentColor = Color.Transparent;
            this.imgK1.Images.SetKeyName(0, "p1Tmp.bmp");
            this.imgK1.Images.SetKeyName(1, "p2Tmp.bmp");
            this.imgK1.Images.SetKeyName(2, "p3Tmp.bmp");
            this.imgK1.Images.SetKeyName(3, "p4Tmp.bmp");
            this.imgK1.Images.SetKeyName(4, "p5Tmp.bmp");
            // 
            // imgK2
            // 
            this.imgK2.ImageStream = ((ImageListStreamer)(resources.GetObject("imgK2.ImageStream")));
            this.imgK2.TransparentColor = Color.Transparent;
            this.imgK2.Images.SetKeyName(0, "light1_0.bmp");
            this.imgK2.Images.SetKeyName(1, "light1_1.bmp");
            this.imgK2.Images.SetKeyName(2, "light2_0.bmp");
            this.imgK2.Images.SetKeyName(3, "light2_1.bmp");
            this.imgK2.Images.SetKeyName(4, "light3_0.bmp");
            this.imgK2.Images.SetKeyName(5, "light3_1.bmp");
            this.imgK2.Images.SetKeyName(6, "light4_0.bmp");
            this.imgK2.Images.SetKeyName(7, "light4_1.bmp");
            this.imgK2.Images.SetKeyName(8, "light5_0.bmp");
            this.imgK2.Images.SetKeyName(9, "light5_1.bmp");
            this.imgK2.Images.SetKeyName(10, "light6_0.bmp");
            this.imgK2.Images.SetKeyName(11, "light6_1.bmp");
            this.imgK2.Images.SetKeyName(12, "light7_0.bmp");
            this.imgK2.Images.SetKeyName(13, "light7_1.bmp");
            this.imgK2.Images.SetKeyName(14, "light8_0.bmp");
            this.imgK2.Images.SetKeyName(15, "light8_1.bmp");
            this.imgK2.Images.SetKeyName(16, "light9_0.bmp");
            this.imgK2.Images.SetKeyName(17, "light9_1.bmp");
            this.imgK2.Images.SetKeyName(18, "light10_0.bmp");
            this.imgK2.Images.SetKeyName(19, "light10_1.bmp");
            this.imgK2.Images.SetKeyName(20, "light11_0.bmp");
            this.imgK2.Images.SetKeyName(21, "light11_1.bmp");
            this.imgK2.Images.SetKeyName(22, "light12_0.bmp");
            this.imgK2.Images.SetKeyName(23, "light12_1.bmp");
            this.imgK2.Images.SetKeyName(24, "light13_0.bmp");
            this.imgK2.Images.SetKeyName(25, "light13_1.bmp");
            this.imgK2.Images.SetKeyName(26, "light14_0.bmp");
            this.imgK2.Images.SetKeyName(27, "light14_1.bmp");
            this.imgK2.Images.SetKeyName(28, "light15_0.bmp");
            this.imgK2.Images.SetKeyName(29, "light15_1.bmp");
            this.imgK2.Images.SetKeyName(30, "light16_0.bmp");
            this.imgK2.Images.SetKeyName(31, "light16_1.bmp");
            // 
            // imgK3
            // 
            this.imgK3.ImageStream = ((ImageListStreamer)(resources.GetObject("imgK3.ImageStream")));
            this.imgK3.TransparentColor = Color.Transparent;
            this.imgK3.Images.SetKeyName(0, "01Tmp.bmp");
            this.imgK3.Images.SetKeyName(1, "02Tmp.bmp");
            this.imgK3.Images.SetKeyName(2, "03Tmp.bmp");
            this.imgK3.Images.SetKeyName(3, "04Tmp.bmp");
            this.imgK3.Images.SetKeyName(4, "05Tmp.bmp");
            this.imgK3.Images.SetKeyName(5, "06Tmp.bmp");
            this.imgK3.Images.SetKeyName(6, "07Tmp.bmp");
            this.imgK3.Images.SetKeyName(7, "08Tmp.bmp");
            this.imgK3.Images.SetKeyName(8, "09Tmp.bmp");
            this.imgK3.Images.SetKeyName(9, "10Tmp.bmp");
            this.imgK3.Images.SetKeyName(10, "11Tmp.bmp");
            this.imgK3.Images.SetKeyName(11, "12_OFFTmp.bmp");
            this.imgK3.Images.SetKeyName(12, "13_-Tmp.bmp");
            this.imgK3.Images.SetKeyName(13, "14_+Tmp.bmp");
            // 
            // imgK4
            // 
            this.imgK4.ImageStream = ((ImageListStreamer)(resources.GetObject("imgK4.ImageStream")));
            this.imgK4.TransparentColor = Color.Transparent;
            this.imgK4.Images.SetKeyName(0, "00.bmp");
            this.imgK4.Images.SetKeyName(1, "01.bmp");
            this.imgK4.Images.SetKeyName(2, "02.bmp");
            this.imgK4.Images.SetKeyName(3, "03.bmp");
            this.imgK4.Images.SetKeyName(4, "04.bmp");
            this.imgK4.Images.SetKeyName(5, "05.bmp");
            this.imgK4.Images.SetKeyName(6, "06.bmp");
            this.imgK4.Images.SetKeyName(7, "07.bmp");
            this.imgK4.Images.SetKeyName(8, "08.bmp");
            this.imgK4.Images.SetKeyName(9, "09.bmp");
            this.imgK4.Images.SetKeyName(10, "10_百分号.bmp");
            this.imgK4.Images.SetKeyName(11, "11oC.bmp");
            this.imgK4.Images.SetKeyName(12, "12oF.bmp");
            // 
            // imgK5
            // 
            this.imgK5.ImageStream = ((ImageListStreamer)(resources.GetObject("imgK5.ImageStream")));
            this.imgK5.TransparentColor = Color.Transparent;
            this.imgK5.Images.SetKeyName(0, "00.bmp");
            this.imgK5.Images.SetKeyName(1, "01.bmp");
            this.imgK5.Images.SetKeyName(2, "02.bmp");
            this.imgK5.Images.SetKeyName(3, "03.bmp");
            this.imgK5.Images.SetKeyName(4, "04.bmp");
            this.imgK5.Images.SetKeyName(5, "05.bmp");
            this.imgK5.Images.SetKeyName(6, "06.bmp");
            this.imgK5.Images.SetKeyName(7, "07.bmp");
            this.imgK5.Images.SetKeyName(8, "08.bmp");
            this.imgK5.Images.SetKeyName(9, "09.bmp");
            this.imgK5.Images.SetKeyName(10, "10oC.bmp");
            this.imgK5.Images.SetKeyName(11, "11oF.bmp");
            // 
            // imgK6
            // 
            this.imgK6.ImageStream = ((ImageListStreamer)(resources.GetObject("imgK6.ImageStream")));
            this.imgK6.TransparentColor = Color.Transparent;
            this.imgK6.Images.SetKeyName(0, "01_LoadingTmp.bmp");
            this.imgK6.Images.SetKeyName(1, "02_UpdaingTmp.bmp");
            this.imgK6.Images.SetKeyName(2, "03_ReadingTmp.bmp");
            this.imgK6.Images.SetKeyName(3, "04_Restore factory dataTmp.bmp");
            this.imgK6.Images.SetKeyName(4, "05_ClockTmp.bmp");
            // 
            // imageDraleLorDimmer9616
            // 
            this.imageDraleLorDimmer9616.ImageStream = ((ImageListStreamer)(resources.GetObject("imageDraleLorDimmer9616.ImageStream")));
            this.imageDraleLorDimmer9616.TransparentColor = Color.Transparent;
            this.imageDraleLorDimmer9616.Images.SetKeyName(0, "16X96-灯光1-1.bmp");
            this.imageDraleLorDimmer9616.Images.SetKeyName(1, "16X96-灯光2.bmp");
            this.imageDraleLorDimmer9616.Images.SetKeyName(2, "16X96-灯光3.bmp");
            this.imageDraleLorDimmer9616.Images.SetKeyName(3, "16X96-场景模式.bmp");
            this.imageDraleLorDimmer9616.Images.SetKeyName(4, "16X96-场景模式.bmp");
            this.imageDraleLorDimmer9616.Images.SetKeyName(5, "16X96-场景模式.bmp");
            // 
            // imageDraleLorMusic4824
            // 
            this.imageDraleLorMusic4824.ImageStream = ((ImageListStreamer)(resources.GetObject("imageDraleLorMusic4824.ImageStream")));
            this.imageDraleLorMusic4824.TransparentColor = Color.Transparent;
            this.imageDraleLorMusic4824.Images.SetKeyName(0, "48X24-音量.bmp");
            this.imageDraleLorMusic4824.Images.SetKeyName(1, "48X24-亮度.bmp");
            // 
            // imgDraleLorEvirAC4016
            // 
            this.imgDraleLorEvirAC4016.ImageStream = ((ImageListStreamer)(resources.GetObject("imgDraleLorEvirAC4016.ImageStream")));
            this.imgDraleLorEvirAC4016.TransparentColor = Color.Transparent;
            this.imgDraleLorEvirAC4016.Images.SetKeyName(0, "40X16-off.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(1, "40X16-自动.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(2, "40X16-高速.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(3, "40X16-中速.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(4, "40X16-低速.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(5, "40X16-制冷.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(6, "40X16-制热.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(7, "40X16-通风.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(8, "40X16-自动.bmp");
            this.imgDraleLorEvirAC4016.Images.SetKeyName(9, "40X16-除湿.bmp");
            // 
            // imgDraleLorEvirFan4016
            // 
            this.imgDraleLorEvirFan4016.ImageStream = ((ImageListStreamer)(resources.GetObject("imgDraleLorEvirFan4016.ImageStream")));
            this.imgDraleLorEvirFan4016.TransparentColor = Color.Transparent;
            this.imgDraleLorEvirFan4016.Images.SetKeyName(0, "40X16-新风.bmp");
            this.imgDraleLorEvirFan4016.Images.SetKeyName(1, "40X16-手动.bmp");
            this.imgDraleLorEvirFan4016.Images.SetKeyName(2, "40X16-风速自动.bmp");
            this.imgDraleLorEvirFan4016.Images.SetKeyName(3, "40X16-智能.bmp");
            this.imgDraleLorEvirFan4016.Images.SetKeyName(4, "40X16-定时.bmp");
            // 
            // imgDraleLorEvirHot4016
            // 
            this.imgDraleLorEvirHot4016.ImageStream = ((ImageListStreamer)(resources.GetObject("imgDraleLorEvirHot4016.ImageStream")));
            this.imgDraleLorEvirHot4016.TransparentColor = Color.Transparent;
            this.imgDraleLorEvirHot4016.Images.SetKeyName(0, "40X16-地暖.bmp");
            this.imgDraleLorEvirHot4016.Images.SetKeyName(1, "40X16-地冷.bmp");
            this.imgDraleLorEvirHot4016.Images.SetKeyName(2, "40X16-白天.bmp");
            this.imgDraleLorEvirHot4016.Images.SetKeyName(3, "40X16-夜晚.bmp");
            this.imgDraleLorEvirHot4016.Images.SetKeyName(4, "40X16-正常.bmp");
            this.imgDraleLorEvirHot4016.Images.SetKeyName(5, "40X16-离开.bmp");
            this.imgDraleLorEvirHot4016.Images.SetKeyName(6, "40X16-定时.bmp");
            // 
            // imgDraleLorEvir4824AC10
            // 
            this.imgDraleLorEvir4824AC10.ImageStream = ((ImageListStreamer)(resources.GetObject("imgDraleLorEvir4824AC10.ImageStream")));
            this.imgDraleLorEvir4824AC10.TransparentColor = Color.Transparent;
            this.imgDraleLorEvir4824AC10.Images.SetKeyName(0, "48X24-温度.bmp");
            // 
            // FrmEditPanlePicture
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1464, 682);
            this.Controls.Add(this.pnlOther);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlView);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditPanlePicture";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Image ";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditPanlePicture_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditPanlePicture_Load);
            this.Shown += new System.EventHandler(this.FrmEditPanlePicture_Shown);
            this.tabControl1.ResumeLayout(false);
            this.tabBtn.ResumeLayout(false);
            this.tabBtn.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numValue)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlDIY4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDIY4)).EndInit();
            this.pnlDIY3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDIY3)).EndInit();
            this.pnlDIY2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDIY2)).EndInit();
            this.pnlDIY1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDIY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDIYTmp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDIYTmp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDIYTmp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDIYTmp1)).EndInit();
            this.pnl4ON4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4ON4)).EndInit();
            this.cmsSave.ResumeLayout(false);
            this.pnl4ON3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4ON3)).EndInit();
            this.pnl4ON2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4ON2)).EndInit();
            this.pnl4ON1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4ON1)).EndInit();
            this.pnl4OFF4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4OFF4)).EndInit();
            this.pnl4OFF3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4OFF3)).EndInit();
            this.pnl4OFF2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4OFF2)).EndInit();
            this.pnl4OFF1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag4OFF1)).EndInit();
            this.pnl3ON4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3ON4)).EndInit();
            this.pnl3ON3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3ON3)).EndInit();
            this.pnl3ON2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3ON2)).EndInit();
            this.pnl3ON1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3ON1)).EndInit();
            this.pnl3OFF4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3OFF4)).EndInit();
            this.pnl3OFF3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3OFF3)).EndInit();
            this.pnl3OFF2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3OFF2)).EndInit();
            this.pnl3OFF1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag3OFF1)).EndInit();
            this.pnl2ON4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2ON4)).EndInit();
            this.pnl2ON3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2ON3)).EndInit();
            this.pnl2ON2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2ON2)).EndInit();
            this.pnl2ON1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2ON1)).EndInit();
            this.pnl2OFF4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2OFF4)).EndInit();
            this.pnl2OFF3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2OFF3)).EndInit();
            this.pnl2OFF2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2OFF2)).EndInit();
            this.pnl2OFF1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag2OFF1)).EndInit();
            this.pnl1ON4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1ON4)).EndInit();
            this.pnl1ON3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1ON3)).EndInit();
            this.pnl1ON2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1ON2)).EndInit();
            this.pnl1ON1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1ON1)).EndInit();
            this.pnl1OFF4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1OFF4)).EndInit();
            this.pnl1OFF3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1OFF3)).EndInit();
            this.pnl1OFF2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1OFF2)).EndInit();
            this.pnl1OFF1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pag1OFF1)).EndInit();
            this.tabHeat.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picH80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.tabIcon.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.pnlOLED6.ResumeLayout(false);
            this.pnlOLED6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO86)).EndInit();
            this.pnlOLED5.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO67)).EndInit();
            this.pnlAC2.ResumeLayout(false);
            this.pnlAC2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO94)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO93)).EndInit();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO21)).EndInit();
            this.pnlOLED4.ResumeLayout(false);
            this.pnlOLED4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO81)).EndInit();
            this.pnlOLED3.ResumeLayout(false);
            this.pnlOLED3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO12)).EndInit();
            this.pnlOLED2.ResumeLayout(false);
            this.pnlOLED2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO75)).EndInit();
            this.pnlOLED1.ResumeLayout(false);
            this.pnlOLED1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picO3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picO1)).EndInit();
            this.tabColor.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numColor)).EndInit();
            this.pnlColor.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicMenu)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt11)).EndInit();
            this.cms1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTxt10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picICon0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.tabPicture3.ResumeLayout(false);
            this.tabFz.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.panel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBack)).EndInit();
            this.cms4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIcon)).EndInit();
            this.cms5.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCreatTmp)).EndInit();
            this.pnlPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCreat)).EndInit();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.tabFresh.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFresh)).EndInit();
            this.panel6.ResumeLayout(false);
            this.grpLabel.ResumeLayout(false);
            this.grpLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTxtTmp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabselvidex.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelvidex)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.pnlView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevice)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlEdit.ResumeLayout(false);
            this.pnlOther.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
