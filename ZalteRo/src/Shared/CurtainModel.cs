/*
 * Curtain module loop state: run times, an icon and a status that starts at Stop. The constructor
 * sets the CurtainModel type and the curtain text resource.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// 窗帘模块
	/// </summary>
	[Serializable]
	public class CurtainModel : Common
	{
		public int RunTime;
		public int CurtainRunTime;
		public byte CurtainIcon;
		public CurtainStatus Status = CurtainStatus.Stop;
		public CurtainModel()
		{
			Type = DeviceType.CurtainModel;

			this.DeviceTextID = MyInternationalizationString.Curtain;
		}
	}
}
