using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGatewayA: Form
    {
        
        //
        //Safety
        //
        #region Safety
        void InitializeComponentPart4()
        { 
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGatewayA));
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            dataGridViewTextBoxColumn12.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn12.Visible = false;
            clLogicRemark.FillWeight = 40f;
            clLogicRemark.HeaderText = "Name";clLogicRemark.Name = "clLogicRemark"; clLogicRemark.SortMode = DataGridViewColumnSortMode.NotSortable;
            clAutomationNo.FillWeight = 35f;
            clAutomationNo.HeaderText = "automation No.";clAutomationNo.Name = "clAutomationNo"; clAutomationNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            cmsLogic.Items.AddRange(new ToolStripItem[] {toolStripMenuItem1});
            cmsLogic.Name = "contextMenuStrip1";
            cmsLogic.Size = new Size(114, 26);
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(113, 22);
            toolStripMenuItem1.Text = "Delete";
            toolStripMenuItem1.Click += new EventHandler(toolStripMenuItem1_Click);
            panel21.Controls.Add(button10);
            panel21.Controls.Add(btnAddLogic);
            panel21.Controls.Add(btnLogic2);
            panel21.Controls.Add(btnLogic1);
            panel21.Dock = DockStyle.Bottom;
            panel21.Location = new Point(0, 622);
            panel21.Name = "panel21";
            panel21.Size = new Size(284, 184);
            panel21.TabIndex = 56;
            button10.BackColor = Color.Transparent;
            button10.Location = new Point(18, 97);
            button10.Name = "button10";
            button10.Size = new Size(249, 34);
            button10.TabIndex = 5;
            button10.Text = "Delete selected automation";
            button10.UseVisualStyleBackColor = false;
            button10.Click += new EventHandler(button10_Click);
            btnAddLogic.BackColor = Color.Transparent;
            btnAddLogic.Location = new Point(18, 58);
            btnAddLogic.Name = "btnAddLogic";
            btnAddLogic.Size = new Size(249, 33);
            btnAddLogic.TabIndex = 4;
            btnAddLogic.Text = "Add single automation";
            btnAddLogic.UseVisualStyleBackColor = false;
            btnAddLogic.Click += new EventHandler(btnAddLogic_Click);
            btnLogic2.BackColor = Color.FromArgb(98, 148, 224);
            btnLogic2.ForeColor = Color.White;
            btnLogic2.Location = new Point(18, 137);
            btnLogic2.Name = "btnLogic2";
            btnLogic2.Size = new Size(249, 34);
            btnLogic2.TabIndex = 1;
            btnLogic2.Text = "Upload automation list";
            btnLogic2.UseVisualStyleBackColor = false;
            btnLogic2.Click += new EventHandler(btnLogic2_Click);
            btnLogic1.BackColor = Color.Transparent;
            btnLogic1.Location = new Point(18, 16);
            btnLogic1.Name = "btnLogic1";
            btnLogic1.Size = new Size(249, 33);
            btnLogic1.TabIndex = 0;
            btnLogic1.Text = "Get automation list";
            btnLogic1.UseVisualStyleBackColor = false;
            btnLogic1.Click += new EventHandler(btnLogic1_Click);

            pnlDiagram.Dock = DockStyle.Fill;
            pnlDiagram.Location = new Point(0, 0);
            pnlDiagram.Name = "pnlDiagram";
            pnlDiagram.Size = new Size(1185, 806);
            pnlDiagram.TabIndex = 3;
            pnlDiagram.Visible = false;
            //
            //TabSecurit
            //
            tabSecurity.BackColor = Color.White;
            tabSecurity.Controls.Add(PSecurity2);
            tabSecurity.Controls.Add(PSecurity1);
            tabSecurity.Location = new Point(4, 24);
            tabSecurity.Name = "tabSecurity";
            tabSecurity.Padding = new Padding(3);
            tabSecurity.Size = new Size(1191, 812);
            tabSecurity.TabIndex = 7;
            tabSecurity.Text = "Security";
            //
            //PSecurity2
            //
            PSecurity2.AllowDrop = true;
            PSecurity2.Controls.Add(panel20);
            PSecurity2.Dock = DockStyle.Fill;
            PSecurity2.Location = new Point(211, 3);
            PSecurity2.Name = "PSecurity2";
            PSecurity2.Size = new Size(977, 806);
            PSecurity2.TabIndex = 4;
            //
            // panel20
            //
            panel20.AutoScroll = true;
            panel20.Controls.Add(panel22);
            panel20.Dock = DockStyle.Fill;
            panel20.Location = new Point(0, 0);
            panel20.Name = "panel20";
            panel20.Size = new Size(977, 806);
            panel20.TabIndex = 558;
            //
            // panel22
            //
            panel22.AutoScroll = true;
            panel22.Controls.Add(plsilentoutput);
            panel22.Controls.Add(plsilentintput);
            panel22.Dock = DockStyle.Fill;
            panel22.Location = new Point(0, 0);
            panel22.Name = "panel22";
            panel22.Size = new Size(977, 806);
            panel22.TabIndex = 5;
            //
            //	plsilentoutput
            //
            plsilentoutput.BackColor = Color.White;
            plsilentoutput.BorderStyle = BorderStyle.FixedSingle;
            plsilentoutput.Controls.Add(tabSecurityOutputPage);
            plsilentoutput.Dock = DockStyle.Fill;
            plsilentoutput.Location = new Point(492, 0);
            plsilentoutput.Name = "plsilentoutput";
            plsilentoutput.Size = new Size(485, 806);
            plsilentoutput.TabIndex = 2;
            //
            // tabSecurityOutputPage
            //
            tabSecurityOutputPage.Controls.Add(tabSecurityStart_output);
            tabSecurityOutputPage.Dock = DockStyle.Fill;
            tabSecurityOutputPage.Location = new Point(0, 0);
            tabSecurityOutputPage.Name = "tabSecurityOutputPage";
            tabSecurityOutputPage.SelectedIndex = 0;
            tabSecurityOutputPage.Size = new Size(483, 804);
            tabSecurityOutputPage.TabIndex = 15;
            //
            // tabSecurityStart_output
            //
            tabSecurityStart_output.Controls.Add(dgvStartOutput);
            tabSecurityStart_output.Location = new Point(4, 24);
            tabSecurityStart_output.Name = "tabSecurityStart_output";
            tabSecurityStart_output.Padding = new Padding(3);
            tabSecurityStart_output.Size = new Size(475, 776);
            tabSecurityStart_output.TabIndex = 0;
            tabSecurityStart_output.Text = "Start_output";
            tabSecurityStart_output.UseVisualStyleBackColor = true;
            //
            //	dgvStartOutput
            //
            dgvStartOutput.AllowUserToAddRows = false;
            dgvStartOutput.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvStartOutput.BackgroundColor = Color.White;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = SystemColors.Control;
            dataGridViewCellStyle16.Font = new Font("Calibri", 10F);
            dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            this.dgvStartOutput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvStartOutput.ColumnHeadersHeight = 30;
            this.dgvStartOutput.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn21, dataGridViewTextBoxColumn22, dataGridViewTextBoxColumn23, dataGridViewTextBoxColumn24 });
            dgvStartOutput.ContextMenuStrip = cmsDeleteOutput;
            dgvStartOutput.Dock = DockStyle.Fill;
            dgvStartOutput.Location = new Point(3, 3);
            dgvStartOutput.Name = "dgvStartOutput";
            dgvStartOutput.RowHeadersVisible = false;
            dgvStartOutput.RowTemplate.Height = 23;
            dgvStartOutput.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvStartOutput.Size = new Size(469, 770);
            dgvStartOutput.TabIndex = 16;
            dataGridViewTextBoxColumn21.HeaderText = "Sid";
            dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            dataGridViewTextBoxColumn21.ReadOnly = true;
            dataGridViewTextBoxColumn21.Visible = false;
            dataGridViewTextBoxColumn22.HeaderText = "Name";
            dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            dataGridViewTextBoxColumn22.ReadOnly = true;
            dataGridViewTextBoxColumn22.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn23.HeaderText = "Type";
            dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            dataGridViewTextBoxColumn23.ReadOnly = true;
            dataGridViewTextBoxColumn23.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn24.HeaderText = "Value";
            dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            dataGridViewTextBoxColumn24.ReadOnly = true;
            dataGridViewTextBoxColumn24.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // cms_deleteOutput
            //
            this.cmsDeleteOutput.Items.AddRange(new ToolStripItem[] { this.DeleteOutputTsmi, this.toolStripSeparator2 });
            this.cmsDeleteOutput.Name = "contextMenuStrip1";
            this.cmsDeleteOutput.Size = new System.Drawing.Size(114, 32);
            //
            // DeleteOutputTsmi
            //
            DeleteOutputTsmi.Name = "DeleteOutputTsmi";
            DeleteOutputTsmi.Size = new Size(113, 22);
            DeleteOutputTsmi.Text = "Delete";
            DeleteOutputTsmi.Click += new System.EventHandler(this.DeleteOutputTsmi_Click);
            //
            //toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(110, 6);

            //
            //	plsilentintput
            //
            plsilentintput.BackColor = Color.White;
            plsilentintput.BorderStyle = BorderStyle.FixedSingle;
            plsilentintput.Controls.Add(tabSecurityInputPage);
            plsilentintput.Dock = DockStyle.Left;
            plsilentintput.Location = new Point(0, 0);
            plsilentintput.Name = "plsilentintput";
            plsilentintput.Size = new Size(492, 806);
            plsilentintput.TabIndex = 1;
            //
            // tabSecurityInputPage
            //
            tabSecurityInputPage.Controls.Add(tabSecurityInput);
            tabSecurityInputPage.Dock = DockStyle.Fill;
            tabSecurityInputPage.Location = new Point(0, 0);
            tabSecurityInputPage.Name = "tabSecurityInputPage";
            tabSecurityInputPage.SelectedIndex = 0;
            tabSecurityInputPage.Size = new Size(490, 804);
            tabSecurityInputPage.TabIndex = 15;
            //
            // tabSecurityInput
            //
            tabSecurityInput.Controls.Add(dgvInput);
            tabSecurityInput.Location = new Point(4, 24);
            tabSecurityInput.Name = "tabSecurityInput";
            tabSecurityInput.Padding = new Padding(3);
            tabSecurityInput.Size = new Size(482, 776);
            tabSecurityInput.TabIndex = 0;
            tabSecurityInput.Text = "Input";
            tabSecurityInput.UseVisualStyleBackColor = true;
            //
            //	dgvInput
            //
            dgvInput.AllowUserToAddRows = false;
            dgvInput.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvInput.BackgroundColor = Color.White;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = SystemColors.Control;
            dataGridViewCellStyle15.Font = new Font("Calibri", 10F);
            dataGridViewCellStyle15.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            this.dgvInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvInput.ColumnHeadersHeight = 30;
            this.dgvInput.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn7, clSecurityInputName, dataGridViewTextBoxColumn13, dataGridViewTextBoxColumn14, clByPass });
            dgvInput.ContextMenuStrip = cmsDeleteInput;
            dgvInput.Dock = DockStyle.Fill;
            dgvInput.Location = new Point(3, 3);
            dgvInput.Name = "dgvInput";
            dgvInput.RowHeadersVisible = false;
            dgvInput.RowTemplate.Height = 23;
            dgvInput.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvInput.Size = new Size(476, 770);
            dgvInput.TabIndex = 14;
            dataGridViewTextBoxColumn7.HeaderText = "Sid";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn7.Visible = false;
            clSecurityInputName.HeaderText = "Name";
            clSecurityInputName.Name = "clSecurityInputName";
            clSecurityInputName.ReadOnly = true;
            clSecurityInputName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn13.HeaderText = "Type";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            dataGridViewTextBoxColumn13.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn14.HeaderText = "Value";
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            dataGridViewTextBoxColumn14.SortMode = DataGridViewColumnSortMode.NotSortable;
            clByPass.HeaderText = "Bypass";
            clByPass.Name = "clByPass";
            clByPass.ReadOnly = true;
            clByPass.SortMode = DataGridViewColumnSortMode.NotSortable;
            clByPass.Visible = false;
            //
            // cms_deleteInput
            //
            this.cmsDeleteInput.Items.AddRange(new ToolStripItem[] { this.DeleteInputTsmi, this.toolStripSeparator1 });
            this.cmsDeleteInput.Name = "contextMenuStrip1";
            this.cmsDeleteInput.Size = new System.Drawing.Size(114, 32);
            //
            // DeleteInputTsmi
            //
            DeleteInputTsmi.Name = "DeleteInputTsmi";
            DeleteInputTsmi.Size = new Size(113, 22);
            DeleteInputTsmi.Text = "Delete";
            DeleteInputTsmi.Click += new System.EventHandler(this.DeleteInputTsmi_Click);
            //
            //toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(110, 6);
            //
            //	PSecurity1
            //
            PSecurity1.Controls.Add(plAreaList);
            PSecurity1.Controls.Add(P1Title);
            PSecurity1.Dock = DockStyle.Left;
            PSecurity1.Location = new Point(3, 3);
            PSecurity1.Name = "PSecurity1";
            PSecurity1.Size = new Size(208, 806);
            PSecurity1.TabIndex = 0;
            //
            //plAreaList
            //
            plAreaList.AutoScroll = true;
            plAreaList.Controls.Add(dgvSecurityList);
            plAreaList.Controls.Add(panel11);
            plAreaList.Dock = DockStyle.Fill;
            plAreaList.Location = new Point(0, 35);
            plAreaList.Name = "plAreaList";
            plAreaList.Size = new Size(208, 771);
            plAreaList.TabIndex = 1;
            //
            //	dgvSecurityList
            //
            dgvSecurityList.AllowDrop = true;
            dgvSecurityList.AllowUserToAddRows = false;
            dgvSecurityList.AllowUserToDeleteRows = false;
            dgvSecurityList.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.Font = new Font("Calibri", 10F);
            this.dgvSecurityList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            dgvSecurityList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSecurityList.BackgroundColor = Color.White;
            dgvSecurityList.ColumnHeadersHeight = 30;
            this.dgvSecurityList.Columns.AddRange(new DataGridViewColumn[] { clSecuritySid, clSecurityType, clSecurityName });
            dgvSecurityList.ContextMenuStrip = cmsSecurity;
            dgvSecurityList.Cursor = Cursors.Default;
            dgvSecurityList.Dock = DockStyle.Fill;
            dgvSecurityList.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvSecurityList.Location = new Point(0, 0);
            dgvSecurityList.MultiSelect = false;
            dgvSecurityList.Name = "dgvSecurityList";
            dgvSecurityList.RowHeadersVisible = false;
            dgvSecurityList.RowHeadersWidth = 48;
            dataGridViewCellStyle18.Font = new Font("Calibri", 10F);
            this.dgvSecurityList.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvSecurityList.RowTemplate.DefaultCellStyle.Font = new Font("Calibri", 10F);
            this.dgvSecurityList.RowTemplate.Height = 23;
            dgvSecurityList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSecurityList.Size = new Size(208, 685);
            dgvSecurityList.TabIndex = 57;
            this.dgvSecurityList.CellClick += new DataGridViewCellEventHandler(this.dgvSecurityList_CellClick);
            this.dgvSecurityList.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSecurityList_CellValueChanged);
            //
            // clSecuritySid
            //
            clSecuritySid.FillWeight = 40f;
            clSecuritySid.HeaderText = "sid";
            clSecuritySid.Name = "clSecuritySid";
            clSecuritySid.SortMode = DataGridViewColumnSortMode.NotSortable;
            clSecuritySid.Visible = false;
            clSecurityType.HeaderText = "Type";
            clSecurityType.Name = "clSecurityType";
            clSecurityType.ReadOnly = true;
            clSecurityType.SortMode = DataGridViewColumnSortMode.NotSortable;
            clSecurityName.FillWeight = 150f;
            clSecurityName.HeaderText = "Name";
            clSecurityName.Name = "clSecurityName";
            clSecurityName.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            //cmsSecurity
            //
            cmsSecurity.Items.AddRange(new ToolStripItem[]
            {toolStripSeparator3,toolStripMenuItem8,toolStripMenuItem10,toolStripSeparator4});
            cmsSecurity.Name = "contextMenuStrip1";
            cmsSecurity.Size = new Size(101, 60);
            //
            //toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(97, 6);
            //
            // toolStripMenuItem8
            //
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new Size(100, 22);
            toolStripMenuItem8.Tag = "1";
            toolStripMenuItem8.Text = "布防";
            toolStripMenuItem8.Click += new EventHandler(this.toolStripMenuItem8_Click);
            //
            // toolStripMenuItem10
            //
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new Size(100, 22);
            toolStripMenuItem10.Tag = "0";
            toolStripMenuItem10.Text = "撤防";
            toolStripMenuItem10.Click += new EventHandler(this.toolStripMenuItem8_Click);
            //
            //toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(97, 6);
            //
            //panel11
            //
            panel11.Controls.Add(btnDeleteSecurity);
            panel11.Controls.Add(button2);
            panel11.Controls.Add(button6);
            panel11.Controls.Add(button8);
            panel11.Dock = DockStyle.Bottom;
            panel11.Location = new Point(0, 685);
            panel11.Name = "panel11";
            panel11.Size = new Size(208, 86);
            panel11.TabIndex = 56;
            //
            //btnDeleteSecurity
            //
            btnDeleteSecurity.Location = new Point(25, 44);
            btnDeleteSecurity.Name = "btnDeleteSecurity";
            btnDeleteSecurity.Size = new Size(159, 28);
            btnDeleteSecurity.TabIndex = 318;
            btnDeleteSecurity.Text = "删除安防";
            btnDeleteSecurity.UseVisualStyleBackColor = true;
            btnDeleteSecurity.Click += new EventHandler(btnDeleteSecurity_Click);

            //
            //button2
            //
            button2.Location = new Point(109, 10);
            button2.Name = "button2";
            button2.Size = new Size(75, 28);
            button2.TabIndex = 317;
            button2.Text = "上传安防";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            //
            //button6
            //
            button6.Location = new Point(25, 10);
            button6.Name = "button6";
            button6.Size = new Size(75, 28);
            button6.TabIndex = 316;
            button6.Text = "获取安防";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new EventHandler(button6_Click);
            //
            //button8
            //
            button8.BackColor = Color.CornflowerBlue;
            button8.Location = new Point(25, 44);
            button8.Name = "button8";
            button8.Size = new Size(159, 28);
            button8.TabIndex = 40;
            button8.Text = "上传当前安防";
            button8.UseVisualStyleBackColor = false;
            button8.Visible = false;
            button8.Click += new EventHandler(button8_Click);
            //
            //P1Title
            //
            P1Title.BackColor = Color.Gray;
            P1Title.Controls.Add(btnAddArea);
            P1Title.Controls.Add(lblTitle);
            P1Title.Dock = DockStyle.Top;
            P1Title.Location = new Point(0, 0);
            P1Title.Name = "P1Title";
            P1Title.Size = new Size(208, 35);
            P1Title.TabIndex = 0;
            //
            //btnAddArea
            //
            this.btnAddArea.BackColor = System.Drawing.Color.DimGray;
            this.btnAddArea.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddArea.FlatAppearance.BorderSize = 0;
            this.btnAddArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddArea.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAddArea.ForeColor = System.Drawing.Color.White;
            this.btnAddArea.Image = (Image)resources.GetObject("btnAddArea.Image");
            this.btnAddArea.Location = new System.Drawing.Point(170, 0);
            this.btnAddArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddArea.Name = "btnAddArea";
            this.btnAddArea.Size = new System.Drawing.Size(38, 35);
            this.btnAddArea.TabIndex = 1;
            this.btnAddArea.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddArea.UseVisualStyleBackColor = false;
            this.btnAddArea.Click += new System.EventHandler(this.btnAddArea_Click);
            //
            //lblTitle
            //
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(61, 8);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(75, 17);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Security List";
            //
            //TabDriver
            //
            tabDriver.Controls.Add(gbDriverManager);
            tabDriver.Location = new Point(4, 24);
            tabDriver.Name = "tabDriver";
            tabDriver.Padding = new Padding(3);
            tabDriver.Size = new Size(1191, 812);
            tabDriver.TabIndex = 8;
            tabDriver.Text = "Driver management";
            tabDriver.UseVisualStyleBackColor = true;
            //
            //gbDriverManager
            //
            gbDriverManager.Controls.Add(PDriversManager2);
            gbDriverManager.Dock = DockStyle.Fill;
            gbDriverManager.Location = new Point(3, 3);
            gbDriverManager.Name = "gbDriverManager";
            gbDriverManager.Size = new Size(1185, 806);
            gbDriverManager.TabIndex = 2;
            gbDriverManager.TabStop = false;
            gbDriverManager.Text = "Driver Management";
            //
            //PDriversManager2
            //
            PDriversManager2.AutoScroll = true;
            PDriversManager2.Controls.Add(dgvDrivers);
            PDriversManager2.Controls.Add(plButton);
            PDriversManager2.Controls.Add(btnCreatDriverCode);
            PDriversManager2.Controls.Add(textBox2);
            PDriversManager2.Controls.Add(textBox1);
            PDriversManager2.Dock = DockStyle.Fill;
            PDriversManager2.Location = new Point(3, 20);
            PDriversManager2.Name = "PDriversManager2";
            PDriversManager2.Size = new Size(1179, 783);
            PDriversManager2.TabIndex = 1;
            //
            //dgvDrivers
            //
            dgvDrivers.AllowUserToAddRows = false;
            dgvDrivers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvDrivers.BackgroundColor = Color.White;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = SystemColors.Control;
            dataGridViewCellStyle22.Font = new Font("Calibri", 10F);
            dataGridViewCellStyle22.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = DataGridViewTriState.True;
            this.dgvDrivers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvDrivers.ColumnHeadersHeight = 30;
            this.dgvDrivers.Columns.AddRange(new DataGridViewColumn[] { clEnable, clDriverName, clEnviromentEnable, clVersionGw, clVersionLocal, cliDriver, clDriversFilePath });
            dgvDrivers.ContextMenuStrip = cmsDgvDrivers;
            dgvDrivers.Dock = DockStyle.Fill;
            dgvDrivers.Location = new Point(0, 0);
            dgvDrivers.Name = "dgvDrivers";
            dgvDrivers.RowHeadersVisible = false;
            dgvDrivers.RowTemplate.Height = 23;
            dgvDrivers.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvDrivers.Size = new Size(1179, 718);
            dgvDrivers.TabIndex = 0;
            this.dgvDrivers.CellValueChanged += new DataGridViewCellEventHandler(this.dgvDrivers_CellValueChanged);
            this.dgvDrivers.CurrentCellDirtyStateChanged += new EventHandler(this.dgvDrivers_CurrentCellDirtyStateChanged);
            this.dgvDrivers.SelectionChanged += new EventHandler(this.dgvDrivers_SelectionChanged);
            //
            //clEnable
            //
            clEnable.FillWeight = 20;
            clEnable.HeaderText = "Enable";
            clEnable.Name = "clEnable";
            //
            //clDriverName
            //
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.clDriverName.DefaultCellStyle = dataGridViewCellStyle23;
            clDriverName.HeaderText = "Driver Name";
            clDriverName.Name = "clDriverName";
            clDriverName.ReadOnly = true;
            clDriverName.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            //clEnviromentEnable
            //
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.ForeColor = Color.White;
            this.clEnviromentEnable.DefaultCellStyle = dataGridViewCellStyle24;
            clEnviromentEnable.FillWeight = 30f;
            clEnviromentEnable.HeaderText = "Driver State";
            clEnviromentEnable.Name = "clEnviromentEnable";
            clEnviromentEnable.ReadOnly = true;
            clEnviromentEnable.Resizable = DataGridViewTriState.True;
            clEnviromentEnable.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            //clVersionGw
            //
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.clVersionGw.DefaultCellStyle = dataGridViewCellStyle25;
            clVersionGw.HeaderText = "Version in Gateway";
            clVersionGw.Name = "clVersionGw";
            clVersionGw.ReadOnly = true;
            //
            //clVersionLocal
            //
            clVersionLocal.HeaderText = "Version in Local";
            clVersionLocal.Name = "clVersionLocal";
            clVersionLocal.Visible = false;
            //
            //cliDriver
            //
            cliDriver.HeaderText = "Driver Code";
            cliDriver.Name = "cliDriver";
            //
            //clDriversFilePath
            //
            clDriversFilePath.HeaderText = "Driver's File Path";
            clDriversFilePath.Name = "clDriversFilePath";
            clDriversFilePath.Visible = false;
            //
            //cmsDgvDrivers
            //
            this.cmsDgvDrivers.Items.AddRange(new ToolStripItem[] { tsmiUninstallDriver, setAirCircuitBreakerAddressesToolStripMenuItem, uploadTuyaLicenseToolStripMenuItem, downloadDriverOnlineToolStripMenuItem });
            this.cmsDgvDrivers.Name = "cmsDgvDrivers";
            this.cmsDgvDrivers.Size = new Size(270, 92);
            //
            //tsmiUninstallDriver
            //
            tsmiUninstallDriver.Name = "tsmiUninstallDriver";
            tsmiUninstallDriver.Size = new Size(269, 22);
            tsmiUninstallDriver.Text = "Driver Uninstall";
            tsmiUninstallDriver.Click += new EventHandler(tsmiUninstallDriver_Click);
            //
            //setAirCircuitBreakerAddressesToolStripMenuItem
            //
            setAirCircuitBreakerAddressesToolStripMenuItem.Name = "setAirCircuitBreakerAddressesToolStripMenuItem";
            setAirCircuitBreakerAddressesToolStripMenuItem.Size = new Size(269, 22);
            setAirCircuitBreakerAddressesToolStripMenuItem.Text = "Set Air Circuit Breaker Addresses";
            setAirCircuitBreakerAddressesToolStripMenuItem.Visible = false;
            setAirCircuitBreakerAddressesToolStripMenuItem.Click += new EventHandler(setAirCircuitBreakerAddressesToolStripMenuItem_Click);

            uploadTuyaLicenseToolStripMenuItem.Name = "uploadTuyaLicenseToolStripMenuItem";
            uploadTuyaLicenseToolStripMenuItem.Size = new Size(269, 22);
            uploadTuyaLicenseToolStripMenuItem.Text = "Upload Tuya license";
            uploadTuyaLicenseToolStripMenuItem.Visible = false;
            uploadTuyaLicenseToolStripMenuItem.Click += new EventHandler(uploadTuyaLicenseToolStripMenuItem_Click);
            //
            // downloadDriverOnlineToolStripMenuItem
            //
            downloadDriverOnlineToolStripMenuItem.Name = "downloadDriverOnlineToolStripMenuItem";
            downloadDriverOnlineToolStripMenuItem.Size = new Size(269, 22);
            downloadDriverOnlineToolStripMenuItem.Text = "Download Driver Online";
            downloadDriverOnlineToolStripMenuItem.Click += new EventHandler(downloadDriverOnlineToolStripMenuItem_Click);
            //
            //plButton
            //
            plButton.Controls.Add(btnGetDriverLicenseFromIot);
            plButton.Controls.Add(btnOTA);
            plButton.Controls.Add(btnUploadTuya);
            plButton.Controls.Add(btnUploadZiP);
            plButton.Controls.Add(btnRefreshDriverList);
            plButton.Dock = DockStyle.Bottom;
            plButton.Location = new Point(0, 718);
            plButton.Name = "plButton";
            plButton.Size = new Size(1179, 65);
            plButton.TabIndex = 1;
            plButton.Paint += new PaintEventHandler(this.plButton_Paint);
            //
            //btnGetDriverLicenseFromIot
            //
            btnGetDriverLicenseFromIot.BackColor = Color.Transparent;
            btnGetDriverLicenseFromIot.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGetDriverLicenseFromIot.ForeColor = Color.Black;
            btnGetDriverLicenseFromIot.Image = (Image)resources.GetObject("btnGetDriverLicenseFromIot.Image");
            btnGetDriverLicenseFromIot.ImageAlign = ContentAlignment.MiddleLeft;
            btnGetDriverLicenseFromIot.Location = new Point(868, 11);
            btnGetDriverLicenseFromIot.Name = "btnGetDriverLicenseFromIot";
            btnGetDriverLicenseFromIot.Size = new Size(201, 43);
            btnGetDriverLicenseFromIot.TabIndex = 10;
            btnGetDriverLicenseFromIot.Text = "Get Driver License From IOT";
            btnGetDriverLicenseFromIot.TextAlign = ContentAlignment.MiddleRight;
            btnGetDriverLicenseFromIot.UseVisualStyleBackColor = false;
            btnGetDriverLicenseFromIot.Click += new EventHandler(btnGetDriverLicenseFromIot_Click);
            //
            //btnOTA
            //
            btnOTA.BackColor = Color.Transparent;
            btnOTA.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOTA.ForeColor = Color.Black;
            btnOTA.Image = (Image)resources.GetObject("btnOTA.Image");
            btnOTA.ImageAlign = ContentAlignment.MiddleLeft;
            btnOTA.Location = new Point(646, 11);
            btnOTA.Name = "btnOTA";
            btnOTA.Size = new Size(190, 43);
            btnOTA.TabIndex = 9;
            btnOTA.Text = "Download Driver From IOT";
            btnOTA.TextAlign = ContentAlignment.MiddleRight;
            btnOTA.UseVisualStyleBackColor = false;
            btnOTA.Click += new EventHandler(btnOTA_Click);
            //
            // btnUploadTuya
            //
            btnUploadTuya.BackColor = Color.Transparent;
            btnUploadTuya.Enabled = false;
            btnUploadTuya.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnUploadTuya.ForeColor = Color.Black;
            btnUploadTuya.Image = (Image)resources.GetObject("btnUploadTuya.Image");
            btnUploadTuya.ImageAlign = ContentAlignment.MiddleLeft;
            btnUploadTuya.Location = new Point(90, 11);
            btnUploadTuya.Name = "btnUploadTuya";
            btnUploadTuya.Size = new Size(160, 43);
            btnUploadTuya.TabIndex = 8;
            btnUploadTuya.Text = "Upload Tuya license";
            btnUploadTuya.TextAlign = ContentAlignment.MiddleRight;
            btnUploadTuya.UseVisualStyleBackColor = false;
            btnUploadTuya.Click += new EventHandler(btnUploadTuya_Click);
            //
            // btnUploadZiP
            //
            btnUploadZiP.BackColor = Color.Transparent;
            btnUploadZiP.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnUploadZiP.ForeColor = Color.Black;
            btnUploadZiP.Image = (Image)resources.GetObject("btnUploadZiP.Image");
            btnUploadZiP.ImageAlign = ContentAlignment.MiddleLeft;
            btnUploadZiP.Location = new Point(291, 11);
            btnUploadZiP.Name = "btnUploadZiP";
            btnUploadZiP.Size = new Size(160, 43);
            btnUploadZiP.TabIndex = 7;
            btnUploadZiP.Text = "Select drive file to upload";
            btnUploadZiP.TextAlign = ContentAlignment.MiddleRight;
            btnUploadZiP.UseVisualStyleBackColor = false;
            btnUploadZiP.Click += new EventHandler(btnUploadZiP_Click);
            //
            //btnRefreshDriverList
            //
            btnRefreshDriverList.BackColor = Color.Transparent;
            btnRefreshDriverList.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRefreshDriverList.ForeColor = Color.Black;
            btnRefreshDriverList.Image = (Image)resources.GetObject("btnRefreshDriverList.Image");
            btnRefreshDriverList.ImageAlign = ContentAlignment.MiddleLeft;
            btnRefreshDriverList.Location = new Point(489, 11);
            btnRefreshDriverList.Name = "btnRefreshDriverList";
            btnRefreshDriverList.Size = new Size(126, 43);
            btnRefreshDriverList.TabIndex = 4;
            btnRefreshDriverList.Text = "Refresh drive status";
            btnRefreshDriverList.TextAlign = ContentAlignment.MiddleRight;
            btnRefreshDriverList.UseVisualStyleBackColor = false;
            btnRefreshDriverList.Click += new EventHandler(btnRefreshDriverList_Click);
            //
            //btnCreatDriverCode
            //
            btnCreatDriverCode.Location = new Point(473, 651);
            btnCreatDriverCode.Name = "btnCreatDriverCode";
            btnCreatDriverCode.Size = new Size(107, 25);
            btnCreatDriverCode.TabIndex = 4;
            btnCreatDriverCode.Text = "生成驱动代码";
            btnCreatDriverCode.UseVisualStyleBackColor = true;
            btnCreatDriverCode.Visible = false;
            btnCreatDriverCode.Click += new EventHandler(btnCreatDriverCode_Click);
            //
            //textBox2
            //
            textBox2.Location = new Point(300, 653);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(157, 24);
            textBox2.TabIndex = 3;
            textBox2.Visible = false;
            //
            //textBox1
            //
            textBox1.Location = new Point(116, 653);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(157, 24);
            textBox1.TabIndex = 2;
            textBox1.Visible = false;
            //
            //TabPage2
            //
            tabPage2.Controls.Add(groupBox1);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(1191, 812);
            tabPage2.TabIndex = 11;
            tabPage2.Text = "Slaver List";
            tabPage2.UseVisualStyleBackColor = true;
            //
            //groupBox1
            //
            groupBox1.Controls.Add(panel3);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(1185, 806);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Driver Management";
            //
            //panel3
            //
            panel3.AutoScroll = true;
            panel3.Controls.Add(dgvSlave);
            panel3.Controls.Add(panel18);
            panel3.Controls.Add(button22);
            panel3.Controls.Add(textBox3);
            panel3.Controls.Add(textBox4);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(3, 20);
            panel3.Name = "panel3";
            panel3.Size = new Size(1179, 783);
            panel3.TabIndex = 1;
            //
            //dgvSlave
            //
            dgvSlave.AllowUserToAddRows = false;
            dgvSlave.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSlave.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvSlave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSlave.ColumnHeadersHeight = 30;
            this.dgvSlave.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn26, dataGridViewTextBoxColumn27, dataGridViewTextBoxColumn28, clOta });
            dgvSlave.ContextMenuStrip = cmsDgvDrivers;
            dgvSlave.Dock = DockStyle.Fill;
            dgvSlave.Location = new Point(0, 0);
            dgvSlave.Name = "dgvSlave";
            dgvSlave.RowHeadersVisible = false;
            dgvSlave.RowTemplate.Height = 23;
            dgvSlave.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvSlave.Size = new Size(1179, 718);
            dgvSlave.TabIndex = 0;
            dgvSlave.CellClick += new DataGridViewCellEventHandler(dgvSlave_CellClick);
            //
            //dataGridViewTextBoxColumn26
            //
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle34;
            dataGridViewTextBoxColumn26.HeaderText = "Slave IpAddress";
            dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            dataGridViewTextBoxColumn26.ReadOnly = true;
            dataGridViewTextBoxColumn26.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            //dataGridViewTextBoxColumn27
            //
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle35.ForeColor = Color.Black;
            dataGridViewTextBoxColumn27.DefaultCellStyle = dataGridViewCellStyle35;
            dataGridViewTextBoxColumn27.FillWeight = 30f;
            dataGridViewTextBoxColumn27.HeaderText = "OID";
            dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            dataGridViewTextBoxColumn27.ReadOnly = true;
            dataGridViewTextBoxColumn27.Resizable = DataGridViewTriState.True;
            dataGridViewTextBoxColumn27.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            //dataGridViewTextBoxColumn28
            //
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn28.DefaultCellStyle = dataGridViewCellStyle36;
            dataGridViewTextBoxColumn28.HeaderText = "Online State";
            dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            dataGridViewTextBoxColumn28.ReadOnly = true;
            //
            //clOta
            //
            this.clOta.HeaderText = "OTA";
            this.clOta.Name = "clOta";
            this.clOta.Text = "OTA";
            this.clOta.UseColumnTextForButtonValue = true;

            //
            //panel18
            //
            panel18.Dock = DockStyle.Bottom;
            panel18.Location = new Point(0, 718);
            panel18.Name = "panel18";
            panel18.Size = new Size(1179, 65);
            panel18.TabIndex = 1;
            //
            //button22
            //
            button22.Location = new Point(473, 651);
            button22.Name = "button22";
            button22.Size = new Size(107, 25);
            button22.TabIndex = 4;
            button22.Text = "生成驱动代码";
            button22.UseVisualStyleBackColor = true;
            button22.Visible = false;
            //
            //textBox3
            //
            textBox3.Location = new Point(300, 653);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(157, 24);
            textBox3.TabIndex = 3;
            textBox3.Visible = false;
            //
            //textBox4
            //
            textBox4.Location = new Point(116, 653);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(157, 24);
            textBox4.TabIndex = 2;
            textBox4.Visible = false;

            //
            //cmsTest
            //
            cmsTest.Items.AddRange(new ToolStripItem[] { tsmBind, tsmUnbind });
            cmsTest.Name = "cmsTest";
            cmsTest.Size = new Size(171, 48);
            //
            // tsmBind
            //
            tsmBind.Name = "tsmBind";
            tsmBind.Size = new Size(170, 22);
            tsmBind.Text = "Bind gateway";
            tsmBind.Click += new EventHandler(tsmBind_Click);
            //
            // tsmUnbind
            //
            tsmUnbind.Name = "tsmUnbind";
            tsmUnbind.Size = new Size(170, 22);
            tsmUnbind.Text = "Unbind gateway";
            tsmUnbind.Click += new EventHandler(tsmUnbind_Click);

            cbLogicInputDataType.FormattingEnabled = true;
            cbLogicInputDataType.Items.AddRange(new object[] {"boolean","string","integer","number"});
            cbLogicInputDataType.Location = new Point(43, 52);
            cbLogicInputDataType.Name = "cbLogicInputDataType";
            cbLogicInputDataType.Size = new Size(99, 23);
            cbLogicInputDataType.TabIndex = 12;
            cbLogicInputDataType.Visible = false;
            cbLogicInputDataType.SelectedIndexChanged += new EventHandler(cbLogicInputDataType_SelectedIndexChanged);
            
            button1.Location = new Point(165, 51);
            button1.Name = "button1";
            button1.Size = new Size(91, 23);
            button1.TabIndex = 3;
            button1.Text = "Choose";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += new EventHandler(button1_Click);
            
            cbLogicInputValue.FormattingEnabled = true;
            cbLogicInputValue.Location = new Point(157, 22);
            cbLogicInputValue.Name = "cbLogicInputValue";
            cbLogicInputValue.Size = new Size(99, 23);
            cbLogicInputValue.TabIndex = 2;
            
            cbLogicInputType.FormattingEnabled = true;
            cbLogicInputType.Location = new Point(43, 22);
            cbLogicInputType.Name = "cbLogicInputType";
            cbLogicInputType.Size = new Size(99, 23);
            cbLogicInputType.TabIndex = 1;
            cbLogicInputType.SelectedIndexChanged += new EventHandler(cbLogicInputType_SelectedIndexChanged);

            lbLogicInputSid.AutoSize = true;
            lbLogicInputSid.Location = new Point(40, 6);
            lbLogicInputSid.Name = "lbLogicInputSid";
            lbLogicInputSid.Size = new Size(24, 17);
            lbLogicInputSid.TabIndex = 0;
            lbLogicInputSid.Text = "Sid";
            lbLogicInputSid.Visible = false;
            //
            //tabGW
            //
            tabGW.Controls.Add(tabBus);
            tabGW.Controls.Add(tabKnx);
            tabGW.Controls.Add(tabGWDevices);
            tabGW.Controls.Add(tabGWScenes);
            tabGW.Controls.Add(tabGWLogics);
            tabGW.Dock = DockStyle.Right;
            tabGW.Location = new Point(1199, 0);
            tabGW.Name = "tabGW";
            tabGW.SelectedIndex = 0;
            tabGW.Size = new Size(306, 840);
            tabGW.TabIndex = 555;
            tabGW.SelectedIndexChanged += new EventHandler(tabGW_SelectedIndexChanged);
            //
            // tabBus
            //
            tabBus.Controls.Add(pnOnline);
            tabBus.Location = new Point(4, 24);
            tabBus.Name = "tabBus";
            tabBus.Padding = new Padding(3);
            tabBus.Size = new Size(298, 812);
            tabBus.TabIndex = 0;
            tabBus.Text = "BUS";
            tabBus.UseVisualStyleBackColor = true;
            //
            // pnOnline
            //
            pnOnline.Controls.Add(P10);
            pnOnline.Controls.Add(P9);
            pnOnline.Dock = DockStyle.Fill;
            pnOnline.Location = new Point(3, 3);
            pnOnline.Name = "pnOnline";
            pnOnline.Size = new Size(292, 806);
            pnOnline.TabIndex = 5;
            //
            // P10
            //
            P10.BorderStyle = BorderStyle.FixedSingle;
            P10.Controls.Add(tvDevices);
            P10.Dock = DockStyle.Fill;
            P10.Location = new Point(0, 45);
            P10.Name = "P10";
            P10.Size = new Size(292, 761);
            P10.TabIndex = 5;
            //
            //tvDevices
            //
            tvDevices.CheckBoxes = true;
            tvDevices.ContextMenuStrip = cmsAdd;
            tvDevices.Dock = DockStyle.Fill;
            tvDevices.Location = new Point(0, 0);
            tvDevices.Name = "tvDevices";
            tvDevices.Size = new Size(290, 759);
            tvDevices.TabIndex = 0;
            this.tvDevices.AfterCheck += new TreeViewEventHandler(this.tvDevices_AfterCheck);
            //
            // P9
            //
            P9.BorderStyle = BorderStyle.FixedSingle;
            P9.Controls.Add(P9Item2);
            P9.Controls.Add(P9Item1);
            P9.Dock = DockStyle.Top;
            P9.Location = new Point(0, 0);
            P9.Name = "P9";
            P9.Size = new Size(292, 45);
            P9.TabIndex = 4;
            
            //
            // P9Item2
            //
            P9Item2.AutoScroll = true;
            P9Item2.Dock = DockStyle.Fill;
            P9Item2.Location = new Point(0, 0);
            P9Item2.Name = "P9Item2";
            P9Item2.Size = new Size(262, 43);
            P9Item2.TabIndex = 1;
            P9Item2.ControlAdded += new ControlEventHandler(P9Item2_ControlAdded);

            //
            // P9Item1
            //
            P9Item1.BackgroundImage = (Image)resources.GetObject("P9Item1.BackgroundImage");
            P9Item1.BackgroundImageLayout = ImageLayout.Center;
            P9Item1.Dock = DockStyle.Right;
            P9Item1.Location = new Point(262, 0);
            P9Item1.Name = "P9Item1";
            P9Item1.Size = new Size(28, 43);
            P9Item1.TabIndex = 0;
            P9Item1.Visible = false;
            //
            // tabKnx
            //
            tabKnx.Controls.Add(panel4);
            tabKnx.Location = new Point(4, 24);
            tabKnx.Name = "tabKnx";
            tabKnx.Padding = new Padding(3);
            tabKnx.Size = new Size(298, 812);
            tabKnx.TabIndex = 1;
            tabKnx.Text = "KNX";
            tabKnx.UseVisualStyleBackColor = true;
            //
            // panel4
            //
            panel4.Controls.Add(btnExportJSONs);
            panel4.Controls.Add(pnKnx);
            panel4.Controls.Add(btnEIB);
            panel4.Controls.Add(btnExportExcel);
            panel4.Controls.Add(btnExportJSON);
            panel4.Controls.Add(btnStatistical);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(3, 3);
            panel4.Margin = new Padding(2);
            panel4.Name = "panel4";
            panel4.Size = new Size(292, 806);
            panel4.TabIndex = 4;
            //
            // btnExportJSONs
            //
            btnExportJSONs.BackColor = SystemColors.GradientActiveCaption;
            btnExportJSONs.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExportJSONs.ForeColor = SystemColors.ButtonHighlight;
            btnExportJSONs.Location = new Point(112, 810);
            btnExportJSONs.Margin = new Padding(2);
            btnExportJSONs.Name = "btnExportJSONs";
            btnExportJSONs.Size = new Size(84, 34);
            btnExportJSONs.TabIndex = 10;
            btnExportJSONs.Text = "Export JSONs";
            btnExportJSONs.UseVisualStyleBackColor = false;
            //
            //pnKNX
            //
            pnKnx.Controls.Add(label10);
            pnKnx.Controls.Add(label9);
            pnKnx.Controls.Add(tbKnxMachineID);
            pnKnx.Controls.Add(tbKnxDeviceName);
            pnKnx.Controls.Add(pnMeter);
            pnKnx.Controls.Add(pnLight);
            pnKnx.Controls.Add(chbModifyAll);
            pnKnx.Controls.Add(btnModify);
            pnKnx.Controls.Add(numMult);
            pnKnx.Controls.Add(lbSum);
            pnKnx.Controls.Add(lbFeedback);
            pnKnx.Controls.Add(lbControl);
            pnKnx.Controls.Add(btnAddDevices);
            pnKnx.Controls.Add(lbBigType);
            pnKnx.Controls.Add(cbFunction);
            pnKnx.Controls.Add(cbdataType);
            pnKnx.Controls.Add(chbHeartBeat);
            pnKnx.Dock = DockStyle.Top;
            pnKnx.Location = new Point(0, 34);
            pnKnx.Name = "pnKnx";
            pnKnx.Size = new Size(292, 656);
            pnKnx.TabIndex = 42;
            //
            // label10
            //
            label10.AutoSize = true;
            label10.Location = new Point(18, 554);
            label10.Name = "label10";
            label10.Size = new Size(54, 17);
            label10.TabIndex = 69;
            label10.Text = "机身码:";
            //
            // label9
            //
            label9.AutoSize = true;
            label9.Location = new Point(18, 524);
            label9.Name = "label9";
            label9.Size = new Size(54, 17);
            label9.TabIndex = 68;
            label9.Text = "设备名:";
            //
            // tbKnxMachineID
            //
            tbKnxMachineID.Location = new Point(88, 551);
            tbKnxMachineID.Name = "tbKnxMachineID";
            tbKnxMachineID.Size = new Size(156, 24);
            tbKnxMachineID.TabIndex = 67;
            //
            // tbKnxDeviceName
            //
            tbKnxDeviceName.Location = new Point(88, 521);
            tbKnxDeviceName.Name = "tbKnxDeviceName";
            tbKnxDeviceName.Size = new Size(156, 24);
            tbKnxDeviceName.TabIndex = 66;
            //
            // pnMeter
            //
            pnMeter.Controls.Add(lbMeterOn);
            pnMeter.Controls.Add(lbAllStatus);
            pnMeter.Controls.Add(lbView);
            pnMeter.Controls.Add(lbFactor);
            pnMeter.Location = new Point(3, 260);
            pnMeter.Name = "pnMeter";
            pnMeter.Size = new Size(308, 143);
            pnMeter.TabIndex = 62;
            pnMeter.Visible = false;
            //
            // lbMeterOn
            //
            lbMeterOn.AutoSize = true;
            lbMeterOn.Location = new Point(5, 83);
            lbMeterOn.Name = "lbMeterOn";
            lbMeterOn.Size = new Size(78, 17);
            lbMeterOn.TabIndex = 58;
            lbMeterOn.Text = "开关控制：";
            //
            // lbAllStatus
            //
            lbAllStatus.AutoSize = true;
            lbAllStatus.Location = new Point(5, 115);
            lbAllStatus.Name = "lbAllStatus";
            lbAllStatus.Size = new Size(64, 17);
            lbAllStatus.TabIndex = 59;
            lbAllStatus.Text = "总反馈：";
            //
            // lbView
            //
            lbView.AutoSize = true;
            lbView.Location = new Point(5, 15);
            lbView.Name = "lbView";
            lbView.Size = new Size(68, 17);
            lbView.TabIndex = 48;
            lbView.Text = "视在功率:";
            //
            // lbFactor
            //
            lbFactor.AutoSize = true;
            lbFactor.Location = new Point(5, 50);
            lbFactor.Name = "lbFactor";
            lbFactor.Size = new Size(68, 17);
            lbFactor.TabIndex = 49;
            lbFactor.Text = "功率因数:";
            //
            // pnLight
            //
            pnLight.Controls.Add(cbdataType2);
            pnLight.Controls.Add(chbCurrent);
            pnLight.Controls.Add(lbCurrent);
            pnLight.Controls.Add(lbRunTime);
            pnLight.Location = new Point(2, 155);
            pnLight.Name = "pnLight";
            pnLight.Size = new Size(308, 99);
            pnLight.TabIndex = 61;
            //
            //cbdataType2
            //
            cbdataType2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbdataType2.Enabled = false;
            cbdataType2.FormattingEnabled = true;
            cbdataType2.Items.AddRange(new object[] { "1bit", "2bit", "1byte", "2byte" });
            cbdataType2.Location = new Point(246, 30);
            cbdataType2.Name = "cbdataType2";
            cbdataType2.Size = new Size(58, 23);
            cbdataType2.TabIndex = 60;
            //
            // chbCurrent
            //
            chbCurrent.AutoSize = true;
            chbCurrent.Location = new Point(6, 3);
            chbCurrent.Name = "chbCurrent";
            chbCurrent.Size = new Size(121, 21);
            chbCurrent.TabIndex = 43;
            chbCurrent.Text = "电流&&运行时间";
            chbCurrent.UseVisualStyleBackColor = true;
            //
            // lbCurrent
            //
            lbCurrent.AutoSize = true;
            lbCurrent.Location = new Point(6, 34);
            lbCurrent.Name = "lbCurrent";
            lbCurrent.Size = new Size(50, 17);
            lbCurrent.TabIndex = 48;
            lbCurrent.Text = "电流：";
            //
            // lbRunTime
            //
            lbRunTime.AutoSize = true;
            lbRunTime.Location = new Point(6, 69);
            lbRunTime.Name = "lbRunTime";
            lbRunTime.Size = new Size(78, 17);
            lbRunTime.TabIndex = 49;
            lbRunTime.Text = "运行时间：";
            //
            // chbModifyAll
            //
            chbModifyAll.AutoSize = true;
            chbModifyAll.Location = new Point(92, 622);
            chbModifyAll.Name = "chbModifyAll";
            chbModifyAll.Size = new Size(125, 21);
            chbModifyAll.TabIndex = 59;
            chbModifyAll.Text = "同步适用于全部";
            chbModifyAll.UseVisualStyleBackColor = true;
            //
            // btnModify
            //
            btnModify.BackColor = SystemColors.HotTrack;
            btnModify.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnModify.ForeColor = SystemColors.ButtonHighlight;
            btnModify.Location = new Point(245, 617);
            btnModify.Margin = new Padding(2);
            btnModify.Name = "btnModify";
            btnModify.Size = new Size(61, 30);
            btnModify.TabIndex = 58;
            btnModify.Text = "Modify";
            btnModify.UseVisualStyleBackColor = false;
            //
            // numMult
            //
            numMult.Location = new Point(92, 581);
            numMult.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numMult.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMult.Name = "numMult";
            numMult.Size = new Size(154, 24);
            numMult.TabIndex = 53;
            numMult.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // lbSum
            //
            lbSum.AutoSize = true;
            lbSum.Location = new Point(8, 585);
            lbSum.Name = "lbSum";
            lbSum.Size = new Size(68, 17);
            lbSum.TabIndex = 52;
            lbSum.Text = "添加个数:";
            //
            // lbFeedback
            //
            lbFeedback.AutoSize = true;
            lbFeedback.Location = new Point(7, 118);
            lbFeedback.Name = "lbFeedback";
            lbFeedback.Size = new Size(78, 17);
            lbFeedback.TabIndex = 45;
            lbFeedback.Text = "反馈地址：";
            //
            // lbControl
            //
            lbControl.AutoSize = true;
            lbControl.Location = new Point(7, 86);
            lbControl.Name = "lbControl";
            lbControl.Size = new Size(78, 17);
            lbControl.TabIndex = 44;
            lbControl.Text = "控制地址：";
            //
            // btnAddDevices
            //
            btnAddDevices.BackColor = SystemColors.HotTrack;
            btnAddDevices.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAddDevices.ForeColor = SystemColors.ButtonHighlight;
            btnAddDevices.Location = new Point(245, 578);
            btnAddDevices.Margin = new Padding(2);
            btnAddDevices.Name = "btnAddDevices";
        }
        #endregion
    }
}
