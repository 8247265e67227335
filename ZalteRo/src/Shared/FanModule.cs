/*
 * Fan loop state with a wind speed, a switch byte starting at 1 and a gear count starting at 8,
 * typed FanModule.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	[Serializable]
	public class FanModule : Common
	{
		public byte WindSpeed;
		public byte Switch = 0x01;
		public byte GearsCount = 0x08;
		public FanModule()
		{
			Type = DeviceType.FanModule;
			this.DeviceTextID = MyInternationalizationString.Fan;
		}
	}
}
