using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The built-in texts, read from Resources/LocalString/SourceLocalString_{Language}.txt. Each line
/// is Section, Tag, [tab number,] Text, split by tabs; the sections are those of the server XML
/// (KingdomActionName, PopupTitle, PopupTabTitle, PopupTipString, ButtonString, MessageString).
/// English is read first, so a text missing in another language shows in English.
/// </summary>
public class SourceLocalString : LocalStringBase
{
	// 비주얼 노벨 데이터가 지원하는 언어 (KR, EN, FR, ES)
	public static SystemLanguage[] SUPPORT_LANGUAGE = new SystemLanguage[]
	{
		SystemLanguage.Korean,
		SystemLanguage.English,
		SystemLanguage.French,
		SystemLanguage.Spanish,
	};

	private const string RES_PATH = "LocalString/SourceLocalString_{0}";

	public SourceLocalString(SystemLanguage lang)
		: base()
	{
		LoadLocalString(SystemLanguage.English);

		if (lang != SystemLanguage.English)
		{
			LoadLocalString(lang);
		}
	}

	private void LoadLocalString(SystemLanguage lang)
	{
		TextAsset textAsset = Resources.Load(string.Format(RES_PATH, lang)) as TextAsset;
		if (textAsset == null)
		{
			GL.Inst.DebugLogWarning("SourceLocalString::LoadLocalString no text for " + lang);
			return;
		}

		foreach (string line in textAsset.text.Split('\n'))
		{
			string[] cols = line.TrimEnd('\r').Split('\t');
			// 빈 줄, 주석(#)
			if (cols.Length < 3 || cols[0].StartsWith("#"))
				continue;

			switch (cols[0])
			{
				case "PopupTitle":			SetSimpleString(m_PopupTitleDict, cols[1], cols[2]); break;
				case "ButtonString":		SetSimpleString(m_ButtonStringDict, cols[1], cols[2]); break;
				case "MessageString":		SetSimpleString(m_MessageStringDict, cols[1], cols[2]); break;
				case "PopupTabTitle":		SetMultiString(m_PopupTabTitleDict, cols); break;
				case "PopupTipString":		SetMultiString(m_PopupTipStringDict, cols); break;
				default:
					GL.Inst.DebugLogWarning("SourceLocalString::LoadLocalString unknown section : " + cols[0]);
					break;
			}
		}
	}

	private void SetSimpleString<T>(Dictionary<T, string> dataDict, string tag, string text) where T : struct
	{
		T key;
		if (Enum.TryParse(tag, out key) && Enum.IsDefined(typeof(T), key))
		{
			dataDict[key] = Unescape(text);
		}
		else
		{
			GL.Inst.DebugLogWarning("SourceLocalString::SetSimpleString Tag Not defined : " + tag);
		}
	}

	// Section, PopupType, tab, Text
	private void SetMultiString(Dictionary<GLEnum.PopupType, Dictionary<int, string>> dataDict, string[] cols)
	{
		GLEnum.PopupType popupType;
		int tab;
		if (cols.Length < 4 || Enum.TryParse(cols[1], out popupType) == false || int.TryParse(cols[2], out tab) == false)
		{
			GL.Inst.DebugLogWarning("SourceLocalString::SetMultiString bad line : " + string.Join(" ", cols));
			return;
		}

		Dictionary<int, string> tabDict;
		if (dataDict.TryGetValue(popupType, out tabDict) == false)
		{
			tabDict = new Dictionary<int, string>();
			dataDict.Add(popupType, tabDict);
		}
		tabDict[tab] = Unescape(cols[3]);
	}

	// "\n" 두 글자 → 줄바꿈
	private string Unescape(string text)
	{
		return text.Replace("\\n", "\n");
	}
}
