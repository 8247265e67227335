/*
 * Roller-blind loop state: progress, motor rotation, speed, run time, an icon and a status that
 * starts at Stop. The constructor sets the CurtainRoller type and the curtain text resource.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// 卷帘
	/// </summary>
	[Serializable]
	public class CurtainRoller : Common
	{
		public byte CurtainProress;
		public byte MotorRotation;
		public double Speed;
		public int CurtainRunTime;
		public byte CurtainIcon;
		public CurtainStatus Status = CurtainStatus.Stop;
		public CurtainRoller()
		{
			Type = DeviceType.CurtainRoller;

			this.DeviceTextID = MyInternationalizationString.Curtain;
		}
	}
}
