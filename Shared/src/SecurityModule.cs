/*
 * Models a security module and its dry-contact sensors as Common-derived devices whose
 * constructors set their device type. The module also carries an area number, an area type
 * starting at 6, its sensor list and history strings.
 */
using System;
using System.Collections.Generic;
using Shared.SimpleControl.R;

namespace Shared
{
    [Serializable]
    public class SecurityModul : Common
    {
        public SecurityModul()
        {
            Type = DeviceType.SecurityModule;
            DeviceTextID = MyInternationalizationString.Security;
        }

        public byte AreaNumber = 0;

        public byte AreaType = 6;

        public List<ScurityDryContact> SensorList = new List<ScurityDryContact>();

        public List<string> HistoricalRecords = new List<string>();
    }

    [Serializable]
    public class ScurityDryContact : Common
    {
        /// <summary>
        /// ByPass starts at 1, while Enable, SensorType, Status and AreaNumber start at 0.
        /// </summary>
        public byte ByPass = 1;
        public byte Enable = 0;
        public byte SensorType = 0;
        public byte Status = 0;
        public byte AreaNumber = 0;

        public byte IndexOfScurity = 1;

        public ScurityDryContact()
        {
            Type = DeviceType.DryContact;
        }
    }
}
