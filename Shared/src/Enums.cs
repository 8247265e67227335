namespace Shared
{
    /// <summary>
    /// How often Control sends a packet while no reply comes: Control starts the packet's
    /// HaveSendCount at 3 - (int)SendCount and resends until it reaches 3.
    /// </summary>
    public enum SendCount
    {
        Three = 3,
    }

    /// <summary>
    /// Last known motion of a curtain; a new curtain stands still.
    /// </summary>
    public enum CurtainStatus
    {
        Stop = 0,
    }

    /// <summary>
    /// Appliance an infrared module controls; InfraredMode.InitFunction fills its key list by it.
    /// </summary>
    public enum InfraredType
    {
        NULL = 0,
        TV,
        STB,
    }

    /// <summary>
    /// Kind of a panel module (YIPanel.Type).
    /// </summary>
    public enum ModuleType
    {
        YIPanel = 0,
    }
}
