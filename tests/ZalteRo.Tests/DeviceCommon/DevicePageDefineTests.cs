using DeviceCommon;
using Xunit;
using Page = DeviceCommon.DeviceBasic.DeviceReadPageDefine;

namespace ZalteRo.Tests.DeviceCommon
{
    public class DevicePageDefineTests
    {
        /// <summary>
        /// The device classes test "PageIndex == AllInfo || isSaveX" under several names for the
        /// whole-device page (and "PageIndex == 0"); a full read/write passes AllInfo, so every one
        /// of these names must be the same page or a full save would skip those sections.
        /// </summary>
        [Theory]
        [InlineData(Page.ALL)]
        [InlineData(Page.All)]
        [InlineData(Page.AllPage)]
        [InlineData(Page.Page_All)]
        [InlineData(Page.ALL_PAGE)]
        [InlineData(Page.PageAll)]
        [InlineData(Page.ReadAll)]
        [InlineData(Page.DeviceReadAll)]
        [InlineData(Page.AllDeviceReadPage)]
        [InlineData(Page.Page0)]
        public void WholeDevicePage_UnderEveryName_IsAllInfo(Page page)
        {
            Assert.Equal(Page.AllInfo, page);
            Assert.Equal(0, (int)page);
        }

        /// <summary>
        /// Single pages stay apart from the whole-device page, so a single-page save only writes
        /// the sections marked as changed.
        /// </summary>
        [Theory]
        [InlineData(Page.RelayChannel)]
        [InlineData(Page.Null)]
        public void SinglePages_AreNotAllInfo(Page page)
        {
            Assert.NotEqual(Page.AllInfo, page);
        }
    }
}
