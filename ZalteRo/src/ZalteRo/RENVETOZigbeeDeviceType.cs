/*
 * Holds three static lists of integer device type codes; 1124 appears in the first two lists.
 */
namespace ZalteRo
{
    class RENVETOZigbeeDeviceType
    {
        public static int[] RENVETOZigbeeDeviceTypeList = new int[3] { 1080,1124,1162};

        public static int[] RENVETOZaveDeviceTypeList = new int[1] { 1124};

        public static int[] RENVETOZigbeeDeviceWithReadDeviceStatusTypeList = new int[1] { 1162 };


    }
}
