/*
 * Holds a project's cloud id, name and location as a serializable record; every field except Id
 * starts as null until it is set.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// 工程资料(上传到云作为住宅): 云端 id、工程名与工程地址
    /// </summary>
    [Serializable]
    public class ProgramData
    {
        /// <summary>
        /// 云端住宅 id (未上传时为 "")
        /// </summary>
        public string Id { get; set; } = "";
        public string ProgramName { get; set; }
        /// <summary>
        /// The location runs from country through province and city down to a free-text detailed
        /// address.
        /// </summary>
        public string ProjectPositionCountry { get; set; }
        public string ProjectPositionProvince { get; set; }
        public string ProjectPositionCity { get; set; }
        public string DetailedAddress { get; set; }
    }
}
