/*
 * Abstract root shared by all devices. It holds the ID backing field and the static counter that
 * Common draws IDs from, plus name fields, device type, text resource ID, a free Tag and a
 * last-update time, with a Send hook that does nothing unless a subclass overrides it.
 */
using System;

namespace Shared
{
	[Serializable]
	public abstract class ABase
	{
		protected static int id = 1;
		/// <summary>
		/// 唯一ID
		/// </summary>
		protected int _ID;

		public int ID
		{
			get
			{
				return _ID;
			}
		}
		public string Name;
		public string dlnaName;
		public static readonly int Time = 1;
		public DeviceType Type = DeviceType.UnKown;
		public int DeviceTextID = -1;
		public object Tag;
		/// <summary>
		/// Starts Time (one) minute before construction.
		/// </summary>
		public DateTime LastUpdateTime = DateTime.Now.AddMinutes(-Time);
		public virtual void Send(System.Net.IPEndPoint ipEndPoint, Command command, bool isWait = false, SendCount sendCount = SendCount.Three, params object[] p)
		{
		}

		protected ABase()
		{

		}
	}
}
