/*
 * Keeps one process-wide FavoriteRoom, loaded from and saved to a file named FavoriteRoom as UTF-8
 * JSON.
 */
using Shared.SimpleControl;
using System;
using System.Text;

namespace Shared
{
	[Serializable]
	public class FavoriteRoom
	{
		public static FavoriteRoom Current { get; private set; }
		/// <summary>
		/// Runs once on first use. A null deserialization result gives a fresh instance, but any
		/// exception while reading or parsing is swallowed and leaves Current null.
		/// </summary>
		static FavoriteRoom()
		{
			FavoriteString = "FavoriteRoom";
			try
			{
				byte[] bytes = FileUtils.ReadFile(FavoriteString);
				string content = CommonPage.MyEncodingUTF8.GetString(bytes);
				FavoriteRoom fav = Newtonsoft.Json.JsonConvert.DeserializeObject<FavoriteRoom>(content);
				if (fav==null)
				{
					Current = new FavoriteRoom();
				}
				else
				{
					Current = fav;
				}
			}
			catch 
			{
				
			}
		}
		static string FavoriteString;
		/// <summary>
		/// Overwrites the same file with this instance serialized to JSON.
		/// </summary>
		public void SaveFavorite()
		{
			byte[] bytes = CommonPage.MyEncodingUTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(this));
			FileUtils.WriteFileByBytes(FavoriteString, bytes);
		}
	}
}
