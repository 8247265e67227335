/*
 * Lets the user view and change how pairs of buttons on one Enviro panel are combined, shown as
 * one grid row per pair with a status drop-down. The constructor parses the subnet and device IDs
 * from the name, and Load fills the status choices from INI text, then calls the refresh handler.
 * Refresh sends two requests through CsConst.mySends: one stores the panel style from the reply,
 * and one copies 21 reply bytes from which each row's status is chosen. Save turns the grid
 * choices back into a 22-byte buffer sent as command 0x19F9. The shared CsConst.IsCheckParam1 flag
 * is raised before each parameter request and cleared on every exit path.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 两键组合
    /// </summary>
    public partial class FrrmEnviroCombination : Form
    {
        /// <summary>
        /// Set from the "subnet-device" prefix of the name in the constructor and used as the
        /// address for every request this form sends.
        /// </summary>
        private byte SubNetID = 0;
        private byte DeviceID = 0;
        private EnviroPanel TmpEnviro;
        private int MyintDeviceType;
        /// <summary>
        /// While true, the page combo and grid handlers do nothing, so Load can set the page index
        /// without starting a refresh.
        /// </summary>
        private bool isRead = false;
        private byte CurrentPanleStyle = 0;
        /// <summary>
        /// Slot 0 stays 0; slots 1 and 2 hold the two button numbers that Load picks from the panel
        /// style. If no style matches, all three stay 0 and the refresh skips its status check.
        /// </summary>
        private byte[] arrayButtons = new byte[3];
        public FrrmEnviroCombination()
        {
            InitializeComponent();
        }

        public FrrmEnviroCombination(string strname, int devicetype, EnviroPanel colordlp)
        {
            InitializeComponent();
            TmpEnviro = colordlp;
            MyintDeviceType = devicetype;
            // Only the text before the first backslash is parsed, split on '-'; for example
            // "1-25\x" gives subnet 1 and device 25. Convert.ToByte throws if either part is not a
            // number from 0 to 255.
            string temp = strname.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(temp.Split('-')[0]);
            DeviceID = Convert.ToByte(temp.Split('-')[1]);

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void FrrmEnviroStyle_Load(object sender, EventArgs e)
        {
            isRead = true;
            cl2.Items.Clear();
            cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99955", ""));
            cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99957", ""));
            cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99958", ""));
            // For devices in the combination list, the three default choices are replaced by the
            // first default choice plus one "button N" choice for each of the two style-specific
            // buttons.
            if (EnviroNewDeviceTypeList.EnviroPanelWithButtonCombinationEnable.Contains(MyintDeviceType)) {
                cl2.Items.Clear();
                cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99955", ""));
                arrayButtons = new byte[3];
                arrayButtons[0] = 0;
                // Style 12, for example, gives the buttons {0, 6, 7} and the choices default, "…6"
                // and "…7".
                if (TmpEnviro.HKVersionPanelStyle == 11 || TmpEnviro.HKVersionPanelStyle == 24) {
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "7");
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "8");
                    arrayButtons[1] = 7;
                    arrayButtons[2] = 8;
                }else if (TmpEnviro.HKVersionPanelStyle == 12) {
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "6");
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "7");
                    arrayButtons[1] = 6;
                    arrayButtons[2] = 7;
                } else if (TmpEnviro.HKVersionPanelStyle == 22 || TmpEnviro.HKVersionPanelStyle == 54 || TmpEnviro.HKVersionPanelStyle == 55 || TmpEnviro.HKVersionPanelStyle==86 || TmpEnviro.HKVersionPanelStyle==50) {
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "4");
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "5");
                    arrayButtons[1] = 4;
                    arrayButtons[2] = 5;
                } else if (TmpEnviro.HKVersionPanelStyle == 58) {
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "10");
                    cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + "11");
                    arrayButtons[1] = 10;
                    arrayButtons[2] = 11;
                }
            }

            this.cbPage.Items.Add("1");
            this.cbPage.SelectedIndex = 0;
            isRead = false;
            // Called directly because isRead suppressed the refresh that setting SelectedIndex
            // would otherwise have triggered.
            btnRef_Click(null, null);
        }

        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (cbPage.SelectedIndex < 0) return;
            btnRef_Click(null, null);
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            if (cbPage.SelectedIndex < 0) return;
            Cursor.Current = Cursors.WaitCursor;
            // Rows are cleared before any request, so the grid stays empty if either request
            // fails.
            dgvLightKeys.Rows.Clear();

            //首先呼面板类型
            if (CsConst.mySends.AddBufToSndList(null, 0x19FA,
                SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),
                TmpEnviro.DeviceIP))
                CurrentPanleStyle = CsConst.myReceiveTmp.myRevBuf[25];
            else
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            byte[] DoParamBuffer = new byte[1];
            DoParamBuffer[0] = 0;//这个预留
            CsConst.IsCheckParam1 = true;//检测读取的第4位是否与写入的匹配
            CsConst.bytParam1 = DoParamBuffer[0];
            byte[] bufferRead = new byte[0];
            if (CsConst.mySends.AddBufToSndList(DoParamBuffer, 0x19FF, SubNetID, DeviceID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
            {
                bufferRead = new byte[21];
                // The 21 bytes start at reply offset 26; later checks read button k's byte at
                // bufferRead[k-1].
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bufferRead, 0, bufferRead.Length);
            }
            else
            {
                Cursor.Current = Cursors.Default;
                CsConst.IsCheckParam1 = false;
                return;
            }
            CsConst.IsCheckParam1 = false;//检测读取的第4位是否与写入的匹配

            if (CurrentPanleStyle == 0x6E)
            {
                string strDefault = CsConst.mstrINIDefault.IniReadValue("Public", "99955", "");
                // Bytes 1 and 2 equal to 2 select the second choice, equal to 3 select the third,
                // and any other values keep the first.
                if (bufferRead[1] == 0x02 && bufferRead[2] == 0x02)
                {
                    strDefault = CsConst.mstrINIDefault.IniReadValue("Public", "99957", "");
                }
                else if (bufferRead[1] == 0x03 && bufferRead[2] == 0x03)
                {
                    strDefault = CsConst.mstrINIDefault.IniReadValue("Public", "99958", "");
                }

                object[] arr = new object[]
                {"Button-2/Button-3",strDefault};
                dgvLightKeys.Rows.Add(arr);
            }

            if (EnviroNewDeviceTypeList.EnviroPanelWithButtonCombinationEnable.Contains(MyintDeviceType)) 
            {
                string strDefault = CsConst.mstrINIDefault.IniReadValue("Public", "99955", "");
                if (arrayButtons[1] > 0 && arrayButtons[2] > 0) {
                    // With buttons 6 and 7, for example, bufferRead[5] and bufferRead[6] both
                    // equal to 6 select "…6", and both equal to 7 select "…7". Any other values
                    // keep the first choice.
                    if (bufferRead[arrayButtons[1] - 1] == arrayButtons[1] && bufferRead[arrayButtons[2] - 1] == arrayButtons[1]) {
                        strDefault = CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + arrayButtons[1].ToString();
                    } else if (bufferRead[arrayButtons[1] - 1] == arrayButtons[2] && bufferRead[arrayButtons[2] - 1] == arrayButtons[2]) {
                        strDefault = CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + arrayButtons[2].ToString();
                    }
                }

                object[] arr = new object[]
                    {
                        "Button-" + arrayButtons[1].ToString() + " / Button-" + arrayButtons[2].ToString(), strDefault
                    };
                dgvLightKeys.Rows.Add(arr);
            }


            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Byte 0 carries the page index. Button k's byte goes in DoParamBuffer[k], one place
            // after the bufferRead[k-1] it was read from, which keeps bytes 2 and 3 here in step
            // with bytes 1 and 2 of the read.
            byte[] DoParamBuffer = new byte[22];
            DoParamBuffer[0] = (byte)cbPage.SelectedIndex;

            for (int j = 0; j < dgvLightKeys.Rows.Count; j++)
            {
                // Statuses are matched by comparing the cell text to the same INI lookups that
                // filled the drop-down, so both must return identical strings.
                string strTmp = dgvLightKeys.Rows[j].Cells[1].Value.ToString();
                if (strTmp == CsConst.mstrINIDefault.IniReadValue("Public", "99957", ""))
                {
                    DoParamBuffer[2] = 0x02;
                    DoParamBuffer[3] = 0x02;
                }
                else if (strTmp == CsConst.mstrINIDefault.IniReadValue("public", "99958", ""))
                {
                    DoParamBuffer[2] = 0x03;
                    DoParamBuffer[3] = 0x03;
                }
                else if (j == 0)
                {
                    DoParamBuffer[2] = 0x00;
                    DoParamBuffer[3] = 0x00;
                }
                if (EnviroNewDeviceTypeList.EnviroPanelWithButtonCombinationEnable.Contains(MyintDeviceType))
                {
                    // A match writes the chosen button number into both buttons' slots, for
                    // example 6 and 6 into DoParamBuffer[6] and [7]; no match writes zeros to
                    // both.
                    if (strTmp == CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + arrayButtons[1].ToString())
                    {
                        DoParamBuffer[arrayButtons[1]] = arrayButtons[1];
                        DoParamBuffer[arrayButtons[2]] = arrayButtons[1];
                    }
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("Public", "99965", "") + arrayButtons[2].ToString())
                    {
                        DoParamBuffer[arrayButtons[1]] = arrayButtons[2];
                        DoParamBuffer[arrayButtons[2]] = arrayButtons[2];
                    }
                    else
                    {
                        DoParamBuffer[arrayButtons[1]] = 0;
                        DoParamBuffer[arrayButtons[2]] = 0;
                    }
                }
                
            }
            CsConst.IsCheckParam1 = true;//检测读取的第4位是否与写入的匹配
            CsConst.bytParam1 = DoParamBuffer[0];
            if (CsConst.mySends.AddBufToSndList(DoParamBuffer, 0x19F9, SubNetID, DeviceID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DeviceIP))
            {
                CsConst.IsCheckParam1 = false;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                CsConst.IsCheckParam1 = false;
                return;
            }
        }

        private void dgvLightKeys_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead) return;
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            // A cleared cell is set to an empty string so that the copy below and later ToString
            // calls never see null.
            if (dgvLightKeys[e.ColumnIndex, e.RowIndex].Value == null) dgvLightKeys[e.ColumnIndex, e.RowIndex].Value = "";
            if (dgvLightKeys.SelectedRows.Count == 0) return;
            // Copies the new value into the same column of every selected row, which applies one
            // choice to a multi-row selection; with full-row selection the edited row is included.
            for (int j = 0; j < dgvLightKeys.SelectedRows.Count; j++)
            {
                dgvLightKeys.SelectedRows[j].Cells[e.ColumnIndex].Value = dgvLightKeys[e.ColumnIndex, e.RowIndex].Value;
            }
        }

        private void dgvLightKeys_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits combo-box edits right away, so CellValueChanged runs when an item is picked
            // rather than when the cell loses focus.
            dgvLightKeys.CommitEdit(DataGridViewDataErrorContexts.Commit);
        } 
    }
}
