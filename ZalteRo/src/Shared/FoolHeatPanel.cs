/*
 * Floor-heating panel variant that keeps the FoolHeat fields, typed FoolHeatPanel with the
 * floor-heating text resource.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// 红外地暖
	/// </summary>
	[Serializable]
	public class FoolHeatPanel : FoolHeat
	{
		public FoolHeatPanel()
		{
			Type = DeviceType.FoolHeatPanel;
			this.DeviceTextID = MyInternationalizationString.FoolHeat;
		}
	}
}
