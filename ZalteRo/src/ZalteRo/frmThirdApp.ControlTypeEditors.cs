/*
 * Sets up the editors laid over the current row of dgvListA when a row's target type or panel
 * control type is chosen. Each handler reads the row's parameter cells and cuts off any text from
 * the first '('. It then compares the combo text with type names read from the INI file, fills the
 * combo lists for that type and places one editor per parameter column through
 * RENVETOSysPF.addcontrols, writing "N/A" into columns the type does not use. Next it reselects
 * the old value if the new list still holds it, and calls each visible editor's change handler
 * directly. The target-type handler covers columns 3 to 7 and can put cbPanleControl in column 4,
 * whose own handler then rebuilds columns 5 and 6.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// Rebuilds the editors for columns 5 and 6 of the current row to match the panel control
        /// type in cbPanleControl, and writes that type into column 4. It is also called directly
        /// with null arguments from cbControlType_SelectedIndexChanged.
        /// </summary>
        private void cbPanleControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the four editors this handler can place are hidden, so cbPanleControl, which
            // sits in column 4, keeps its place. The Visible tests at the end rely on this reset,
            // so that they only pick up editors shown again during this call.
            cbbox2.Visible = false;
            cbbox3.Visible = false;            
            txtbox2.Visible = false;
            txtbox3.Visible = false;
            // CurrentRow must not be null, and cells 5 and 6 of the row must hold values, since
            // ToString is called on them directly.
            int num = dgvListA.CurrentRow.Index;
            string text = this.dgvListA[5, num].Value.ToString();
            string text2 = this.dgvListA[6, num].Value.ToString();
            // Any suffix from the first '(' is dropped, so a cell holding "3(Scene)" is handled as
            // "3". Values without '(' pass through unchanged.
            if (text.Contains('('))
                text = text.Split('(')[0].ToString();
            if (text2.Contains('('))
                text2 = text2.Split('(')[0].ToString();
            // Type names are read from the PanelControlType section at each comparison, so
            // matching follows the INI text rather than fixed strings. Type 00000 places no editor
            // and sets both parameter columns to "N/A".
            if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00000", ""))
            {
                dgvListA[5, num].Value = "N/A";
                dgvListA[6, num].Value = "N/A";
            }                                                              
            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00001", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00002", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00005", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00008", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
            {
                // The group 00001, 00002, 00005, 00007, 00008, 00012, 00013 and 00014 uses a combo
                // in column 5. The list is cleared first so items from the previous type do not
                // pile up.
                cbbox2.Items.Clear();
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "")) 
                {
                    // Keys are built by appending the loop index, so i from 0 to 4 reads "00050"
                    // through "00054", giving five items.
                    for (int i = 0; i < 5; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i, ""));
                }                
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", "")) 
                {
                    // i from 0 to 3 reads keys "00060" through "00063", giving four items.
                    for (int i = 0; i < 4; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i, ""));
                }
                else
                {
                    // All other types in this group share the two-item list from keys 00034 and
                    // 00035.
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                }
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);                
                // Only 00007, 00012, 00013 and 00014 take a second parameter. For these it is free
                // text in column 6, prefilled with the stripped old column 6 value. The rest mark
                // column 6 as unused.
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "")|| cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
                {
                    txtbox3.Text = text2;
                    RENVETOSysPF.addcontrols(6, num, txtbox3, dgvListA);
                }
                else
                {
                    dgvListA[6, num].Value = "N/A";
                }
            }
            
            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00003", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00004", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", ""))
            {                
                // The group 00003, 00004, 00015 and 00016 takes free text in column 5, prefilled
                // with the stripped old value. Only 00015 and 00016 also open column 6.
                txtbox2.Text = text;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA); 
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", ""))
                {
                    txtbox3.Text = text2;
                    RENVETOSysPF.addcontrols(6, num, txtbox3, dgvListA);
                }
                else
                {
                    dgvListA[6, num].Value = "N/A";
                }
            }
            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
            {
                // The group 00006, 00009, 00010, 00011, 00021 and 00022 uses combos in both
                // columns. Both lists are cleared before the chosen type adds its items.
                cbbox2.Items.Clear();
                cbbox3.Items.Clear();
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", ""))
                {                    
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    // For 00006, cbbox2 holds the 00041 item, then the 00048 text with 1 to 7
                    // appended, then 00049, which is nine items. cbbox3 holds two items.
                    for (int i = 1; i <= 7; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00048", "") + i);
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
                }                
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", ""))
                {
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    // For 00009 there are 1 + 56 + 1 = 58 items, the middle ones numbered from 1
                    // to 56.
                    for (int i = 1; i <= 56; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i);
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", ""))
                {
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    // For 00010 there are 1 + 60 numbered items, then four fixed ones, then 00049,
                    // which is 66 in all.
                    for (int i = 1; i <= 60; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i);
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99868", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99869", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99870", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99871", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", ""))
                {
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    // For 00011 the list stops after the 60 numbered items, with no 00049 entry,
                    // which is 61 items.
                    for (int i = 1; i <= 60; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i);
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", ""))
                {
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                    // For 00021, cbbox3 holds "1" to "8" followed by the 00049 item, which is nine
                    // entries.
                    for (int i = 1; i <= 8; i++)
                        cbbox3.Items.Add(i.ToString());
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
                {
                    // Keys "00070" to "00074" are read here, since the bound is inclusive, giving
                    // five items.
                    for (int i = 0; i <= 4; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i, ""));
                    for (int i = 1; i <= 8; i++)
                        cbbox3.Items.Add(i.ToString());
                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                }
                // Both combos are placed whichever subtype filled them.
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);
                RENVETOSysPF.addcontrols(6, num, cbbox3, dgvListA);
            }

            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
            {
                // Types 00017 to 00020 get a temperature list. The upper bounds are exclusive, so
                // it runs from 0C to 30C (31 items) and then from 32F to 86F (55 items). Column 6
                // is free text.
                cbbox2.Items.Clear();
                for(int i = 0; i < 31; i++)
                    cbbox2.Items.Add(i + "C");
                for (int i = 32; i < 87; i++)
                    cbbox2.Items.Add(i + "F");
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);

                txtbox3.Text = text2;
                RENVETOSysPF.addcontrols(6, num, txtbox3, dgvListA);
            }
            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00023", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00024", ""))
            {
                // Types 00023 and 00024 take free text in column 5 and the nine-item list ("1" to
                // "8" plus 00049) in column 6.
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00023", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00024", ""))
                {
                    txtbox2.Text = text;
                    RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
                }               
                cbbox3.Items.Clear();
                for (int i = 1; i <= 8; i++)
                    cbbox3.Items.Add(i.ToString());
                cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                RENVETOSysPF.addcontrols(6, num, cbbox3, dgvListA);
            }
            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027", "") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028", ""))
            {
                // Here the bounds are inclusive, giving 5C to 35C (31 items) and 41F to 95F (55
                // items). Column 6 gets the same nine-item list as above.
                cbbox2.Items.Clear();
                for (int i = 5; i <= 35; i++)
                    cbbox2.Items.Add(i + "C");
                for (int i = 41; i <= 95; i++)
                    cbbox2.Items.Add(i + "F");
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);

                cbbox3.Items.Clear();
                for (int i = 1; i <= 8; i++)
                    cbbox3.Items.Add(i.ToString());
                cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));                
                RENVETOSysPF.addcontrols(6, num, cbbox3, dgvListA);
            }
            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029", ""))
            {
                // Type 00029 places only a column 5 text box. Column 6 is neither given an editor
                // nor overwritten.
                txtbox2.Text = text;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
            }
            else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00030", ""))
            {
                // Type 00030 lists the 00041 item and then "1" to "32", which is 33 items. Column
                // 6 is left as it was.
                cbbox2.Items.Clear();
                cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                for (int i = 1; i <= 32; i++)
                    cbbox2.Items.Add(i.ToString());
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);
            }
            // Column 4 is written even when no branch matched. In that case only this write and
            // the checks below take effect.
            dgvListA[4, num].Value = cbPanleControl.Text;
            // The old stripped value is reselected if the new list holds it, otherwise the first
            // item is used. For example, "N/A" left by type 00000 is not in any list, so index 0
            // is chosen. The Count test keeps SelectedIndex = 0 from throwing on an empty list.
            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (!cbbox2.Items.Contains(text))
                    cbbox2.SelectedIndex = 0;
                else cbbox2.Text = text;
            }
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(text2))
                    cbbox3.SelectedIndex = 0;
                else cbbox3.Text = text2;
            }
            // Each visible editor's handler is called directly with null arguments, so it runs
            // once here whether or not the assignments above raised its event. Those handlers must
            // therefore accept a null sender.
            if (txtbox2.Visible)
                txtbox2_TextChanged(null, null);
            if (txtbox3.Visible)
                txtbox3_TextChanged(null, null);
            if (cbbox2.Visible)
                cbbox2_SelectedIndexChanged(null, null);
            if (cbbox3.Visible)
                cbbox3_SelectedIndexChanged(null, null);
            // The column 4 value and its column index go to ModifyMultilinesIfNeeds only while
            // this combo has focus. Calls made from other code while focus is elsewhere skip it.
            if (cbPanleControl.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[4, num].Value.ToString(), 4, dgvListA);
        }

        /// <summary>
        /// Rebuilds the editors for columns 4 to 7 of the current row to match the target type in
        /// cbControlType, and writes that type into column 3.
        /// </summary>
        private void cbControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every editor this handler can place is hidden, including cbPanleControl and
            // cbAudioControl, so the Visible tests at the end only see what this call shows again.
            cbPanleControl.Visible = false;
            cbAudioControl.Visible = false;
            cbbox1.Visible = false;
            cbbox2.Visible = false;
            cbbox3.Visible = false;
            cbbox4.Visible = false;
            txtbox1.Visible = false;
            txtbox2.Visible = false;
            txtbox3.Visible = false;
            txtbox4.Visible = false;
            txtSeries.Visible = false;
            uc1.Visible = false;
            uc2.Visible = false;
            ir.Visible = false;            
            // The same preconditions as in the panel handler apply: the current row must exist and
            // cells 4 to 7 must hold values.
            int num = dgvListA.CurrentRow.Index;
            string text = this.dgvListA[4, num].Value.ToString();
            string text2 = this.dgvListA[5, num].Value.ToString();
            string text3 = this.dgvListA[6, num].Value.ToString();
            string text4 = this.dgvListA[7, num].Value.ToString();                      
            // Each of the four values loses any suffix from its first '('. For example, "12(Zone)"
            // becomes "12".
            if (text.Contains('('))
                text = text.Split('(')[0].ToString();
            if (text2.Contains('('))
                text2 = text2.Split('(')[0].ToString();
            if (text3.Contains('('))
                text3 = text3.Split('(')[0].ToString();
            if (text4.Contains('('))
                text4 = text4.Split('(')[0].ToString();
            // Target type 00000 places no editor and sets all four parameter columns to "N/A".
            if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00000", ""))
            {
                dgvListA[4, num].Value = "N/A";
                dgvListA[5, num].Value = "N/A";
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001", "") || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00002", ""))
            {
                // Types 00001 and 00002 take two free-text parameters in columns 4 and 5.
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                txtbox2.Text = text2;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004", "") || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", "") || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012", ""))
            {
                // Types 00004, 00006 and 00012 take text in column 4 and a combo in column 5,
                // whose list depends on the type.
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                cbbox2.Items.Clear();
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004", ""))
                {
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));                    
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""))
                {
                    // For 00006 there are three fixed items followed by "0%" to "100%", which is 3
                    // + 101 = 104 items.
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
                    if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""))
                    {
                        for (int i = 0; i <= 100; i++)
                            cbbox2.Items.Add(i + "%");
                    }
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012", ""))
                {
                    // Keys "00080" to "00089" are read here, giving ten items.
                    for (int i = 0; i < 10; i++)
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0008" + i, ""));
                }
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))
            {
                // Type 00005 takes text in columns 4 and 5 and a txtSeries value in column 6.
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                txtbox2.Text = text2;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);

                // txtSeries needs "a:b" input. When both parts pass HDLPF.IsRightNumStringMode
                // with bounds 0 and 255, the value goes through HDLPF.GetTimeFromString. A value
                // with no colon, such as "12", becomes "0:0".
                if (text3.Contains (":") == false)
                    txtSeries.UserControlText = "0:0";
                else
                {
                    if (HDLPF.IsRightNumStringMode(text3.Split(':')[0].ToString(), 0, 255)
                        && HDLPF.IsRightNumStringMode(text3.Split(':')[1].ToString(), 0, 255))
                        txtSeries.UserControlText = HDLPF.GetTimeFromString(text3,':');
                    else
                        txtSeries.UserControlText = "0:0";
                }                                   
                RENVETOSysPF.addcontrols(6, num, txtSeries, dgvListA);
                dgvListA[7, num].Value = "N/A";
            }            
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00007", ""))
            {
                // Type 00007 uses a three-item combo in column 4 (keys 00041, 99862 and 99863) and
                // text in column 5.
                cbbox1.Items.Clear();
                cbbox1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                cbbox1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99862", ""));
                cbbox1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99863", ""));
                RENVETOSysPF.addcontrols(4, num, cbbox1, dgvListA);
                txtbox2.Text = text2;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }            
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00008", ""))
            {
                // Type 00008 puts cbPanleControl in column 4. Columns 5 and 6 are built by
                // cbPanleControl_SelectedIndexChanged, which this method calls near its end when
                // cbPanleControl is visible.
                RENVETOSysPF.addcontrols(4, num, cbPanleControl, dgvListA);
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00010", "") || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011", ""))
            {                
                // Types 00010 and 00011 place no editor in column 4. A fixed INI text is written
                // there instead.
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00010", ""))
                {
                    dgvListA[4, num].Value = CsConst.mstrINIDefault.IniReadValue("Public", "99919", "");
                    dgvListA[6, num].Value = "N/A";
                }                    
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011", ""))
                {
                    dgvListA[4, num].Value = CsConst.mstrINIDefault.IniReadValue("Public", "99920", "");

                    // The same "a:b" parsing as for type 00005 applies here, falling back to
                    // "0:0".
                    if (text3.Contains(":") == false)
                        txtSeries.UserControlText = "0:0";
                    else
                    {
                        if (HDLPF.IsRightNumStringMode(text3.Split(':')[0].ToString(), 0, 255)
                            && HDLPF.IsRightNumStringMode(text3.Split(':')[1].ToString(), 0, 255))
                            txtSeries.UserControlText = HDLPF.GetTimeFromString(text3, ':');
                        else
                            txtSeries.UserControlText = "0:0";
                    }
                    RENVETOSysPF.addcontrols(6, num, txtSeries, dgvListA);
                }
                // Both 00010 and 00011 then take text in column 5 and mark column 7 as unused.
                txtbox2.Text = text2;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00013", ""))
            {
                // Type 00013 puts cbAudioControl in column 4. Its handler is called near the end
                // of this method.
                RENVETOSysPF.addcontrols(4, num, cbAudioControl, dgvListA);
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00003", ""))
            {
                // Type 00003 takes text in column 4 and the two-item list from keys 00034 and
                // 00035 in column 5.
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                cbbox2.Items.Clear();
                cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00014", ""))
            {   
                // uc1 takes "a/b" input. Each half is passed through HDLPF.IsNumStringMode with
                // bounds 0 and 255 and the results are joined with '/'. A value with no '/'
                // becomes "0/0".
                if (text.Contains("/"))
                {
                    string text1 = text;
                    text = HDLPF.IsNumStringMode(text1.Split('/')[0].ToString(), 0, 255) + "/"
                        + HDLPF.IsNumStringMode(text1.Split('/')[1].ToString(), 0, 255);
                    uc1.Text = text;
                }
                else
                {
                    uc1.Text = "0/0";
                }                
                RENVETOSysPF.addcontrols(4, num, uc1, dgvListA);


                // The same "a/b" handling builds uc2 for column 5.
                if (text2.Contains("/"))
                {
                    string text1 = text2;
                    text2 = HDLPF.IsNumStringMode(text1.Split('/')[0].ToString(), 0, 255) + "/"
                        + HDLPF.IsNumStringMode(text1.Split('/')[1].ToString(), 0, 255);
                    uc2.Text = text2;
                }
                else
                {
                    uc2.Text = "0/0";
                }                
                RENVETOSysPF.addcontrols(5, num, uc2, dgvListA);
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }            
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00015", ""))
            {
                // Type 00015 takes text in column 4 and a three-item combo in column 5 (keys
                // 00041, 99821 and 99822).
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                cbbox2.Items.Clear();
                cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99821", ""));
                cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99822", ""));
                RENVETOSysPF.addcontrols(5, num, cbbox2, dgvListA);
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018", ""))
            {
                // Type 00018 takes text in columns 4 and 5. The ir editor in column 6 is filled
                // from HDLPF.IsNumStringMode on the old column 6 value with bounds 0 and 255.
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                txtbox2.Text = text2;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
                ir.Text = HDLPF.IsNumStringMode(text3, 0, 255);
                RENVETOSysPF.addcontrols(6, num, ir, dgvListA);
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019", ""))
            {
                // Type 00019 is the only type here that uses all four columns, each as free text.
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                txtbox2.Text = text2;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
                txtbox3.Text = text3;
                RENVETOSysPF.addcontrols(6, num, txtbox3, dgvListA);
                txtbox4.Text = text4;
                RENVETOSysPF.addcontrols(7, num, txtbox4, dgvListA);
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00020", ""))
            {
                // Type 00020 takes two text parameters and marks columns 6 and 7 as unused.
                txtbox1.Text = text;
                RENVETOSysPF.addcontrols(4, num, txtbox1, dgvListA);
                txtbox2.Text = text2;
                RENVETOSysPF.addcontrols(5, num, txtbox2, dgvListA);
                dgvListA[6, num].Value = "N/A";
                dgvListA[7, num].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021", ""))
            {                
                // Type 00021 places a two-item combo in column 4 and leaves columns 5 to 7 as they
                // were.
                cbbox1.Items.Clear();
                cbbox1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99642", ""));
                cbbox1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99643", ""));
                RENVETOSysPF.addcontrols(4, num, cbbox1, dgvListA);
            }
            // Column 3 is written even when no branch matched.
            dgvListA[3, num].Value = cbControlType.Text;
            // Each combo reselects its column's old stripped value if that value is still listed,
            // otherwise it takes index 0. The Count test guards against an empty list.
            if (cbbox1.Visible && cbbox1.Items.Count > 0)
            {
                if (!cbbox1.Items.Contains(text))
                    cbbox1.SelectedIndex = 0;
                else cbbox1.Text = text;
            }
            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (!cbbox2.Items.Contains(text2))
                    cbbox2.SelectedIndex = 0;
                else cbbox2.Text = text2;
            }
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(text3))
                    cbbox3.SelectedIndex = 0;
                else cbbox3.Text = text3;
            }
            if (cbbox4.Visible && cbbox4.Items.Count > 0)
            {
                if (!cbbox4.Items.Contains(text4))
                    cbbox4.SelectedIndex = 0;
                else cbbox4.Text = text4;
            }
            // cbPanleControl and cbAudioControl sit in column 4, so they are matched against the
            // stripped column 4 value.
            if (cbPanleControl.Visible && cbPanleControl.Items.Count > 0)
            {
                if (!cbPanleControl.Items.Contains(text))
                    cbPanleControl.SelectedIndex = 0;
                else cbPanleControl.Text = text;
            }
            if (cbAudioControl.Visible && cbAudioControl.Items.Count > 0)
            {
                if (!cbAudioControl.Items.Contains(text))
                    cbAudioControl.SelectedIndex = 0;
                else cbAudioControl.Text = text;
            }
            // Visible editors have their handlers called directly with null arguments, as in the
            // panel handler.
            if (txtbox1.Visible)
                txtbox1_TextChanged(null, null);
            if (txtbox2.Visible)
                txtbox2_TextChanged(null, null);
            if (txtbox3.Visible)
                txtbox3_TextChanged(null, null);
            if (txtbox4.Visible)
                txtbox4_TextChanged(null, null);
            if (txtSeries.Visible)
                txtSeries_TextChanged(null, null);
            if (cbbox1.Visible)
                cbbox1_SelectedIndexChanged(null, null);
            if (cbbox2.Visible)
                cbbox2_SelectedIndexChanged(null, null);
            if (cbbox3.Visible)
                cbbox3_SelectedIndexChanged(null, null);
            if (cbbox4.Visible)
                cbbox4_SelectedIndexChanged(null, null);
            // This call comes after the cbbox2 and cbbox3 handlers. It then hides and rebuilds
            // cbbox2, cbbox3, txtbox2 and txtbox3 for columns 5 and 6 according to the panel type
            // just restored.
            if (cbPanleControl.Visible)
                cbPanleControl_SelectedIndexChanged(null, null);
            if (cbAudioControl.Visible)
                cbAudioControl_SelectedIndexChanged(null, null);
            if (uc1.Visible)
                uc1_UserControlValueChanged(null, null);
            if (uc2.Visible)
                uc2_UserControlValueChanged(null, null);			
            // Column 3 is passed on only while cbControlType has focus, so calls from other code
            // while focus is elsewhere skip it.
            if (cbControlType.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[3, num].Value.ToString(), 3, dgvListA);
        }        
        /// <summary>
        /// Shows or hides every editor in one call. This includes txtSub, txtDev, cbControlType and
        /// cbLightIconBox, which the two handlers above never change.
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            txtSub.Visible = TF;
            txtDev.Visible = TF;
            cbControlType.Visible = TF;
            cbbox1.Visible = TF;
            cbbox2.Visible = TF;
            cbbox3.Visible = TF;
            cbbox4.Visible = TF;
            txtbox1.Visible = TF;
            txtbox2.Visible = TF;
            txtbox3.Visible = TF;
            txtbox4.Visible = TF;
            txtSeries.Visible = TF;
            cbPanleControl.Visible = TF;
            cbAudioControl.Visible = TF;
            uc1.Visible = TF;
            uc2.Visible = TF;
            ir.Visible = TF;
            cbLightIconBox.Visible = TF;            
        }
    }
}
