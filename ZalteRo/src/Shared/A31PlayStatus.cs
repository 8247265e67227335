using System;

namespace Shared
{
	[Serializable]
	public class A31PlayStatus
	{
		/// <summary>
		/// Muted means the volume string is exactly "0".
		/// </summary>
		public bool IsMute { get { return vol == "0"; } }
		public string type = "0";
		public string ch = "0";
		public string mode = "0";
		public string loop = "0";
		public string status = "stop";// play, pause, stop
		public string curpos = "0";
		public string totlen = "0";
		public string Title = "Unkonw";
		public string Artist = "Unkonw";
		public string Album = "Unkonw";
		public string plicount = "0";
		public string plicurr = "0";
		public string vol = "0";
		public string Source = "0";
		public string TrackURL = ""; //Url for the current playing track. Can be used to download file...
		/// <summary>
		/// The type's fields are all strings; they are not parsed here.
		/// </summary>
		public string playSource = "";//Source: 1: Net Radio, 2: Local Music, 3: DLNA
	}
}
