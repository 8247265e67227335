/*
 * Host air-conditioner device itself, typed as HVAC.
 */
using System;

namespace Shared
{
	/// <summary>
	/// 空调主机设备
	/// </summary>
	
	public class ACHostDevice: Common
	{
		public ACHostDevice()
		{
			Type = DeviceType.HVAC;
		}
	}
}
