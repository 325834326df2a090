/*
 * Supplies localized UI text, such as kingdom action names, popup titles, popup tab titles, tips,
 * button texts and message texts, and expands server format codes into display text.
 * LocalStringManager sends every lookup to one active ILocalString provider: either built-in
 * SourceLocalString strings, or a ServerLocalString whose LocalStringBase tables were filled from
 * a language XML file. Init picks the cached server file for the saved language, or else the
 * built-in strings for the system language. LoadServerString downloads, parses and caches a newer
 * or different XML, and swaps the provider only when parsing succeeds. Both paths record the
 * language and version in the shared DM.Inst.ConfigData. FormatCodeData, rebuilt by
 * ExtractFormatData, turns pairs of format ID and comma-separated arguments into finished strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using UnityEngine;

/// <summary>
/// Holds the lookup tables that a language provider fills, and answers lookups from them;
/// subclasses populate the tables after the base constructor has created them.
/// </summary>
public abstract class LocalStringBase : ILocalString
{
	protected Dictionary<GLEnum.KingdomActionType, string> m_KingdomActionNameDict;

	protected Dictionary<GLEnum.PopupType, string> m_PopupTitleDict;

	/// <summary>
	/// Two-level table: popup type, then an integer tab key, then text. An absent popup and a null
	/// inner table are treated the same by the getters.
	/// </summary>
	protected Dictionary<GLEnum.PopupType, Dictionary<int, string>> m_PopupTabTitleDict;

	protected Dictionary<GLEnum.PopupType, Dictionary<int, string>> m_PopupTipStringDict;

	protected Dictionary<GLEnum.ButtonStringType, string> m_ButtonStringDict;

	protected Dictionary<GLEnum.MessageStringType, string> m_MessageStringDict;

	protected List<string> m_PopupTipStringList;

	/// <summary>
	/// These properties return the same dictionary instances the class fills, so callers that
	/// change them change the provider's data.
	/// </summary>
	public Dictionary<GLEnum.KingdomActionType, string> KingdomActionNameDict => m_KingdomActionNameDict;

	public Dictionary<GLEnum.PopupType, string> PopupTitleDict => m_PopupTitleDict;

	public Dictionary<GLEnum.PopupType, Dictionary<int, string>> PopupTabTitleDict => m_PopupTabTitleDict;

	public Dictionary<GLEnum.PopupType, Dictionary<int, string>> PopupTipStringDict => m_PopupTipStringDict;

	public Dictionary<GLEnum.ButtonStringType, string> ButtonStringDict => m_ButtonStringDict;

	public Dictionary<GLEnum.MessageStringType, string> MessageStringDict => m_MessageStringDict;

	public List<string> PopupTipStringList => m_PopupTipStringList;

	/// <summary>
	/// InitVariables is virtual and runs here, so an override runs before the derived constructor
	/// body; the derived constructors then write into these fresh tables.
	/// </summary>
	public LocalStringBase()
	{
		InitVariables();
	}

	public virtual string GetKingdomActionName(GLEnum.KingdomActionType actionType)
	{
		string result = string.Empty;
		// On a miss, TryGetValue sets the out value to null, so an unknown key yields null rather
		// than the empty string assigned above; LocalStringManager tests the button and message
		// results with IsNullOrEmpty for this reason.
		m_KingdomActionNameDict.TryGetValue(actionType, out result);
		return result;
	}

	public virtual string GetPopupTitle(GLEnum.PopupType popupType)
	{
		string result = string.Empty;
		m_PopupTitleDict.TryGetValue(popupType, out result);
		return result;
	}

	public virtual string GetPopupTabTitle(GLEnum.PopupType popupType, int tabType)
	{
		string result = string.Empty;
		// A missing popup type or a null inner table leaves result as string.Empty. A known popup
		// with an unknown tab yields null through the inner TryGetValue.
		if (m_PopupTabTitleDict.TryGetValue(popupType, out var value) && value != null)
		{
			value.TryGetValue(tabType, out result);
		}
		return result;
	}

	public virtual string GetPopupTipString(GLEnum.PopupType popupType, int tabType)
	{
		string result = string.Empty;
		if (m_PopupTipStringDict.TryGetValue(popupType, out var value) && value != null)
		{
			value.TryGetValue(tabType, out result);
		}
		return result;
	}

	public virtual string GetButtonString(GLEnum.ButtonStringType btnStrType)
	{
		string result = string.Empty;
		m_ButtonStringDict.TryGetValue(btnStrType, out result);
		return result;
	}

	public virtual string GetMessageString(GLEnum.MessageStringType msgStrType)
	{
		string result = string.Empty;
		m_MessageStringDict.TryGetValue(msgStrType, out result);
		return result;
	}

	public virtual void AddRandomTipString(string tip)
	{
		m_PopupTipStringList.Add(tip);
	}

	public virtual string GetRandomTipString()
	{
		int tipCount = m_PopupTipStringList.Count;
		// With no tips added, this returns an empty string instead of indexing an empty list.
		if (tipCount <= 0)
		{
			return string.Empty;
		}
		// The upper bound of the integer Range is exclusive, so the index stays within
		// 0..tipCount-1.
		int index = UnityEngine.Random.Range(0, tipCount);
		return m_PopupTipStringList[index];
	}

	protected virtual void InitVariables()
	{
		m_KingdomActionNameDict = new Dictionary<GLEnum.KingdomActionType, string>();
		m_PopupTitleDict = new Dictionary<GLEnum.PopupType, string>();
		m_PopupTabTitleDict = new Dictionary<GLEnum.PopupType, Dictionary<int, string>>();
		m_PopupTipStringDict = new Dictionary<GLEnum.PopupType, Dictionary<int, string>>();
		m_ButtonStringDict = new Dictionary<GLEnum.ButtonStringType, string>();
		m_MessageStringDict = new Dictionary<GLEnum.MessageStringType, string>();
		m_PopupTipStringList = new List<string>();
	}
}
/// <summary>
/// MonoBehaviour facade over the active language provider and the format code table. One of Init,
/// ReSetting or a successful LoadServerString must run first, because m_LocalStringManager is null
/// before then and every lookup dereferences it.
/// </summary>
public class LocalStringManager : MonoBehaviour
{
	/// <summary>
	/// Maps numeric format IDs to template strings taken from server data, and fills those
	/// templates with arguments parsed from comma-separated text.
	/// </summary>
	public class FormatCodeData
	{
		private Dictionary<long, FormatData> m_FormatDataDict;

		public FormatCodeData(JStruct.FormatCodeData formatCodeData)
		{
			m_FormatDataDict = new Dictionary<long, FormatData>();
			foreach (JStruct.FormatCodeData.FormatData formatData in formatCodeData.FormatDataList)
			{
				AddFormatData(new FormatData(formatData.FID, formatData.Val));
			}
		}

		/// <summary>
		/// When an ID appears twice, the first entry is kept and the later one is only logged.
		/// </summary>
		private void AddFormatData(FormatData formatData)
		{
			if (m_FormatDataDict.ContainsKey(formatData.FormatID))
			{
				GL.Inst.DebugLogWarning("LocalStringManager::AddFormatData(" + formatData.FormatID + ") key has already existed!");
			}
			else
			{
				m_FormatDataDict.Add(formatData.FormatID, formatData);
			}
		}

		public string GetFormatContents(long formatID)
		{
			FormatData value = new FormatData(FormatData.DEF_FMID);
			// On a miss, TryGetValue overwrites value with default(FormatData), whose Contents is
			// null, so an unknown ID yields null, not empty.
			m_FormatDataDict.TryGetValue(formatID, out value);
			return value.Contents;
		}

		/// <summary>
		/// Resolves one argument: a quoted literal is unquoted, a non-zero integer is looked up as
		/// a format ID, and anything else is returned unchanged after a warning.
		/// </summary>
		public string GetFormatContents(string formatValue)
		{
			if (string.IsNullOrEmpty(formatValue))
			{
				return string.Empty;
			}
			// Example: "\"abc\"" returns abc, and "\"\"" returns an empty string.
			if (formatValue.Length >= 2 && formatValue[0] == '"' && formatValue[formatValue.Length - 1] == '"')
			{
				return formatValue.Substring(1, formatValue.Length - 2);
			}
			long result = 0L;
			long.TryParse(formatValue, out result);
			// TryParse leaves 0 on failure, so the text "0" and non-numeric text both fall through
			// to the warning. Negative numbers are still looked up.
			if (result != 0)
			{
				return GetFormatContents(result);
			}
			GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents long.Parse Fail : " + formatValue);
			return formatValue;
		}

		/// <summary>
		/// Builds the final text. Each token of contents becomes one positional argument of the
		/// template stored under formatID. Any failure falls back to the raw contents.
		/// </summary>
		public string GetFormatContents(long formatID, string contents)
		{
			if (string.IsNullOrEmpty(contents))
			{
				GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents contents is NULL!!! : " + formatID);
				return string.Empty;
			}
			// IDs of zero or below mean the contents are already display text.
			if (formatID <= 0)
			{
				return contents;
			}
			string template = GetFormatContents(formatID);
			if (string.IsNullOrEmpty(template))
			{
				GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents formatData is NULL!!! : " + formatID);
				return contents;
			}
			// Each token becomes one argument: index i fills {i} in the template.
			string[] tokens = StringUtil.CommaStringSplit(contents);
			for (int i = 0; i < tokens.Length; i++)
			{
				string token = tokens[i];
				// Matches a quoted timestamp exactly, e.g. "2020-01-02 03:04:05" with its quotes:
				// 21 characters, dashes at 5 and 8, a space at 11, and colons at 14 and 17.
				if (token.Length == 21 && token[0] == '"' && token[token.Length - 1] == '"' && token[5] == '-' && token[8] == '-' && token[11] == ' ' && token[14] == ':' && token[17] == ':')
				{
					try
					{
						// A template placeholder such as {i:Style}, where Style names a
						// DateFormatUIType member, chooses how TimeMgr renders this date; without
						// one, None is passed.
						GLEnum.DateFormatUIType dateFormatUIType = GetDateFormatUIType(template, i);
						if (dateFormatUIType != GLEnum.DateFormatUIType.None)
						{
							string styledPlaceholder = string.Format("{{{0}:{1}}}", i, dateFormatUIType);
							string plainPlaceholder = string.Format("{{{0}}}", i);
							template.Replace(styledPlaceholder, plainPlaceholder);
						}
						// The quotes are stripped before parsing. The invariant culture keeps the
						// fixed pattern independent of device locale.
						DateTime dateTime = DateTime.ParseExact(token.Substring(1, token.Length - 2), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
						tokens[i] = GL.Inst.TimeMgr.DateTimeToString(dateFormatUIType, dateTime);
					}
					catch (FormatException)
					{
						GL.Inst.DebugLogWarning("LocalStringManager::GetFormatContents DateTime.ParseExact Error!!! : " + token);
					}
				}
				else if (token.Length >= 2 && token[0] == '"' && token[token.Length - 1] == '"')
				{
					tokens[i] = token.Substring(1, token.Length - 2);
				}
				else
				{
					// An unquoted token is taken as a nested format ID and replaced by that ID's
					// template text, without any arguments filled in. Non-numeric text stays as
					// typed.
					long result = 0L;
					long.TryParse(token, out result);
					if (result != 0)
					{
						tokens[i] = GetFormatContents(result);
					}
					else
					{
						GL.Inst.DebugLogWarning("FormatCodeData::GetFormatContents long.Parse Fail : " + token);
					}
				}
			}
			// String.Format receives the string array as its argument array, so a template that
			// refers to an index past the token count throws and returns the raw contents.
			try
			{
				return string.Format(template, tokens);
			}
			catch (FormatException ex)
			{
				GL.Inst.DebugLogWarning($"LocalStringManager::GetFormatContents Format Exception Error : {template}({formatID}) / {contents}\n({ex})");
				return contents;
			}
			catch (Exception ex)
			{
				GL.Inst.DebugLogWarning($"LocalStringManager::GetFormatContents Format Error : {template}({formatID}) / {contents}\n({ex})");
				return contents;
			}
		}

		/// <summary>
		/// Concatenates each formatted pair in list order with no separator; an empty list gives an
		/// empty string.
		/// </summary>
		public string GetFormatContents(List<KeyValuePair<long, string>> formatDataList)
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach (KeyValuePair<long, string> formatData in formatDataList)
			{
				stringBuilder.Append(GetFormatContents(formatData.Key, formatData.Value));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns None when the placeholder for index carries no style or an unknown one.
		/// </summary>
		private GLEnum.DateFormatUIType GetDateFormatUIType(string oriString, int index)
		{
			// Takes the text between "{index:" and the next "}". For index = 2 that is the part
			// after "{2:".
			string left = $"{{{index}:";
			string right = "}";
			string partString = StringUtil.GetPartString(oriString, left, right);
			// Enum.IsDefined with a string matches member names exactly, including case, so
			// "short" does not match a member named Short.
			if (Enum.IsDefined(typeof(GLEnum.DateFormatUIType), partString))
			{
				return (GLEnum.DateFormatUIType)Enum.Parse(typeof(GLEnum.DateFormatUIType), partString);
			}
			return GLEnum.DateFormatUIType.None;
		}

		public void ClearDic()
		{
			if (m_FormatDataDict != null)
			{
				m_FormatDataDict.Clear();
			}
		}
	}

	/// <summary>
	/// One format ID paired with its template; DEF_FMID marks an entry built without real data.
	/// </summary>
	private struct FormatData
	{
		private long m_FormatID;

		private string m_Contents;

		public const long DEF_FMID = -1L;

		public long FormatID => m_FormatID;

		public string Contents => m_Contents;

		public FormatData(long fmID)
		{
			m_FormatID = fmID;
			m_Contents = string.Empty;
		}

		public FormatData(long formatID, string contents)
		{
			m_FormatID = formatID;
			m_Contents = contents;
		}
	}

	private FormatCodeData m_FormatCodeData;

	/// <summary>
	/// The active provider. It is replaced wholesale on language changes, so callers should not
	/// hold on to results that came from an older provider.
	/// </summary>
	private ILocalString m_LocalStringManager;

	/// <summary>
	/// The provider being built; it is promoted to m_LocalStringManager only after it reports
	/// success.
	/// </summary>
	private ServerLocalString m_TempServerLocalString;

	public FormatCodeData FormatCode => m_FormatCodeData;

	/// <summary>
	/// A saved language means a language file was stored earlier; on failure SetServerString falls
	/// back to the built-in strings.
	/// </summary>
	public void Init()
	{
		ConfigData configData = DM.Inst.ConfigData;
		SystemLanguage savedLanguageCode = configData.SavedLanguageCode;
		if (savedLanguageCode != SystemLanguage.Unknown)
		{
			SetServerString(savedLanguageCode);
			return;
		}
		GL.Inst.DebugLog("LocalStringManager::Init Set system language : " + Application.systemLanguage);
		SetSourceString(Application.systemLanguage);
	}

	/// <summary>
	/// Always switches to built-in strings; Unknown stands for the device language.
	/// </summary>
	public void ReSetting(SystemLanguage lang)
	{
		if (lang == SystemLanguage.Unknown)
		{
			SetSourceString(Application.systemLanguage);
		}
		else
		{
			SetSourceString(lang);
		}
	}

	public void LoadServerString(LoadServerConfigCBData.SupportLang supportLangData, Action<bool> resultCallBack)
	{
		ConfigData configData = DM.Inst.ConfigData;
		SystemLanguage languageCode = configData.LanguageCode;
		SystemLanguage savedLanguageCode = configData.SavedLanguageCode;
		int languageVer = configData.LanguageVer;
		// A download is needed when no language is chosen yet, when the chosen one differs from
		// the cached one, or when the server's language version differs from the cached version.
		// Otherwise the callback reports success at once.
		if (languageCode == SystemLanguage.Unknown || languageCode != savedLanguageCode || supportLangData.Ver != languageVer)
		{
			// Resets the code data version so that code data is fetched again for the new
			// language.
			configData.CodeDataVersion = ConfigData.CODEDATA_VERSION_NONE;
			if (languageCode == SystemLanguage.Unknown)
			{
				SystemLanguage systemLanguage = Application.systemLanguage;
				GL.Inst.DebugLog("LocalStringManager::LoadServerString SystemLang is " + systemLanguage);
				// Example: a device language the server does not list falls back to English.
				languageCode = ((!supportLangData.IsSupportLang(systemLanguage)) ? SystemLanguage.English : systemLanguage);
			}
			m_TempServerLocalString = new ServerLocalString(supportLangData, languageCode, delegate(bool isOK)
			{
				if (isOK)
				{
					// The provider swaps only on success, so a failed download keeps the current
					// strings working.
					m_LocalStringManager = m_TempServerLocalString;
				}
				resultCallBack?.Invoke(isOK);
			});
		}
		else
		{
			resultCallBack?.Invoke(true);
		}
	}

	public string GetKingdomActionName(GLEnum.KingdomActionType actionType)
	{
		return m_LocalStringManager.GetKingdomActionName(actionType);
	}

	public string GetPopupTitle(GLEnum.PopupType popupType)
	{
		return m_LocalStringManager.GetPopupTitle(popupType);
	}

	public string GetPopupTabTitle(GLEnum.PopupType popupType, int tabType)
	{
		return m_LocalStringManager.GetPopupTabTitle(popupType, tabType);
	}

	public string GetPopupTipString(GLEnum.PopupType popupType, int tabType)
	{
		return m_LocalStringManager.GetPopupTipString(popupType, tabType);
	}

	public string GetButtonString(GLEnum.ButtonStringType btnStrType)
	{
		// Missing or empty texts become an empty string with a warning, never null.
		string text = m_LocalStringManager.GetButtonString(btnStrType);
		if (string.IsNullOrEmpty(text))
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetButtonString ButtonString is empty!!! : " + btnStrType);
			return string.Empty;
		}
		return text;
	}

	/// <summary>
	/// Any format error, such as a missing argument for {1}, yields an empty string instead of an
	/// exception. A call with no extra arguments binds to the overload above.
	/// </summary>
	public string GetButtonString(GLEnum.ButtonStringType btnStrType, params object[] args)
	{
		try
		{
			return string.Format(GetButtonString(btnStrType), args);
		}
		catch (Exception)
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetButtonString string.Format Error!!! : " + m_LocalStringManager.GetButtonString(btnStrType));
			return string.Empty;
		}
	}

	public string GetMessageString(GLEnum.MessageStringType msgStrType)
	{
		string text = m_LocalStringManager.GetMessageString(msgStrType);
		if (string.IsNullOrEmpty(text))
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetMessageString MessageString is empty!!! : " + msgStrType);
			return string.Empty;
		}
		return text;
	}

	public string GetMessageString(GLEnum.MessageStringType msgStrType, params object[] args)
	{
		try
		{
			return string.Format(GetMessageString(msgStrType), args);
		}
		catch (Exception)
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetMessageString string.Format Error!!! : " + m_LocalStringManager.GetMessageString(msgStrType));
			return string.Empty;
		}
	}

	/// <summary>
	/// Title and value may each be a literal string, a ButtonStringType or a MessageStringType. Any
	/// other type, including null, returns an empty string.
	/// </summary>
	public string GetTitleValueString(object title, object value)
	{
		string titleText = null;
		if (title is string)
		{
			titleText = (string)title;
		}
		else if (title is GLEnum.ButtonStringType)
		{
			titleText = GetButtonString((GLEnum.ButtonStringType)title);
		}
		else if (title is GLEnum.MessageStringType)
		{
			titleText = GetMessageString((GLEnum.MessageStringType)title);
		}
		else
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetTitleValueString - Title is Empty");
			return string.Empty;
		}
		string valueText = null;
		if (value is string)
		{
			valueText = (string)value;
		}
		else if (value is GLEnum.ButtonStringType)
		{
			valueText = GetButtonString((GLEnum.ButtonStringType)value);
		}
		else if (value is GLEnum.MessageStringType)
		{
			valueText = GetMessageString((GLEnum.MessageStringType)value);
		}
		else
		{
			GL.Inst.DebugLogWarning("LocalStringManager::GetTitleValueString - Value is Empty");
			return string.Empty;
		}
		// TitleAndValueFormat receives the title as {0} and the value as {1}. This String.Format
		// call is outside any try block, so a FormatException reaches the caller.
		return string.Format(GetButtonString(GLEnum.ButtonStringType.TitleAndValueFormat), titleText, valueText);
	}

	public void AddRandomTipString(string tip)
	{
		m_LocalStringManager.AddRandomTipString(tip);
	}

	public string GetRandomTipString()
	{
		return m_LocalStringManager.GetRandomTipString();
	}

	/// <summary>
	/// Replaces the whole table. The old one is cleared first, so a reference to it held elsewhere
	/// sees an empty table.
	/// </summary>
	public void ExtractFormatData(JStruct.FormatCodeData formatCodeDataTemp)
	{
		if (m_FormatCodeData != null)
		{
			m_FormatCodeData.ClearDic();
		}
		m_FormatCodeData = new FormatCodeData(formatCodeDataTemp);
	}

	private void SetSourceString(SystemLanguage lang)
	{
		m_LocalStringManager = new SourceLocalString(lang);
	}

	private void SetServerString(SystemLanguage lang)
	{
		bool successCheck = false;
		// On failure the built-in strings for lang take over. The saved language stays, as it is
		// also the language picked in the language list, which has no cached file.
		m_TempServerLocalString = new ServerLocalString(lang, delegate(bool isOK)
		{
			successCheck = isOK;
			if (!isOK)
			{
				SetSourceString(lang);
			}
		});
		// The file-loading constructor runs its callback before returning, so successCheck is set
		// by now. On failure SetSourceString has already installed the built-in strings.
		if (successCheck)
		{
			m_LocalStringManager = m_TempServerLocalString;
		}
	}
}
/// <summary>
/// A provider whose tables come from a language XML file, either read from local storage or
/// downloaded, and then recorded in ConfigData.
/// </summary>
public class ServerLocalString : LocalStringBase
{
	private struct TagText
	{
		private string m_Tag;

		private string m_Text;

		public string Tag => m_Tag;

		public string Text => m_Text;

		public TagText(string tag, string text)
		{
			m_Tag = tag;
			m_Text = text;
		}
	}

	private const string LANG_XML_FILE = "OrpheusStory_{0}_{1}.xml";

	/// <summary>
	/// Expected layout: a resources root holding data elements, each with name and type (simple or
	/// multi) attributes. A simple section holds string elements with a tag attribute; a multi
	/// section holds target elements whose tag names the outer key and whose children carry numeric
	/// tags.
	/// </summary>
	private const string XML_ROOT = "resources";

	private const string XML_DATA = "data";

	private const string XML_TARGET = "target";

	private const string XML_STRING = "string";

	private const string XML_ATTR_NAME = "name";

	private const string XML_ATTR_TYPE = "type";

	private const string XML_ATTR_TAG = "tag";

	private const string TYPE_SIMPLE = "simple";

	private const string TYPE_MULTI = "multi";

	/// <summary>
	/// Loads the cached file for lang. An empty or missing file reports failure synchronously,
	/// without touching the cached file or ConfigData.
	/// </summary>
	public ServerLocalString(SystemLanguage lang, Action<bool> resultCallBack)
	{
		string xmlData = DM.Inst.LoadLangXMLFromFile(lang);
		if (!string.IsNullOrEmpty(xmlData))
		{
			ProcessXMLData(xmlData, resultCallBack);
		}
		else
		{
			resultCallBack?.Invoke(false);
		}
	}

	public ServerLocalString(LoadServerConfigCBData.SupportLang supportLangData, SystemLanguage downloadLang, Action<bool> resultCallBack)
	{
		// Example: a Ver of 3 and English append "Godwars_3_English.xml" to the server base Url.
		string url = supportLangData.Url + string.Format("Godwars_{0}_{1}.xml", supportLangData.Ver, downloadLang.ToString());
		GL.Inst.HttpNetMgr.LoadLocalLanguage(url, delegate(CommonCBData cbData)
		{
			Dictionary<int, Action<bool>> dictionary = new Dictionary<int, Action<bool>>();
			dictionary.Add(CommonCBData.SESSION_TIMEOUT, delegate
			{
				NTErrorCallBack(resultCallBack);
			});
			dictionary.Add(CommonCBData.CLIENT_VERSION, delegate
			{
				NTErrorCallBack(resultCallBack);
			});
			dictionary.Add(CommonCBData.CODEDATA_VERSION, delegate
			{
				NTErrorCallBack(resultCallBack);
			});
			dictionary.Add(CommonCBData.BANNED_USER, delegate
			{
				NTErrorCallBack(resultCallBack);
			});
			dictionary.Add(CommonCBData.FAIL, delegate
			{
				NTErrorCallBack(resultCallBack);
			});
			// Each listed common error code reports failure through NTErrorCallBack. Only when
			// CheckNTCommonCBData returns true is the payload parsed.
			if (GL.Inst.CheckNTCommonCBData(cbData, dictionary))
			{
				LoadLocalLanguageCBData loadLocalLanguageCBData = cbData as LoadLocalLanguageCBData;
				ProcessXMLData(loadLocalLanguageCBData.XMLString, downloadLang, supportLangData.Ver, resultCallBack);
			}
		});
	}

	private void NTErrorCallBack(Action<bool> resultCallBack)
	{
		resultCallBack?.Invoke(false);
	}

	/// <summary>
	/// A successful download is written to storage, and its language and version become the saved
	/// ones; LanguageCode itself is not changed here.
	/// </summary>
	private void ProcessXMLData(string xmlData, SystemLanguage downloadLang, int ver, Action<bool> resultCallBack)
	{
		bool parsed = ParseXMLData(xmlData);
		if (parsed)
		{
			DM.Inst.SaveLangXMLToFile(downloadLang, xmlData);
			DM.Inst.ConfigData.SavedLanguageCode = downloadLang;
			DM.Inst.ConfigData.LanguageVer = ver;
		}
		resultCallBack?.Invoke(parsed);
	}

	/// <summary>
	/// A successful cached load makes the saved language current. A failed one deletes the file and
	/// clears the saved language and version, so the next Init uses built-in strings and the next
	/// LoadServerString downloads again.
	/// </summary>
	private void ProcessXMLData(string xmlData, Action<bool> resultCallBack)
	{
		bool parsed = ParseXMLData(xmlData);
		if (parsed)
		{
			DM.Inst.ConfigData.LanguageCode = DM.Inst.ConfigData.SavedLanguageCode;
		}
		else
		{
			DM.Inst.DeleteLangXMLFile(DM.Inst.ConfigData.SavedLanguageCode);
			DM.Inst.ConfigData.SavedLanguageCode = SystemLanguage.Unknown;
			DM.Inst.ConfigData.LanguageVer = 0;
		}
		resultCallBack?.Invoke(parsed);
	}

	/// <summary>
	/// Returns true only when all six sections are present. Sections with unknown tags still count.
	/// Tables stay partly filled after a failure.
	/// </summary>
	private bool ParseXMLData(string xmlData)
	{
		try
		{
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, external resources that the XML refers to are not fetched.
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(xmlData);
			if (xmlDocument == null)
			{
				GL.Inst.DebugLogWarning("ServerLocalString::ParseXMLData Couldn't load");
				return false;
			}
			XmlNode xmlNode = FindChildNode(xmlDocument, "resources");
			if (xmlNode == null)
			{
				GL.Inst.DebugLogWarning("ServerLocalString::ParseXMLData Error resources parsing");
				return false;
			}
			bool anyMissing = false;
			// Each section is attempted even after an earlier one is missing, so every table gets
			// whatever data exists.
			anyMissing |= !SetSimpleLocalString(xmlNode, "KingdomActionName", m_KingdomActionNameDict);
			anyMissing |= !SetSimpleLocalString(xmlNode, "PopupTitle", m_PopupTitleDict);
			anyMissing |= !SetMultiLocalString(xmlNode, "PopupTabTitle", m_PopupTabTitleDict);
			anyMissing |= !SetMultiLocalString(xmlNode, "PopupTipString", m_PopupTipStringDict);
			anyMissing |= !SetSimpleLocalString(xmlNode, "ButtonString", m_ButtonStringDict);
			anyMissing |= !SetSimpleLocalString(xmlNode, "MessageString", m_MessageStringDict);
			return !anyMissing;
		}
		catch (Exception ex)
		{
			GL.Inst.DebugLogWarning("ServerLocalString::ParseXMLData Error resources parsing : " + ex);
			return false;
		}
	}

	/// <summary>
	/// Returns the first direct child with an exactly matching name, or null. On a document this
	/// skips the XML declaration and finds the root element.
	/// </summary>
	private XmlNode FindChildNode(XmlNode parent, string name)
	{
		for (XmlNode xmlNode = parent.FirstChild; xmlNode != null; xmlNode = xmlNode.NextSibling)
		{
			if (xmlNode.Name.Equals(name))
			{
				return xmlNode;
			}
		}
		return null;
	}

	/// <summary>
	/// Fills a flat table keyed by enum member name. Tags that name no member are logged and
	/// skipped, and do not make the section fail.
	/// </summary>
	private bool SetSimpleLocalString<T>(XmlNode parent, string name, Dictionary<T, string> dataDict) where T : struct, IConvertible
	{
		XmlNode xmlNode = FindXMLSimpleData(parent, name);
		if (xmlNode != null)
		{
			List<TagText> tagTexts = GetXMLString(xmlNode);
			foreach (TagText item in tagTexts)
			{
				if (Enum.IsDefined(typeof(T), item.Tag))
				{
					T key = (T)Enum.Parse(typeof(T), item.Tag);
					// Dictionary.Add throws on a repeated tag, and ParseXMLData's catch then fails
					// the whole parse.
					dataDict.Add(key, item.Text);
				}
				else
				{
					GL.Inst.DebugLogWarning("ServerLocalString::SetSimpleLocalString Tag Not defined : " + item.Tag);
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Fills the two-level table: the tag of each target element selects the enum key, and the tags
	/// of its children become integer keys.
	/// </summary>
	private bool SetMultiLocalString<T>(XmlNode parent, string name, Dictionary<T, Dictionary<int, string>> dataDict) where T : struct, IConvertible
	{
		XmlNode xmlNode = FindXMLMultiData(parent, name);
		if (xmlNode != null)
		{
			// Every child must be an element. A comment node fails this cast, and ParseXMLData's
			// catch then fails the whole parse.
			foreach (XmlElement childNode in xmlNode.ChildNodes)
			{
				string attribute = childNode.GetAttribute("tag");
				if (Enum.IsDefined(typeof(T), attribute))
				{
					T key = (T)Enum.Parse(typeof(T), attribute);
					Dictionary<int, string> dictionary = new Dictionary<int, string>();
					List<TagText> tagTexts = GetXMLString(childNode);
					foreach (TagText item in tagTexts)
					{
						int result = 0;
						// A non-numeric tag parses to 0. Two such tags in one target both map to
						// 0, and the second Add throws.
						int.TryParse(item.Tag, out result);
						dictionary.Add(result, item.Text);
					}
					dataDict.Add(key, dictionary);
				}
				else
				{
					GL.Inst.DebugLogWarning("ServerLocalString::SetMultiLocalString Tag Not defined : " + attribute);
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// A data element matches only if both its name and a type of simple match, so a multi section
	/// with the same name is ignored here.
	/// </summary>
	private XmlNode FindXMLSimpleData(XmlNode parent, string name)
	{
		for (XmlNode xmlNode = parent.FirstChild; xmlNode != null; xmlNode = xmlNode.NextSibling)
		{
			if (xmlNode.Name.Equals("data") && xmlNode is XmlElement && ((XmlElement)xmlNode).GetAttribute("name") == name && ((XmlElement)xmlNode).GetAttribute("type") == "simple")
			{
				return xmlNode;
			}
		}
		return null;
	}

	private XmlNode FindXMLMultiData(XmlNode parent, string name)
	{
		for (XmlNode xmlNode = parent.FirstChild; xmlNode != null; xmlNode = xmlNode.NextSibling)
		{
			if (xmlNode.Name.Equals("data") && xmlNode is XmlElement && ((XmlElement)xmlNode).GetAttribute("name") == name && ((XmlElement)xmlNode).GetAttribute("type") == "multi")
			{
				return xmlNode;
			}
		}
		return null;
	}

	/// <summary>
	/// Collects each child element's tag attribute and inner text in document order. A child
	/// without a tag yields an empty tag.
	/// </summary>
	private List<TagText> GetXMLString(XmlNode currentNode)
	{
		List<TagText> list = new List<TagText>();
		foreach (XmlElement childNode in currentNode.ChildNodes)
		{
			string attribute = childNode.GetAttribute("tag");
			string innerText = childNode.InnerText;
			list.Add(new TagText(attribute, innerText));
		}
		return list;
	}
}
