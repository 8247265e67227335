/*
 * A DALI variant of the dimmer channel that adds only its own serialized JSON marker. Its
 * project-bound constructor sets Type to LightDimming again, after LightDimmer's constructor has
 * already done so.
 */
using CommonUserControl;
using DeviceCommon.Properties;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public class LightDALI : LightDimmer
    {
        [JsonProperty]
        private string _LightDALIJsonMask = "LightDALI";
        public LightDALI()
        {

        }

        public LightDALI(Guid guid, Guid project)
            : base(guid, project)
        {
            Type = CommonEnum.FunctionList.LightDimming;
        }

        public string LightDALIJsonMask
        {
            get
            {
                return _LightDALIJsonMask;
            }
        }
    }
}
