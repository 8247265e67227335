/*
 * Dry-contact button panel loop that uses DryContact fields, typed ButtonPanel.
 */
using System;

namespace Shared
{
	/// <summary>
	/// 干接点面板
	/// </summary>
	[Serializable]
	public class ButtonPanel : DryContact
	{
		public ButtonPanel()
		{
			Type = DeviceType.ButtonPanel;
		}
	}
}
