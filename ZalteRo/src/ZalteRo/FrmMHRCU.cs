using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Timers;
using System.Drawing;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class FrmMHRCU : System.Windows.Forms.Form
    {
        // Region: Layout and Control Setup

        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            dgv485Bus.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv485Bus.EnableHeadersVisualStyles = false;
            dgv485Bus.Location = new System.Drawing.Point(0, 0);
            dgv485Bus.MultiSelect = false;
            dgv485Bus.Name = "dgv485Bus";
            dgv485Bus.ReadOnly = true;
            dgv485Bus.RowHeadersVisible = false;
            dgv485Bus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv485Bus.Size = new System.Drawing.Size(984, 267);
            dgv485Bus.TabIndex = 0;

            this.dgv485Bus.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv485Bus_CellClick);
            this.dgv485Bus.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv485Bus_CellMouseDoubleClick);

            dataGridViewTextBoxColumn16.FillWeight = 28.91566F;
            dataGridViewTextBoxColumn16.HeaderText = "ID";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn17.FillWeight = 147.7619F;
            dataGridViewTextBoxColumn17.HeaderText = "Remark";
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.ReadOnly = true;
            dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn18.FillWeight = 71.00471F;
            dataGridViewTextBoxColumn18.HeaderText = "Enable";
            dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            dataGridViewTextBoxColumn18.ReadOnly = true;
            dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn19.FillWeight = 72.45093F;
            dataGridViewTextBoxColumn19.HeaderText = "Format";
            dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            dataGridViewTextBoxColumn19.ReadOnly = true;
            dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn20.FillWeight = 223.0118F;
            dataGridViewTextBoxColumn20.HeaderText = "Character string";
            dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            dataGridViewTextBoxColumn20.ReadOnly = true;
            dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            clR6.FillWeight = 56.85501F;
            clR6.HeaderText = "End String";
            clR6.Name = "clR6";
            clR6.ReadOnly = true;
            clR6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            panel56.Controls.Add(this.btn485Bus);
            panel56.Controls.Add(this.txtTo485Bus);
            panel56.Controls.Add(this.txtFrm485Bus);
            panel56.Controls.Add(this.lbTo485Bus);
            panel56.Controls.Add(this.lbFrm485Bus);
            panel56.Controls.Add(this.lb485Bus);
            panel56.Dock = System.Windows.Forms.DockStyle.Top;
            panel56.Location = new System.Drawing.Point(3, 20);
            panel56.Name = "panel56";
            panel56.Size = new System.Drawing.Size(984, 40);
            panel56.TabIndex = 0;

            this.btn485Bus.Location = new System.Drawing.Point(482, 9);
            this.btn485Bus.Name = "btn485Bus";
            this.btn485Bus.Size = new System.Drawing.Size(71, 28);
            this.btn485Bus.TabIndex = 11;
            this.btn485Bus.Text = "Read";
            this.btn485Bus.UseVisualStyleBackColor = true;
            this.btn485Bus.Click += new System.EventHandler(this.btn485Bus_Click);

            this.txtTo485Bus.Location = new System.Drawing.Point(390, 12);
            this.txtTo485Bus.Name = "txtTo485Bus";
            this.txtTo485Bus.Size = new System.Drawing.Size(75, 24);
            this.txtTo485Bus.TabIndex = 10;
            this.txtTo485Bus.Text = "1";
            this.txtTo485Bus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);

            this.txtFrm485Bus.Location = new System.Drawing.Point(255, 12);
            this.txtFrm485Bus.Name = "txtFrm485Bus";
            this.txtFrm485Bus.Size = new System.Drawing.Size(75, 24);
            this.txtFrm485Bus.TabIndex = 9;
            this.txtFrm485Bus.Text = "1";
            this.txtFrm485Bus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);

            this.lbTo485Bus.AutoSize = true;
            this.lbTo485Bus.Location = new System.Drawing.Point(347, 16);
            this.lbTo485Bus.Name = "lbTo485Bus";
            this.lbTo485Bus.Size = new System.Drawing.Size(21, 17);
            this.lbTo485Bus.TabIndex = 8;
            this.lbTo485Bus.Text = "To";

            this.lbFrm485Bus.AutoSize = true;
            this.lbFrm485Bus.Location = new System.Drawing.Point(205, 16);
            this.lbFrm485Bus.Name = "lbFrm485Bus";
            this.lbFrm485Bus.Size = new System.Drawing.Size(37, 17);
            this.lbFrm485Bus.TabIndex = 7;
            this.lbFrm485Bus.Text = "From";

            this.lb485Bus.AutoSize = true;
            this.lb485Bus.Location = new System.Drawing.Point(9, 16);
            this.lb485Bus.Name = "lb485Bus";
            this.lb485Bus.Size = new System.Drawing.Size(184, 17);
            this.lb485Bus.TabIndex = 6;
            this.lb485Bus.Text = "Input Command Number(1-49):";

            tabPage2.BackColor = System.Drawing.Color.White;
            tabPage2.Controls.Add(this.panel9);
            tabPage2.Controls.Add(this.grpBUS1);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(996, 600);
            tabPage2.TabIndex = 13;
            tabPage2.Text = "BUS-->RS232";

            panel9.Controls.Add(this.grpBus2);
            panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(3, 320);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(990, 277);
            panel9.TabIndex = 2;

            grpBus2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grpBus2.Controls.Add(this.dgvBusTarget);
            grpBus2.Dock = System.Windows.Forms.DockStyle.Fill;
            grpBus2.Location = new System.Drawing.Point(0, 0);
            grpBus2.Name = "grpBus2";
            grpBus2.Size = new System.Drawing.Size(990, 277);
            grpBus2.TabIndex = 1;
            grpBus2.TabStop = false;
            grpBus2.Text = "Targets Infomation of Current Command ";

            dgvBusTarget.AllowUserToAddRows = false;
            dgvBusTarget.AllowUserToDeleteRows = false;
            dgvBusTarget.AllowUserToResizeRows = false;
            dgvBusTarget.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvBusTarget.BackgroundColor = System.Drawing.Color.White;
            dgvBusTarget.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvBusTarget.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            dgvBusTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvBusTarget.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clBusTarget1,
            this.clBusTarget2,
            this.clBusTarget3,
            this.clBusTarget4,
            this.clBusTarget5});
            dgvBusTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvBusTarget.EnableHeadersVisualStyles = false;
            dgvBusTarget.Location = new System.Drawing.Point(3, 20);
            dgvBusTarget.Name = "dgvBusTarget";
            dgvBusTarget.ReadOnly = true;
            dgvBusTarget.RowHeadersVisible = false;
            dgvBusTarget.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvBusTarget.Size = new System.Drawing.Size(984, 254);
            dgvBusTarget.TabIndex = 1;

            this.dgvBusTarget.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvBusTarget_CellMouseDoubleClick);

            this.clBusTarget1.FillWeight = 30.58104F;
            this.clBusTarget1.HeaderText = "ID";
            this.clBusTarget1.Name = "clBusTarget1";
            this.clBusTarget1.ReadOnly = true;
            this.clBusTarget1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBusTarget2.FillWeight = 48.79932F;
            this.clBusTarget2.HeaderText = "Time";
            this.clBusTarget2.Name = "clBusTarget2";
            this.clBusTarget2.ReadOnly = true;
            this.clBusTarget2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBusTarget3.FillWeight = 55.33823F;
            this.clBusTarget3.HeaderText = "Format";
            this.clBusTarget3.Name = "clBusTarget3";
            this.clBusTarget3.ReadOnly = true;
            this.clBusTarget3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBusTarget4.FillWeight = 306.7195F;
            this.clBusTarget4.HeaderText = "Character string";
            this.clBusTarget4.Name = "clBusTarget4";
            this.clBusTarget4.ReadOnly = true;
            this.clBusTarget4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBusTarget5.FillWeight = 58.56195F;
            this.clBusTarget5.HeaderText = "End string";
            this.clBusTarget5.Name = "clBusTarget5";
            this.clBusTarget5.ReadOnly = true;
            this.clBusTarget5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            grpBUS1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grpBUS1.Controls.Add(this.panel42);
            grpBUS1.Controls.Add(this.panel43);
            grpBUS1.Dock = System.Windows.Forms.DockStyle.Top;
            grpBUS1.Location = new System.Drawing.Point(3, 3);
            grpBUS1.Name = "grpBUS1";
            grpBUS1.Size = new System.Drawing.Size(990, 317);
            grpBUS1.TabIndex = 1;
            grpBUS1.TabStop = false;
            grpBUS1.Text = "Command Infomation";

            panel42.Controls.Add(this.dgvBUSto232);
            panel42.Controls.Add(this.panel41);
            panel42.Dock = System.Windows.Forms.DockStyle.Fill;
            panel42.Location = new System.Drawing.Point(3, 60);
            panel42.Name = "panel42";
            panel42.Size = new System.Drawing.Size(984, 254);
            panel42.TabIndex = 1;

            dgvBUSto232.AllowDrop = true;
            dgvBUSto232.AllowUserToAddRows = false;
            dgvBUSto232.AllowUserToDeleteRows = false;
            dgvBUSto232.AllowUserToResizeRows = false;
            dgvBUSto232.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvBUSto232.BackgroundColor = System.Drawing.Color.White;
            dgvBUSto232.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvBUSto232.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            dgvBUSto232.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvBUSto232.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clBus1,
            this.clBus2,
            this.clBus3,
            this.clBus4,
            this.clBus5});
            dgvBUSto232.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvBUSto232.EnableHeadersVisualStyles = false;
            dgvBUSto232.Location = new System.Drawing.Point(0, 0);
            dgvBUSto232.MultiSelect = false;
            dgvBUSto232.Name = "dgvBUSto232";
            dgvBUSto232.ReadOnly = true;
            dgvBUSto232.RowHeadersVisible = false;
            dgvBUSto232.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvBUSto232.Size = new System.Drawing.Size(984, 254);
            dgvBUSto232.TabIndex = 0;

            this.dgvBUSto232.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBUSto232_CellClick);
            this.dgvBUSto232.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvBUSto232_CellMouseDoubleClick);

            this.clBus1.FillWeight = 29.3578F;
            this.clBus1.HeaderText = "ID";
            this.clBus1.Name = "clBus1";
            this.clBus1.ReadOnly = true;
            this.clBus1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBus2.FillWeight = 156.4829F;
            this.clBus2.HeaderText = "Remark";
            this.clBus2.Name = "clBus2";
            this.clBus2.ReadOnly = true;
            this.clBus2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBus3.FillWeight = 140.3625F;
            this.clBus3.HeaderText = "Type";
            this.clBus3.Name = "clBus3";
            this.clBus3.ReadOnly = true;
            this.clBus3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBus4.FillWeight = 85.78593F;
            this.clBus4.HeaderText = "Parameter 1";
            this.clBus4.Name = "clBus4";
            this.clBus4.ReadOnly = true;
            this.clBus4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clBus5.FillWeight = 88.01093F;
            this.clBus5.HeaderText = "Parameter 2";
            this.clBus5.Name = "clBus5";
            this.clBus5.ReadOnly = true;
            this.clBus5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            panel41.Location = new System.Drawing.Point(353, 138);
            panel41.Name = "panel41";
            panel41.Size = new System.Drawing.Size(644, 339);
            panel41.TabIndex = 0;

            panel43.Controls.Add(this.btnBus);
            panel43.Controls.Add(this.txtBusTo);
            panel43.Controls.Add(this.txtBusFrm);
            panel43.Controls.Add(this.lbBusTo);
            panel43.Controls.Add(this.lbBusFrm);
            panel43.Controls.Add(this.lbBus1);
            panel43.Dock = System.Windows.Forms.DockStyle.Top;
            panel43.Location = new System.Drawing.Point(3, 20);
            panel43.Name = "panel43";
            panel43.Size = new System.Drawing.Size(984, 40);
            panel43.TabIndex = 0;

            this.btnBus.Location = new System.Drawing.Point(474, 9);
            this.btnBus.Name = "btnBus";
            this.btnBus.Size = new System.Drawing.Size(71, 28);
            this.btnBus.TabIndex = 11;
            this.btnBus.Text = "OK";
            this.btnBus.UseVisualStyleBackColor = true;
            this.btnBus.Click += new System.EventHandler(this.btnBus_Click);

            this.txtBusTo.Location = new System.Drawing.Point(382, 12);
            this.txtBusTo.Name = "txtBusTo";
            this.txtBusTo.Size = new System.Drawing.Size(75, 24);
            this.txtBusTo.TabIndex = 10;
            this.txtBusTo.Text = "1";
            this.txtBusTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txtBusTo.Leave += new System.EventHandler(this.txtBusTo_Leave);

            this.txtBusFrm.Location = new System.Drawing.Point(247, 12);
            this.txtBusFrm.Name = "txtBusFrm";
            this.txtBusFrm.Size = new System.Drawing.Size(75, 24);
            this.txtBusFrm.TabIndex = 9;
            this.txtBusFrm.Text = "1";
            this.txtBusFrm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txtBusFrm.Leave += new System.EventHandler(this.txtBusFrm_Leave);

            this.lbBusTo.AutoSize = true;
            this.lbBusTo.Location = new System.Drawing.Point(339, 16);
            this.lbBusTo.Name = "lbBusTo";
            this.lbBusTo.Size = new System.Drawing.Size(21, 17);
            this.lbBusTo.TabIndex = 8;
            this.lbBusTo.Text = "To";

            this.lbBusFrm.AutoSize = true;
            this.lbBusFrm.Location = new System.Drawing.Point(197, 16);
            this.lbBusFrm.Name = "lbBusFrm";
            this.lbBusFrm.Size = new System.Drawing.Size(37, 17);
            this.lbBusFrm.TabIndex = 7;
            this.lbBusFrm.Text = "From";

            this.lbBus1.AutoSize = true;
            this.lbBus1.Location = new System.Drawing.Point(9, 13);
            this.lbBus1.Name = "lbBus1";
            this.lbBus1.Size = new System.Drawing.Size(184, 17);
            this.lbBus1.TabIndex = 6;
            this.lbBus1.Text = "Input Command Number(1-49):";

            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage1.Controls.Add(this.panel5);
            tabPage1.Controls.Add(this.grp232ToBus1);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(996, 600);
            tabPage1.TabIndex = 12;
            tabPage1.Text = "RS232-->BUS";

            panel5.Controls.Add(this.grp232ToBus2);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(3, 319);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(990, 278);
            panel5.TabIndex = 1;

            grp232ToBus2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grp232ToBus2.Controls.Add(this.dgv232ToBusTarget);
            grp232ToBus2.Dock = System.Windows.Forms.DockStyle.Fill;
            grp232ToBus2.Location = new System.Drawing.Point(0, 0);
            grp232ToBus2.Name = "grp232ToBus2";
            grp232ToBus2.Size = new System.Drawing.Size(990, 278);
            grp232ToBus2.TabIndex = 0;
            grp232ToBus2.TabStop = false;
            grp232ToBus2.Text = "Targets Infomation of Current Command ";

            dgv232ToBusTarget.AllowUserToAddRows = false;
            dgv232ToBusTarget.AllowUserToDeleteRows = false;
            dgv232ToBusTarget.AllowUserToOrderColumns = true;
            dgv232ToBusTarget.AllowUserToResizeColumns = false;
            dgv232ToBusTarget.AllowUserToResizeRows = false;
            dgv232ToBusTarget.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgv232ToBusTarget.BackgroundColor = System.Drawing.Color.White;
            dgv232ToBusTarget.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv232ToBusTarget.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            dgv232ToBusTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv232ToBusTarget.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.cl5,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8});
            dgv232ToBusTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv232ToBusTarget.EnableHeadersVisualStyles = false;
            dgv232ToBusTarget.Location = new System.Drawing.Point(3, 20);
            dgv232ToBusTarget.Name = "dgv232ToBusTarget";
            dgv232ToBusTarget.ReadOnly = true;
            dgv232ToBusTarget.RowHeadersVisible = false;
            dgv232ToBusTarget.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv232ToBusTarget.Size = new System.Drawing.Size(984, 255);
            dgv232ToBusTarget.TabIndex = 1;

            this.dgv232ToBusTarget.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv232ToBusTarget_CellMouseDoubleClick);

            dataGridViewTextBoxColumn3.FillWeight = 22.83384F;
            dataGridViewTextBoxColumn3.HeaderText = "ID";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn4.FillWeight = 65.78646F;
            dataGridViewTextBoxColumn4.HeaderText = "Subnet ID";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn5.FillWeight = 70.98555F;
            dataGridViewTextBoxColumn5.HeaderText = "Device ID";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn6.FillWeight = 189.4016F;
            dataGridViewTextBoxColumn6.HeaderText = "Type";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.cl5.FillWeight = 115.1784F;
            this.cl5.HeaderText = "Param1";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn7.FillWeight = 117.0816F;
            dataGridViewTextBoxColumn7.HeaderText = "Param2";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            dataGridViewTextBoxColumn8.FillWeight = 118.7326F;
            dataGridViewTextBoxColumn8.HeaderText = "Param3";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            grp232ToBus1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grp232ToBus1.Controls.Add(this.dgv232ToBus);
            grp232ToBus1.Controls.Add(this.panel37);
            grp232ToBus1.Dock = System.Windows.Forms.DockStyle.Top;
            grp232ToBus1.Location = new System.Drawing.Point(3, 3);
            grp232ToBus1.Name = "grp232ToBus1";
            grp232ToBus1.Size = new System.Drawing.Size(990, 316);
            grp232ToBus1.TabIndex = 0;
            grp232ToBus1.TabStop = false;
            grp232ToBus1.Text = "Command Infomation";

            dgv232ToBus.AllowDrop = true;
            dgv232ToBus.AllowUserToAddRows = false;
            dgv232ToBus.AllowUserToDeleteRows = false;
            dgv232ToBus.AllowUserToResizeRows = false;
            dgv232ToBus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgv232ToBus.BackgroundColor = System.Drawing.Color.White;
            dgv232ToBus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv232ToBus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            dgv232ToBus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv232ToBus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clA1,
            this.clA2,
            this.clA3,
            this.clA4,
            this.clA5,
            this.clA6});
            dgv232ToBus.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv232ToBus.EnableHeadersVisualStyles = false;
            dgv232ToBus.Location = new System.Drawing.Point(3, 60);
            dgv232ToBus.MultiSelect = false;
            dgv232ToBus.Name = "dgv232ToBus";
            dgv232ToBus.ReadOnly = true;
            dgv232ToBus.RowHeadersVisible = false;
            dgv232ToBus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv232ToBus.Size = new System.Drawing.Size(984, 253);
            dgv232ToBus.TabIndex = 0;

            this.dgv232ToBus.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv232ToBus_CellClick);
            this.dgv232ToBus.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv232ToBus_CellMouseDoubleClick);

            this.clA1.FillWeight = 43.37349F;
            this.clA1.HeaderText = "ID";
            this.clA1.Name = "clA1";
            this.clA1.ReadOnly = true;
            this.clA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clA2.FillWeight = 145.2993F;
            this.clA2.HeaderText = "Remark";
            this.clA2.Name = "clA2";
            this.clA2.ReadOnly = true;
            this.clA2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clA3.FillWeight = 70.41656F;
            this.clA3.HeaderText = "Enable";
            this.clA3.Name = "clA3";
            this.clA3.ReadOnly = true;
            this.clA3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clA4.FillWeight = 72.36217F;
            this.clA4.HeaderText = "Format";
            this.clA4.Name = "clA4";
            this.clA4.ReadOnly = true;
            this.clA4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clA5.FillWeight = 209.2573F;
            this.clA5.HeaderText = "Character string";
            this.clA5.Name = "clA5";
            this.clA5.ReadOnly = true;
            this.clA5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.clA6.FillWeight = 59.29118F;
            this.clA6.HeaderText = "End String";
            this.clA6.Name = "clA6";
            this.clA6.ReadOnly = true;
            this.clA6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            panel37.Controls.Add(this.btn232ToBusSure);
            panel37.Controls.Add(this.txt232ToBusTo);
            panel37.Controls.Add(this.txt232ToBusFrm);
            panel37.Controls.Add(this.lb232ToBusTo);
            panel37.Controls.Add(this.lb232ToBusFrm);
            panel37.Controls.Add(this.lb232ToBus);
            panel37.Dock = System.Windows.Forms.DockStyle.Top;
            panel37.Location = new System.Drawing.Point(3, 20);
            panel37.Name = "panel37";
            panel37.Size = new System.Drawing.Size(984, 40);
            panel37.TabIndex = 0;

            this.btn232ToBusSure.Location = new System.Drawing.Point(491, 6);
            this.btn232ToBusSure.Name = "btn232ToBusSure";
            this.btn232ToBusSure.Size = new System.Drawing.Size(71, 28);
            this.btn232ToBusSure.TabIndex = 11;
            this.btn232ToBusSure.Text = "OK";
            this.btn232ToBusSure.UseVisualStyleBackColor = true;
            this.btn232ToBusSure.Click += new System.EventHandler(this.btn232ToBusSure_Click);

            this.txt232ToBusTo.Location = new System.Drawing.Point(410, 9);
            this.txt232ToBusTo.Name = "txt232ToBusTo";
            this.txt232ToBusTo.Size = new System.Drawing.Size(75, 24);
            this.txt232ToBusTo.TabIndex = 10;
            this.txt232ToBusTo.Text = "1";
            this.txt232ToBusTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txt232ToBusTo.Leave += new System.EventHandler(this.txt232ToBusTo_Leave);

            this.txt232ToBusFrm.Location = new System.Drawing.Point(275, 9);
            this.txt232ToBusFrm.Name = "txt232ToBusFrm";
            this.txt232ToBusFrm.Size = new System.Drawing.Size(75, 24);
            this.txt232ToBusFrm.TabIndex = 9;
            this.txt232ToBusFrm.Text = "1";
            this.txt232ToBusFrm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txt232ToBusFrm.Leave += new System.EventHandler(this.txt232ToBusFrm_Leave);

            this.lb232ToBusTo.AutoSize = true;
            this.lb232ToBusTo.Location = new System.Drawing.Point(367, 12);
            this.lb232ToBusTo.Name = "lb232ToBusTo";
            this.lb232ToBusTo.Size = new System.Drawing.Size(21, 17);
            this.lb232ToBusTo.TabIndex = 8;
            this.lb232ToBusTo.Text = "To";

            this.lb232ToBusFrm.AutoSize = true;
            this.lb232ToBusFrm.Location = new System.Drawing.Point(225, 12);
            this.lb232ToBusFrm.Name = "lb232ToBusFrm";
            this.lb232ToBusFrm.Size = new System.Drawing.Size(37, 17);
            this.lb232ToBusFrm.TabIndex = 7;
            this.lb232ToBusFrm.Text = "From";

            this.lb232ToBus.AutoSize = true;
            this.lb232ToBus.Location = new System.Drawing.Point(9, 13);
            this.lb232ToBus.Name = "lb232ToBus";
            this.lb232ToBus.Size = new System.Drawing.Size(184, 17);
            this.lb232ToBus.TabIndex = 6;
            this.lb232ToBus.Text = "Input Command Number(1-49):";
            tabHVAC.BackColor = System.Drawing.Color.White;
            tabHVAC.Controls.Add(this.panel28);
            tabHVAC.Location = new System.Drawing.Point(4, 22);
            tabHVAC.Name = "tabHVAC";
            tabHVAC.Padding = new System.Windows.Forms.Padding(3);
            tabHVAC.Size = new System.Drawing.Size(996, 600);
            tabHVAC.TabIndex = 9;
            tabHVAC.Text = "HVAC";

            panel28.Controls.Add(this.groupBox7);
            panel28.Controls.Add(this.groupBox5);
            panel28.Controls.Add(this.groupBox8);
            panel28.Controls.Add(this.grpMode);
            panel28.Controls.Add(this.grpHeat);
            panel28.Controls.Add(this.grpAC);
            panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            panel28.Location = new System.Drawing.Point(3, 3);
            panel28.Name = "panel28";
            panel28.Size = new System.Drawing.Size(990, 594);
            panel28.TabIndex = 1;

            groupBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            groupBox7.Controls.Add(this.button1);
            groupBox7.Controls.Add(this.lbU4);
            groupBox7.Controls.Add(this.cbDelay4);
            groupBox7.Controls.Add(this.lbDelay4);
            groupBox7.Controls.Add(this.lbU3);
            groupBox7.Controls.Add(this.cbDelay3);
            groupBox7.Controls.Add(this.lbDelay3);
            groupBox7.Controls.Add(this.lbU2);
            groupBox7.Controls.Add(this.lbU1);
            groupBox7.Controls.Add(this.rbS);
            groupBox7.Controls.Add(this.rbM);
            groupBox7.Controls.Add(this.cbDelay2);
            groupBox7.Controls.Add(this.cbDelay1);
            groupBox7.Controls.Add(this.lbDelay2);
            groupBox7.Controls.Add(this.lbDelay1);
            groupBox7.Location = new System.Drawing.Point(5, 286);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(436, 157);
            groupBox7.TabIndex = 0;
            groupBox7.TabStop = false;
            groupBox7.Text = "Air -Condition Delay";

            button1.Image = global::ZalteRo.Properties.Resources.Save;
            button1.Location = new System.Drawing.Point(397, 125);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(31, 25);
            button1.TabIndex = 104;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.button1_Click_1);

            lbU4.AutoSize = true;
            lbU4.Location = new System.Drawing.Point(344, 129);
            lbU4.Name = "lbU4";
            lbU4.Size = new System.Drawing.Size(22, 17);
            lbU4.TabIndex = 13;
            lbU4.Text = "(S)";

            cbDelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDelay4.FormattingEnabled = true;
            cbDelay4.Location = new System.Drawing.Point(206, 127);
            cbDelay4.Name = "cbDelay4";
            cbDelay4.Size = new System.Drawing.Size(125, 23);
            cbDelay4.TabIndex = 12;
            cbDelay4.SelectedIndexChanged += new System.EventHandler(this.cbDelay4_SelectedIndexChanged);

            lbDelay4.AutoSize = true;
            lbDelay4.Location = new System.Drawing.Point(17, 130);
            lbDelay4.Name = "lbDelay4";
            lbDelay4.Size = new System.Drawing.Size(133, 17);
            lbDelay4.TabIndex = 11;
            lbDelay4.Text = "FAN Switch OFF Delay:";

            lbU3.AutoSize = true;
            lbU3.Location = new System.Drawing.Point(344, 102);
            lbU3.Name = "lbU3";
            lbU3.Size = new System.Drawing.Size(22, 17);
            lbU3.TabIndex = 10;
            lbU3.Text = "(S)";

            cbDelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDelay3.FormattingEnabled = true;
            cbDelay3.Location = new System.Drawing.Point(206, 100);
            cbDelay3.Name = "cbDelay3";
            cbDelay3.Size = new System.Drawing.Size(125, 23);
            cbDelay3.TabIndex = 9;
            cbDelay3.SelectedIndexChanged += new System.EventHandler(this.cbDelay3_SelectedIndexChanged);

            lbDelay3.AutoSize = true;
            lbDelay3.Location = new System.Drawing.Point(17, 103);
            lbDelay3.Name = "lbDelay3";
            lbDelay3.Size = new System.Drawing.Size(159, 17);
            lbDelay3.TabIndex = 8;
            lbDelay3.Text = "FAN Startup Protect Delay:";

            lbU2.AutoSize = true;
            lbU2.Location = new System.Drawing.Point(344, 73);
            lbU2.Name = "lbU2";
            lbU2.Size = new System.Drawing.Size(22, 17);
            lbU2.TabIndex = 7;
            lbU2.Text = "(S)";

            lbU1.AutoSize = true;
            lbU1.Location = new System.Drawing.Point(344, 45);
            lbU1.Name = "lbU1";
            lbU1.Size = new System.Drawing.Size(22, 17);
            lbU1.TabIndex = 6;
            lbU1.Text = "(S)";

            rbS.AutoSize = true;
            rbS.Location = new System.Drawing.Point(97, 19);
            rbS.Name = "rbS";
            rbS.Size = new System.Drawing.Size(66, 21);
            rbS.TabIndex = 5;
            rbS.TabStop = true;
            rbS.Text = "Second";
            rbS.UseVisualStyleBackColor = true;
            rbS.CheckedChanged += new System.EventHandler(this.rbM_CheckedChanged);

            rbM.AutoSize = true;
            rbM.Location = new System.Drawing.Point(17, 19);
            rbM.Name = "rbM";
            rbM.Size = new System.Drawing.Size(67, 21);
            rbM.TabIndex = 4;
            rbM.TabStop = true;
            rbM.Text = "Minute";
            rbM.UseVisualStyleBackColor = true;
            rbM.CheckedChanged += new System.EventHandler(this.rbM_CheckedChanged);

            cbDelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDelay2.FormattingEnabled = true;
            cbDelay2.Location = new System.Drawing.Point(206, 71);
            cbDelay2.Name = "cbDelay2";
            cbDelay2.Size = new System.Drawing.Size(125, 23);
            cbDelay2.TabIndex = 3;
            cbDelay2.SelectedIndexChanged += new System.EventHandler(this.cbDelay2_SelectedIndexChanged);

            cbDelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDelay1.FormattingEnabled = true;
            cbDelay1.Location = new System.Drawing.Point(206, 42);
            cbDelay1.Name = "cbDelay1";
            cbDelay1.Size = new System.Drawing.Size(125, 23);
            cbDelay1.TabIndex = 2;
            cbDelay1.SelectedIndexChanged += new System.EventHandler(this.cbDelay1_SelectedIndexChanged);

            lbDelay2.AutoSize = true;
            lbDelay2.Location = new System.Drawing.Point(17, 74);
            lbDelay2.Name = "lbDelay2";
            lbDelay2.Size = new System.Drawing.Size(177, 17);
            lbDelay2.TabIndex = 1;
            lbDelay2.Text = "Compressor Switch OFF Delay:";

            lbDelay1.AutoSize = true;
            lbDelay1.Location = new System.Drawing.Point(17, 45);
            lbDelay1.Name = "lbDelay1";
            lbDelay1.Size = new System.Drawing.Size(158, 17);
            lbDelay1.TabIndex = 0;
            lbDelay1.Text = "Compressor Startup Delay:";
            groupBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            groupBox5.Controls.Add(this.chbTest);
            groupBox5.Controls.Add(this.btnSaveTest);
            groupBox5.Controls.Add(this.btnRefTest);
            groupBox5.Controls.Add(this.groupBox6);
            groupBox5.Controls.Add(this.grotestmode);
            groupBox5.Location = new System.Drawing.Point(447, 14);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(436, 163);
            groupBox5.TabIndex = 0;
            groupBox5.TabStop = false;
            chbTest.AutoSize = true;
            chbTest.Location = new System.Drawing.Point(13, 0);
            chbTest.Name = "chbTest";
            chbTest.Size = new System.Drawing.Size(179, 21);
            chbTest.TabIndex = 0;
            chbTest.Text = "Mode OF Test Relay Enable";
            chbTest.UseVisualStyleBackColor = true;
            chbTest.CheckedChanged += new System.EventHandler(this.chbTest_CheckedChanged);

            btnSaveTest.Image = global::ZalteRo.Properties.Resources.Save;
            btnSaveTest.Location = new System.Drawing.Point(397, 98);
            btnSaveTest.Name = "btnSaveTest";
            btnSaveTest.Size = new System.Drawing.Size(31, 25);
            btnSaveTest.TabIndex = 101;
            btnSaveTest.UseVisualStyleBackColor = true;
            btnSaveTest.Click += new System.EventHandler(this.btnSaveTest_Click);

            btnRefTest.Image = global::ZalteRo.Properties.Resources.Refresh;
            btnRefTest.Location = new System.Drawing.Point(352, 97);
            btnRefTest.Name = "btnRefTest";
            btnRefTest.Size = new System.Drawing.Size(32, 26);
            btnRefTest.TabIndex = 100;
            btnRefTest.UseVisualStyleBackColor = true;
            btnRefTest.Click += new System.EventHandler(this.btnRefTest_Click);
            groupBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            groupBox6.Controls.Add(this.btnTest4);
            groupBox6.Controls.Add(this.btnTest6);
            groupBox6.Controls.Add(this.btnTest5);
            groupBox6.Controls.Add(this.lbTest6);
            groupBox6.Controls.Add(this.lbTest5);
            groupBox6.Controls.Add(this.lbTest4);
            groupBox6.Location = new System.Drawing.Point(13, 79);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(324, 50);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            groupBox6.Text = "FAN Speed";

            btnTest4.ImageIndex = 0;
            btnTest4.ImageList = img2;
            btnTest4.Location = new System.Drawing.Point(69, 12);
            btnTest4.Name = "btnTest4";
            btnTest4.Size = new System.Drawing.Size(32, 32);
            btnTest4.TabIndex = 3;
            btnTest4.Tag = "0";
            btnTest4.UseVisualStyleBackColor = true;
            btnTest4.Click += new System.EventHandler(this.btnTest4_Click);

            btnTest6.ImageIndex = 0;
            btnTest6.ImageList = img2;
            btnTest6.Location = new System.Drawing.Point(276, 12);
            btnTest6.Name = "btnTest6";
            btnTest6.Size = new System.Drawing.Size(32, 32);
            btnTest6.TabIndex = 5;
            btnTest6.Tag = "0";
            btnTest6.UseVisualStyleBackColor = true;
            btnTest6.Click += new System.EventHandler(this.btnTest4_Click);

            btnTest5.ImageIndex = 0;
            btnTest5.ImageList = img2;
            btnTest5.Location = new System.Drawing.Point(168, 14);
            btnTest5.Name = "btnTest5";
            btnTest5.Size = new System.Drawing.Size(32, 32);
            btnTest5.TabIndex = 4;
            btnTest5.Tag = "0";
            btnTest5.UseVisualStyleBackColor = true;
            btnTest5.Click += new System.EventHandler(this.btnTest4_Click);

            lbTest6.AutoSize = true;
            lbTest6.Location = new System.Drawing.Point(213, 23);
            lbTest6.Name = "lbTest6";
            lbTest6.Size = new System.Drawing.Size(35, 17);
            lbTest6.TabIndex = 8;
            lbTest6.Text = "Low:";

            lbTest5.AutoSize = true;
            lbTest5.Location = new System.Drawing.Point(107, 21);
            lbTest5.Name = "lbTest5";
            lbTest5.Size = new System.Drawing.Size(59, 17);
            lbTest5.TabIndex = 7;
            lbTest5.Text = "Medium:";

            lbTest4.AutoSize = true;
            lbTest4.Location = new System.Drawing.Point(8, 22);
            lbTest4.Name = "lbTest4";
            lbTest4.Size = new System.Drawing.Size(38, 17);
            lbTest4.TabIndex = 6;
            lbTest4.Text = "High:";
            grotestmode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grotestmode.Controls.Add(this.lbTest3);
            grotestmode.Controls.Add(this.lbTest2);
            grotestmode.Controls.Add(this.lbTest1);
            grotestmode.Controls.Add(this.btnTest3);
            grotestmode.Controls.Add(this.btnTest2);
            grotestmode.Controls.Add(this.btnTest1);
            grotestmode.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grotestmode.Location = new System.Drawing.Point(13, 27);
            grotestmode.Name = "grotestmode";
            grotestmode.Size = new System.Drawing.Size(324, 50);
            grotestmode.TabIndex = 0;
            grotestmode.TabStop = false;
            grotestmode.Text = "Mode";

            lbTest3.AutoSize = true;
            lbTest3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTest3.Location = new System.Drawing.Point(213, 21);
            lbTest3.Name = "lbTest3";
            lbTest3.Size = new System.Drawing.Size(56, 15);
            lbTest3.TabIndex = 5;
            lbTest3.Text = "Mode III:";

            lbTest2.AutoSize = true;
            lbTest2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTest2.Location = new System.Drawing.Point(107, 20);
            lbTest2.Name = "lbTest2";
            lbTest2.Size = new System.Drawing.Size(52, 15);
            lbTest2.TabIndex = 4;
            lbTest2.Text = "Mode II:";

            lbTest1.AutoSize = true;
            lbTest1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTest1.Location = new System.Drawing.Point(8, 20);
            lbTest1.Name = "lbTest1";
            lbTest1.Size = new System.Drawing.Size(48, 15);
            lbTest1.TabIndex = 3;
            lbTest1.Text = "Mode I:";

            btnTest3.ImageIndex = 0;
            btnTest3.ImageList = img2;
            btnTest3.Location = new System.Drawing.Point(276, 13);
            btnTest3.Margin = new System.Windows.Forms.Padding(0);
            btnTest3.Name = "btnTest3";
            btnTest3.Size = new System.Drawing.Size(32, 32);
            btnTest3.TabIndex = 2;
            btnTest3.Tag = "0";
            btnTest3.UseVisualStyleBackColor = true;
            btnTest3.Click += new System.EventHandler(this.btnTest1_Click);

            btnTest2.ImageIndex = 0;
            btnTest2.ImageList = img2;
            btnTest2.Location = new System.Drawing.Point(168, 13);
            btnTest2.Margin = new System.Windows.Forms.Padding(0);
            btnTest2.Name = "btnTest2";
            btnTest2.Size = new System.Drawing.Size(32, 32);
            btnTest2.TabIndex = 1;
            btnTest2.Tag = "0";
            btnTest2.UseVisualStyleBackColor = true;
            btnTest2.Click += new System.EventHandler(this.btnTest1_Click);

            btnTest1.ImageIndex = 0;
            btnTest1.ImageList = img2;
            btnTest1.Location = new System.Drawing.Point(70, 13);
            btnTest1.Margin = new System.Windows.Forms.Padding(0);
            btnTest1.Name = "btnTest1";
            btnTest1.Size = new System.Drawing.Size(32, 32);
            btnTest1.TabIndex = 0;
            btnTest1.Tag = "0";
            btnTest1.UseVisualStyleBackColor = true;
            btnTest1.Click += new System.EventHandler(this.btnTest1_Click);
            groupBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            groupBox8.Controls.Add(this.chbHost);
            groupBox8.Controls.Add(this.btnSaveHost);
            groupBox8.Controls.Add(this.grpHost);
            groupBox8.Location = new System.Drawing.Point(447, 188);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(436, 95);
            groupBox8.TabIndex = 0;
            groupBox8.TabStop = false;

            chbHost.AutoSize = true;
            chbHost.Location = new System.Drawing.Point(10, 0);
            chbHost.Name = "chbHost";
            chbHost.Size = new System.Drawing.Size(94, 21);
            chbHost.TabIndex = 1;
            chbHost.Text = "Host Enable";
            chbHost.UseVisualStyleBackColor = true;
            chbHost.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);

            btnSaveHost.Image = global::ZalteRo.Properties.Resources.Save;
            btnSaveHost.Location = new System.Drawing.Point(397, 64);
            btnSaveHost.Name = "btnSaveHost";
            btnSaveHost.Size = new System.Drawing.Size(31, 25);
            btnSaveHost.TabIndex = 103;
            btnSaveHost.UseVisualStyleBackColor = true;
            btnSaveHost.Click += new System.EventHandler(this.btnSaveHost_Click);
            grpHost.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grpHost.Controls.Add(this.txtSlaveDev);
            grpHost.Controls.Add(this.lbHost4);
            grpHost.Controls.Add(this.txtSlaveSub);
            grpHost.Controls.Add(this.lbHost3);
            grpHost.Controls.Add(this.chbSlave);
            grpHost.Controls.Add(this.cbHost);
            grpHost.Controls.Add(this.lbHost1);
            grpHost.Location = new System.Drawing.Point(14, 21);
            grpHost.Name = "grpHost";
            grpHost.Size = new System.Drawing.Size(378, 64);
            grpHost.TabIndex = 0;
            grpHost.TabStop = false;

            txtSlaveDev.Location = new System.Drawing.Point(265, 35);
            txtSlaveDev.Name = "txtSlaveDev";
            txtSlaveDev.Size = new System.Drawing.Size(105, 24);
            txtSlaveDev.TabIndex = 7;
            txtSlaveDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveDev_KeyPress);
            txtSlaveDev.Leave += new System.EventHandler(this.txtSlaveDev_Leave);

            lbHost4.AutoSize = true;
            lbHost4.Location = new System.Drawing.Point(187, 37);
            lbHost4.Name = "lbHost4";
            lbHost4.Size = new System.Drawing.Size(66, 17);
            lbHost4.TabIndex = 6;
            lbHost4.Text = "Device ID:";

            txtSlaveSub.Location = new System.Drawing.Point(87, 37);
            txtSlaveSub.Name = "txtSlaveSub";
            txtSlaveSub.Size = new System.Drawing.Size(92, 24);
            txtSlaveSub.TabIndex = 5;
            txtSlaveSub.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveDev_KeyPress);
            txtSlaveSub.Leave += new System.EventHandler(this.txtSlaveSub_TextChanged);

            lbHost3.AutoSize = true;
            lbHost3.Location = new System.Drawing.Point(11, 40);
            lbHost3.Name = "lbHost3";
            lbHost3.Size = new System.Drawing.Size(67, 17);
            lbHost3.TabIndex = 4;
            lbHost3.Text = "Subnet ID:";

            chbSlave.AutoSize = true;
            chbSlave.Location = new System.Drawing.Point(190, 13);
            chbSlave.Name = "chbSlave";
            chbSlave.Size = new System.Drawing.Size(65, 21);
            chbSlave.TabIndex = 3;
            chbSlave.Text = "Enable";
            chbSlave.UseVisualStyleBackColor = true;
            chbSlave.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged_1);

            cbHost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbHost.FormattingEnabled = true;
            cbHost.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            cbHost.Location = new System.Drawing.Point(87, 11);
            cbHost.Name = "cbHost";
            cbHost.Size = new System.Drawing.Size(92, 23);
            cbHost.TabIndex = 1;
            cbHost.SelectedIndexChanged += new System.EventHandler(this.cbHost_SelectedIndexChanged);

            lbHost1.AutoSize = true;
            lbHost1.Location = new System.Drawing.Point(13, 14);
            lbHost1.Name = "lbHost1";
            lbHost1.Size = new System.Drawing.Size(64, 17);
            lbHost1.TabIndex = 0;
            lbHost1.Text = "Slave No.:";
            grpMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grpMode.Controls.Add(this.chbHVAC);
            grpMode.Controls.Add(this.btnACSetup);
            grpMode.Controls.Add(this.btnAC);
            grpMode.Location = new System.Drawing.Point(5, 3);
            grpMode.Name = "grpMode";
            grpMode.Size = new System.Drawing.Size(436, 59);
            grpMode.TabIndex = 0;
            grpMode.TabStop = false;
            grpMode.Text = "AC Configuration";
            chbHVAC.AutoSize = true;
            chbHVAC.Font = new System.Drawing.Font("Calibri", 10F);
            chbHVAC.Location = new System.Drawing.Point(17, 27);
            chbHVAC.Name = "chbHVAC";
            chbHVAC.Size = new System.Drawing.Size(99, 21);
            chbHVAC.TabIndex = 109;
            chbHVAC.Text = "HVAC enable";
            chbHVAC.UseVisualStyleBackColor = true;
            chbHVAC.CheckedChanged += new System.EventHandler(this.chbHVAC_CheckedChanged);
            btnACSetup.Location = new System.Drawing.Point(170, 22);
            btnACSetup.Name = "btnACSetup";
            btnACSetup.Size = new System.Drawing.Size(76, 28);
            btnACSetup.TabIndex = 107;
            btnACSetup.Text = "AC Setup";
            btnACSetup.UseVisualStyleBackColor = true;
            btnACSetup.Click += new System.EventHandler(this.btnACSetup_Click);
            btnAC.Location = new System.Drawing.Point(256, 22);
            btnAC.Name = "btnAC";
            btnAC.Size = new System.Drawing.Size(76, 28);
            btnAC.TabIndex = 0;
            btnAC.Text = "More...";
            btnAC.UseVisualStyleBackColor = true;
            btnAC.Click += new System.EventHandler(this.btnAC_Click);
            grpHeat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grpHeat.Controls.Add(this.chbHeat);
            grpHeat.Controls.Add(this.btnSaveHeat);
            grpHeat.Controls.Add(this.txtHeatChn);
            grpHeat.Controls.Add(this.lbHeat11);
            grpHeat.Controls.Add(this.txtHeatDev);
            grpHeat.Controls.Add(this.lbHeat10);
            grpHeat.Controls.Add(this.txtHeatSub);
            grpHeat.Controls.Add(this.lbHeat9);
            grpHeat.Controls.Add(this.txtHeat2);
            grpHeat.Controls.Add(this.label11);
            grpHeat.Controls.Add(this.txtHeat1);
            grpHeat.Controls.Add(this.lbHeat8);
            grpHeat.Controls.Add(this.cbHeat);
            grpHeat.Controls.Add(this.lbHeat7);
            grpHeat.Controls.Add(this.lbHeat6);
            grpHeat.Controls.Add(this.lbHeat5);
            grpHeat.Controls.Add(this.lbHeat4);
            grpHeat.Controls.Add(this.lbHeat3);
            grpHeat.Location = new System.Drawing.Point(447, 286);
            grpHeat.Name = "grpHeat";
            grpHeat.Size = new System.Drawing.Size(436, 157);
            grpHeat.TabIndex = 0;
            grpHeat.TabStop = false;

            chbHeat.AutoSize = true;
            chbHeat.Location = new System.Drawing.Point(12, 1);
            chbHeat.Name = "chbHeat";
            chbHeat.Size = new System.Drawing.Size(158, 21);
            chbHeat.TabIndex = 1;
            chbHeat.Text = "Heating Protect Enable";
            chbHeat.UseVisualStyleBackColor = true;
            chbHeat.CheckedChanged += new System.EventHandler(this.chbHeat_CheckedChanged);

            btnSaveHeat.Image = global::ZalteRo.Properties.Resources.Save;
            btnSaveHeat.Location = new System.Drawing.Point(397, 130);
            btnSaveHeat.Name = "btnSaveHeat";
            btnSaveHeat.Size = new System.Drawing.Size(31, 25);
            btnSaveHeat.TabIndex = 104;
            btnSaveHeat.UseVisualStyleBackColor = true;
            btnSaveHeat.Click += new System.EventHandler(this.btnSaveHeat_Click);

            txtHeatChn.Location = new System.Drawing.Point(101, 127);
            txtHeatChn.Name = "txtHeatChn";
            txtHeatChn.Size = new System.Drawing.Size(92, 24);
            txtHeatChn.TabIndex = 17;
            txtHeatChn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveDev_KeyPress);
            txtHeatChn.Leave += new System.EventHandler(this.txtHeatChn_Leave);

            lbHeat11.AutoSize = true;
            lbHeat11.Location = new System.Drawing.Point(11, 133);
            lbHeat11.Name = "lbHeat11";
            lbHeat11.Size = new System.Drawing.Size(80, 17);
            lbHeat11.TabIndex = 16;
            lbHeat11.Text = "Channel No.:";

            txtHeatDev.Location = new System.Drawing.Point(279, 93);
            txtHeatDev.Name = "txtHeatDev";
            txtHeatDev.Size = new System.Drawing.Size(105, 24);
            txtHeatDev.TabIndex = 15;
            txtHeatDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveDev_KeyPress);
            txtHeatDev.Leave += new System.EventHandler(this.txtHeatDev_Leave);

            lbHeat10.AutoSize = true;
            lbHeat10.Location = new System.Drawing.Point(201, 95);
            lbHeat10.Name = "lbHeat10";
            lbHeat10.Size = new System.Drawing.Size(66, 17);
            lbHeat10.TabIndex = 14;
            lbHeat10.Text = "Device ID:";

            txtHeatSub.Location = new System.Drawing.Point(98, 93);
            txtHeatSub.Name = "txtHeatSub";
            txtHeatSub.Size = new System.Drawing.Size(95, 24);
            txtHeatSub.TabIndex = 13;
            txtHeatSub.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveDev_KeyPress);
            txtHeatSub.Leave += new System.EventHandler(this.txtHeatSub_Leave);

            lbHeat9.AutoSize = true;
            lbHeat9.Location = new System.Drawing.Point(9, 95);
            lbHeat9.Name = "lbHeat9";
            lbHeat9.Size = new System.Drawing.Size(67, 17);
            lbHeat9.TabIndex = 12;
            lbHeat9.Text = "Subnet ID:";

            txtHeat2.Location = new System.Drawing.Point(339, 126);
            txtHeat2.Name = "txtHeat2";
            txtHeat2.Size = new System.Drawing.Size(45, 24);
            txtHeat2.TabIndex = 11;
            txtHeat2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveDev_KeyPress);
            txtHeat2.Leave += new System.EventHandler(this.txtHeat2_Leave);

            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(329, 129);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(12, 17);
            label11.TabIndex = 10;
            label11.Text = "-";

            txtHeat1.Location = new System.Drawing.Point(279, 126);
            txtHeat1.Name = "txtHeat1";
            txtHeat1.Size = new System.Drawing.Size(45, 24);
            txtHeat1.TabIndex = 9;
            txtHeat1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveDev_KeyPress);
            txtHeat1.Leave += new System.EventHandler(this.txtHeat1_Leave);

            lbHeat8.AutoSize = true;
            lbHeat8.Location = new System.Drawing.Point(201, 130);
            lbHeat8.Name = "lbHeat8";
            lbHeat8.Size = new System.Drawing.Size(88, 17);
            lbHeat8.TabIndex = 8;
            lbHeat8.Text = "Trigger range:";

            cbHeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbHeat.FormattingEnabled = true;
            cbHeat.Location = new System.Drawing.Point(101, 65);
            cbHeat.Name = "cbHeat";
            cbHeat.Size = new System.Drawing.Size(92, 23);
            cbHeat.TabIndex = 7;
            cbHeat.SelectedIndexChanged += new System.EventHandler(this.cbHeat_SelectedIndexChanged);

            lbHeat7.AutoSize = true;
            lbHeat7.Location = new System.Drawing.Point(11, 68);
            lbHeat7.Name = "lbHeat7";
            lbHeat7.Size = new System.Drawing.Size(87, 17);
            lbHeat7.TabIndex = 6;
            lbHeat7.Text = "Protect Ways:";

            lbHeat6.AutoSize = true;
            lbHeat6.Location = new System.Drawing.Point(291, 42);
            lbHeat6.Name = "lbHeat6";
            lbHeat6.Size = new System.Drawing.Size(15, 17);
            lbHeat6.TabIndex = 5;
            lbHeat6.Text = "C";

            lbHeat5.AutoSize = true;
            lbHeat5.Location = new System.Drawing.Point(201, 42);
            lbHeat5.Name = "lbHeat5";
            lbHeat5.Size = new System.Drawing.Size(92, 17);
            lbHeat5.TabIndex = 4;
            lbHeat5.Text = "Protect Status:";

            lbHeat4.AutoSize = true;
            lbHeat4.Location = new System.Drawing.Point(170, 42);
            lbHeat4.Name = "lbHeat4";
            lbHeat4.Size = new System.Drawing.Size(15, 17);
            lbHeat4.TabIndex = 3;
            lbHeat4.Text = "C";

            lbHeat3.AutoSize = true;
            lbHeat3.Location = new System.Drawing.Point(11, 42);
            lbHeat3.Name = "lbHeat3";
            lbHeat3.Size = new System.Drawing.Size(167, 17);
            lbHeat3.TabIndex = 2;
            lbHeat3.Text = "Protect Check Temperature:";
            grpAC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            grpAC.Controls.Add(this.button3);
        }
    }
}
