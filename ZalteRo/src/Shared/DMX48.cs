/*
 * DMX module device with no fields of its own, typed DMX48.
 */
using System;

namespace Shared
{
	/// <summary>
	/// DMX模块
	/// </summary>
	[Serializable]
	public class DMX48 : Common
	{
		public DMX48()
		{
			Type = DeviceType.DMX48;
		}
	}
}
