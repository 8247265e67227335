namespace ZalteRo
{
    /// <summary>
    /// One channel of an online device, as the wall-app designer names its channels when it adds
    /// the device (the fuller copy in App.cs, left out of the build, looks the remark up in the
    /// older model's per-family device lists, CsConst.myDimmers, myRelays, ..., which the program
    /// no longer keeps: here a channel has no stored remark and the designer gives its default).
    /// </summary>
    public class CommonChannelParmam
    {
        /// <summary>
        /// Subnet, device ID and type are copied from the online list only when it is non-empty. If
        /// no entry has this index, Find returns null and the property read throws, so the index
        /// must already be in the list.
        /// </summary>
        public CommonChannelParmam(int index, int channelid)
        {
            DeviceIndex = index;
            ChannelID = channelid;
            if (CsConst.myOnlines != null && CsConst.myOnlines.Count > 0)
            {
                SubnetID = CsConst.myOnlines.Find(P => P.intDIndex == index).bytSub;
                DeviceID = CsConst.myOnlines.Find(P => P.intDIndex == index).bytDev;
                DeviceType = CsConst.myOnlines.Find(P => P.intDIndex == index).DeviceType;
            }
        }

        public int ChannelID { get; set; }

        public byte SubnetID { get; set; }
        public byte DeviceID { get; set; }

        //按键上面的备注
        public string ChannelRemak
        {
            get { return ""; }
        }

        public int DeviceType { get; set; }
        public int DeviceIndex { get; set; }
    }
}
