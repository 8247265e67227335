/*
 * Holds the two device type numbers, 4500 and 14500, grouped under this gateway class.
 */
namespace ZalteRo
{
      public class SixPortGatewayDeviceType : RenvetoDeviceBackupAndRestore
      {
            public static readonly int[] RENVETOSixPortGatewayDeviceTypeDeviceTypeList = new int[] { 4500, 14500 };
      }
}
