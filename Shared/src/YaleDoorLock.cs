/*
 * Door lock device model that sets its device type and a DeviceTextID of 10104, and stores a loop
 * ID and status.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
    [Serializable]
    public class YaleDoorLock : Common
    {
        public YaleDoorLock()
        {
            Type = DeviceType.DoorLockYale;
            DeviceTextID = 10104;
        }

        public byte PhysicsLoopID;

        public byte CurrentStatus = 0; //当前状态值
    }
}
