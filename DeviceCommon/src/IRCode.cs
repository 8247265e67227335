/*
 * Holds one infrared code entry for a channel: which IR device and code-library slot it belongs
 * to, its length, the code text, a temperature value ID, and save and delete flags. The Codes
 * setter and the two flag setters raise change notifications through the FunctionBasic base. The
 * device ID, code index and length are stored without any notification. TestChannel toggles a grid
 * cell between ON and OFF and queues a two-byte packet for the owning device.
 */
using CommonUserControl;
using DeviceCommon.Properties;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
namespace DeviceCommon
{
    [Serializable]
    public partial class IRCode : FunctionBasic
    {
        private int _IRDeviceID = 0;    //	IR设备的ID 红外红外万能遥控器
        private int _IRDeviceCodeIndex = 0; //	红外万能遥控器中红外码库的ID
        private int _IRLength;
        private string _Codes;
        private int _CodesTemperatureID;

        /// <summary>
        /// The field is private but serialized because of JsonProperty, so every stored record
        /// carries this marker string. Code outside the class can only read it through
        /// IRCodeJsonMask.
        /// </summary>
        [JsonProperty]
        private string _IRCodeJsonMask = "IRCode";
        private bool _isSaveCodes = false;
        private bool _isDeleteCodes = false;

        public IRCode()
        {
        }

        public IRCode(Guid gui, Guid project)
            : base(gui, project)
        {
            Type = CommonEnum.FunctionList.UV;
        }

        public string IRCodeJsonMask
        {
            get { return _IRCodeJsonMask; }
        }

        public int IRDeviceID
        {
            get { return _IRDeviceID; }
            set
            {
                _IRDeviceID = value;
            }
        }

        public int IRDeviceCodeIndex
        {
            get { return _IRDeviceCodeIndex; }
            set
            {
                _IRDeviceCodeIndex = value;
            }
        }

        public int IRLength
        {
            get { return _IRLength; }
            set
            {
                _IRLength = value;
            }
        }

        public string Codes
        {
            get { return _Codes; }
            set
            {
                _Codes = value;
                NotifyPropertyChanged(_Codes, "Codes");
            }
        }

        /// <summary>
        /// 红外温控器中的value ID，值为0xFF表示不存在
        /// </summary>
        public int CodesTemperatureID
        {
            get { return _CodesTemperatureID; }
            set
            {
                _CodesTemperatureID = value;
                NotifyPropertyChanged(_Codes, "Name");
            }
        }

        public bool isSaveCodes
        {
            get { return _isSaveCodes; }
            set
            {
                _isSaveCodes = value;
                NotifyPropertyChanged(_isSaveCodes, "");
            }
        }

        public bool isDeleteCodes
        {
            get { return _isDeleteCodes; }
            set
            {
                _isDeleteCodes = value;
                NotifyPropertyChanged(_isDeleteCodes, "");
            }
        }

        /// <summary>
        /// cell.Tag holds the toggle state. A null Tag or a Tag of 0 means off, so the second byte
        /// becomes 0xFF and the cell flips to ON with Tag 1. Any other Tag sends 0x00 and flips the
        /// cell to OFF with Tag 0. Byte 0 is LoopID cast to a byte; for example, LoopID 3 switching
        /// on gives {3, 0xFF}.
        /// </summary>
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell)
        {
            byte[] bufsnd = new byte[2];
            if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
            {
                bufsnd[1] = 0xFF;
                cell.Tag = (byte)1;
                cell.Value = Resources.ON;
            }
            else
            {
                bufsnd[1] = 0x00;
                cell.Tag = (byte)0;
                cell.Value = Resources.OFF;
            }
            bufsnd[0] = (byte)LoopID;
            // The packet is queued once under code 0xE03C, addressed by the device's subnet ID,
            // device ID and IP.
            HDLUDP.AddBufToSndList(ref bufsnd, 0xE03C, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
        }
    }
}
