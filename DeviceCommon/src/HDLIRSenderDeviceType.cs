/*
 * Holds fixed lists of integer device-type codes for infrared sender modules, so other code can
 * branch on a device with Contains, as OneChannelIRSender does with the 302 and 306 subsets. The
 * full list is the union of the old-model and new-model lists. The groups overlap: 306, 313, 319
 * and 10319 sit in the 302, 304 and 306 subsets, 6107 sits in both the 6100 and 1303 subsets, and
 * 1303 is also in the four-channel and 170IR-learner lists. A single type can therefore match
 * several checks at once.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// Marked Serializable, but it carries no instance data; every list is static and belongs to
    /// the type.
    /// </summary>
    [Serializable]
    public class HDLIRSenderDeviceType
    {
        /// <summary>
        /// Instances hold nothing, so the arrays are reached through the class name. readonly fixes
        /// only each array reference; the elements stay writable, and any change would be seen by
        /// every caller.
        /// </summary>
        public HDLIRSenderDeviceType()
        { }

        //所有红外转发模块设备类型
        public static readonly int[] HDLIRSenderDeviceTypeList = {  313,
                                                                    300,301,302,303,304,306,319, 10319,
                                                                    1300,1301,1302,1303,729,6100,6105,6107,11302};
        //老款红外转发模块设备类型
        public static readonly int[] HDOldIrModuleDeviceTypeLists = { 313,
                                                                      300, 301, 302, 303, 304, 306,
                                                                      319, 10319};
        //新款红外转发模块设备类型
        public static readonly int[] HDNewIrModuleDeviceTypeLists = { 1300,1301,1302,1303,
                                                                      729,
                                                                      6100, 6105, 6107,
                                                                      11302 };

        //四路以上的红外转发模块
        public static readonly int[] RENVETONewIrModuleDeviceTypeListsWith4Channel = { 1301, 1302, 1303, 
                                                                                   11302 };

        //HDL新款红外转发模块设备类型subarray 302
        public static readonly int[] RENVETONewIRModuleDevuceType302 = { 302, 306, 313,319,10319 };

        //HDL新款红外转发模块设备类型subarray 304
        public static readonly int[] RENVETONewIRModuleDevuceType304 = { 304, 306, 313, 319, 10319 };

        //HDL新款红外转发模块设备类型subarray 306
        public static readonly int[] RENVETONewIRModuleDevuceType306 = { 306, 313, 319, 10319 };

        //HDL新款红外转发模块设备类型subarray 729
        public static readonly int[] RENVETONewIRModuleDevuceType729 = { 729};

        //HDL新款红外转发模块设备类型subarray 1301
        public static readonly int[] RENVETONewIRModuleDevuceType1301 = { 1301 };

        //HDL新款红外转发模块设备类型subarray 1300
        public static readonly int[] RENVETONewIRModuleDevuceType1300 = { 1300 };

        //HDL新款红外转发模块设备类型subarray 6100
        public static readonly int[] RENVETONewIRModuleDevuceType6100 = { 6100 ,6105,6107};

        //HDL新款红外转发模块设备类型subarray 1302
        public static readonly int[] RENVETONewIRModuleDevuceType1302 = { 1302,11302 };

        //HDL新款红外转发模块设备类型subarray 1303
        public static readonly int[] RENVETONewIRModuleDeviceType1303 = { 1303,6107 };

        //带170IR外置学习器的红外转发模块
        public static readonly int[] RENVETONewIRModuleDeviceTypeWith170IRLearner = { 1303 };
    }
}
