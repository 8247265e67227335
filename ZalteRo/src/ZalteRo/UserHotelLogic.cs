/*
 * A WinForms user control edits one hotel logic condition as a type byte plus four parameter
 * bytes. The type list picks which of twelve parameter panels is shown, or none. Each input change
 * rebuilds the byte array from the controls of the chosen type and raises UserControlValueChanged;
 * a type change also raises UserControlTypeChanged. A host pushes stored data the other way by
 * assigning bytLogicType and arayData and then calling setValue, which loads the controls and
 * repairs out-of-range bytes. The isLoad flag is shared by all handlers so that controls filled in
 * code neither rebuild the array nor raise events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace ZalteRo
{
    /// <summary>
    /// Logic setting for Hotel scenario
    /// </summary>
    public partial class UserHotelLogic : UserControl
    {
        /// <summary>
        /// Same signature as EventHandler; both public events use it, and every raise in this class
        /// passes this control as the sender.
        /// </summary>
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after arayData has been rebuilt or corrected. One user action can raise it more
        /// than once, for example from a panel's VisibleChanged handler and again from the type
        /// handler.
        /// </summary>
        public event TextChangedEventHandler UserControlValueChanged;
        /// <summary>
        /// Raised only by the type list's handler, outside loading, after bytLogicType has been
        /// updated and before the matching UserControlValueChanged.
        /// </summary>
        public event TextChangedEventHandler UserControlTypeChanged;

        /// <summary>
        /// Selected index in the type list. Index 0 shows no parameter panel, and index k shows
        /// panel P(k+1). Only a user type change writes it; setValue reads it, and a value of 13 or
        /// more makes setValue's first assignment throw, which is swallowed.
        /// </summary>
        public byte bytLogicType = 0;
        /// <summary>
        /// Parameter bytes of the current type, with unused positions left at 0. ValueChange
        /// replaces the array rather than editing it, so a reference a caller kept earlier no
        /// longer follows later edits.
        /// </summary>
        public byte[] arayData = new byte[4];
        /// <summary>
        /// While true, handlers still update what is shown (panel visibility, default list
        /// selections, the intensity label) but skip rebuilding arayData and raising events.
        /// </summary>
        private bool isLoad = false;
        public UserHotelLogic()
        {
            // Only wires the layout and handlers; the list contents are filled later by the Load
            // handler.
            InitializeComponent();
        }

        private void UserHotelLogic_Load(object sender, EventArgs e)
        {
            try
            {
                // Set first so the SelectedIndex assignments below, which fire the selection and
                // visibility handlers, neither rebuild arayData nor raise events.
                isLoad = true;
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);

                cbType.Items.Clear();
                // i runs from 40 to 52, so the keys read are "034" followed by 40 to 52. That
                // gives 13 entries with type indices 0 to 12, which match the branches of
                // ValueChange and setValue.
                for (int i = 40; i <= 52; i++)
                {
                    cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "034" + i.ToString(), ""));
                }
                // Selecting index 0 runs cbType_SelectedIndexChanged, which hides P2 to P13 and
                // leaves P1 showing. It returns before touching bytLogicType because isLoad is
                // set.
                cbType.SelectedIndex = 0;

                cbMode.Items.Clear();
                // Seven mode entries. ValueChange stores the selected index, not the text.
                for (int i = 0; i <= 6; i++)
                {
                    cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0346" + i.ToString(), ""));
                }
                cbMode.SelectedIndex = 0;

                // cbVIP keeps its ten designer items "1" to "10", so the stored byte is one less
                // than the shown level; level 3 is stored as 2.
                cbVIP.SelectedIndex = 0;

                // The designer items in these four lists are replaced. cbUV, cbScene and cbDry get
                // two status entries each, and cbLogic gets CsConst.TrueAndFalse.
                cbUV.Items.Clear();
                cbScene.Items.Clear();
                cbDry.Items.Clear();
                cbLogic.Items.Clear();

                cbUV.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbUV.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                cbUV.SelectedIndex = 0;

                cbScene.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbScene.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                cbScene.SelectedIndex = 0;
                 
                cbDry.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbDry.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                cbDry.SelectedIndex = 0;

                // cbLogic is given no selection here. P13_VisibleChanged selects index 0 when its
                // panel is shown.
                cbLogic.Items.AddRange(CsConst.TrueAndFalse);
               

                cbRoom.Items.Clear();
                // Five room status entries replace the designer's ten items, so setValue accepts
                // room bytes 0 to 4 only.
                for (int i = 0; i <= 4; i++)
                {
                    cbRoom.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0347" + i.ToString(), ""));
                }
                cbRoom.SelectedIndex = 0;
                
                cbCard.Items.Clear();
                // Seven card reader entries replace the designer items, so setValue accepts card
                // bytes 0 to 6 only.
                for (int i = 0; i <= 6; i++)
                {
                    cbCard.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0348" + i.ToString(), ""));
                }
                cbCard.SelectedIndex = 0;

                // Each of the seven text boxes gets the shared HDLPF KeyPress and KeyUp handlers.
                // The Tag range is applied separately, when the box loses focus, by txtUV_Leave.
                txtChannel.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtChannel.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtInterval1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtInterval1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtInterval2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtInterval2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtScene.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtScene.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtUV.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtUV.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtDry.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtDry.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtLogic.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtLogic.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

                
            }
            catch
            {
            }
            
            // Outside the try, so a failure while filling the lists still re-enables the handlers.
            isLoad = false;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Panel P;
                // Controls.Find with true also searches nested controls. P1 is left out of the
                // loop so the type list itself is never hidden.
                for (int i = 2; i <= 13; i++)
                {
                    P = this.Controls.Find("P" + i.ToString(), true)[0] as Panel;
                    P.Visible = false;
                }
                // Index k shows panel "P"+(k+1); index 5 shows P6 with the universal switch
                // inputs. An index of -1 looks for "P0", which does not exist, so [0] throws and
                // is swallowed with every parameter panel hidden.
                P = this.Controls.Find("P" + (cbType.SelectedIndex + 1).ToString(), true)[0] as Panel;
                // Showing the panel fires its VisibleChanged handler at once, before the isLoad
                // check. Outside loading, that handler already rebuilds arayData for the new type
                // and raises UserControlValueChanged while bytLogicType still holds the old type.
                P.Visible = true;
                if (isLoad) return;
                // The index always fits in a byte because the list has 13 entries.
                bytLogicType = Convert.ToByte(cbType.SelectedIndex);
                // Rebuilt again after bytLogicType is set, so subscribers to the two events below
                // see a matching type and data.
                ValueChange();
                if (UserControlTypeChanged != null) this.UserControlTypeChanged(this, e);
                if (UserControlValueChanged != null) this.UserControlValueChanged(this, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared handler for every NumericUpDown and for the mode, VIP, status, room, card and
        /// logic lists. A change in any of them rebuilds the whole array, not just its own byte.
        /// </summary>
        private void numD1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            ValueChange();
            if (UserControlValueChanged != null) this.UserControlValueChanged(this, e);
        }

        private void SBChannel_ValueChanged(object sender, EventArgs e)
        {
            // Updated before the isLoad check so the label also follows values written by
            // setValue. The designer sets no Minimum or Maximum, so the WinForms defaults of 0 and
            // 100 apply, and with LargeChange 1 the bar can reach 100.
            lbChannel3.Text = SBChannel.Value.ToString();
            if (isLoad) return;
            ValueChange();
            if (UserControlValueChanged != null) this.UserControlValueChanged(this, e);
        }

        /// <summary>
        /// Rebuilds arayData from the controls of the currently selected type. The branches use the
        /// same index order as the type list and the panels.
        /// </summary>
        private void ValueChange()
        {
            try
            {
                // A fresh zeroed array each time, so bytes the selected type does not use are 0,
                // and type index 0 leaves all four bytes at 0.
                arayData = new byte[4];

                // Date type: the bytes are start month, start day, end month and end day, taken
                // from numD1 to numD4, whose designer ranges are 1 to 12 and 1 to 31.
                if (cbType.SelectedIndex == 1)
                {
                    arayData[0] = Convert.ToByte(numD1.Value);
                    arayData[1] = Convert.ToByte(numD2.Value);
                    arayData[2] = Convert.ToByte(numD3.Value);
                    arayData[3] = Convert.ToByte(numD4.Value);
                }
                else if (cbType.SelectedIndex == 2)
                {
                    // Time type: the bytes are start hour, start minute, end hour and end minute,
                    // with ranges 0 to 23 and 0 to 59.
                    arayData[0] = Convert.ToByte(numT1.Value);
                    arayData[1] = Convert.ToByte(numT2.Value);
                    arayData[2] = Convert.ToByte(numT3.Value);
                    arayData[3] = Convert.ToByte(numT4.Value);
                }
                else if (cbType.SelectedIndex == 3)
                {
                    // Stores the list index; choosing the third mode entry gives arayData = {2, 0,
                    // 0, 0}.
                    arayData[0] = Convert.ToByte(cbMode.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 4)
                {
                    arayData[0] = Convert.ToByte(cbVIP.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 5)
                {
                    // Convert.ToByte on text throws FormatException for empty or non-numeric text
                    // and OverflowException above 255. The catch then keeps the bytes already
                    // written and zeros for the rest, so an empty txtUV leaves all four bytes at
                    // 0.
                    arayData[0] = Convert.ToByte(txtUV.Text);
                    arayData[1] = Convert.ToByte(cbUV.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 6)
                {
                    arayData[0] = Convert.ToByte(cbRoom.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 7)
                {
                    arayData[0] = Convert.ToByte(cbCard.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 8)
                {
                    // The on and off minutes are stored as typed; "10" and "20" give {10, 20, 0,
                    // 0}.
                    arayData[0] = Convert.ToByte(txtInterval1.Text);
                    arayData[1] = Convert.ToByte(txtInterval2.Text);
                }
                else if (cbType.SelectedIndex == 9)
                {
                    arayData[0] = Convert.ToByte(txtChannel.Text);
                    // The intensity scroll value, 0 to 100, is stored unchanged in the second
                    // byte.
                    arayData[1] = Convert.ToByte(SBChannel.Value);
                }
                else if (cbType.SelectedIndex == 10)
                {
                    arayData[0] = Convert.ToByte(txtScene.Text);
                    arayData[1] = Convert.ToByte(cbScene.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 11)
                {
                    arayData[0] = Convert.ToByte(txtDry.Text);
                    arayData[1] = Convert.ToByte(cbDry.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 12)
                {
                    // If cbLogic has no selection, its index of -1 makes Convert.ToByte throw, and
                    // the second byte stays 0 through the catch.
                    arayData[0] = Convert.ToByte(txtLogic.Text);
                    arayData[1] = Convert.ToByte(cbLogic.SelectedIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared Leave handler for all seven text boxes. Each box's Tag holds its allowed range as
        /// "min-max".
        /// </summary>
        private void txtUV_Leave(object sender, EventArgs e)
        {
            try
            {
                if (isLoad) return;
                // txtUV's Tag "201-248" splits into the bounds 201 and 248, and txtChannel's
                // "1-48" into 1 and 48. The text and bounds go to HDLPF.IsNumStringMode, and its
                // result replaces the box text. A sender that is not a TextBox, or one with no
                // Tag, throws and is swallowed.
                string strRange = (sender as TextBox).Tag.ToString();
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, Convert.ToInt32(strRange.Split(new char[] { '-' })[0].ToString()), Convert.ToInt32(strRange.Split(new char[] { '-' })[1].ToString()));

                // Rebuilt only after the text has been replaced, so arayData reflects the adjusted
                // text.
                ValueChange();
                if (UserControlValueChanged != null) this.UserControlValueChanged(this, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pushes bytLogicType and arayData into the controls; the host assigns both fields first.
        /// A byte outside its control's range is replaced in arayData, and UserControlValueChanged
        /// is raised once for each replaced byte so the host can store the repaired data. Relies on
        /// the Load handler having filled the type list; before that the list is empty and the
        /// first assignment throws into the catch.
        /// </summary>
        public void setValue()
        {
            try
            {
                // Without this flag, the selection and value handlers would call ValueChange and
                // overwrite the incoming bytes with the controls' old values before they were
                // loaded.
                this.isLoad = true;
                // Switches panels. Because isLoad is set, bytLogicType is not rewritten and no
                // event is raised here, but the shown panel's handler may still default its list
                // to index 0.
                cbType.SelectedIndex = bytLogicType;
                if (cbType.SelectedIndex == 1)
                {
                    // A NumericUpDown throws on a value outside Minimum to Maximum, hence the
                    // check. A start month byte of 13, above Maximum 12, leaves the control's
                    // current value, which is copied into arayData[0] and reported.
                    if (numD1.Minimum <= arayData[0] && arayData[0] <= numD1.Maximum)
                    {
                        numD1.Value = arayData[0];
                    }
                    else
                    {
                        arayData[0] = Convert.ToByte(numD1.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (numD2.Minimum <= arayData[1] && arayData[1] <= numD2.Maximum)
                    {
                        numD2.Value = arayData[1];
                    }
                    else
                    {
                        arayData[1] = Convert.ToByte(numD2.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (numD3.Minimum <= arayData[2] && arayData[2] <= numD3.Maximum)
                    {
                        numD3.Value = arayData[2];
                    }
                    else
                    {
                        arayData[2] = Convert.ToByte(numD3.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (numD4.Minimum <= arayData[3] && arayData[3] <= numD4.Maximum)
                    {
                        numD4.Value = arayData[3];
                    }
                    else
                    {
                        arayData[3] = Convert.ToByte(numD4.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 2)
                {
                    // Bytes cannot be negative, so only hours above 23 or minutes above 59 fail
                    // these checks.
                    if (numT1.Minimum <= arayData[0] && arayData[0] <= numT1.Maximum)
                    {
                        numT1.Value = arayData[0];
                    }
                    else
                    {
                        arayData[0] = Convert.ToByte(numT1.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (numT2.Minimum <= arayData[1] && arayData[1] <= numT2.Maximum)
                    {
                        numT2.Value = arayData[1];
                    }
                    else
                    {
                        arayData[1] = Convert.ToByte(numT2.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (numT3.Minimum <= arayData[2] && arayData[2] <= numT3.Maximum)
                    {
                        numT3.Value = arayData[2];
                    }
                    else
                    {
                        arayData[2] = Convert.ToByte(numT3.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (numT4.Minimum <= arayData[3] && arayData[3] <= numT4.Maximum)
                    {
                        numT4.Value = arayData[3];
                    }
                    else
                    {
                        arayData[3] = Convert.ToByte(numT4.Value);
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 3)
                {
                    // A list index is valid only when it is below Items.Count. Anything else
                    // resets both the list and the byte to 0, so a mode byte of 7 with seven
                    // entries becomes 0.
                    if (arayData[0] < cbMode.Items.Count )
                    {
                        cbMode.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbMode.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 4)
                {
                    if (arayData[0] < cbVIP.Items.Count)
                    {
                        cbVIP.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbVIP.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 5)
                {
                    // Valid switch numbers are 201 to 248, matching txtUV's Tag. Any other value
                    // sets both the text and the byte to 201.
                    if (201 <= arayData[0] && arayData[0] <= 248)
                    {
                        txtUV.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtUV.Text = "201";
                        arayData[0] = 201;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    // The status lists hold two entries, so only 0 and 1 are kept.
                    if (arayData[1] < cbUV.Items.Count)
                    {
                        cbUV.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbUV.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 6)
                {
                    if (arayData[0] < cbRoom.Items.Count)
                    {
                        cbRoom.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbRoom.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 7)
                {
                    if (arayData[0] < cbCard.Items.Count)
                    {
                        cbCard.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbCard.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 8)
                {
                    // For a byte the upper test always holds, so only 0 is replaced, with 1.
                    if (1 <= arayData[0] && arayData[0] <= 255)
                    {
                        txtInterval1.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtInterval1.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (1 <= arayData[1] && arayData[1] <= 255)
                    {
                        txtInterval2.Text = arayData[1].ToString();
                    }
                    else
                    {
                        txtInterval2.Text = "1";
                        arayData[1] = 1;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 9)
                {
                    if (1 <= arayData[0] && arayData[0] <= 48)
                    {
                        txtChannel.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtChannel.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    // 0 to 100 is the scroll bar's range. Setting Value also updates lbChannel3
                    // through SBChannel_ValueChanged, which returns before rebuilding because
                    // isLoad is set.
                    if (0 <= arayData[1] && arayData[1] <= 100)
                    {
                        SBChannel.Value = arayData[1];
                    }
                    else
                    {
                        SBChannel.Value = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 10)
                {
                    // Scene numbers 1 to 99 match txtScene's Tag; any other value becomes 1.
                    if (1 <= arayData[0] && arayData[0] <= 99)
                    {
                        txtScene.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtScene.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (arayData[1] < cbScene.Items.Count)
                    {
                        cbScene.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbScene.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 11)
                {
                    // Dry contact numbers 1 to 120 match txtDry's Tag; any other value becomes 1.
                    if (1 <= arayData[0] && arayData[0] <= 120)
                    {
                        txtDry.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtDry.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    if (arayData[1] < cbDry.Items.Count)
                    {
                        cbDry.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbDry.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 12)
                {
                    // Logic numbers 1 to 50 match txtLogic's Tag; any other value becomes 1.
                    if (1 <= arayData[0] && arayData[0] <= 50)
                    {
                        txtLogic.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtLogic.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                    // cbLogic's item count comes from CsConst.TrueAndFalse, so the accepted status
                    // range follows the length of that array.
                    if (arayData[1] < cbLogic.Items.Count)
                    {
                        cbLogic.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbLogic.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                    }
                }
            }
            catch
            {
            }
            // Outside the try, so an out-of-range bytLogicType or any other failure still clears
            // the flag. arayData is not rebuilt afterwards, so bytes the type does not use keep
            // what the host supplied.
            isLoad = false;
        }

        /// <summary>
        /// Runs when P4 is shown or hidden, but only showing has any effect.
        /// </summary>
        private void P4_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P4.Visible)
                {
                    // Ensures the list has a selection, even while loading, so ValueChange does
                    // not read index -1 for it. Outside loading, this assignment already fires
                    // numD1_ValueChanged, so the raise below can be a second one.
                    if (cbMode.SelectedIndex < 0) cbMode.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same pattern as P4_VisibleChanged, for the VIP list.
        /// </summary>
        private void P5_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P5.Visible)
                {
                    if (cbVIP.SelectedIndex < 0) cbVIP.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same pattern, for the universal switch status list. The switch number comes from txtUV's
        /// text, so empty text yields zeros through ValueChange's catch.
        /// </summary>
        private void P6_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P6.Visible)
                {
                    if (cbUV.SelectedIndex < 0) cbUV.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same pattern, for the room status list.
        /// </summary>
        private void P7_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P7.Visible)
                {
                    if (cbRoom.SelectedIndex < 0) cbRoom.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same pattern, for the card reader list.
        /// </summary>
        private void P8_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P8.Visible)
                {
                    if (cbCard.SelectedIndex < 0) cbCard.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same pattern, for the scene status list.
        /// </summary>
        private void P11_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P11.Visible)
                {
                    if (cbScene.SelectedIndex < 0) cbScene.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same pattern, for the dry contact status list.
        /// </summary>
        private void P12_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P12.Visible)
                {
                    if (cbDry.SelectedIndex < 0) cbDry.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        private void P13_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P13.Visible)
                {
                    // cbLogic leaves the Load handler with no selection, so this is where it first
                    // receives index 0.
                    if (cbLogic.SelectedIndex < 0) cbLogic.SelectedIndex = 0;
                    if (isLoad) return;
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// P2, P3, P9 and P10 have no list to default, so their handlers only rebuild and report
        /// when the panel is shown outside loading.
        /// </summary>
        private void P2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P2.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Time panel: the same rebuild and report on showing as the date panel.
        /// </summary>
        private void P3_VisibleChanged(object sender, EventArgs e)
        {
           
            try
            {
                if (P3.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Interval panel: both bytes come from text, so text that does not convert leaves zeros in
        /// arayData.
        /// </summary>
        private void P9_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P9.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Channel panel: the channel byte comes from txtChannel's text and the intensity byte from
        /// the scroll bar's current value.
        /// </summary>
        private void P10_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P10.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null) this.UserControlValueChanged(this, new EventArgs());
                }
            }
            catch
            {
            }
        }
    }
}
