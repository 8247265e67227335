/*
 * Edits one scene of a HotelModule in memory through grids for lighting, AC, curtains, fans, LED
 * indicators and panel shielding. getLightingList copies the scene's commandsGroup slots and
 * AcParams bytes into the grids while isLoad is true, so the change handlers don't write back
 * during loading. After that, each CellValueChanged handler turns the edited cell into the
 * matching byte of myHotelModule.sceneLists[iSelectedSceneId]. Read fills that model from the
 * device in several steps and then reloads the grids; Save sends the model in the same order of
 * steps. The slot layout is 0–47 lighting, 48–51 AC, 52–57 curtains, 58 LED bitmasks, 59 shielding
 * and 60–64 fans.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ZalteRo
{
    public partial class frmHotelScene : Form
    {
        #region ----------  variable

        private List<DataGridView> SearchListTmp = new List<DataGridView>();

        /// <summary>
        /// Input control laid over the Level column of dgvLighting. Its text changes are copied
        /// into that column's cell.
        /// </summary>
        private SingleChn txtLight = new SingleChn();
        /// <summary>
        /// Model that every handler reads and changes; the grids only mirror it. It stays null with
        /// the parameterless constructor, and then getLightingList returns before loading anything.
        /// </summary>
        private HotelModule myHotelModule = null;
        /// <summary>
        /// Index into myHotelModule.sceneLists; -1 means no scene was given, and getLightingList
        /// then loads nothing.
        /// </summary>
        private int iSelectedSceneId = -1;
        /// <summary>
        /// True while the grids are being filled, so CellValueChanged, RowsAdded and CheckedChanged
        /// do not write loading values back into the model.
        /// </summary>
        private bool isLoad = false;

        #endregion ----------  variable
        
        /// <summary>
        /// Leaves the model unset and does not attach txtLight, so the form opens with empty grids.
        /// </summary>
        public frmHotelScene()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The overlay must be in dgvLighting.Controls before RENVETOSysPF.addcontrols positions it
        /// over a cell. The combobox setpoint lists are built here, before Load runs, because
        /// getLightingList indexes them by byte value.
        /// </summary>
        public frmHotelScene(object myObject, int iSceneId)
        {
            InitializeComponent();
            txtLight.UserControlTextChanged += new SingleChn.TextChangedEventHandler(txtSceneLight_TextChanged);
            dgvLighting.Controls.Add(txtLight);
            txtLight.Visible = false;

            // A direct cast, so an object that is not a HotelModule throws InvalidCastException
            // here.
            myHotelModule = (HotelModule)myObject;
            iSelectedSceneId = iSceneId;

            AddItemsToCombobox();
        }

        /// <summary>
        /// Adds items 0 to 30 to each setpoint column, so an item's index equals its number of
        /// degrees. The AC handler stores IndexOf the chosen text, and the loader reads
        /// Items[byte]; for example, "24  C" is stored as 24.
        /// </summary>
        private void AddItemsToCombobox()
        {
            for (int i = 0; i <= 30; i++)
            {
                clCoolingT.Items.Add(i.ToString() + "  C");
                clheatingT.Items.Add(i.ToString() + "  C");
                clDryT.Items.Add(i.ToString() + "  C");
                clAutoT.Items.Add(i.ToString() + "  C");
            }
        }

        /// <summary>
        /// Runs while the overlay is visible. Writing into column 4 raises
        /// dgvLighting_CellValueChanged, which stores the level into Param2.
        /// </summary>
        private void txtSceneLight_TextChanged(object sender, EventArgs e)
        {
            // CurrentCell is read without a null check; it is expected to be set because the
            // overlay is only shown after a cell click.
            if (dgvLighting.CurrentCell.RowIndex < 0) return;
            if (txtLight.Visible)
            {
                // The text goes through HDLPF.IsNumStringMode with bounds 0 and 100 before it
                // reaches the grid.
                dgvLighting[4, dgvLighting.CurrentCell.RowIndex].Value = HDLPF.IsNumStringMode(txtLight.UserControlText, 0, 100);
            }
        }

        /// <summary>
        /// Replaces the designer's combobox texts with INI strings before getLightingList runs.
        /// Loading converts stored bytes to Items[byte], so the number and order of items here
        /// decide how those bytes map to text.
        /// </summary>
        private void FrmEasyDesign_Load(object sender, EventArgs e)
        {
            dgMode.Items.Clear();
            for (int i = 0; i < 5; i++)
            {
                // Five mode entries, indexes 0–4, matching the high nibble stored in AcParams.
                dgMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i.ToString(), ""));
            }

            dgFan.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                dgFan.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));
            }

            dgCurtainMode.Items.Clear();
            // Three curtain entries; the item's index is the byte stored in the curtain slot's
            // Param2.
            dgCurtainMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
            dgCurtainMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
            dgCurtainMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));

            dgModeFan.Items.Clear();
            // The fan list takes the same two INI keys as the curtain list but in the reverse
            // order, so fan Param2 0 shows the text of curtain item 2.
            dgModeFan.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
            dgModeFan.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
            // Applies localized control texts before the grids are filled.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            getLightingList();
        }

        /// <summary>
        /// Rebuilds every grid from the current scene. It is called on Load and again after a
        /// successful Read, so any grid edits not yet in the model are lost.
        /// </summary>
        private void getLightingList()
        {
            txtLight.Visible = false;

            // Nothing is cleared when either guard returns, so the grids keep whatever they
            // showed.
            if (myHotelModule == null) return;
            if (iSelectedSceneId == -1) return;

            // Set before clearing and adding rows, because Rows.Add raises RowsAdded on the panel
            // and block grids and changes the enable checkbox.
            isLoad = true;
            dgvLighting.Rows.Clear();
            dgAc.Rows.Clear();
            dgvCurtain.Rows.Clear();
            dgSceneFan.Rows.Clear();
            dgvPanle.Rows.Clear();
            dgvLed.Rows.Clear();
            dgvShiled.Rows.Clear();

            // If this guard returns, the grids stay empty.
            if (myHotelModule.sceneLists == null || myHotelModule.sceneLists.Length < iSelectedSceneId) return;

            // This scene entry is the object that all later handlers change through
            // myHotelModule.sceneLists[iSelectedSceneId].
            HotelModule.sceneInHost mysceneList = myHotelModule.sceneLists[iSelectedSceneId];

            //---裝入燈光防區設定列表的資料--48個
            for (byte i = 0; i < 48; i++)
            {
                // Channels taken by another load type get no row. Grid row numbers can then differ
                // from channel numbers, so the handlers read the channel from column 0 instead of
                // using the row index.
                if (myHotelModule.UsedChnByOtherLoadType.Contains((byte)(i + 1))) continue;

                UVCMD.ControlTargets myCommandsGroup = mysceneList.commandsGroup[i];
                // Column order is ID, Remark, Enable, hidden image, Level, Fade time. Type 0x04
                // shows as enabled, Param2 is the level and Param4 is the fade time.
                object[] data ={
                                (i+1).ToString(),
                                myHotelModule.ChnList[i].Remark,              
                                myCommandsGroup.Type==0x04,
                                imgList.Images[0],
                                myCommandsGroup.Param2.ToString(),
                                myCommandsGroup.Param4
                              };
                dgvLighting.Rows.Add(data);
            }

            //---装入空调场景--4个
            for (byte i = 0; i < 4; i++)
            {
                // Each AC has a 10-byte block in AcParams. Byte +0 holds mode and fan, +1/+2/+3/+8
                // hold the cooling, heating, auto and dry setpoints, +4 is ON and +5 is lock.
                int index = i * 10;
                UVCMD.ControlTargets myCommandsGroup = mysceneList.commandsGroup[i + 48];
                // High nibble is the mode index and low nibble the fan index. For example, 0x21
                // gives mode item 2 and fan item 1.
                byte RealMode = System.Convert.ToByte((mysceneList.AcParams[index] & 0xf0) >> 4);
                byte RealFan = System.Convert.ToByte(mysceneList.AcParams[index] & 0x0f);
                // The stored bytes are used directly as combobox indexes, so a mode above 4, a fan
                // above 3 or a setpoint above 30 would fall outside the lists. Slot Type 14 means
                // enabled.
                object[] data ={
                                 (i+1).ToString(),
                                 myHotelModule.AcLists[i].Remark,              
                                 myCommandsGroup.Type==14,//enable    
                                 mysceneList.AcParams[index+4]==1,
                                 dgMode.Items[RealMode].ToString(),
                                 dgFan.Items[RealFan].ToString(),
                                 clCoolingT.Items[mysceneList.AcParams[index+1]].ToString(),
                                 clheatingT.Items[mysceneList.AcParams[index+2]].ToString(),
                                 clAutoT.Items[mysceneList.AcParams[index+3]].ToString(),
                                 clDryT.Items[mysceneList.AcParams[index+8]].ToString(),
                                 mysceneList.AcParams[index+5]==1,
                              };
                dgAc.Rows.Add(data);

            }

            //---裝入窗帘防區设定列表的資料--6个
            for (byte i = 0; i < 6; i++)
            {
                // Curtains use slots 52–57; Type 7 means enabled, and Param2 selects the mode
                // item.
                UVCMD.ControlTargets myCommandsGroup = mysceneList.commandsGroup[i + 52];
                object[] data ={
                                (i+1).ToString(),
                                myHotelModule.ExistedCurtains[i].Remark,
                                myCommandsGroup.Type==0x07,//enable
                                dgCurtainMode.Items[myCommandsGroup.Param2]
                              };
                dgvCurtain.Rows.Add(data);
            }

            //---装入风扇情景--5个
            for (byte i = 0; i < 5; i++)
            {
                // Fans use slots 60–64; Type 102 means enabled, and Param2 selects one of the two
                // mode items.
                UVCMD.ControlTargets myCommandsGroup = mysceneList.commandsGroup[i + 60];
                object[] data ={
                                (i+1).ToString(),
                                myHotelModule.FanList[i].Remark,
                                myCommandsGroup.Type==102,//enable 
                                dgModeFan.Items[myCommandsGroup.Param2]
                              };
                dgSceneFan.Rows.Add(data);
            }

            //---装入LED指示灯状态--spare
            UVCMD.ControlTargets myCommandsGroup1 = mysceneList.commandsGroup[58];
            // Slot 58 holds all six LED rows as bitmasks: bit i of Type enables row i, and Param2
            // holds the ON bits.
            for (byte i = 0; i < 6; i++)
            {
                // Each INI value is split at '-': the first part is the text shown, and the second
                // part is the bit number in Param2, also kept in the hidden column 3. A value
                // without '-' makes index [1] throw.
                string content = CsConst.mstrINIDefault.IniReadValue("public", "0323" + i.ToString(), "");
                string strLed = content.Split('-')[0].ToString();
                string strLed1 = content.Split('-')[1].ToString();
                object[] data ={   
                                            strLed,//第一行“LED1” 分控面板Panel LED
                                            RENVETOSysPF.GetBit(myCommandsGroup1.Type, i) == 1,
                                            RENVETOSysPF.GetBit(myCommandsGroup1.Param2, Convert.ToInt32(strLed1)) == 1,
                                            strLed1
                              };
                dgvLed.Rows.Add(data);
            }

            // Type 101 in slot 59 means shielding is on. The call below runs the handler so
            // pnlShielding's enabled state matches; isLoad keeps the handler from writing Type.
            chbShieldEnable.Checked = mysceneList.commandsGroup[59].Type == 101;
            chbShieldEnable_CheckedChanged(null, null);
            //---装入防区面板设定列表以及防区列表的资料
            for (int i = 0; i < myHotelModule.panelControlList.Count; i++)
            {
                byte[] tmpPanel = myHotelModule.panelControlList[i];
                bool enable = false;
                // Panel i maps to bit i%8 of byte i/8. For example, panel index 10 is byte 1, bit
                // 2. Only panels whose bit is set in arayPanelControlEnable are listed.
                enable = RENVETOSysPF.GetBit(myHotelModule.arayPanelControlEnable[i / 8], i % 8) == 1;
                if (enable)
                {
                    object[] data ={
                                        (i+1).ToString(),
                                        tmpPanel[0].ToString(),//panel subnet id
                                        tmpPanel[1].ToString(),//panel device id
                                        tmpPanel[2].ToString(),//panel button id
                                  };

                    //防區列表資料做成
                    if (RENVETOSysPF.GetBit(mysceneList.arayButtonList[i / 8], i % 8) == 1)
                    {
                        dgvShiled.Rows.Add(data);
                    }
                    else
                    {
                        //面板列表资料做成
                        dgvPanle.Rows.Add(data);
                    }
                }
            }
            // Cleared only when loading reaches this point; the earlier returns after isLoad =
            // true leave it set.
            isLoad = false;
        }

        /// <summary>
        /// Writes one lighting cell back into the slot of the channel shown in column 0. The hidden
        /// image column (3) is not copied or stored.
        /// </summary>
        private void dgvLighting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad) return;
            if (myHotelModule == null) return;
            if (myHotelModule.ChnList == null) return;
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1)) return;
            // A null value becomes "" so the ToString calls below cannot throw.
            if (dgvLighting[e.ColumnIndex, e.RowIndex].Value == null) dgvLighting[e.ColumnIndex, e.RowIndex].Value = "";
            if (dgvLighting.SelectedRows.Count == 0) return;

            string s = dgvLighting[e.ColumnIndex, e.RowIndex].Value.ToString();

            if (e.ColumnIndex != 3)
            {
                // Copies the new value into the same column of every selected row, so a multi-row
                // selection can be set at once. The model write below uses only the row from
                // e.RowIndex.
                for (int j = 0; j < dgvLighting.SelectedRows.Count; j++)
                {
                    dgvLighting.SelectedRows[j].Cells[e.ColumnIndex].Value = dgvLighting[e.ColumnIndex, e.RowIndex].Value;
                }

                int i = e.RowIndex;
                // Column 0 holds the 1-based channel number, so ChnID - 1 is the commandsGroup
                // slot. For example, row "5" updates slot 4.
                byte ChnID = Convert.ToByte(dgvLighting[0, i].Value.ToString());
                s = dgvLighting[e.ColumnIndex, i].Value.ToString();

                switch (e.ColumnIndex)
                {
                    case 2: //enable
                        // Written as 0x03 (disabled) first and changed to 0x04 only when the
                        // checkbox text is "true".
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[ChnID - 1].Type =0x03;
                        bool bln = s.ToLower().Equals("true");
                        if (bln)
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[ChnID - 1].Type = 0x04 ;
                        }
                        break;
                    case 4:
                        // The level is bounded 0–100 and the fade time 0–250 before byte.Parse; a
                        // result that is not a number would make Parse throw.
                        s = HDLPF.IsNumStringMode(s, 0, 100);
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[ChnID - 1].Param2 = byte.Parse(s);
                        break;
                    case 5:
                        s = HDLPF.IsNumStringMode(s, 0, (250));
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[ChnID - 1].Param4 = byte.Parse(s);
                        break;
                    
                    default:
                        break;
                }
            }
            isLoad = false;
        }

        /// <summary>
        /// Commits checkbox and combobox edits right away, so CellValueChanged fires on the click
        /// or pick instead of when the cell is left. The other grids use the same pattern.
        /// </summary>
        private void dgvLighting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvLighting.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Hides the overlay on every click, then shows it over the Level cell of the clicked row.
        /// Rows whose level reads "N/A" get no overlay.
        /// </summary>
        private void dgvLighting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtLight.Visible = false;
            if (e.RowIndex < 0) return;

            if (dgvLighting[4, e.RowIndex].Value.ToString() != "N/A")
            {
                txtLight.UserControlText = dgvLighting[4, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(4, e.RowIndex, txtLight, dgvLighting);
            }
        }

        /// <summary>
        /// The overlay is placed at fixed cell bounds, so scrolling hides it instead of leaving it
        /// over the wrong row.
        /// </summary>
        private void dgvLighting_Scroll(object sender, ScrollEventArgs e)
        {
            txtLight.Visible = false;
        }

        private void dgAc_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgAc.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Stores one AC cell into slot 48+ChnID-1 or into that AC's 10-byte AcParams block, where
        /// ChnID is the 1-based number in column 0.
        /// </summary>
        private void dgAc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad) return;
            if (myHotelModule == null) return;
            if (myHotelModule.ChnList == null) return;
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1)) return;
            if (dgAc[e.ColumnIndex, e.RowIndex].Value == null) dgAc[e.ColumnIndex, e.RowIndex].Value = "";
            if (dgAc.SelectedRows.Count == 0) return;

            string s = dgAc[e.ColumnIndex, e.RowIndex].Value.ToString();
            // Copies the value into every selected row; only e.RowIndex is written to the model.
            for (int i = 0; i < dgAc.SelectedRows.Count; i++)
            {
                dgAc.SelectedRows[i].Cells[e.ColumnIndex].Value = dgAc[e.ColumnIndex, e.RowIndex].Value;
            }

            int rowIndex = e.RowIndex;
            byte ChnID = Convert.ToByte(dgAc[0, rowIndex].Value.ToString());
            s = dgAc[e.ColumnIndex, rowIndex].Value.ToString();
            bool bla = false;
            string M = "";
            string F = "";
            byte Real=0;

            switch (e.ColumnIndex)
            {
                case 2://"Enable";
                    // Type is 0x03 when disabled and 14 when enabled, the same value the loader
                    // checks.
                    myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[48 + ChnID - 1].Type = 0x03;
                    bla = s.ToLower().Equals("true");
                    if (bla)
                    {
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[48 + ChnID - 1].Type =14;
                    }
                    break;
                case 3://ON
                    bla = s.ToLower().Equals("true");                   
                    if (bla)
                    {
                        // ON and lock (column 10) are stored as 1 or 0 at block offsets +4 and +5.
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 4] = 1;
                    }
                    else
                    {
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 4] = 0;
                    }
                    break;
                case 4: //Mode
                case 5: //风速 
                    // Changing either mode or fan rebuilds the whole byte from both cells, because
                    // both share AcParams[block+0].
                    M = dgAc[4, rowIndex].Value.ToString();
                    F = dgAc[5, rowIndex].Value.ToString();
                    // For example, mode item 1 and fan item 3 give (1<<4)+3 = 0x13. If a text is
                    // not found, IndexOf returns -1 and the cast turns the result into an
                    // unintended byte.
                    Real = (byte)((dgMode.Items.IndexOf(M) << 4) + dgFan.Items.IndexOf(F));
                    myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10] = Real;
                    break;
                case 6:
                    // The setpoint item's index is its degree value, so "18  C" stores 18. Columns
                    // 7, 8 and 9 use block offsets +2, +3 and +8 in the same way.
                    Real = (byte)(clCoolingT.Items.IndexOf(s));
                    myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 1] = Real;
                    break;
                case 7:
                    Real = (byte)(clheatingT.Items.IndexOf(s));
                    myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 2] = Real;
                    break;
                case 8:
                    Real = (byte)(clAutoT.Items.IndexOf(s));
                    myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 3] = Real;
                    break;
                case 9:
                    Real = (byte)(clDryT.Items.IndexOf(s));
                    myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 8] = Real;
                    break;
                case 10:
                    bla = s.ToLower().Equals("true");
                    if (bla)
                    {
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 5] = 1;
                    }
                    else
                    {
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(ChnID - 1) * 10 + 5] = 0;
                    }
                    break;
                
                default:
                    break;
            }

        }

        private void dgvCurtain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvCurtain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Writes curtain edits into slots 52–57: Type 7 or 0x03 for Enable, and the mode item's
        /// index into Param2.
        /// </summary>
        private void dgvCurtain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad) return;
            if (myHotelModule == null) return;
            if (myHotelModule.ChnList == null) return;
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1)) return;
            if (dgvCurtain[e.ColumnIndex, e.RowIndex].Value == null) dgvCurtain[e.ColumnIndex, e.RowIndex].Value = "";
            if (dgvCurtain.SelectedRows.Count == 0) return;

            string s = dgvCurtain[e.ColumnIndex, e.RowIndex].Value.ToString();
            for (int i = 0; i < dgvCurtain.SelectedRows.Count; i++)
            {
                dgvCurtain.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvCurtain[e.ColumnIndex, e.RowIndex].Value;
            }

            int rowIndex = e.RowIndex;
            byte ChnID = Convert.ToByte(dgvCurtain[0, rowIndex].Value.ToString());
            s = dgvCurtain[e.ColumnIndex, rowIndex].Value.ToString();

            switch (e.ColumnIndex)
            {
                case 2: //enable
                    myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[52 + ChnID - 1].Type = 0x03;
                    bool bln = s.ToLower().Equals("true");
                    if (bln)
                    {
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[52 + ChnID - 1].Type = 7;
                    }
                    break;
                case 3: //0 stop 1 open 2 close
                    // The stored byte is the item's position in dgCurtainMode, which follows the
                    // INI order set in Load.
                    byte MOde = (byte)dgCurtainMode.Items.IndexOf(s);
                    myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[52 + ChnID - 1].Param2 = MOde;
                    break;
                default:
                    break;
            }

            isLoad = false;
        }

        private void dgSceneFan_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgSceneFan.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Writes fan edits into slots 60–64: Type 102 or 0x03 for Enable, and the dgModeFan item's
        /// index into Param2.
        /// </summary>
        private void dgSceneFan_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad) return;
            if (myHotelModule == null) return;
            if (myHotelModule.ChnList == null) return;
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1)) return;
            if (dgSceneFan[e.ColumnIndex, e.RowIndex].Value == null) dgSceneFan[e.ColumnIndex, e.RowIndex].Value = "";
            if (dgSceneFan.SelectedRows.Count == 0) return;

            string s = dgSceneFan[e.ColumnIndex, e.RowIndex].Value.ToString();
            for (int i = 0; i < dgSceneFan.SelectedRows.Count; i++)
            {
                dgSceneFan.SelectedRows[i].Cells[e.ColumnIndex].Value = dgSceneFan[e.ColumnIndex, e.RowIndex].Value;
            }

            int rowIndex = e.RowIndex;
            byte ChnID = Convert.ToByte(dgSceneFan[0, rowIndex].Value.ToString());
            s = dgSceneFan[e.ColumnIndex, rowIndex].Value.ToString();
            switch (e.ColumnIndex)
            {
                case 2: //enable
                    myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[60 + ChnID - 1].Type = 0x03;
                    bool bln = s.ToLower().Equals("true");
                    if (bln)
                    {
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[60 + ChnID - 1].Type = 102;
                    }
                    break;
                case 3:           
                    byte MOde = (byte)dgModeFan.Items.IndexOf(s);
                    myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[60 + ChnID - 1].Param2 = MOde;
                    break;
                default:
                    break;
            }

            isLoad = false;
        }

        private void dgvLed_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvLed.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Changes bits of slot 58 instead of whole bytes. Column 1 uses the row index as the Type
        /// bit, and column 2 uses the bit number stored in hidden column 3.
        /// </summary>
        private void dgvLed_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad) return;
            if (myHotelModule == null) return;
            if (myHotelModule.ChnList == null) return;
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1)) return;
            if (dgvLed[e.ColumnIndex, e.RowIndex].Value == null) dgvLed[e.ColumnIndex, e.RowIndex].Value = "";
            if (dgvLed.SelectedRows.Count == 0) return;

            string s = dgvLed[e.ColumnIndex, e.RowIndex].Value.ToString();
            for (int i = 0; i < dgvLed.SelectedRows.Count; i++)
            {
                dgvLed.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLed[e.ColumnIndex, e.RowIndex].Value;
            }

            int rowIndex = e.RowIndex;
            s = dgvLed[e.ColumnIndex, rowIndex].Value.ToString();
            // Parsed before the switch for every column, so column 3 must hold a number for any
            // edit in this grid.
            int indexOfBit = Convert.ToInt32(dgvLed[3, rowIndex].Value.ToString());

            switch (e.ColumnIndex)
            {
                case 1: //enable
                    bool bln = s.ToLower().Equals("true");
                    if (bln)
                    {
                        // For example, enabling row 2 sets bit 2 of Type; the other rows' bits
                        // stay as they were.
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type = RENVETOSysPF.SetBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type, e.RowIndex);
                    }
                    else
                    {
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type = RENVETOSysPF.ClearBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type, e.RowIndex);
                    }
                    break;
                case 2:
                    bool bln1 = s.ToLower().Equals("true");
                    if (bln1)
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2 = RENVETOSysPF.SetBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2, indexOfBit);
                    else
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2 = RENVETOSysPF.ClearBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2, indexOfBit);
                    break;
                default:
                    break;
            }

            isLoad = false;
        }

        /// <summary>
        /// Reads the scene from the device in six ReadSceneCommands calls, in the order 6, 2, 3, 4,
        /// 5, 7. The grids are reloaded only if every call returns true.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // On a failed call the method returns at once, skipping the reload and the cursor
            // reset.
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 6)) return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 2)) return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 3)) return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 4)) return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 5)) return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 7)) return;

            getLightingList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the scene with ModifySceneCommands, using the same step order as Read, and stops
        /// at the first call that returns false. The grids are not reloaded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 6)) return;
            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 2)) return;
            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 3)) return;
            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 4)) return;
            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 5)) return;
            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 7)) return;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Moves the selected panel-list rows into the block list. dgvShiled_RowsAdded then sets
        /// each moved panel's bit in arayButtonList.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            #region ---- 移动面板至防区

            // Starts at the block list's row count, so a row is appended when no row with a larger
            // Index is found.
            int index = dgvShiled.RowCount;
            foreach (DataGridViewRow r in dgvPanle.SelectedRows)
            {
                if (r.Selected)
                {
                    //--找到行应该在的位置
                    int panelCtrlIndex = Convert.ToInt32(r.Cells[0].Value.ToString());
                    // Looks for the first block-list row with a larger Index, so the block list
                    // stays ordered by panel index.
                    for (int i = 0; i < dgvShiled.RowCount; i++)
                    {
                        if (Convert.ToInt32(dgvShiled[0, i].Value.ToString()) > panelCtrlIndex)
                        {
                            index = i; break;
                        }
                    }
                    object[] data = { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value };
                    dgvShiled.Rows.Insert(index, data);
                    // Removing a row from the grid does not change the model; the bit is set by
                    // the target grid's RowsAdded handler.
                    dgvPanle.Rows.Remove(r);
                }
            }

            #endregion
        }

        /// <summary>
        /// Moves the selected block-list rows back into the panel list; dgvPanle_RowsAdded then
        /// clears each moved panel's bit in arayButtonList.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            #region ---- 移动防区至面板

            int index = dgvPanle.RowCount;
            foreach (DataGridViewRow r in dgvShiled.SelectedRows)
            {
                if (r.Selected)
                {
                    //--找到行应该在的位置
                    int panelCtrlIndex = Convert.ToInt32(r.Cells[0].Value.ToString());
                    for (int i = 0; i < dgvPanle.RowCount; i++)
                    {
                        if (Convert.ToInt32(dgvPanle[0, i].Value.ToString()) > panelCtrlIndex)
                        {
                            index = i; break;
                        }
                    }
                    object[] data = { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value };
                    dgvPanle.Rows.Insert(index, data);
                    dgvShiled.Rows.Remove(r);
                }
            }

            #endregion
        }

        /// <summary>
        /// Sets the bit of the added row's panel index, making that panel part of the block list.
        /// It is skipped while loading, because the loader fills this grid from bits that are
        /// already set.
        /// </summary>
        private void dgvShiled_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (isLoad) return;
            #region----- 増加防區
            // Index is 1-based, so Index 9 gives sdcndex 8, which is byte 1, bit 0.
            int sdcndex = Convert.ToInt32(dgvShiled[0, e.RowIndex].Value.ToString()) - 1;
            myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[sdcndex / 8] =
                RENVETOSysPF.SetBit(myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[sdcndex / 8], sdcndex % 8);
            #endregion
        }

        /// <summary>
        /// Clears the added row's bit using the same byte/bit mapping as dgvShiled_RowsAdded.
        /// </summary>
        private void dgvPanle_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (isLoad) return;
            #region ----添加面板
            int sdcndex = Convert.ToInt32(dgvPanle[0, e.RowIndex].Value.ToString()) - 1;
            myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[sdcndex / 8] =
                RENVETOSysPF.ClearBit(myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[sdcndex / 8], sdcndex % 8);
            #endregion
        }

        /// <summary>
        /// Enables the shielding panels whenever the box is checked, even while loading. Outside
        /// loading it also writes slot 59's Type: 101 when checked, 0 when not.
        /// </summary>
        private void chbShieldEnable_CheckedChanged(object sender, EventArgs e)
        {
            pnlShielding.Enabled = chbShieldEnable.Checked;
            // The panel enabled state is set before this guard, so the call from getLightingList
            // updates the view but does not write to the model.
            if (isLoad) return;
            if (chbShieldEnable.Checked)
                myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[59].Type = 101;
            else
                myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[59].Type = 0;
        }
    }
}
