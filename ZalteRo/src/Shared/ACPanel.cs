/*
 * Panel air conditioner loop built on AC state, typed ACPanel with the AC text resource.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// 面板空调
	/// </summary>
	[Serializable]
	public class ACPanel : AC
	{
		public ACPanel()
		{
			Type = DeviceType.ACPanel;
			this.DeviceTextID = MyInternationalizationString.AC;
		}
	}
}
