/*
 * Groups numeric device type codes into named static arrays that serve as lookup tables. One
 * master array lists every code, and each smaller array picks out a subset, so a single code can
 * belong to several groups. Most groups named after a code hold that code plus some later ones,
 * which gives nested chains. The class holds data only and has no methods. Because the arrays are
 * public and readonly only in their reference, writing to an element would change it for every
 * reader.
 */
namespace ZalteRo
{
    public static partial class SH5106BGDeviceType
    {
        /// <summary>
        /// Holds 27 codes in ascending order, skipping 4511, 4527 to 4529, 4535 and 4536; every
        /// code in the other int arrays of this class also appears here.
        /// </summary>
        public static readonly int[] AllSH5106BGDeviceType = new int[] {
            4508,
            4509,
            4510,
            4512,
            4513,
            4514,
            4515,
            4516,
            4517,
            4518,
            4519,
            4520,
            4521,
            4522,
            4523,
            4524,
            4525,
            4526,
            4530,
            4531,
            4532,
            4533,
            4534,
            4537,
            4538,
            4539,
            4540,
        };

        public static readonly int[] SH5106BGDeviceType4508 = new int[] {
            4508
        };

        public static readonly int[] ACM485500DeviceType = new int[] {
            4509
        };

        /// <summary>
        /// Holds 17 codes: the 4517 group plus 4510, 4516 and 4525; 4538 is not included.
        /// </summary>
        public static readonly int[] SH5106BGDeviceType4510 = new int[] {
            4510,
            4516,
            4517,
            4518,
            4519,
            4520,
            4521,
            4522,
            4523,
            4524,
            4525,
            4532,
            4533,
            4534,
            4537,
            4539,
            4540
        };

        public static readonly int[] SH5106BGDeviceType4512 = new int[] {
            4512,
        };

        public static readonly int[] SH5106BGDeviceType4513 = new int[] {
            4513,
            4526,
            4531,
        };

        public static readonly int[] SH5106BGDeviceType4514 = new int[] {
            4514
        };

        public static readonly int[] SH5106BGDeviceType4515 = new int[] {
            4515
        };

        /// <summary>
        /// Holds the 4510 group without 4510, 4516 and 4525.
        /// </summary>
        public static readonly int[] SH5106BGDeviceType4517 = new int[] {
            4517,
            4518,
            4519,
            4520,
            4521,
            4522,
            4523,
            4524,
            4532,
            4533,
            4534,
            4537,
            4539,
            4540
        };

        /// <summary>
        /// Not a subset of the 4517 group: it drops 4517 but adds 4538, so membership here says
        /// nothing about the 4517 or 4510 groups.
        /// </summary>
        public static readonly int[] SH5106BGDeviceType4518 = new int[] {
            4518,
            4519,
            4520,
            4521,
            4522,
            4523,
            4524,
            4532,
            4533,
            4534,
            4537,
            4538,
            4539,
            4540
        };

        public static readonly int[] SH5106BGDeviceType4519 = new int[] {
            4519,
        };

        public static readonly int[] SH5106BGDeviceType4521 = new int[] {
            4521,
        };

        public static readonly int[] SH5106BGDeviceType4522 = new int[] {
            4522,
        };

        public static readonly int[] SH5106BGDeviceType4523 = new int[] {
            4523,
        };

        public static readonly int[] SH5106BGDeviceType4524 = new int[] {
            4524,
        };

        /// <summary>
        /// Contains both codes of SixPortDeviceTypeCalreRenSpecialVersion.
        /// </summary>
        public static readonly int[] SH5106BGDeviceType4525 = new int[] {
            4525,
            4526,
            4531,
        };

        /// <summary>
        /// Both codes also appear in the 4513 and 4525 groups, and
        /// SixPortDeviceTypeCalreRenSpecialVersion1 narrows this pair to 4531 alone.
        /// </summary>
        public static readonly int[] SixPortDeviceTypeCalreRenSpecialVersion = new int[] {
            4526,
            4531,
        };

        /// <summary>
        /// Holds four display strings rather than device codes, so it is not a subset of the master
        /// list.
        /// </summary>
        public static readonly string[] SixPortDeviceTypeCalreRenFunctionsList = new string[] {
            "尚慧面板",
            "豪力士门锁",
            "杜亚窗帘",
            "海尔空调",
        };

        public static readonly int[] SixPortDeviceTypeCalreRenSpecialVersion1 = new int[] {
            4531,
        };

        public static readonly int[] SH5106BGDeviceType4530 = new int[] {
            4530,
        };

        public static readonly int[] SH5106BGDeviceType4533 = new int[] {
            4533,
        };

        public static readonly int[] SH5106BGDeviceType4532 = new int[] {
            4532,
        };

        /// <summary>
        /// Starts a chain in which the 4534, 4537 and 4539 groups each drop the smallest code of
        /// the one before, from four codes down to two.
        /// </summary>
        public static readonly int[] SH5106BGDeviceType4534 = new int[] {
            4534,
            4537,
            4539,
            4540,
        };

        public static readonly int[] SH5106BGDeviceType4537 = new int[] {
            4537,
            4539,
            4540,
        };

        public static readonly int[] SH5106BGDeviceType4538 = new int[] {
            4538
        };

        public static readonly int[] SH5106BGDeviceType4539 = new int[] {
            4539,
            4540,
        };
    }
}
