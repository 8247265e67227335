namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// IoT project list: the account's role in a project, by IotCloud.accountType
        /// (0 creator, 1 shared, 2 the user's own).
        /// </summary>
        public static string[] accountName = { "Creator", "Shared", "Self" };

        /// <summary>
        /// Name a new IoT project made from the online devices gets.
        /// </summary>
        public static string MyUnnamed = "Unnamed";
    }
}
