/*
 * Lays out the icon-slot preview, image grids and label-building controls, and hooks their events
 * to shared handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Assumes every control it configures, including panel9, was constructed before this runs.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();

            panel9.Controls.Add(this.picICon5);
            panel9.Controls.Add(this.picICon4);
            panel9.Controls.Add(this.picICon3);
            panel9.Controls.Add(this.picICon2);
            panel9.Controls.Add(this.picICon1);
            panel9.Controls.Add(this.picICon0);
            panel9.Controls.Add(this.picIcon);
            panel9.Controls.Add(this.cbIcon);
            panel9.Controls.Add(this.lbIcon);
            panel9.Dock = System.Windows.Forms.DockStyle.Left;
            panel9.Location = new System.Drawing.Point(0, 0);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(420, 515);
            panel9.TabIndex = 21;
            // 
            // lbHint
            // 
            this.lbHint.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHint.ForeColor = System.Drawing.Color.Blue;
            this.lbHint.Location = new System.Drawing.Point(7, 104);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(107, 87);
            this.lbHint.TabIndex = 179;
            this.lbHint.Text = "The icon should be white and transparent, or its on and off would be the same icon" +
    ".";

            this.btnDelete2.Location = new System.Drawing.Point(3, 431);
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.Size = new System.Drawing.Size(115, 25);
            this.btnDelete2.TabIndex = 86;
            this.btnDelete2.Text = "Delete all text";
            this.btnDelete2.UseVisualStyleBackColor = true;
            this.btnDelete2.Click += new System.EventHandler(this.btnDelete2_Click);
            // 
            // btnDelete1
            // 
            this.btnDelete1.Location = new System.Drawing.Point(3, 467);
            this.btnDelete1.Name = "btnDelete1";
            this.btnDelete1.Size = new System.Drawing.Size(115, 25);
            this.btnDelete1.TabIndex = 85;
            this.btnDelete1.Text = "Delete all icon";
            this.btnDelete1.UseVisualStyleBackColor = true;
            this.btnDelete1.Click += new System.EventHandler(this.btnDelete1_Click);
            // 
            // picTxtTmp11
            // 
            this.picTxtTmp11.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp11.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp11.Name = "picTxtTmp11";
            this.picTxtTmp11.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp11.TabIndex = 84;
            this.picTxtTmp11.TabStop = false;
            this.picTxtTmp11.Tag = "11";
            this.picTxtTmp11.Visible = false;
            // 
            // picTxtTmp10
            // 
            this.picTxtTmp10.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp10.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp10.Name = "picTxtTmp10";
            this.picTxtTmp10.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp10.TabIndex = 83;
            this.picTxtTmp10.TabStop = false;
            this.picTxtTmp10.Tag = "10";
            this.picTxtTmp10.Visible = false;
            // 
            // picTxt11
            // 
            this.picTxt11.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt11.ContextMenuStrip = this.cms1;
            this.picTxt11.Location = new System.Drawing.Point(309, 466);
            this.picTxt11.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt11.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt11.Name = "picTxt11";
            this.picTxt11.Size = new System.Drawing.Size(80, 24);
            this.picTxt11.TabIndex = 43;
            this.picTxt11.TabStop = false;
            this.picTxt11.Tag = "11";
            this.picTxt11.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // cms1
            // 
            this.cms1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm1});
            this.cms1.Name = "cms1";
            this.cms1.Size = new System.Drawing.Size(158, 26);
            // 
            // tsm1
            // 
            this.tsm1.Name = "tsm1";
            this.tsm1.Size = new System.Drawing.Size(157, 22);
            this.tsm1.Text = "Delete picture";
            this.tsm1.Click += new System.EventHandler(this.tsm1_Click);
            // 
            // picTxt10
            // 
            this.picTxt10.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt10.ContextMenuStrip = this.cms1;
            this.picTxt10.Location = new System.Drawing.Point(218, 466);
            this.picTxt10.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt10.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt10.Name = "picTxt10";
            this.picTxt10.Size = new System.Drawing.Size(80, 24);
            this.picTxt10.TabIndex = 42;
            this.picTxt10.TabStop = false;
            this.picTxt10.Tag = "10";
            this.picTxt10.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxt9
            // 
            this.picTxt9.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt9.ContextMenuStrip = this.cms1;
            this.picTxt9.Location = new System.Drawing.Point(127, 465);
            this.picTxt9.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt9.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt9.Name = "picTxt9";
            this.picTxt9.Size = new System.Drawing.Size(80, 24);
            this.picTxt9.TabIndex = 41;
            this.picTxt9.TabStop = false;
            this.picTxt9.Tag = "9";
            this.picTxt9.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp9
            // 
            this.picTxtTmp9.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp9.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp9.Name = "picTxtTmp9";
            this.picTxtTmp9.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp9.TabIndex = 82;
            this.picTxtTmp9.TabStop = false;
            this.picTxtTmp9.Tag = "9";
            this.picTxtTmp9.Visible = false;
            // 
            // picTxt8
            // 
            this.picTxt8.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt8.ContextMenuStrip = this.cms1;
            this.picTxt8.Location = new System.Drawing.Point(309, 347);
            this.picTxt8.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt8.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt8.Name = "picTxt8";
            this.picTxt8.Size = new System.Drawing.Size(80, 24);
            this.picTxt8.TabIndex = 40;
            this.picTxt8.TabStop = false;
            this.picTxt8.Tag = "8";
            this.picTxt8.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxt7
            // 
            this.picTxt7.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt7.ContextMenuStrip = this.cms1;
            this.picTxt7.Location = new System.Drawing.Point(218, 347);
            this.picTxt7.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt7.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt7.Name = "picTxt7";
            this.picTxt7.Size = new System.Drawing.Size(80, 24);
            this.picTxt7.TabIndex = 39;
            this.picTxt7.TabStop = false;
            this.picTxt7.Tag = "7";
            this.picTxt7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp0
            // 
            this.picTxtTmp0.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp0.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp0.Name = "picTxtTmp0";
            this.picTxtTmp0.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp0.TabIndex = 73;
            this.picTxtTmp0.TabStop = false;
            this.picTxtTmp0.Tag = "0";
            this.picTxtTmp0.Visible = false;
            // 
            // picTxt6
            // 
            this.picTxt6.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt6.ContextMenuStrip = this.cms1;
            this.picTxt6.Location = new System.Drawing.Point(127, 346);
            this.picTxt6.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt6.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt6.Name = "picTxt6";
            this.picTxt6.Size = new System.Drawing.Size(80, 24);
            this.picTxt6.TabIndex = 38;
            this.picTxt6.TabStop = false;
            this.picTxt6.Tag = "6";
            this.picTxt6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp8
            // 
            this.picTxtTmp8.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp8.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp8.Name = "picTxtTmp8";
            this.picTxtTmp8.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp8.TabIndex = 81;
            this.picTxtTmp8.TabStop = false;
            this.picTxtTmp8.Tag = "8";
            this.picTxtTmp8.Visible = false;
            // 
            // picTxt5
            // 
            this.picTxt5.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt5.ContextMenuStrip = this.cms1;
            this.picTxt5.Location = new System.Drawing.Point(309, 226);
            this.picTxt5.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt5.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt5.Name = "picTxt5";
            this.picTxt5.Size = new System.Drawing.Size(80, 24);
            this.picTxt5.TabIndex = 37;
            this.picTxt5.TabStop = false;
            this.picTxt5.Tag = "5";
            this.picTxt5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp1
            // 
            this.picTxtTmp1.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp1.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp1.Name = "picTxtTmp1";
            this.picTxtTmp1.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp1.TabIndex = 74;
            this.picTxtTmp1.TabStop = false;
            this.picTxtTmp1.Tag = "1";
            this.picTxtTmp1.Visible = false;
            // 
            // picTxt4
            // 
            this.picTxt4.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt4.ContextMenuStrip = this.cms1;
            this.picTxt4.Location = new System.Drawing.Point(218, 226);
            this.picTxt4.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt4.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt4.Name = "picTxt4";
            this.picTxt4.Size = new System.Drawing.Size(80, 24);
            this.picTxt4.TabIndex = 36;
            this.picTxt4.TabStop = false;
            this.picTxt4.Tag = "4";
            this.picTxt4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp2
            // 
            this.picTxtTmp2.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp2.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp2.Name = "picTxtTmp2";
            this.picTxtTmp2.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp2.TabIndex = 75;
            this.picTxtTmp2.TabStop = false;
            this.picTxtTmp2.Tag = "2";
            this.picTxtTmp2.Visible = false;
            // 
            // picTxt3
            // 
            this.picTxt3.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt3.ContextMenuStrip = this.cms1;
            this.picTxt3.Location = new System.Drawing.Point(127, 225);
            this.picTxt3.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt3.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt3.Name = "picTxt3";
            this.picTxt3.Size = new System.Drawing.Size(80, 24);
            this.picTxt3.TabIndex = 35;
            this.picTxt3.TabStop = false;
            this.picTxt3.Tag = "3";
            this.picTxt3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp7
            // 
            this.picTxtTmp7.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp7.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp7.Name = "picTxtTmp7";
            this.picTxtTmp7.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp7.TabIndex = 80;
            this.picTxtTmp7.TabStop = false;
            this.picTxtTmp7.Tag = "7";
            this.picTxtTmp7.Visible = false;
            // 
            // picTxt2
            // 
            this.picTxt2.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt2.ContextMenuStrip = this.cms1;
            this.picTxt2.Location = new System.Drawing.Point(309, 107);
            this.picTxt2.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt2.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt2.Name = "picTxt2";
            this.picTxt2.Size = new System.Drawing.Size(80, 24);
            this.picTxt2.TabIndex = 34;
            this.picTxt2.TabStop = false;
            this.picTxt2.Tag = "2";
            this.picTxt2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp3
            // 
            this.picTxtTmp3.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp3.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp3.Name = "picTxtTmp3";
            this.picTxtTmp3.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp3.TabIndex = 76;
            this.picTxtTmp3.TabStop = false;
            this.picTxtTmp3.Tag = "3";
            this.picTxtTmp3.Visible = false;
            // 
            // picTxt1
            // 
            this.picTxt1.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt1.ContextMenuStrip = this.cms1;
            this.picTxt1.Location = new System.Drawing.Point(218, 106);
            this.picTxt1.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt1.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt1.Name = "picTxt1";
            this.picTxt1.Size = new System.Drawing.Size(80, 24);
            this.picTxt1.TabIndex = 33;
            this.picTxt1.TabStop = false;
            this.picTxt1.Tag = "1";
            this.picTxt1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp4
            // 
            this.picTxtTmp4.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp4.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp4.Name = "picTxtTmp4";
            this.picTxtTmp4.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp4.TabIndex = 77;
            this.picTxtTmp4.TabStop = false;
            this.picTxtTmp4.Tag = "4";
            this.picTxtTmp4.Visible = false;
            // 
            // picTxt0
            // 
            this.picTxt0.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxt0.ContextMenuStrip = this.cms1;
            this.picTxt0.Location = new System.Drawing.Point(127, 106);
            this.picTxt0.MaximumSize = new System.Drawing.Size(80, 24);
            this.picTxt0.MinimumSize = new System.Drawing.Size(80, 24);
            this.picTxt0.Name = "picTxt0";
            this.picTxt0.Size = new System.Drawing.Size(80, 24);
            this.picTxt0.TabIndex = 32;
            this.picTxt0.TabStop = false;
            this.picTxt0.Tag = "0";
            this.picTxt0.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            // 
            // picTxtTmp6
            // 
            this.picTxtTmp6.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp6.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp6.Name = "picTxtTmp6";
            this.picTxtTmp6.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp6.TabIndex = 79;
            this.picTxtTmp6.TabStop = false;
            this.picTxtTmp6.Tag = "6";
            this.picTxtTmp6.Visible = false;
            // 
            // picICon11
            // 
            this.picICon11.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon11.ContextMenuStrip = this.cms1;
            this.picICon11.Location = new System.Drawing.Point(323, 408);
            this.picICon11.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon11.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon11.Name = "picICon11";
            this.picICon11.Size = new System.Drawing.Size(46, 46);
            this.picICon11.TabIndex = 31;
            this.picICon11.TabStop = false;
            this.picICon11.Tag = "11";
            this.picICon11.Visible = false;
            this.picICon11.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon11.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon11.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picTxtTmp5
            // 
            this.picTxtTmp5.BackColor = System.Drawing.SystemColors.Highlight;
            this.picTxtTmp5.Location = new System.Drawing.Point(2, 468);
            this.picTxtTmp5.Name = "picTxtTmp5";
            this.picTxtTmp5.Size = new System.Drawing.Size(80, 24);
            this.picTxtTmp5.TabIndex = 78;
            this.picTxtTmp5.TabStop = false;
            this.picTxtTmp5.Tag = "5";
            this.picTxtTmp5.Visible = false;
            // 
            // picICon9
            // 
            this.picICon9.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon9.ContextMenuStrip = this.cms1;
            this.picICon9.Location = new System.Drawing.Point(141, 408);
            this.picICon9.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon9.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon9.Name = "picICon9";
            this.picICon9.Size = new System.Drawing.Size(46, 46);
            this.picICon9.TabIndex = 30;
            this.picICon9.TabStop = false;
            this.picICon9.Tag = "9";
            this.picICon9.Visible = false;
            this.picICon9.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon9.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon9.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon8
            // 
            this.picICon8.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon8.ContextMenuStrip = this.cms1;
            this.picICon8.Location = new System.Drawing.Point(323, 292);
            this.picICon8.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon8.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon8.Name = "picICon8";
            this.picICon8.Size = new System.Drawing.Size(46, 46);
            this.picICon8.TabIndex = 29;
            this.picICon8.TabStop = false;
            this.picICon8.Tag = "8";
            this.picICon8.Visible = false;
            this.picICon8.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon8.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon8.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon7
            // 
            this.picICon7.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon7.ContextMenuStrip = this.cms1;
            this.picICon7.Location = new System.Drawing.Point(235, 292);
            this.picICon7.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon7.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon7.Name = "picICon7";
            this.picICon7.Size = new System.Drawing.Size(46, 46);
            this.picICon7.TabIndex = 28;
            this.picICon7.TabStop = false;
            this.picICon7.Tag = "7";
            this.picICon7.Visible = false;
            this.picICon7.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon7.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon10
            // 
            this.picICon10.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon10.ContextMenuStrip = this.cms1;
            this.picICon10.Location = new System.Drawing.Point(235, 408);
            this.picICon10.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon10.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon10.Name = "picICon10";
            this.picICon10.Size = new System.Drawing.Size(46, 46);
            this.picICon10.TabIndex = 27;
            this.picICon10.TabStop = false;
            this.picICon10.Tag = "10";
            this.picICon10.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon10.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon10.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon6
            // 
            this.picICon6.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon6.ContextMenuStrip = this.cms1;
            this.picICon6.InitialImage = null;
            this.picICon6.Location = new System.Drawing.Point(141, 293);
            this.picICon6.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon6.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon6.Name = "picICon6";
            this.picICon6.Size = new System.Drawing.Size(46, 46);
            this.picICon6.TabIndex = 26;
            this.picICon6.TabStop = false;
            this.picICon6.Tag = "6";
            this.picICon6.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon6.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon5
            // 
            this.picICon5.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon5.ContextMenuStrip = this.cms1;
            this.picICon5.Location = new System.Drawing.Point(323, 170);
            this.picICon5.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon5.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon5.Name = "picICon5";
            this.picICon5.Size = new System.Drawing.Size(46, 46);
            this.picICon5.TabIndex = 25;
            this.picICon5.TabStop = false;
            this.picICon5.Tag = "5";
            this.picICon5.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon5.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon4
            // 
            this.picICon4.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon4.ContextMenuStrip = this.cms1;
            this.picICon4.Location = new System.Drawing.Point(235, 170);
            this.picICon4.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon4.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon4.Name = "picICon4";
            this.picICon4.Size = new System.Drawing.Size(46, 46);
            this.picICon4.TabIndex = 24;
            this.picICon4.TabStop = false;
            this.picICon4.Tag = "4";
            this.picICon4.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon4.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon3
            // 
            this.picICon3.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon3.ContextMenuStrip = this.cms1;
            this.picICon3.Location = new System.Drawing.Point(141, 170);
            this.picICon3.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon3.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon3.Name = "picICon3";
            this.picICon3.Size = new System.Drawing.Size(46, 46);
            this.picICon3.TabIndex = 23;
            this.picICon3.TabStop = false;
            this.picICon3.Tag = "3";
            this.picICon3.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon3.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon2
            // 
            this.picICon2.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon2.ContextMenuStrip = this.cms1;
            this.picICon2.Location = new System.Drawing.Point(323, 53);
            this.picICon2.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon2.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon2.Name = "picICon2";
            this.picICon2.Size = new System.Drawing.Size(46, 46);
            this.picICon2.TabIndex = 22;
            this.picICon2.TabStop = false;
            this.picICon2.Tag = "2";
            this.picICon2.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon2.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon1
            // 
            this.picICon1.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon1.ContextMenuStrip = this.cms1;
            this.picICon1.Location = new System.Drawing.Point(235, 53);
            this.picICon1.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon1.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon1.Name = "picICon1";
            this.picICon1.Size = new System.Drawing.Size(46, 46);
            this.picICon1.TabIndex = 21;
            this.picICon1.TabStop = false;
            this.picICon1.Tag = "1";
            this.picICon1.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon1.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picICon0
            // 
            this.picICon0.BackColor = System.Drawing.SystemColors.Highlight;
            this.picICon0.ContextMenuStrip = this.cms1;
            this.picICon0.Location = new System.Drawing.Point(141, 55);
            this.picICon0.MaximumSize = new System.Drawing.Size(46, 46);
            this.picICon0.MinimumSize = new System.Drawing.Size(46, 46);
            this.picICon0.Name = "picICon0";
            this.picICon0.Size = new System.Drawing.Size(46, 46);
            this.picICon0.TabIndex = 20;
            this.picICon0.TabStop = false;
            this.picICon0.Tag = "0";
            this.picICon0.DragDrop += new System.Windows.Forms.DragEventHandler(this.picICon0_DragDrop);
            this.picICon0.DragEnter += new System.Windows.Forms.DragEventHandler(this.picICon0_DragEnter);
            this.picICon0.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PicMenu_MouseDoubleClick);
            this.picICon0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picICon0_MouseDown);
            // 
            // picIcon
            // 
            this.picIcon.Image = global::ZalteRo.Properties.Resources.Menu;
            this.picIcon.Location = new System.Drawing.Point(120, 28);
            this.picIcon.MaximumSize = new System.Drawing.Size(272, 480);
            this.picIcon.MinimumSize = new System.Drawing.Size(272, 480);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(272, 480);
            this.picIcon.TabIndex = 19;
            this.picIcon.TabStop = false;
            this.picIcon.Tag = "0";
            // 
            // cbIcon
            // 
            this.cbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIcon.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbIcon.FormattingEnabled = true;
            this.cbIcon.Items.AddRange(new object[] {
            "Main Menu",
            "Light Menu",
            "Light Page 1",
            "Light Page 2",
            "Light Page 3",
            "Light Page 4",
            "Light Page 5",
            "Light Page 6",
            "AC Menu",
            "Curtain Menu",
            "Heat Menu",
            "Music Menu",
            "Scene Page 1",
            "Scene Page 2",
            "Curtain Page 1"});
            this.cbIcon.Location = new System.Drawing.Point(120, 0);
            this.cbIcon.Name = "cbIcon";
            this.cbIcon.Size = new System.Drawing.Size(272, 23);
            this.cbIcon.TabIndex = 18;
            this.cbIcon.SelectedIndexChanged += new System.EventHandler(this.cbIcon_SelectedIndexChanged);
            // 
            // lbIcon
            // 
            this.lbIcon.AutoSize = true;
            this.lbIcon.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbIcon.Location = new System.Drawing.Point(7, 29);
            this.lbIcon.Name = "lbIcon";
            this.lbIcon.Size = new System.Drawing.Size(86, 17);
            this.lbIcon.TabIndex = 17;
            this.lbIcon.Text = "Icon and text:";
            // 
            // TabList
            // 
            this.TabList.BackColor = System.Drawing.Color.White;
            this.TabList.Location = new System.Drawing.Point(4, 24);
            this.TabList.Name = "TabList";
            this.TabList.Padding = new System.Windows.Forms.Padding(3);
            this.TabList.Size = new System.Drawing.Size(732, 654);
            this.TabList.TabIndex = 4;
            this.TabList.Text = "Upload picture II";
            // 
            // tabPicture3
            // 
            this.tabPicture3.BackColor = System.Drawing.Color.White;
            this.tabPicture3.Controls.Add(this.tabFz);
            this.tabPicture3.Location = new System.Drawing.Point(4, 24);
            this.tabPicture3.Name = "tabPicture3";
            this.tabPicture3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPicture3.Size = new System.Drawing.Size(732, 654);
            this.tabPicture3.TabIndex = 5;
            this.tabPicture3.Text = "Upload picture";
            // 
            // tabFz
            // 
            this.tabFz.Controls.Add(this.tabPage1);
            this.tabFz.Controls.Add(this.tabPage2);
            this.tabFz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFz.Location = new System.Drawing.Point(3, 3);
            this.tabFz.Name = "tabFz";
            this.tabFz.SelectedIndex = 0;
            this.tabFz.Size = new System.Drawing.Size(726, 648);
            this.tabFz.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel17);
            this.tabPage1.Controls.Add(this.panel18);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(718, 620);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Background image";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.picMain);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(328, 3);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(387, 614);
            this.panel17.TabIndex = 2;
            // 
            // picMain
            // 
            this.picMain.Location = new System.Drawing.Point(35, 171);
            this.picMain.MaximumSize = new System.Drawing.Size(320, 240);
            this.picMain.MinimumSize = new System.Drawing.Size(320, 240);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(320, 240);
            this.picMain.TabIndex = 11;
            this.picMain.TabStop = false;
            this.picMain.Tag = "0";
            this.picMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDoubleClick);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.dgvBack);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel18.Location = new System.Drawing.Point(3, 3);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(325, 614);
            this.panel18.TabIndex = 1;
            // 
            // dgvBack
            // 
            this.dgvBack.AllowDrop = true;
            this.dgvBack.AllowUserToAddRows = false;
            this.dgvBack.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvBack.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBack.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBack.BackgroundColor = System.Drawing.Color.White;
            this.dgvBack.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBack.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBack.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBack.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clBack1,
            this.clBack2,
            this.clBack3,
            this.clBack4,
            this.clBack5});
            this.dgvBack.ContextMenuStrip = this.cms4;
            this.dgvBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBack.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvBack.EnableHeadersVisualStyles = false;
            this.dgvBack.Location = new System.Drawing.Point(0, 0);
            this.dgvBack.MultiSelect = false;
            this.dgvBack.Name = "dgvBack";
            this.dgvBack.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvBack.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBack.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvBack.RowTemplate.Height = 25;
            this.dgvBack.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBack.Size = new System.Drawing.Size(325, 614);
            this.dgvBack.TabIndex = 4;
            this.dgvBack.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBack_CellClick);
            this.dgvBack.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBack_CellValueChanged);
            // 
            // clBack1
            // 
            this.clBack1.FillWeight = 41.67841F;
            this.clBack1.HeaderText = "";
            this.clBack1.Name = "clBack1";
            // 
            // clBack2
            // 
            this.clBack2.FillWeight = 181.9957F;
            this.clBack2.HeaderText = "Name";
            this.clBack2.Name = "clBack2";
            this.clBack2.ReadOnly = true;
            this.clBack2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clBack3
            // 
            this.clBack3.HeaderText = "ID";
            this.clBack3.Name = "clBack3";
            this.clBack3.ReadOnly = true;
            this.clBack3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clBack3.Visible = false;
            // 
            // clBack4
            // 
            this.clBack4.HeaderText = "Image";
            this.clBack4.Name = "clBack4";
            this.clBack4.ReadOnly = true;
            this.clBack4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clBack4.Visible = false;
            // 
            // clBack5
            // 
            this.clBack5.HeaderText = "Size";
            this.clBack5.Name = "clBack5";
            this.clBack5.ReadOnly = true;
            this.clBack5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cms4
            // 
            this.cms4.Font = new System.Drawing.Font("Calibri", 10F);
            this.cms4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmU1});
            this.cms4.Name = "cms4";
            this.cms4.Size = new System.Drawing.Size(239, 26);
            // 
            // tsmU1
            // 
            this.tsmU1.Name = "tsmU1";
            this.tsmU1.ShortcutKeys = (System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control);
            this.tsmU1.Size = new System.Drawing.Size(238, 22);
            this.tsmU1.Text = "Delete selected rows";
            this.tsmU1.Click += new System.EventHandler(this.tsmU1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.panel22);
            this.tabPage2.Controls.Add(this.panel20);
            this.tabPage2.Controls.Add(this.panel16);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(718, 622);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Icon";
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.dgvIcon);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(3, 35);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(712, 450);
            this.panel22.TabIndex = 7;
            // 
            // dgvIcon
            // 
            this.dgvIcon.AllowDrop = true;
            this.dgvIcon.AllowUserToAddRows = false;
            this.dgvIcon.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvIcon.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvIcon.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIcon.BackgroundColor = System.Drawing.Color.White;
            this.dgvIcon.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIcon.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvIcon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIcon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewImageColumn2,
            this.dataGridViewTextBoxColumn11});
            this.dgvIcon.ContextMenuStrip = this.cms5;
            this.dgvIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIcon.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvIcon.EnableHeadersVisualStyles = false;
            this.dgvIcon.Location = new System.Drawing.Point(0, 0);
            this.dgvIcon.Name = "dgvIcon";
            this.dgvIcon.RowHeadersVisible = false;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvIcon.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvIcon.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvIcon.RowTemplate.Height = 25;
            this.dgvIcon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIcon.Size = new System.Drawing.Size(712, 450);
            this.dgvIcon.TabIndex = 5;
            this.dgvIcon.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvIcon_CellMouseDoubleClick);
            this.dgvIcon.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIcon_CellValueChanged);
            this.dgvIcon.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvIcon_RowsAdded);
            this.dgvIcon.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvIcon_DragDrop);
            this.dgvIcon.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvIcon_DragEnter);
            this.dgvIcon.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvIcon_DragOver);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "ID";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.FillWeight = 123.6741F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Name";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Size";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Picture";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Address";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // cms5
            // 
            this.cms5.Font = new System.Drawing.Font("Calibri", 10F);
            this.cms5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.cms5.Name = "cms4";
            this.cms5.Size = new System.Drawing.Size(239, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = (System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control);
            this.toolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
            this.toolStripMenuItem1.Text = "Delete selected rows";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.groupBox3);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel20.Location = new System.Drawing.Point(3, 485);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(712, 134);
            this.panel20.TabIndex = 6;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.picCreatTmp);
            this.groupBox3.Controls.Add(this.lb3Value);
            this.groupBox3.Controls.Add(this.lb2Value);
            this.groupBox3.Controls.Add(this.sbC2);
            this.groupBox3.Controls.Add(this.sbC1);
            this.groupBox3.Controls.Add(this.lb3);
            this.groupBox3.Controls.Add(this.lb2);
            this.groupBox3.Controls.Add(this.pnlPic);
            this.groupBox3.Controls.Add(this.lb4);
            this.groupBox3.Controls.Add(this.lb1);
            this.groupBox3.Controls.Add(this.txtInput);
            this.groupBox3.Controls.Add(this.lb5);
            this.groupBox3.Controls.Add(this.btnP1);
            this.groupBox3.Controls.Add(this.btnP2);
            this.groupBox3.Controls.Add(this.btnC1);
            this.groupBox3.Controls.Add(this.btnP3);
            this.groupBox3.Controls.Add(this.btnP4);
            this.groupBox3.Controls.Add(this.btnC2);
            this.groupBox3.Controls.Add(this.btnC3);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(712, 134);
            this.groupBox3.TabIndex = 107;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Creat label image";
            // 
            // picCreatTmp
            // 
            this.picCreatTmp.BackColor = System.Drawing.SystemColors.Control;
            this.picCreatTmp.Location = new System.Drawing.Point(449, 23);
            this.picCreatTmp.Name = "picCreatTmp";
            this.picCreatTmp.Size = new System.Drawing.Size(80, 33);
            this.picCreatTmp.TabIndex = 117;
            this.picCreatTmp.TabStop = false;
            this.picCreatTmp.Tag = "11";
            this.picCreatTmp.Visible = false;
            // 
            // lb3Value
            // 
            this.lb3Value.AutoSize = true;
            this.lb3Value.Location = new System.Drawing.Point(267, 79);
            this.lb3Value.Name = "lb3Value";
            this.lb3Value.Size = new System.Drawing.Size(22, 17);
            this.lb3Value.TabIndex = 116;
            this.lb3Value.Text = "33";
            // 
            // lb2Value
            // 
            this.lb2Value.AutoSize = true;
            this.lb2Value.Location = new System.Drawing.Point(267, 52);
            this.lb2Value.Name = "lb2Value";
            this.lb2Value.Size = new System.Drawing.Size(22, 17);
            this.lb2Value.TabIndex = 115;
            this.lb2Value.Text = "88";
            // 
            // sbC2
            // 
            this.sbC2.LargeChange = 1;
            this.sbC2.Location = new System.Drawing.Point(103, 79);
            this.sbC2.Maximum = 200;
            this.sbC2.Minimum = 1;
            this.sbC2.Name = "sbC2";
            this.sbC2.Size = new System.Drawing.Size(137, 17);
            this.sbC2.TabIndex = 114;
            this.sbC2.Value = 33;
            this.sbC2.ValueChanged += new System.EventHandler(this.sbC2_ValueChanged);
            // 
            // sbC1
            // 
            this.sbC1.LargeChange = 1;
            this.sbC1.Location = new System.Drawing.Point(103, 52);
            this.sbC1.Maximum = 200;
            this.sbC1.Minimum = 1;
            this.sbC1.Name = "sbC1";
            this.sbC1.Size = new System.Drawing.Size(137, 17);
            this.sbC1.TabIndex = 113;
            this.sbC1.Value = 88;
            this.sbC1.ValueChanged += new System.EventHandler(this.hScrollBar2_ValueChanged);
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(14, 79);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(50, 17);
            this.lb3.TabIndex = 112;
            this.lb3.Text = "Height:";
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(14, 52);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(46, 17);
            this.lb2.TabIndex = 111;
            this.lb2.Text = "Width:";
            // 
            // pnlPic
            // 
            this.pnlPic.Controls.Add(this.picCreat);
            this.pnlPic.Location = new System.Drawing.Point(307, 20);
            this.pnlPic.Name = "pnlPic";
            this.pnlPic.Size = new System.Drawing.Size(88, 33);
            this.pnlPic.TabIndex = 110;
            // 
            // picCreat
            // 
            this.picCreat.BackColor = System.Drawing.Color.Black;
            this.picCreat.Location = new System.Drawing.Point(0, 0);
            this.picCreat.Name = "picCreat";
            this.picCreat.Size = new System.Drawing.Size(88, 33);
            this.picCreat.TabIndex = 107;
            this.picCreat.TabStop = false;
            this.picCreat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCreat_MouseDown);
            // 
            // lb4
            // 
            this.lb4.AutoSize = true;
            this.lb4.ForeColor = System.Drawing.Color.Green;
            this.lb4.Location = new System.Drawing.Point(603, 23);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(89, 17);
            this.lb4.TabIndex = 108;
            this.lb4.Text = "(Drag to rows)";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(14, 25);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(68, 17);
            this.lb1.TabIndex = 106;
            this.lb1.Text = "Input text:";
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(103, 20);
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(137, 24);
            this.txtInput.TabIndex = 101;
            this.txtInput.Tag = "9";
            this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            // 
            // lb5
            // 
            this.lb5.AutoSize = true;
            this.lb5.Location = new System.Drawing.Point(363, 105);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(120, 17);
            this.lb5.TabIndex = 105;
            this.lb5.Text = "Text position adjust:";
            // 
            // btnP1
            // 
            this.btnP1.Location = new System.Drawing.Point(500, 100);
            this.btnP1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnP1.Name = "btnP1";
            this.btnP1.Size = new System.Drawing.Size(60, 28);
            this.btnP1.TabIndex = 94;
            this.btnP1.Tag = "0";
            this.btnP1.Text = "Left";
            this.btnP1.UseVisualStyleBackColor = true;
            this.btnP1.Click += new System.EventHandler(this.btnP1_Click);
            // 
            // btnP2
            // 
            this.btnP2.Location = new System.Drawing.Point(566, 71);
            this.btnP2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnP2.Name = "btnP2";
            this.btnP2.Size = new System.Drawing.Size(60, 28);
            this.btnP2.TabIndex = 95;
            this.btnP2.Tag = "2";
            this.btnP2.Text = "Up";
            this.btnP2.UseVisualStyleBackColor = true;
            this.btnP2.Click += new System.EventHandler(this.btnP2_Click);
            // 
            // btnC1
            // 
            this.btnC1.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnC1.Location = new System.Drawing.Point(14, 101);
            this.btnC1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnC1.Name = "btnC1";
            this.btnC1.Size = new System.Drawing.Size(100, 28);
            this.btnC1.TabIndex = 103;
            this.btnC1.Text = "Font color";
            this.btnC1.UseVisualStyleBackColor = true;
            this.btnC1.Click += new System.EventHandler(this.btnC1_Click);
            // 
            // btnP3
            // 
            this.btnP3.Location = new System.Drawing.Point(566, 100);
            this.btnP3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnP3.Name = "btnP3";
            this.btnP3.Size = new System.Drawing.Size(60, 28);
            this.btnP3.TabIndex = 96;
            this.btnP3.Tag = "3";
            this.btnP3.Text = "Down";
            this.btnP3.UseVisualStyleBackColor = true;
            this.btnP3.Click += new System.EventHandler(this.btnP3_Click);
            // 
            // btnP4
            // 
            this.btnP4.Location = new System.Drawing.Point(632, 100);
            this.btnP4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnP4.Name = "btnP4";
            this.btnP4.Size = new System.Drawing.Size(60, 28);
            this.btnP4.TabIndex = 97;
            this.btnP4.Tag = "1";
            this.btnP4.Text = "Right";
            this.btnP4.UseVisualStyleBackColor = true;
            this.btnP4.Click += new System.EventHandler(this.btnP4_Click);
            // 
            // btnC2
            // 
            this.btnC2.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnC2.Location = new System.Drawing.Point(120, 101);
            this.btnC2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnC2.Name = "btnC2";
            this.btnC2.Size = new System.Drawing.Size(100, 28);
            this.btnC2.TabIndex = 100;
            this.btnC2.Text = "Font...";
            this.btnC2.UseVisualStyleBackColor = true;
            this.btnC2.Click += new System.EventHandler(this.btnC2_Click);
            // 
            // btnC3
            // 
            this.btnC3.Font = new System.Drawing.Font("Calibri", 12F);
            this.btnC3.Location = new System.Drawing.Point(226, 101);
            this.btnC3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnC3.Name = "btnC3";
            this.btnC3.Size = new System.Drawing.Size(100, 28);
            this.btnC3.TabIndex = 99;
            this.btnC3.Text = "Clear text";
            this.btnC3.UseVisualStyleBackColor = true;
            this.btnC3.Click += new System.EventHandler(this.btnC3_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.lbLanguage);
            this.panel16.Controls.Add(this.cbLanguage);
            this.panel16.Controls.Add(this.cbFzIcon);
            this.panel16.Controls.Add(this.lbFzIcon);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(712, 32);
            this.panel16.TabIndex = 4;
            // 
            // lbLanguage
            // 
            this.lbLanguage.AutoSize = true;
            this.lbLanguage.Location = new System.Drawing.Point(388, 6);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(107, 17);
            this.lbLanguage.TabIndex = 77;
            this.lbLanguage.Text = "Choose language:";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(521, 3);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(121, 23);
            this.cbLanguage.TabIndex = 76;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbFzIcon_SelectedIndexChanged);
            // 
            // cbFzIcon
            // 
            this.cbFzIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFzIcon.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbFzIcon.FormattingEnabled = true;
            this.cbFzIcon.Items.AddRange(new object[] {
            "TVCO",
            "PM25",
            "CO2",
            "TVCO+PM2.5",
            "TVCO+CO2",
            "PM2.5+CO2",
            "TVCO+PM2.5+CO2"});
            this.cbFzIcon.Location = new System.Drawing.Point(132, 3);
            this.cbFzIcon.Name = "cbFzIcon";
            this.cbFzIcon.Size = new System.Drawing.Size(222, 23);
            this.cbFzIcon.TabIndex = 75;
            this.cbFzIcon.SelectedIndexChanged += new System.EventHandler(this.cbFzIcon_SelectedIndexChanged);
            // 
            // lbFzIcon
            // 
            this.lbFzIcon.AutoSize = true;
            this.lbFzIcon.Location = new System.Drawing.Point(11, 6);
            this.lbFzIcon.Name = "lbFzIcon";
            this.lbFzIcon.Size = new System.Drawing.Size(106, 17);
            this.lbFzIcon.TabIndex = 0;
            this.lbFzIcon.Text = "Choose icon type:";
            // 
            // tabFresh
            // 
            this.tabFresh.BackColor = System.Drawing.Color.White;
            this.tabFresh.Controls.Add(this.panel4);
            this.tabFresh.Controls.Add(this.panel1);
            this.tabFresh.Location = new System.Drawing.Point(4, 24);
            this.tabFresh.Name = "tabFresh";
            this.tabFresh.Padding = new System.Windows.Forms.Padding(3);
            this.tabFresh.Size = new System.Drawing.Size(732, 654);
            this.tabFresh.TabIndex = 6;
            this.tabFresh.Text = "Fresh air icons";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel10);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 35);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(726, 616);
            this.panel4.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.dgvFresh);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(726, 478);
            this.panel10.TabIndex = 1;
            // 
            // dgvFresh
            // 
            this.dgvFresh.AllowDrop = true;
            this.dgvFresh.AllowUserToAddRows = false;
            this.dgvFresh.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvFresh.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvFresh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFresh.BackgroundColor = System.Drawing.Color.White;
            this.dgvFresh.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFresh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvFresh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFresh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clB0,
            this.clB1,
            this.dataGridViewTextBoxColumn1,
            this.clB3,
            this.clB4});
            this.dgvFresh.ContextMenuStrip = this.cms4;
            this.dgvFresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFresh.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFresh.EnableHeadersVisualStyles = false;
            this.dgvFresh.Location = new System.Drawing.Point(0, 0);
            this.dgvFresh.Name = "dgvFresh";
            this.dgvFresh.RowHeadersVisible = false;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvFresh.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvFresh.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvFresh.RowTemplate.Height = 25;
            this.dgvFresh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFresh.Size = new System.Drawing.Size(726, 478);
            this.dgvFresh.TabIndex = 3;
            this.dgvFresh.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFresh_CellClick);
            this.dgvFresh.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFresh_CellMouseDoubleClick);
            this.dgvFresh.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvFresh_RowsAdded);
            this.dgvFresh.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvFresh_DragDrop);
            this.dgvFresh.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvFresh_DragEnter);
            this.dgvFresh.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvFresh_DragOver);
            // 
            // clB0
            // 
            this.clB0.HeaderText = "ID";
            this.clB0.Name = "clB0";
            this.clB0.ReadOnly = true;
            this.clB0.Visible = false;
            // 
            // clB1
            // 
            this.clB1.FillWeight = 123.6741F;
            this.clB1.HeaderText = "Name";
            this.clB1.Name = "clB1";
            this.clB1.ReadOnly = true;
            this.clB1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Size";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clB3
            // 
            this.clB3.HeaderText = "Picture";
            this.clB3.Name = "clB3";
            this.clB3.ReadOnly = true;
            // 
            // clB4
            // 
            this.clB4.HeaderText = "Address";
            this.clB4.Name = "clB4";
            this.clB4.ReadOnly = true;
            this.clB4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clB4.Visible = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.grpLabel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 478);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(726, 138);
            this.panel6.TabIndex = 0;
            // 
            // grpLabel
            // 
            this.grpLabel.Controls.Add(this.btnF1);
            this.grpLabel.Controls.Add(this.numFresh);
            this.grpLabel.Controls.Add(this.btnFRight);
            this.grpLabel.Controls.Add(this.btnFDown);
            this.grpLabel.Controls.Add(this.btnFUp);
            this.grpLabel.Controls.Add(this.btnFLefe);
            this.grpLabel.Controls.Add(this.picTxt);
            this.grpLabel.Controls.Add(this.lbHeightValue);
            this.grpLabel.Controls.Add(this.lbWidthValue);
            this.grpLabel.Controls.Add(this.sbHeight);
            this.grpLabel.Controls.Add(this.sbWidth);
            this.grpLabel.Controls.Add(this.lbHight);
            this.grpLabel.Controls.Add(this.lbWidth);
            this.grpLabel.Controls.Add(this.lbDrag);
            this.grpLabel.Controls.Add(this.picTxtTmp);
            this.grpLabel.Controls.Add(this.lbInput);
            this.grpLabel.Controls.Add(this.txtColor);
            this.grpLabel.Controls.Add(this.lbAdjust);
            this.grpLabel.Controls.Add(this.btnF2);
            this.grpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLabel.Location = new System.Drawing.Point(0, 0);
            this.grpLabel.Name = "grpLabel";
            this.grpLabel.Size = new System.Drawing.Size(726, 138);
            this.grpLabel.TabIndex = 107;
            this.grpLabel.TabStop = false;
            this.grpLabel.Text = "Creat bmp image";
            // 
            // btnF1
            // 
            this.btnF1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnF1.Location = new System.Drawing.Point(10, 52);
            this.btnF1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnF1.Name = "btnF1";
            this.btnF1.Size = new System.Drawing.Size(109, 28);
            this.btnF1.TabIndex = 122;
            this.btnF1.Text = "Font..";
            this.btnF1.UseVisualStyleBackColor = true;
            this.btnF1.Click += new System.EventHandler(this.btnF1_Click);
            // 
            // numFresh
            // 
            this.numFresh.Font = new System.Drawing.Font("Calibri", 10F);
            this.numFresh.Location = new System.Drawing.Point(600, 48);
            this.numFresh.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numFresh.Name = "numFresh";
            this.numFresh.Size = new System.Drawing.Size(60, 24);
            this.numFresh.TabIndex = 121;
            this.numFresh.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numFresh.ValueChanged += new System.EventHandler(this.numFresh_ValueChanged);
            // 
            // btnFRight
            // 
            this.btnFRight.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnFRight.Image = global::ZalteRo.Properties.Resources.icon11;
            this.btnFRight.Location = new System.Drawing.Point(666, 47);
            this.btnFRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFRight.Name = "btnFRight";
            this.btnFRight.Size = new System.Drawing.Size(60, 23);
            this.btnFRight.TabIndex = 120;
            this.btnFRight.Tag = "1";
            this.btnFRight.UseVisualStyleBackColor = true;
            this.btnFRight.Click += new System.EventHandler(this.btnFRight_Click);
        }
    }
}
