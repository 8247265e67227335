/*
 * Keeps a list of remote messages in one shared instance. It is loaded from the RemoteInfoMsgList
 * file when the type is first used and written back whole after each change. Add, Del, CleanAll
 * and Save all write Current, not the instance they are called on. Get reads a separate fresh copy
 * from disk.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Shared
{
    [Serializable]
	public class RemoteInfo
	{
		/// <summary>
		/// This loads from disk once. A missing, empty or unparsable file leaves a new, empty instance.
		/// </summary>
		static RemoteInfo()
		{
			try
			{
				Current = Newtonsoft.Json.JsonConvert.DeserializeObject<RemoteInfo>(SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile("RemoteInfoMsgList")));
			}
			catch (Newtonsoft.Json.JsonException)
			{
				Current = null;
			}
			if (Current == null)
				Current = new RemoteInfo();
		}
		public static RemoteInfo Current { get; private set;  }

		private RemoteInfo()
		{
		}
		public List<RemoteInfoMsg> RemoteInfoList = new List<RemoteInfoMsg>();
		/// <summary>
		/// Each change rewrites the whole file, and a failed write is ignored.
		/// </summary>
		public void Add(RemoteInfoMsg msg)
		{
			RemoteInfoList.Add(msg);
			Save();
		}
		public void Del(RemoteInfoMsg msg)
		{
			// Remove matches by reference, because RemoteInfoMsg does not override Equals, and
			// drops only the first match. The file is rewritten even when nothing was removed.
			RemoteInfoList.Remove(msg);
			Save();
		}
		public void CleanAll()
		{

			Current.RemoteInfoList.Clear();
			byte[] bytes = SimpleControl.CommonPage.MyEncodingUTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(Current));
			FileUtils.WriteFileByBytes("RemoteInfoMsgList", bytes);

		}

		public void Save()
		{
			byte[] bytes = SimpleControl.CommonPage.MyEncodingUTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(Current));
			FileUtils.WriteFileByBytes("RemoteInfoMsgList",bytes);

		}
		public RemoteInfo Get()
		{

			// Unlike the static constructor, this does not catch JsonException, so an unparsable
			// file throws. A missing file reads as empty and gives a new, empty instance.
			RemoteInfo a = Newtonsoft.Json.JsonConvert.DeserializeObject<RemoteInfo>(SimpleControl.CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile("RemoteInfoMsgList")));
			if (a == null)
				return new RemoteInfo();
			return  a;

		}

	}
	/// <summary>
	/// Plain record stored in RemoteInfoList and serialized together with it.
	/// </summary>
	public class RemoteInfoMsg
	{
		public long MsgID;
		public string  Msg;
		public string  MsgType;
		public DateTime MsgTime;
	}


}
