/*
 * A serializable record of one upgrade: its date, the versions before and after, and a status that
 * starts as Failed.
 */
using System;
using Newtonsoft.Json;

namespace DeviceCommon
{
    [Serializable]
    public class UpgradeLog
    {
        public DateTime UpgradeDate { get; set; }
        public String VersionBeforeUpgrade { get; set; }
        public String UpgradedVersion { get; set; }
        public CommonEnum.UpgradStatus UpgradStatus=CommonEnum.UpgradStatus.Failed;
    }
}
