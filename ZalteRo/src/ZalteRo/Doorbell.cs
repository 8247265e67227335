using System;


namespace ZalteRo
{
    /// <summary>
    /// Adds no members to RENVETOButton, and only its type tells it apart.
    /// </summary>
    [Serializable]
    public class Doorbell : RENVETOButton
    {
    }
}
