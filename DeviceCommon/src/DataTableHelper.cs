/*
 * Turns each row of a DataTable into a new T by copying every column whose name matches a public,
 * writable instance property of T.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace CommonUserControl
{
    /// <summary>
    /// DataTable 转为对象列表：按列名填写同名属性
    /// </summary>
    public static class DataTableHelper
    {
        public static List<T> ToDataList<T>(this DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            if (dt == null)
                return list;
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (PropertyInfo p in props)
                {
                    if (!p.CanWrite || !dt.Columns.Contains(p.Name))
                        continue;
                    object value = row[p.Name];
                    // Null and DBNull cells are skipped, leaving the property at whatever T's
                    // constructor set.
                    if (value == null || value is DBNull)
                        continue;
                    // Nullable properties use their underlying type. Enums are built from the
                    // value read as a 64-bit integer, and other types go through
                    // Convert.ChangeType. A long column value 3 therefore fills an int property
                    // with 3, and an unconvertible value throws.
                    Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(item, t.IsEnum ? Enum.ToObject(t, Convert.ToInt64(value)) : Convert.ChangeType(value, t));
                }
                list.Add(item);
            }
            return list;
        }
    }
}
