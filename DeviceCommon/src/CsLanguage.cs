namespace DeviceCommon
{
    /// <summary>
    /// Interface languages as ControlCommonCscont.LanguageID holds them: 1 is Chinese (texts read
    /// NoteInChn there, 0 reads NoteInEng).
    /// </summary>
    public enum CsLanguage
    {
        CS_LTGB = 1,
    }
}
