/*
 * Curtain module device itself, typed CurtainModel.
 */
using System;

namespace Shared
{
	public class CurtainModelDevice : Common
	{
		public CurtainModelDevice()
		{
			Type = DeviceType.CurtainModel;
		}
	}
}
