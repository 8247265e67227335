/*
 * Edits the basic settings of one speaker held in the gateway's mySpeakerbasicInfo.objects:
 * backlight, language, time and date format, password options, and which sensor sid feeds each of
 * six environment readings. Load fills the fixed combo lists and then calls shwoBasicInfo, which
 * copies model values into the controls while isSetValue is true, so the change handlers update
 * only their own display. After loading, each handler writes the user's change straight back into
 * that shared model object. The six source combos share one handler and tell themselves apart by
 * Tag. Each combo entry is either a sensor name from SidLists or a "(Type)sid" label, and the
 * handler turns it back into a sid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserSpkBasicControl : UserControl
    {
        /// <summary>
        /// Checked against the FourCunTouchPanleDeviceType lists. Load uses it to choose the
        /// language list and to decide whether to hide the outdoor-temperature row.
        /// sbSensitivity_ValueChanged uses it to pick the scale of the readout.
        /// </summary>
        int DeviceType;
        /// <summary>
        /// Holds the model this control reads and writes. The constructor sets it and shwoBasicInfo
        /// replaces it, so handler writes always go to the gateway passed most recently.
        /// </summary>
        GateWay GatewayTmp;
        byte SubnetID;
        byte DeviceID;
        string DevicestrIP;

        /// <summary>
        /// Guard shared by every handler. While it is true, programmatic changes to Value, Text,
        /// Checked or SelectedIndex still fire events, but the handlers return before touching the
        /// model. Without it, filling the controls would write half-built values (for example, an
        /// empty source selection) back into the gateway.
        /// </summary>
        bool isSetValue = false;

        public new event BasicCommonValueChanged UserControlChannged;
        public event SensorvalueChanged UserSensorvalueChanged;

        /// <summary>
        /// Only keeps the gateway. Nothing is read from it until Load passes it to shwoBasicInfo,
        /// so a gateway whose data is filled in after construction is still shown correctly.
        /// </summary>
        public UserSpkBasicControl(GateWay tmpGateway)
        {
            GatewayTmp = tmpGateway;
            InitializeComponent();
        }

        ////显示共用主信息
        public void shwoBasicInfo(GateWay tmpGateway)
        {
            // Every step sits in one try whose catch discards the exception. A failure at any
            // point, such as an out-of-range backlight or a null model, silently stops the rest of
            // the copy. Controls after that point keep whatever they showed before.
            try
            {
                // Replacing the field here means later user edits go to this gateway, not the one
                // given to the constructor.
                GatewayTmp = tmpGateway;
                // Must be set before any control is touched. Clearing and refilling the source
                // combos fires SelectedIndexChanged, and those handlers would otherwise overwrite
                // stored sids. Control.Visible reads false when any parent is hidden, so each
                // Visible test below also depends on this control being shown when the call is
                // made.
                isSetValue = true;
                if (plTimeDateDisplay.Visible)
                    pnlDate.Width = 240;
                else
                    pnlDate.Width = 150;
                //背光
                if (pnlBackLight.Visible)
                {
                    // HScrollBar throws when Value is outside Minimum..Maximum, which the designer
                    // leaves at their defaults of 0 and 100. A stored back_light of 150 therefore
                    // throws, and the catch skips everything below. With LargeChange 1 the user
                    // can reach the full 0..100 range (Maximum − LargeChange + 1 = 100).
                    sbBackLight.Value = GatewayTmp.mySpeakerbasicInfo.objects.back_light;
                    // Called by hand because ValueChanged does not fire when the new Value equals
                    // the old one. This keeps lbv1 in step even then. With isSetValue true, the
                    // handler only updates the label.
                    sb1_ValueChanged(null, null);
                }
                //语言
                if (pnlLanguage.Visible)
                {
                    // "cn" selects the item read from INI key 00000 and "tw" the item from key
                    // 00001. These are the same keys Load uses for the first two entries, so the
                    // index mapping in cbLanguage_SelectedIndexChanged (0 = cn, 1 = tw)
                    // round-trips. Any other language code leaves the current selection untouched.
                    if (GatewayTmp.mySpeakerbasicInfo.objects.language == "cn")
                    {
                        cbLanguage.Text = CsConst.mstrINIDefault.IniReadValue("FourCunPanleLanguage", "00000", "");
                    }
                    else if (GatewayTmp.mySpeakerbasicInfo.objects.language == "tw")
                    {
                        cbLanguage.Text = CsConst.mstrINIDefault.IniReadValue("FourCunPanleLanguage", "00001", "");
                    }
                }
                if (pnlDate.Visible)
                {
                }
                //时间显示模式
                if (plTimeDateDisplay.Visible)
                {
                    // Rebuilt so that index 0 and index 1 are the INI texts for keys 00000 and
                    // 00001 ("0000" + i). cbTimeDisplayMode_SelectedIndexChanged depends on this
                    // order to map the indexes to "24H" and "12H".
                    cbTimeDisplayMode.Items.Clear();
                    for (int i = 0; i < 2; i++)
                    {
                        cbTimeDisplayMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleText", "0000" + i.ToString(), ""));
                    }

                    // Assigning Text selects the item with matching text, so "24H" lands on index
                    // 0 and "12H" on index 1. Any other or null time_format leaves the previous
                    // selection in place.
                    if (GatewayTmp.mySpeakerbasicInfo.objects.time_format == "24H")
                    {
                        cbTimeDisplayMode.Text = CsConst.mstrINIDefault.IniReadValue("FourCunPanleText", "00000", "");
                    }
                    else if (GatewayTmp.mySpeakerbasicInfo.objects.time_format == "12H")
                    {
                        cbTimeDisplayMode.Text = CsConst.mstrINIDefault.IniReadValue("FourCunPanleText", "00001", "");
                    }
                }
                // The comparison uses ToUpper, so the lower-case strings written by
                // cbDateDisplayMode_SelectedIndexChanged map back here. For example, "dd/mm/yyyy"
                // becomes "DD/MM/YYYY" and selects index 1. An unrecognised format leaves the
                // selection unchanged.
                if (GatewayTmp.mySpeakerbasicInfo != null)
                {
                    if (GatewayTmp.mySpeakerbasicInfo.objects != null)
                    {
                        if (GatewayTmp.mySpeakerbasicInfo.objects.date_format != null)
                        {
                            string timeformat = GatewayTmp.mySpeakerbasicInfo.objects.date_format;
                            if (timeformat.ToUpper() == "YYYY/MM/DD")
                            {
                                // These indexes rely on Load having added the three date items in
                                // this same order. If this method runs before Load has filled the
                                // list, setting SelectedIndex throws ArgumentOutOfRangeException
                                // and the catch ends the method here.
                                cbDateDisplayMode.SelectedIndex = 0;
                            }
                            else if (timeformat.ToUpper() == "DD/MM/YYYY")
                            {
                                cbDateDisplayMode.SelectedIndex = 1;
                            }
                            else if (timeformat.ToUpper() == "MM/DD/YYYY")
                            {
                                cbDateDisplayMode.SelectedIndex = 2;
                            }
                        }
                    }
                }
                // Both handlers return at once, because isSetValue is still true at this point.
                sbAdjust_ValueChanged(null, null);
                sbHumidityAdjust_ValueChanged(null, null);

                // Setting Checked runs chkbPasswordEnable_CheckedChanged, which enables or
                // disables tbPassword to match before it checks isSetValue. The text box state
                // therefore follows the stored flag. The stored password is shown as it is: the
                // four-digit padding in tbPassword_Leave runs only when focus leaves the box, and
                // MaxLength limits only typing.
                chkbPasswordEnable.Checked = GatewayTmp.mySpeakerbasicInfo.objects.password_enable;
                tbPassword.Text = GatewayTmp.mySpeakerbasicInfo.objects.lock_password;
                chkbUniversalPasswordEnable.Checked = GatewayTmp.mySpeakerbasicInfo.objects.universal_password;


                // All six lists are rebuilt on every call, so calling this again does not
                // duplicate entries. Clearing also drops any selection, which fires
                // SelectedIndexChanged; the guard blocks it.
                cbSource1.Items.Clear();
                cbSource2.Items.Clear();
                cbSource3.Items.Clear();
                cbSource4.Items.Clear();
                cbSource5.Items.Clear();
                cbSource6.Items.Clear();

                // Each SidLists entry goes by its spk type to one combo: co2 to cbSource5, tvoc to
                // cbSource4, pm25 to cbSource6, humidity to cbSource1, and temperature to both
                // cbSource2 (indoor) and cbSource3 (outdoor). The entry text is the sensor's name
                // when it is non-empty; otherwise it is a label such as "(CO2)" + sid, so sid "s7"
                // with no name becomes "(CO2)s7". Entries of any other spk are skipped. Two
                // sensors with the same name give two identical items, and the reverse lookup by
                // name later takes the first match.
                if (GatewayTmp.SidLists != null && GatewayTmp.SidLists.objects != null)
                {
                    for (int i = 0; i < GatewayTmp.SidLists.objects.Count; i++)
                    {
                        if (GatewayTmp.SidLists.objects[i].spk == "sensor.co2")
                        {
                            if (GatewayTmp.SidLists.objects[i].name != null && GatewayTmp.SidLists.objects[i].name != "")
                                cbSource5.Items.Add(GatewayTmp.SidLists.objects[i].name);
                            else
                            {
                                cbSource5.Items.Add("(CO2)" + GatewayTmp.SidLists.objects[i].sid);
                            }
                        }
                        else if (GatewayTmp.SidLists.objects[i].spk == "sensor.tvoc")
                        {
                            if (GatewayTmp.SidLists.objects[i].name != null && GatewayTmp.SidLists.objects[i].name != "")
                                cbSource4.Items.Add(GatewayTmp.SidLists.objects[i].name);
                            else
                            {
                                cbSource4.Items.Add("(TVOC)" + GatewayTmp.SidLists.objects[i].sid);
                            }
                        }
                        else if (GatewayTmp.SidLists.objects[i].spk == "sensor.pm25")
                        {
                            if (GatewayTmp.SidLists.objects[i].name != null && GatewayTmp.SidLists.objects[i].name != "")
                                cbSource6.Items.Add(GatewayTmp.SidLists.objects[i].name);
                            else
                            {
                                cbSource6.Items.Add("(PM2.5)" + GatewayTmp.SidLists.objects[i].sid);
                            }
                        }
                        else if (GatewayTmp.SidLists.objects[i].spk == "sensor.humidity")
                        {
                            if (GatewayTmp.SidLists.objects[i].name != null && GatewayTmp.SidLists.objects[i].name != "")
                                cbSource1.Items.Add(GatewayTmp.SidLists.objects[i].name);
                            else
                            {
                                cbSource1.Items.Add("(Humidity)" + GatewayTmp.SidLists.objects[i].sid);
                            }
                        }

                        else if (GatewayTmp.SidLists.objects[i].spk == "sensor.temperature")
                        {
                            if (GatewayTmp.SidLists.objects[i].name != null && GatewayTmp.SidLists.objects[i].name != "")
                            {
                                cbSource2.Items.Add(GatewayTmp.SidLists.objects[i].name);
                                cbSource3.Items.Add(GatewayTmp.SidLists.objects[i].name);
                            }
                            else
                            {
                                cbSource2.Items.Add("(Temperature)" + GatewayTmp.SidLists.objects[i].sid);
                                cbSource3.Items.Add("(Temperature)" + GatewayTmp.SidLists.objects[i].sid);
                            }
                        }
                    }
                }

                // Restores each reading's selection from its stored sid. If the sid is in SidLists,
                // its name is selected, or its bracket label when the name is null or empty. If the
                // sid is not in SidLists, the bracket label is selected when listed. Otherwise,
                // only when the list is empty and the sid is non-empty, that label is added as the
                // sole entry and selected, so a configured sensor still shows when none of its
                // type is listed. When SidLists or its objects is null, only this label path is
                // used.
                if (GatewayTmp.mySpeakerbasicInfo != null)
                {
                    if (GatewayTmp.mySpeakerbasicInfo.objects != null)
                    {
                        if (GatewayTmp.SidLists != null)
                        {
                            if (GatewayTmp.SidLists.objects != null)
                            {
                                // The lookup matches on sid alone, whatever the entry's spk. If
                                // the stored co2 sid belongs to, say, a humidity entry, its name
                                // is not among cbSource5's items. In that case the else branch
                                // below appends the name to the list without selecting it.
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.co2) != null)
                                {
                                    string name = GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.co2).name;
                                    if (string.IsNullOrEmpty(name)) name = "(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2;
                                    // After the substitution above, name always holds at least the
                                    // label prefix. This test therefore always passes.
                                    if (name != "")
                                    {
                                        if (cbSource5.Items.Contains(name))
                                        {
                                            cbSource5.Text = name;
                                        }
                                        else
                                        {
                                            cbSource5.Items.Add(name);
                                        }
                                    }
                                }
                                else
                                {
                                    // When co2 is null, concatenation gives the bare label
                                    // "(CO2)". A null co2 also passes the != "" test below, so
                                    // "(CO2)" can be added and selected as an entry.
                                    if (cbSource5.Items.Contains("(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2))
                                    {
                                        cbSource5.Text = "(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2;
                                    }
                                    else
                                    {
                                        // Only an empty list receives the fallback label. If other
                                        // CO2 sensors are listed but none matches the stored sid,
                                        // nothing is selected.
                                        if (cbSource5.Items.Count <= 0)
                                        {
                                            if (GatewayTmp.mySpeakerbasicInfo.objects.co2 != "")
                                            {
                                                cbSource5.Items.Add("(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2);
                                                cbSource5.Text = "(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2;
                                            }
                                        }
                                    }
                                }
                                // Same steps for the PM2.5 reading in cbSource6, using the
                                // "(PM2.5)" label.
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.pm25) != null)
                                {
                                    string name = GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.pm25).name;
                                    if (string.IsNullOrEmpty(name)) name = "(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25;
                                    if (name != "")
                                    {
                                        if (cbSource6.Items.Contains(name))
                                        {
                                            cbSource6.Text = name;
                                        }
                                        else
                                        {
                                            cbSource6.Items.Add(name);
                                        }
                                    }
                                }
                                else
                                {
                                    if (cbSource6.Items.Contains("(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25))
                                    {
                                        cbSource6.Text = "(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25;
                                    }
                                    else
                                    {
                                        if (cbSource6.Items.Count <= 0)
                                        {
                                            if (GatewayTmp.mySpeakerbasicInfo.objects.pm25 != "")
                                            {
                                                cbSource6.Items.Add("(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25);
                                                cbSource6.Text = "(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25;
                                            }
                                        }
                                    }
                                }
                                // Same steps for the humidity reading in cbSource1, using the
                                // "(Humidity)" label.
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.humidity) != null)
                                {
                                    string name = GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.humidity).name;
                                    if (string.IsNullOrEmpty(name)) name = "(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity;
                                    if (name != "")
                                    {
                                        if (cbSource1.Items.Contains(name))
                                        {
                                            cbSource1.Text = name;
                                        }
                                        else
                                        {
                                            cbSource1.Items.Add(name);
                                        }
                                    }
                                }
                                else
                                {
                                    if (cbSource1.Items.Contains("(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity))
                                    {
                                        cbSource1.Text = "(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity;
                                    }
                                    else
                                    {
                                        if (cbSource1.Items.Count <= 0)
                                        {
                                            if (GatewayTmp.mySpeakerbasicInfo.objects.humidity != "")
                                            {
                                                cbSource1.Items.Add("(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity);
                                                cbSource1.Text = "(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity;
                                            }
                                        }
                                    }
                                }
                                // Same steps for the TVOC reading in cbSource4, using the "(TVOC)"
                                // label.
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.tvoc) != null)
                                {
                                    string name = GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.tvoc).name;
                                    if (string.IsNullOrEmpty(name)) name = "(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc;
                                    if (name != "")
                                    {
                                        if (cbSource4.Items.Contains(name))
                                        {
                                            cbSource4.Text = name;
                                        }
                                        else
                                        {
                                            cbSource4.Items.Add(name);
                                        }
                                    }
                                }
                                else
                                {
                                    if (cbSource4.Items.Contains("(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc))
                                    {
                                        cbSource4.Text = "(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc;
                                    }
                                    else
                                    {
                                        if (cbSource4.Items.Count <= 0)
                                        {
                                            if (GatewayTmp.mySpeakerbasicInfo.objects.tvoc != "")
                                            {
                                                cbSource4.Items.Add("(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc);
                                                cbSource4.Text = "(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc;
                                            }
                                        }
                                    }
                                }
                                // Indoor and outdoor temperature share the "(Temperature)" label
                                // and the same candidate list. The same sid stored in both fields
                                // therefore restores to the same text in cbSource2 and cbSource3.
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor) != null)
                                {
                                    string name = GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor).name;
                                    if (string.IsNullOrEmpty(name)) name = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor;
                                    if (name != "")
                                    {
                                        if (cbSource2.Items.Contains(name))
                                        {
                                            cbSource2.Text = name;
                                        }
                                        else
                                        {
                                            cbSource2.Items.Add(name);
                                        }
                                    }
                                }
                                else
                                {
                                    if (cbSource2.Items.Contains("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor))
                                    {
                                        cbSource2.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor;
                                    }
                                    else
                                    {
                                        if (cbSource2.Items.Count <= 0)
                                        {
                                            if (GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor != "")
                                            {
                                                cbSource2.Items.Add("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor);
                                                cbSource2.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor;
                                            }
                                        }
                                    }
                                }
                                // Outdoor temperature goes to cbSource3. On device types where
                                // Load hides pnlEnviro3, this combo is still filled and selected
                                // even though it is not visible.
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor) != null)
                                {
                                    string name = GatewayTmp.SidLists.objects.ToList().Find(p => p.sid == GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor).name;
                                    if (string.IsNullOrEmpty(name)) name = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor;
                                    if (name != "")
                                    {
                                        if (cbSource3.Items.Contains(name))
                                        {
                                            cbSource3.Text = name;
                                        }
                                        else
                                        {
                                            cbSource3.Items.Add(name);
                                        }
                                    }
                                }
                                else
                                {
                                    if (cbSource3.Items.Contains("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor))
                                    {
                                        cbSource3.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor;
                                    }
                                    else
                                    {
                                        if (cbSource3.Items.Count <= 0)
                                        {
                                            if (GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor != "")
                                            {
                                                cbSource3.Items.Add("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor);
                                                cbSource3.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // SidLists exists but its objects list is null, so the loop added
                                // nothing and every combo is empty. Each Contains test therefore
                                // fails, and a non-empty sid becomes the sole, selected label. For
                                // example, co2 "s1" gives "(CO2)s1".
                                if (cbSource5.Items.Contains("(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2))
                                {
                                    cbSource5.Text = "(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2;
                                }
                                else
                                {
                                    if (cbSource5.Items.Count <= 0)
                                    {
                                        if (GatewayTmp.mySpeakerbasicInfo.objects.co2 != "")
                                        {
                                            cbSource5.Items.Add("(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2);
                                            cbSource5.Text = "(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2;
                                        }
                                    }
                                }
                                if (cbSource6.Items.Contains("(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25))
                                {
                                    cbSource6.Text = "(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25;
                                }
                                else
                                {
                                    if (cbSource6.Items.Count <= 0)
                                    {
                                        if (GatewayTmp.mySpeakerbasicInfo.objects.pm25 != "")
                                        {
                                            cbSource6.Items.Add("(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25);
                                            cbSource6.Text = "(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25;
                                        }
                                    }
                                }
                                if (cbSource1.Items.Contains("(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity))
                                {
                                    cbSource1.Text = "(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity;
                                }
                                else
                                {
                                    if (cbSource1.Items.Count <= 0)
                                    {
                                        if (GatewayTmp.mySpeakerbasicInfo.objects.humidity != "")
                                        {
                                            cbSource1.Items.Add("(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity);
                                            cbSource1.Text = "(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity;
                                        }
                                    }
                                }
                                if (cbSource4.Items.Contains("(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc))
                                {
                                    cbSource4.Text = "(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc;
                                }
                                else
                                {
                                    if (cbSource4.Items.Count <= 0)
                                    {
                                        if (GatewayTmp.mySpeakerbasicInfo.objects.tvoc != "")
                                        {
                                            cbSource4.Items.Add("(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc);
                                            cbSource4.Text = "(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc;
                                        }
                                    }
                                }
                                if (cbSource2.Items.Contains("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor))
                                {
                                    cbSource2.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor;
                                }
                                else
                                {
                                    if (cbSource2.Items.Count <= 0)
                                    {
                                        if (GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor != "")
                                        {
                                            cbSource2.Items.Add("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor);
                                            cbSource2.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor;
                                        }
                                    }
                                }
                                if (cbSource3.Items.Contains("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor))
                                {
                                    cbSource3.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor;
                                }
                                else
                                {
                                    if (cbSource3.Items.Count <= 0)
                                    {
                                        if (GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor != "")
                                        {
                                            cbSource3.Items.Add("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor);
                                            cbSource3.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No SidLists at all, so as above every combo is empty and only the
                            // label fallback can select anything.
                            if (cbSource5.Items.Contains("(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2))
                            {
                                cbSource5.Text = "(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2;
                            }
                            else
                            {
                                if (cbSource5.Items.Count <= 0)
                                {
                                    if (GatewayTmp.mySpeakerbasicInfo.objects.co2 != "")
                                    {
                                        cbSource5.Items.Add("(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2);
                                        cbSource5.Text = "(CO2)" + GatewayTmp.mySpeakerbasicInfo.objects.co2;
                                    }
                                }
                            }
                            // The bare pm25 sid is tested here rather than its label. Because
                            // cbSource6 is empty at this point, the test fails and the labelled
                            // entry is added and selected, just as for the other readings.
                            if (cbSource6.Items.Contains(GatewayTmp.mySpeakerbasicInfo.objects.pm25))
                            {
                                cbSource6.Text = GatewayTmp.mySpeakerbasicInfo.objects.pm25;
                            }
                            else
                            {
                                if (cbSource6.Items.Count <= 0)
                                {
                                    if (GatewayTmp.mySpeakerbasicInfo.objects.pm25 != "")
                                    {
                                        cbSource6.Items.Add("(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25);
                                        cbSource6.Text = "(PM2.5)" + GatewayTmp.mySpeakerbasicInfo.objects.pm25;
                                    }
                                }
                            }
                            if (cbSource1.Items.Contains("(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity))
                            {
                                cbSource1.Text = "(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity;
                            }
                            else
                            {
                                if (cbSource1.Items.Count <= 0)
                                {
                                    if (GatewayTmp.mySpeakerbasicInfo.objects.humidity != "")
                                    {
                                        cbSource1.Items.Add("(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity);
                                        cbSource1.Text = "(Humidity)" + GatewayTmp.mySpeakerbasicInfo.objects.humidity;
                                    }
                                }
                            }
                            if (cbSource4.Items.Contains("(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc))
                            {
                                cbSource4.Text = "(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc;
                            }
                            else
                            {
                                if (cbSource4.Items.Count <= 0)
                                {
                                    if (GatewayTmp.mySpeakerbasicInfo.objects.tvoc != "")
                                    {
                                        cbSource4.Items.Add("(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc);
                                        cbSource4.Text = "(TVOC)" + GatewayTmp.mySpeakerbasicInfo.objects.tvoc;
                                    }
                                }
                            }
                            if (cbSource2.Items.Contains("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor))
                            {
                                cbSource2.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor;
                            }
                            else
                            {
                                if (cbSource2.Items.Count <= 0)
                                {
                                    if (GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor != "")
                                    {
                                        cbSource2.Items.Add("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor);
                                        cbSource2.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor;
                                    }
                                }
                            }
                            if (cbSource3.Items.Contains("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor))
                            {
                                cbSource3.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor;
                            }
                            else
                            {
                                if (cbSource3.Items.Count <= 0)
                                {
                                    if (GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor != "")
                                    {
                                        cbSource3.Items.Add("(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor);
                                        cbSource3.Text = "(Temperature)" + GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            { }
            // Placed after the catch, so the guard is cleared even when a step above throws.
            // Otherwise every later user edit would be ignored.
            isSetValue = false;
        }

        /// <summary>
        /// The label is refreshed before the guard, so it also tracks values set during loading.
        /// Only user moves reach the model. Values stay within 0..100, so Convert.ToInt16 cannot
        /// overflow.
        /// </summary>
        private void sb1_ValueChanged(object sender, EventArgs e)
        {
            lbv1.Text = sbBackLight.Value.ToString();
            if (isSetValue) return;

            GatewayTmp.mySpeakerbasicInfo.objects.back_light = Convert.ToInt16(sbBackLight.Value);
        }

        /// <summary>
        /// Order matters here: all fixed item lists are filled first, and shwoBasicInfo runs last,
        /// so that its index and text selections find their items.
        /// </summary>
        private void UserBasicControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            txtStandby.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtStandby.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            cbLanguage.Items.Clear();
            // Device types in intPanelNeedMoreLanguage get every value from the
            // FourCunPanleLanguage section; other types get only keys 00000 and 00001.
            // cbLanguage_SelectedIndexChanged maps only indexes 0 and 1. Picking a later entry
            // leaves the stored language unchanged.
            if (FourCunTouchPanleDeviceType.intPanelNeedMoreLanguage.Contains(DeviceType))
            {
                cbLanguage.Items.AddRange(CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleLanguage"));
            }
            else
            {
                for (int i = 0; i <= 1; i++)
                {
                    cbLanguage.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleLanguage", "0000" + i.ToString(), ""));
                }
            }
            for (int i = 1; i <= 6; i++)
            {
                // The search is recursive (the true argument), because the combos sit several
                // panels deep. The [0] index throws IndexOutOfRangeException if any of
                // cbSource1..cbSource6 is renamed.
                ComboBox cbSs = (ComboBox)this.Controls.Find("cbSource" + i.ToString(), true)[0];
                cbSs.Items.Clear();
            }
            // pnlEnviro3 holds the outdoor-temperature source row (cbSource3), which these device
            // types do not show.
            if (FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType))
            {
                pnlEnviro3.Visible = false;
            }

            // Sets the starting state for pbPassword_Click: Tag 0 with image 0 means the password
            // is masked, which matches UseSystemPasswordChar = true from the designer.
            pbPassword.Image = imageList1.Images[0];
            pbPassword.Tag = 0;

            cbTimeDisplayMode.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                cbTimeDisplayMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleText", "0000" + i.ToString(), ""));
            }
            // The item order (year/month/day, day/month/year, month/day/year) is the index
            // contract shared by shwoBasicInfo and cbDateDisplayMode_SelectedIndexChanged.
            // Reordering these lines changes which format is stored.
            cbDateDisplayMode.Items.Clear();
            cbDateDisplayMode.Items.Add("年/月/日");
            cbDateDisplayMode.Items.Add("日/月/年");
            cbDateDisplayMode.Items.Add("月/日/年");

            shwoBasicInfo(GatewayTmp);
        }

        /// <summary>
        /// Wired to txtInterval's Leave event. The text is passed through HDLPF.IsNumStringMode
        /// with bounds 0 and 255, and the caret is then moved to the end of the result.
        /// </summary>
        private void txtChannel1_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }

        /// <summary>
        /// Shared by all six source combos. The designer Tags "1".."6" are parsed to a byte: 1
        /// humidity, 2 indoor temperature, 3 outdoor temperature, 4 TVOC, 5 CO2, 6 PM2.5. A
        /// selection is either a "(Type)sid" label or a sensor name, and the branches below turn
        /// either form back into a sid for the matching model field.
        /// </summary>
        private void cbSource1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Byte ID = Convert.ToByte((sender as ComboBox).Tag);
            if (isSetValue) return;
            string name = (sender as ComboBox).Text;

            if (GatewayTmp != null)
            {
                if (GatewayTmp.mySpeakerbasicInfo != null)
                {
                    if (GatewayTmp.mySpeakerbasicInfo.objects != null)
                    {
                        if (ID == 1)
                        {
                            // The label test ignores case, so a sensor whose own name contains
                            // "(Humidity)" is also treated as a label. Split(')')[1] takes the
                            // text between the first and second ')'. For example, "(Humidity)h2"
                            // gives "h2", while a sid such as "a)b" would be cut to "a".
                            if (name.ToUpper().Contains("(HUMIDITY)"))
                            {
                                GatewayTmp.mySpeakerbasicInfo.objects.humidity = name.Split(')')[1];
                            }
                            else
                            {
                                // A plain name is looked up in SidLists and the first sensor with
                                // that name supplies the sid. If no sensor has that name, the
                                // stored field is left as it was.
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name) != null)
                                {
                                    GatewayTmp.mySpeakerbasicInfo.objects.humidity = GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name).sid;
                                }
                            }
                        }

                        else if (ID == 3)
                        {
                            // IDs 2 and 3 both test for "(TEMPERATURE)", because the indoor and
                            // outdoor combos hold the same temperature entries.
                            if (name.ToUpper().Contains("(TEMPERATURE)"))
                            {
                                GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor = name.Split(')')[1];
                            }
                            else
                            {
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name) != null)
                                {
                                    GatewayTmp.mySpeakerbasicInfo.objects.temp_outdoor = GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name).sid;
                                }
                            }
                        }
                        else if (ID == 2)
                        {
                            if (name.ToUpper().Contains("(TEMPERATURE)"))
                            {
                                GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor = name.Split(')')[1];
                            }
                            else
                            {
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name) != null)
                                {
                                    GatewayTmp.mySpeakerbasicInfo.objects.temp_indoor = GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name).sid;
                                }
                            }
                        }
                        else if (ID == 4)
                        {
                            if (name.ToUpper().Contains("(TVOC)"))
                            {
                                GatewayTmp.mySpeakerbasicInfo.objects.tvoc = name.Split(')')[1];
                            }
                            else
                            {
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name) != null)
                                {
                                    GatewayTmp.mySpeakerbasicInfo.objects.tvoc = GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name).sid;
                                }
                            }
                        }
                        else if (ID == 5)
                        {
                            // The same label-or-name conversion for CO2. For example, "(CO2)s9"
                            // stores co2 = "s9".
                            if (name.ToUpper().Contains("(CO2)"))
                            {
                                GatewayTmp.mySpeakerbasicInfo.objects.co2 = name.Split(')')[1];
                            }
                            else
                            {
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name) != null)
                                {
                                    GatewayTmp.mySpeakerbasicInfo.objects.co2 = GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name).sid;
                                }
                            }
                        }
                        else if (ID == 6)
                        {
                            if (name.ToUpper().Contains("(PM2.5)"))
                            {
                                GatewayTmp.mySpeakerbasicInfo.objects.pm25 = name.Split(')')[1];
                            }
                            else
                            {
                                if (GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name) != null)
                                {
                                    GatewayTmp.mySpeakerbasicInfo.objects.pm25 = GatewayTmp.SidLists.objects.ToList().Find(p => p.name == name).sid;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void chbBroadCast_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
        }

        /// <summary>
        /// shwoBasicInfo calls this with null arguments while isSetValue is true, so it returns at
        /// once.
        /// </summary>
        private void sbAdjust_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
        }

        /// <summary>
        /// Also called from shwoBasicInfo during loading, so the guard makes it return immediately.
        /// </summary>
        private void sbHumidityAdjust_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
        }

        /// <summary>
        /// The indexes mirror the INI keys used when filling and restoring: index 0 is key 00000
        /// and "cn", index 1 is key 00001 and "tw". Any other index, including −1 after the list is
        /// cleared, writes nothing.
        /// </summary>
        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (cbLanguage.SelectedIndex == 0)
            {
                GatewayTmp.mySpeakerbasicInfo.objects.language = "cn";
            }
            else if (cbLanguage.SelectedIndex == 1)
            {
                GatewayTmp.mySpeakerbasicInfo.objects.language = "tw";
            }
        }

        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;///界面显示值的时候忽略掉文本框内容改变
        }

        /// <summary>
        /// PnlSensor is hidden in the designer, and Visible reads false under a hidden parent, so
        /// this does nothing until the panel is shown. When it runs, the scroll bar's Enabled state
        /// follows the check box even during loading; only the rest of the handler is skipped then.
        /// </summary>
        private void chbbSensitivity_CheckedChanged(object sender, EventArgs e)
        {
            if (chbbSensitivity.Visible)
            {
                sbSensitivity.Enabled = chbbSensitivity.Checked;
                if (isSetValue) return;///界面显示值的时候忽略掉文本框内容改变
                getCommonSensor();
            }
        }

        private void getCommonSensor()
        {
            if (chbbSensitivity.Visible)
            {
            }
            if (sbSensitivity.Visible)
            {
            }
        }

        /// <summary>
        /// For device types in intFangYueDeviceType the readout is ten times the scroll value, so 5
        /// shows as "50"; other types show the raw value. The label is updated before the guard, so
        /// it also tracks values set during loading.
        /// </summary>
        private void sbSensitivity_ValueChanged(object sender, EventArgs e)
        {
            if (FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType))
            {
                lbSensitivityValue.Text = (sbSensitivity.Value * 10).ToString();

            }
            else
            {
                lbSensitivityValue.Text = sbSensitivity.Value.ToString();

            }
            if (isSetValue) return;///界面显示值的时候忽略掉文本框内容改变
            getCommonSensor();
        }

        /// <summary>
        /// Tag works as a two-state flag: 0 means masked with image 0, and 1 means shown with image
        /// 1. Convert.ToInt16 turns a null Tag into 0, so the first click unmasks even if Load has
        /// not yet set the Tag.
        /// </summary>
        private void pbPassword_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(pbPassword.Tag) == 0)
            {
                pbPassword.Image = imageList1.Images[1];
                tbPassword.UseSystemPasswordChar = false;
                pbPassword.Tag = 1;
            }
            else
            {
                pbPassword.Image = imageList1.Images[0];
                tbPassword.UseSystemPasswordChar = true;
                pbPassword.Tag = 0;
            }
        }

        private void sbAdjustHighPrecision_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;///界面显示值的时候忽略掉文本框内容改变
        }

        /// <summary>
        /// Enabling the text box comes before the guard, so the box follows the stored flag during
        /// loading too. Only a change made by the user reaches password_enable. The catch hides any
        /// failure from a missing model.
        /// </summary>
        private void chkbPasswordEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                tbPassword.Enabled = chkbPasswordEnable.Checked;

                ///界面显示值的时候忽略掉文本框内容改变
                if (isSetValue) return;//
                if (GatewayTmp != null)
                {
                    GatewayTmp.mySpeakerbasicInfo.objects.password_enable = chkbPasswordEnable.Checked;
                }
            }
            catch
            { }

        }
        /// <summary>
        /// Runs on every keystroke, so a partial entry such as "12" is stored at once. When focus
        /// then leaves, tbPassword_Leave pads the text, and each padding step fires this handler
        /// again, so the stored value ends as "1200".
        /// </summary>
        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue) return;//界面显示值的时候忽略掉文本框内容改变
                GatewayTmp.mySpeakerbasicInfo.objects.lock_password = tbPassword.Text;
            }
            catch
            { }
        }
        /// <summary>
        /// Appends '0' until the text has four characters. For example, "7" becomes "7000" and an
        /// empty box becomes "0000". Text longer than four characters is left alone, since the loop
        /// only adds. The handler does not check isSetValue, but Leave fires only when focus moves
        /// away.
        /// </summary>
        private void tbPassword_Leave(object sender, EventArgs e)
        {
            while (true)
            {
                if (tbPassword.Text.Length < 4)
                {
                    tbPassword.Text = tbPassword.Text + "0";
                }
                else
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Lets through only the digits '0'..'9' (codes 48..57) and backspace (code 8). Every other
        /// typed character is marked handled and discarded. Text set in code does not pass through
        /// this filter.
        /// </summary>
        private void tbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Index 0 stores "24H" and index 1 stores "12H", the same strings shwoBasicInfo tests when
        /// choosing the item.
        /// </summary>
        private void cbTimeDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue) return;//界面显示值的时候忽略掉文本框内容改变
                if (cbTimeDisplayMode.SelectedIndex == 0)
                {
                    GatewayTmp.mySpeakerbasicInfo.objects.time_format = "24H";
                }
                else if (cbTimeDisplayMode.SelectedIndex == 1)
                {
                    GatewayTmp.mySpeakerbasicInfo.objects.time_format = "12H";
                }
            }
            catch
            { }
        }

        private void plTimeDateDisplay_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Unlike the plain password check box, this one enables or disables no other control. It
        /// only stores universal_password, and only for a change made by the user.
        /// </summary>
        private void chkbUniversalPasswordEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue) return;
                if (GatewayTmp != null)
                {
                    GatewayTmp.mySpeakerbasicInfo.objects.universal_password = chkbUniversalPasswordEnable.Checked;
                }
            }
            catch
            { }


        }

        /// <summary>
        /// Writes lower-case format strings. shwoBasicInfo upper-cases them before comparing, so
        /// they map back to the same index. SelectedIndex −1, as happens when the list is cleared,
        /// writes nothing.
        /// </summary>
        private void cbDateDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isSetValue) return;
                if (GatewayTmp != null)
                {
                    if (cbDateDisplayMode.SelectedIndex >= 0)
                    {
                        if (cbDateDisplayMode.SelectedIndex == 0)
                        {
                            GatewayTmp.mySpeakerbasicInfo.objects.date_format = "yyyy/mm/dd";
                        }
                        else if (cbDateDisplayMode.SelectedIndex == 1)
                        {
                            GatewayTmp.mySpeakerbasicInfo.objects.date_format = "dd/mm/yyyy";
                        }
                        else if (cbDateDisplayMode.SelectedIndex == 2)
                        {
                            GatewayTmp.mySpeakerbasicInfo.objects.date_format = "mm/dd/yyyy";
                        }
                    }
                }
            }
            catch { }

        }
    }
}
