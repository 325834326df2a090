using UnityEngine;
using System;
using System.IO;
using System.Text;

/// <summary>
/// Data manager: holds the config, the server settings table, the player's data and the visual
/// novel tables, and keeps the local file caches (language XML, downloaded images).
/// </summary>
public class DM
{
	private const string LANG_XML_PATH		= "/LangXML/";
	private const string LANG_XML_FILE		= "LocalString_{0}.xml";
	private const string IMAGE_CACHE_PATH	= "/ImageCache/";

	private static DM m_Instance = null;

	private ConfigData				m_ConfigData = null;
	private ManageInfoData			m_ManageData = null;
	private UserInfoData			m_UserInfoData = null;
	private VisualNovelDataMgr		m_VNDataMgr = null;

	private DM()
	{
	}

	public static DM Inst
	{
		get
		{
			if (m_Instance == null)
				m_Instance = new DM();

			return m_Instance;
		}
	}

	/// <summary>
	/// Builds every data holder. The settings table starts empty until the code data arrives
	/// (CodeDataExtractor), so its values read as defaults meanwhile.
	/// </summary>
	public void Create()
	{
		m_ConfigData = new ConfigData();
		m_ManageData = new ManageInfoData(new JStruct.ManageInfoCodeData());
		m_UserInfoData = new UserInfoData();
		m_VNDataMgr = new VisualNovelDataMgr();
	}

	public ConfigData ConfigData { get { return m_ConfigData; } }
	public ManageInfoData ManageData { get { return m_ManageData; } }
	public UserInfoData UserInfoData { get { return m_UserInfoData; } }
	public VisualNovelDataMgr VNDataMgr { get { return m_VNDataMgr; } }

	// 비주얼 노벨 테이블 초기화 (재설정 전)
	public void ClearVisualNovelData()
	{
		m_VNDataMgr.Clear();
	}

	#region Language XML
	/// <summary>
	/// The cached server string file of a language, or null when there is none.
	/// </summary>
	public string LoadLangXMLFromFile(SystemLanguage lang)
	{
		string path = GetLangXMLPath(lang);
		if (File.Exists(path) == false)
			return null;

		return File.ReadAllText(path, Encoding.UTF8);
	}

	public void SaveLangXMLToFile(SystemLanguage lang, string xmlData)
	{
		string path = GetLangXMLPath(lang);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, xmlData, Encoding.UTF8);
	}

	public void DeleteLangXMLFile(SystemLanguage lang)
	{
		string path = GetLangXMLPath(lang);
		if (File.Exists(path))
			File.Delete(path);
	}

	private string GetLangXMLPath(SystemLanguage lang)
	{
		return Application.persistentDataPath + LANG_XML_PATH + string.Format(LANG_XML_FILE, lang);
	}
	#endregion

	#region Image Cache
	/// <summary>
	/// A cached image by its ID (the MD5 of its URL), or null when it is not cached or cannot be
	/// read back.
	/// </summary>
	public Texture2D ReadImageEncryptionFile(string imageID)
	{
		string path = Application.persistentDataPath + IMAGE_CACHE_PATH + imageID;
		if (File.Exists(path) == false)
			return null;

		try
		{
			byte[] imageBytes = SecurityUtil.Decrypt(File.ReadAllBytes(path));
			Texture2D texture = new Texture2D(2, 2);
			if (texture.LoadImage(imageBytes) == false)
				return null;

			return texture;
		}
		catch (Exception e)
		{
			GL.Inst.DebugLogWarning("DM::ReadImageEncryptionFile(" + imageID + ") : " + e.Message);
			return null;
		}
	}

	// PNG로 저장 후 암호화
	public void SaveImageEncryptionFile(string imageID, Texture2D texture)
	{
		string path = Application.persistentDataPath + IMAGE_CACHE_PATH + imageID;
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, SecurityUtil.Encrypt(texture.EncodeToPNG()));
	}
	#endregion

	/// <summary>
	/// Turns code data (JSON tables from the server or the client) into the data holders.
	/// </summary>
	public static class CodeDataExtractor
	{
		public static void ExtractManageInfoData(string jsonText)
		{
			JStruct.ManageInfoCodeData codeData = JsonUtility.FromJson<JStruct.ManageInfoCodeData>(jsonText);
			Inst.m_ManageData = new ManageInfoData(codeData);
		}
	}
}
