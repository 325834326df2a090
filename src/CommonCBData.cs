/*
 * Defines result objects that hold a server response. CommonCBData holds the shared status fields
 * and the shared result codes. Each subclass adds the fields for one kind of response, and most
 * also declare their own result-code constants in a field kept apart from ResCode. Convert fills
 * the shared fields from a JStruct.CommonCBData and parses the state start time through the time
 * manager. LoadServerConfigCBData.SupportLang turns a dictionary of parsed JSON into a set of
 * Unity SystemLanguage values, which can be queried and mapped to native display names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 모든 CBData의 기본이 되는 공통 CBData이다.
/// </summary>
public class CommonCBData
{
	/// <summary>
	/// Shared codes stored in ResCode, where zero is SUCCESS. The values are not contiguous (5–9
	/// and 11–98 are unused), so code that maps them has to test each constant and cannot rely on a
	/// range.
	/// </summary>
	public const int SUCCESS				= 0;
	public const int SESSION_TIMEOUT		= 1;
	public const int CLIENT_VERSION			= 2;
	public const int CODEDATA_VERSION		= 3;
	public const int MAINTENANCE			= 4;
	public const int BANNED_USER			= 10;
	public const int FAIL					= 99;
	public const int PLANED_PROTOCOL		= 100;
	public const int UNDEFINED_PROTOCOL		= 101;

	/// <summary>
	/// These negative values sit apart from the non-negative codes above, so one int field can hold
	/// a code from either group without two meanings sharing a number.
	/// </summary>
	public const int NT_ERROR				= -1;
	public const int NT_TIMEOUT				= -2;
	public const int NT_UNAVAILABLE			= -3;
	public const int NT_ALREADY				= -4;

	public int ResCode;
	/// <summary>
	/// Convert does not set this field, so objects it builds keep the default 0, which is the same
	/// number as SUCCESS.
	/// </summary>
	public int FuncResCode;
	public string ResMessage;
	public string ClientVersion;
	public string MarketURL;
	public GLEnum.CommonState State;
	/// <summary>
	/// Convert sets this from the string StateStartTime through GL.Inst.TimeMgr.ParseExact. An
	/// object built with the parameterless constructor holds DateTime.MinValue here.
	/// </summary>
	public DateTime StartTime;
	/// <summary>
	/// Convert copies this unchanged from StateDurationTime. It is not converted to any time unit.
	/// </summary>
	public long DurationTime;

	/// <summary>
	/// The explicit parameterless constructor lets subclasses and object initializers create
	/// instances with every field at its default: 0, null or DateTime.MinValue.
	/// </summary>
	public CommonCBData() {}

	//변환 펑션
	public static CommonCBData Convert(JStruct.CommonCBData jsCommData)
	{
		// Builds a CodeDataCBData, a subclass with no members of its own, and returns it typed as
		// CommonCBData, so a runtime type check sees CodeDataCBData. Only the seven fields listed
		// are copied; FuncResCode is not among them.
		CodeDataCBData cbData = new CodeDataCBData ()
		{
			ResCode = jsCommData.ResCode,
			ResMessage = jsCommData.ResMessage,
			ClientVersion = jsCommData.ClientVersion,
			MarketURL = jsCommData.MarketURL,
			State = jsCommData.State,
			StartTime = GL.Inst.TimeMgr.ParseExact(jsCommData.StateStartTime),
			DurationTime = jsCommData.StateDurationTime
		};
		
		return cbData;
	}
}

/// <summary>
/// Adds the parsed language support and a description URL string to the shared fields.
/// </summary>
public class LoadServerConfigCBData : CommonCBData
{
	/// <summary>
	/// As a struct field this starts as default(SupportLang), whose SupportLangSet is null.
	/// IsMultiLang, IsSupportLang and GetSupportLang throw until a value built by the dictionary
	/// constructor is assigned.
	/// </summary>
	public SupportLang SupportLangData;
	public string ServerDescUrl;

	/// <summary>
	/// 서버에서 지원하는 언어 정보.
	/// </summary>
	public struct SupportLang
	{
		public string Url {get; private set;}
		public int Ver {get; private set;}

		public HashSet<SystemLanguage> SupportLangSet {get; private set;}
		/// <summary>
		/// Counts distinct languages, because repeated entries collapse in the set. For example,
		/// ["English", "English"] gives Count 1, so the result is false, while ["English",
		/// "Korean"] gives 2 and true.
		/// </summary>
		public bool IsMultiLang {get { return SupportLangSet.Count > 1;}}

		/// <summary>
		/// Reads the Url, Ver and Support keys from dataDict. Every element of Support must be a
		/// string that names a SystemLanguage member, because each element is cast to string and
		/// then parsed by name; any failure ends the constructor with an exception.
		/// </summary>
		public SupportLang(Dictionary<string, object> dataDict) 
		{
			Url = JsonUtil.GetStringValue(dataDict, "Url");
			Ver = JsonUtil.GetIntValue(dataDict, "Ver");

			// The set is created before the loop because AddSupportLang adds into it. If
			// GetListValue returns null, the foreach throws.
			SupportLangSet = new HashSet<SystemLanguage>();
			List<object> supportList = JsonUtil.GetListValue(dataDict, "Support");
			// The foreach casts each object to string, so an element that is not a string throws
			// InvalidCastException.
			foreach (string lang in supportList)
			{ this.AddSupportLang(lang); }
		}

		/// <summary>
		/// Copies the set into a new list, so callers can change the list without touching
		/// SupportLangSet. The order follows HashSet enumeration, which is not specified.
		/// </summary>
		public List<SystemLanguage> GetSupportLang() { return new List<SystemLanguage>(SupportLangSet); }
		public bool IsSupportLang(SystemLanguage lang) { return SupportLangSet.Contains(lang); }

		private void AddSupportLang(string langStr)
		{
			// Enum.Parse without the ignoreCase argument matches case-sensitively, so "english"
			// fails. A name that is not defined throws ArgumentException.
			SystemLanguage lang = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), langStr);
			// HashSet.Add returns false and changes nothing when a language repeats.
			SupportLangSet.Add(lang);
		}

		/// <summary>
		/// Maps a language to its name as written in that language, for display. Unknown, and any
		/// member without a case, return string.Empty, so callers should read an empty result as
		/// "no name available".
		/// </summary>
		public string GetLangNativeName(SystemLanguage lang) 
		{
			switch (lang)
			{
			case SystemLanguage.Afrikaans:		return "Afrikaans";
			case SystemLanguage.Arabic:			return "العربية";
			case SystemLanguage.Basque:			return "euskara";
			case SystemLanguage.Belarusian:		return "беларуская";
			case SystemLanguage.Bulgarian:		return "български";
			case SystemLanguage.Catalan:		return "català";
			case SystemLanguage.Chinese:		return "中文";
			case SystemLanguage.Czech:			return "čeština";
			case SystemLanguage.Danish:			return "dansk";
			case SystemLanguage.Dutch:			return "Nederlands";
			case SystemLanguage.English:		return "English";
			case SystemLanguage.Estonian:		return "eesti";
			case SystemLanguage.Faroese:		return "føroyskt";
			case SystemLanguage.Finnish:		return "suomi";
			case SystemLanguage.French:			return "français";
			case SystemLanguage.German:			return "Deutsch";
			case SystemLanguage.Greek:			return "Ελληνικά";
			// The returned string ends with U+200E, a left-to-right mark, so it is one character
			// longer than the visible Hebrew text.
			case SystemLanguage.Hebrew:			return "עברית\u200E";
			case SystemLanguage.Hungarian:		return "magyar";
			case SystemLanguage.Icelandic:		return "íslenska";
			case SystemLanguage.Indonesian:		return "Indonesia";
			case SystemLanguage.Italian:		return "italiano";
			case SystemLanguage.Japanese:		return "日本語";
			case SystemLanguage.Korean:			return "한국어";
			case SystemLanguage.Latvian:		return "latviešu";
			case SystemLanguage.Lithuanian:		return "lietuvių";
			case SystemLanguage.Norwegian:		return "nynorsk";
			case SystemLanguage.Polish:			return "polski";
			case SystemLanguage.Portuguese:		return "português";
			case SystemLanguage.Romanian:		return "română";
			case SystemLanguage.Russian:		return "русский";
			case SystemLanguage.SerboCroatian:	return "српски";
			case SystemLanguage.Slovak:			return "slovenčina";
			case SystemLanguage.Slovenian:		return "slovenščina";
			case SystemLanguage.Spanish:		return "español";
			case SystemLanguage.Swedish:		return "svenska";
			case SystemLanguage.Thai:			return "ไทย";
			case SystemLanguage.Turkish:		return "Türkçe";
			case SystemLanguage.Ukrainian:		return "українська";
			case SystemLanguage.Vietnamese:		return "Tiếng Việt";
			// Unknown has its own case, but it returns the same value as the default branch.
			case SystemLanguage.Unknown:		return string.Empty;
			default:							return string.Empty;
			}
		}

		/// <summary>
		/// The output shows only Ver and Url; the language set is left out.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Ver : {0} / URL : {1}", Ver, Url);
		}
	}
}

/// <summary>
/// Carries the response XML as an unparsed string.
/// </summary>
public class LoadServerDescCBData : CommonCBData
{
	public string XMLString;
}

public class LoadLocalLanguageCBData : CommonCBData
{
	public string XMLString;
}

public class CreateSessionCBData : CommonCBData
{
	public string LastClientVersion;
	public long LastNoticeID;
}

public class LoadImageDataCBData : CommonCBData
{
	public string ImageURL;
	public UnityEngine.Texture2D TextureData;
}

/// <summary>
/// Login outcomes go in LoginResCode, kept apart from the inherited ResCode. Values 6–9 and 18–99
/// are not defined.
/// </summary>
public class LoginCBData : CommonCBData
{
	public const int LOGIN_SUCCESS				= 0;
	public const int LOGIN_FAIL_ID				= 1;
	public const int LOGIN_FAIL_PW				= 2;
	public const int LOGIN_FAIL_NEWID			= 3;
	public const int LOGIN_FAIL_ALREADYEXIST	= 4;
	public const int LOGIN_FAIL_INVALIDDATA		= 5;
	public const int LOGIN_FAIL_LOGINSERVER		= 10;
	public const int LOGIN_FAIL_TOKEN			= 11;
	public const int LOGIN_FAIL_REG				= 12;
	public const int LOGIN_FAIL_PARAM			= 13;
	public const int LOGIN_FAIL_SERVER			= 14;
	public const int LOGIN_FAIL_BLOCK			= 15;
	public const int LOGIN_FAIL_EMPTY			= 16;
	public const int LOGIN_FAIL_APP				= 17;	// 비정상 접근 (앱 시그니처 변경)

	/// <summary>
	/// This value is far above the failure codes 1–17, so a check for failure codes cannot confuse
	/// it with any of them.
	/// </summary>
	public const int LOGIN_MULTI_TYPE			= 100;// 로갱 타입이 다수의 결과가 존재하는경우 

	public int LoginResCode;

	public int LoginServer;

	public List<GLEnum.LoginType> LoginTypeList;
	public List<LoginServerData> LoginServerList;
}

/// <summary>
/// Declares no members, so it carries only the inherited fields and constants; the same holds for
/// the other empty subclasses below.
/// </summary>
public class CheckSessionCBData : CommonCBData
{
}

public class ServerTimeCBData : CommonCBData
{
	public DateTime CurrServerTime;
}

public class AccessTokenCBData : CommonCBData
{
	public string m_AccessToken;
	public long m_GuideLinePoint;
	public DateTime m_StartTime;
}

public class ServerScoreUploadCBData : CommonCBData
{
}

public class ServerScoreListCBData : CommonCBData
{
	public int m_StartNum;
	public int m_ListCount;
	/// <summary>
	/// Each entry is an untyped object, so a reader must cast it to the concrete type it expects.
	/// </summary>
	public List<object> RankingListObj;	//점수의 Object
}

public class DeleteUserCBData : CommonCBData
{
}

public class UserInfoCBData : CommonCBData
{
}

public class ChangeGameIDInfoCBData : CommonCBData
{
	/// <summary>
	/// ChangeResCode uses its own numbering, which is not the same as the inherited ResCode codes.
	/// </summary>
	public const int CHANGE_SUCCESS			= 0;
	public const int CHANGE_FAIL_INVALIDDATA	= 1;
	public const int CHANGE_FAIL_SERVER		= 2;

	public int ChangeResCode;
}

public class LinkAccountIDCBData : CommonCBData
{
	public const int LINK_SUCCESS			= 0;
	public const int LINK_FAIL_ALREADYEXIST	= 1;
	public const int LINK_FAIL_TOKEN		= 2;
	public const int LINK_FAIL_REG			= 3;
	public const int LINK_FAIL_PARAM		= 4;
	public const int LINK_FAIL_SERVER		= 5;

	public int LinkResCode;
	public GLEnum.LoginType LoginType;
}

public class CustomerMessageCBData : CommonCBData
{
	public const int SEND_SUCCESS						= 0;
	public const int SEND_FAIL_INVALID_NICKNAME			= 1;
	public const int SEND_FAIL_INVALID_CONTENTS			= 2;

	public int SendResCode;
}

public class NewNoticeInfoCBData : CommonCBData
{
	public const int NOTICE_SUCCESS		= 0;
	public const int NOTICE_EMPTY		= 1;

	public int NoticeResCode;

	public string Title;		// 공지 제목
	public string Contents;		// 공지 내용
	public string NoticeURL;	// 공지 URL
}

public class CodeDataHashListCBData : CommonCBData
{
	public int CodeDataVersion;
}

/// <summary>
/// Convert creates instances of this memberless type, so every object returned by Convert has this
/// runtime type.
/// </summary>
public class CodeDataCBData : CommonCBData
{
}

public class TerritoryListCBData : CommonCBData
{
}

public class TerritoryInfoCBData : CommonCBData
{
}

public class SetCurrentTerritoryCBData : CommonCBData
{
}

public class CheckTerrKingdomTypeCBData : CommonCBData
{
}

public class SetPrimaryTerritoryCBData : CommonCBData
{
	/// <summary>
	/// CHANGE_SUCCESS has the same name and value as in ChangeGameIDInfoCBData, but value 1 means a
	/// different failure in each class. Compare against the constants of the class actually
	/// received.
	/// </summary>
	public const int CHANGE_SUCCESS				= 0;
	public const int CHANGE_FAIL_DIACOUNT		= 1;
	public const int CHANGE_FAIL_TIME			= 2;

	public int ChangeResCode;
}

public class LordInfoCBData : CommonCBData
{

}

public class NotifyInfoCBData : CommonCBData
{

}

public class TerrArmUnitListCBData : CommonCBData
{
	/// <summary>
	/// This list response has its own code field, ArmUnitResCode, with only two defined outcomes.
	/// </summary>
	public const int CONST_SUCCESS				= 0;
	public const int CONST_FAIL_INVALID			= 1;

	public int ArmUnitResCode;
}

public class AllTradeInfoCBData : CommonCBData
{
	public int TerritoryTotalCount;		// 전체 영지 무역량
	public int AllTradeCount;			// 갤럭시 무역량
}

public class TerritoryCrackListCBData : CommonCBData 
{
	public List<TerritoryCrackData> TerritoryCrackDataList;

	public struct TerritoryCrackData
	{
		/// <summary>
		/// Holds the unformatted key. The only way to read it is TerritoryName, which formats it
		/// first.
		/// </summary>
		private string TerritoryNameValue;

		/// <summary>
		/// The constructor sets both values. A default(TerritoryCrackData) has a null name and a
		/// CrackCount of 0.
		/// </summary>
		public TerritoryCrackData(string name, int count)
		{
			this.TerritoryNameValue = name;
			this.CrackCount = count;
		}
		public int CrackCount {get; private set;}
		/// <summary>
		/// Looked up again on every read through GL.Inst.LocalStringMgr.FormatCode rather than
		/// cached, so the result depends on that manager's state at the moment of the read.
		/// </summary>
		public string TerritoryName { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(TerritoryNameValue); } }
	}
}

public class StartConstructionCBData : CommonCBData
{
	/// <summary>
	/// Value 4 is not defined here: CONST_FAIL_LIMITCOUNT is 3 and CONST_FAIL_ALREADY is 5.
	/// </summary>
	public const int CONST_SUCCESS				= 0;
	public const int CONST_FAIL_RESCOUNT		= 1;
	public const int CONST_FAIL_CONDITION		= 2;
	public const int CONST_FAIL_LIMITCOUNT		= 3;
	public const int CONST_FAIL_ALREADY			= 5;
	public const int CONST_FAIL_MAXLEVEL		= 6;

	public int ConstResCode;

	public GLEnum.BuildingType ConstBuildingType;
}

public class ImmediateConstructionCBData : CommonCBData
{
	/// <summary>
	/// Here value 1 is CONST_FAIL_DIACOUNT, while in StartConstructionCBData the same number is
	/// CONST_FAIL_RESCOUNT.
	/// </summary>
	public const int CONST_SUCCESS				= 0;
	public const int CONST_FAIL_DIACOUNT		= 1;
	public const int CONST_FAIL_INVALIDTARGET	= 2;

	public int ConstResCode;
}

public class CancelConstructionCBData : CommonCBData
{
	public const int CANCEL_SUCCESS				= 0;
	public const int CANCEL_FAIL_INVALIDTARGET	= 1;

	public int CancelResCode;
}

public class ReduceConstructionCBData : CommonCBData
{
	public const int REDUCE_SUCCESS				= 0;
	public const int REDUCE_FAIL_DIACOUNT		= 1;
	public const int REDUCE_FAIL_INVALIDTARGET	= 2;

	public int ReduceResCode;
}

public class DestroyConstructionCBData : CommonCBData
{
	public const int DESTROY_SUCCESS				= 0;
	public const int DESTROY_FAIL					= 1;

	/// <summary>
	/// Reuses the field name ConstResCode, but this class defines only two outcomes, 0 and 1.
	/// </summary>
	public int ConstResCode;
}

public class StartTechResearchCBData : CommonCBData
{
	/// <summary>
	/// Same numbering as StartConstructionCBData, including the gap at 4.
	/// </summary>
	public const int RESEARCH_SUCCESS				= 0;
	public const int RESEARCH_FAIL_RESCOUNT			= 1;
	public const int RESEARCH_FAIL_CONDITION		= 2;
	public const int RESEARCH_FAIL_LIMITCOUNT		= 3;
	public const int RESEARCH_FAIL_ALREADY			= 5;
	public const int RESEARCH_FAIL_MAXLEVEL			= 6;

	public int ResearchResCode;
	public int KingdomSettleMaxCount;					// 왕국에서 영지 건설 가능 수
}

public class ImmediateResearchCBData : CommonCBData
{
	public const int RESEARCH_SUCCESS				= 0;
	public const int RESEARCH_FAIL_DIACOUNT			= 1;
	public const int RESEARCH_FAIL_INVALIDTARGET	= 2;

	public int ResearchResCode;
}

public class CancelTechResearchCBData : CommonCBData
{
	public const int CANCEL_SUCCESS					= 0;
	public const int CANCEL_FAIL_INVALIDTARGET		= 1;

	public int CancelResCode;
}

public class DowngradeTechCBData : CommonCBData
{
	public const int DOWN_SUCCESS					= 0;
	public const int DOWN_FAIL_INVALIDTARGET		= 1;

	public int DowngradeResCode;
}

public class ReduceResearchCBData : CommonCBData
{
	public const int REDUCE_SUCCESS					= 0;
	public const int REDUCE_FAIL_DIACOUNT			= 1;
	public const int REDUCE_FAIL_INVALIDTARGET		= 2;

	public int ReduceResCode;
}

public class StartArmUnitDrillCBData : CommonCBData
{
	/// <summary>
	/// The numbering skips 4. INVALIDSHRINE is 6 here, but 3 in ImmediateDrillCBData and
	/// ReduceDrillCBData, and 2 in DeleteArmUnitCBData and CancelArmUnitDrillCBData.
	/// </summary>
	public const int DRILL_SUCCESS				= 0;
	public const int DRILL_FAIL_RESCOUNT		= 1;
	public const int DRILL_FAIL_CONDITION		= 2;
	public const int DRILL_FAIL_LIMITCOUNT		= 3;
	public const int DRILL_FAIL_ALREADY			= 5;
	public const int DRILL_FAIL_INVALIDSHRINE	= 6;


	public int DrillResCode;
}

public class DeleteArmUnitCBData : CommonCBData
{
	public const int DELETE_SUCCESS				= 0;
	public const int DELETE_FAIL_UNITCOUNT		= 1;
	public const int DELETE_FAIL_INVALIDSHRINE	= 2;


	public int DeleteResCode;
}

public class ImmediateDrillCBData : CommonCBData
{
	public const int DRILL_SUCCESS				= 0;
	public const int DRILL_FAIL_DIACOUNT		= 1;
	public const int DRILL_FAIL_INVALIDTARGET	= 2;
	public const int DRILL_FAIL_INVALIDSHRINE	= 3;

	public int DrillResCode;
}

public class CancelArmUnitDrillCBData : CommonCBData
{
	public const int CANCEL_SUCCESS					= 0;
	public const int CANCEL_FAIL_INVALIDTARGET		= 1;
	public const int CANCEL_FAIL_INVALIDSHRINE		= 2;

	public int CancelResCode;
}

public class ReduceDrillCBData : CommonCBData
{
	public const int REDUCE_SUCCESS				= 0;
	public const int REDUCE_FAIL_DIACOUNT		= 1;
	public const int REDUCE_FAIL_INVALIDTARGET	= 2;
	public const int REDUCE_FAIL_INVALIDSHRINE	= 3;

	public int ReduceResCode;
}

public class StartArmUnitHealingCBData : CommonCBData
{
	/// <summary>
	/// Unlike the drill classes, the numbering here is contiguous: 0–3 with no gap.
	/// </summary>
	public const int HEAL_SUCCESS					= 0;
	public const int HEAL_FAIL_RESCOUNT				= 1;
	public const int HEAL_FAIL_INVALIDCOUNT			= 2;
	public const int HEAL_FAIL_INVALIDSHRINE		= 3;


	public int HealingResCode;
	public long HealingCount;
}

public class TerritoryLandInfoCBData : CommonCBData
{
}

public class TerritoryTechInfoCBData : CommonCBData
{
}

public class TerritoryArmUnitInfoCBData : CommonCBData
{
}

public class TerritoryHeroListCBData : CommonCBData
{
}

public class TerritoryDispatchListCBData : CommonCBData
{
}

public class TerritoryHeroListAllCBData : CommonCBData
{
}

public class TempleHeroListCBData : CommonCBData
{
}

public class UpdateTempleHeroListCBData : CommonCBData
{
	public const int UPDATE_SUCCESS				= 0;
	public const int UPDATE_FAIL_DIACOUNT		= 1;
	public const int UPDATE_FAIL_INVALIDSHRINE	= 2;
	public const int UPDATE_FAIL_FREECOUNT		= 3;

	/// <summary>
	/// The update outcome is stored apart from UpdateType, which the same response also carries.
	/// </summary>
	public int UpdateListResCode;

	public GLEnum.TempleUpdateType UpdateType;
}

public class HireTempleHeroCBData : CommonCBData
{
	public const int HIRE_SUCCESS				= 0;
	public const int HIRE_FAIL_INVALIDHERO		= 1;
	public const int HIRE_FAIL_EXCEEDCOUNT		= 2;
	public const int HIRE_FAIL_ALREADYHIRED		= 3;
	public const int HIRE_FAIL_INVALIDSHRINE	= 4;

	public int HireResCode;
	public long HiredLogID;
}

public class HireLordHeroCBData : CommonCBData
{
	public const int HIRELORD_SUCCESS			= 0;
	public const int HIRELORD_FAIL_TIME			= 1;
	public const int HIRELORD_FAIL_ALREADYLORD	= 2;
	public const int HIRELORD_FAIL_INVALIDHERO	= 3;

	public int HireLordResCode;
}

public class DeleteTerritoryHeroCBData : CommonCBData
{
	public const int DELETE_SUCCESS				= 0;
	public const int DELETE_FAIL_LORDHERO		= 1;
	public const int DELETE_FAIL_DEFAULTHERO	= 2;
	public const int DELETE_FAIL_INVALIDHERO	= 3;
	public const int DELETE_FAIL_LOCKHERO		= 4;

	public int DeleteResCode;
}

public class UnionTerritoryHeroCBData : CommonCBData
{
	public const int UNION_SUCCESS			= 0;
	public const int UNION_FAIL_LORDHERO	= 1;
	public const int UNION_FAIL_DEFAULTHERO	= 2;
	public const int UNION_FAIL_INVALIDHERO	= 3;
	public const int UNION_FAIL_LOCKHERO	= 4;

	public int UnionResCode;
}

public class ChangeLordHeroGreetingCBData : CommonCBData
{
	public const int CHANGE_SUCCESS				= 0;
	public const int CHANGE_FAIL_INVALID		= 1;
	public const int CHANGE_FAIL_INVALIDINPUT	= 2;

	public int ChangeResCode;
}

public class RewardHeroGradeCollectCBData : CommonCBData
{
	public const int RECEIVE_SUCCESS			= 0;
	public const int RECEIVE_FAIL_INCOMPLETE	= 1;
	public const int RECEIVE_FAIL_ALREADY		= 2;

	public int ReceiveResCode;
}

public class ChangeTempleHeroCBData : CommonCBData
{
	public const int CHANGE_SUCCESS				= 0;
	public const int CHANGE_FAIL_DIACOUNT		= 1;
	public const int CHANGE_FAIL_INVALIDSHRINE	= 2;
	public const int CHANGE_FAIL_INVALIDHERO	= 3;

	public int ChangeResCode;
}

public class HeroAttributeTransInfoCBData : CommonCBData
{
	/// <summary>
	/// Codes 0–7 have the same names and values as in HeroAttributeTransmissionCBData. Value 8 is
	/// TRANS_FAIL_ALREADY here but TRANS_FAIL_INVALIDPROPERTY there, and 9 exists only in this
	/// class.
	/// </summary>
	public const int TRANS_SUCCESS				= 0;
	public const int TRANS_FAIL_LORD			= 1;
	public const int TRANS_FAIL_TERRITORY		= 2;
	public const int TRANS_FAIL_INVALIDHERO		= 3;
	public const int TRANS_FAIL_LOCKHERO		= 4;
	public const int TRANS_FAIL_NOTUNIQUE		= 5;
	public const int TRANS_FAIL_INVALIDSLOT		= 6;
	public const int TRANS_FAIL_SKILLTRANSTYPE	= 7;
	public const int TRANS_FAIL_ALREADY			= 8;
	public const int TRANS_FAIL_DIACOUNT		= 9;

	public int InfoResCode;
	public int TargetSlotID;
	public int TransSlotID;
}

public class HeroAttributeTransmissionCBData : CommonCBData
{
	public const int TRANS_SUCCESS				= 0;
	public const int TRANS_FAIL_LORD			= 1;
	public const int TRANS_FAIL_TERRITORY		= 2;
	public const int TRANS_FAIL_INVALIDHERO		= 3;
	public const int TRANS_FAIL_LOCKHERO		= 4;
	public const int TRANS_FAIL_NOTUNIQUE		= 5;
	public const int TRANS_FAIL_INVALIDSLOT		= 6;
	public const int TRANS_FAIL_SKILLTRANSTYPE	= 7;
	public const int TRANS_FAIL_INVALIDPROPERTY	= 8;

	public int TransResCode;
}

public class DeployHeroArmUnitListCBData : CommonCBData
{
	public const int DEPLOY_SUCCESS				= 0;
	public const int DEPLOY_FAIL_UNITCOUNT		= 1;
	public const int DEPLOY_FAIL_INVALIDHERO	= 2;
	public const int DEPLOY_FAIL_CORPSNOTCOMMANDERHERO	= 3;

	public int DeployResCode;
}

public class HeroStatResetCBData : CommonCBData
{
	public const int RESET_SUCCESS				= 0;
	public const int RESET_FAIL_INVALIDHERO		= 1;
	public const int RESET_FAIL_DIACOUNT		= 2;

	public int StatResetResCode;
}

public class HeroSkillTransmissionCBData : CommonCBData
{
	/// <summary>
	/// Success has three values, 0 to 2, and failures start at 11. A test of TransResCode &lt;=
	/// TRANS_SUCCESS_BAD therefore detects any success, while comparing only with 0 would treat
	/// GOOD and BAD results as failures.
	/// </summary>
	public const int TRANS_SUCCESS_GREATE			= 0;
	public const int TRANS_SUCCESS_GOOD				= 1;
	public const int TRANS_SUCCESS_BAD				= 2;
	public const int TRANS_FAIL_LORDHERO			= 11;
	public const int TRANS_FAIL_INVALIDHERO			= 12;
	public const int TRANS_FAIL_DEFAULTHERO			= 13;
	public const int TRANS_FAIL_LOCKHERO			= 14;
	public const int TRANS_FAIL_INVALIDSLOT			= 15;
	public const int TRANS_FAIL_INVALIDSKILL		= 16;
	public const int TRANS_FAIL_LACKPAYMENT			= 17;

	public int TransResCode;

	public GLEnum.SkillTransPayType PayType;
}

public class ReleaseHeroArmUnitCBData : CommonCBData
{
	public const int RELEASE_SUCCESS				= 0;
	public const int RELEASE_FAIL_INVALIDHERO		= 1;

	public int ReleaseResCode;
}

public class HeroDrillCBData : CommonCBData
{
	/// <summary>
	/// These failure constants omit the FAIL_ part of the name, but like the others every nonzero
	/// value is a failure.
	/// </summary>
	public const int HERODRILL_SUCCESS				= 0;
	public const int HERODRILL_ALREADYLORD			= 1;
	public const int HERODRILL_INVALIDHERO			= 2;
	public const int HERODRILL_RESCOUNT				= 3;
	public const int HERODRILL_CARDCOUNT			= 4;
	public const int HERODRILL_MAXLEVEL				= 5;

	public int DrillResCode;
}

public class DeleteHeroSkillNotifyCBData : CommonCBData
{
}

public class HeroLockCBData : CommonCBData
{
	public const int HEROLOCK_SUCCESS				= 0;
	public const int HEROLOCK_INVALIDHERO			= 1;

	public int LockResCode;
}

public class StartHeroHealingCBData : CommonCBData
{
	/// <summary>
	/// HEALING_FAIL_LACKDIA is 2 here, while the similarly named HEALING_FAIL_DIACOUNT in
	/// ImmediateHealingCBData is 1.
	/// </summary>
	public const int HEALING_SUCCESS				= 0;
	public const int HEALING_FAIL_LIMITCOUNT		= 1;
	public const int HEALING_FAIL_LACKDIA			= 2;
	public const int HEALING_FAIL_INVALIDHERO		= 3;

	public int HealingResCode;
}

public class ImmediateHealingCBData : CommonCBData
{
	public const int HEALING_SUCCESS				= 0;
	public const int HEALING_FAIL_DIACOUNT			= 1;
	public const int HEALING_FAIL_INVALIDTARGET		= 2;
	public const int HEALING_FAIL_INVALIDSHRINE		= 3;

	public int HealingResCode;
}

public class TerritoryHealingListCBData : CommonCBData
{
}

public class TerritoryNeighborListCBData : CommonCBData
{
}

public class TerritoryTradeListCBData : CommonCBData
{
}

public class RequestTradeCBData : CommonCBData
{
	/// <summary>
	/// Codes 0–3 have the same meanings and values in ReceiveTradeCBData, CancelTradeCBData (with
	/// the CANCEL_ prefix) and QuickSaleTradeCBData. Value 4 differs: GOODSCOUNT here, INVALIDTIME
	/// in QuickSaleTradeCBData.
	/// </summary>
	public const int TRADE_SUCCESS				= 0;
	public const int TRADE_FAIL_INVALIDTARGET	= 1;
	public const int TRADE_FAIL_INVALIDKINGDOM	= 2;
	public const int TRADE_FAIL_ALREADY			= 3;
	public const int TRADE_FAIL_GOODSCOUNT		= 4;

	public int TradeResCode;
	public int TradePreferPoint;	// 무역 선호도
}

public class ReceiveTradeCBData : CommonCBData
{
	public const int TRADE_SUCCESS				= 0;
	public const int TRADE_FAIL_INVALIDTARGET	= 1;
	public const int TRADE_FAIL_INVALIDKINGDOM	= 2;
	public const int TRADE_FAIL_ALREADY			= 3;

	public int TradeResCode;
	/// <summary>
	/// This is a double, unlike the long CollectGoldCount in CollectTradeGoldCountCBData, so
	/// casting it to long drops any fractional part.
	/// </summary>
	public double TradeGoldCount;	// 무역금
	public int TradePreferPoint;	// 무역 선호도
}

public class ImmediateTradeCBData : CommonCBData
{
	/// <summary>
	/// Here value 1 is TRADE_FAIL_DIACOUNT, while in the other trade classes value 1 is
	/// TRADE_FAIL_INVALIDTARGET.
	/// </summary>
	public const int TRADE_SUCCESS				= 0;
	public const int TRADE_FAIL_DIACOUNT		= 1;
	public const int TRADE_FAIL_INVALIDTARGET	= 2;

	public int TradeResCode;
}

public class CancelTradeCBData : CommonCBData
{
	public const int CANCEL_SUCCESS				= 0;
	public const int CANCEL_FAIL_INVALIDTARGET	= 1;
	public const int CANCEL_FAIL_INVALIDKINGDOM	= 2;
	public const int CANCEL_FAIL_ALREADY		= 3;

	public int CancelResCode;
	public int TradePreferPoint;	// 무역 선호도
}

public class QuickSaleTradeCBData : CommonCBData
{
	public const int TRADE_SUCCESS				= 0;
	public const int TRADE_FAIL_INVALIDTARGET	= 1;
	public const int TRADE_FAIL_INVALIDKINGDOM	= 2;
	public const int TRADE_FAIL_ALREADY			= 3;
	public const int TRADE_FAIL_INVALIDTIME		= 4;

	public int TradeResCode;
	public double TradeGoldCount;	// 무역금
	public int TradePreferPoint;	// 무역 선호도
}

public class TradePromotionListCBData : CommonCBData
{
	/// <summary>
	/// With the total count below, the page count is the ceiling of TradePromotionCount divided by
	/// this value. For example, 25 items at 10 per page gives 3 pages; a value of 0 cannot be used
	/// as a divisor.
	/// </summary>
	public int CountPerPage;	// 1페이지당 리스트 수
	public long TradePromotionCount;	// 무역 홍보 갯수
}

public class CollectTradeGoldCountCBData : CommonCBData
{
	/// <summary>
	/// Value 1 reports a missing building and value 2 an invalid gold amount. CollectGoldCount is
	/// the only field here that holds an amount.
	/// </summary>
	public const int COLLECT_SUCCESS				= 0;
	public const int COLLECT_FAIL_NOBUILDING		= 1;
	public const int COLLECT_FAIL_INVALIDGOLD		= 2;

	public int CollectResCode;
	public long CollectGoldCount;
}

public class TerrTradeStatusListCBData : CommonCBData
{
}

public class TerrAllTradeCBData : CommonCBData
{
	/// <summary>
	/// ALLTRADE_FAIL_LACKDIA is 3 here, while the other classes in this file that report a diamond
	/// shortfall use 1 or 2.
	/// </summary>
	public const int ALLTRADE_SUCCESS				= 0;
	public const int ALLTRADE_FAIL_INVALIDTARGET	= 1;
	public const int ALLTRADE_FAIL_RESEARCH			= 2;
	public const int ALLTRADE_FAIL_LACKDIA			= 3;

	public int AllTradeResCode;
}

public class TerritoryItemUsingListCBData : CommonCBData
{
}

public class HeroItemTransferCBData : CommonCBData
{
	/// <summary>
	/// Codes run from 0 to 6 with no gaps. INVALIDITEMCNT is 5 here but 3 in HeroItemDeleteCBData.
	/// </summary>
	public const int TRANSFER_SUCESS				= 0;
	public const int TRANSFER_FAIL_LORD				= 1;
	public const int TRANSFER_FAIL_INVALIDHERO		= 2;
	public const int TRANSFER_FAIL_INVALIDSLOT		= 3;
	public const int TRANSFER_FAIL_INVALIDSTORAGE	= 4;
	public const int TRANSFER_FAIL_INVALIDITEMCNT	= 5;
	public const int TRANSFER_FAIL_INVALIDTARGET	= 6;

	public int TransResCode;
}

public class HeroItemDeleteCBData : CommonCBData
{
	public const int DELETE_SUCESS					= 0;
	public const int DELETE_FAIL_LORD				= 1;
	public const int DELETE_FAIL_INVALIDHERO		= 2;
	public const int DELETE_FAIL_INVALIDITEMCNT		= 3;

	public int DeleteResCode;
}
