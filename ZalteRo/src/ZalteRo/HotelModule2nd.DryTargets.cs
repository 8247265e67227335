using System;
using System.Collections.Generic;

namespace ZalteRo
{
    public partial class HotelModule2nd
    {
        /// <summary>
        /// Writes the command targets of one dry-contact key for its off state (DryOnOrOffStatus 0,
        /// KeyOffTargets) or its on state (KeyTargets): one 0xD21E frame per target with key, state,
        /// zero-based target index, type, subnet, device and parameters 1 to 4, the counterpart of
        /// ReadDryCommandsGroupFrmDeviceToBuf. Returns false on a send failure or any exception.
        /// </summary>
        public bool ModifyDryCommandsGroupFrmDeviceToBuf(byte bytSubID, byte bytDevID, int DeviceType, byte DryId, byte DryOnOrOffStatus)
        {
            try
            {
                List<UVCMD.ControlTargets> targets = DryOnOrOffStatus == 0 ? this.MSKeys[DryId].KeyOffTargets : this.MSKeys[DryId].KeyTargets;
                if (targets == null) return true;
                foreach (UVCMD.ControlTargets item in targets)
                {
                    byte[] packet = new byte[10];
                    packet[0] = DryId;
                    packet[1] = DryOnOrOffStatus;
                    packet[2] = Convert.ToByte(item.ID - 1);
                    packet[3] = item.Type;
                    packet[4] = item.SubnetID;
                    packet[5] = item.DeviceID;
                    packet[6] = item.Param1;
                    packet[7] = item.Param2;
                    packet[8] = item.Param3;
                    packet[9] = item.Param4;
                    CsConst.IsCheckParam3 = true;
                    CsConst.bytParam1 = packet[0];
                    CsConst.bytParam2 = packet[1];
                    CsConst.bytParam3 = packet[2];
                    if (!CsConst.mySends.AddBufToSndList(packet, 0xd21e, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP, 0))
                    {
                        CsConst.IsCheckParam3 = false;
                        return false;
                    }
                    CsConst.IsCheckParam3 = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                return true;
            }
            catch
            {
                CsConst.IsCheckParam3 = false;
                return false;
            }
        }
    }
}
