/*
 * Maps three older IRCode property names onto the current properties, so a read or a write through
 * either name reaches the same stored value.
 */
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 红外码的旧名字(12合1窗体 frm12in1 用的)：有效 Enable = FunctionEnable，删除标志 isDeletCodes = isDeleteCodes，备注 Remark1 = Name
    /// </summary>
    public partial class IRCode
    {
        /// <summary>
        /// JsonIgnore keeps each alias out of JSON, so each value is serialized only once, under
        /// its current name.
        /// </summary>
        [JsonIgnore]
        public byte Enable
        {
            get { return FunctionEnable; }
            set { FunctionEnable = value; }
        }

        [JsonIgnore]
        public bool isDeletCodes
        {
            get { return isDeleteCodes; }
            set { isDeleteCodes = value; }
        }

        [JsonIgnore]
        public string Remark1
        {
            get { return Name; }
            set { Name = value; }
        }
    }
}
