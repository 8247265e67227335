/*
 * Describes one outgoing bus command: its target subnet and device, the command code and optional
 * data. SendBytes turns these into a complete frame. The frame carries a fixed sender header, the
 * source identity from Global and the target fields. Short data gets a one-byte length and a
 * checksum; long data gets a two-byte length and no checksum.
 */
using System.Net;

namespace Shared
{
    public class Target
	{
        public Target()
        {
        }

        public Target(IPEndPoint ipEndPoint)
        {
			IPEndPoint = ipEndPoint;
        }
		public IPEndPoint IPEndPoint;
		/// <summary>
		/// 可能为null
		/// </summary>
		public byte[] AddData;
		public byte SubnetID;
		public byte DeviceID;
		public Command Command;


		/// <summary>
		/// Built afresh from the current fields on every read. AddData must be set before reading,
		/// because its length drives the layout.
		/// </summary>
		public byte[] SendBytes
			{
			get
			{
				//总长度未超长
				if (!(11 + AddData.Length + 2 > 81))
				{
					// The short form is 27 + n bytes; for example, 4 data bytes give 31, with data
					// at 25-28 and the checksum at 29-30.
					byte[] bytes = new byte[25 + AddData.Length + 2];
					// Bytes 0-3 hold a fixed sender IP, not IpAddress.
					string[] s1 = "192.168.1.20".Split('.');
					bytes[0] = byte.Parse(s1[0]);  //发送端IP
					bytes[1] = byte.Parse(s1[1]);
					bytes[2] = byte.Parse(s1[2]);
					bytes[3] = byte.Parse(s1[3]);
					// Bytes 4-15 are a fixed header, the same in both forms.
					bytes[4] = 0x48;
					bytes[5] = 0x44;
					bytes[6] = 0x4c;
					bytes[7] = 0x4d;
					bytes[8] = 0x49;
					bytes[9] = 0x52;
					bytes[10] = 0x41;
					bytes[11] = 0x43;
					bytes[12] = 0x4c;
					bytes[13] = 0x45;
					bytes[14] = 0xAA;
					bytes[15] = 0xAA;
					// The length byte counts 11 header bytes plus the data: 15 for 4 data bytes.
					bytes[16] = (byte)(11 + AddData.Length);
					bytes[17] = Global.LocalSubnetID; //源子网编号为本机子网编号
					bytes[18] = Global.LocalDeviceID;   //源设备号为本机设备号
					bytes[19] = (byte)(Global.DeviceType / 256);
					bytes[20] = (byte)(Global.DeviceType % 256);
					// Command code, high byte then low byte: code 0x1234 gives 0x12 and 0x34.
					bytes[21] = (byte)((int)Command / 256);   //命令码高字节
					bytes[22] = (byte)((int)Command % 256);    //命令码低字节
					bytes[23] = SubnetID;    //目标子网编号
					bytes[24] = DeviceID;    //目标设备号

					System.Array.Copy(AddData, 0, bytes, 25, AddData.Length);

					//校验和
					bytes[bytes.Length - 2] = 0x00;
					bytes[bytes.Length - 1] = 0x00;
					// Both checksum bytes are zeroed before CRC.ConCRC is called with 16 and
					// bytes.Length - 2.
					CRC.ConCRC(ref bytes, 16, bytes.Length - 2);
					return bytes;
				}
				else
				{
					// The long form is 27 + n bytes with no checksum; for example, 100 data bytes
					// give 127.
					byte[] bytes = new byte[27 + AddData.Length];
					string[] s1 = "192.168.1.20".Split('.');
					bytes[0] = byte.Parse(s1[0]);  //发送端IP
					bytes[1] = byte.Parse(s1[1]);
					bytes[2] = byte.Parse(s1[2]);
					bytes[3] = byte.Parse(s1[3]);
					bytes[4] = 0x48;
					bytes[5] = 0x44;
					bytes[6] = 0x4c;
					bytes[7] = 0x4d;
					bytes[8] = 0x49;
					bytes[9] = 0x52;
					bytes[10] = 0x41;
					bytes[11] = 0x43;
					bytes[12] = 0x4c;
					bytes[13] = 0x45;
					bytes[14] = 0xAA;
					bytes[15] = 0xAA;
					// A length byte of 255 marks the long form, and the real length follows at
					// bytes 25-26.
					bytes[16] = 255;
					bytes[17] = Global.LocalSubnetID; //源子网编号为本机子网编号
					bytes[18] = Global.LocalDeviceID;   //源设备号为本机设备号
					bytes[19] = (byte)(Global.DeviceType / 256);
					bytes[20] = (byte)(Global.DeviceType % 256);
					bytes[21] = (byte)((int)Command / 256);   //命令码高字节
					bytes[22] = (byte)((int)Command % 256);    //命令码低字节
					bytes[23] = SubnetID;    //目标子网编号
					bytes[24] = DeviceID;    //目标设备号
					// Data length, high byte then low byte: 100 gives 0 and 100, and 300 gives 1
					// and 44.
					bytes[25] = (byte)(AddData.Length / 256);
					bytes[26] = (byte)(AddData.Length % 256);

					System.Array.Copy(AddData, 0, bytes, 27, AddData.Length);
					return bytes;
				}


			}
		}


	}
}
