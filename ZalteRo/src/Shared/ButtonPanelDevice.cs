/*
 * Button panel host device itself, typed ButtonPanel.
 */
using System;

namespace Shared
{
	/// <summary>
	/// 按键主机设备本身
	/// </summary>
	public class ButtonPanelDevice : Common
	{
		public ButtonPanelDevice()
		{
			Type = DeviceType.ButtonPanel;
		}
	}
}
