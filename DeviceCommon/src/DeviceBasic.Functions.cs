/*
 * Collects the functions a device holds. It uses reflection to scan every public instance field
 * and every readable, non-indexed property whose declared type is enumerable but not string, and
 * yields each FunctionBasic item found in them once. All the lookups here run over that lazy
 * sequence: by loop number with an optional big class, by Guid with an optional class name, and by
 * a fixed big class for curtain, HVAC, FH, fresh air and UV functions. Each lookup returns the
 * first match in member order, or null when nothing matches.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DeviceCommon
{
    public partial class DeviceBasic
    {
        /// <summary>
        /// 使能传感器用的通用开关(传感器；音乐模块的收音机频道等也按此列出，见 CommonFunctionControl)
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<UniversalFunction> mySensorEnableUVList = new System.Collections.ObjectModel.ObservableCollection<UniversalFunction>();

        #region 查找功能
        /// <summary>
        /// 设备的公共列表(通道、窗帘、空调、地热、新风、通用开关……)中持有的所有功能
        /// </summary>
        public IEnumerable<FunctionBasic> GetAllFunctions()
        {
            // The set makes a function held by two members come out only once, at its first
            // appearance. Later sightings are dropped because Add returns false for them.
            var found = new HashSet<FunctionBasic>();
            // Because GetType() is used, members added by a subclass of the device are scanned
            // too. Reflection gives members in no promised order, so which match counts as first
            // in the lookups below can depend on it.
            foreach (var member in GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = null;
                // String is excluded because it is enumerable over its characters. A member is
                // read only when its declared type is enumerable, so a collection held in a member
                // typed as object is never seen.
                if (member is FieldInfo field && typeof(IEnumerable).IsAssignableFrom(field.FieldType) && field.FieldType != typeof(string))
                    value = field.GetValue(this);
                else if (member is PropertyInfo prop && prop.CanRead && prop.GetIndexParameters().Length == 0
                    && typeof(IEnumerable).IsAssignableFrom(prop.PropertyType) && prop.PropertyType != typeof(string))
                    value = prop.GetValue(this, null);
                // A member whose collection is null is skipped rather than enumerated.
                if (value == null) continue;
                // Items are read only while the caller iterates. Adding to or removing from one of
                // the device's lists during that iteration can make the list's enumerator throw.
                foreach (var item in (IEnumerable)value)
                {
                    if (item is FunctionBasic function && found.Add(function))
                        yield return function;
                }
            }
        }

        private FunctionBasic GetFunctionOfClass(int loopID, params int[] bigClasses)
        {
            // Shared by the curtain, HVAC, FH and fresh air lookups. It returns the first function
            // at the loop whose big class is any one of bigClasses, or null.
            return GetAllFunctions().FirstOrDefault(p => p.LoopID == loopID && bigClasses.Contains(p.BigClass));
        }

        /// <summary>
        /// 按回路号取设备的通道功能(灯光回路优先，其次是继电器/传感器/地热等回路)。
        /// bigClass 不为0时只找该大类(功能类型的高字节)。
        /// </summary>
        public FunctionBasic GetFunctionBasicByLoopID(int loopID, int bigClass)
        {
            // The matches for this loop are collected once, so the two searches below do not run
            // the reflection scan twice.
            var list = GetAllFunctions().Where(p => p.LoopID == loopID).ToList();
            if (bigClass != 0)
                return list.FirstOrDefault(p => p.BigClass == bigClass);
            // With bigClass 0, the function whose big class equals LightDimming's wins, and
            // otherwise the first function at the loop. The shift keeps the high byte of the
            // function type, so a type of 0x0305 has big class 0x03.
            return list.FirstOrDefault(p => p.BigClass == (int)CommonEnum.FunctionList.LightDimming >> 8) ?? list.FirstOrDefault();
        }

        /// <summary>
        /// 按功能Guid取功能；functionType 不为空时还要求功能的类名一致
        /// </summary>
        public FunctionBasic GetFunctionBasicByGuid(string functionGuid, string functionType)
        {
            // The match is an exact, case-sensitive comparison of FunctionGuid's string form.
            // functionType is compared with the runtime class's short name, without namespace.
            return GetAllFunctions().FirstOrDefault(p => p.FunctionGuid.ToString() == functionGuid
                && (string.IsNullOrEmpty(functionType) || p.GetType().Name == functionType));
        }

        public FunctionBasic GetCurtainFunction(int loopID)
        {
            return GetFunctionOfClass(loopID, (int)CommonEnum.FunctionList.CurtainModule >> 8);
        }

        public FunctionBasic GetHVACFunction(int loopID)
        {
            return GetFunctionOfClass(loopID, (int)CommonEnum.FunctionList.HVAC >> 8);
        }

        public FunctionBasic GetFHFunction(int loopID)
        {
            return GetFunctionOfClass(loopID, (int)CommonEnum.FunctionList.FoolHeat >> 8);
        }

        public FunctionBasic GetFreshAirFunction(int loopID)
        {
            return GetFunctionOfClass(loopID, (int)CommonEnum.FunctionList.FreshAir >> 8);
        }

        /// <summary>
        /// 通用开关(UV)；uvType 不为0时还要求功能类型的低字节一致
        /// </summary>
        public FunctionBasic GetUnversalSwitchFunction(int loopID, int uvType)
        {
            // uvType 0 accepts any UV function at the loop. Any other value must equal the
            // function's MinClass.
            return GetAllFunctions().FirstOrDefault(p => p.LoopID == loopID && p.BigClass == (int)CommonEnum.FunctionList.UV >> 8
                && (uvType == 0 || p.MinClass == uvType));
        }
        #endregion
    }
}
