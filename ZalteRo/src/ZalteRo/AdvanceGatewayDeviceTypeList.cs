/*
 * Exposes one shared, static array of integer gateway device type codes.
 */
namespace ZalteRo
{
    class AdvanceGatewayDeviceTypeList
    {
        public AdvanceGatewayDeviceTypeList() { }

        public static int[] GatewayDeviceTypeList = { 4601 };
    }
}
