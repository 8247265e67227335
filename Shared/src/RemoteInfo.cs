/*
 * Keeps a list of RemoteInfoMsg entries as JSON in the file RemoteInfoMsgList, with one shared
 * instance exposed as Current. The static constructor loads it once. Add, Del and CleanAll change
 * the list and rewrite the whole file, while Get reads a fresh copy without touching Current.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.SimpleControl;

namespace Shared
{
    [Serializable]
    public class RemoteInfo
    {
        static RemoteInfo()
        {
           
            try
            {
                // A JsonException and a file that deserializes to null both leave Current as a new
                // empty instance, so Current is never null after type initialization.
                Current = JsonConvert.DeserializeObject<RemoteInfo>(CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile("RemoteInfoMsgList")));
            }
            catch (JsonException)
            {
                Current = null;
            }
            if (Current == null) Current = new RemoteInfo();
        }

        public List<RemoteInfoMsg> RemoteInfoList = new List<RemoteInfoMsg>();

        public static RemoteInfo Current { get; private set; }

        /// <summary>
        /// Private, so other code reaches instances only through Current or Get.
        /// </summary>
        private RemoteInfo()
        {

        }

        public void Add(RemoteInfoMsg msg)
        {
            RemoteInfoList.Add(msg);
            Save();
        }

        public void Del(RemoteInfoMsg msg)
        {
            // List.Remove drops only the first matching entry, and the file is rewritten even when
            // nothing matched.
            RemoteInfoList.Remove(msg);
            Save();
        }

        public void CleanAll()
        {
            Current.RemoteInfoList.Clear();

            byte[] Context = CommonPage.MyEncodingUTF8.GetBytes(JsonConvert.SerializeObject(Current));
            FileUtils.WriteFileByBytes("RemoteInfoMsgList", Context);
        }

        public void Save()
        {
            // Serializes Current, not the instance Save is called on, as UTF-8 JSON.
            byte[] Context = CommonPage.MyEncodingUTF8.GetBytes(JsonConvert.SerializeObject(Current));
            FileUtils.WriteFileByBytes("RemoteInfoMsgList", Context);
        }

        public RemoteInfo Get()
        {
            // Unlike the static constructor, this does not catch a JsonException, so it reaches
            // the caller.
            RemoteInfo info = JsonConvert.DeserializeObject<RemoteInfo>(CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile("RemoteInfoMsgList")));

            if (info == null) return new RemoteInfo();
            return info;
        }
    }
}
