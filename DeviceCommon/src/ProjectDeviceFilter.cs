/*
 * Holds the filter settings for a project's device list: a device and whether to filter by empty
 * remark. Each setter raises isFilterInfoChanged only when its value differs, and nothing here
 * clears it, so the consumer must reset it after refiltering.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    ///  设备筛选类型
    /// </summary>
    [Serializable]
    public class ProjectDeviceFilter
    {
        private DeviceBasic _DeviceBasicTmp;
        private bool _FilterEmptyRemark;

        public DeviceBasic DeviceBasicTmp
        {
            get
            {
                return _DeviceBasicTmp;
            }
            set
            {
                // Assigning the same device again leaves isFilterInfoChanged untouched.
                if (_DeviceBasicTmp != value)
                {
                    this.isFilterInfoChanged = true;
                    _DeviceBasicTmp = value;
                }
            }
        }
        public bool FilterEmptyRemark
        {
            get
            {
                return _FilterEmptyRemark;
            }
            set
            {
                if (_FilterEmptyRemark != value)
                {
                    this.isFilterInfoChanged = true;
                    _FilterEmptyRemark = value;
                }
            }
        }

        public bool isFilterInfoChanged { get; set; }
    }
}
