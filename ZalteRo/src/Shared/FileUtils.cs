/*
 * Keeps the program's data files in one folder under the startup directory, and moves device
 * records between that folder, JSON and a remote host. Every path is joined to RootPath with
 * Path.Combine, so callers pass bare file names. ReadFile also falls back to the name as given.
 * Device records are named Equipment_<type>_<subnet>_<device>, with an optional two-digit loop
 * suffix. SaveEquipmentMessage writes them locally, while SendJsonString posts the same JSON to
 * port 6001 on a given host and appends a line to a local cloud copy. ReadFile and the two write
 * methods report failure by returning false or an empty array rather than by throwing.
 */
using ZalteRo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Shared
{
	/// <summary>
	/// 文件操作工具类
	/// </summary>
	public static class FileUtils
	{
		/// <summary>
		/// 文件保存的路径
		/// </summary>
		public static readonly string RootPath = Application.StartupPath + (@"\iLifeData\");

		/// <summary>
		/// 获得应用下所有文件名
		/// </summary>
		/// <returns></returns>
		public static List<string> ReadFiles()
		{
			List<string> fileNames = new List<string>();
			// GetFiles lists only the top level of RootPath and throws if the folder does not
			// exist. Only bare names are returned, which suits the other methods here because they
			// join names with RootPath again.
			DirectoryInfo TheFolder = new DirectoryInfo(RootPath);
			//遍历文件
			foreach (FileInfo fileInfo in TheFolder.GetFiles())
			{
				fileNames.Add(fileInfo.Name);
			}
			return fileNames;
		}
		/// <summary>
		///判断文件是否存在。此方法相对较快
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static bool Exists(string filePath)
		{
			// A rooted filePath makes Path.Combine return it unchanged, so an absolute path is
			// tested as is rather than under RootPath.
			return File.Exists(Path.Combine(RootPath, filePath));
		}

		/// <summary>
		/// 删除文件
		/// </summary>
		/// <param name="fileName"></param>
		public static void DeleteFile(string fileName)
		{
			// Language.ini is never deleted, so it survives DeleteAllFile. File.Delete does
			// nothing when the file is absent, but a locked file or an invalid name still throws.
			if (fileName == null || fileName == ("Language.ini"))
				return;
			File.Delete(Path.Combine(RootPath, fileName));
			Console.WriteLine("删除文件名为：" + fileName);
		}


		/// <summary>
		/// 删除所有文件
		/// </summary>
		public static void DeleteAllFile()
		{
			// Deletes every top-level file under RootPath except Language.ini, one at a time. An
			// exception on one file stops the loop and leaves the remaining files in place.
			List<string> list = ReadFiles();
			for (int i = 0; i < list.Count; i++)
			{
				string fileName = list[i];
				DeleteFile(fileName);
			}
		}
		/// <summary>
		/// .Yi设备信息读取
		/// </summary>
		/// <returns></returns>
		public static string ReadEquipmentMessage(Common common)
		{


			// Builds Equipment_<type>_<subnet>_<device> with no loop suffix; for example, a
			// WirelessPanel at subnet 1, device 5 reads Equipment_ButtonPanel_1_5.
			string fileName = "Equipment_";
			// The other branch names the file after the runtime class name with the Shared. prefix
			// removed, not after Type. It can therefore differ from the name SaveEquipmentMessage
			// writes, which uses Type.
			if (common.Type.ToString() == "WirelessPanel")
			{
				fileName += DeviceType.ButtonPanel.ToString() + "_" + common.SubnetID.ToString() + (@"_") + common.DeviceID.ToString();
			}
			else
				fileName += (common.GetType().ToString().Replace("Shared.", "")) + "_" + common.SubnetID.ToString() + (@"_") + common.DeviceID.ToString();

			// A missing or unreadable file gives an empty array, so the result is an empty string
			// rather than an exception.
			byte[] usefullBytes = ReadFile(fileName);
			string jsonstr = Encoding.UTF8.GetString(usefullBytes);
			return jsonstr;
		}
		/// <summary>
		/// Serializes the whole device with Json.NET and overwrites its file under RootPath. A
		/// failed write shows only as false from WriteFileByBytes, and that value is ignored here.
		/// </summary>
		public static void SaveEquipmentMessage(Common common, string loopID = "")
		{
			string typeString = common.Type.ToString();
			// LightSwitchSocket records share the LightSwitch file name.
			if (common.Type == DeviceType.LightSwitchSocket)
				typeString = DeviceType.LightSwitch.ToString();
			string fileName = "Equipment_" + typeString + (@"_") + common.SubnetID.ToString() + (@"_") + common.DeviceID.ToString();
			if (loopID != "")
			{
				// Pads a one-character loop id to two digits: "3" gives _03 and "12" stays _12.
				// Longer ids are kept as they are.
				fileName += ("_") + (loopID.Length < 2 ? ("0" + loopID) : loopID);
			}
			Console.WriteLine(fileName);
			WriteFileByBytes(fileName, SimpleControl.CommonPage.MyEncodingUTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(common)));
		}

		/// <summary>
		/// Uses the text of the device's own LoopID as the file-name suffix.
		/// </summary>
		public static bool SendJsonString(Common common, string strIP)
		{
			return SendJsonString(common, common.LoopID.ToString(), strIP);
		}

		public static bool SendJsonString(Common common, string loopID, string strIP)
		{
			bool ret = true;
			try
			{

				// obj1 is changed on the caller's object and stays 1 after the call, even when the
				// upload fails.
				common.obj1 = 1;
				string typeString = common.Type.ToString();
				// Same mapping as in SaveEquipmentMessage, so the uploaded name matches the local
				// one.
				if (common.Type == DeviceType.LightSwitchSocket)
					typeString = DeviceType.LightSwitch.ToString();
				string fileName = "Equipment_" + typeString + (@"_") + common.SubnetID.ToString() + (@"_") + common.DeviceID.ToString();
				string jsonString = "";
				string strUrl = "";


				// A security module is posted twice: first under a fixed name, with SavePath
				// pointing at it, then under its own name below. If the first post fails, the
				// method returns false before trying the second.
				if (typeString == DeviceType.SecurityModule.ToString())
				{
					string securityModulFullFileName = "Equipment_SecurityModul_255_255_255";
					common.SavePath = securityModulFullFileName;
					jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(common);
					// The file name follows Command=Upload directly with no separator, and strIP
					// fills in the host on port 6001.
					strUrl = string.Format("http://{0}:6001/?Command=Upload" + securityModulFullFileName, strIP);
					if (!HTTPTransfer.PostMothsApp(strUrl, jsonString))
						return false;

				}



				if (loopID != "")
				{
					fileName += ("_") + (loopID.Length < 2 ? ("0" + loopID) : loopID);
				}

				// SavePath is set before serializing so the posted JSON carries its own file name.
				// The object keeps this SavePath afterwards.
				common.SavePath = fileName;
				jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(common);
				strUrl = string.Format("http://{0}:6001/?Command=Upload" + fileName, strIP);
				// A failed post returns false without writing the cloud copy.
				if (!HTTPTransfer.PostMothsApp(strUrl, jsonString))
					return false;
				try
				{
					// The cloud copy is best effort: its errors are swallowed, so the result
					// reflects only the HTTP upload.
					writeIntoCloudFile(jsonString, fileName);
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as a serialization error or one thrown by the post, becomes
				// false and is reported only to the debug output.
				System.Diagnostics.Debug.WriteLine(ex.ToString());
				ret = false;
			}
			return ret;
		}


		/// <summary>
		/// The local cloud copy as UploadProjectInfoToClound.WriteIntoFile keeps it (that class
		/// stands above this assembly): each upload appends one JSON line to CloudAData\fileName
		/// beside the program.
		/// </summary>
		private static void writeIntoCloudFile(string value, string fileName)
		{
			string folderPath = Application.StartupPath + "\\CloudAData";
			Directory.CreateDirectory(folderPath);
			File.AppendAllText(folderPath + "\\" + fileName, value + Environment.NewLine);
		}

		/// <summary>
		/// Unlike the Common overloads, this uses Type as is, adds no loop suffix, sets no SavePath
		/// and keeps no cloud copy.
		/// </summary>
		public static bool SendJsonString(YIPanel common, string strIP)
		{
			bool ret = true;
			try
			{
				string fileName = "Equipment_" + common.Type + (@"_") + common.SubnetID.ToString() + (@"_") + common.DeviceID.ToString();
				string jsonString = "";
				string strUrl = "";
				jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(common);
				strUrl = string.Format("http://{0}:6001/?Command=Upload" + fileName, strIP);
				if (!HTTPTransfer.PostMothsApp(strUrl, jsonString))
					return false;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
				ret = false;
			}
			return ret;
		}






		/// <summary>
		/// 写文件
		/// </summary>
		/// <param name="fileName">文件名称</param>
		/// <param name="bytes">写入的Byte</param>
		/// <returns></returns>
		public static bool WriteFileByBytes(string fileName, byte[] bytes)
		{
		


			// The trimmed name is what gets written, so " a.txt " becomes a.txt. A null or blank
			// name returns false without touching the disk.
			if (fileName == null || (fileName = fileName.Trim()) == "")
			{

				return false;
			}
			FileStream fs = null;
			try
			{
				// FileMode.Create replaces an existing file, so the file holds exactly these
				// bytes. A missing RootPath folder or null bytes throws here and yields false.
				fs = new FileStream(Path.Combine(RootPath, fileName), FileMode.Create, FileAccess.Write);
				fs.Write(bytes, 0, bytes.Length);
				fs.Flush();
				Console.WriteLine("SaveFile:" + fileName);
				return true;
			}
			catch (Exception ex)
			{
				Console.WriteLine("FileUtiles Code 113:" + ex.ToString());

				return false;
			}
			finally
			{
				try
				{
					if (fs != null)
					{
						// Closing in finally releases the handle on both the success and the
						// failure path. A failure to close is only logged and does not change the
						// result.
						fs.Close();
					}
				}
				catch (Exception ex)
				{
					Console.WriteLine("FileUtils Code 121 :" + ex.ToString());
				}
			}
		}

		/// <summary>
		/// 写文件
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="inputStream"></param>
		/// <returns></returns>
		public static bool WriteFileByInputStream(string fileName, Stream inputStream)
		{
		
			if (fileName == null || (fileName = fileName.Trim()) == "")
			{

				return false;
			}
			FileStream fs = null;
			try
			{
				// The target file is opened only when the first chunk arrives, so an empty stream
				// returns true and leaves any existing file untouched.
				byte[] buffer = new byte[4096];
				int read = 0;
				while ((read = inputStream.Read(buffer, 0, buffer.Length)) != 0)
				{
					if (fs == null)
					{
						fs = new FileStream(Path.Combine(RootPath, fileName), FileMode.Create, FileAccess.Write);
					}
					// Each chunk of up to 4096 bytes is written and flushed in turn. A read or
					// write error returns false and may leave a partial file.
					fs.Write(buffer, 0, read);
					fs.Flush();
				}

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				try
				{
					if (fs != null)
					{
						fs.Close();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// 读文件
		/// </summary>
		/// <param name="fileName">文件名 不包含路径</param>
		/// <returns>失败则返回0字节的数组</returns>
		public static byte[] ReadFile(string fileName)
		{
			FileStream fs = null;
			try
			{
				// Looks under RootPath first, then at fileName as given (relative to the working
				// directory, or absolute). If neither exists, an empty array is returned.
				if (File.Exists(Path.Combine(RootPath, fileName)))
				{
					fs = new FileStream(Path.Combine(RootPath, fileName), FileMode.Open, FileAccess.Read);
				}
				else if (File.Exists(fileName))
				{
					fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				}
				if (fs != null)
				{
					// The buffer is sized from the file length before the read.
					byte[] temp = new byte[fs.Length];
					fs.Read(temp, 0, temp.Length);
					return temp;
				}
				return new byte[0];
			}
			catch
			{
				// Any error, including a null fileName, also gives an empty array, so callers
				// cannot tell a failure from an empty file.
				return new byte[0];
			}
			finally
			{
				try
				{
					if (fs != null)
					{
						fs.Close();
					}
				}
				catch
				{
				}
			}
		}

	}
}
