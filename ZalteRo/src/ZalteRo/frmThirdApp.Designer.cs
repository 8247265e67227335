using System;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class frmThirdApp
    {
        private void cbbox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0)
            {
                return;
            }

            if (!dgvListA.RowCount.Equals(0))
            {
                txtbox3.Visible = false;
                cbbox3.Visible = false;
                int iIndex = dgvListA.CurrentRow.Index;
                string strValuecb2_2 = dgvListA[5, iIndex].Value.ToString();
                if (strValuecb2_2.Contains("("))
                    strValuecb2_2 = strValuecb2_2.Split('(')[0].ToString();
                string strValuecb3_2 = dgvListA[6, iIndex].Value.ToString();
                if (strValuecb3_2.Contains("("))
                    strValuecb3_2 = strValuecb3_2.Split('(')[0].ToString();

                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004", "")
                    || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""))
                {
                    if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""))//实体键
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                        if (cbbox2.SelectedIndex > 2)
                        {
                            txtbox1.Text = "17";
                            txtbox1_TextChanged(null, null);
                        }
                    }
                    else  //扩展面板
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    }
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00008", ""))//虚拟继电器选项
                {
                    if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00001", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00002", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00005", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00008", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", ""))
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99874", "") + ")";
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99876", "") + ")";
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))//IR_Standard
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99875", "") + ")";
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", ""))
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text;
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028", ""))
                    {
                        cbbox3.Visible = true;
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99874", "") + ")";
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029", ""))
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text;
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00030", ""))
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99846", "") + ")";
                    }

                    if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
                    {
                        txtbox3.Visible = true;
                    }
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012", ""))//协议转换
                {
                    dgvListA[5, iIndex].Value = cbbox2.Text;
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00013", ""))
                {
                    if (cbAudioControl.SelectedIndex == 0 || cbAudioControl.SelectedIndex == 1
                        || cbAudioControl.SelectedIndex == 2 || cbAudioControl.SelectedIndex == 3
                        || cbAudioControl.SelectedIndex == 4 || cbAudioControl.SelectedIndex == 6
                        || cbAudioControl.SelectedIndex == 7)
                    {
                        dgvListA[5, iIndex].Value = cbbox2.Text;
                    }
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00003", ""))//额温枪
                {
                    dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00015", ""))//插座转换
                {
                    dgvListA[5, iIndex].Value = cbbox2.Text;
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021", ""))
                {
                    dgvListA[5, iIndex].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99641", "") + ")";
                    txtbox3.Visible = true;
                }

                if (cbAudioControl.Visible)
                {
                    #region audio
                    if (cbAudioControl.SelectedIndex == 2)//LCD设备的情况下
                    {
                        if (cbbox2.Visible)
                        {
                            if (cbbox2.Items.Count >= 6)
                            {
                                #region 6
                                if (cbbox2.SelectedIndex == 2 || cbbox2.SelectedIndex == 5)
                                {
                                    txtbox3.Text = strValuecb3_2;
                                    RENVETOSysPF.addcontrols(6, iIndex, txtbox3, dgvListA);
                                }
                                else
                                {
                                    dgvListA[6, iIndex].Value = "N/A";
                                }
                                #endregion
                            }
                        }
                    }
                    else if (cbAudioControl.SelectedIndex == 4)//播放器
                    {
                        #region areacontrols
                        if (cbbox2.Visible)
                        {
                            if (cbbox2.Items.Count > 0)
                            {
                                #region  area
                                if (cbbox2.SelectedIndex == 0)
                                {
                                    cbbox3.Items.Clear();
                                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00044", ""));
                                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00045", ""));
                                    for (int i = 0; i < 80; i++)
                                    {
                                        cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99872", "") + ":" + i);
                                    }
                                }
                                else
                                {
                                    cbbox3.Items.Clear();
                                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00044", ""));
                                    cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00045", ""));
                                }
                                RENVETOSysPF.addcontrols(6, iIndex, cbbox3, dgvListA);
                                #endregion
                            }
                        }
                        #endregion
                    }
                    else if (cbAudioControl.SelectedIndex == 6 || cbAudioControl.SelectedIndex == 7)
                    {
                        txtbox3.Visible = true;
                    }
                    #endregion
                }
                else if (cbPanleControl.Visible)
                {
                    if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", "")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
                    {
                        cbbox3.Visible = true;
                    }
                }


                if (cbbox3.Visible && cbbox3.Items.Count > 0)
                {
                    if (cbbox3.Items.Contains(strValuecb3_2))
                        cbbox3.Text = strValuecb3_2;
                    else
                        cbbox3.SelectedIndex = 0;
                }


                if (txtbox3.Visible)
                    txtbox3_TextChanged(null, null);
                if (cbbox3.Visible)
                    cbbox3_SelectedIndexChanged(null, null);
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
                {
                    return;
                }
                string strlon = dgvListA[5, iIndex].Value.ToString();
                if (strlon == null)
                    strlon = "N/A";
                if (cbbox2.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strlon, 5, dgvListA);
            }
        }

        private void cbbox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ir.Visible = false;
            cbbox2.Visible = false;
            txtbox3.Visible = false;
            txtbox4.Visible = false;
            if (dgvListA.CurrentRow == null || dgvListA.CurrentRow.Index < 0)
            {
                return;
            }
            if (!dgvListA.RowCount.Equals(0))
            {
                int iIndex = dgvListA.CurrentRow.Index;
                string strValuecb1_1 = dgvListA[4, iIndex].Value.ToString();
                string strValuecb2_1 = dgvListA[5, iIndex].Value.ToString();
                string strValuecb3_1 = dgvListA[6, iIndex].Value.ToString();
                string strValuecb4_1 = dgvListA[7, iIndex].Value.ToString();
                if (strValuecb1_1.Contains("("))
                    strValuecb1_1 = strValuecb1_1.Split('(')[0].ToString();
                if (strValuecb2_1.Contains("("))
                    strValuecb2_1 = strValuecb2_1.Split('(')[0].ToString();
                if (strValuecb3_1.Contains("("))
                    strValuecb3_1 = strValuecb3_1.Split('(')[0].ToString();
                if (strValuecb4_1.Contains("("))
                    strValuecb4_1 = strValuecb4_1.Split('(')[0].ToString();
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00007", "")
                    )
                {
                    dgvListA[4, iIndex].Value = cbbox1.Text;
                    txtbox2.Text = strValuecb2_1;
                    RENVETOSysPF.addcontrols(5, iIndex, txtbox2, dgvListA);
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021", ""))
                {
                    //0x5A协议
                    dgvListA[4, iIndex].Value = cbbox1.Text;
                    if (cbbox1.SelectedIndex == 0)//有线
                    {
                        cbbox2.Items.Clear();
                        for (int i = 1; i <= 32; i++)
                        {
                            cbbox2.Items.Add(i.ToString());
                        }
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99638", ""));
                        RENVETOSysPF.addcontrols(5, iIndex, cbbox2, dgvListA);
                        txtbox3.Text = strValuecb3_1;
                        RENVETOSysPF.addcontrols(6, iIndex, txtbox3, dgvListA);
                        txtbox4.Text = strValuecb4_1;
                        RENVETOSysPF.addcontrols(7, iIndex, txtbox4, dgvListA);
                    }
                    else
                    {
                        dgvListA[5, iIndex].Value = "N/A";
                        dgvListA[6, iIndex].Value = "N/A";
                        dgvListA[7, iIndex].Value = "N/A";
                    }
                }
                if (cbbox2.Visible && cbbox2.Items.Count > 0)
                {
                    if (cbbox2.Items.Contains(strValuecb2_1))
                        cbbox2.Text = strValuecb2_1;
                    else
                        cbbox2.SelectedIndex = 0;
                }


                if (cbbox2.Visible)
                    cbbox2_SelectedIndexChanged(null, null);
                if (ir.Visible)
                    ir_UserControlValueChanged(null, null);
                if (txtbox3.Visible)
                    txtbox3_TextChanged(null, null);
                if (txtbox4.Visible)
                    txtbox4_TextChanged(null, null);
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0)
                {
                    return;
                }
                string strlon = dgvListA[4, iIndex].Value.ToString();
                if (strlon == null)
                    strlon = "N/A";
                if (cbbox1.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strlon, 4, dgvListA);
            }
        }

        private void cbAudioControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbox2.Visible = false;
            cbbox3.Visible = false;
            txtbox2.Visible = false;
            txtbox3.Visible = false;
            int iIndex = dgvListA.CurrentRow.Index;
            string strValuecb2_2 = dgvListA[5, iIndex].Value.ToString();
            string strValuecb3_2 = dgvListA[6, iIndex].Value.ToString();
            if (strValuecb2_2.Contains("("))
                strValuecb2_2 = strValuecb2_2.Split('(')[0].ToString();
            if (strValuecb3_2.Contains("("))
                strValuecb3_2 = strValuecb3_2.Split('(')[0].ToString();

            if (cbAudioControl.SelectedIndex == 0 || cbAudioControl.SelectedIndex == 1 || cbAudioControl.SelectedIndex == 2
                || cbAudioControl.SelectedIndex == 3 || cbAudioControl.SelectedIndex == 4)
            {
                cbbox2.Items.Clear();
                if (cbAudioControl.SelectedIndex == 0)//DMX512
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0010" + i.ToString(), ""));
                    }
                    dgvListA[6, iIndex].Value = "N/A";
                }
                else if (cbAudioControl.SelectedIndex == 1)//背景音乐器
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0011" + i.ToString(), ""));
                    }
                    dgvListA[6, iIndex].Value = "N/A";
                }
                else if (cbAudioControl.SelectedIndex == 2)//LCD设备
                {
                    for (int i = 1; i <= 6; i++)
                    {
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0012" + i.ToString(), ""));
                    }
                }
                else if (cbAudioControl.SelectedIndex == 3)//电影机
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0013" + i.ToString(), ""));
                    }
                    dgvListA[6, iIndex].Value = "N/A";
                }
                else if (cbAudioControl.SelectedIndex == 4)//播放器
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0014" + i.ToString(), ""));
                    }
                    dgvListA[6, iIndex].Value = "N/A";
                }
                RENVETOSysPF.addcontrols(5, iIndex, cbbox2, dgvListA);
            }
            else if (cbAudioControl.SelectedIndex == 5)//透传
            {
                txtbox2.Text = strValuecb2_2;
                RENVETOSysPF.addcontrols(5, iIndex, txtbox2, dgvListA);
                txtbox3.Text = strValuecb3_2;
                RENVETOSysPF.addcontrols(6, iIndex, txtbox3, dgvListA);
            }
            else if (cbAudioControl.SelectedIndex == 6 || cbAudioControl.SelectedIndex == 7)
            {
                cbbox2.Items.Clear();
                cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00047", ""));
                for (int i = 1; i <= 48; i++)
                {
                    cbbox2.Items.Add("SD:" + i);
                }
                for (int i = 1; i <= 48; i++)
                {
                    cbbox2.Items.Add("FTP:" + i);
                }
                RENVETOSysPF.addcontrols(5, iIndex, cbbox2, dgvListA);
                txtbox3.Text = strValuecb3_2;
                RENVETOSysPF.addcontrols(6, iIndex, txtbox3, dgvListA);
            }
            dgvListA[4, iIndex].Value = cbAudioControl.Text;
            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (cbbox2.Items.Contains(strValuecb2_2))
                    cbbox2.Text = strValuecb2_2;
                else
                    cbbox2.SelectedIndex = 0;
            }
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (cbbox3.Items.Contains(strValuecb3_2))
                    cbbox3.Text = strValuecb3_2;
                else
                    cbbox3.SelectedIndex = 0;
            }
            if (txtbox2.Visible)
                txtbox2_TextChanged(null, null);
            if (txtbox3.Visible)
                txtbox3_TextChanged(null, null);
            if (cbbox2.Visible)
                cbbox2_SelectedIndexChanged(null, null);
            if (cbbox3.Visible)
                cbbox3_SelectedIndexChanged(null, null);
            if (cbAudioControl.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[4, iIndex].Value.ToString(), 4, dgvListA);
        }
    }
}
