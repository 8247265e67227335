namespace DeviceCommon
{
    /// <summary>
    /// Run mode of a light sequence (LightSequenceClass.SequenMode). EveryDayLoop is what a new or
    /// unset (255) sequence gets. Its value is not known from the code; 4 is the highest mode a
    /// dimmer keeps (Dimmer clamps read modes above 4 to 4).
    /// </summary>
    public enum SequenceMode
    {
        EveryDayLoop = 4,
    }
}
