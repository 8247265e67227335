/*
 * Edits one air-conditioner entry of a HotelModule2nd inside a collapsible panel. Each change is
 * written straight into that entry and flagged for saving. On load, the type combo is filled from
 * INI text and the entry's type decides which detail panel is shown. Output channel numbers are
 * turned into names read from the shared DataGridView, and the matching grid rows are painted gray
 * to mark them as used. Change handlers return early while isLoading is set, so filling controls
 * during load does not write back into the model. Expanding and collapsing add or subtract the
 * height of the visible detail panel, so the button's ImageIndex and the control's Height must
 * change together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
  public partial class _2ndACUc : System.Windows.Forms.UserControl
  {
    private Panel pnlACBasic;
    /// <summary>
    /// pnl21, pnl22, pnl41, pnl42, pnlExternal, pnlIRACC, pl485AC and pnlIRAC each hold the
    /// settings of one AC type. The handlers hide all of them before showing at most one, and only
    /// a visible one is counted in the expanded height.
    /// </summary>
    private Panel pnl21;
    private Panel pnl22;
    private Panel pnl41;
    private Panel pnl42;
    private Panel pnlExternal;
    private Panel pnlIRACC;
    private Panel pnlTemperatureType;
    private Label lbACType;
    /// <summary>
    /// Items 0 to 7 hold AC types 1 to 8 (index = type - 1). Item 8 is a hint entry that stands for
    /// a disabled AC rather than a type.
    /// </summary>
    private ComboBox cbACType;
    private Panel pnlRemark;
    private Label lbRemark;
    private TextBox txtRemark;
    private Panel panel2;
    private NumericUpDown numSwitchDelay21;
    private Label label2;
    private NumericUpDown numWindSpeedOnDelay21;
    private Label lbDay1;
    private Label label6;
    private Panel panel1;
    private ComboBox cbSwitch21;
    private Label label1;
    private ComboBox cbLS21;
    private ComboBox cbMS21;
    private ComboBox cbHS21;
    private Label lbACNum;
    private Label lbHVACSubID;
    private Label lbHVACDevID;
    private Label lbHvac;
    private Panel panel3;
    private NumericUpDown numSwitchDelay22;
    private Label label3;
    private NumericUpDown numWindSpeedOnDelay22;
    private Label label4;
    private Label label5;
    private Panel panel4;
    private ComboBox cbOpen22;
    private Label label13;
    private ComboBox cbClose22;
    private Label label12;
    private ComboBox cbLS22;
    private ComboBox cbMS22;
    private ComboBox cbHS22;
    private Label label8;
    private Label label9;
    private Label label10;
    private Label label11;
    private Panel panel5;
    private Label label14;
    private Label label15;
    private Label label16;
    private Panel panel6;
    private Label label17;
    private Label label18;
    private Label label20;
    private Label label21;
    private Label label22;
    private Label label23;
    private Panel panel7;
    private Label label19;
    private NumericUpDown numWindSpeedOnDelay42;
    private Label label24;
    private Label label25;
    private Panel panel8;
    private ComboBox cbHotValveOpen42;
    private Label label27;
    private ComboBox cbColdValveClose42;
    private Label label32;
    private ComboBox cbHotValveClose42;
    private Label label33;
    private Label label26;
    private Label label28;
    private Label label29;
    private Label label30;
    private Label label31;
    private NumericUpDown numQuery;
    private Label label37;
    private TextBox txtHvacDev;
    private NumericUpDown NumAC;
    private Label label34;
    private Label label35;
    private TextBox txtHvacSub;
    private Label label36;
    /// <summary>
    /// ImageIndex 0 means collapsed and 1 means expanded; both height-changing handlers test this
    /// value. Enabled is cleared when the type combo holds no usable type.
    /// </summary>
    public Button btnShow;
    private ImageList imageList2;
    private Panel pnlLable;
    public Label lblNo;
    private Panel pnlButton;
    private Label label40;
    private TextBox tbIRACCDev;
    private NumericUpDown numIRACCAcNo;
    private Label label7;
    private Label label38;
    private TextBox tbIRACCSub;
    private Label label39;
    /// <summary>
    /// Holds the IP text of the type 6 entry; each edit after loading is copied into iRACC.sIP.
    /// </summary>
    private IPAddressNew IRACCIp;
    private NumericUpDown numQueryIRACC;
    private Label label41;
    private Panel pl485AC;
    private Label label45;
    private TextBox tb485Add1;
    /// <summary>
    /// Index 0 and 1 stand for port numbers 1 and 2 of the type 7 entry.
    /// </summary>
    private ComboBox cbPort;
    private Label label42;
    private Panel pnlIRAC;
    private Label label44;
    private TextBox tbIRACNo;
    public event ShowTargetDelegate ShowTargetEvent;

    public string[] sAcUsed = new string[22];
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The module and grid are stored before InitializeComponent, so the handlers wired there can
    /// reach them. Grid row r names output channel r + 1, so every channel lookup below uses row
    /// channelNo - 1.
    /// </summary>
    public _2ndACUc(HotelModule2nd temp, DataGridView tempdgv)
    {
      oHotelModule2nd = temp;
      dgv = tempdgv;
      InitializeComponent();
    }

    /// <summary>
    /// Fills the controls from oHotelModule2nd.Acs[iIndex] on first show. Any exception stops the
    /// fill part way and clears isLoading, so later user edits are written back again.
    /// </summary>
    private void _2ndACUc_Load(object sender, EventArgs e)
    {
      try
      {
        LoadControlsText.DisplayTextToFormWhenFirstShow(this);

        // Starts with every detail panel hidden, so only the branch for the entry's type below
        // makes one visible.
        pnl21.Visible = false;
        pnl22.Visible = false;
        pnl41.Visible = false;
        pnl42.Visible = false;
        pnlExternal.Visible = false;
        pnlIRACC.Visible = false;
        pl485AC.Visible = false;
        pnlIRAC.Visible = false;

        cbACType.Items.Clear();

        // Set before SelectedIndex and the text boxes are assigned, so their change handlers
        // return early instead of writing the values back into the model.
        isLoading = true;

        for (int i = 1; i <= 8; i++)
        {
          // Reads keys "00011" to "00018" from section "2ndRCU". cbACType_SelectedIndexChanged
          // compares the selected text against the same keys, so the item order must match type
          // numbers 1 to 8.
          cbACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "0001" + i.ToString(), ""));
        }
        // Added last, so it lands at index 8. Index 8 is the value the load and change handlers
        // treat as "disabled".
        cbACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000", ""));

        if ((oHotelModule2nd.Acs != null) && (oHotelModule2nd.Acs.Count != 0))
        {
          HotelModule2nd.ACProperty tmp = oHotelModule2nd.Acs[iIndex];

          // A type below 1 leaves the combo unselected. Example: type 3 selects index 2.
          if (tmp.iDeviceSmallType >= 1)
            cbACType.SelectedIndex = tmp.iDeviceSmallType - 1;

          // A disabled entry shows the hint item even though its stored type is kept.
          if (tmp.Enable == false)
          {
            cbACType.SelectedIndex = 8;
          }

          txtRemark.Text = tmp.Remark;

          if (tmp.iDeviceSmallType == 1)
          {
            pnl21.Visible = true;

            // Only channel numbers 1 to 48 are looked up in the grid. Example: channel 5 shows the
            // name in row 4 and grays that row. Any other value, including 0, shows the INI "none"
            // text from key "20000" instead.
            if ((tmp.TPAC1.LowWindChannelNo >= 1) && (tmp.TPAC1.LowWindChannelNo <= 48))
            {
              cbLS21.Text = dgv.Rows[tmp.TPAC1.LowWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC1.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbLS21.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.TPAC1.MediumWindChannelNo >= 1) && (tmp.TPAC1.MediumWindChannelNo <= 48))
            {
              cbMS21.Text = dgv.Rows[tmp.TPAC1.MediumWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC1.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbMS21.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.TPAC1.HighWindChannelNo >= 1) && (tmp.TPAC1.HighWindChannelNo <= 48))
            {
              cbHS21.Text = dgv.Rows[tmp.TPAC1.HighWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC1.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbHS21.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.TPAC1.OpenAndCloseChannelNo >= 1) && (tmp.TPAC1.OpenAndCloseChannelNo <= 48))
            {
              cbSwitch21.Text = dgv.Rows[tmp.TPAC1.OpenAndCloseChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC1.OpenAndCloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbSwitch21.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            // NumericUpDown.Value throws if the stored delay is outside the control's Minimum and
            // Maximum. That exception lands in the catch below and skips the rest of the fill.
            numSwitchDelay21.Value = tmp.TPAC1.SwitchDelay;
            numWindSpeedOnDelay21.Value = tmp.TPAC1.Speeddelay;
          }
          else if (tmp.iDeviceSmallType == 2)
          {
            pnl22.Visible = true;

            if ((tmp.TPAC2.LowWindChannelNo >= 1) && (tmp.TPAC2.LowWindChannelNo <= 48))
            {
              cbLS22.Text = dgv.Rows[tmp.TPAC2.LowWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC2.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbLS22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.TPAC2.MediumWindChannelNo >= 1) && (tmp.TPAC2.MediumWindChannelNo <= 48))
            {
              cbMS22.Text = dgv.Rows[tmp.TPAC2.MediumWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC2.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbMS22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.TPAC2.HighWindChannelNo >= 1) && (tmp.TPAC2.HighWindChannelNo <= 48))
            {
              cbHS22.Text = dgv.Rows[tmp.TPAC2.HighWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC2.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbHS22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.TPAC2.OpenChannelNo >= 1) && (tmp.TPAC2.OpenChannelNo <= 48))
            {
              cbOpen22.Text = dgv.Rows[tmp.TPAC2.OpenChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC2.OpenChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbOpen22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.TPAC2.CloseChannelNo >= 1) && (tmp.TPAC2.CloseChannelNo <= 48))
            {
              cbClose22.Text = dgv.Rows[tmp.TPAC2.CloseChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.TPAC2.CloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbClose22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            numWindSpeedOnDelay22.Value = tmp.TPAC2.Speeddelay;
            numSwitchDelay22.Value = tmp.TPAC2.SwitchDelay;
          }
          else if (tmp.iDeviceSmallType == 3)
          {
            pnl41.Visible = true;

            if ((tmp.FPAC1.LowWindChannelNo >= 1) && (tmp.FPAC1.LowWindChannelNo <= 48))
            {
              cbLS41.Text = dgv.Rows[tmp.FPAC1.LowWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC1.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbLS41.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC1.MediumWindChannelNo >= 1) && (tmp.FPAC1.MediumWindChannelNo <= 48))
            {
              cbMS41.Text = dgv.Rows[tmp.FPAC1.MediumWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC1.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbMS41.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC1.HighWindChannelNo >= 1) && (tmp.FPAC1.HighWindChannelNo <= 48))
            {
              cbHS41.Text = dgv.Rows[tmp.FPAC1.HighWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC1.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbHS41.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC1.ColdValveChannelNo >= 1) && (tmp.FPAC1.ColdValveChannelNo <= 48))
            {
              cbColdValve41.Text = dgv.Rows[tmp.FPAC1.ColdValveChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC1.ColdValveChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbColdValve41.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC1.HotValveChannelNo >= 1) && (tmp.FPAC1.HotValveChannelNo <= 48))
            {
              cbHotValve41.Text = dgv.Rows[tmp.FPAC1.HotValveChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC1.HotValveChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbHotValve41.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            numWindSpeedOnDelay41.Value = tmp.FPAC1.Speeddelay;
            numSwitchDelay41.Value = tmp.FPAC1.SwitchDelay;
          }
          else if (tmp.iDeviceSmallType == 4)
          {
            pnl42.Visible = true;

            if ((tmp.FPAC2.LowWindChannelNo >= 1) && (tmp.FPAC2.LowWindChannelNo <= 48))
            {
              cbLS42.Text = dgv.Rows[tmp.FPAC2.LowWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC2.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbLS42.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC2.MediumWindChannelNo >= 1) && (tmp.FPAC2.MediumWindChannelNo <= 48))
            {
              cbMS42.Text = dgv.Rows[tmp.FPAC2.MediumWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC2.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbMS42.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC2.HighWindChannelNo >= 1) && (tmp.FPAC2.HighWindChannelNo <= 48))
            {
              cbHS42.Text = dgv.Rows[tmp.FPAC2.HighWindChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC2.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbHS42.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC2.ColdValveCloseChannelNo >= 1) && (tmp.FPAC2.ColdValveCloseChannelNo <= 48))
            {
              cbColdValveClose42.Text = dgv.Rows[tmp.FPAC2.ColdValveCloseChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC2.ColdValveCloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbColdValveClose42.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC2.ColdValveOpenChannelNo >= 1) && (tmp.FPAC2.ColdValveOpenChannelNo <= 48))
            {
              cbColdValveOpen42.Text = dgv.Rows[tmp.FPAC2.ColdValveOpenChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC2.ColdValveOpenChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbColdValveOpen42.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC2.HotValveCloseChannelNo >= 1) && (tmp.FPAC2.HotValveCloseChannelNo <= 48))
            {
              cbHotValveClose42.Text = dgv.Rows[tmp.FPAC2.HotValveCloseChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC2.HotValveCloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbHotValveClose42.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            if ((tmp.FPAC2.HotValveOpenChannelNo >= 1) && (tmp.FPAC2.HotValveOpenChannelNo <= 48))
            {
              cbHotValveOpen42.Text = dgv.Rows[tmp.FPAC2.HotValveOpenChannelNo - 1].Cells[0].Value.ToString();
              dgv.Rows[tmp.FPAC2.HotValveOpenChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
              cbHotValveOpen42.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
            }

            numWindSpeedOnDelay42.Value = tmp.FPAC2.Speeddelay;
            numSwitchDelay42.Value = tmp.FPAC2.SwitchDelay;
          }
          else if (tmp.iDeviceSmallType == 5)
          {
            pnlExternal.Visible = true;

            // An external AC is addressed by subnet ID, device ID and AC number, and it is polled
            // at QueryInterval.
            txtHvacSub.Text = tmp.ExternalAc.subnetID.ToString();
            txtHvacDev.Text = tmp.ExternalAc.deviceID.ToString();
            NumAC.Value = tmp.ExternalAc.acNo;
            numQuery.Value = tmp.ExternalAc.QueryInterval;
          }
          else if (tmp.iDeviceSmallType == 6)
          {
            pnlIRACC.Visible = true;
            IRACCIp.UserControlText = tmp.iRACC.sIP;
            tbIRACCSub.Text = tmp.iRACC.subnetID.ToString();
            tbIRACCDev.Text = tmp.iRACC.deviceID.ToString();
            numIRACCAcNo.Value = tmp.iRACC.acNo;
            numQueryIRACC.Value = tmp.iRACC.QueryInterval;
          }
          else if (tmp.iDeviceSmallType == 7)
          {
            pl485AC.Visible = true;

            // Two address bytes become one number, high byte first. Example: add1 = 1 and add2 =
            // 44 give 1 * 256 + 44 = 300.
            tb485Add1.Text = (tmp.ac485.add1 * 256 + tmp.ac485.add2).ToString();

            // Other port values leave cbPort unselected.
            if ((tmp.ac485.port == 1) || (tmp.ac485.port == 2))
            {
              cbPort.SelectedIndex = tmp.ac485.port - 1;
            }
          }
          else if (tmp.iDeviceSmallType == 8)
          {
            pnlIRAC.Visible = true;
            tbIRACNo.Text = tmp.irac.iracno.ToString();
          }

          // Cleared only after every control of the chosen panel is filled, so handlers fired
          // during the fill still see isLoading set.
          isLoading = false;
        }
      }
      catch
      {
        // Clears the flag even when the fill stopped part way, so user edits are not ignored
        // afterwards.
        isLoading = false;
      }
    }

    /// <summary>
    /// Copies each edited IP of the type 6 entry into the model and marks the entry for saving. The
    /// write is skipped while loading.
    /// </summary>
    private void IRACCIp_UserControlValueChanged(object sender, IPAddressNew.TextChangeEventArgs e)
    {
      try
      {
        if (isLoading == true) return;

        if (oHotelModule2nd == null)
          return;

        oHotelModule2nd.Acs[iIndex].iRACC.sIP = IRACCIp.UserControlText;
        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Swaps the visible detail panel to match the newly selected type and stores the type and the
    /// enable state in the entry. The control height is kept right when the panel is expanded.
    /// </summary>
    private void cbACType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (isLoading == true) return;

      if (oHotelModule2nd == null)
        return;

      try
      {
        // Subtracts the old panel's height while it is still visible. If the panels were hidden
        // first, the Visible tests would all be false and the height would grow on every change.
        if (btnShow.ImageIndex == 1) //展开情况下
        {
          if (pnl21.Visible) this.Height -= pnl21.Height;
          if (pnl22.Visible) this.Height -= pnl22.Height;
          if (pnl41.Visible) this.Height -= pnl41.Height;
          if (pnl42.Visible) this.Height -= pnl42.Height;
          if (pnlExternal.Visible) this.Height -= pnlExternal.Height;
          if (pnlIRACC.Visible) this.Height -= pnlIRACC.Height;
          if (pl485AC.Visible) this.Height -= pl485AC.Height;
          if (pnlIRAC.Visible) this.Height -= pnlIRAC.Height;
        }

        // Hides every panel so that, at most, the one matched below is shown.
        pnl21.Visible = false;
        pnl22.Visible = false;
        pnl41.Visible = false;
        pnl42.Visible = false;
        pnlExternal.Visible = false;
        pnlIRACC.Visible = false;
        pl485AC.Visible = false;
        pnlIRAC.Visible = false;

        // Matches by display text against the same INI keys used to fill the combo. The hint item
        // matches none of them, so choosing it leaves every panel hidden.
        if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00011", ""))
        {
          pnl21.Visible = true;
        }
        else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00012", ""))
        {
          pnl22.Visible = true;
        }
        else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00013", ""))
        {
          pnl41.Visible = true;
        }
        else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00014", ""))
        {
          pnl42.Visible = true;
        }
        else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00015", ""))
        {
          pnlExternal.Visible = true;
        }
        else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00016", ""))
        {
          pnlIRACC.Visible = true;
        }
        else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00017", ""))
        {
          pl485AC.Visible = true;
        }
        else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00018", ""))
        {
          pnlIRAC.Visible = true;
        }

        // Choosing the hint item (index 8) keeps the previous type number and only disables the
        // entry. Any other index i stores type i + 1.
        if (cbACType.SelectedIndex != 8)
        {
          oHotelModule2nd.Acs[iIndex].iDeviceSmallType = cbACType.SelectedIndex + 1;
        }

        // The entry is enabled exactly when a real type, not the hint, is selected.
        oHotelModule2nd.Acs[iIndex].Enable = cbACType.SelectedIndex != 8;
        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;

        // Re-enables the expand button, which btnTarget_Click disables when no usable type is
        // chosen.
        btnShow.Enabled = true;

        // Adds the new panel's height only when expanded. Example: an expanded control 200 high
        // that swaps a panel 80 high for one 60 high ends up 200 - 80 + 60 = 180 high.
        if (btnShow.ImageIndex == 1) //展开情况下
        {
          if (pnl21.Visible) this.Height += pnl21.Height;
          if (pnl22.Visible) this.Height += pnl22.Height;
          if (pnl41.Visible) this.Height += pnl41.Height;
          if (pnl42.Visible) this.Height += pnl42.Height;
          if (pnlExternal.Visible) this.Height += pnlExternal.Height;
          if (pnlIRACC.Visible) this.Height += pnlIRACC.Height;
          if (pl485AC.Visible) this.Height += pl485AC.Height;
          if (pnlIRAC.Visible) this.Height += pnlIRAC.Height;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Toggles between collapsed and expanded by flipping the button's ImageIndex and changing
    /// Height by the height of the visible detail panel. With an empty type or the hint item
    /// selected, the button is disabled and neither the height nor ImageIndex changes.
    /// </summary>
    private void btnTarget_Click(object sender, EventArgs e)
    {
      if (cbACType.Text == "" || cbACType.Text == CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000", ""))
      {
        btnShow.Enabled = false;
      }
      else
      {
        int iIndex = Convert.ToInt32((sender as System.Windows.Forms.Button).Tag);
        // ImageIndex 0 (collapsed) goes to 1 and grows the control. Any other value goes back to 0
        // and shrinks it by the same panel height, so the two branches undo each other.
        if ((sender as System.Windows.Forms.Button).ImageIndex == 0)
        {
          (sender as System.Windows.Forms.Button).ImageIndex = 1;
          if (pnl21.Visible) this.Height += pnl21.Height;
          if (pnl22.Visible) this.Height += pnl22.Height;
          if (pnl41.Visible) this.Height += pnl41.Height;
          if (pnl42.Visible) this.Height += pnl42.Height;
          if (pnlExternal.Visible) this.Height += pnlExternal.Height;
          if (pnlIRACC.Visible) this.Height += pnlIRACC.Height;
          if (pl485AC.Visible) this.Height += pl485AC.Height;
          if (pnlIRAC.Visible) this.Height += pnlIRAC.Height;
        }
        else
        {
          (sender as System.Windows.Forms.Button).ImageIndex = 0;
          if (pnl21.Visible) this.Height -= pnl21.Height;
          if (pnl22.Visible) this.Height -= pnl22.Height;
          if (pnl41.Visible) this.Height -= pnl41.Height;
          if (pnl42.Visible) this.Height -= pnl42.Height;
          if (pnlExternal.Visible) this.Height -= pnlExternal.Height;
          if (pnlIRACC.Visible) this.Height -= pnlIRACC.Height;
          if (pl485AC.Visible) this.Height -= pl485AC.Height;
          if (pnlIRAC.Visible) this.Height -= pnlIRAC.Height;
        }
      }
    }

    /// <summary>
    /// Moves the high-speed output of a type 1 entry to the channel whose grid name matches the
    /// combo text. The old grid row is set to white and the new one to gray, and the channel's type
    /// is updated in oHotelModule2nd.Channels. Choosing the INI "none" text clears the assignment.
    /// </summary>
    private void cbHS21_SelectedIndexChanged(object sender, EventArgs e)
    {
      try{ 
      if (isLoading == true) return;

      if (oHotelModule2nd == null)
        return;

      // Goes through the grid rows by name. The first row whose first cell equals the combo text
      // wins, and row i means channel i + 1.
      for (int i = 0; i < dgv.Rows.Count; i++)
      {
        string name = dgv.Rows[i].Cells[0].Value.ToString();
        if (name == cbHS21.Text)
        {
          // Releases the previously assigned channel before claiming the new one. Its grid row
          // goes back to white, and for channels 1 to 24 its Channels entry is reset to type 0 and
          // marked for saving.
          if ((oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo != 0) && (oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo <= 48))
          {
            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
            if(oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo<=24)
            {
              oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo - 1].ChannelType = 0;
              oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo - 1].isSaveChannelValue = true;
            }
          }

          // Grays the chosen row so it shows as used, the same marking the load applies.
          dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
      
          // Channel numbers are stored 1-based, as a byte. Example: a match at row 4 stores
          // channel 5.
          oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo = (byte)(i + 1);
          oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;

          // Only rows 0 to 23, channels 1 to 24, have their Channels entry set to type 3 here.
          // Rows 24 to 47 are only recolored and stored.
          if (i < 24)
          {
            oHotelModule2nd.Channels[i].ChannelType = 3;
            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
          }

          break;
        }
      }

      // The "none" text matches no grid row, so it is handled here. The stored channel's Channels
      // entry is reset, its row turns white, and the number becomes 0.
      if (cbHS21.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
      {
        if (oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo <= 24)
        {
          oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo - 1].ChannelType = 0;
          oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo - 1].isSaveChannelValue = true;
        }

        if ((oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo != 0) && (oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo <= 48))
        {
          dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
        }
        // Channel 0 means "not assigned". The load treats it that way too and shows the "none"
        // text for it.
        oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo = 0;
        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
      }
      }
      catch
      {
      }
    }

    private void cbHS21_Click(object sender, EventArgs e)
    {
    }
  }
}
