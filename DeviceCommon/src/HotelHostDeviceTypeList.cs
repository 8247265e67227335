/*
 * Groups integer hotel host device type codes into fixed arrays, one per shared capability,
 * protocol generation or hardware trait. A single code can sit in many arrays, e.g. 3606 is in the
 * module list, the generation-two list and the custom MQTT list, so each trait has to be checked
 * against its own array. Several arrays are not sorted (3600, 3601, 3606, 3602 …), so a binary
 * search over them would give wrong answers; membership has to be found by a linear scan. The
 * readonly modifier only stops the array references from being replaced; the elements themselves
 * can still be written.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace DeviceCommon
{
    [Serializable()]
    public static partial class HotelHostDeviceTypeList
    {
#region [静态常量]
        /// <summary>
        /// 酒店主机模块设备类型（除概念,经济型,D系列）
        /// </summary>
        public readonly static int[] RENVETOHotelHostModuleDeviceTypeLists = new int[] 
        {
            34,
            3500, 3507, 3510, 3511, 3512, 3513, 3514, 3515,
            3518, 3519, 3520, 3524, 3525, 3526, 3531,
            3545, 3546, 3551, 3552, 3557, 3558, 3564,
            3600, 3601, 3606, 3602, 3603, 3604, 3605, 3609, 3610,
            3612, 3613, 3614, 3616, 3617, 3618,
            13512,
        };

        /// <summary>
        /// 开启dl调光，默认是range调光
        /// </summary>
        public readonly static int[] HotelHostDryOutBrightnessWithRange = new int[]
        {
            3513, 3519, 3540, 3548, 3545, 3547, 3542, 3552, 3558
        };

        /// <summary>
        /// 没有干接口设备
        /// </summary>
        public readonly static int[] HotelHostWithoutDryDeviceTypeList = new int[]
        {
            34,
            3515
        };

        /// <summary>
        /// 没有通道设备
        /// </summary>
        public readonly static int[] HotelHostWithoutChnsDeviceTypeList = new int[]
        {
            3507
        };

        /// <summary>
        /// 有请勿打扰的机器范围组
        /// </summary>
        public readonly static int[] HotelHostWithDoorBellSetting = new int[]
        {
            3500, 3507, 3510, 3511, 3512, 3513, 3514, 3515,
            3518, 3519, 3520, 3524, 3526, 3531,
            3545, 3546, 3551, 3552, 3557, 3558, 3564,
            3600, 3601, 3612, 3602, 3603, 3604, 3605, 3606, 3609, 3610,
            3613, 3614, 3616, 3617, 3618,
            13512,
        };


        /// <summary>
        /// Holds exactly the codes of HotelHostWithDoorBellSetting minus its generation-two codes
        /// (3600 to 3618). A host such as 3601 therefore matches the door-bell setting list but not
        /// this one, while 3500 or 13512 match both. Adding a new first-generation door-bell device
        /// means adding it to both arrays.
        /// </summary>
        public readonly static int[] HotelHostWithDoorBellStatusTargetSetting = new int[]
        {
            3500, 3507, 3510, 3511, 3512, 3513, 3514, 3515,
            3518, 3519, 3520, 3524, 3526, 3531,
            3545, 3546, 3551, 3552, 3557, 3558, 3564,
            13512,
        };

        /// <summary>
        /// 有51个干接口机器
        /// </summary>
        public readonly static int[] HotelHostHas51DryChnsDeviceTypeList = new int[]
        {
            3507, 3513, 3552,
        };

        /// <summary>
        /// 有120个干接口机器
        /// </summary>
        public readonly static int[] HotelHostHas120DryChnsDeviceTypeList = new int[]
        {
            3518, 3519, 3520, 3524, 3525, 3526,
            3545, 3551, 3557, 3558, 3564,
        };


        /// <summary>
        /// Only 3524 and 3526 are listed. Both also appear in HotelHostHas120DryChnsDeviceTypeList.
        /// Their neighbour 3525 is in that 120 list too, but it is not in this one.
        /// </summary>
        public readonly static int[] HotelHostHasLogicDeviceTypeList = new int[]
        {
            3524, 3526,
        };


        /// <summary>
        /// 有0~10
        /// </summary>
        public readonly static int[] RENVETOHostHasDMX = new int[]
        {
            3531,
        };


        /// <summary>
        /// 有这个版本意大利需求得设备
        /// </summary>
        public readonly static int[] RENVETOItalyHostModule = new int[]
        {
            3531,
        };

        /// <summary>
        /// 酒店主机模块设备类型（除概念,经济型,D系列）新一代通讯协议
        /// </summary>
        public readonly static int[] RENVETOHotelHostGenerationTwoDeviceTypeList = new int[]
        {
            3600, 3601, 3612, 3602, 3603, 3604, 3605, 3606, 3609, 3610,
            3613, 3614, 3616, 3617, 3618,
        };

        /// <summary>
        /// Only 3606 takes a custom MQTT setting, and it is also listed in
        /// RENVETOHotelHostGenerationTwoDeviceTypeList.
        /// </summary>
        public readonly static int[] RENVETOHotelHostGenerationTwoWithCustomMQTTDeviceTypeList = new int[]
        {
            3606,
        };

        /// <summary>
        /// Every code here is also in RENVETOHotelHostGenerationTwoDeviceTypeList. None overlaps
        /// HotelHostHas51DryChnsDeviceTypeList, which holds only first-generation codes (3507,
        /// 3513, 3552). Finding every device with 51 dry contacts therefore means checking both
        /// arrays.
        /// </summary>
        public readonly static int[] RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists = new int[]
        {
            3602, 3604, 3605, 3610, 3613, 3614,
        };

        /// <summary>
        /// 开启专用功能
        /// </summary>
        public readonly static int[] RENVETOHotelHostGenerationTwoSOLNEREX = new int[]
        {
            3609, 3610,
        };

        /// <summary>
        /// 酒店主机模块设备类型（除概念,经济型,D系列）新一代通讯协议升级版
        /// </summary>
        public readonly static int[] RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList = new int[]
        {
            3612, 3613, 3614, 3616, 3617, 3618,
        };

        /// <summary>
        /// 迷你RCU
        /// </summary>
        public readonly static int[] RENVETOHotelHostMiniRCUDeviceTypeList = new int[]
        {
            3616, 3617,
        };

        /// <summary>
        /// 天翼专用设备（原生名字）
        /// </summary>
        public readonly static int[] RENVETOHotelSupportSaasDeviceTypeList = new int[]
       {
            3616, 3617, 3618,
       };
        /// <summary>
        /// 天翼专用设备（新名字）
        /// </summary>
        public readonly static int[] RENVETOHotelSupportSaasDeviceTypeListNew = new int[]
       {
            3617, 3618,
       };

        /// <summary>
        /// 酒店主机模块设备类型(除概念,经济型,D系列,天翼))
        /// </summary>
        public readonly static int[] RENVETOHotelHostModuleWithoutSaasDeviceTypeLists = new int[]
        {
            34,
            3500, 3507, 3510, 3511, 3512, 3513, 3514, 3515,
            3518, 3519, 3520, 3524, 3525, 3526, 3531,
            3545, 3546, 3551, 3552, 3557, 3558, 3564,
            3600, 3601, 3606, 3602, 3603, 3604, 3605, 3609, 3610,
            3612, 3613, 3614, 3618,
            13512,
        };

        /// <summary>
        /// Only 3564 is listed. It is a first-generation code: it is absent from the generation-two
        /// list but present in the module, door-bell and 120 dry contact lists.
        /// </summary>
        public readonly static int[] RENVETOHotelHost1stWithFloorHeatingSetting = new int[]
        {
            3564,
        };
#endregion
    }
}
