/*
 * Extension helpers that copy objects into other types with AutoMapper. Each call builds a fresh
 * MapperConfiguration holding one map and then maps through it, so no mapping setup is shared or
 * needs registering first. Members are matched by AutoMapper's default rules.
 */
using System.Collections.Generic;
using AutoMapper;

namespace ZalteRo
{
    public static class AutoMapperHelper
    {
        /// <summary>
        /// 将源对象转换为目标类型对象
        /// </summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="obj">源对象</param>
        /// <returns></returns>
        public static T MapTo<T>(this object obj)
        {
            // A null source gives default(T): null for reference types, zero or false for value
            // types. The map is built from obj.GetType(), the runtime type, so a derived object
            // maps using its own members.
            if (obj == null) return default(T);
            var config = new MapperConfiguration(cfg => cfg.CreateMap(obj.GetType(), typeof(T)));
            return config.CreateMapper().Map<T>(obj);
        }

        /// <summary>
        /// 将源对象集合转换为目标类型对象列表
        /// </summary>
        /// <typeparam name="TSource">源对象类型</typeparam>
        /// <typeparam name="TDestination">目标类型</typeparam>
        /// <param name="source">源对象</param>
        /// <returns></returns>
        public static List<TDestination> MapToList<TSource, TDestination>(this IEnumerable<TSource> source)
        {
            // A null sequence returns null rather than an empty list. An empty sequence maps to an
            // empty list, because AutoMapper maps the List wrapper by mapping each element.
            if (source == null) return null;
            var config = new MapperConfiguration(cfg => cfg.CreateMap<TSource, TDestination>());
            return config.CreateMapper().Map<List<TDestination>>(source);
        }
    }
}
