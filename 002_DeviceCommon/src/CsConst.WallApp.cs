namespace DeviceCommon
{
    /// <summary>
    /// The wall-app project list's values (ProjectList, frmThirdApp)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// Text ProjectList shows when the language file lacks its key (the new-project prompt
        /// and its messages); the code gives no text, so none is shown.
        /// </summary>
        public static string strProduceProjectFileName = "";
    }
}
