/*
 * Event handlers that keep the grid dgvListA in step with the editor controls beside it. Each
 * handler runs when one editor's text or selection changes, takes the index of the grid's current
 * row, and writes the edited value into a fixed column of that row: 1 for txtSub, 2 for txtDev, 4
 * for txtbox1 and uc1, 5 for txtbox2 and uc2, 6 for txtbox3, txtSeries and cbbox3, and 7 for
 * cbbox4. Numeric text first goes through HDLPF.IsNumStringMode with a lower and upper bound
 * chosen from the target type in cbControlType, and that result is written back into the editor
 * before the cell is set. Many cell values get a "(...)" suffix whose text is read from the INI
 * table in CsConst.mstrINIDefault. When the editor has focus, the cell text and its column index
 * are passed to RENVETOSysPF.ModifyMultilinesIfNeeds so the other selected rows can take the same
 * value; all handlers except txtDev's and txtSub's also require the grid to report selected rows
 * first.
 */
using ValdaRix;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmThirdApp : System.Windows.Forms.Form
    {


        #region Device Parameter Setting_S

      

        /// <summary>
        /// Copies uc2's text into column 5 of the current row, but only while uc2 is shown. The
        /// cell receives the bare text, while the string passed to ModifyMultilinesIfNeeds carries
        /// a "(...)" suffix built from INI key 99820, so the current row and the string handed on
        /// for other rows can differ in form.
        /// </summary>
        private void uc2_UserControlValueChanged(object sender, UnivasalControl.TextChangeEventArgs e)
        {
            // A null current row or a negative index means no row is current. Both guards return
            // before any cell is read or written.
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            // With no rows there is no cell to write, so the handler stops here as well.
            if (!(dgvListA.RowCount > 0)) return;
            
            // The current row index is read once and used for every cell read and write below, so
            // all edits in one call go to the row that was current when the event fired.
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;

            //获取目前正在设置文本框的内容;
            string strValue = uc2.Text;

            //给当前在线设备下的‘对应组态设备’赋予同步数值;
            //动作组号;
            if (uc2.Visible == true)
            {
                // If uc2 is hidden, nothing below runs and the grid is left untouched by its text
                // changes.
                dgvListA[5, intCurrentSelectCount].Value = strValue;

                //让编辑框内容在多选时，同步操作;
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
                {
                    // With no selected rows only the current row's cell has been changed.
                    return;
                }
                else
                {
                    // For a cell holding 3 this builds "3(" + the INI text for key 99820 + ")".
                    string strTemp = dgvListA[5, intCurrentSelectCount].Value.ToString() + "("
                        + CsConst.mstrINIDefault.IniReadValue("public", "99820", "") + ")";
                    if (strTemp == null) strTemp = "N/A";


                    // Only typing in one of uc2's two inner boxes spreads the value; text set
                    // while neither inner box has focus changes only the current row.
                    if (uc2.txt1.Focused || uc2.txt2.Focused)
                        RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 5, this.dgvListA);
                }
            }
        }

        /// <summary>
        /// Same flow as uc2's handler but for column 4, and neither the cell nor the string handed
        /// to ModifyMultilinesIfNeeds gets a suffix.
        /// </summary>
        private void uc1_UserControlValueChanged(object sender, UnivasalControl.TextChangeEventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;
           
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;

            //获取目前正在设置文本框的内容;
            string strValue = uc1.Text;
            //给当前在线设备下的‘对应组态设备’赋予同步数值;
            //区域号;
            if (uc1.Visible == true)
            {
                // Column 4 is written only while uc1 is visible; a hidden uc1 leaves the row as it
                // was.
                dgvListA[4, intCurrentSelectCount].Value = strValue;

                //让编辑框内容在多选时，同步操作;
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
                {
                    return;
                }
                else
                {
                    string strTemp = dgvListA[4, intCurrentSelectCount].Value.ToString();
                    if (strTemp == null) strTemp = "N/A";


                    // Propagation depends on focus in uc1's inner boxes, not on uc1 itself.
                    if (uc1.txt1.Focused || uc1.txt2.Focused) 
                        RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 4, this.dgvListA);
                }
            }
        }

        /// <summary>
        /// Range-checks txtbox3 and writes it with a suffix into column 6. Four independent steps
        /// run in order: target type, audio control, panel control, then multi-row sync. Because
        /// the first three are separate if statements, when more than one matches, the last one to
        /// write column 6 decides the stored value.
        /// </summary>
        private void txtbox3_TextChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;
           
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;
            //获取目前正在设置文本框的内容;
            string strValue = this.txtbox3.Text;

            // A "(...)" tail is dropped before the range check, so "128(x)" becomes "128".
            if (strValue.Contains("("))
                strValue = strValue.Split('(')[0].ToString();


            // cbControlType's text is compared with names read from the INI TargetType section, so
            // which branch runs depends on the INI contents rather than on fixed strings.
            if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018", ""))
            {
                // For this type only cbbox1 index 2 writes a value, in the range 0 to 255; any
                // other index leaves column 6 unchanged.
                if (this.cbbox1.SelectedIndex == 2)//调光
                {
                    // Assigning Text inside its own TextChanged handler re-enters this handler
                    // whenever the new string differs from the old one.
                    this.txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    this.dgvListA[6, intCurrentSelectCount].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99819", "") + ")";
                    // Setting Text moves the caret to the start, so it is put back at the end to
                    // let typing carry on.
                    this.txtbox3.SelectionStart = this.txtbox3.Text.Length;

                }
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019", ""))
            {
                // This type needs no sub-selection and takes 0 to 100.
                this.txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0, 100);
                this.dgvListA[6, intCurrentSelectCount].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00011", "") + ")";
                this.txtbox3.SelectionStart = this.txtbox3.Text.Length;
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021", ""))
            { //空调系统
                this.txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0, 100);
                dgvListA[6, intCurrentSelectCount].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99639", "") + ")";
                this.txtbox3.SelectionStart = this.txtbox3.Text.Length;
            }

            // The audio checks run even after a target-type block has written column 6, and they
            // use the original stripped strValue rather than the text that block produced.
            if (cbAudioControl.Visible == true)
            {
                if (this.cbAudioControl.SelectedIndex == 2)//音量调节
                {
                    // Requiring at least six items makes sure that index 5, tested below, is an
                    // existing entry.
                    if ((this.cbbox2.Visible == true) && (this.cbbox2.Items.Count >= 6))//音量步进调节;音量区域调节;
                    {
                        if (txtbox3.Text.Length > 0)
                        {
                            // Index 2 allows 1 to 255 and index 5 allows 1 to 50; any other index
                            // writes nothing and only moves the caret.
                            if (this.cbbox2.SelectedIndex == 2)
                            {
                                this.txtbox3.Text = HDLPF.IsNumStringMode(strValue, 1, 255);
                                dgvListA[6, intCurrentSelectCount].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00046", "") + ")";

                            }
                            else if (this.cbbox2.SelectedIndex == 5)
                            {
                                this.txtbox3.Text = HDLPF.IsNumStringMode(strValue, 1, 50);
                                dgvListA[6, intCurrentSelectCount].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99873", "") + ")";

                            }
                            this.txtbox3.SelectionStart = this.txtbox3.Text.Length;
                        }
                    }
                }
                else if (this.cbAudioControl.SelectedIndex >= 5)//回到顶端/启动
                {
                    // An empty box skips the range call and the cell write, so clearing txtbox3
                    // does not change column 6 here.
                    if (txtbox3.Text.Length > 0)
                    {
                        this.txtbox3.Text = HDLPF.IsNumStringMode(strValue, 1, 999);
                        dgvListA[6, intCurrentSelectCount].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00043", "") + ")";
                        this.txtbox3.SelectionStart = this.txtbox3.Text.Length;
                    }
                }
            }

            // The ten listed panel control names (keys 00007 and 00012 to 00020) all use range 0
            // to 255 and suffix key 99518.
            if (cbPanleControl.Visible == true)
            {
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "")
                     || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
                {
                    if (txtbox3.Text.Length > 0)
                    {
                        this.txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                        dgvListA[6, intCurrentSelectCount].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99518", "") + ")";
                        this.txtbox3.SelectionStart = this.txtbox3.Text.Length;
                    }
                }
            }


            //让编辑框内容在多选时，同步操作;
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
            {
                return;
            }
            else
            {
                // This reads the cell as left by whichever block above wrote last, or its earlier
                // value if no block matched.
                string strTemp = dgvListA[6, intCurrentSelectCount].Value.ToString();
                if (strTemp == null) strTemp = "N/A";


                // Only typing in txtbox3 itself spreads the value to other selected rows.
                if (txtbox3.Focused) 
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 6, this.dgvListA);
            }
        }

        /// <summary>
        /// Converts the number in txtSeries to a time string with ":" as separator and writes it,
        /// with suffix key 99861, into column 6.
        /// </summary>
        private void txtSeries_TextChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;
            
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;
            //获取目前正在设置文本框的内容;
            string strValue = HDLPF.GetStringFromTime(Convert.ToInt32(this.txtSeries.UserControlText), ":");

            // The conversion above runs before this visibility check. Convert.ToInt32 throws
            // FormatException on text that does not parse as an integer, so UserControlText must
            // parse even while txtSeries is hidden.
            if (txtSeries.Visible == true)
            {
                dgvListA[6, intCurrentSelectCount].Value = strValue + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861", "") + ")";


                //让编辑框内容在多选时，同步操作;
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
                {
                    return;
                }
                else
                {
                    string strTemp = dgvListA[6, intCurrentSelectCount].Value.ToString();
                    if (strTemp == null) strTemp = "N/A";


                    // Propagation happens only while txtSeries.minute or txtSeries.sencond has
                    // focus.
                    if (txtSeries.minute.Focused || txtSeries.sencond.Focused) 
                        RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 6, this.dgvListA); 
                }
            }
        }

        /// <summary>
        /// Range-checks txtbox2 by target type and writes it into column 5. All type branches sit
        /// inside one length check, so an empty box writes nothing, yet the existing column 5 value
        /// is still handed to ModifyMultilinesIfNeeds when txtbox2 has focus.
        /// </summary>
        private void txtbox2_TextChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;
            
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;
            //获取目前正在设置文本框的内容;
            string strValue = this.txtbox2.Text;

            //去掉字款类型前面备用注释信息;
            if (strValue.Contains("("))
                strValue = strValue.Split('(')[0].ToString();

            //限定长度;
            if (txtbox2.Text.Length > 0)
            {
                // Types 00001, 00010 and 00020 share the range 0 to 255 and suffix key 99841.
                if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001", "")
                    || this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00010", "")
                    || this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00020", ""))
                {
                    this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99841", "") + ")";
                }

                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00002", ""))//dimming
                {
                    // This type caps at 99 instead of 255.
                    this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 0, 99);

                    dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99842", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", "") //Curtain
                    || this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011", ""))//Blind Setup
                {
                    // The two types 00005 and 00011 share the range 0 to 100 and the same suffix
                    // key 00011.
                    this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 0, 100);
                    dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00011", "") + ")";
                }

                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00007", ""))//HVAC System
                {
                    // This type starts at 1, unlike the 0-based ranges above.
                    this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 1, 99);
                    dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99864", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00008", ""))//Panel System
                {
                    // Panel sub-types split further by cbPanleControl; a panel name that is not
                    // listed here writes nothing to column 5.
                    if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00003", "")
                        || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00004", ""))
                    {
                        this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 0, 100);
                        dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")";
                    }
                    else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "")
                        || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", "")
                        || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00023", "")
                        || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00024", ""))
                    {
                        // These four panel sub-types store the bare number with no suffix.
                        this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 1, 255);
                        dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text;
                    }
                    else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029", ""))
                    {
                        this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                        dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99823", "") + ")";
                    }

                }


                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00013", ""))//Sound System
                {
                    // For this type only cbAudioControl index 5 writes column 5.
                    if (this.cbAudioControl.SelectedIndex == 5)
                    {
                        this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                        dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00046", "") + ")";
                    }
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018", ""))//DIM System
                {

                    this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99834", "") + ")";

                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019", ""))
                {
                    // This type allows only 1 to 4.
                    this.txtbox2.Text = HDLPF.IsNumStringMode(strValue, 1, 4);
                    dgvListA[5, intCurrentSelectCount].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99645", "") + ")";
                }



                // Runs for every non-empty text, including types that matched no branch, so the
                // caret is always reset after any reassignment of Text.
                this.txtbox2.SelectionStart = this.txtbox2.Text.Length;
            }

            //让编辑框内容在多选时，同步操作;
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
            {
                return;
            }
            else
            {
                string strTemp = dgvListA[5, intCurrentSelectCount].Value.ToString();
                if (strTemp == null) strTemp = "N/A";


                if (txtbox2.Focused) 
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 5, this.dgvListA);
            }
        }

        /// <summary>
        /// Column 4 counterpart of txtbox2's handler. The lower bound is 0 or 1, and the upper
        /// bound depends on the target type: 7 for 00015, 8 for 00012, 240 for 00005, and 255 for
        /// the rest.
        /// </summary>
        private void txtbox1_TextChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;

            //获取目前正在设置文本框的内容;
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;
            string strValue = this.txtbox1.Text;

            //去掉字款类型前面备用注释信息;
            if (strValue.Contains("("))
                strValue = strValue.Split('(')[0].ToString();

            //限定长度;
            if (txtbox1.Text.Length > 0)
            {
                // Types 00001, 00002 and 00020 share the range 0 to 255 with suffix key 99840.
                if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001", "")
                    || this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00002", "")
                    || this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00020", ""))
                {
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00003", ""))//Switch
                {
                    // Types 00003 and 00004 use the same suffix key 99843 but differ in the lower
                    // bound, 0 here and 1 below.
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99843", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004", ""))//Dimming
                {
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 1, 255);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99843", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))//Curtain
                {
                    // This type caps at 240 rather than 255.
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 1, 240);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""))//relay
                {
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 1, 255);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99844", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012", ""))//HVAC
                {
                    // This type allows only 1 to 8.
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 1, 8);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00015", ""))//7寸Panel
                {

                    // This type allows only 1 to 7.
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 1, 7);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019", ""))
                {
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99646", "") + ")";
                }
                else if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018", "")) //DIM
                {
                    this.txtbox1.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    dgvListA[4, intCurrentSelectCount].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99921", "") + ")";
                }

                // An unmatched type still reaches this line, so the caret moves even when no cell
                // was written.
                this.txtbox1.SelectionStart = this.txtbox1.Text.Length;
            }

            //让编辑框内容在多选时，同步操作;
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
            {
                return;
            }
            else
            {
                string strTemp = dgvListA[4, intCurrentSelectCount].Value.ToString();
                if (strTemp == null) strTemp = "N/A";

                
                if (txtbox1.Focused) 
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 4, this.dgvListA);
            }
        }


        /// <summary>
        /// Writes the device number to column 2 as bare text within 0 to 254. An empty box skips
        /// both the write and the propagation. When the box is not empty, the value is propagated
        /// whenever txtDev has focus, with no check on SelectedRows.
        /// </summary>
        private void txtDev_TextChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;

            //获取目前正在设置文本框的内容;
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;

            if (this.txtDev.Text.Length > 0)
            {
                // The caret is reset right after Text is reassigned, before the grid write, so it
                // does not stay at the start.
                this.txtDev.Text = HDLPF.IsNumStringMode(this.txtDev.Text, 0, 254);
                this.txtDev.SelectionStart = this.txtDev.Text.Length;
                dgvListA[2, intCurrentSelectCount].Value = this.txtDev.Text;//Device
                // The string passed on is read back from the cell, which at this point holds the
                // same text as txtDev.
                if (txtDev.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvListA[2, intCurrentSelectCount].Value.ToString(), 2, this.dgvListA);
            }
        }

        /// <summary>
        /// Same flow as txtDev's handler, for the subnet in column 1, with the range 0 to 254 and
        /// no suffix.
        /// </summary>
        private void txtSub_TextChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;

            //获取目前正在设置文本框的内容;
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;

            if (this.txtSub.Text.Length > 0)
            {
                // Reassigning Text re-enters this handler whenever the returned string differs
                // from what was typed.
                this.txtSub.Text = HDLPF.IsNumStringMode(txtSub.Text, 0, 254);
                this.txtSub.SelectionStart = this.txtSub.Text.Length;
                dgvListA[1, intCurrentSelectCount].Value = this.txtSub.Text;//Subnet
                if (txtSub.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvListA[1, intCurrentSelectCount].Value.ToString(), 1, this.dgvListA);
            }
        }

        /// <summary>
        /// Writes cbbox4's text to column 7 only for the two target types 00005 and 00011. For any
        /// other type, column 7 keeps its value, and that unchanged value is still propagated when
        /// cbbox4 has focus.
        /// </summary>
        private void cbbox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;
            
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;
            string strValue = dgvListA[7, intCurrentSelectCount].Value.ToString();

            if (strValue.Contains("("))
                strValue = strValue.Split('(')[0].ToString();

            //窗帘部分
            if (this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", "")
                || this.cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011", ""))
            {
                {
                    dgvListA[7, intCurrentSelectCount].Value = this.cbbox4.Text;
                }
            }
            //让编辑框内容在多选时，同步操作;
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
            {
                return;
            }
            else
            {
                // This holds cbbox4's text only if the type check above matched; otherwise it is
                // the cell's earlier value.
                string strTemp = dgvListA[7, intCurrentSelectCount].Value.ToString();
                if (strTemp == null) strTemp = "N/A";

                
                if (cbbox4.Focused) 
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 7, this.dgvListA);
            }
        }

        /// <summary>
        /// Writes cbbox3's selection to column 6. Only when cbPanleControl is visible and shows
        /// sub-type 00022 or one of 00025 to 00028 does the index matter; in every other state the
        /// bare text is stored.
        /// </summary>
        private void cbbox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0) return;
            if (!(dgvListA.RowCount > 0)) return;
            
            int intCurrentSelectCount = this.dgvListA.CurrentRow.Index;
            string strValue = dgvListA[6, intCurrentSelectCount].Value.ToString();

            if (strValue.Contains("("))
                strValue = strValue.Split('(')[0].ToString();

            //panel控制部分
            //动作组控制(模式选择)
            if (this.cbPanleControl.Visible == true && this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
            {
                // Under sub-type 00022, index 3 stores cbbox3.Text + "(" + the INI text for key
                // 99912 + ")", while index 8 stores cbbox3.Text alone.
                if (this.cbbox3.SelectedIndex == 8)
                    dgvListA[6, intCurrentSelectCount].Value = this.cbbox3.Text;
                else
                    dgvListA[6, intCurrentSelectCount].Value = this.cbbox3.Text.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
            }
            //{单工DO控制(状态取反) ;单工DO控制(打开);单工DO控制(关闭);单工DO控制(状态查询)}
            else if (this.cbPanleControl.Visible == true && (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025", "")
                || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026", "")
                || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027", "")
                || this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028", "")))
            {
                // The four sub-types 00025 to 00028 follow the same index-8 rule and suffix key
                // 99912 as 00022.
                if (this.cbbox3.SelectedIndex == 8)
                    dgvListA[6, intCurrentSelectCount].Value = this.cbbox3.Text;
                else
                    dgvListA[6, intCurrentSelectCount].Value = this.cbbox3.Text.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
            }
            else
                dgvListA[6, intCurrentSelectCount].Value = this.cbbox3.Text;
            //让编辑框内容在多选时，同步操作;
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
            {
                return;
            }
            else
            {
                // Column 6 was written on every path above, so this is always cbbox3's text, with
                // or without the suffix.
                string strTemp = dgvListA[6, intCurrentSelectCount].Value.ToString();
                if (strTemp == null) strTemp = "N/A";

                
                // Only a selection made while cbbox3 has focus spreads to the other selected rows.
                if (cbbox3.Focused) 
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strTemp, 6, this.dgvListA);
            }
        }
        #endregion    
    }
}
