/*
 * Dry-contact loop settings: mode, function, target subnet and device, key type, four parameters
 * and a status starting at 0. ButtonPanel derives from it.
 */
using System;

namespace Shared
{
	/// <summary>
	/// 干接点
	/// </summary>
	[Serializable]
	public class DryContact : Common
	{
		public byte Mode;
		public byte FunctionID;
		public byte GoalSunbetID;
		public byte GoalDeviceID;
		public byte ButtonKeyType;
		public byte Parameter1;
		public byte Parameter2;
		public byte Parameter3;
		public byte Parameter4;
		public byte Status=0;

		public DryContact()
		{
			Type = DeviceType.DryContact;
		}
	}
}
