/*
 * Stores the game client's per-device settings, flags and small saved objects under fixed key
 * names, through the private CPlayerPrefs wrapper, which caches Unity PlayerPrefs values in static
 * per-type dictionaries. Each public property or method maps to one key constant, sometimes
 * formatted with an enum name, channel or user ID to give a per-item key, and turns bools and
 * enums into ints for storage. Larger objects such as arm presets, purchase data, receipts, the
 * chat block list and recent addresses pass through the private Serializer, which holds them as
 * Base64 text of BinaryFormatter output. Dates are kept as strings made by TimeMgr and are
 * compared against server time. Unregister erases every key except the bundle versions, which it
 * backs up first and writes back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Linq;

using UnityEngine;

/// <summary>
/// The CPlayerPrefs cache is static, so every ConfigData instance reads and writes the same stored
/// values. Only m_Close_Notice_Popup and m_LastMilitaryMovementType belong to one instance and are
/// never saved.
/// </summary>
public class ConfigData
{
    /// <summary>
    /// Sets the two in-memory fields. They start from these values on each new instance and are not
    /// loaded from storage.
    /// </summary>
    public ConfigData()
    {
        m_Close_Notice_Popup = false;
        m_LastMilitaryMovementType = GLEnum.MilitaryMovementType.AllMove;
    }

	/// <summary>
	/// Returned by CodeDataVersion when nothing is stored. ShowEventPopup and SetEventLastCode also
	/// use it as their default.
	/// </summary>
	public const int CODEDATA_VERSION_NONE = -1;
	/// <summary>
	/// Default for every server ID key and for LoginServer when no value is stored.
	/// </summary>
	public const int SERVER_ID_NONE = -1;

    /// <summary>
    /// These strings are the actual PlayerPrefs key names. Changing one leaves data already saved
    /// under the old name unreachable. Constants that contain {0} or {1} are templates filled in by
    /// string.Format.
    /// </summary>
    const string SHOW_PROVISION_KEY = "ShowProvision";
	const string SHOW_MOVIE_KEY = "ShowMovie";
	const string NEW_VERSION_CHECK_DATE_KEY = "NewVersionCheckDate";
	const string NEW_VERSION_CHECK_VER_KEY = "NewVersionCheckVer";
	const string CODEDATA_VERSION_KEY = "CodeDataVersion";
	/// <summary>
	/// Filled with the bundle type's enum member name, so each bundle type gets its own version
	/// key.
	/// </summary>
	const string BUNDLE_VERSION_KEY = "BundleVersion_{0}";
	const string SERVER_ID_KEY = "LoginServerID";
	const string SERVER_LASTID_KEY = "LastServerID";
	const string SERVER_SAVEID_KEY = "SaveServerID";
	const string LANGUAGE_CODE_KEY = "LanguageCode";
	const string LANGUAGE_SAVECODE_KEY = "SaveLanguageCode";
	const string LANGUAGE_VER = "LanguageVer";
	const string LOGIN_TYPE_KEY = "LoginType";
	const string LOGIN_SERVER_KEY = "LoginServer";
	const string LOGIN_ID_KEY = "LoginID";
	const string LOGIN_PW_KEY = "LoginPW";
	const string DEVICE_TOKEN_KEY = "DeviceToken";
	const string LAST_LOGIN_TYPE_KEY = "LastLoginType";
	const string LAST_LOGIN_SERVER_KEY = "LastLoginServer";
	const string BGMON_PREF_KEY = "BGMOn";
	const string EFMON_PREF_KEY = "EFMOn";
	const string VIBRATE_PREF_KEY = "VibrateOn";
    const string CHAT_COMMONON_PREF_KEY = "ChatCommonOn";
    const string CHAT_KINGDOMON_PREF_KEY = "ChatKingdomOn";
    const string CHAT_GUILDON_PREF_KEY = "ChatGuildOn";
    const string CHAT_COUNTRYON_PREF_KEY = "ChatCountryOn";
    /// <summary>
    /// Filled with the caller's channel string, so each chat channel keeps its own last message ID.
    /// </summary>
    const string CHAT_LASTID_KEY	= "Chat_{0}";
    const string CHAT_NEW_FLAGID_KEY = "ChatNewFlag_{0}";
    const string FRAME_PREF_KEY = "FrameRate";
	const string NOTIFY_ALARM_PREF_KEY = "NotifyAlarmOn";
	const string NOTIFY_SOUND_PREF_KEY = "NotifySoundOn";
	const string NOTIFY_VIBRATE_PREF_KEY = "NotifyVibrateOn";
	const string TOUCH_EFFECT_PREF_KEY = "TouchEffectOn";
	const string VOICE_EFFECT_PREF_KEY = "VoiceEffectOn";
	const string SCENE_EFFECT_PREF_KEY = "SceneEffectOn";
	const string HEROINDEX_PREF_KEY = "HiredHeroIndex";
	const string NOTICE_LAST_ID_KEY = "LastNoticeID";
	const string NOTICE_CLOSE_DATE = "NoticeDisplayDate";

	/// <summary>
	/// Memory only. Once SetCloseNoticeDate sets it, IsDisplayNotice returns false for the rest of
	/// this instance's life, whatever is stored.
	/// </summary>
	bool m_Close_Notice_Popup;
	
    const string DEVICE_UUID_KEY = "UUID";

	/// <summary>
	/// Both notify keys are filled with the CompleteType member name, which pairs a notify number
	/// and an end time per completion type.
	/// </summary>
	const string NOTIFY_NO_KEY = "NotifyNo_{0}";
	const string NOTIFY_TIME_KEY = "NotifyTime_{0}";

	const string SHOP_ITEM_HASH_KEY = "ShopItemHash_{0}";
	const string SHOP_ITEM_CHANGE_KEY = "ShopItemChange_{0}";

	const string LAST_REQ_FAMILY_TIME_KEY = "LastReqFamilyTime";

	const string SHOW_AD_REWARD_KEY = "ADRewardShowFlag";

	const string LAST_MAIN_QUEST_CHAPTER = "LastMainQuestChapter";
	/// <summary>
	/// There is no separator, so the sort type name is appended directly to "SortOrder".
	/// </summary>
	const string SORT_ORDER_KEY = "SortOrder{0}";
	/// <summary>
	/// The last selected military movement tab. It is kept only in memory and reset by the
	/// constructor and by RestoreDefaultValue.
	/// </summary>
	GLEnum.MilitaryMovementType m_LastMilitaryMovementType;

	const string PURCHASE_KEY = "Purchase";

	const string PURCHASE_DATA_KEY = "PurchaseData";

	const string PURCHASE_RECEIPT_DATA_KEY = "PurchaseReceiptData";
	
	const string CHAT_BLACK_LIST_KEY = "ChatBlackList";

	const string MENU_ORDER_KEY = "MenuOrder{0}";

	const string IAP_PAYLOAD_KEY = "PayLoadKey";

	const string ARM_PRESET_KEY = "ArmPreset";

	const string RECENT_ADDR_KEY = "RecentAddr";

	const string EVENT_CODE_KEY = "EventLastCode";

	const string LAST_CRACK_DATE = "LastCrackDate";

	const string CUR_MAIN_QUEST_CHAPTER = "CurMainQuestCapter";

	const string COFFEE_LAST_CHECK_KEY = "CoffeeCheckDate";

	const string ALL_EXPLORE_COMMANDER = "AllExploreCommander";
	
	const string HERO_LIST_ALLTERRITORY = "HeroListAllTerritory";
	const string HERO_LIST_PRIORITY_TERR = "HeroListPriorityTerrOrder";

	const string NEXT_QUEST_CHECK = "QuestNextCheckDate";

	const string QUEST_STATE_DATA = "QuestData{0}";

	const string ACCESS_PERMISTION = "AppAccessPermission";

	/// <summary>
	/// Filled with the current user ID and then the type string, so social values are kept
	/// separately for each user on the device.
	/// </summary>
	const string SOCIAL_DATA = "Social_{0}_{1}";

	const string RES_BUNDLE_TYPE = "ResBundleType";
	
	/// <summary>
	/// Returns true when the stored policy version differs from curVersion. For example, stored 3
	/// and curVersion 4 gives true. When nothing is stored, the default 0 is used, so a curVersion
	/// of 0 reads as already accepted.
	/// </summary>
	public bool ShowProvision(int curVersion)
	{
		return curVersion == ConfigData.CPlayerPrefs.GetInt(SHOW_PROVISION_KEY, 0) ? false : true;
    }

    /// <summary>
    /// Recording curVersion here makes ShowProvision(curVersion) return false until a different
    /// version is passed.
    /// </summary>
    public void SetPolicyVersion(int curVersion)
    {
        ConfigData.CPlayerPrefs.SetInt(SHOW_PROVISION_KEY, curVersion);
    }

    public bool ShowMovie
    {
        get
        {
            // With no value stored, this defaults to on.
            return ConfigData.CPlayerPrefs.GetInt(SHOW_MOVIE_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(SHOW_MOVIE_KEY, value ? GL.INT_TRUE : GL.INT_FALSE);
        }
    }

    /// <summary>
    /// Returns true at once if ver differs from the saved version, which is empty when unset.
    /// Otherwise it returns true once ClientVerCheckInterval days have passed since the saved check
    /// date. For example, a check saved on day 1 at 10:00 with an interval of 3 returns true from
    /// day 4 at 10:00 server time.
    /// </summary>
    public bool IsNewVerCheck(string ver)
    {
        string savedVer = ConfigData.CPlayerPrefs.GetString(NEW_VERSION_CHECK_VER_KEY, string.Empty);
        if (savedVer != ver)
            return true;
        DateTime date = GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(NEW_VERSION_CHECK_DATE_KEY, "0000-00-00 00:00:00"));
        date = date.AddDays(DM.Inst.ManageData.ClientVerCheckInterval);

        // A difference of zero or less means the due time has been reached or passed.
        return (date - GL.Inst.TimeMgr.ServerTime).TotalSeconds <= 0 ? true : false;
    }
    /// <summary>
    /// Writes both the current server time and ver. IsNewVerCheck reads the two together, so they
    /// must be saved as a pair.
    /// </summary>
    public void SetNewVerCheck(string ver)
    {
        ConfigData.CPlayerPrefs.SetString(NEW_VERSION_CHECK_DATE_KEY, GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime));
        ConfigData.CPlayerPrefs.SetString(NEW_VERSION_CHECK_VER_KEY, ver);
    }
    public int CodeDataVersion
    {
        get
        {
			// This same key is read directly by ShowEventPopup and SetEventLastCode, and those
			// reads share this cached value.
			return ConfigData.CPlayerPrefs.GetInt(CODEDATA_VERSION_KEY, CODEDATA_VERSION_NONE);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(CODEDATA_VERSION_KEY, value);
        }
    }
    /// <summary>
    /// ServerID also chooses the key that LoadRecentAddrData and SaveRecentAddrData use.
    /// </summary>
    public int ServerID
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(SERVER_ID_KEY, SERVER_ID_NONE);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(SERVER_ID_KEY, value);
        }
    }
    public int LastServerID
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(SERVER_LASTID_KEY, SERVER_ID_NONE);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(SERVER_LASTID_KEY, value);
        }
    }
    public int SavedServerID
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(SERVER_SAVEID_KEY, SERVER_ID_NONE);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(SERVER_SAVEID_KEY, value);
        }
    }

    public SystemLanguage LanguageCode
    {
        get
        {
            // The SystemLanguage value is stored as its int. SystemLanguage.Unknown is the result
            // when nothing is stored.
            return (SystemLanguage)ConfigData.CPlayerPrefs.GetInt(LANGUAGE_CODE_KEY, (int)SystemLanguage.Unknown);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(LANGUAGE_CODE_KEY, (int)value);
        }
    }

    public SystemLanguage SavedLanguageCode
    {
        get
        {
            return (SystemLanguage)ConfigData.CPlayerPrefs.GetInt(LANGUAGE_SAVECODE_KEY, (int)SystemLanguage.Unknown);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(LANGUAGE_SAVECODE_KEY, (int)value);
        }
    }

    public int LanguageVer
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(LANGUAGE_VER, 0);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(LANGUAGE_VER, value);
        }
    }

	/// <summary>
	/// The getter adjusts the stored value, but the setter stores it unchanged, so what the getter
	/// returns can differ from what was stored.
	/// </summary>
	public GLEnum.LoginType LoginType
    {
        get
        {
			GLEnum.LoginType loginType = (GLEnum.LoginType)ConfigData.CPlayerPrefs.GetInt(LOGIN_TYPE_KEY, (int)GLEnum.LoginType.None);
			// A stored KakaoID login is reported as None when the build is not a Kakao build. The
			// Facebook gameroom check below then overrides any stored type.
			if (!GL.Inst.IsKakao && loginType == GLEnum.LoginType.KakaoID)
				return GLEnum.LoginType.None;
			// Gameroom Check : 게임룸에서는 SNS방식 중 FB 밖에 없음
			if (GL.Inst.IsFBGameroom)
				return GLEnum.LoginType.FacebookID;

			return loginType;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(LOGIN_TYPE_KEY, (int)value);
        }
    }

	public int LoginServer
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(LOGIN_SERVER_KEY, SERVER_ID_NONE);
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(LOGIN_SERVER_KEY, value); 
        }
    }

	/// <summary>
	/// Unlike LoginType, this value is returned exactly as stored, with no adjustment.
	/// </summary>
	public GLEnum.LoginType LastLoginType
    {
        get
        {
			return (GLEnum.LoginType)ConfigData.CPlayerPrefs.GetInt(LAST_LOGIN_TYPE_KEY, (int)(GLEnum.LoginType.None));
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(LAST_LOGIN_TYPE_KEY, (int)value);
        }
    }

    public string LoginID
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetString(LOGIN_ID_KEY, string.Empty);
        }
        set
        {
			ConfigData.CPlayerPrefs.SetString(LOGIN_ID_KEY, value); 
        }
    }

	public string LoginPW
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetString(LOGIN_PW_KEY, string.Empty);
        }
        set
        {
			ConfigData.CPlayerPrefs.SetString(LOGIN_PW_KEY, value); 
        }
    }

	public string DeviceToken
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetString(DEVICE_TOKEN_KEY, string.Empty);
        }
        set
        {
			ConfigData.CPlayerPrefs.SetString(DEVICE_TOKEN_KEY, value); 
        }
    }

	public bool BGMOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(BGMON_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(BGMON_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool EFMOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(EFMON_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(EFMON_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool VibrateOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(VIBRATE_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(VIBRATE_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

    /// <summary>
    /// Checks the channels in a fixed order, Common, Kingdom, Guild, then Country, and returns the
    /// first that is on. None comes back only when all four are off. Because each flag defaults to
    /// on, empty storage gives Common.
    /// </summary>
    public GLEnum.ChattingMessageType ChatCurrentType
    {
        get
        {
            if( ChatCommonOn == true)
            {
                return GLEnum.ChattingMessageType.Common;
            }
            else if( ChatKingdomOn == true)
            {
                return GLEnum.ChattingMessageType.Kingdom;
            }
            else if( ChatGuildOn == true)
            {
                return GLEnum.ChattingMessageType.Guild;
            }
            else if( ChatCountryOn == true)
            {
                return GLEnum.ChattingMessageType.Country;
            }

            return GLEnum.ChattingMessageType.None;
        }
    }


    public bool ChatCommonOn
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(CHAT_COMMONON_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(CHAT_COMMONON_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }


    public bool ChatKingdomOn
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(CHAT_KINGDOMON_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(CHAT_KINGDOMON_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

    public bool ChatGuildOn
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(CHAT_GUILDON_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(CHAT_GUILDON_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

    public bool ChatCountryOn
    {
        get
        {
            return ConfigData.CPlayerPrefs.GetInt(CHAT_COUNTRYON_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(CHAT_COUNTRYON_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool NotifyAlarmOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(NOTIFY_ALARM_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(NOTIFY_ALARM_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool NotifySoundOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(NOTIFY_SOUND_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(NOTIFY_SOUND_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool NotifyVibrateOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(NOTIFY_VIBRATE_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(NOTIFY_VIBRATE_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

    public int FrameRate
    {
        get
        {
            // 60 is used when nothing is stored. RestoreDefaultValue writes the same value.
            return ConfigData.CPlayerPrefs.GetInt(FRAME_PREF_KEY, 60);
        }
        set
        {
            ConfigData.CPlayerPrefs.SetInt(FRAME_PREF_KEY, value);
        }
    }

	public bool TouchEffectOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(TOUCH_EFFECT_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(TOUCH_EFFECT_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool VoiceEffectOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(VOICE_EFFECT_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(VOICE_EFFECT_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool SceneEffectOn
    {
        get
        {
			return ConfigData.CPlayerPrefs.GetInt(SCENE_EFFECT_PREF_KEY, GL.INT_TRUE) == GL.INT_TRUE;
        }
        set
        {
			ConfigData.CPlayerPrefs.SetInt(SCENE_EFFECT_PREF_KEY, value ? GL.INT_TRUE : GL.INT_FALSE); 
        }
    }

	public bool AppAccessPermision
	{
		get{
			// Unlike most toggles here, this defaults to off when nothing is stored.
			return ConfigData.CPlayerPrefs.GetInt(ACCESS_PERMISTION, GL.INT_FALSE) == GL.INT_TRUE;
		}
		set{
			ConfigData.CPlayerPrefs.SetInt(ACCESS_PERMISTION, value ? GL.INT_TRUE : GL.INT_FALSE);
		}
	}

	public DateTime LastReqFamilyTime
    {
        get
        {
			// Stored as a TimeMgr date string. IsNewFamily compares this value with a newer
			// request time.
			return GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(LAST_REQ_FAMILY_TIME_KEY, "0000-00-00 00:00:00"));
        }
        set
        {
			ConfigData.CPlayerPrefs.SetString(LAST_REQ_FAMILY_TIME_KEY, GL.Inst.TimeMgr.DateTimeString(value)); 
        }
    }

	/// <summary>
	/// Reading this property changes storage. Each get adds one to the stored counter, saves it and
	/// returns the new value. On empty storage, "-1" plus one gives 0, then 1, 2 and so on, so
	/// every read, including one in a debugger, uses up an index.
	/// </summary>
	public long HiredHeroIndex
	{
		get
		{
			// long.Parse throws if the stored string is not a whole number.
			long index = long.Parse(ConfigData.CPlayerPrefs.GetString(HEROINDEX_PREF_KEY, "-1")) + 1;
			ConfigData.CPlayerPrefs.SetString(HEROINDEX_PREF_KEY, index.ToString()); 

			GL.Inst.DebugLog("ConfigData::HiredHeroIndex(" + index + ")");
			return index;
		}
	}

	public bool ShowADReward
	{
		get{
			return ConfigData.CPlayerPrefs.GetInt(SHOW_AD_REWARD_KEY, GL.INT_TRUE) == GL.INT_TRUE;
		}
		set{
			ConfigData.CPlayerPrefs.SetInt(SHOW_AD_REWARD_KEY, value ? GL.INT_TRUE : GL.INT_FALSE);
		}
	}

	public GLEnum.ResBundleType ResBundleType
	{
		get{
			// Falls back to the enum member whose value is 0 when nothing is stored.
			return (GLEnum.ResBundleType)ConfigData.CPlayerPrefs.GetInt(RES_BUNDLE_TYPE, 0);
		}
		set{
			ConfigData.CPlayerPrefs.SetInt(RES_BUNDLE_TYPE, (int)value);
		}
	}

	public GLEnum.MilitaryMovementType LastMilitaryMovementTab 
	{
		get{
			// Memory only. The value is lost when a new ConfigData is created.
			return m_LastMilitaryMovementType;
		}
		set{
			m_LastMilitaryMovementType = value;
		}
	}

	// 메인 Quest챕터 업데이트 체크
	public bool ChangeLastMainQuestChapter(int curChapter)            
	{
		// Compares the value first and then always writes curChapter. Calling twice with the same
		// chapter returns true the first time and false the second.
		bool isChage = LastMainQuestChapter != curChapter;
		LastMainQuestChapter = curChapter;       
		return isChage;
	}
	public int LastMainQuestChapter
	{
		get{
			return ConfigData.CPlayerPrefs.GetInt(LAST_MAIN_QUEST_CHAPTER, 0);
		}
		set{
			ConfigData.CPlayerPrefs.SetInt(LAST_MAIN_QUEST_CHAPTER, value);
		}
	}

	/// <summary>
	/// Only compares and never writes. The caller must set CurMainQuestChapter afterwards, unlike
	/// ChangeLastMainQuestChapter, which updates in the same call.
	/// </summary>
	public bool IsCurMainQuestChapterUpdated(int curChap)
	{
		int savedChap = ConfigData.CPlayerPrefs.GetInt(CUR_MAIN_QUEST_CHAPTER, 0);
		return savedChap != curChap;
	}
	public int CurMainQuestChapter
	{
		get{
			return ConfigData.CPlayerPrefs.GetInt(CUR_MAIN_QUEST_CHAPTER, 0);
		}
		set{
			ConfigData.CPlayerPrefs.SetInt(CUR_MAIN_QUEST_CHAPTER, value);
		}
	}

    public bool IsPurchaseData
    {
        get
        {
            // Any stored value above zero counts as having pending purchase data.
            return ConfigData.CPlayerPrefs.GetInt(PURCHASE_KEY, 0) > 0 ? true : false;
        }

        set
        {
            // Clearing the flag also deletes the stored purchase data and receipt keys, so neither
            // can be loaded after the flag is false.
            if (!value)
            {
				RemovePurchaseData();
				RemovePurchaseReceiptData();
			}
			ConfigData.CPlayerPrefs.SetInt(PURCHASE_KEY, value ? GL.INT_TRUE : GL.INT_FALSE);
		}
	}

	public string IAPPayload
	{
		get
		{
			return ConfigData.CPlayerPrefs.GetString(IAP_PAYLOAD_KEY, string.Empty);
		}
		set
		{
			ConfigData.CPlayerPrefs.SetString(IAP_PAYLOAD_KEY, value);
		}
	}

	public bool ShowEventPopup
	{
		get
		{
			// True when the saved event code differs from the current code data version. For
			// example, a version of 12 with no event code gives -1 != 12, which is true. After
			// SetEventLastCode the two are equal, so this is false until the version changes. With
			// neither key stored, both are -1 and the result is false.
			return ConfigData.CPlayerPrefs.GetInt(EVENT_CODE_KEY, CODEDATA_VERSION_NONE) != ConfigData.CPlayerPrefs.GetInt(CODEDATA_VERSION_KEY, CODEDATA_VERSION_NONE);
		}
	}

	public void SetEventLastCode()
	{
		// Copies the current code data version into the event key, which turns ShowEventPopup off
		// for that version.
		ConfigData.CPlayerPrefs.SetInt(EVENT_CODE_KEY, ConfigData.CPlayerPrefs.GetInt(CODEDATA_VERSION_KEY, CODEDATA_VERSION_NONE));
	}

	public void ClearArmPresetData()
	{
		ConfigData.CPlayerPrefs.DeleteKey(ARM_PRESET_KEY);
	}

	/// <summary>
	/// Empty storage returns default(T) from Deserialize without throwing. Any exception, such as
	/// bad binary data or a type that does not match T in the cast, deletes the stored preset and
	/// returns default(T), so the corrupt value is not read again.
	/// </summary>
	public T LoadArmPresetData<T>()
	{
		string saveData = ConfigData.CPlayerPrefs.GetString(ARM_PRESET_KEY, string.Empty);
		try
		{
			return ConfigData.Serializer.Deserialize<T>(saveData);
		}
		catch(Exception)
		{
			ClearArmPresetData();
			return default(T);
		}
	}

	public void SaveArmPresetData<T>(T data)
	{
		string saveData = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
		ConfigData.CPlayerPrefs.SetString(ARM_PRESET_KEY, saveData);
	}

	/// <summary>
	/// Recents Address Save/Load : 서버별로 따로 저장해야 함.
	/// </summary>
	public T LoadRecentAddrData<T>()
	{
		// The key carries the current ServerID. For example, server 5 uses "RecentAddr_5". Saving
		// and loading must happen under the same ServerID to find the data. There is no catch
		// here, so only a bad Base64 string is absorbed inside Deserialize, and other
		// deserialization errors reach the caller.
		string saveData = ConfigData.CPlayerPrefs.GetString(string.Format("{0}_{1}", RECENT_ADDR_KEY, ServerID.ToString()), string.Empty);
		return ConfigData.Serializer.Deserialize<T>(saveData);
	}

	public void SaveRecentAddrData<T>(T data)
	{
		string saveData = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
		ConfigData.CPlayerPrefs.SetString(string.Format("{0}_{1}", RECENT_ADDR_KEY, ServerID.ToString()), saveData);
	}

	public T LoadPurchaseData<T>()
    {
		// A type that is not serializable only logs a warning here, and loading goes on.
		// SavePurchaseData returns without writing in the same case.
		if(!typeof(T).IsSerializable)
		{
			GL.Inst.DebugLogWarning("ConfigData::LoadPurchaseData Error : Not Serializable Type");
		}		

		// The stored string is cleared when IsPurchaseData is set to false, and that case returns
		// default(T).
		string saveData = ConfigData.CPlayerPrefs.GetString(PURCHASE_DATA_KEY, string.Empty);
		return ConfigData.Serializer.Deserialize<T>(saveData);
    }

	public void SavePurchaseData<T>(T data)
    {
		if(!typeof(T).IsSerializable)
		{
			GL.Inst.DebugLogWarning("ConfigData::SavePurchaseData Error : Not Serializable Type");
			return;
		}		

		string saveData = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
		ConfigData.CPlayerPrefs.SetString(PURCHASE_DATA_KEY, saveData);
    }

	public void RemovePurchaseData()
	{
		ConfigData.CPlayerPrefs.DeleteKey(PURCHASE_DATA_KEY);
	}

	public T LoadPurchaseReceiptData<T>()
	{
		// There is no serializable check and no catch. Empty storage gives default(T), and binary
		// errors reach the caller.
		string saveData = ConfigData.CPlayerPrefs.GetString(PURCHASE_RECEIPT_DATA_KEY, string.Empty);
		return ConfigData.Serializer.Deserialize<T>(saveData);
	}

	public void SavePurchaseReceiptData<T>(T data)
	{
		string saveData = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
		ConfigData.CPlayerPrefs.SetString(PURCHASE_RECEIPT_DATA_KEY, saveData);
	}

	public void RemovePurchaseReceiptData()
	{
		ConfigData.CPlayerPrefs.DeleteKey(PURCHASE_RECEIPT_DATA_KEY);
	}

	public T LoadChatBlackListData<T>()
	{
		string saveData = ConfigData.CPlayerPrefs.GetString(CHAT_BLACK_LIST_KEY, string.Empty);
		return ConfigData.Serializer.Deserialize<T>(saveData);
	}

	public void SaveChatBlackListData<T>(T data)
	{
		string saveData = ConfigData.Serializer.ObjectToStringSerialize<T>(data);
		ConfigData.CPlayerPrefs.SetString(CHAT_BLACK_LIST_KEY, saveData);
	}

	public void RemoveChatBlackListData()
	{
		ConfigData.CPlayerPrefs.DeleteKey(CHAT_BLACK_LIST_KEY);
	}

	/// <summary>
	/// Returns false when there is no current notice (NoticeID -1) or when the notice was closed
	/// during this instance's life. Otherwise it returns true for a notice ID that differs from the
	/// saved one, or when no close date is saved. It also returns true once seven days have passed
	/// since the saved close date. For example, a notice closed with delay on the 1st at 09:00
	/// stays hidden until the 8th at 09:00.
	/// </summary>
	public bool IsDisplayNotice()
	{
		if (GL.Inst.NoticeID == -1)
			return false;


		if (m_Close_Notice_Popup)
		{
			return false;
		}
		else
		{
			// The ID is stored as an int and widened to long here. SetCloseNoticeDate casts
			// NoticeID to int when saving.
			long savedNoId = ConfigData.CPlayerPrefs.GetInt(NOTICE_LAST_ID_KEY, -1);
			if (savedNoId != GL.Inst.NoticeID )
				return true;
			
			// The default is null when the key is missing, and SetClearNoticeID writes an empty
			// string. IsNullOrEmpty treats both as no close date saved.
			string savedDate = ConfigData.CPlayerPrefs.GetString(NOTICE_CLOSE_DATE, null);
			if (string.IsNullOrEmpty(savedDate))
				return true;
			
			DateTime date = GL.Inst.TimeMgr.ParseExact(savedDate);
        	date = date.AddDays(7);

         	return (date - GL.Inst.TimeMgr.ServerTime).TotalSeconds > 0 ? false : true;
		}

	}

	/// <summary>
	/// Resets the saved ID to -1 and the date to empty, so the next notice with a real ID is shown.
	/// </summary>
	public void SetClearNoticeID()
	{
		ConfigData.CPlayerPrefs.SetInt(NOTICE_LAST_ID_KEY, -1);
		ConfigData.CPlayerPrefs.SetString(NOTICE_CLOSE_DATE, string.Empty);
	}

	/// <summary>
	/// Always hides the notice for this instance. With isDelay it also saves the notice ID and the
	/// current server time, which keeps that notice hidden for seven days in later sessions too.
	/// </summary>
	public void SetCloseNoticeDate(bool isDelay)
	{
		m_Close_Notice_Popup = true;
		if (isDelay)
		{
			ConfigData.CPlayerPrefs.SetInt(NOTICE_LAST_ID_KEY, (int)GL.Inst.NoticeID);
			ConfigData.CPlayerPrefs.SetString(NOTICE_CLOSE_DATE, GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime));
		}
	}

	public void SetBundleVersion(GLEnum.BundleType bundleType, int version)
    {
        string key = string.Format(BUNDLE_VERSION_KEY, bundleType.ToString());
        ConfigData.CPlayerPrefs.SetInt(key, version);
    }

    /// <summary>
    /// Returns -1 when no version is stored. Unregister relies on -1 to skip bundle types that have
    /// nothing to back up.
    /// </summary>
    public int GetBundleVersion(GLEnum.BundleType bundleType)
    {
        string key = string.Format(BUNDLE_VERSION_KEY, bundleType.ToString());
        return ConfigData.CPlayerPrefs.GetInt(key, -1);
    }

	public string GetDeviceUUID()
	{
		// Returns null until MakeDeviceUUID has stored an ID.
		return ConfigData.CPlayerPrefs.GetString(DEVICE_UUID_KEY, null);
	}

	/// <summary>
	/// Private. Callers set the number through SetNotifyData, which always saves it together with
	/// the end time.
	/// </summary>
	void SetNotifyNo(GLEnum.CompleteType type, int no)
	{
		string key = string.Format(NOTIFY_NO_KEY, type);
		ConfigData.CPlayerPrefs.SetInt(key, no);
	}

	public int GetNotifyNo(GLEnum.CompleteType type)
	{
		string key = string.Format(NOTIFY_NO_KEY, type);
		// Returns 0 when no number is stored for the type.
		return ConfigData.CPlayerPrefs.GetInt(key, 0);
	}

	void SetNotifyTime(GLEnum.CompleteType type, string endTime)
	{
		string key = string.Format(NOTIFY_TIME_KEY, type);
		ConfigData.CPlayerPrefs.SetString(key, endTime);
	}

	public string GetNotifyTime(GLEnum.CompleteType type)
	{
		string key = string.Format(NOTIFY_TIME_KEY, type);
		return ConfigData.CPlayerPrefs.GetString(key, string.Empty);
	}

	/// <summary>
	/// Removes only the end time. The notify number under its own key stays.
	/// </summary>
	public void RemoveNotifyTime(GLEnum.CompleteType type)
	{
		string key = string.Format(NOTIFY_TIME_KEY, type);
		ConfigData.CPlayerPrefs.DeleteKey(key);
	}

	public void SetNotifyData(GLEnum.CompleteType type, int no, string endTime)
	{
		SetNotifyNo(type, no);
		SetNotifyTime(type, endTime);
	}

	/// <summary>
	/// Writes the hash and marks the category as changed only when the hash differs from the saved
	/// one. Passing the same hash again leaves the change flag as it is. Callers clear the flag
	/// with SetShopItemChange(category, false).
	/// </summary>
	public void SetShopItemHash(GLEnum.ShopItemCategory category, string hash)
	{
		string key = string.Format(SHOP_ITEM_HASH_KEY, category);

		string savedHash = GetShopItemHash(category);
		if (savedHash != hash) {
			ConfigData.CPlayerPrefs.SetString (key, hash);
			SetShopItemChange(category, true);
		}
	}

	string GetShopItemHash(GLEnum.ShopItemCategory category)
	{
		string key = string.Format(SHOP_ITEM_HASH_KEY, category);
		return ConfigData.CPlayerPrefs.GetString(key, string.Empty);
	}

	public void SetShopItemChange(GLEnum.ShopItemCategory category, bool isChange)
	{
		string key = string.Format (SHOP_ITEM_CHANGE_KEY, category);
		ConfigData.CPlayerPrefs.SetInt(key, isChange ? GL.INT_TRUE : GL.INT_FALSE);
	}

	public bool GetShopItemChange(GLEnum.ShopItemCategory category)
	{
		string key = string.Format (SHOP_ITEM_CHANGE_KEY, category);
		// The default is the true constant, so a category that has never been saved reads as
		// changed.
		return ConfigData.CPlayerPrefs.GetInt(key, GL.INT_TRUE) > 0;
	}

	/// <summary>
	/// A DateTime.MinValue argument always gives false. Otherwise the result is true only when the
	/// saved LastReqFamilyTime is earlier than the argument, and an equal time gives false.
	/// </summary>
	public bool IsNewFamily(DateTime lastReqFamilyTime)
	{
		if (lastReqFamilyTime == DateTime.MinValue)
			return false;

		if (LastReqFamilyTime < lastReqFamilyTime)
			return true;

		return false;
	}

	public bool IsNewCrackLog(DateTime crackDate)
	{
		// When nothing is saved, the fallback is KingdomCrackStartTime as a string. In that case a
		// crackDate equal to the start time after the string round trip reads as not new. Any
		// difference, earlier or later, returns true.
		if(GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(LAST_CRACK_DATE, GL.Inst.TimeMgr.DateTimeString(DM.Inst.UserInfoData.KingdomCrackStartTime))) != crackDate)
			return true;

		return false;
	}

	public void SetLastCrackDate(DateTime crackDate)
	{
		ConfigData.CPlayerPrefs.SetString(LAST_CRACK_DATE, GL.Inst.TimeMgr.DateTimeString(crackDate));
	}

	/// <summary>
	/// Saves the next time quest data should be reloaded. If server time is at or after the parsed
	/// daily quest time, one day is added. For example, with a parsed time of 05:00 on the current
	/// day, a call at 07:00 saves tomorrow's 05:00, and a call at 03:00 saves today's 05:00.
	/// </summary>
	public void SetNextQuestDate()
	{
		DateTime srvTime = GL.Inst.TimeMgr.ServerTime;
		DateTime setTime = GL.Inst.TimeMgr.ParseExactTime(DM.Inst.ManageData.DailyQuestTime);
		if(DateTime.Compare(srvTime, setTime) >= 0)// 입력시간이 설정시간보다 이후인경우
			setTime = setTime.AddDays(1);

		ConfigData.CPlayerPrefs.SetString(NEXT_QUEST_CHECK, GL.Inst.TimeMgr.DateTimeString(setTime));
	}

	public bool IsReloadQuestData()
	{
		DateTime nextCheckTime = GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(NEXT_QUEST_CHECK, "0000-00-00 00:00:00"));
		DateTime srvTime = GL.Inst.TimeMgr.ServerTime;
		// The comparison is strict, so at exactly the saved time this returns false, and it turns
		// true just after.
		return DateTime.Compare(srvTime, nextCheckTime) > 0;
	}

	public void SetSortOrder(GLEnum.SortOrderType sortType, int order)
	{
		string key = string.Format(SORT_ORDER_KEY, sortType);
		ConfigData.CPlayerPrefs.SetInt(key, order);
	}

	public int GetSortOrder(GLEnum.SortOrderType sortType)
	{
		string key = string.Format(SORT_ORDER_KEY, sortType);
		// Returns -1 when no order is saved for the sort type.
		return ConfigData.CPlayerPrefs.GetInt(key, -1);
	}

	public void SetMenuOrder(GLEnum.GameMenuMngPopupType menuType, string menuInfo)
	{
		string key = string.Format(MENU_ORDER_KEY, menuType);
		// The menuInfo string is stored as given. Its format is decided by the callers.
		ConfigData.CPlayerPrefs.SetString(key, menuInfo);
	}

	public string GetMenuOrder(GLEnum.GameMenuMngPopupType menuType)
	{
		string key = string.Format(MENU_ORDER_KEY, menuType);
		return ConfigData.CPlayerPrefs.GetString(key, string.Empty);
	}

	public void ClearMenuOrder(GLEnum.GameMenuMngPopupType menuType)
	{
		string key = string.Format(MENU_ORDER_KEY, menuType);
		ConfigData.CPlayerPrefs.DeleteKey(key);
	}

	public bool IsCoffeeLastCheckOver()
	{
		// ts.Days counts whole days only, with the rest dropped. With an interval of 1, 23h59m
		// gives 0, which is false, and 24h gives 1, which is true.
		DateTime savedDate = GL.Inst.TimeMgr.ParseExact(ConfigData.CPlayerPrefs.GetString(COFFEE_LAST_CHECK_KEY, "0000-00-00 00:00:00"));
		TimeSpan ts = GL.Inst.TimeMgr.ServerTime- savedDate;
		int checkDate = DM.Inst.ManageData.ShopItemCoffeeInterval;
		return ts.Days >= checkDate;
	}

	public void SetCoffeeLastCheckDate()
	{
		ConfigData.CPlayerPrefs.SetString(COFFEE_LAST_CHECK_KEY, GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime));
	}

	/// <summary>
	/// Main expands to four quest types, and Daily and Weekly each map to one. Any other list type
	/// returns an empty array.
	/// </summary>
	GLEnum.QuestType[] GetQuestType(GLEnum.QuestListType questType)
	{
		List<GLEnum.QuestType> idList = new List<GLEnum.QuestType>();
		switch(questType)
		{
			case GLEnum.QuestListType.Main:
				idList.Add(GLEnum.QuestType.Main);
				idList.Add(GLEnum.QuestType.CondNormal);
				idList.Add(GLEnum.QuestType.CondSocial);
				idList.Add(GLEnum.QuestType.CondCheck);
				break;
			case GLEnum.QuestListType.Daily:
				idList.Add(GLEnum.QuestType.Daily);
				break;
			case GLEnum.QuestListType.Weekly:
				idList.Add(GLEnum.QuestType.Weekly);
				break;
		}
		return idList.ToArray();
	}

	public bool ShowAllTerrHero
	{
		get{
			// Defaults to on, while HeroOrderPriorityTerr below defaults to off.
			return ConfigData.CPlayerPrefs.GetInt(HERO_LIST_ALLTERRITORY, GL.INT_TRUE) == GL.INT_TRUE;
		}
		set{
			ConfigData.CPlayerPrefs.SetInt(HERO_LIST_ALLTERRITORY, value ? GL.INT_TRUE : GL.INT_FALSE);
		}
	}

	public bool HeroOrderPriorityTerr
	{
		get{
			return ConfigData.CPlayerPrefs.GetInt(HERO_LIST_PRIORITY_TERR, GL.INT_FALSE) == GL.INT_TRUE;
		}
		set{
			ConfigData.CPlayerPrefs.SetInt(HERO_LIST_PRIORITY_TERR, value ? GL.INT_TRUE : GL.INT_FALSE);
		}
	}

    public void SetChatLastID(string channel, long msgID)
    {
        string key = string.Format(CHAT_LASTID_KEY, channel);
        // Stored through SetLong as a decimal string. GetChatLastID returns 0 for a channel with
        // nothing saved.
        ConfigData.CPlayerPrefs.SetLong(key, msgID);
    }
    
    public long GetChatLastID(string channel)
    {
        string key = string.Format(CHAT_LASTID_KEY, channel);
        return ConfigData.CPlayerPrefs.GetLong(key);
    }


    public void SetChatNewFlagLastID(string channel, long msgID)
    {
        string key = string.Format(CHAT_NEW_FLAGID_KEY, channel);
        ConfigData.CPlayerPrefs.SetLong(key, msgID);
    }

    public long GetChatNewFlagLastID(string channel)
    {
        string key = string.Format(CHAT_NEW_FLAGID_KEY, channel);
        return ConfigData.CPlayerPrefs.GetLong(key);
    }

	public void SetSocialData(string type, long value){
		// The key is filled with the current UserID, so the value is tied to whichever user is
		// logged in when this is called.
		string key = string.Format(SOCIAL_DATA, DM.Inst.UserInfoData.UserID, type);
		ConfigData.CPlayerPrefs.SetLong(key, value);
	}

	public bool AlreadSocialData(string type, long value){
		string key = string.Format(SOCIAL_DATA, DM.Inst.UserInfoData.UserID, type);
		// True when the stored long equals value. A missing key reads as 0, so a value of 0
		// matches on empty storage.
		return ConfigData.CPlayerPrefs.GetLong(key) == value;
	}
    // UUID
    public string MakeDeviceUUID()
    {
		// Each call makes a new GUID and overwrites any ID stored before.
		string guid = System.Guid.NewGuid().ToString();
        ConfigData.CPlayerPrefs.SetString(DEVICE_UUID_KEY, guid);
        return guid;
    }

    public void RemoveDeviceUUID()
    {
        ConfigData.CPlayerPrefs.DeleteKey(DEVICE_UUID_KEY);
    }

    /// <summary>
    /// Saves each bundle version that is not -1, runs RestoreDefaultValue, then deletes every key.
    /// After that each getter returns its default, and finally the saved bundle versions are
    /// written back, so downloaded bundle versions survive the reset.
    /// </summary>
    public void Unregister()
    {
        Dictionary<GLEnum.BundleType, int> backUpResBundleVer = new Dictionary<GLEnum.BundleType, int>();
        int resVer = -1;
        // Enum.GetValues lists every defined BundleType member, so each bundle type's key is
        // checked.
        foreach (GLEnum.BundleType bundleType in Enum.GetValues(typeof(GLEnum.BundleType)))
        {
            resVer = GetBundleVersion(bundleType);
            if(resVer != -1)
            {
                backUpResBundleVer.Add(bundleType, resVer);
            }
        }

        RestoreDefaultValue();
        // DeleteAll clears the static caches as well as PlayerPrefs, so no cached value from
        // before the reset can be returned.
        ConfigData.CPlayerPrefs.DeleteAll();

        foreach (GLEnum.BundleType bundleType in backUpResBundleVer.Keys)
        {
            SetBundleVersion(bundleType, backUpResBundleVer[bundleType]);
        }
    }

    /// <summary>
    /// Writes defaults through the public properties, so the cache and PlayerPrefs are updated
    /// together. It also resets the in-memory military movement tab.
    /// </summary>
    void RestoreDefaultValue()
    {
		SetPolicyVersion(0);

		ShowMovie = true;

		SetClearNoticeID();
		
		CodeDataVersion = ConfigData.CODEDATA_VERSION_NONE;
		ServerID = ConfigData.SERVER_ID_NONE;
		LastServerID = ConfigData.SERVER_ID_NONE;
		LoginType = GLEnum.LoginType.None;
		LoginServer = ConfigData.SERVER_ID_NONE;
		
		LoginID = string.Empty;
		LoginPW = string.Empty;
		
		BGMOn = GL.BOOL_TRUE;
		EFMOn = GL.BOOL_TRUE;

        ChatCommonOn = GL.BOOL_TRUE;
        ChatKingdomOn = GL.BOOL_TRUE;
        ChatCommonOn = GL.BOOL_TRUE;
        ChatGuildOn = GL.BOOL_TRUE;

        NotifyAlarmOn = GL.BOOL_TRUE;
		NotifySoundOn = GL.BOOL_TRUE;
		NotifyVibrateOn = GL.BOOL_TRUE;
		
		FrameRate = 60;

		m_LastMilitaryMovementType = GLEnum.MilitaryMovementType.AllMove;
    }


    /// <summary>
    /// Turns objects into strings that fit a PlayerPrefs string value by running BinaryFormatter
    /// and then Base64. ObjectToStringSerialize pairs with Deserialize(string), and
    /// ObjectToByteArraySerialize pairs with Deserialize(byte[]).
    /// </summary>
    private class Serializer
    {
        public static string ObjectToStringSerialize<T>(T obj)
        {
			using (MemoryStream memoryStream = new MemoryStream())
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter(); 
				binaryFormatter.Serialize(memoryStream, obj); 
				memoryStream.Flush(); 
				memoryStream.Position = 0; 

				// Base64 is used because PlayerPrefs stores strings, and raw binary bytes are not
				// valid text.
				return Convert.ToBase64String(memoryStream.ToArray()); 
			} 
        }
        public static byte[] ObjectToByteArraySerialize<T>(T obj)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, obj);
                memoryStream.Flush();
                memoryStream.Position = 0;

                return memoryStream.ToArray();
            }
        }
        /// <summary>
        /// Null or empty text returns default(T) without an exception. Text that is not valid
        /// Base64 logs a warning and returns default(T). Valid Base64 with bad binary content, or
        /// content of another type, makes BinaryFormatter or the cast throw, and that exception
        /// reaches the caller.
        /// </summary>
        public static T Deserialize<T>(string xmlText)
        {
			if(xmlText != null && xmlText != string.Empty)
			{
				byte[] mem = null;
				try
				{
					mem = Convert.FromBase64String(xmlText);
				}
				catch(FormatException e)
				{
					GL.Inst.DebugLogWarning("ConfigData:: " + e.Message +" "+ typeof(T).FullName + "  - Deserialize Failed ");
					return default(T);
				}
				using (MemoryStream memoryStream = new MemoryStream(mem))
				{
					BinaryFormatter binaryFormatter = new BinaryFormatter(); 
					memoryStream.Seek(0, SeekOrigin.Begin); 

					return (T)binaryFormatter.Deserialize(memoryStream); 
				}
			}

			return default(T);
        }

        /// <summary>
        /// Has no empty check and no catch, so any BinaryFormatter error or cast error reaches the
        /// caller.
        /// </summary>
        public static T Deserialize<T>(byte[] byteData)
        {
            using (MemoryStream memoryStream = new MemoryStream(byteData))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                memoryStream.Seek(0, SeekOrigin.Begin);
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }
    }

    /// <summary>
    /// A write-through cache over PlayerPrefs. On a cache miss, a get reads PlayerPrefs and caches
    /// the result, including any default, so the first default used for a key is the one that stays
    /// cached. Each value type has its own dictionary, so one key read as both int and string is
    /// cached twice. Being static, the cache lasts for the whole process.
    /// </summary>
    private class CPlayerPrefs
    {
        static Dictionary<string, float> m_FloatDict;
        static Dictionary<string, int> m_IntDict;
        static Dictionary<string, long> m_LongDict;
        static Dictionary<string, string> m_StringDict;
        
        static CPlayerPrefs()
        {
			m_FloatDict = new Dictionary<string, float>();
			m_IntDict = new Dictionary<string, int>();
			m_LongDict = new Dictionary<string, long>();
			m_StringDict = new Dictionary<string, string>();
        }

        /// <summary>
        /// Clears all four caches before PlayerPrefs, so later gets read fresh from storage and
        /// fall back to their defaults.
        /// </summary>
        public static void DeleteAll()
		{
            m_StringDict.Clear();
            m_IntDict.Clear();
            m_LongDict.Clear();
            m_FloatDict.Clear();
            PlayerPrefs.DeleteAll();
		}

		/// <summary>
		/// Removes the key from every type's cache, since the caller does not say which type the
		/// key was stored as.
		/// </summary>
		public static void DeleteKey(string key)
		{
            m_StringDict.Remove(key);
            m_IntDict.Remove(key);
            m_LongDict.Remove(key);
            m_FloatDict.Remove(key);
            PlayerPrefs.DeleteKey(key);
		}

		public static float GetFloat(string key)
		{
			float value = 0;
			if(!m_FloatDict.TryGetValue(key, out value))
			{
				value = PlayerPrefs.GetFloat(key);
				m_FloatDict[key] = value;
			}
			return value;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			float value = 0;
			if(!m_FloatDict.TryGetValue(key, out value))
			{
				value = PlayerPrefs.GetFloat(key, defaultValue);
                m_FloatDict[key] = value;
			}
			return value;
		}

		public static int GetInt(string key)
		{
			int value = 0;
			if(!m_IntDict.TryGetValue(key, out value))
			{
				value = PlayerPrefs.GetInt(key);
                m_IntDict[key] = value;
			}
			return value;
		}

		public static int GetInt(string key,  int defaultValue)
		{
			int value = 0;
			if(!m_IntDict.TryGetValue(key, out value))
			{
				value = PlayerPrefs.GetInt(key, defaultValue);
                m_IntDict[key] = value;
			}
			return value;
		}

		/// <summary>
		/// PlayerPrefs has no long type, so longs are stored as strings. A missing key gives an
		/// empty string, and TryParse then leaves 0, as any text that does not parse also does.
		/// </summary>
		public static long GetLong(string key)
		{
			long value = 0;
			if(!m_LongDict.TryGetValue(key, out value))
			{
				string strLong = PlayerPrefs.GetString(key);
				long.TryParse(strLong, out value);
				m_LongDict[key] = value;
			}
			return value;
		}

		/// <summary>
		/// The default is passed as a string. If the stored text does not parse, the result is 0,
		/// not defaultValue.
		/// </summary>
		public static long GetLong(string key, long defaultValue)
		{
			long value = 0;
			if(!m_LongDict.TryGetValue(key, out value))
			{
				string strLong = PlayerPrefs.GetString(key, defaultValue.ToString());
				long.TryParse(strLong, out value);
				m_LongDict[key] = value;
			}
			return value;
		}

		public static string GetString(string key)
		{
			string value = string.Empty;
			if(!m_StringDict.TryGetValue(key, out value))
			{
				value = PlayerPrefs.GetString(key);
                m_StringDict[key] = value;
			}
			return value;
		}

		public static string GetString(string key, string defaultValue)
		{
			string value = string.Empty;
			if(!m_StringDict.TryGetValue(key, out value))
			{
				value = PlayerPrefs.GetString(key, defaultValue);
                m_StringDict[key] = value;
			}
			return value;
		}

		/// <summary>
		/// Asks PlayerPrefs directly and does not check the cache.
		/// </summary>
		public static bool HasKey(string key)
		{
			return PlayerPrefs.HasKey(key);
		}

		/// <summary>
		/// PlayerPrefs.Save writes pending changes to storage. The setters here do not call it
		/// themselves.
		/// </summary>
		public static void Save()
		{
			PlayerPrefs.Save();
		}

		public static void SetFloat(string key, float value)
		{
            // Updates the cache first so the next get returns the new value without going back to
            // PlayerPrefs.
            m_FloatDict[key] = value;
			PlayerPrefs.SetFloat(key, value);
		}

		public static void SetInt(string key, int value)
		{
            m_IntDict[key] = value;
			PlayerPrefs.SetInt(key, value);
		}

		/// <summary>
		/// Stored as the value's decimal string and read back with GetLong.
		/// </summary>
		public static void SetLong(string key, long value)
		{
			m_LongDict[key] = value;
			PlayerPrefs.SetString(key, value.ToString());
		}

		public static void SetString(string key, string value)
		{
			m_StringDict[key] = value;
            PlayerPrefs.SetString(key, value);
		}

	}
}
