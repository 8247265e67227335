using System;
using System.Drawing;

namespace ZalteRo
{
    partial class _2ndACUc
    {
        private void cbMS21_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbMS21.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                if (cbMS21.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void cbMS21_Click(object sender, EventArgs e)
        {
        }

        private void cbMS21_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbMS21.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbMS21.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC1.MediumWindChannelNo)
                        {
                            cbMS21.Items.Add(cbChannelName);
                        }
                    }
                }
                cbMS21.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void cbHS21_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbHS21.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbHS21.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC1.HighWindChannelNo)
                        {
                            cbHS21.Items.Add(cbChannelName);
                        }
                    }
                }
                cbHS21.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void cbLS21_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbLS21.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbLS21.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo)
                        {
                            cbLS21.Items.Add(cbChannelName);
                        }
                    }
                }
                cbLS21.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void cbLS21_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbLS21.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            
                            if (oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo-1  ].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo-1  ].isSaveChannelValue = true;
                            }
                        }

                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                       

                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }



                        break;
                    }
                }

                if (cbLS21.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC1.LowWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void cbLSSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbSwitch21.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }



                        break;
                    }
                }

                if (cbSwitch21.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo-1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void cbLSSwitch_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbSwitch21.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbSwitch21.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC1.OpenAndCloseChannelNo)
                        {
                            cbSwitch21.Items.Add(cbChannelName);
                        }
                    }
                }
                cbSwitch21.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void numSwitchDelay21_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                
                    oHotelModule2nd.Acs[iIndex].TPAC1.SwitchDelay = Convert.ToByte(numSwitchDelay21.Value);
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;

                

            }
            catch
            {
            }
        }

        private void numWindSpeedOnDelay21_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                oHotelModule2nd.Acs[iIndex].TPAC1.Speeddelay = Convert.ToByte(numWindSpeedOnDelay21.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;

            }
            catch
            {
            }
        }


        private void cbHS22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbHS22.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }



                        break;
                    }
                }

                if (cbHS22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void cbMS22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbMS22.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }



                        break;
                    }
                }

                if (cbMS22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }

                    if (oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void cbLS22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbLS22.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            
                            if (oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }

                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }



                        break;
                    }
                }

                if (cbLS22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo - 1].Cells[0].Style.BackColor = Color.White;

                    }
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void cbOpen22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbOpen22.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo = (byte)(i + 1);

                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;


                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }



                        break;
                    }
                }

                if (cbOpen22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void cbClose22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)

                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (cbChannelName == cbClose22.Text)
                    {
                        if (oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }



                        break;
                    }
                }

                if (cbClose22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {
            }
        }

        private void numSwitchDelay22_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                oHotelModule2nd.Acs[iIndex].TPAC2.SwitchDelay = Convert.ToByte(numSwitchDelay22.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;


            }
            catch
            {
            }
        }

        private void numWindSpeedOnDelay22_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;


                oHotelModule2nd.Acs[iIndex].TPAC2.Speeddelay = Convert.ToByte(numWindSpeedOnDelay22.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;


            }
            catch
            {
            }
        }

        private void cbHS22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbHS22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbHS22.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC2.HighWindChannelNo)
                        {
                            cbHS22.Items.Add(cbChannelName);
                        }
                    }
                }
                cbHS22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void cbMS22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbMS22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbMS22.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC2.MediumWindChannelNo)
                        {
                            cbMS22.Items.Add(cbChannelName);
                        }
                    }
                }
                cbMS22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void cbLS22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbLS22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbLS22.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC2.LowWindChannelNo)
                        {
                            cbLS22.Items.Add(cbChannelName);
                        }
                    }
                }
                cbLS22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void cbOpen22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbOpen22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbOpen22.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC2.OpenChannelNo)
                        {
                            cbOpen22.Items.Add(cbChannelName);
                        }
                    }
                }
                cbOpen22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }
        }

        private void cbClose22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbClose22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    String cbChannelName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (cbChannelName.Contains("调光器")) continue;
                        cbClose22.Items.Add(cbChannelName);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].TPAC2.CloseChannelNo)
                        {
                            cbClose22.Items.Add(cbChannelName);
                        }
                    }
                }
                cbClose22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            {
            }


        }
    }
}
