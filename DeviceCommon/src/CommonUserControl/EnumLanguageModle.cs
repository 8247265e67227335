namespace CommonUserControl
{
    /// <summary>
    /// Positions in ControlCommonCscont.myLanguageList that Dimmer names by name. They are the texts
    /// the other files use for the same name of a DALI extended channel, "(LoopID - 64)-2067-980"
    /// (ControlTargets, CommonFunctionControl).
    /// </summary>
    public enum EnumLanguageModle
    {
        Broadcast = 2067,
        SingleChannel = 980,
    }
}
