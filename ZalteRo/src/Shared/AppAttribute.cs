using System;

namespace Shared
{
	/// <summary>
	/// 软件属性
	/// </summary>
	[Serializable]
	public class AppAttribute
	{
		/// <summary>
		/// Holds no fields; it exists only as a type.
		/// </summary>
		public AppAttribute()
		{

		}
	}
}
