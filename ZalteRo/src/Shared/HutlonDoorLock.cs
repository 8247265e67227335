/*
 * Serializable data model for a door lock and its records. The lock holds lists of fingerprints,
 * passwords and proximity cards, temporary-password fields, state and alarm history, search filter
 * lists and scene-editing values. The small info classes each carry a remark, an ID and an image
 * path; alarms instead carry a type, a user and a timestamp split into strings. No behaviour is
 * defined: the constructor only sets the DoorLock type and the text ID.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// 汇润门锁.
    /// </summary>
    [Serializable]
    public class HutlonDoorLock : Common
    {
        public HutlonDoorLock()
        {
            Type = DeviceType.DoorLock;
            DeviceTextID = 10104;
        }

        public bool isDoorLockConverter = false; // 是否是门锁网关
        public byte PhysicsLoopID;
        public byte Power;
        public int DoorLockNum; // 门锁编号
        public byte DoorLockUserID; // 门锁用户ID
        public byte LockNum; // 锁编号
        public string Enable; // 使能
        public string Times; // 临时密码次数
        /// <summary>
        /// The validity period is kept both as high and low string parts and as a combined int.
        /// Nothing here keeps them in step, so code that changes one must update the others.
        /// </summary>
        public string VailidTimeH; // 有效期时间_高位
        public string VailidTimeL; // 有效期时间_低位
        public int VailidTime; // 有效期时间

        public List<DoorLockFingerprintInfo>  fingerprintList = new List<DoorLockFingerprintInfo>();
        public List<DoorLockPasswrodInfo> passwordList = new List<DoorLockPasswrodInfo>();
        public List<DoorLockProximityCardInfo> proximityCarList = new List<DoorLockProximityCardInfo>();

        public string tempPasswordRemark;

        public int tempPasswordID;

        public string tempPasswordText1;
        public string tempPasswordText2;
        public string tempPasswordText3;
        public string tempPasswordText4;
        public string tempPasswordText5;
        public string tempPasswordText6;
        public string tempPasswordImage = "DoorLockPic/door_lock_ headshot.png"; // 临时密码图片
        public string dynamicTempPassword;

        /// <summary>
        /// Each temporary password is held as a raw byte array; the list starts empty.
        /// </summary>
        public List<byte[]> tempPasswordList = new List<byte[]>();// 临时密码

        public List<DoorLockStateAndAlarmInfo> stateAndAlarmList = new List<DoorLockStateAndAlarmInfo>();

        /// <summary>
        /// These search lists are readonly references: they can be cleared or filled, but the field
        /// can't be reassigned after construction.
        /// </summary>
        public readonly List<string> DateSearchList = new List<string>(); // 门锁状态查询-日期
        public readonly List<string> UserearchList = new List<string>();// 门锁状态查询-用户
        public readonly List<string> NoticeSearchList = new List<string>(); // 门锁状态查询-通知方式
        public readonly List<string> AlarmSearchList = new List<string>(); // 门锁状态查询-异警类型

        // 场景
        public readonly List<string> doorLockSceneEditedScenePath = new List<string>(); // 门锁场景编辑的场景路径

        public Dictionary<string, bool> HaveSceneTargets = new Dictionary<string, bool>(); // 门锁场景编辑的场景Tags
        public Dictionary<string, string> DictionaryList = new Dictionary<string, string>(); // 门锁场景编辑的场景文件路径

        public string doorLockSceneRemark;
        public int doorLockSceneTargetsMethod;
        public readonly List<byte> doorLockSceneTargetsSerialNum = new List<byte>();

        public List<DoorLockSceneTargets> doorLockSceneTargetsList = new List<DoorLockSceneTargets>();

        /// <summary>
        /// These fields hold one scene target's user, control type, subnet/device/loop address and
        /// three parameters, separate from the entries in doorLockSceneTargetsList.
        /// </summary>
        public int doorLockSceneTargetsUserID;
        public byte doorLockSceneTargetsControlType;
        public byte doorLockSceneTargetSunbetID;
        public byte doorLockSceneTargetDeviceID;
        public byte doorLockSceneTargetLoopID;
        public byte doorLockSceneTargetsParameter1;
        public byte doorLockSceneTargetParameter2;
        public byte doorLockSceneParameter3;

        public int doorLockAlarmRemindType;
        public bool ShowMessageFormulaBar = false;
    }

    [Serializable]
    public class DoorLockPasswrodInfo
    {
        public string passwordRemark;

        public int userPasswordID;

        /// <summary>
        /// Image paths in the info classes default to an empty string, whereas the remarks default
        /// to null.
        /// </summary>
        public string passwordImage = "";
    }

    [Serializable]
    public class DoorLockFingerprintInfo
    {
        public string fingerprintRemark;

        public int userFingerprintID;

        public string fingerprintImage = "";
        /// <summary>
        /// Scene targets tied to this fingerprint; the list instance is fixed, and only its
        /// contents change.
        /// </summary>
        public readonly List<string> sceneFingerprintTargetList = new List<string>();
    }

    [Serializable]
    public class DoorLockProximityCardInfo
    {
        public string proximityCardRemark;

        public int proximityCardID;

        public string proximityCardImage = "";
    }

    [Serializable]
    public class DoorLockStateAndAlarmInfo
    {
        public byte DoorLockType;

        public int UserID;

        /// <summary>
        /// The timestamp is stored as six separate strings rather than a DateTime, so any date
        /// comparison or arithmetic needs parsing first.
        /// </summary>
        public string DoorLockYear;
        public string DoorLockMonth;
        public string DoorLockDay;
        public string DoorLockHour;
        public string DoorLockMinute;
        public string DoorLockSec;
    }
}
