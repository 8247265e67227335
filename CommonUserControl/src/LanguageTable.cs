namespace CommonUserControl
{
    /// <summary>
    /// 多语言表中的一条文本（ControlCommonCscont.myLanguageList 按位置取用）
    /// </summary>
    public class LanguageTable
    {
        /// <summary>
        /// 当前语言下显示的文本
        /// </summary>
        public string CurrentDisplay { get; set; }
    }
}
