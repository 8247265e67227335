using System.Windows.Forms;

namespace ZalteRo
{
    partial class frmHotelRCU2nd
    {
        /// <summary>
        /// The scene page's layout, which no piece holds (the pieces only resume it): the zone line (panel1) on top, the
        /// scene list (groupBox4) on the left and the selected scene (gbScene: its target count line panel55 and, in
        /// pnlTargetInfo, the target tabs) filling the rest. The target tabs hold the grids the scene handlers edit
        /// (lighting, air conditioners, curtains, fans, doorbell lamps and dry contacts), with the columns those handlers
        /// index, as the hotel scene window lays them out.
        /// </summary>
        private void InitializeComponentPart1()
        {
            tabScenes.Controls.Add(panel3);
            tabScenes.Name = "tabScenes";
            tabScenes.Text = "Scenes";
            tabScenes.UseVisualStyleBackColor = true;
            tabKeys.Name = "tabKeys";
            tabKeys.Text = "Keys";
            tabKeys.UseVisualStyleBackColor = true;

            panel3.Dock = DockStyle.Fill;
            panel3.Name = "panel3";
            panel3.Controls.Add(gbScene);
            panel3.Controls.Add(groupBox4);
            panel3.Controls.Add(panel1);

            gbScene.Dock = DockStyle.Fill;
            gbScene.Name = "gbScene";
            gbScene.Controls.Add(pnlTargetInfo);
            gbScene.Controls.Add(panel55);
            pnlTargetInfo.Controls.Add(tabControl1);

            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            tabControl1.Controls.Add(tabLight);
            tabControl1.Controls.Add(tabAc);
            tabControl1.Controls.Add(tabCurtain);
            tabControl1.Controls.Add(tabFan);
            tabControl1.Controls.Add(tabBell);
            tabControl1.Controls.Add(tabPage1);
            AddScenePage(tabLight, "tabLight", "Lighting", dgvLighting, "dgvLighting",
                new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn(), new DataGridViewCheckBoxColumn(),
                new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn());
            AddScenePage(tabAc, "tabAc", "AC", dgAc, "dgAc",
                new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn(), new DataGridViewCheckBoxColumn(), new DataGridViewCheckBoxColumn(),
                dgMode, dgFan, clCoolingT, clheatingT, clAutoT, clDryT, new DataGridViewCheckBoxColumn());
            AddScenePage(tabCurtain, "tabCurtain", "Curtain", dgvCurtain, "dgvCurtain",
                new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn(), new DataGridViewCheckBoxColumn(), dgCurtainMode);
            AddScenePage(tabFan, "tabFan", "Fan", dgSceneFan, "dgSceneFan",
                new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn(), new DataGridViewCheckBoxColumn(), dgModeFan);
            AddScenePage(tabBell, "tabBell", "Doorbell", dgvLed, "dgvLed",
                new DataGridViewTextBoxColumn(), new DataGridViewCheckBoxColumn(), new DataGridViewCheckBoxColumn());

            tabPage1.Name = "tabPage1";
            tabPage1.Text = "Dry contact";
            tabPage1.Controls.Add(pnlShielding);
            pnlShielding.Dock = DockStyle.Fill;
            pnlShielding.Name = "pnlShielding";
            pnlShielding.Controls.Add(panel4);
            pnlShielding.Controls.Add(panel14);
            panel4.Dock = DockStyle.Fill;
            panel4.Name = "panel4";
            panel4.Controls.Add(groupBox1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Name = "groupBox1";
            groupBox1.Controls.Add(dgDryContact);
            SetSceneGrid(dgDryContact, "dgDryContact", new DataGridViewTextBoxColumn(), new DataGridViewCheckBoxColumn());
            panel14.Dock = DockStyle.Top;
            panel14.Height = 30;
            panel14.Name = "panel14";
            panel14.Controls.Add(chbShieldEnable);
            chbShieldEnable.AutoSize = true;
            chbShieldEnable.Location = new System.Drawing.Point(6, 6);
            chbShieldEnable.Name = "chbShieldEnable";
            chbShieldEnable.Text = "Enable";
            chbShieldEnable.CheckedChanged += new System.EventHandler(this.chbShieldEnable_CheckedChanged);
            tabPage2.Name = "tabPage2";

            dgvLighting.CellValueChanged += new DataGridViewCellEventHandler(this.dgvLighting_CellValueChanged);
            dgvLighting.CellClick += new DataGridViewCellEventHandler(this.dgvLighting_CellClick);
            dgvLighting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLighting_CurrentCellDirtyStateChanged);
            dgAc.CellValueChanged += new DataGridViewCellEventHandler(this.dgAc_CellValueChanged);
            dgAc.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgAc_CurrentCellDirtyStateChanged);
            dgvCurtain.CellValueChanged += new DataGridViewCellEventHandler(this.dgvCurtain_CellValueChanged);
            dgvCurtain.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCurtain_CurrentCellDirtyStateChanged);
            dgSceneFan.CellValueChanged += new DataGridViewCellEventHandler(this.dgSceneFan_CellValueChanged);
            dgSceneFan.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgSceneFan_CurrentCellDirtyStateChanged);
            dgvLed.CellValueChanged += new DataGridViewCellEventHandler(this.dgvLed_CellValueChanged);
            dgvLed.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLed_CurrentCellDirtyStateChanged);
            dgDryContact.CellValueChanged += new DataGridViewCellEventHandler(this.dgDryContact_CellValueChanged);
            dgDryContact.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgDryContact_CurrentCellDirtyStateChanged);
        }

        private void AddScenePage(TabPage page, string pageName, string text, DataGridView dgv, string gridName, params DataGridViewColumn[] columns)
        {
            page.Name = pageName;
            page.Text = text;
            page.UseVisualStyleBackColor = true;
            page.Controls.Add(dgv);
            SetSceneGrid(dgv, gridName, columns);
        }

        private void SetSceneGrid(DataGridView dgv, string gridName, params DataGridViewColumn[] columns)
        {
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = System.Drawing.Color.White;
            dgv.Dock = DockStyle.Fill;
            dgv.Name = gridName;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Columns.AddRange(columns);
        }
    }
}
