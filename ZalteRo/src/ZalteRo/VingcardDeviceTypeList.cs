/*
 * Device type numbers for this device family, one array for device search and one for function
 * pages.
 */
namespace ZalteRo
{
    public static class VingcardDeviceTypeList
    {
        #region 搜索设备列表
        public static readonly int[] mintVindcardDviceType = { 4504 };
        #endregion

        #region 功能页面设备类型
        public static readonly int[] mintVindcardDeviceType4504 = { 4504 };
        #endregion
    }
}
