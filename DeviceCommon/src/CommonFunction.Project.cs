/*
 * Two lookups used when project devices are tied to a gateway. GetOidString finds the gateway oid
 * for a device by matching its two-byte address against the gateway's OidLists. When nothing
 * matches, it creates an oid and records it there, so later calls reuse it. GetFunctionType maps a
 * gateway sid's spk string to the name of the function class that stands for it.
 */
using System;
using System.Linq;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 设备在网关里的 oid：按地址(子网ID、设备ID 各两位十六进制，如 GateWayCommon 比对 OidLists 时)
        /// 找已有的；没有就用 GateWayCommon.CreatNewDeviceOid 新建，16 位的记入网关的 OidLists 待保存。
        /// </summary>
        public static string GetOidString(ProjectStruct project, GateWayCommon GateWayCommonTmp, DeviceBasic tmpDevice, FunctionBasic FunctionTmp)
        {
            // A null gateway or device returns an empty string and leaves OidLists untouched.
            if (GateWayCommonTmp == null || tmpDevice == null) return "";
            // X2 gives two uppercase hex digits per byte, so subnet 1 and device 26 give "011A".
            string addresses = tmpDevice.SubnetID.ToString("X2") + tmpDevice.DeviceID.ToString("X2");
            // Stored addresses are uppercased before the compare, so a stored "011a" still
            // matches. Entries with a null address, or with an oid that is not exactly 16
            // characters, never match.
            GateWayCommon.oidObject oidObj = GateWayCommonTmp.OidLists.objects.Where(p => p.addresses != null && p.addresses.ToUpper() == addresses
                && p.oid != null && p.oid.Length == 16).FirstOrDefault();
            if (oidObj != null) return oidObj.oid;

            string oid = GateWayCommon.CreatNewDeviceOid(tmpDevice);
            // Only a 16-character oid is recorded. Any other result is still returned but not
            // stored, so the next call for the device creates one again.
            if (oid.Length == 16)
            {
                oidObj = new GateWayCommon.oidObject();
                oidObj.oid = oid;
                oidObj.addresses = addresses;
                oidObj.device_name = tmpDevice.Remark;
                oidObj.device_model = tmpDevice.strModel;
                // Dots and commas are stripped, so "01.02.03" becomes "010203". A null MAC leaves
                // device_mac unset.
                if (tmpDevice.MAC != null) oidObj.device_mac = tmpDevice.MAC.Replace(".", "").Replace(",", "");
                oidObj.src = "buspro";
                oidObj.isSaveOidInfo = true;
                GateWayCommonTmp.OidLists.objects.Add(oidObj);
            }
            return oid;
        }

        /// <summary>
        /// sid 所代表的功能类名(按 spk，与由 sid 建功能时所用的类相同)；未知的 spk 得 ""
        /// </summary>
        public static string GetFunctionType(GateWayCommon.sidObject sid)
        {
            // A null sid or null spk counts as an empty spk and falls through to the empty result.
            // Matching is exact and case-sensitive.
            string spk = sid == null || sid.spk == null ? "" : sid.spk;
            switch (spk)
            {
                case "light.switch":
                case "panel.socket":
                case "electrical.breaker":
                case "electrical.breakerP3":
                case "electrical.socket":
                case "other.switch.altevo":
                case "other.switch_water.altevo":
                case "other.switch_electric.altevo":
                    return typeof(LightRelay).Name;
                case "light.dimming":
                case "light.cct":
                    return typeof(LightDimmer).Name;
                case "light.rgb":
                case "light.rgbw":
                case "light.rgbcw":
                case "light.xy":
                case "light.rgbwaf":
                    return typeof(LogicLight).Name;
                case "curtain.switch":
                case "curtain.shades":
                case "curtain.dream":
                case "curtain.shades.xgll":
                case "curtain.trietex":
                case "curtain.roller":
                    return typeof(CurtainChannel).Name;
                case "hvac.ac":
                case "ac.standard":
                case "hvac.ac_panel":
                case "acst.ac":
                case "hvac.cac":
                case "acst.parent":
                case "acst.ac.altevo":
                    return typeof(HVACFunction).Name;
                case "hvac.floorHeat":
                case "floorHeat.standard":
                case "hvac.floorHeat_panel":
                    return typeof(FHModuleChannel).Name;
                case "av.music":
                case "music.standard":
                    return typeof(MusicModule).Name;
                case "other.common":
                    return typeof(UniversalFunction).Name;
                case "hvac.fan":
                case "hotel.efan":
                    return typeof(FanFunctionBasic).Name;
            }
            return "";
        }
    }
}
