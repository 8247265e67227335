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

        /// <summary>
        /// ProjectList's folder flag the wall-app designer opens the list with (0 the iLife data folder).
        /// </summary>
        public static int ProjectList = 0;

        /// <summary>
        /// Image indexes (frmThirdApp's device image list) of the wall-app tree's special nodes: the
        /// AC panel, floor heating, security group/area/dry contact, door lock group, Longxi gateway,
        /// RGB and UV nodes. The list's slots 16-31 hold no distinct picture, so these take the free ones.
        /// </summary>
        public static int AC = 10;
        public static int FloorHeating = 15;
        public static int RGB = 20;
        public static int SecurityGroup = 23;
        public static int SecurityArea = 26;
        public static int SecurityDry = 27;
        public static int DoorGroup = 31;
        public static int LongXi = 28;
        public static int UV = 29;

        /// <summary>
        /// A channel's status byte [1]: 248 shown in the app, 245 not, DisableEdit shown and not to be changed.
        /// </summary>
        public static byte DisableEdit = 0xF0;

        /// <summary>
        /// The texts of a channel's off/on state (Status[0] off, Status[1] on).
        /// </summary>
        public static string[] Status = { "OFF", "ON" };

        /// <summary>
        /// The most commands a wall-app scene / channel grid takes.
        /// </summary>
        public static int MaxScence = 99;
    }
}
