/*
 * Air-conditioner panel device itself, typed ACPanel.
 */
using System;

namespace Shared
{
	/// <summary>
	/// 面板空调本身
	/// </summary>
	public class ACPanelDevice : Common
	{
		public ACPanelDevice()
		{
			Type = DeviceType.ACPanel;
		}
	}
}
