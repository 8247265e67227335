/*
 * Holds hotel cycle-mode scene numbers and balcony air-conditioning energy-saving settings as byte
 * properties. Each checked setter first stores the incoming value, then replaces an out-of-range
 * value with a fixed default and sets the owning object's isSave flag. The flag thus records that
 * at least one stored value was corrected, and none of these setters ever sets it back to false.
 */
using System;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    {
        public partial class HotelCycleMode
        {
            /// <summary>
            /// Scene numbers must be 0 to 99. For example, assigning 150 stores 0 and sets isSave,
            /// while 42 is kept unchanged.
            /// </summary>
            public byte bytCallScene3
            {
                get => _bytCallScene3;
                set
                {
                    _bytCallScene3 = value;
                    if (_bytCallScene3 > 99)
                    {
                        _bytCallScene3 = 0;
                        isSave = true;
                    }
                }
            }

            /// <summary>
            /// Follows the same 0 to 99 rule as bytCallScene3: values above 99 become 0.
            /// </summary>
            public byte bytCallScene4
            {
                get => _bytCallScene4;
                set
                {
                    _bytCallScene4 = value;
                    if (_bytCallScene4 > 99)
                    {
                        _bytCallScene4 = 0;
                        isSave = true;
                    }
                }
            }

            /// <summary>
            /// Follows the same 0 to 99 rule: values above 99 become 0 and mark isSave.
            /// </summary>
            public byte bytCallScene5
            {
                get => _bytCallScene5;
                set
                {
                    _bytCallScene5 = value;
                    if (_bytCallScene5 > 99)
                    {
                        _bytCallScene5 = 0;
                        isSave = true;
                    }
                }
            }

            /// <summary>
            /// Becomes true when a scene setter corrects a value; assigning a valid value
            /// afterwards leaves it true.
            /// </summary>
            public bool isSave = false;
        }
        /// <summary>
        /// Balcony air-conditioning energy-saving settings, each kept in range by its setter.
        /// </summary>
        [Serializable]
        public class BalconyACECO
        {
            //开启节能功能时露台卡槽插入时是否禁用空调控制
            private byte _bytEnable;

            /// <summary>
            /// Treated as a 0/1 flag: any value from 2 to 255 is stored as 0 and marks isSave.
            /// </summary>
            public byte bytEnable
            {
                get => _bytEnable;
                set
                {
                    _bytEnable = value;
                    if (_bytEnable > 1)
                    {
                        _bytEnable = 0;
                        isSave = true;
                    }
                }
            }

            //节能器绑定卡号
            private byte _bytKeyNo;

            /// <summary>
            /// Card numbers must be 1 to 120. Both 0 and 121 fall back to 1, the only nonzero
            /// default in this class.
            /// </summary>
            public byte bytKeyNo
            {
                get => _bytKeyNo;
                set
                {
                    _bytKeyNo = value;
                    if (_bytKeyNo > 120 || _bytKeyNo < 1)
                    {
                        _bytKeyNo = 1;
                        isSave = true;
                    }
                }
            }
            //关门迎宾场景
            private byte _bytCallSceneNo;

            /// <summary>
            /// Uses the same 0 to 99 scene range as the cycle-mode scenes: 100 becomes 0.
            /// </summary>
            public byte bytCallSceneNo
            {
                get => _bytCallSceneNo;
                set
                {
                    _bytCallSceneNo = value;
                    if (_bytCallSceneNo > 99)
                    {
                        _bytCallSceneNo = 0;
                        isSave = true;
                    }
                }
            }
            private byte _bytACStateWhenCloseDoor;

            /// <summary>
            /// Treated as a 0/1 flag: values above 1 become 0 and mark isSave.
            /// </summary>
            public byte bytACStateWhenCloseDoor
            {
                get => _bytACStateWhenCloseDoor;
                set
                {
                    _bytACStateWhenCloseDoor = value;
                    if (_bytACStateWhenCloseDoor > 1)
                    {
                        _bytACStateWhenCloseDoor = 0;
                        isSave = true;
                    }
                }
            }
            //开门关空调
            private byte _bytCloseACEnable;

            /// <summary>
            /// Treated as a 0/1 flag: values above 1 become 0 and mark isSave.
            /// </summary>
            public byte bytCloseACEnable
            {
                get => _bytCloseACEnable;
                set
                {
                    _bytCloseACEnable = value;
                    if (_bytCloseACEnable > 1)
                    {
                        _bytCloseACEnable = 0;
                        isSave = true;
                    }
                }
            }
            //插入卡槽延时触发场景 单位是S
            private byte _CallSceneDelay;

            /// <summary>
            /// Unlike the other setters, this one has no range check, so any byte from 0 to 255 is
            /// kept and isSave is untouched.
            /// </summary>
            public byte CallSceneDelay
            {
                get => _CallSceneDelay;
                set
                {
                    _CallSceneDelay = value;
                }
            }
            


            /// <summary>
            /// Set by any checked setter in this class that corrects a value; CallSceneDelay never
            /// changes it.
            /// </summary>
            public bool isSave = false;
        }
       
    }
}
