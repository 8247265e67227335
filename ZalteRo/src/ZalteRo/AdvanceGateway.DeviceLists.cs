using System.Collections.Generic;

namespace ZalteRo
{
    public partial class AdvanceGateway
    {
        /// <summary>
        /// A list of the gateway's files (its device, scene and logic lists hold one each); each
        /// file carries its UID information. Only what the zone-number dialog (FrmInputCardNum)
        /// reads: the zone each file belongs to, so a new zone number is refused when taken.
        /// </summary>
        public class renvetoAdvanceGatewayDeviceList
        {
            public List<DeviceFileInfo> fileNameList = new List<DeviceFileInfo>();
        }

        /// <summary>
        /// One file of a gateway list and its UID information.
        /// </summary>
        public class DeviceFileInfo
        {
            public UIDInfo myUIDInfo = new UIDInfo();
        }

        /// <summary>
        /// UID information of a gateway file: the zone it belongs to.
        /// </summary>
        public class UIDInfo
        {
            public byte bytZoneID;
        }
    }
}
