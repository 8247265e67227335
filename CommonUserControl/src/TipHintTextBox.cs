using System.ComponentModel;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 可显示提示文字的输入框
    /// </summary>
    public class TipHintTextBox : CustomTextBox
    {
        /// <summary>
        /// 当前显示的是否是提示文字（而非用户输入）
        /// </summary>
        [DefaultValue(false)]
        public bool isTipText { get; set; }
    }
}
