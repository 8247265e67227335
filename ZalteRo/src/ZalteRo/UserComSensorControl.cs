/*
 * Shows and edits the external sensor settings of a Humidity object in a grid. On load, showSensor
 * fills one row per sensor and checks the radio button that matches ReadType; the radio handlers
 * then write ReadType back and show or hide the grid. Grid edits flow through
 * dgvSensor_CellValueChanged into the matching senorInfor entry, and
 * dgvSensor_CurrentCellDirtyStateChanged commits each edit at once so that handler fires without
 * leaving the cell.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserComSensorControl : UserControl

    {
        /// <summary>
        /// Shared with the caller; every handler reads or writes its humididy member directly.
        /// </summary>
        private Humidity myHumidity;

        public UserComSensorControl(Humidity temp)
        {
            myHumidity = temp;

            // The object is stored before the controls are built, so handlers raised during setup
            // or Load can already reach it.
            InitializeComponent();
        }


        private void UserHumidityControl_Load(object sender, EventArgs e)
        {
            // Filling the grid runs before the display text is applied.
            showSensor();
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void rb1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (rb1.Checked == true)
            {
                plselect.Visible = false;
                // ReadType 1 hides the sensor grid.
                myHumidity.humididy.ReadType = 1;
            }
        }

        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            if (rb2.Checked == true)
            {
                plselect.Visible = true;
                lbRemark.Visible = true;
                myHumidity.humididy.ReadType = 2;
            }
        }

        /// <summary>
        /// Setting rb1 or rb2 here raises its CheckedChanged handler, which sets ReadType to the
        /// same value and sets the grid's visibility. A ReadType other than 1 or 2 leaves the grid
        /// empty and neither button checked.
        /// </summary>
        private void showSensor()
        {
            try
            {
                if (myHumidity == null) return;
                if (myHumidity.humididy == null) return;

                dgvSensor.Rows.Clear();
                if (myHumidity.humididy.ReadType == 1)
                {
                    rb1.Checked = true;
                    for (int i = 0; i < myHumidity.humididy.OutSensorCount; i++)
                    {
                        // The title cell is left null unless SensorType is 3, where it is a fixed
                        // prefix plus the 1-based index (row 0 gives suffix 1).
                        string strTitlename = null;
                        if (myHumidity.humididy.SensorType == 3)
                        {
                            strTitlename = "湿度-" + (i + 1);
                        }                        

                        // Cell order matches the designer's columns: title, enable, subnet,
                        // device, channel.
                        object[] SensorInfr = { strTitlename,Convert.ToBoolean(myHumidity.humididy.senorInfor[i].OutSensorEnable),
                            myHumidity.humididy.senorInfor[i].OutSensorSubID,myHumidity.humididy.senorInfor[i].OutSensorDevID,
                            myHumidity.humididy.senorInfor[i].OutSensorChn};

                        dgvSensor.Rows.Add(SensorInfr);
                    }

                }
                if (myHumidity.humididy.ReadType == 2)
                {
                    rb2.Checked = true;
                    for (int i = 0; i < myHumidity.humididy.OutSensorCount; i++)
                    {
                        string strTitlename = null;
                        if (myHumidity.humididy.SensorType == 3)
                        {
                            strTitlename = "湿度-" + (i + 1);
                        }

                        object[] SensorInfr = { strTitlename, Convert.ToBoolean(myHumidity.humididy.senorInfor[i].OutSensorEnable),
                            myHumidity.humididy.senorInfor[i].OutSensorSubID,myHumidity.humididy.senorInfor[i].OutSensorDevID,
                            myHumidity.humididy.senorInfor[i].OutSensorChn};

                        dgvSensor.Rows.Add(SensorInfr);
                    }

                }
            }
            catch
            {
                // Any exception stops filling; rows added so far stay in the grid.
                return;
            }

        }


        /// <summary>
        /// Assumes row index equals the senorInfor index that showSensor used when adding the rows.
        /// </summary>
        private void dgvSensor_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // -1 marks a header cell, which has no sensor behind it.
            if (e.ColumnIndex == -1 || e.RowIndex == -1) return;
            try
            {
                if (e.ColumnIndex == 1)
                {
                    myHumidity.humididy.senorInfor[e.RowIndex].OutSensorEnable = Convert.ToByte(dgvSensor.Rows[e.RowIndex].Cells[1].Value);
                }
                if (e.ColumnIndex == 2)
                {
                    string strSubnetID = dgvSensor[2, e.RowIndex].Value.ToString();
                    // Assigning the cell raises this handler again for the same cell, which
                    // repeats these steps on the new value.
                    dgvSensor[2, e.RowIndex].Value = HDLPF.IsNumStringMode(strSubnetID, 0, 255);
                    myHumidity.humididy.senorInfor[e.RowIndex].OutSensorSubID = Convert.ToByte(dgvSensor.Rows[e.RowIndex].Cells[2].Value);
                }

                if (e.ColumnIndex == 3)
                {
                    string strDevID = dgvSensor[3, e.RowIndex].Value.ToString();
                    dgvSensor[3, e.RowIndex].Value = HDLPF.IsNumStringMode(strDevID, 0, 255);
                    myHumidity.humididy.senorInfor[e.RowIndex].OutSensorDevID = Convert.ToByte(dgvSensor.Rows[e.RowIndex].Cells[3].Value);
                }

                if (e.ColumnIndex == 4)
                {
                    string strChannelNo = dgvSensor[4, e.RowIndex].Value.ToString();
                    dgvSensor[4, e.RowIndex].Value = HDLPF.IsNumStringMode(strChannelNo, 0, 255);
                    myHumidity.humididy.senorInfor[e.RowIndex].OutSensorChn = Convert.ToByte(dgvSensor.Rows[e.RowIndex].Cells[4].Value);
                }
            }
            catch { return; }

        }

        private void dgvSensor_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvSensor.IsCurrentCellDirty)
            {
                // Without this, a checkbox click would only raise CellValueChanged once focus
                // leaves the cell.
                dgvSensor.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
