using UnityEngine;

namespace FileLibrary
{
	/// <summary> 파일 저장 도우미 </summary>
	public static class FileLibrary
	{
		/// <summary>
		/// Writes the object's serializable fields as JSON to the path, with the writer
		/// LocalDataManager uses for its own JSON files.
		/// </summary>
		public static void WriteToJSON(object _obj, string _path)
		{
			LocalDataManager.WriteToJSON(JsonUtil.JsonDeserialize(JsonUtility.ToJson(_obj)), _path);
		}
	}
}
