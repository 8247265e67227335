/*
 * Shows a borderless popup list of panel control targets with one checkbox each, and keeps each
 * tick as one bit of a TargetChooseBitEnable mask. The mask that gets written depends on the
 * constructor: it is the bind template's mask when a template is passed, and the function's own
 * mask otherwise. LoadList fills the grid from the CsConst target arrays chosen by the function's
 * runtime type (ACCommon, FHFunctionBasic or MusicBasicFunction) and reads each row's bit from the
 * mask. PageList_CellValueChanged maps a changed tick back to the same bit through the hidden
 * target ID stored in clObject. The isLoad flag stops the fill from writing bits back, and the
 * form closes itself as soon as it loses focus.
 */
using CommonUserControl;
using myCustonForm;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class FrmChoosePanelControlAttribu : Form
    {
        /// <summary>
        /// Function being edited. Its runtime type picks the target arrays, both when loading rows
        /// and when saving ticks, even when a template is the object being written.
        /// </summary>
        FunctionBasic FunctionBasicTmp;
        /// <summary>
        /// When not null, ticks are written to this template's TargetChooseBitEnable and
        /// ChooseBitParam1 instead of the function's mask, and the extra floor heating rows are not
        /// listed.
        /// </summary>
        BindFunctionInTargetTemplate BindFunctionInTargetTemplateTmp;
        DeviceBasic DevicBasicTmp;
        /// <summary>
        /// Device type read only in the no-template path, to decide whether the temperature change
        /// rows are shown. The template constructor leaves it at 0.
        /// </summary>
        private int iCurrentEditDeviceType { get; set; }

        /// <summary>
        /// Leaves both the function and the template null, so LoadList adds no rows and tick
        /// changes write nothing.
        /// </summary>
        public FrmChoosePanelControlAttribu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Edits the function's own mask. iDeviceType decides whether the extra floor heating rows
        /// appear.
        /// </summary>
        public FrmChoosePanelControlAttribu(DeviceBasic temp, FunctionBasic sid, int iDeviceType)
        {
            InitializeComponent();
            DevicBasicTmp = temp;
            FunctionBasicTmp = sid;
            iCurrentEditDeviceType = iDeviceType;
        }

        /// <summary>
        /// Edits the template's mask, while the function's type still chooses which target list is
        /// shown.
        /// </summary>
        public FrmChoosePanelControlAttribu(DeviceBasic temp, FunctionBasic sid, BindFunctionInTargetTemplate tmp)
        {
            InitializeComponent();
            DevicBasicTmp = temp;
            FunctionBasicTmp = sid;
            BindFunctionInTargetTemplateTmp = tmp;
        }
        private bool isLoad = false;//用于加载数据时屏蔽掉CheckBoxColumn的改变事件
        /// <summary>
        /// Texts are translated first, then the grid is filled, so row contents come from the
        /// language list already in use.
        /// </summary>
        private void FrmChooseZone_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);//只多语言显示文字，保持字体样式不变
            LoadList();
        }

        /// <summary>
        /// Rebuilds every row. clCheck gets the bit state, clPrperty gets a language text, clStatus
        /// gets the target name, and the hidden clObject gets the target ID that
        /// PageList_CellValueChanged reads back later. A row's bit number is the position of its ID
        /// in the CsConst array, not the ID itself. Rows are sorted by IndexValue, so the display
        /// order and the bit order can differ.
        /// </summary>
        private void LoadList()
        {
            isLoad = true;
            PageList.Rows.Clear();

            if (BindFunctionInTargetTemplateTmp != null)
            {

                if (FunctionBasicTmp != null)
                {
                    if (FunctionBasicTmp is ACCommon)
                    {
                        // Only types whose ID appears in the AC target array are listed. An ID in
                        // the array with no PanelControlTypeList entry gets no row but still keeps
                        // its bit position.
                        List<PanelControlType> pList = CsConst.PanelControlTypeList.Where(p => CsConst.ArayACPanelControlTargetType.Contains(p.ID)).OrderBy(p => p.IndexValue).ToList();
                        foreach (var t in pList)
                        {
                            bool bTmp = false;

                            // The bit number is the ID's position in the AC array. If the ID sits
                            // at position 3, bit 3 of the template mask decides whether the row is
                            // ticked.
                            if (CommonFunction.GetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(t.ID)) == 1)
                                bTmp = true;

                            PageList.Rows.Add(bTmp, ControlCommonCscont.myLanguageList[126].CurrentDisplay, t.strCurrent, t.ID);

                        }
                    }

                    else if (FunctionBasicTmp is FHFunctionBasic)
                    {
                        // Same scheme as the AC branch, but the rows and bit positions come from
                        // the floor heating target array.
                        List<PanelControlType> pList = CsConst.PanelControlTypeList.Where(p => CsConst.ArayFHPanelControlTargetType.Contains(p.ID)).OrderBy(p => p.IndexValue).ToList();
                        foreach (var t in pList)
                        {
                            bool bTmp = false;
                            if (CommonFunction.GetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(t.ID)) == 1)
                                bTmp = true;

                            PageList.Rows.Add(bTmp, ControlCommonCscont.myLanguageList[131].CurrentDisplay, t.strCurrent, t.ID);
                        }
                    }
                    else if (FunctionBasicTmp is MusicBasicFunction)
                    {
                        // Music rows come straight from the array in its own order, not sorted.
                        // Only IDs 1, 2, 4, 5 and 6 are shown; the other IDs are skipped but still
                        // hold their bit positions.
                        foreach (var id in CsConst.ArayMusicControlTargetType)
                        {
                            if (id != 1 && id != 2 && id != 4 && id != 5 && id != 6)
                                continue;

                            bool bTmp = false;
                            if (CommonFunction.GetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, CsConst.ArayMusicControlTargetType.ToList().IndexOf(id)) == 1)
                                bTmp = true;

                            // The target label is language entry 1595 plus the ID, so ID 4 reads
                            // entry 1599.
                            PageList.Rows.Add(bTmp, ControlCommonCscont.myLanguageList[131].CurrentDisplay, ControlCommonCscont.myLanguageList[1595 + id].CurrentDisplay, id);
                        }
                    }
                }
            }
            else
            {
                // Without a template, the function's own mask is read, and AC and floor heating
                // functions may get extra temperature change rows after their base rows.
                if (FunctionBasicTmp != null)
                {
                    if (FunctionBasicTmp is ACCommon)
                    {
                        List<PanelControlType> pList = CsConst.PanelControlTypeList.Where(p => CsConst.ArayACPanelControlTargetType.Contains(p.ID)).OrderBy(p => p.IndexValue).ToList();
                        foreach (var t in pList)
                        {
                            bool bTmp = false;

                            if (CommonFunction.GetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(t.ID)) == 1)
                                bTmp = true;

                            PageList.Rows.Add(bTmp, ControlCommonCscont.myLanguageList[126].CurrentDisplay, t.strCurrent, t.ID);

                        }
                        // The temperature change rows are added only when the edited device type
                        // is in the floor heating list. They always come after all base rows,
                        // which the write-back relies on.
                        if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(iCurrentEditDeviceType))
                        {
                            foreach (byte temp in CsConst.ArayACPanelControlTempValueChangeTargetType)
                            {
                                // Temperature change IDs with no PanelControlTypeList entry are
                                // skipped and get no row.
                                if (CsConst.PanelControlTypeList.Where(p => p.ID == temp).FirstOrDefault() != null)
                                {
                                    PanelControlType pt = CsConst.PanelControlTypeList.Where(p => p.ID == temp).FirstOrDefault();
                                    bool bTmp1 = false;
                                    // These bits follow the base AC bits. With a base array of 10
                                    // IDs, the second temperature change ID uses bit 10 + 1 = 11.
                                    if (CommonFunction.GetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.Count() + CsConst.ArayACPanelControlTempValueChangeTargetType.ToList().IndexOf(temp)) == 1)
                                        bTmp1 = true;
                                    // The label appends language entry 3077 to the type name. The
                                    // row still stores the raw temperature change ID in clObject.
                                    PageList.Rows.Add(bTmp1, ControlCommonCscont.myLanguageList[126].CurrentDisplay, pt.strCurrent + ControlCommonCscont.myLanguageList[3077].CurrentDisplay, temp);

                                }
                            }
                        }

                    }

                    else if (FunctionBasicTmp is FHFunctionBasic)
                    {
                        List<PanelControlType> pList = CsConst.PanelControlTypeList.Where(p => CsConst.ArayFHPanelControlTargetType.Contains(p.ID)).OrderBy(p => p.IndexValue).ToList();
                        foreach (var t in pList)
                        {
                            bool bTmp = false;
                            if (CommonFunction.GetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(t.ID)) == 1)
                                bTmp = true;

                            PageList.Rows.Add(bTmp, ControlCommonCscont.myLanguageList[131].CurrentDisplay, t.strCurrent, t.ID);
                        }
                        // Same layout as the AC branch: base floor heating rows first, then
                        // temperature change rows whose bits start at the length of the base floor
                        // heating array.
                        if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(iCurrentEditDeviceType))
                        {
                            foreach (byte temp in CsConst.ArayFHPanelControlTempValueChangeTargetType)
                            {
                                if (CsConst.PanelControlTypeList.Where(p => p.ID == temp).FirstOrDefault() != null)
                                {
                                    PanelControlType pt = CsConst.PanelControlTypeList.Where(p => p.ID == temp).FirstOrDefault();
                                    bool bTmp1 = false;
                                    // With a base array of 6 IDs, the first temperature change ID
                                    // maps to bit 6 + 0 = 6.
                                    if (CommonFunction.GetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.Count() + CsConst.ArayFHPanelControlTempValueChangeTargetType.ToList().IndexOf(temp)) == 1)
                                        bTmp1 = true;
                                    PageList.Rows.Add(bTmp1, ControlCommonCscont.myLanguageList[131].CurrentDisplay, pt.strCurrent + ControlCommonCscont.myLanguageList[3077].CurrentDisplay, temp);

                                }
                            }
                        }
                    }
                    else if (FunctionBasicTmp is MusicBasicFunction)
                    {
                        foreach (var id in CsConst.ArayMusicControlTargetType)
                        {
                            // Same ID filter as the template branch. In this path the property
                            // text is entry 127 rather than 131.
                            if (id != 1 && id != 2 && id != 4 && id != 5 && id != 6)
                                continue;

                            bool bTmp = false;
                            if (CommonFunction.GetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayMusicControlTargetType.ToList().IndexOf(id)) == 1)
                                bTmp = true;

                            PageList.Rows.Add(bTmp, ControlCommonCscont.myLanguageList[127].CurrentDisplay, ControlCommonCscont.myLanguageList[1595 + id].CurrentDisplay, id);
                        }
                    }
                }
            }


            // Reset only after every row is in place, so that only user changes made after this
            // point reach the mask.
            isLoad = false;
        }

        /// <summary>
        /// Adds the tool window extended style, which keeps this borderless popup off the taskbar
        /// and out of the Alt+Tab list.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x80; //WS_EX_TOOLWINDOW(&H80)
                return param;
            }
        }

        /// <summary>
        /// Keeps a 12 pixel right margin and a 40 pixel bottom margin. With the designer's left of
        /// 12, top of 40 and a 769 by 500 form, the grid becomes 745 wide and 420 high.
        /// </summary>
        private void FrmNewChooseZone_SizeChanged(object sender, EventArgs e)
        {
            PageList.Width = this.Width - PageList.Left - 12;
            PageList.Height = this.Height - PageList.Top - 40;

        }

        /// <summary>
        /// Closing when focus leaves makes the form act like a dropdown. Clicking anywhere outside
        /// it ends the choice.
        /// </summary>
        private void FrmChooseZone_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Makes room for a nested grid of the given height below a row's text. The row height
        /// becomes 40 plus that height, and each of the four cells gets that height as bottom
        /// padding so the text stays in the top band. For a 60 pixel grid, the row becomes 100 high
        /// with 60 pixels of bottom padding.
        /// </summary>
        private void DgvParam_SizeChanged(DataGridView dgv, int RowIndex)
        {
            int iHeight = dgv.Height;

            PageList.Rows[RowIndex].Height = 40 + iHeight;
            PageList.Rows[RowIndex].Cells[clCheck.Index].Style.Padding = new Padding(12, 1, 1, iHeight);
            PageList.Rows[RowIndex].Cells[clPrperty.Index].Style.Padding = new Padding(12, 1, 1, iHeight);
            PageList.Rows[RowIndex].Cells[clStatus.Index].Style.Padding = new Padding(4, 1, 1, iHeight);
            PageList.Rows[RowIndex].Cells[clObject.Index].Style.Padding = new Padding(4, 1, 1, iHeight);
        }
        /// <summary>
        /// Paints each cell itself: the background, then the content, then a 1 pixel gray line
        /// across the top of the cell for every row after the first. These lines are the only row
        /// separators, because the designer turns the grid's cell borders off. Setting Handled
        /// stops the default painting from drawing over them.
        /// </summary>
        private void PageList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //绘制单元格的背景
            e.PaintBackground(e.CellBounds, true);

            //绘制单元格的内容
            e.PaintContent(e.CellBounds);

            //如果此行不是第一行，那么绘制一个自定义的单元格的上边框
            if (e.RowIndex >= 1)
            {
                using (Pen p = new Pen(Color.FromArgb(204, 204, 204)))
                {
                    e.Graphics.DrawLine(p, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
                }
            }
            e.Handled = true;

        }

        /// <summary>
        /// Shades rows at index 1, 3, 5 and so on. Only the first row of each added batch is
        /// checked, which covers LoadList because it adds rows one at a time.
        /// </summary>
        private void PageList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            //偶数行背景色不一致
            if (e.RowIndex % 2 != 0)
            {
                PageList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(241, 241, 241);
            }
        }

        /// <summary>
        /// Writes a tick change back as one bit. The hidden clObject value gives the target ID, the
        /// ID's position in the array for the function's type gives the bit number, and SetBit or
        /// ClearBit updates the mask, chosen the same way as in LoadList. Changes in other columns,
        /// header cells and changes raised during loading are ignored.
        /// </summary>
        private void PageList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {


                if (isLoad)
                    return;

                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;

                if (PageList[e.ColumnIndex, e.RowIndex].Value == null)
                    return;

                string strValue = PageList[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Only the checkbox column writes anything. The other visible columns are
                // read-only text.
                if (e.ColumnIndex == clCheck.Index)
                {
                    byte result = Convert.ToByte(PageList[clObject.Index, e.RowIndex].Value);
                    // The check value is compared as text, so any value other than true clears the
                    // bit.
                    if (strValue.ToLower() == "true")
                    {
                        if (BindFunctionInTargetTemplateTmp != null)
                        {

                            if (FunctionBasicTmp != null)
                            {
                                if (FunctionBasicTmp is ACCommon)
                                {

                                    int iIndex = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(result);

                                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = CommonFunction.SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, iIndex);
                                    // After a bit is set, SetChooseBitParamCount is called with
                                    // the full array length whenever ChooseBitParam1 has no entry
                                    // at that bit's position yet. Clearing a bit further down does
                                    // not call it.
                                    if (BindFunctionInTargetTemplateTmp.ChooseBitParam1.Count <= iIndex)
                                    {
                                        BindFunctionInTargetTemplateTmp.SetChooseBitParamCount(CsConst.ArayACPanelControlTargetType.Length);
                                    }

                                }

                                else if (FunctionBasicTmp is FHFunctionBasic)
                                {
                                    int iIndex = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(result);
                                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = CommonFunction.SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, iIndex);

                                    if (BindFunctionInTargetTemplateTmp.ChooseBitParam1.Count <= iIndex)
                                    {
                                        BindFunctionInTargetTemplateTmp.SetChooseBitParamCount(CsConst.ArayFHPanelControlTargetType.Length);
                                    }
                                }
                                else if (FunctionBasicTmp is MusicBasicFunction)
                                {
                                    int iIndex = CsConst.ArayMusicControlTargetType.ToList().IndexOf(result);

                                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = CommonFunction.SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, iIndex);
                                    if (BindFunctionInTargetTemplateTmp.ChooseBitParam1.Count <= iIndex)
                                    {
                                        BindFunctionInTargetTemplateTmp.SetChooseBitParamCount(CsConst.ArayMusicControlTargetType.Length);
                                    }

                                }
                            }
                        }
                        else
                        {
                            if (FunctionBasicTmp != null)
                            {

                                // The non-template path never calls SetChooseBitParamCount; only
                                // the bit in the function's mask changes.
                                if (FunctionBasicTmp is ACCommon)
                                {
                                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(iCurrentEditDeviceType))
                                    {
                                        // A row at or past the base array's length is treated as a
                                        // temperature change row, and its bit is offset by that
                                        // length. This relies on LoadList having added one row per
                                        // base ID before the extra rows.
                                        if (e.RowIndex >= CsConst.ArayACPanelControlTargetType.Length)
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.SetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.Length + CsConst.ArayACPanelControlTempValueChangeTargetType.ToList().IndexOf(result));
                                        }
                                        else
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.SetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(result));
                                        }
                                    }
                                    else
                                        FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.SetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(result));

                                }

                                else if (FunctionBasicTmp is FHFunctionBasic)
                                {
                                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(iCurrentEditDeviceType))
                                    {
                                        if (e.RowIndex >= CsConst.ArayFHPanelControlTargetType.Length)
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.SetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.Length + CsConst.ArayFHPanelControlTempValueChangeTargetType.ToList().IndexOf(result));
                                        }
                                        else
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.SetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(result));
                                        }
                                    }
                                    else
                                        FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.SetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(result));
                                }
                                else if (FunctionBasicTmp is MusicBasicFunction)
                                {

                                    // Music has no extra rows, so the bit is always the ID's
                                    // position in the music array.
                                    FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.SetBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayMusicControlTargetType.ToList().IndexOf(result));
                                }
                            }
                        }
                    }
                    else
                    {

                        // Unticking in the template path only clears the bit; ChooseBitParam1 is
                        // left as it is.
                        if (BindFunctionInTargetTemplateTmp != null)
                        {

                            if (FunctionBasicTmp != null)
                            {
                                if (FunctionBasicTmp is ACCommon)
                                {

                                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = CommonFunction.ClearBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(result));


                                }
                                else if (FunctionBasicTmp is FHFunctionBasic)
                                {
                                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = CommonFunction.ClearBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(result));


                                }
                                else if (FunctionBasicTmp is MusicBasicFunction)
                                {
                                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = CommonFunction.ClearBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, CsConst.ArayMusicControlTargetType.ToList().IndexOf(result));


                                }
                            }
                        }
                        else
                        {
                            if (FunctionBasicTmp != null)
                            {
                                if (FunctionBasicTmp is ACCommon)
                                {
                                    // Clearing uses the same row-index split as setting, so a
                                    // temperature change row clears the offset bit and a base row
                                    // clears the plain position bit.
                                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(iCurrentEditDeviceType))
                                    {
                                        if (e.RowIndex >= CsConst.ArayACPanelControlTargetType.Length)
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.ClearBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.Length + CsConst.ArayACPanelControlTempValueChangeTargetType.ToList().IndexOf(result));
                                        }
                                        else
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.ClearBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(result));
                                        }
                                    }
                                    else
                                        FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.ClearBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(result));



                                }
                                else if (FunctionBasicTmp is FHFunctionBasic)
                                {
                                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(iCurrentEditDeviceType))
                                    {
                                        if (e.RowIndex >= CsConst.ArayFHPanelControlTargetType.Length)
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.ClearBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.Length + CsConst.ArayFHPanelControlTempValueChangeTargetType.ToList().IndexOf(result));
                                        }
                                        else
                                        {
                                            FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.ClearBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(result));
                                        }
                                    }
                                    else
                                        FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.ClearBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(result));
                                }
                                else if (FunctionBasicTmp is MusicBasicFunction)
                                {
                                    FunctionBasicTmp.TargetChooseBitEnable = CommonFunction.ClearBit(FunctionBasicTmp.TargetChooseBitEnable, CsConst.ArayMusicControlTargetType.ToList().IndexOf(result));
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception during the write-back goes only to the debug output, so the grid
                // can show a tick whose bit was not changed.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void PageList_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// The close panel closes the popup the same way losing focus does.
        /// </summary>
        private void pnlClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Setting each check cell raises PageList_CellValueChanged for that row. Ticking All
        /// therefore sets the bit of every listed target, and unticking clears them, including the
        /// temperature change rows.
        /// </summary>
        private void chbAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < PageList.RowCount; i++)
            {
                PageList.Rows[i].Cells[clCheck.Index].Value = chbAll.Checked;
            }
        }
    }
}
