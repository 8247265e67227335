/*
 * Static tables of device type codes that group mixed-module variants; callers test membership
 * with Contains, as MixMoudle does for the 628 and 624 groups to decide where dimmer channels
 * begin.
 */
namespace DeviceCommon
{
    public class MixMoudleDeviceType
    {
        public static readonly int[] AllMixMoudleDeviceType = new int[]
        {
         624,
         628,
         629,
         10624
        };
        public static readonly int[] MixMoudleDeviceType628 = new int[]
        {
           628
        };
        public static readonly int[] MixMoudleDeviceType629 = new int[]
        {
           629
        }; 
        /// <summary>
        /// 624 and 10624 share one channel layout, with dimmers from channel 19.
        /// </summary>
        public static readonly int[] MixMoudleDeviceType624 = new int[]
        {
         624,
         10624
        };
        public static readonly int[] MixMoudleDeviceType599 = new int[]
      {
         599,
         650
      };
        /// <summary>
        /// Holds the same codes as AllMixMoudleDeviceType but is a separate array.
        /// </summary>
        public static readonly int[] MixMoudleWithoutSceneInfo = new int[]
        {
         624,
         628,
         629,
         10624
        };
    }
}
