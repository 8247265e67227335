/*
 * Generic switch loop with a switch number and status, typed CommonSwitch.
 */
using System;

namespace Shared
{
	[Serializable]
	public class CommonSwitch : Common
	{
		public byte SwitchNumber;
		public byte SwitchStatus;
		public CommonSwitch()
		{
			Type = DeviceType.CommonSwitch;
		}

	}
}
