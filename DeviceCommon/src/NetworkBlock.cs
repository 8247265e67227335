using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DeviceCommon
{
    /// <summary>
    /// IP 模块的一个过滤块(0 到 15)：PelnelixGateway 逐块读取，改动过的块写回。
    /// 块的内容按设备回复的原样保存，写回时原样发出
    /// </summary>
    [Serializable]
    public class NetworkBlock : INotifyPropertyChanged
    {
        /// <summary>
        /// Read and write commands of a filter block. Not known from the code: they come from the
        /// block (0xF400..) of RENVETOPortLib's unknown commands, the write at the read + 2; they differ from any
        /// real device.
        /// </summary>
        const int ReadBlockCommand = 0xF418;
        const int ModifyBlockCommand = 0xF41A;

        public byte BlockID { get; set; }

        private List<byte> _BlockData = new List<byte>();
        /// <summary>
        /// The block's setup bytes as the device replies them after the block number.
        /// </summary>
        public List<byte> BlockData
        {
            get { return _BlockData; }
            set { _BlockData = value; isNeedSaveNetworkBlock = true; NotifyPropertyChanged(_BlockData, "Info"); }
        }

        public bool isNeedSaveNetworkBlock { get; set; }

        public bool ReadRfBlockSetupInformation(DeviceBasic device)
        {
            byte[] Readbuff = new byte[] { BlockID };
            if (HDLUDP.AddBufToSndList(ref Readbuff, ReadBlockCommand,
                device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                 device.DeviceIP, device, true, Readbuff[0]))
            {
                // The data length is the length byte less its 11 head bytes; the block number
                // comes first (offset 25), the setup bytes after it.
                int count = Readbuff[16] - 11 - 1;
                List<byte> data = new List<byte>();
                for (int i = 0; i < count && 26 + i < Readbuff.Length; i++)
                    data.Add(Readbuff[26 + i]);
                _BlockData = data;
                NotifyPropertyChanged(_BlockData, "Info");
                isNeedSaveNetworkBlock = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            return true;
        }

        public bool ModifyfBlockSetupInformation(DeviceBasic device)
        {
            byte[] Readbuff = new byte[1 + BlockData.Count];
            Readbuff[0] = BlockID;
            BlockData.CopyTo(Readbuff, 1);
            if (HDLUDP.AddBufToSndList(ref Readbuff, ModifyBlockCommand,
                device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                 device.DeviceIP, device, true, Readbuff[0]))
            {
                isNeedSaveNetworkBlock = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(object property, string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
