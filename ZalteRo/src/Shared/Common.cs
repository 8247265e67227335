/*
 * Base for bus-addressed devices, holding the subnet, device and loop address along with spare
 * per-device bytes. Each construction takes the next unique ID from the counter in ABase. The
 * address and the numeric Type code are also exposed in derived forms.
 */
using System;

namespace Shared
{
	/// <summary>
	/// 常用信息
	/// </summary>
	[Serializable]
	public class Common : ABase
	{
		public byte SubnetID;
		public byte DeviceID;
		public byte LoopID;
		public int ImageIndex;

		public byte sceneID = 0;
		public byte LoopCount = 1;
		public byte obj1 = 0;
		public byte obj2;
		public byte obj3;
		public byte obj4;
		public byte obj5;
		public bool isMixBox = false;
		public string SavePath = "";
		/// <summary>
		/// 公共
		/// </summary>
		public Common()
		{
			// IDs rise by one per construction of any Common subclass, starting at 1.
			_ID = id++;
		}

		/// <summary>
		/// 3个字段
		/// </summary>
		public string CommonLoopID
		{
			get
			{
				// For example, subnet 1, device 20 and loop 3 give "1_20_3".
				return SubnetID + "_" + DeviceID + "_" + LoopID;
			}
		}

		/// <summary>
		/// 第一个字节
		/// </summary>
		public byte BigClass
		{
			get
			{
				// High byte of the Type value; for example, a value of 515 gives 2 here and 3 from
				// MinClass.
				return (byte)((int)Type / 256);
			}
		}

		/// <summary>
		/// 第二个字节
		/// </summary>
		public virtual byte MinClass
		{
			get
			{
				return (byte)((int)Type % 256);
			}
		}
	}
}
