/*
 * Chooses which properties Json.NET serializes, by filtering the property list the default
 * resolver builds for each type. A null name array counts as empty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 序列化时按名字限定属性：retain 为 true 时只保留列出的属性，为 false 时去掉列出的属性
    /// </summary>
    public class LimitPropsContractResolver : DefaultContractResolver
    {
        private readonly string[] props;
        private readonly bool retain;

        public LimitPropsContractResolver(string[] props, bool retain = false)
        {
            this.props = props ?? new string[0];
            this.retain = retain;
        }

        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            IList<JsonProperty> list = base.CreateProperties(type, memberSerialization);
            // The filter matches JSON property names exactly and is case-sensitive. For example,
            // with props {"A","B"} and a type with A, B and C, retain false writes only C and
            // retain true writes only A and B. With no names given, retain false writes everything
            // and retain true writes nothing.
            return list.Where(p => props.Contains(p.PropertyName) == retain).ToList();
        }
    }
}
