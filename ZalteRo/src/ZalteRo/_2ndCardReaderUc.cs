/*
 * Shows one hotel module's card reader settings and writes user edits back into the module's
 * CardReader object. Load copies the stored settings into the controls while isRead is set, so the
 * change events it raises are ignored. After Load, each change handler copies its control's value
 * into CardReader and sets isSaveCardReaderInfo. The combo box picks internal, external or none,
 * and shows the matching panel. The module must be passed to the constructor before the control is
 * shown, because Load and every handler read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Card reader settings panel. Edits write straight into oHotelModule2nd.CardReader and set
    /// isSaveCardReaderInfo so the settings get saved.
    /// </summary>
    public class _2ndCardReaderUc : UserControl
    {
        /// <summary>
        /// Load and every handler reach CardReader through this reference. Load skips all filling
        /// when it is null.
        /// </summary>
        public HotelModule2nd oHotelModule2nd;
        private ImageList imageList2;
        private Panel pnlLable;
        /// <summary>
        /// Public, and its designer text is "CardReader".
        /// </summary>
        public Label lblNo;
        private Panel pnlRemark;
        private Label lbRemark;
        private TextBox txtRemark;
        private Panel pnlACBasic;
        private Label label5;
        private Panel pnlInternal;
        private TextBox tbDryContact;
        private ImageList imageList1;
        private NumericUpDown numQuery;
        private Label label37;
        private TextBox txtDev;
        /// <summary>
        /// Starts hidden in the designer, together with its label34 caption.
        /// </summary>
        private NumericUpDown numUV;
        private Label label34;
        private Label label35;
        private TextBox txtSub;
        private Label label36;
        private Panel pnlExternal;
        private Panel panel5;
        private Label label2;
        private ComboBox cbCardReaderType;
        /// <summary>
        /// Owns the two image lists, which are created with it and released in Dispose.
        /// </summary>
        private IContainer components = null;

        public _2ndCardReaderUc(HotelModule2nd temp)
        {
            InitializeComponent();
            // This is assigned after InitializeComponent, and no handler reads the module before
            // then. The designer sets each control's starting value before it wires that control's
            // event, and numQuery and numUV are also inside BeginInit.
            oHotelModule2nd = temp;
        }
        /// <summary>
        /// True while Load fills the controls, so the change handlers neither write back nor mark
        /// the settings for saving.
        /// </summary>
        public bool isRead = false;
        private void _2ndCardReaderUc_Load(object sender, EventArgs e)
        {
            try
            {
                // With no module, the controls keep their designer defaults.
                if (oHotelModule2nd == null) return;
                isRead = true;
                //Load language...
                try
                {
                    // If the language texts fail to load, the designer captions stay and filling
                    // goes on.
                    LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                }
                catch
                {

                }
                // Clear drops the designer items. The add order fixes the index mapping used here
                // and in cbCardReaderType_SelectedIndexChanged: 0 internal, 1 external, 2 none.
                cbCardReaderType.Items.Clear();
                cbCardReaderType.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "10091", ""));//Card Reader A internal
                cbCardReaderType.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "10092", ""));//External Card Reader
                cbCardReaderType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000", ""));
                txtRemark.Text = oHotelModule2nd.CardReader.Remark;
                //---cardreader--
                if (oHotelModule2nd.CardReader.iDeviceSmallType == 1)
                {
                    pnlExternal.Visible = false;
                    pnlInternal.Visible = true;
                    // This raises tbDryContact_TextChanged, which returns at once because isRead
                    // is set.
                    tbDryContact.Text = oHotelModule2nd.CardReader.iCardReader.DrycontactNo.ToString();
                    // Setting SelectedIndex raises cbCardReaderType_SelectedIndexChanged.
                    cbCardReaderType.SelectedIndex = 0;
                }
                else if (oHotelModule2nd.CardReader.iDeviceSmallType == 2)
                {
                    // Any other iDeviceSmallType with Enable set leaves the combo unselected and
                    // both panels hidden, as the designer set them.
                    pnlExternal.Visible = true;
                    pnlInternal.Visible = false;
                    txtSub.Text = oHotelModule2nd.CardReader.eCardReader.subnetID.ToString();
                    txtDev.Text = oHotelModule2nd.CardReader.eCardReader.deviceID.ToString();
                    // If this conversion throws, the outer catch skips the remaining fields, and
                    // finally still clears isRead.
                    numUV.Value = Convert.ToInt16(oHotelModule2nd.CardReader.eCardReader.uvNo);
                    // Setting Value below Minimum throws, so a stored 0 is shown as 1. Because
                    // isRead is set, the stored 0 is not written back until the user changes the
                    // value.
                    numQuery.Value = Math.Max(numQuery.Minimum, Convert.ToInt16(oHotelModule2nd.CardReader.eCardReader.QueryInterval));
                    cbCardReaderType.SelectedIndex = 1;
                }

                // Runs after the type branches so a disabled reader always shows as none with both
                // panels hidden, whatever iDeviceSmallType holds.
                if (!oHotelModule2nd.CardReader.Enable)
                {
                    cbCardReaderType.SelectedIndex = 2;
                    pnlExternal.Visible = false;
                    pnlInternal.Visible = false;
                }


            }
            catch
            {

            }
            finally
            {
                // This runs even after a failed conversion. Otherwise isRead would stay true and
                // every later edit would be ignored.
                isRead = false;
            }
        }

        private void cbCardReaderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedIndex in Load raises this event, which must not count as an
                // edit.
                if (isRead) return;
                // Choosing none only clears Enable. iDeviceSmallType keeps its last value.
                if (cbCardReaderType.SelectedIndex == 0)
                {
                    // Combo index and type are off by one: index 0 stores type 1 (internal) and
                    // index 1 stores type 2 (external). Load reads them back the same way.
                    oHotelModule2nd.CardReader.iDeviceSmallType = 1;
                    pnlInternal.Visible = true;
                    pnlExternal.Visible = false;
                    oHotelModule2nd.CardReader.Enable = true;
                }
                else if (cbCardReaderType.SelectedIndex == 1)
                {
                    pnlExternal.Visible = true;
                    pnlInternal.Visible = false;
                    oHotelModule2nd.CardReader.iDeviceSmallType = 2;
                    oHotelModule2nd.CardReader.Enable = true;
                }
                else if (cbCardReaderType.SelectedIndex == 2)
                {
                    // The hidden panels keep their text, so switching back shows the earlier
                    // values without rewriting them.
                    pnlInternal.Visible = false;
                    pnlExternal.Visible = false;
                    oHotelModule2nd.CardReader.Enable = false;
                }
                // Any selection marks the settings for saving, including one that picks the same
                // type again.
                oHotelModule2nd.CardReader.isSaveCardReaderInfo = true;
            }
            catch
            {

            }
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The remark is written on every keystroke.
                if (isRead) return;
                // MaxLength 20 on txtRemark caps the typed remark.
                oHotelModule2nd.CardReader.Remark = txtRemark.Text;
                oHotelModule2nd.CardReader.isSaveCardReaderInfo = true;
            }
            catch
            {

            }
        }

        private void txtSub_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Convert.ToByte throws on empty, non-numeric or out-of-range text such as "256".
                // The catch then leaves subnetID and the save flag unchanged. txtDev and
                // tbDryContact follow the same rule.
                oHotelModule2nd.CardReader.eCardReader.subnetID = Convert.ToByte(txtSub.Text);
                // The flag is set only after the conversion succeeds, so an entry such as "300" is
                // not marked for saving.
                oHotelModule2nd.CardReader.isSaveCardReaderInfo = true;
            }
            catch
            {

            }
        }

        private void txtDev_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Same rule as subnetID: the value must be byte text from 0 to 255.
                oHotelModule2nd.CardReader.eCardReader.deviceID = Convert.ToByte(txtDev.Text);
                oHotelModule2nd.CardReader.isSaveCardReaderInfo = true;
            }
            catch
            {

            }
        }

        private void numUV_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // numUV is limited to 0–255, so its value fits a byte.
                oHotelModule2nd.CardReader.eCardReader.uvNo = Convert.ToByte(numUV.Value);
                // This can be reached only if something changes numUV, which starts hidden in the
                // designer.
                oHotelModule2nd.CardReader.isSaveCardReaderInfo = true;
            }
            catch
            {

            }
        }

        private void numQuery_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // numQuery is limited to 1–255, so QueryInterval is never zero.
                oHotelModule2nd.CardReader.eCardReader.QueryInterval = Convert.ToByte(numQuery.Value);
                // Each step of the spinner is stored and marked for saving at once.
                oHotelModule2nd.CardReader.isSaveCardReaderInfo = true;
            }
            catch
            {

            }
        }

        private void tbDryContact_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Stored even when the internal panel is hidden, because the text box raises this
                // event whether or not it is visible.
                oHotelModule2nd.CardReader.iCardReader.DrycontactNo = Convert.ToByte(tbDryContact.Text);
                oHotelModule2nd.CardReader.isSaveCardReaderInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Child controls are released by the base class. The components container releases the
        /// image lists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls added later are laid out first, so the top order is pnlACBasic, then
        /// pnlExternal, then pnlInternal.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_2ndCardReaderUc));
            this.imageList2 = new ImageList(this.components);
            this.pnlLable = new Panel();
            this.lblNo = new Label();
            this.pnlRemark = new Panel();
            this.lbRemark = new Label();
            this.txtRemark = new TextBox();
            this.pnlACBasic = new Panel();
            this.panel5 = new Panel();
            this.label2 = new Label();
            this.cbCardReaderType = new ComboBox();
            this.label5 = new Label();
            this.pnlInternal = new Panel();
            this.tbDryContact = new TextBox();
            this.imageList1 = new ImageList(this.components);
            this.numQuery = new NumericUpDown();
            this.label37 = new Label();
            this.txtDev = new TextBox();
            this.numUV = new NumericUpDown();
            this.label34 = new Label();
            this.label35 = new Label();
            this.txtSub = new TextBox();
            this.label36 = new Label();
            this.pnlExternal = new Panel();
            this.pnlLable.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlACBasic.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlInternal.SuspendLayout();
            ((ISupportInitialize)(this.numQuery)).BeginInit();
            ((ISupportInitialize)(this.numUV)).BeginInit();
            this.pnlExternal.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "1");
            this.imageList2.Images.SetKeyName(1, "2");
            // 
            // pnlLable
            // 
            this.pnlLable.BackColor = Color.FromArgb(98, 148, 224);
            this.pnlLable.Controls.Add(this.lblNo);
            this.pnlLable.Dock = DockStyle.Left;
            this.pnlLable.Location = new Point(0, 0);
            this.pnlLable.Name = "pnlLable";
            this.pnlLable.Size = new Size(82, 37);
            this.pnlLable.TabIndex = 11;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.BackColor = Color.FromArgb(98, 148, 230);
            this.lblNo.Location = new Point(4, 9);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new Size(75, 17);
            this.lblNo.TabIndex = 1;
            this.lblNo.Text = "CardReader";
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = DockStyle.Left;
            this.pnlRemark.Location = new Point(82, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new Size(235, 37);
            this.pnlRemark.TabIndex = 6;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new Point(6, 8);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(56, 17);
            this.lbRemark.TabIndex = 1;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new Point(71, 5);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(150, 24);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.TextChanged += new EventHandler(this.txtRemark_TextChanged);
            // 
            // pnlACBasic
            // 
            this.pnlACBasic.AutoScroll = true;
            this.pnlACBasic.Controls.Add(this.panel5);
            this.pnlACBasic.Controls.Add(this.pnlRemark);
            this.pnlACBasic.Controls.Add(this.pnlLable);
            this.pnlACBasic.Dock = DockStyle.Top;
            this.pnlACBasic.Location = new Point(0, 0);
            this.pnlACBasic.Name = "pnlACBasic";
            this.pnlACBasic.Size = new Size(872, 37);
            this.pnlACBasic.TabIndex = 16;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.cbCardReaderType);
            this.panel5.Dock = DockStyle.Left;
            this.panel5.Location = new Point(317, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(272, 37);
            this.panel5.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "CardReader type:";
            // 
            // cbCardReaderType
            // 
            this.cbCardReaderType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCardReaderType.Font = new Font("Calibri", 10F);
            this.cbCardReaderType.FormattingEnabled = true;
            this.cbCardReaderType.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbCardReaderType.Location = new Point(117, 5);
            this.cbCardReaderType.Name = "cbCardReaderType";
            this.cbCardReaderType.Size = new Size(130, 23);
            this.cbCardReaderType.TabIndex = 2;
            this.cbCardReaderType.SelectedIndexChanged += new EventHandler(this.cbCardReaderType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(85, 10);
            this.label5.Name = "label5";
            this.label5.Size = new Size(79, 17);
            this.label5.TabIndex = 146;
            this.label5.Text = "Dry Contact:";
            // 
            // pnlInternal
            // 
            this.pnlInternal.Controls.Add(this.label5);
            this.pnlInternal.Controls.Add(this.tbDryContact);
            this.pnlInternal.Dock = DockStyle.Top;
            this.pnlInternal.Location = new Point(0, 77);
            this.pnlInternal.Name = "pnlInternal";
            this.pnlInternal.Size = new Size(872, 41);
            this.pnlInternal.TabIndex = 25;
            this.pnlInternal.Visible = false;
            // 
            // tbDryContact
            // 
            this.tbDryContact.Location = new Point(167, 6);
            this.tbDryContact.Name = "tbDryContact";
            this.tbDryContact.Size = new Size(62, 24);
            this.tbDryContact.TabIndex = 147;
            this.tbDryContact.TextChanged += new EventHandler(this.tbDryContact_TextChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1");
            this.imageList1.Images.SetKeyName(1, "2");
            // 
            // numQuery
            // 
            this.numQuery.Location = new Point(557, 10);
            this.numQuery.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numQuery.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQuery.Name = "numQuery";
            this.numQuery.Size = new Size(60, 24);
            this.numQuery.TabIndex = 121;
            this.numQuery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQuery.ValueChanged += new EventHandler(this.numQuery_ValueChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(444, 12);
            this.label37.Name = "label37";
            this.label37.Size = new Size(107, 17);
            this.label37.TabIndex = 120;
            this.label37.Text = "Query Interval(S):";
            // 
            // txtDev
            // 
            this.txtDev.Location = new Point(314, 9);
            this.txtDev.Name = "txtDev";
            this.txtDev.Size = new Size(62, 24);
            this.txtDev.TabIndex = 115;
            this.txtDev.TextChanged += new EventHandler(this.txtDev_TextChanged);
            // 
            // numUV
            // 
            this.numUV.Location = new Point(468, 10);
            this.numUV.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUV.Name = "numUV";
            this.numUV.Size = new Size(46, 24);
            this.numUV.TabIndex = 113;
            this.numUV.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUV.Visible = false;
            this.numUV.ValueChanged += new EventHandler(this.numUV_ValueChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(386, 12);
            this.label34.Name = "label34";
            this.label34.Size = new Size(52, 17);
            this.label34.TabIndex = 112;
            this.label34.Text = "UV No.:";
            this.label34.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(85, 12);
            this.label35.Name = "label35";
            this.label35.Size = new Size(67, 17);
            this.label35.TabIndex = 110;
            this.label35.Text = "Subnet ID:";
            // 
            // txtSub
            // 
            this.txtSub.Location = new Point(167, 9);
            this.txtSub.Name = "txtSub";
            this.txtSub.Size = new Size(62, 24);
            this.txtSub.TabIndex = 114;
            this.txtSub.TextChanged += new EventHandler(this.txtSub_TextChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(246, 12);
            this.label36.Name = "label36";
            this.label36.Size = new Size(66, 17);
            this.label36.TabIndex = 111;
            this.label36.Text = "Device ID:";
            // 
            // pnlExternal
            // 
            this.pnlExternal.Controls.Add(this.numQuery);
            this.pnlExternal.Controls.Add(this.label37);
            this.pnlExternal.Controls.Add(this.txtDev);
            this.pnlExternal.Controls.Add(this.numUV);
            this.pnlExternal.Controls.Add(this.label34);
            this.pnlExternal.Controls.Add(this.label35);
            this.pnlExternal.Controls.Add(this.txtSub);
            this.pnlExternal.Controls.Add(this.label36);
            this.pnlExternal.Dock = DockStyle.Top;
            this.pnlExternal.Location = new Point(0, 37);
            this.pnlExternal.Name = "pnlExternal";
            this.pnlExternal.Size = new Size(872, 40);
            this.pnlExternal.TabIndex = 26;
            this.pnlExternal.Visible = false;
            // 
            // _2ndCardReaderUc
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlInternal);
            this.Controls.Add(this.pnlExternal);
            this.Controls.Add(this.pnlACBasic);
            this.Font = new Font("Calibri", 10F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "_2ndCardReaderUc";
            this.Size = new Size(872, 119);
            this.Load += new EventHandler(this._2ndCardReaderUc_Load);
            this.pnlLable.ResumeLayout(false);
            this.pnlLable.PerformLayout();
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlACBasic.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlInternal.ResumeLayout(false);
            this.pnlInternal.PerformLayout();
            ((ISupportInitialize)(this.numQuery)).EndInit();
            ((ISupportInitialize)(this.numUV)).EndInit();
            this.pnlExternal.ResumeLayout(false);
            this.pnlExternal.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
