/*
 * Curtain loop state with length, progress, motor rotation, speed, run time, an icon and a status
 * that starts at Stop. The constructor sets the CurtainTrietex type and the curtain text resource.
 */
using System;
using Shared.SimpleControl.R;

namespace Shared
{
	/// <summary>
	/// 三合一
	/// </summary>
	[Serializable]
	public class CurtainTrietex : Common
	{
		public int CurtainLength;
		public byte CurtainProress;
		public byte MotorRotation;
		public double Speed;
		public int CurtainRunTime;
		public byte CurtainIcon;
		public CurtainStatus Status = CurtainStatus.Stop;
		public CurtainTrietex()
		{
			Type = DeviceType.CurtainTrietex;

			this.DeviceTextID = MyInternationalizationString.Curtain;
		}
	}
}
