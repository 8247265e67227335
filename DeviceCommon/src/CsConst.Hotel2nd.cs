namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// The text a list cell shows for an invalid (0) and a valid (1) entry (the IR key list of the
        /// second-generation room module, the 12-in-1 sensor's IR list).
        /// </summary>
        public static string[] InvalidAndValid = { "Invalid", "Valid" };
    }
}
