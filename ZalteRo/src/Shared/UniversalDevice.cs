/*
 * A Common typed as UniversalDevice that carries the raw bytes to send, its control options and
 * the on and off captions. Field initializers run for each instance, so the captions are read from
 * the default INI file every time an instance is created.
 */
using DeviceCommon;
using System;
using System.Collections.Generic;

namespace Shared
{
    [Serializable]
	public class UniversalDevice : Common
	{
		public UniversalDevice()
		{
			Type = DeviceType.UniversalDevice;
			DeviceTextID = SimpleControl.R.MyInternationalizationString.UniversalDevice;
		}
		public List<byte> SendBytes = new List<byte>();
		public int UniversalType = 57372;
		/// <summary>
		/// 用于手机控制某个继电器等执行类型设备的选项。
		/// <br>0. 全部开启全部关闭
		/// <br>1. 全部开启单块关闭
		/// <br>2. 全部关闭单块开启
		/// <br>3. 脉冲控制
		/// </summary>
		public byte TargetType = 0;
		public byte ActionType = 0;
		/// <summary>
		/// Key 00035 feeds ON_Text and key 00034 feeds OFF_Text; a missing key leaves the caption
		/// empty.
		/// </summary>
		public string ON_Text = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
		public string OFF_Text = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
        public float CustomTextSize = 0;
	}
}
