using System;

namespace Shared
{
	/// <summary>
	/// 空调
	/// </summary>
	[Serializable]
	public class AC : Common
	{
		/// <summary>
		/// 获取或设置 模式 AC (制冷 制热 自动 送风)  风速
		/// </summary>
		public byte TemperatureMode;

		public byte IndoorTemperature;
		public byte CoolTemperature;
		public byte HeatTemperature;
		public byte AutoTemperature;
		public byte ChuShiTemperature;
		/// <summary>
		/// Mode and fan speed are kept together in one byte.
		/// </summary>
		public byte RealModeAndFanSpeed;
		public byte Power;
		public byte SetMode;
		public byte SetFanSpeed;
		public byte ShaoFanMode;
		/// <summary>
		/// Set temperature defaults to 25.
		/// </summary>
		public byte SetTemperature = 25;
		/// <summary>
		/// Image paths are relative to the app's resources.
		/// </summary>
		public string Windpicture = "AC/ACAuto.png";
		public string Modepicture = "AC/ACRefrigeration.png";
	}
}
