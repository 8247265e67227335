/*
 * Floor-heating loop state: setpoints for several temperature types, a timer, status, watering and
 * PID settings, and indoor and floor readings. WorkingMode starts at 0 and WorkingTemperature at
 * 5. A nested enum holds command codes, and FoolHeatPanel derives from this class.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// 地暖
	/// </summary>
	[Serializable]
	public class FoolHeat : Common
	{
		public byte TemperatureType;
		public byte NormalTemperature;
		public byte DayTemperature;
		public byte NightTemperature;
		public byte AwayTemperature;
		public byte Timer;

		public byte Status;
		public byte PWDValue;
		public byte WateringFlag;
		public byte WateringTime;
		public byte PIDSpeed;
		public byte IndoorTemperature;
		public byte FloorTemperature;
		public byte WorkingMode = 0;
		public byte WorkingTemperature = 5;

		/// <summary>
		/// Read, Switch, Temperatrue, TemperatrueMode and WorkMode use values 0x00 to 0x09. Null is
		/// 999, which is outside the byte range.
		/// </summary>
		public enum CommandType
		{
			Read = 0x00,
			Switch = 0x01,
			Temperatrue = 0x03,
			TemperatrueMode = 0x07,
			WorkMode = 0x09,
			Null = 999
		}

		public FoolHeat()
		{
			Type = DeviceType.FoolHeat;
			this.DeviceTextID = MyInternationalizationString.FoolHeat;
		}
	}
}
