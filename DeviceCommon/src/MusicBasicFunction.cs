/*
 * Defines a music function that adds only a serialized type string; its constructors pass the
 * device and project ids to FunctionBasic.
 */
using System;
using Newtonsoft.Json;
using CommonUserControl;

namespace DeviceCommon
{
    [Serializable]
    public class MusicBasicFunction : FunctionBasic
    {
        #region Json mask
        /// <summary>
        /// This field is private but serialized because of JsonProperty.
        /// </summary>
        [JsonProperty]

        string _MusicBasicFunctionJsonMask = "MusicBasicFunction";
        public string MusicBasicFunctionJsonMask
        {
            get
            {
                return _MusicBasicFunctionJsonMask;
            }
        }
        #endregion

        /// <summary>
        /// 提供给 JSON反序列化实例化用
        /// </summary>
        public MusicBasicFunction() { }

        public MusicBasicFunction(Guid guid, Guid project)
            : base(guid, project)
        {
        }

    }
}
