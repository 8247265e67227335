/*
 * A Common typed as Series, with zone and series numbers that default to zero.
 */
using System;

namespace Shared
{
    [Serializable]
	public class Series : Common
	{
		public Series()
		{
			Type = DeviceType.Series;
		}
		public byte ZoneNumber;
		public byte SeriesNumber;
	}
}
