namespace ZalteRo
{
    partial class FrmNewPicture
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 没有设计器文件：按字段排一个简单的布局(上：型号、风格、页、勾选、上传；左：主背景图；右：按键、空调表格和关/开/按下图标)
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.pnlPic = new System.Windows.Forms.Panel();
            this.pnlPress = new System.Windows.Forms.Panel();
            this.pnlON = new System.Windows.Forms.Panel();
            this.pnlOFF = new System.Windows.Forms.Panel();
            this.lbType = new System.Windows.Forms.Label();
            this.lbPanletyleValue = new System.Windows.Forms.Label();
            this.lbPage = new System.Windows.Forms.Label();
            this.lbHint = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbOFF = new System.Windows.Forms.Label();
            this.lbON = new System.Windows.Forms.Label();
            this.lbPress = new System.Windows.Forms.Label();
            this.cbPage = new System.Windows.Forms.ComboBox();
            this.chbMain = new System.Windows.Forms.CheckBox();
            this.chbRoom = new System.Windows.Forms.CheckBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.picMain = new System.Windows.Forms.PictureBox();
            this.picOFF = new System.Windows.Forms.PictureBox();
            this.picON = new System.Windows.Forms.PictureBox();
            this.picPress = new System.Windows.Forms.PictureBox();
            this.dgvLightKeys = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAC = new System.Windows.Forms.DataGridView();
            this.clAC1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.clAC6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLightKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAC)).BeginInit();
            this.SuspendLayout();
            // panel1: top bar
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 64;
            this.panel1.Name = "panel1";
            this.lbType.Location = new System.Drawing.Point(8, 8);
            this.lbType.Size = new System.Drawing.Size(90, 20);
            this.lbType.Name = "lbType";
            this.lbPanletyleValue.Location = new System.Drawing.Point(100, 8);
            this.lbPanletyleValue.Size = new System.Drawing.Size(560, 20);
            this.lbPanletyleValue.Name = "lbPanletyleValue";
            this.lbPage.Location = new System.Drawing.Point(8, 36);
            this.lbPage.Size = new System.Drawing.Size(60, 20);
            this.lbPage.Name = "lbPage";
            this.cbPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPage.Location = new System.Drawing.Point(70, 34);
            this.cbPage.Size = new System.Drawing.Size(140, 21);
            this.cbPage.Name = "cbPage";
            this.chbMain.Location = new System.Drawing.Point(220, 34);
            this.chbMain.Size = new System.Drawing.Size(110, 22);
            this.chbMain.Checked = true;
            this.chbMain.Name = "chbMain";
            this.chbRoom.Location = new System.Drawing.Point(334, 34);
            this.chbRoom.Size = new System.Drawing.Size(110, 22);
            this.chbRoom.Name = "chbRoom";
            this.btnUpload.Location = new System.Drawing.Point(680, 30);
            this.btnUpload.Size = new System.Drawing.Size(90, 26);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.lbHint.Location = new System.Drawing.Point(450, 36);
            this.lbHint.Size = new System.Drawing.Size(220, 20);
            this.lbHint.Name = "lbHint";
            this.panel1.Controls.Add(this.lbType);
            this.panel1.Controls.Add(this.lbPanletyleValue);
            this.panel1.Controls.Add(this.lbPage);
            this.panel1.Controls.Add(this.cbPage);
            this.panel1.Controls.Add(this.chbMain);
            this.panel1.Controls.Add(this.chbRoom);
            this.panel1.Controls.Add(this.lbHint);
            this.panel1.Controls.Add(this.btnUpload);
            // pnlPic: the main (background) picture, 272*480 shown at half size
            this.pnlPic.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPic.Width = 152;
            this.pnlPic.Name = "pnlPic";
            this.picMain.Location = new System.Drawing.Point(8, 8);
            this.picMain.Size = new System.Drawing.Size(136, 240);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMain.Name = "picMain";
            this.picMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDoubleClick);
            this.pnlPic.Controls.Add(this.picMain);
            // panel2: key icons (off, on, pressed) of the selected key
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 96;
            this.panel2.Name = "panel2";
            this.lbOFF.Location = new System.Drawing.Point(8, 8);
            this.lbOFF.Size = new System.Drawing.Size(64, 18);
            this.lbOFF.Name = "lbOFF";
            this.picOFF.Location = new System.Drawing.Point(8, 28);
            this.picOFF.Size = new System.Drawing.Size(64, 64);
            this.picOFF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picOFF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOFF.Name = "picOFF";
            this.picOFF.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picOFF_MouseDoubleClick);
            this.lbON.Location = new System.Drawing.Point(88, 8);
            this.lbON.Size = new System.Drawing.Size(64, 18);
            this.lbON.Name = "lbON";
            this.picON.Location = new System.Drawing.Point(88, 28);
            this.picON.Size = new System.Drawing.Size(64, 64);
            this.picON.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picON.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picON.Name = "picON";
            this.picON.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picON_MouseDoubleClick);
            this.lbPress.Location = new System.Drawing.Point(168, 8);
            this.lbPress.Size = new System.Drawing.Size(64, 18);
            this.lbPress.Name = "lbPress";
            this.picPress.Location = new System.Drawing.Point(168, 28);
            this.picPress.Size = new System.Drawing.Size(64, 64);
            this.picPress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPress.Name = "picPress";
            this.panel2.Controls.Add(this.lbOFF);
            this.panel2.Controls.Add(this.picOFF);
            this.panel2.Controls.Add(this.lbON);
            this.panel2.Controls.Add(this.picON);
            this.panel2.Controls.Add(this.lbPress);
            this.panel2.Controls.Add(this.picPress);
            // dgvLightKeys: one row per key (icon states 1..3, their addresses 4..6, key index 8)
            this.dgvLightKeys.AllowUserToAddRows = false;
            this.dgvLightKeys.AllowUserToDeleteRows = false;
            this.dgvLightKeys.RowHeadersVisible = false;
            this.dgvLightKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLightKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1, this.cl2, this.cl3, this.cl4, this.cl5, this.cl6, this.cl7, this.cl8, this.cl9});
            this.cl5.Visible = false;
            this.cl6.Visible = false;
            this.cl7.Visible = false;
            this.cl9.Visible = false;
            this.dgvLightKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLightKeys.Name = "dgvLightKeys";
            this.dgvLightKeys.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLightKeys_CellClick);
            this.dgvLightKeys.SelectionChanged += new System.EventHandler(this.dgvLightKeys_SelectionChanged);
            // dgvAC: AC icons (state 3, address 5)
            this.dgvAC.AllowUserToAddRows = false;
            this.dgvAC.AllowUserToDeleteRows = false;
            this.dgvAC.RowHeadersVisible = false;
            this.dgvAC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clAC1, this.clAC2, this.clAC3, this.clAC4, this.clAC5, this.clAC6});
            this.clAC6.Visible = false;
            this.dgvAC.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvAC.Height = 140;
            this.dgvAC.Name = "dgvAC";
            this.pnl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl1.Name = "pnl1";
            this.pnl1.Controls.Add(this.dgvLightKeys);
            this.pnl1.Controls.Add(this.dgvAC);
            this.pnl1.Controls.Add(this.panel2);
            // FrmNewPicture
            this.ClientSize = new System.Drawing.Size(780, 520);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.pnlPic);
            this.Controls.Add(this.panel1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmNewPicture";
            this.Load += new System.EventHandler(this.FrmNewPicture_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLightKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAC)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
