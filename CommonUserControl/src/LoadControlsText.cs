using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 窗口首次显示时按多语言列表（ControlCommonCscont.WholeTextsList）替换控件文字，只换文字，字体样式不变。
    /// An entry applies to the control whose Name is sControlName inside the form or user control
    /// whose Name is sFormName; an entry whose sControlName is the form's own name sets its title.
    /// Controls without an entry keep the text set in the designer.
    /// </summary>
    public static class LoadControlsText
    {
        public class FormDisplayTextList
        {
            /// <summary>
            /// 窗口名（Form/UserControl 的 Name）
            /// </summary>
            public string sFormName { get; set; }
            /// <summary>
            /// 控件名
            /// </summary>
            public string sControlName { get; set; }
            /// <summary>
            /// 当前语言下显示的文本
            /// </summary>
            public string sDisplayName { get; set; }
        }

        public static void DisplayTextToFormWhenFirstShow(Control form)
        {
            if (form == null) return;
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (FormDisplayTextList item in ControlCommonCscont.WholeTextsList)
            {
                if (item == null || item.sFormName != form.Name || string.IsNullOrEmpty(item.sControlName)) continue;
                if (!texts.ContainsKey(item.sControlName)) texts.Add(item.sControlName, item.sDisplayName);
            }
            if (texts.Count == 0) return;

            string text;
            if (texts.TryGetValue(form.Name, out text)) form.Text = text;
            SetControlsText(form, texts);
        }

        private static void SetControlsText(Control parent, Dictionary<string, string> texts)
        {
            string text;
            foreach (Control ctl in parent.Controls)
            {
                if (!string.IsNullOrEmpty(ctl.Name) && texts.TryGetValue(ctl.Name, out text)) ctl.Text = text;

                if (ctl is ToolStrip)
                    SetItemsText(((ToolStrip)ctl).Items, texts);
                else if (ctl is DataGridView)
                {
                    foreach (DataGridViewColumn column in ((DataGridView)ctl).Columns)
                    {
                        if (!string.IsNullOrEmpty(column.Name) && texts.TryGetValue(column.Name, out text)) column.HeaderText = text;
                    }
                }
                if (ctl.ContextMenuStrip != null) SetItemsText(ctl.ContextMenuStrip.Items, texts);
                SetControlsText(ctl, texts);
            }
        }

        private static void SetItemsText(ToolStripItemCollection items, Dictionary<string, string> texts)
        {
            string text;
            foreach (ToolStripItem item in items)
            {
                if (!string.IsNullOrEmpty(item.Name) && texts.TryGetValue(item.Name, out text)) item.Text = text;
                if (item is ToolStripDropDownItem) SetItemsText(((ToolStripDropDownItem)item).DropDownItems, texts);
            }
        }
    }
}
