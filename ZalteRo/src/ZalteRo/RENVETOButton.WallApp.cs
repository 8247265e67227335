namespace ZalteRo
{
    /// <summary>
    /// A key as a wall-app control panel keeps it: its status bytes ([1] 248 shown in the app / 245 not).
    /// </summary>
    public partial class RENVETOButton
    {
        public byte[] curStatus = new byte[2];
    }
}
