/*
 * Infrared-controlled air conditioner loop that reuses AC state, typed ACInfrared with the AC text
 * resource.
 */
using System;
using Shared.SimpleControl;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// 红外空调
	/// </summary>
	[Serializable]
	public class ACInfrared : AC
	{
		public ACInfrared()
		{
			Type = DeviceType.ACInfrared;
			this.DeviceTextID = MyInternationalizationString.AC;
		}
	}
}
