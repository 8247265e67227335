using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace Shared
{
    [Serializable]
	public class Scene : Common
	{
		public Scene()
		{
			this.Type = DeviceType.Scene;
			this.DeviceTextID = SimpleControl.R.MyInternationalizationString.Scenes;
		}
		/// <summary>
		/// Runs once before the first use of Scene. A missing global scene file reads as empty
		/// bytes, which deserialize to null, so an empty JSON list is written in its place. A file
		/// that does not parse is left as it is.
		/// </summary>
		static Scene()
		{
			bool isEmpty;
			try
			{
				isEmpty = JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(FileUtils.ReadFile(Scene.GlobalSceneFilePath))) == null;
			}
			catch
			{
				isEmpty = false;
			}
			if (isEmpty)
			{
				FileUtils.WriteFileByBytes(Scene.GlobalSceneFilePath, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new List<string>())));
			}
		}
		/// <summary>
		/// A missing file yields null, because empty text deserializes to null. Malformed JSON or a
		/// read error yields a new default Scene instead of an exception.
		/// </summary>
		public static Scene GetSceneByFilePath(string sceneFilePath)
		{
			Scene result;
			try
			{
				result = JsonConvert.DeserializeObject<Scene>(Encoding.UTF8.GetString(FileUtils.ReadFile(sceneFilePath)));
			}
			catch
			{
				result = new Scene();
			}
			return result;
		}
		/// <summary>
		/// This overwrites the whole file with the serialized scene, including DeviceFilePathList
		/// and GlobalSceneDeviceList.
		/// </summary>
		public void Save(string scenceFilePath)
		{
			FileUtils.WriteFileByBytes(scenceFilePath, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
		}
		public void initBusScene()
		{
		}
		public static string GlobalSceneFilePath = "GlobalScene";
		public int SceneImageIndex;
		public string SceneIconPath = "";
		public string BackgroundImagePath = "Scene/s1.png";
		/// <summary>
		/// The list is readonly, so the reference never changes, but its contents can be added to
		/// or cleared.
		/// </summary>
		public readonly List<string> DeviceFilePathList = new List<string>();
		public List<Common> GlobalSceneDeviceList = new List<Common>();
		public bool busScene = false;
	}
}
