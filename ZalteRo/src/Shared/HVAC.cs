/*
 * HVAC air-conditioner loop that reuses AC state, typed HVAC with the AC text resource.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// HVAC空调
	/// </summary>
	[Serializable]
	public class HVAC : AC
	{
		public HVAC()
		{
			Type = DeviceType.HVAC;
			DeviceTextID = MyInternationalizationString.AC;
		}
	}
}
