/*
 * Shows a device's per-function settings as a sixteen-row grid and writes each edit straight back
 * into the Bacnetfunction entries of the RENVETO_Modbus1 object passed to the constructor. The
 * Load handler fills two hidden drop-down lists and the fixed rows, calls LoadDGVBasicPart to
 * decode the stored bytes into cells, and only then sets isLoadFinish, so CellValueChanged
 * converts cell text back to bytes only for later changes. A drop-down list is laid over the cell
 * when editing starts in the value-type column, or in the type column of rows 12 and 13. Picking
 * an item writes its text into the current cell, which runs the same write-back. Six
 * Bacnetfunction entries map to row groups 0–1, 2–6, 7–11, 12, 13 and 14–15, and each row holds
 * one four-byte big-endian slot of the entry's functionObjectValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class ACValueTypeUserControl1 : UserControl
    {
        /// <summary>
        /// Drop-down list for the value-type column (cell 4), holding four display strings whose
        /// item index is the stored objectValueType, 0 to 3.
        /// </summary>
        ComboBox cbValueType = new ComboBox();
        /// <summary>
        /// Drop-down list for the type column (cell 2) of rows 12 and 13, holding two display
        /// strings whose item index is stored in byte 0 of those rows' functionObjectValue.
        /// </summary>
        ComboBox cbValueTypeT = new ComboBox();
        /// <summary>
        /// Device data the grid reads and writes in place; a null value makes LoadDGVBasicPart
        /// return before filling anything.
        /// </summary>
        RENVETO_Modbus1 hm;
        public int TemplateIndex { get; set; }
        /// <summary>
        /// Stays false while Load adds rows and fills cells, so the CellValueChanged events raised
        /// then do not write half-filled rows back into hm.
        /// </summary>
        bool isLoadFinish;

        /// <summary>
        /// Headers set here replace the designer's English text with strings read from the
        /// RENVETOModbus section of the default INI file.
        /// </summary>
        public ACValueTypeUserControl1(RENVETO_Modbus1 temp, int iTemplateIndex)
        {
            InitializeComponent();
            hm = temp;
            TemplateIndex = iTemplateIndex;

            clFunction.HeaderText = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "30000", "");
            clObjectType.HeaderText = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "30006", "");
            clType.HeaderText = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "30002", "");
            clValue.HeaderText = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "30003", "");
            clValueType.HeaderText = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "30004", "");
        }

        /// <summary>
        /// 刷新基本页面
        /// </summary>
        public void LoadDGVBasicPart()
        {
            // Any exception ends the fill silently and leaves the rows set so far, for example
            // when Bacnetfunction has fewer than six entries or a functionObjectValue is shorter
            // than the row layout expects.
            try
            {
                //设定不能修改的cell
                if (hm == null) return;
                cbValueType.Visible = false;
                cbValueTypeT.Visible = false;
                // Rows 0, 4, 9, 12, 13 and 14 are the anchor rows that carry each entry's object
                // type and value type. In every other row those two cells are locked and grayed,
                // since their contents come from the anchor row of their group.
                for (int i = 0; i < rmvValueType.Rows.Count; i++)
                {
                    if (i != 0 && i != 4 && i != 9 && i != 12 && i != 13 && i != 14)
                    {
                        rmvValueType.Rows[i].Cells[1].ReadOnly = true;
                        rmvValueType.Rows[i].Cells[1].Style.BackColor = Color.DarkGray;
                        rmvValueType.Rows[i].Cells[4].ReadOnly = true;
                        rmvValueType.Rows[i].Cells[4].Style.BackColor = Color.DarkGray;
                    }
                    // Row 13 mirrors row 12 (CellValueChanged copies type and value from row 12
                    // into row 13), so its type and value cells are locked here. The loop below
                    // clears ReadOnly on cell 2 of rows 12 and 13 again.
                    if (i == 13)
                    {
                        rmvValueType.Rows[i].Cells[3].ReadOnly = true;
                        rmvValueType.Rows[i].Cells[3].Style.BackColor = Color.DarkGray;
                        rmvValueType.Rows[i].Cells[2].ReadOnly = true;
                        rmvValueType.Rows[i].Cells[2].Style.BackColor = Color.DarkGray;
                    }
                }
                // Without function data the cells stay empty. Otherwise each anchor row's object
                // type is the entry's two objecttype bytes read big-endian, e.g. [1, 44] gives
                // 1*256+44 = 300.
                if (hm.Bacnetfunction == null) return;
                //设定cells初始值
                rmvValueType.Rows[0].Cells[1].Value = (hm.Bacnetfunction[0].objecttype[0] * 256 + hm.Bacnetfunction[0].objecttype[1]).ToString();
                rmvValueType.Rows[4].Cells[1].Value = (hm.Bacnetfunction[1].objecttype[0] * 256 + hm.Bacnetfunction[1].objecttype[1]).ToString();
                rmvValueType.Rows[9].Cells[1].Value = (hm.Bacnetfunction[2].objecttype[0] * 256 + hm.Bacnetfunction[2].objecttype[1]).ToString();
                rmvValueType.Rows[12].Cells[1].Value = (hm.Bacnetfunction[3].objecttype[0] * 256 + hm.Bacnetfunction[3].objecttype[1]).ToString();
                rmvValueType.Rows[13].Cells[1].Value = (hm.Bacnetfunction[4].objecttype[0] * 256 + hm.Bacnetfunction[4].objecttype[1]).ToString();
                rmvValueType.Rows[14].Cells[1].Value = (hm.Bacnetfunction[5].objecttype[0] * 256 + hm.Bacnetfunction[5].objecttype[1]).ToString();
                
                // index is the grid row and runs across all entries in turn. Each entry
                // contributes one row per four bytes of functionObjectValue, so lengths of 8, 20,
                // 20, 4, 4 and 8 fill rows 0 to 15 in the order the write-back switch expects.
                int index = 0;
                for (int i = 0; i < hm.Bacnetfunction.Count; i++)
                {
                    int ilength = hm.Bacnetfunction[i].functionObjectValue.Length / 4;
                    for (int j = 0; j < ilength; j++)
                    {
                        // In rows 12 and 13 the slot is split: byte 0 is the type index and byte 1
                        // is the value. Only byte 1 is shown as the value.
                        if (index == 12 || index == 13)
                        {
                            rmvValueType.Rows[index].Cells[3].Value = hm.Bacnetfunction[i].functionObjectValue[1];
                        }
                        else
                        {
                            // Other rows hold a big-endian 32-bit number, since 16^6, 16^4 and
                            // 16^2 are 2^24, 2^16 and 2^8. For example, bytes [0, 0, 1, 2] give
                            // 258.
                            rmvValueType.Rows[index].Cells[3].Value = hm.Bacnetfunction[i].functionObjectValue[j * 4] * 16 * 16 * 16 * 16 * 16 * 16 + hm.Bacnetfunction[i].functionObjectValue[j * 4 + 1] * 16 * 16 * 16 * 16
                                + hm.Bacnetfunction[i].functionObjectValue[j * 4 + 2] * 16 * 16 + hm.Bacnetfunction[i].functionObjectValue[j * 4 + 3];
                        }
                        // The value type is written only on the anchor rows, and only when
                        // objectValueType is a valid index into the four cbValueType items. Any
                        // other stored value leaves the cell empty.
                        if (hm.Bacnetfunction[i].objectValueType <= 3 && hm.Bacnetfunction[i].objectValueType >= 0)
                            switch (index)
                            {
                                case 0:
                                case 4:
                                case 9:
                                case 12:
                                case 13:
                                case 14:
                                    rmvValueType.Rows[index].Cells[4].Value = cbValueType.Items[hm.Bacnetfunction[i].objectValueType].ToString(); break;
                                default: break;
                            }
                        // For rows 12 and 13, the type cell shows cbValueTypeT's item for byte 0
                        // when that byte is 0 or 1, and stays empty for any other byte.
                        if (index == 12 || index == 13)
                        {
                            rmvValueType.Rows[index].Cells[2].ReadOnly = false;
                            if (hm.Bacnetfunction[i].functionObjectValue[0] <= 1 && hm.Bacnetfunction[i].functionObjectValue[0] >= 0)
                            {
                                rmvValueType.Rows[index].Cells[2].Value = cbValueTypeT.Items[hm.Bacnetfunction[i].functionObjectValue[0]].ToString();
                            }
                        }
                        // The row counter is not reset per entry, which is what lets consecutive
                        // entries continue down the grid.
                        index++;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The list items are added before the rows and before LoadDGVBasicPart, because
        /// LoadDGVBasicPart looks up display text by item index and would fail inside its catch on
        /// empty lists.
        /// </summary>
        private void ACValueTypeUserControl_Load(object sender, EventArgs e)
        {
		    //帮联动参数页面的cbValueType控件写数据
            cbValueType.Items.Add(CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10000 ", ""));
            // The four items are added in the order that GetIDFromValueType maps to ids 0 to 3, so
            // an item's index and its stored id are the same number.
            cbValueType.Items.Add(CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10006", ""));
            cbValueType.Items.Add(CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10007", ""));
            cbValueType.Items.Add(CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10003", ""));
            // Adds the strings for keys 10004 and 10005 as items 0 and 1, the same keys
            // GetValueTypeFromIDForTemperatrue and GetIDFromValueTypeForTemperatrue use.
            for (int i = 4; i < 6; i++)
            {
                cbValueTypeT.Items.Add(CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "1000" + i, ""));
            }
            // DropDownList limits a choice to the listed strings, so the text written into a cell
            // is always one the reverse lookups can match.
            cbValueType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbValueTypeT.DropDownStyle = ComboBoxStyle.DropDownList;
            // Sixteen fixed rows in the order the write-back switch numbers them. Repeated
            // function codes in column 0 mark rows of one group, which the merge below shows as a
            // single cell.
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00001", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00010", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00001", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00011", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00020", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00021", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00022", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00023", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00024", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00030", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00031", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00032", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00033", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00034", ""), null, null });
            // Rows 12 and 13 have no fixed type text, because their type cell is a choice from
            // cbValueTypeT that LoadDGVBasicPart fills from byte 0.
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00004", ""), null, null, null, null});
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00005", ""), null, null, null, null});
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00006", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00060", ""), null, null });
            rmvValueType.Rows.Add(new object[] {CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00006", ""), null, CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00061", ""), null, null });
            // The designer makes the whole type column read-only. These two cells are opened so
            // CellBeginEdit can fire for them and show cbValueTypeT.
            rmvValueType.Rows[12].Cells[2].ReadOnly = false;
            rmvValueType.Rows[13].Cells[2].ReadOnly = false;
            // Adds the function column to the names RowMergeView merges, on top of any names
            // loaded from resources in InitializeComponent.
            rmvValueType.MergeColumnNames.Add("clFunction");
            // The lists become child controls of the grid, so they can be placed over a cell and
            // are hidden until an edit needs them.
            rmvValueType.Controls.Add(cbValueType);
            rmvValueType.Controls.Add(cbValueTypeT);
            // Both lists share one handler, which works on whichever list raised the event through
            // the sender.
            cbValueType.SelectedIndexChanged += new EventHandler(cbValueType_SelectedIndexChanged);
            cbValueTypeT.SelectedIndexChanged += new EventHandler(cbValueType_SelectedIndexChanged);
            // The grid is filled while isLoadFinish is still false, so setting these cells causes
            // no write-back.
            LoadDGVBasicPart();
            isLoadFinish = true;
        }

        void cbValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox c = sender as ComboBox;
            string stemp = c.Text;
            // Setting the current cell raises CellValueChanged, which, once loading has finished,
            // converts the row and stores it in hm.
            rmvValueType.CurrentCell.Value = stemp;
            RENVETOSysPF.ModifyMultilinesIfNeeds(rmvValueType, stemp, rmvValueType.CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// 根据温度变送器设定项的编号返回界面显示字符串 2016/05/05 new
        /// </summary>
        /// <param name="i">从0开始</param>
        /// <returns>用户显示字符串</returns>
        public string GetValueTypeFromIDForTemperatrue(Byte i)
        {
            // Maps index 0 to key 10004 and index 1 to key 10005, the same strings as cbValueTypeT
            // items 0 and 1. Byte plus int is an int, so the key text is "1000" followed by 4 or
            // 5.
            string valueType = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "1000" + (i+4).ToString(), "");
            return valueType;
        }

        /// <summary>
        /// 根据界面显示字符串返回设定项数据编号
        /// </summary>
        /// <param name="valueType">显示字符串</param>
        /// <returns>编号值</returns>
        public Byte GetIDFromValueType(string valueType)
        {
            // Reverse of the cbValueType order: keys 10000, 10006, 10007 and 10003 give 0, 1, 2
            // and 3. Text matching none of them also returns 0.
            Byte id = 0;
            if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10000", ""))
                id = 0;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10006", ""))
                id = 1;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10007", ""))
                id = 2;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10003", ""))
                id = 3;
            return id;
        }

        //根据界面显示字符串返回设定项数据编号 2016/3/31 仅针对温控器用 
        public Byte GetIDFromValueTypeForTemperatrue(string valueType)
        {
            // Key 10004 gives 0 and key 10005 gives 1. Any other text, including an empty cell's
            // string, returns 0.
            Byte id = 0;
            if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10004", ""))
                id = 0;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10005", ""))
                id = 1;
            return id;
        }

        /// <summary>
        /// 基本部分改写
        /// </summary>
        private void rmvValueType_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception drops the rest of the edit silently. Fields of hm already assigned
            // before the failing line keep their new values.
            try
            {
                // Only edits in the value, object type, type or value-type columns are converted.
                // The row used is the current cell's row, not e.RowIndex.
                if (!isLoadFinish) return;
                //更改数据区
                if (rmvValueType.CurrentCell.ColumnIndex == clValue.Index || rmvValueType.CurrentCell.ColumnIndex == clObjectType.Index ||
                    rmvValueType.CurrentCell.ColumnIndex == clType.Index || rmvValueType.CurrentCell.ColumnIndex == clValueType.Index)
                {
                    // An empty value cell leaves hm unchanged, even when the change was to the
                    // object type or value type.
                    if (rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value == null) return;
                    // Convert.ToInt32 throws on text that is not an integer, which lands in the
                    // catch and leaves hm unchanged.
                    Int32 value = Convert.ToInt32(rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value);
                    byte[] value_byte = new byte[4];
                    // Splits the value into four big-endian bytes, the reverse of the decoding in
                    // LoadDGVBasicPart. For example, 300 gives [0, 0, 1, 44].
                    value_byte[0] = (byte)((value >> 24) & 0xFF);
                    value_byte[1] = (byte)((value & 0xFF0000) >> 16);
                    value_byte[2] = (byte)((value & 0xFF00) >> 8);
                    value_byte[3] = (byte)(value & 0xFF);
                    Byte valuetype = 0;
                    //单位转换
                    if (e.RowIndex == 12 || e.RowIndex == 13)
                    {
                        // Rows 12 and 13 store the chosen type index, not the four value bytes,
                        // and their value is cut to the low byte.
                        valuetype = GetIDFromValueTypeForTemperatrue(rmvValueType.Rows[e.RowIndex].Cells[2].Value.ToString());
                        // The check uses the low byte only, so 150 becomes 100, but 300 has low
                        // byte 44 and is kept as 44. Writing 100 back to the cell raises this
                        // handler again with the clamped value.
                        if (value_byte[3] > 100)
                        {
                            value_byte[3] = 100;
                            rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value = 100;
                        }
                        else if (value_byte[3] < 0)
                        {
                            value_byte[3] = 0;
                            rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value = 0;
                        }
                        //同步两行的内容
                        rmvValueType.Rows[13].Cells[2].Value = rmvValueType.Rows[12].Cells[2].Value;
                        // The copy always runs from row 12 into row 13, so after any edit in
                        // either row, row 13 shows the same type and value as row 12.
                        rmvValueType.Rows[13].Cells[3].Value = rmvValueType.Rows[12].Cells[3].Value;
                    }
                    // Each row writes its own four-byte slot of its group's entry. The entry-wide
                    // objectValueType and objecttype are rewritten from the group's anchor row
                    // every time, whichever row was edited.
                    switch (rmvValueType.CurrentCell.RowIndex)
                    {
                        case 0:
                            hm.Bacnetfunction[0].objectValueType = GetIDFromValueType(rmvValueType.Rows[0].Cells[4].Value.ToString());
                            // The object type is split into high and low bytes, e.g. 300 gives 1
                            // and 44. ToInt16 throws for text above 32767, and ToByte throws for a
                            // negative result, which ends the edit in the catch.
                            hm.Bacnetfunction[0].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[0].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[0].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[0].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[0].functionObjectValue[0] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[0].functionObjectValue[1] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[0].functionObjectValue[2] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[0].functionObjectValue[3] = Convert.ToByte(value_byte[3]);
                            break;
                        // Row 1 is the second slot of entry 0, at bytes 4 to 7. Rows further down
                        // a group move the offset by 4 each, up to bytes 16 to 19 in rows 6 and
                        // 11.
                        case 1:
                            hm.Bacnetfunction[0].objectValueType = GetIDFromValueType(rmvValueType.Rows[0].Cells[4].Value.ToString());
                            hm.Bacnetfunction[0].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[0].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[0].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[0].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[0].functionObjectValue[4] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[0].functionObjectValue[5] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[0].functionObjectValue[6] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[0].functionObjectValue[7] = Convert.ToByte(value_byte[3]);
                            break;
                        case 2:
                            hm.Bacnetfunction[1].objectValueType = GetIDFromValueType(rmvValueType.Rows[4].Cells[4].Value.ToString());
                            hm.Bacnetfunction[1].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[1].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[1].functionObjectValue[0] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[1].functionObjectValue[1] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[1].functionObjectValue[2] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[1].functionObjectValue[3] = Convert.ToByte(value_byte[3]);
                            break;
                        case 3:
                            hm.Bacnetfunction[1].objectValueType = GetIDFromValueType(rmvValueType.Rows[4].Cells[4].Value.ToString());
                            hm.Bacnetfunction[1].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[1].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[1].functionObjectValue[4] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[1].functionObjectValue[5] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[1].functionObjectValue[6] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[1].functionObjectValue[7] = Convert.ToByte(value_byte[3]);
                            break;
                        case 4:
                            hm.Bacnetfunction[1].objectValueType = GetIDFromValueType(rmvValueType.Rows[4].Cells[4].Value.ToString());
                            hm.Bacnetfunction[1].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[1].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[1].functionObjectValue[8] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[1].functionObjectValue[9] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[1].functionObjectValue[10] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[1].functionObjectValue[11] = Convert.ToByte(value_byte[3]);
                            break;
                        case 5:
                            hm.Bacnetfunction[1].objectValueType = GetIDFromValueType(rmvValueType.Rows[4].Cells[4].Value.ToString());
                            hm.Bacnetfunction[1].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[1].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[1].functionObjectValue[12] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[1].functionObjectValue[13] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[1].functionObjectValue[14] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[1].functionObjectValue[15] = Convert.ToByte(value_byte[3]);
                            break;
                        case 6:
                            hm.Bacnetfunction[1].objectValueType = GetIDFromValueType(rmvValueType.Rows[4].Cells[4].Value.ToString());
                            hm.Bacnetfunction[1].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[1].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[4].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[1].functionObjectValue[16] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[1].functionObjectValue[17] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[1].functionObjectValue[18] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[1].functionObjectValue[19] = Convert.ToByte(value_byte[3]);
                            break;
                        case 7:
                            hm.Bacnetfunction[2].objectValueType = GetIDFromValueType(rmvValueType.Rows[9].Cells[4].Value.ToString());
                            hm.Bacnetfunction[2].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[2].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[2].functionObjectValue[0] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[2].functionObjectValue[1] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[2].functionObjectValue[2] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[2].functionObjectValue[3] = Convert.ToByte(value_byte[3]);
                            break;
                        case 8:
                            hm.Bacnetfunction[2].objectValueType = GetIDFromValueType(rmvValueType.Rows[9].Cells[4].Value.ToString());
                            hm.Bacnetfunction[2].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[2].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[2].functionObjectValue[4] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[2].functionObjectValue[5] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[2].functionObjectValue[6] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[2].functionObjectValue[7] = Convert.ToByte(value_byte[3]);
                            break;
                        case 9:
                            hm.Bacnetfunction[2].objectValueType = GetIDFromValueType(rmvValueType.Rows[9].Cells[4].Value.ToString());
                            hm.Bacnetfunction[2].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[2].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[2].functionObjectValue[8] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[2].functionObjectValue[9] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[2].functionObjectValue[10] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[2].functionObjectValue[11] = Convert.ToByte(value_byte[3]);
                            break;
                        case 10:
                            hm.Bacnetfunction[2].objectValueType = GetIDFromValueType(rmvValueType.Rows[9].Cells[4].Value.ToString());
                            hm.Bacnetfunction[2].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[2].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[2].functionObjectValue[12] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[2].functionObjectValue[13] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[2].functionObjectValue[14] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[2].functionObjectValue[15] = Convert.ToByte(value_byte[3]);
                            break;
                        case 11:
                            hm.Bacnetfunction[2].objectValueType = GetIDFromValueType(rmvValueType.Rows[9].Cells[4].Value.ToString());
                            hm.Bacnetfunction[2].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[2].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[9].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[2].functionObjectValue[16] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[2].functionObjectValue[17] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[2].functionObjectValue[18] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[2].functionObjectValue[19] = Convert.ToByte(value_byte[3]);
                            break;
                        case 12:
                            hm.Bacnetfunction[3].objectValueType = GetIDFromValueType(rmvValueType.Rows[12].Cells[4].Value.ToString());
                            hm.Bacnetfunction[3].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[12].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[3].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[12].Cells[1].Value.ToString()) % 256);
                            // Byte 0 gets the type index from the type cell and byte 1 the clamped
                            // value. Bytes 2 and 3 are always set to the fixed numbers 30 and 16.
                            hm.Bacnetfunction[3].functionObjectValue[0] = Convert.ToByte(valuetype);
                            hm.Bacnetfunction[3].functionObjectValue[1] = Convert.ToByte(value_byte[3]);
                            hm.Bacnetfunction[3].functionObjectValue[2] = 30;
                            hm.Bacnetfunction[3].functionObjectValue[3] = 16;
                            break;
                        // Row 13 is written into entry 4 with the same split slot layout as row
                        // 12. Its type and value have just been copied from row 12.
                        case 13:
                            hm.Bacnetfunction[4].objectValueType = GetIDFromValueType(rmvValueType.Rows[13].Cells[4].Value.ToString());
                            hm.Bacnetfunction[4].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[13].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[4].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[13].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[4].functionObjectValue[0] = Convert.ToByte(valuetype);
                            hm.Bacnetfunction[4].functionObjectValue[1] = Convert.ToByte(value_byte[3]);
                            hm.Bacnetfunction[4].functionObjectValue[2] = 30;
                            hm.Bacnetfunction[4].functionObjectValue[3] = 16;
                            break;
                        // Entry 5 spans rows 14 and 15, written like entry 0, with row 14 as its
                        // anchor.
                        case 14:
                            hm.Bacnetfunction[5].objectValueType = GetIDFromValueType(rmvValueType.Rows[14].Cells[4].Value.ToString());
                            hm.Bacnetfunction[5].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[14].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[5].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[14].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[5].functionObjectValue[0] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[5].functionObjectValue[1] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[5].functionObjectValue[2] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[5].functionObjectValue[3] = Convert.ToByte(value_byte[3]);
                            break;
                        case 15:
                            hm.Bacnetfunction[5].objectValueType = GetIDFromValueType(rmvValueType.Rows[14].Cells[4].Value.ToString());
                            hm.Bacnetfunction[5].objecttype[0] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[14].Cells[1].Value.ToString()) / 256);
                            hm.Bacnetfunction[5].objecttype[1] = Convert.ToByte(Convert.ToInt16(rmvValueType.Rows[14].Cells[1].Value.ToString()) % 256);
                            hm.Bacnetfunction[5].functionObjectValue[4] = Convert.ToByte(value_byte[0]);
                            hm.Bacnetfunction[5].functionObjectValue[5] = Convert.ToByte(value_byte[1]);
                            hm.Bacnetfunction[5].functionObjectValue[6] = Convert.ToByte(value_byte[2]);
                            hm.Bacnetfunction[5].functionObjectValue[7] = Convert.ToByte(value_byte[3]);
                            break;
                        default: break;
                    }
                }
                
            }
            catch
            {
            }
        }

        private void rmvValueType_CurrentCellChanged(object sender, EventArgs e)
        {
            
        }
        #region
        /// <summary>
        /// Hides both lists on a width change, so a list does not stay where it was placed for a
        /// cell that has since moved or resized.
        /// </summary>
        private void rmvValueType_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            cbValueType.Visible = false;
            cbValueTypeT.Visible = false;
        }

        /// <summary>
        /// Scrolling moves the cells under a list that was already placed, so both lists are hidden
        /// for the same reason as on a width change.
        /// </summary>
        private void rmvValueType_Scroll(object sender, ScrollEventArgs e)
        {
            cbValueType.Visible = false;
            cbValueTypeT.Visible = false;
        }
        #endregion
        /// <summary>
        /// A null cell value makes ToString throw after the list has been placed. The catch then
        /// leaves the list showing with its previous text.
        /// </summary>
        private void rmvValueType_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The value-type cells of non-anchor rows are read-only, so in practice this
                // branch opens only on rows 0, 4, 9, 12, 13 and 14.
                if (rmvValueType.CurrentCell.ColumnIndex == clValueType.Index)
                {
                    RENVETOSysPF.addcontrols(clValueType.Index, e.RowIndex, cbValueType, rmvValueType);
                    cbValueType.Text = rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[clValueType.Index].Value.ToString();
                }
                else if (rmvValueType.CurrentCell.ColumnIndex == clType.Index)
                {
                    // Only rows 12 and 13 get a list in the type column. Edits in the type column
                    // of other rows leave both lists as they were.
                    if (rmvValueType.CurrentCell.RowIndex == 12 || rmvValueType.CurrentCell.RowIndex == 13)
                    {
                        RENVETOSysPF.addcontrols(clType.Index, e.RowIndex, cbValueTypeT, rmvValueType);
                        cbValueTypeT.Text = rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[clType.Index].Value.ToString();
                    }
                }
                else
                {
                    // Starting an edit in any other column hides both lists, so a list left over
                    // from an earlier cell does not cover the one being edited.
                    cbValueType.Visible = false;
                    cbValueTypeT.Visible = false;
                }
            }
            catch
            {
            }
        }

    }
}
