/*
 * Reads a normal panel's configuration by chaining the base device read with a remark and
 * read-pages step, and carries a fixed JSON marker string.
 */
using Newtonsoft.Json;

namespace DeviceCommon
{
    public class NormalPanle : PanelBasic
    {
        /// <summary>
        /// The attribute makes Json.NET serialize this private field.
        /// </summary>
        [JsonProperty]
        private string _NormalPanleJsonMark = "NormalPanle";
        public string NormalPanleJsonMark
        {
            get { return _NormalPanleJsonMark; }
        }
        public NormalPanle() : base()
        { 
        }

        public void ReadNormalPanleDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Stops at the first failing step, so progress is reported only after both reads
            // succeed.
            if (!base.ReadDeviceConfig(PageIndex)) return false;

            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false)) return false;
            OnProcess(100);//暂时定为100的进度
            return true;

        }
    }
}
