/*
 * Holds the device type codes grouped under HDLHAIModuleDeviceTypeLists.
 */
namespace ZalteRo
{
    public static class AndriodSDKDeviceTypeList
    {
        public static readonly int[] HDLHAIModuleDeviceTypeLists = new int[] { 58007, 58008, 58009 };
    }


}
