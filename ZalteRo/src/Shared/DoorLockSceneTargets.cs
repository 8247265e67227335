/*
 * Serializable door-lock scene target: byte loop, type, method and user IDs plus int target
 * address, control type and three parameters, all zero by default.
 */
using System;

namespace Shared
{
    [Serializable]
    public class DoorLockSceneTargets
    {
        public byte LoopID;
        public byte Type;
        public byte SceneMethod;
        public byte UserID;

        public int TargetSerialNum;//针对红外转发等有序列号的设备ID
        public int ControlType;//针对红外转发等类型
        public int TargetSunbetID;
        public int TargetDeviceID;
        public int TargetLoopID;
        public int Parameter1;
        public int Parameter2;
        public int Parameter3;
    }
}
