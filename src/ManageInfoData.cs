/*
 * Holds one set of game management settings built from a JStruct.ManageInfoCodeData record. The
 * constructor copies each scalar value into a private field, and read-only properties hand those
 * values back, some of them under shorter names. Fields that hold format ids are not stored as
 * text. Their properties call GL.Inst.LocalStringMgr.FormatCode.GetFormatContents on every read.
 * The lookup tables for boards, signal lights, skill costs, territory effects, symbols and rewards
 * start empty and change only through private Add methods, most of which keep the first entry for
 * a key and log a warning on a repeat. Lookups give null, zero, an empty string or an empty list
 * when a key is missing, and most list getters return a fresh copy.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

/// <summary>
/// Scalar fields are written only in the constructor, and the tables only by the private Add
/// methods. Public members therefore cannot change these values, with two exceptions:
/// GetActionTypeList returns the stored list itself, and GetSkillTransPaymentDataList returns the
/// stored inner dictionaries, so editing either result edits the table.
/// </summary>
public class ManageInfoData
{
	#region Field

	/// <summary>
	/// Every field ending in FmID holds an id rather than text. The matching property passes it to
	/// GetFormatContents on each read, so the result follows whatever the string manager returns at
	/// the time of the call, not at construction.
	/// </summary>
	long		m_PolicyTitleFmID;
	long		m_PolicyContentsFmID;
	long		m_PrivacyTitleFmID;
	long		m_PrivacyContentsFmID;
	/// <summary>
	/// PolicyVersion returns this value unchanged. Unlike the FmID fields around it, this value is
	/// a plain number and never goes through the string manager.
	/// </summary>
	int			m_PolicyVersion;
	long		m_NameFilterTextFmID;
	long		m_ChatFilterTextFmID;
	/// <summary>
	/// Each Min/Max pair below is copied as given, and nothing in this class compares the two. A
	/// caller that checks a length against a pair gets exactly the bounds the record carried.
	/// </summary>
	int			m_MinCharGameID;
	int			m_MaxCharGameID;
	int			m_MinCharPassword;
	int			m_MaxCharPassword;
	int			m_MinCharNickName;
	int			m_MaxCharNickName;
	int			m_MinCharTerrName;
	int			m_MaxCharTerrName;
	int			m_MinCharHeroGreeting;
	int			m_MaxCharHeroGreeting;
	int			m_MinCharHeroComment;
	int			m_MaxCharHeroComment;

	/// <summary>
	/// The diamond counts, rates and coefficients from here on are copied unchanged and returned
	/// unchanged. This class does no arithmetic with any of them.
	/// </summary>
	int			m_DiscountReqDiaCount;
	/// <summary>
	/// The five SecondsPerDiamond values are ints taken straight from the record, one per kind of
	/// wait. Callers combine them with durations elsewhere.
	/// </summary>
	int			m_TaskSecondsPerDiamond;
	int			m_ActionSecondsPerDiamond;
	int			m_ETCSecondsPerDiamond;
	int			m_TempleSecondsPerDiamond;
	int			m_SettlementSecondsPerDiamond;
	int			m_TaskSecondsRedDefaultDiaCount;
	int			m_TaskSecondsRedDiaCount;
	/// <summary>
	/// This is a float rate, whereas the two fields above are int counts. Keep the type when
	/// passing it on so no fraction is lost.
	/// </summary>
	float		m_TaskSecondsRedRate;
	int			m_QuickSlotDiaCount;
	int			m_HeroStatResetDiaCount;
	int			m_AbandonTerritoryDiaCount;
	int			m_GuildActiveBuildingResetDiaCount;
	int			m_HeroMaxPlusDiaCount;
	float		m_HeroMaxPlusDiaIncRate;
	float		m_HeroDrillExpPointRate;
	float		m_HeroDrillReqGoldCoef;
	float		m_HeroAttrTransExpPointRedRate;
	int			m_PatrolHeroMaxCount;
	int			m_AllHeroHealingDiaCount;
	/// <summary>
	/// Interval, duration and time fields are longs copied without conversion, so their unit is
	/// whatever the record uses.
	/// </summary>
	long		m_PrimaryTerrInterval;
	int			m_PrimaryTerrDiaCount;
	float		m_PrimaryTerrDiaIncRate;
	int			m_AllTradeDiaCount;
	int			m_AllTradeReqTechType;
	float		m_ArmUnitDrillResIncRate;
	long		m_SettlementActionInterval;
	int			m_TotalLoginRewardListCount;
	int			m_VIPNextLevelListCount;
	float		m_BuyDiaBonusRate;
	/// <summary>
	/// The three distances are doubles, the only double-typed scalars in the class.
	/// </summary>
	double		m_KingdomDistance;
	double		m_WorldDistance;
	double		m_ExploreDistance;
	float		m_ActionReqFoodRate;
	float		m_CreateBigCrackProb;
	int			m_AllExpReqTechType;
	int			m_KingdomTerritoryPoint;
	long		m_TerrProtectionRestrictInterval;
	float		m_HeroCaptureUnitRedRate;
	int			m_ATKRedKingdomDiff;
	float		m_ATKRedRatePerKingdom;
	int			m_ShrineTempBattleKingdomDiff;
	/// <summary>
	/// This is kept as the raw string from the record and never parsed here. A badly formed value
	/// therefore only shows up where a caller parses it.
	/// </summary>
	string		m_DailyQuestTime;
	float		m_BkcyGuildMerchantQuestRewardIncRate;
	int			m_PrimaryQuestID;
	int			m_PrimaryQuestMissionID;
	/// <summary>
	/// These two strings are read through VNNickNameAlias and VNTerrNameAlias. The property names
	/// do not match the field names, so search by field when tracing where a value goes.
	/// </summary>
	string		m_NickNameAliasString;
	string		m_TerrNameAliasString;
	int			m_MessageMaxCountToKeep;
	/// <summary>
	/// Read through MessageDurationTime, a property whose name drops the User part of this field.
	/// </summary>
	long		m_UserMessageDurationTime;
	int			m_FBInvitationLimitCount;
	long		m_FBInvitationDurationTime;
	int			m_AbandonShrineDiaCount;
	long		m_ShrineActionInterval;
	long		m_ShrineExpDurationTime;
	long		m_ShrineExpInterval;
	long		m_ShrineExpInviteInterval;
	int			m_ShrineExpHellItemID;
	int			m_ShrineNoticeDiaCount;
	int			m_ShrineMessageDiaCount;
	int			m_ShrineMessageChangeDiaCount;
	int			m_ShrineMessageDelayDiaCount;
	long		m_ShrineMessageDurationTime;
	int			m_ShrineNoticeMinChar;
	int			m_ShrineNoticeMaxChar;
	int			m_ShrineMessageMinChar;
	int			m_ShrineMessageMaxChar;
	float		m_ArmUnitHealingResRate;
	float		m_MasterHeroArmSectionATKBuff;
	int			m_HeroMaxLevel;
	float		m_ItemEnchantReqDiaRate;
	float		m_ItemBreakReturnRate;
	float		m_ItemBreakReturnRateMin;
	float		m_ItemBreakReturnRateMax;
	long		m_HeroCorpsAssignInterval;
	float		m_SameArmSectionATKBuff;
	float		m_SameLikePositionATKBuff;
	float		m_SameMasterRegionATKBuff;
	float		m_DifferentMasterRegionATKDeBuff;
	float		m_SameHeroRegionATKBuff;
	float		m_DifferentHeroRegionATKDeBuff;
	float		m_ProCourageCoef;
	float		m_ExpBigCrackProb;
	float		m_SkillTransSuccessProb;
	int			m_RequestFamilyMaxCount;
	/// <summary>
	/// Stored and returned only as a string. This class builds nothing from it.
	/// </summary>
	string		m_FBBoastLinkURL;
	int			m_ShrineCorpsCallDiaCount;
	int			m_ShrineCorpsCallReputationValue;
	int			m_ShrineCorpsCallHeroID;
	long		m_NPCActionEndInterval;
	/// <summary>
	/// The four Day fields below are returned by ClientVerCheckInterval, NoticeInterval,
	/// ShopItemCoffeeInterval and ShopItemSubReminding. Each property keeps the field's value but
	/// drops the Day suffix from its name.
	/// </summary>
	int			m_ClientVersionCheckIntervalDay;
	int			m_NoticeIntervalDay;
	int			m_ShopItemCoffeeIntervalDay;
	int			m_ShopItemSubscRemindingDay;
	long		m_TradeQuickSaleInterval;
	float		m_TradeQuickSaleRedRate;
	int			m_ReportRewardItemID;

	/// <summary>
	/// A two-level map from land type, then holding type, to a list of action types.
	/// AddActionTypeData builds the inner levels on demand, and GetActionTypeList returns the
	/// innermost list as stored.
	/// </summary>
	Dictionary<GLEnum.KingdomLandType, 
		Dictionary<GLEnum.KingdomLandHoldingType, 
			List<GLEnum.KingdomActionType>>> m_ActionTypeDict
				= new Dictionary<GLEnum.KingdomLandType, 
					Dictionary<GLEnum.KingdomLandHoldingType, 
						List<GLEnum.KingdomActionType>>>();

	/// <summary>
	/// Board entries keyed by BoardID. Lookups by board type have to scan every value, because the
	/// type is not a key.
	/// </summary>
	Dictionary<int, BoardData>			m_BoardDataDict = new Dictionary<int, BoardData>();
	/// <summary>
	/// SignalLightData is a struct, so each value here is a copy. Every list GetLightList builds
	/// holds further copies.
	/// </summary>
	Dictionary<GLEnum.SignalLightType, SignalLightData>	m_LightDataDict = new Dictionary<GLEnum.SignalLightType, SignalLightData>();
	/// <summary>
	/// Skill change costs keyed first by hero grade and then by skill slot id. An inner dictionary
	/// exists only for a grade that has had at least one entry added.
	/// </summary>
	Dictionary<int, Dictionary<int, SkillTransPaymentData>>	m_SkillTransPaymentDataDict = new Dictionary<int, Dictionary<int, SkillTransPaymentData>>();
	/// <summary>
	/// Diamond cost per attribute transfer type, read by GetAttributeTransDiaCount.
	/// </summary>
	Dictionary<GLEnum.HeroAttrTransType, int>		m_AttributeTransPaymentDict = new Dictionary<GLEnum.HeroAttrTransType, int>();
	/// <summary>
	/// One effect value per buff type. A read for an absent type returns 0.
	/// </summary>
	Dictionary<GLEnum.BuffEffectType, double>		m_PrimaryTerritoryEffectDict = new Dictionary<GLEnum.BuffEffectType, double>();
	/// <summary>
	/// Diamond cost per grade. Unlike the other tables, adding a grade twice replaces the earlier
	/// value.
	/// </summary>
	Dictionary<int, int>		m_ChangeTempleHeroDataDict = new Dictionary<int, int>();
	/// <summary>
	/// Probability increase per level threshold. GetBigCrackProbIncData reads this with a scan
	/// rather than a direct key lookup.
	/// </summary>
	Dictionary<int, float>		m_BigCrackProbIncDataDict = new Dictionary<int, float>();
	/// <summary>
	/// Collect rewards keyed by grade and then by reward type, so each grade holds at most one
	/// reward per type.
	/// </summary>
	Dictionary<int, Dictionary<int, HeroGradeCollectRewardData>>	m_HeroGradeCollectRewardDict = new Dictionary<int, Dictionary<int, HeroGradeCollectRewardData>>();
	/// <summary>
	/// Invitation rewards keyed by invitation count. Each count holds at most one reward.
	/// </summary>
	Dictionary<int, KakaoRewardData>		m_KakaoRewardDict = new Dictionary<int, KakaoRewardData>();
	/// <summary>
	/// A plain list, so GetFacebookBoastData searches it linearly and returns the first match.
	/// </summary>
	List<FacebookBoastData>					m_FacebookBoastList = new List<FacebookBoastData>();
	/// <summary>
	/// Symbols keyed by SymbolID. Every query by symbol type walks all values.
	/// </summary>
	Dictionary<int, UserSymbolData> m_UserSymbolDataDict = new Dictionary<int, UserSymbolData>();
	/// <summary>
	/// Symbol colours keyed by SymbolColorID. Each colour is parsed once, when its entry is built.
	/// </summary>
	Dictionary<int, UserSymbolColorData> m_UserSymbolColorDataDict = new Dictionary<int, UserSymbolColorData>();
	/// <summary>
	/// A step table with float keys. Each call to GetHeroStatRelativeValue copies and sorts the
	/// keys.
	/// </summary>
	Dictionary<float, float> m_HeroStatRelativeDict = new Dictionary<float, float>();
	/// <summary>
	/// Maps a world id to the format id of that world's name. RealWorldName resolves the id to
	/// text.
	/// </summary>
	Dictionary<int, long>		m_RealWorldDataDict = new Dictionary<int, long>();
	/// <summary>
	/// Holds at most one TerritoryInfoData per land type. A missing type gives null from
	/// GetTerritoryInfoData.
	/// </summary>
	Dictionary<GLEnum.KingdomLandType, TerritoryInfoData>	m_TerritoryInfoDataDict = new Dictionary<GLEnum.KingdomLandType, TerritoryInfoData>();


	#endregion


	/// <summary>
	/// Copies the scalar settings one by one, in field order, and reads nothing else from the
	/// record. The tables keep the empty collections from their initializers, so right after
	/// construction every table lookup falls to its missing-key result.
	/// </summary>
	public ManageInfoData(JStruct.ManageInfoCodeData manageInfoCodeData)
	{
		m_PolicyTitleFmID				= manageInfoCodeData.PolicyTitleFmID;
		m_PolicyContentsFmID			= manageInfoCodeData.PolicyContentsFmID;
		m_PrivacyTitleFmID				= manageInfoCodeData.PrivacyTitleFmID;
		m_PrivacyContentsFmID			= manageInfoCodeData.PrivacyContentsFmID;
		m_PolicyVersion					= manageInfoCodeData.PolicyVersion;
		m_NameFilterTextFmID			= manageInfoCodeData.NameFilterTextFmID;
		// The source member is named ChattingFilterTextFmID, while the field and its property use
		// the shorter Chat.
		m_ChatFilterTextFmID			= manageInfoCodeData.ChattingFilterTextFmID;
		m_MinCharGameID					= manageInfoCodeData.MinCharGameID;
		m_MaxCharGameID					= manageInfoCodeData.MaxCharGameID;
		m_MinCharPassword				= manageInfoCodeData.MinCharPassword;
		m_MaxCharPassword				= manageInfoCodeData.MaxCharPassword;
		m_MinCharNickName				= manageInfoCodeData.MinCharNickName;
		m_MaxCharNickName				= manageInfoCodeData.MaxCharNickName;
		m_MinCharTerrName				= manageInfoCodeData.MinCharTerrName;
		m_MaxCharTerrName				= manageInfoCodeData.MaxCharTerrName;
		m_MinCharHeroGreeting			= manageInfoCodeData.MinCharHeroGreeting;
		m_MaxCharHeroGreeting			= manageInfoCodeData.MaxCharHeroGreeting;
		m_MinCharHeroComment			= manageInfoCodeData.MinCharHeroComment;
		m_MaxCharHeroComment			= manageInfoCodeData.MaxCharHeroComment;
		m_DiscountReqDiaCount			= manageInfoCodeData.DiscountReqDiaCount;
		m_TaskSecondsPerDiamond			= manageInfoCodeData.TaskSecondsPerDiamond;
		m_ActionSecondsPerDiamond		= manageInfoCodeData.ActionSecondsPerDiamond;
		m_ETCSecondsPerDiamond			= manageInfoCodeData.ETCSecondsPerDiamond;
		m_TempleSecondsPerDiamond		= manageInfoCodeData.TempleSecondsPerDiamond;
		m_SettlementSecondsPerDiamond	= manageInfoCodeData.SettlementSecondsPerDiamond;
		m_TaskSecondsRedDefaultDiaCount	= manageInfoCodeData.TaskSecondsRedDefaultDiaCount;
		m_TaskSecondsRedDiaCount		= manageInfoCodeData.TaskSecondsRedDiaCount;
		m_TaskSecondsRedRate			= manageInfoCodeData.TaskSecondsRedRate;
		m_QuickSlotDiaCount				= manageInfoCodeData.QuickSlotDiaCount;
		m_HeroStatResetDiaCount			= manageInfoCodeData.HeroStatResetDiaCount;
		m_AbandonTerritoryDiaCount		= manageInfoCodeData.AbandonTerritoryDiaCount;
		m_GuildActiveBuildingResetDiaCount			= manageInfoCodeData.GuildActiveBuildingResetDiaCount;
		m_HeroMaxPlusDiaCount			= manageInfoCodeData.HeroMaxPlusDiaCount;
		m_HeroMaxPlusDiaIncRate			= manageInfoCodeData.HeroMaxPlusDiaIncRate;
		m_HeroDrillExpPointRate			= manageInfoCodeData.HeroDrillExpPointRate;
		m_HeroDrillReqGoldCoef			= manageInfoCodeData.HeroDrillReqGoldCoef;
		m_HeroAttrTransExpPointRedRate	= manageInfoCodeData.HeroAttrTransExpPointRedRate;
		m_PatrolHeroMaxCount			= manageInfoCodeData.PatrolHeroMaxCount;
		m_AllHeroHealingDiaCount		= manageInfoCodeData.AllHeroHealingDiaCount;
		m_PrimaryTerrInterval			= manageInfoCodeData.PrimaryTerrInterval;
		m_PrimaryTerrDiaCount			= manageInfoCodeData.PrimaryTerrDiaCount;
		m_PrimaryTerrDiaIncRate			= manageInfoCodeData.PrimaryTerrDiaIncRate;
		m_AllTradeDiaCount				= manageInfoCodeData.AllTradeDiaCount;
		m_AllTradeReqTechType			= manageInfoCodeData.AllTradeReqTechType;
		m_ArmUnitDrillResIncRate		= manageInfoCodeData.ArmUnitDrillResIncRate;
		m_SettlementActionInterval		= manageInfoCodeData.SettlementActionInterval;
		m_TotalLoginRewardListCount		= manageInfoCodeData.TotalLoginRewardListCount;
		m_VIPNextLevelListCount			= manageInfoCodeData.VIPNextLevelListCount;
		m_BuyDiaBonusRate				= manageInfoCodeData.BuyDiaBonusRate;
		m_KingdomDistance				= manageInfoCodeData.KingdomDistance;
		m_WorldDistance					= manageInfoCodeData.WorldDistance;
		m_ExploreDistance				= manageInfoCodeData.ExploreDistance;
		m_ActionReqFoodRate				= manageInfoCodeData.ActionReqFoodRate;
		m_CreateBigCrackProb			= manageInfoCodeData.CreateBigCrackProb;
		m_AllExpReqTechType				= manageInfoCodeData.AllExpReqTechType;
		m_KingdomTerritoryPoint			= manageInfoCodeData.KingdomTerritoryPoint;
		m_TerrProtectionRestrictInterval= manageInfoCodeData.TerrProtectionRestrictInterval;
		m_HeroCaptureUnitRedRate		= manageInfoCodeData.HeroCaptureUnitRedRate;
		m_ATKRedKingdomDiff				= manageInfoCodeData.ATKRedKingdomDiff;
		m_ATKRedRatePerKingdom			= manageInfoCodeData.ATKRedRatePerKingdom;
		m_ShrineTempBattleKingdomDiff	= manageInfoCodeData.ShrineTempBattleKingdomDiff;
		// Copies the string reference exactly as the record holds it, including null.
		m_DailyQuestTime				= manageInfoCodeData.DailyQuestTime;
		m_BkcyGuildMerchantQuestRewardIncRate = manageInfoCodeData.BkcyGuildMerchantQuestRewardIncRate;
		m_PrimaryQuestID				= manageInfoCodeData.PrimaryQuestID;
		m_PrimaryQuestMissionID			= manageInfoCodeData.PrimaryQuestMissionID;
		m_NickNameAliasString			= manageInfoCodeData.NickNameAliasString;
		m_TerrNameAliasString			= manageInfoCodeData.TerrNameAliasString;
		m_MessageMaxCountToKeep			= manageInfoCodeData.MessageMaxCountToKeep;
		m_UserMessageDurationTime		= manageInfoCodeData.UserMessageDurationTime;
		m_FBInvitationLimitCount		= manageInfoCodeData.FBInvitationLimitCount;
		m_FBInvitationDurationTime		= manageInfoCodeData.FBInvitationDurationTime;
		m_AbandonShrineDiaCount			= manageInfoCodeData.AbandonShrineDiaCount;
		m_ShrineActionInterval			= manageInfoCodeData.ShrineActionInterval;
		m_ShrineExpDurationTime			= manageInfoCodeData.ShrineExpDurationTime;
		m_ShrineExpInterval				= manageInfoCodeData.ShrineExpInterval;
		m_ShrineExpInviteInterval		= manageInfoCodeData.ShrineExpInviteInterval;
		m_ShrineExpHellItemID			= manageInfoCodeData.ShrineExpHellItemID;
		m_ShrineNoticeDiaCount			= manageInfoCodeData.ShrineNoticeDiaCount;
		m_ShrineMessageDiaCount			= manageInfoCodeData.ShrineMessageDiaCount;
		m_ShrineMessageChangeDiaCount	= manageInfoCodeData.ShrineMessageChangeDiaCount;
		m_ShrineMessageDelayDiaCount	= manageInfoCodeData.ShrineMessageDelayDiaCount;
		m_ShrineMessageDurationTime		= manageInfoCodeData.ShrineMessageDurationTime;
		m_ShrineNoticeMinChar			= manageInfoCodeData.ShrineNoticeMinChar;
		m_ShrineNoticeMaxChar			= manageInfoCodeData.ShrineNoticeMaxChar;
		m_ShrineMessageMinChar			= manageInfoCodeData.ShrineMessageMinChar;
		m_ShrineMessageMaxChar			= manageInfoCodeData.ShrineMessageMaxChar;
		m_ArmUnitHealingResRate			= manageInfoCodeData.ArmUnitHealingResRate;
		m_MasterHeroArmSectionATKBuff	= manageInfoCodeData.MasterHeroArmSectionATKBuff;
		m_HeroMaxLevel					= manageInfoCodeData.HeroMaxLevel;
		m_ItemEnchantReqDiaRate			= manageInfoCodeData.ItemEnchantReqDiaRate;
		m_ItemBreakReturnRate			= manageInfoCodeData.ItemBreakReturnRate;
		m_ItemBreakReturnRateMin		= manageInfoCodeData.ItemBreakReturnRateMin;
		m_ItemBreakReturnRateMax		= manageInfoCodeData.ItemBreakReturnRateMax;
		m_HeroCorpsAssignInterval		= manageInfoCodeData.HeroCorpsAssignInterval;
		m_SameArmSectionATKBuff			= manageInfoCodeData.SameArmSectionATKBuff;
		m_SameLikePositionATKBuff		= manageInfoCodeData.SameLikePositionATKBuff;
		m_SameMasterRegionATKBuff		= manageInfoCodeData.SameMasterRegionATKBuff;
		m_DifferentMasterRegionATKDeBuff= manageInfoCodeData.DifferentMasterRegionATKDeBuff;
		m_SameHeroRegionATKBuff			= manageInfoCodeData.SameHeroRegionATKBuff;
		m_DifferentHeroRegionATKDeBuff	= manageInfoCodeData.DifferentHeroRegionATKDeBuff;
		m_ProCourageCoef				= manageInfoCodeData.ProCourageCoef;
		m_ExpBigCrackProb				= manageInfoCodeData.ExpBigCrackProb;
		m_SkillTransSuccessProb			= manageInfoCodeData.SkillTransSuccessProb;
		m_RequestFamilyMaxCount			= manageInfoCodeData.RequestFamilyMaxCount;
		// Copies the string reference from the record. Nothing here checks its form.
		m_FBBoastLinkURL				= manageInfoCodeData.FBBoastLinkURL;
		m_ShrineCorpsCallDiaCount		= manageInfoCodeData.ShrineCorpsCallDiaCount;
		m_ShrineCorpsCallReputationValue= manageInfoCodeData.ShrineCorpsCallReputationValue;
		m_ShrineCorpsCallHeroID			= manageInfoCodeData.ShrineCorpsCallHeroID;
		m_NPCActionEndInterval			= manageInfoCodeData.NPCActionEndInterval;
		m_ClientVersionCheckIntervalDay = manageInfoCodeData.ClientVersionCheckIntervalDay;
		m_NoticeIntervalDay				= manageInfoCodeData.NoticeIntervalDay;
		m_ShopItemCoffeeIntervalDay		= manageInfoCodeData.ShopItemCoffeeIntervalDay;
		m_ShopItemSubscRemindingDay		= manageInfoCodeData.ShopItemSubscRemindingDay;
		m_TradeQuickSaleInterval		= manageInfoCodeData.TradeQuickSaleInterval;
		m_TradeQuickSaleRedRate			= manageInfoCodeData.TradeQuickSaleRedRate;
		m_ReportRewardItemID			= manageInfoCodeData.ReportRewardItemID;
	}

	/// <summary>
	/// Nothing is cached. Each get resolves the id again, so two reads can differ if the string
	/// manager's data changes between them.
	/// </summary>
	public string PolicyTitle
	{
		get
		{
			return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_PolicyTitleFmID);
		}
	}

	public string PolicyContents
	{
		get
		{
			return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_PolicyContentsFmID);
		}
	}

	public string PrivacyTitle
	{
		get
		{
			return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_PrivacyTitleFmID);
		}
	}

	public string PrivacyContents
	{
		get
		{
			return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_PrivacyContentsFmID);
		}
	}

	/// <summary>
	/// Returned as a raw number. Comparing it against a stored version is left to the caller.
	/// </summary>
	public int PolicyVersion
	{
		get
		{
			return m_PolicyVersion;
		}
	}

	/// <summary>
	/// Resolved on each read in the same way as the policy texts. Callers that test many names
	/// against this filter should keep the result rather than read the property in a loop.
	/// </summary>
	public string NameFilterText
	{
		get
		{
			return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_NameFilterTextFmID);
		}
	}

	public string ChatFilterText
	{
		get
		{
			return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_ChatFilterTextFmID);
		}
	}

	public int MinCharGameID
	{
		get
		{
			return m_MinCharGameID;
		}
	}

	public int MaxCharGameID
	{
		get
		{
			return m_MaxCharGameID;
		}
	}

	public int MinCharPassword
	{
		get
		{
			return m_MinCharPassword;
		}
	}

	public int MaxCharPassword
	{
		get
		{
			return m_MaxCharPassword;
		}
	}

	public int MinCharNickName
	{
		get
		{
			return m_MinCharNickName;
		}
	}

	public int MaxCharNickName
	{
		get
		{
			return m_MaxCharNickName;
		}
	}

	public int MinCharTerrName
	{
		get
		{
			return m_MinCharTerrName;
		}
	}

	public int MaxCharTerrName
	{
		get
		{
			return m_MaxCharTerrName;
		}
	}

	public int MinCharHeroGreeting
	{
		get
		{
			return m_MinCharHeroGreeting;
		}
	}

	public int MaxCharHeroGreeting
	{
		get
		{
			return m_MaxCharHeroGreeting;
		}
	}

	public int MinCharHeroComment
	{
		get
		{
			return m_MinCharHeroComment;
		}
	}

	public int MaxCharHeroComment
	{
		get
		{
			return m_MaxCharHeroComment;
		}
	}

	public int DiscountReqDiaCount
	{
		get
		{
			return m_DiscountReqDiaCount;
		}
	}

	public int TaskSecondsPerDiamond
	{
		get
		{
			return m_TaskSecondsPerDiamond;
		}
	}

	public int ActionSecondsPerDiamond
	{
		get
		{
			return m_ActionSecondsPerDiamond;
		}
	}

	public int ETCSecondsPerDiamond
	{
		get
		{
			return m_ETCSecondsPerDiamond;
		}
	}


	public int TempleSecondsPerDiamond
	{
		get
		{
			return m_TempleSecondsPerDiamond;
		}
	}

	public int SettlementSecondsPerDiamond
	{
		get
		{
			return m_SettlementSecondsPerDiamond;
		}
	}

	public int TaskSecondsRedDefaultDiaCount
	{
		get
		{
			return m_TaskSecondsRedDefaultDiaCount;
		}
	}

	public int TaskSecondsRedDiaCount
	{
		get
		{
			return m_TaskSecondsRedDiaCount;
		}
	}

	public float TaskSecondsRedRate
	{
		get
		{
			return m_TaskSecondsRedRate;
		}
	}

	public int QuickSlotDiaCount
	{
		get
		{
			return m_QuickSlotDiaCount;
		}
	}

	public int HeroStatResetDiaCount
	{
		get
		{
			return m_HeroStatResetDiaCount;
		}
	}

	public int AbandonTerritoryDiaCount
	{
		get
		{
			return m_AbandonTerritoryDiaCount;
		}
	}

	public int GuildActiveBuildingResetDiaCount
	{
		get
		{
			return m_GuildActiveBuildingResetDiaCount;
		}
	}

	public int HeroMaxPlusDiaCount
	{
		get
		{
			return m_HeroMaxPlusDiaCount;
		}
	}

	public float HeroMaxPlusDiaIncRate
	{
		get
		{
			return m_HeroMaxPlusDiaIncRate;
		}
	}

	public float HeroDrillExpPointRate
	{
		get
		{
			return m_HeroDrillExpPointRate;
		}
	}

	public float HeroDrillReqGoldCoef
	{
		get
		{
			return m_HeroDrillReqGoldCoef;
		}
	}

	public float HeroAttrTransExpPointRedRate
	{
		get
		{
			return m_HeroAttrTransExpPointRedRate;
		}
	}

	public int PatrolHeroMaxCount
	{
		get
		{
			return m_PatrolHeroMaxCount;
		}
	}

	public int AllHeroHealingDiaCount
	{
		get
		{
			return m_AllHeroHealingDiaCount;
		}
	}

	public long PrimaryTerrInterval
	{
		get
		{
			return m_PrimaryTerrInterval;
		}
	}

	public int PrimaryTerrDiaCount
	{
		get
		{
			return m_PrimaryTerrDiaCount;
		}
	}

	public float PrimaryTerrDiaIncRate
	{
		get
		{
			return m_PrimaryTerrDiaIncRate;
		}
	}

	public int AllTradeDiaCount
	{
		get
		{
			return m_AllTradeDiaCount;
		}
	}

	public int AllTradeReqTechType
	{
		get
		{
			return m_AllTradeReqTechType;
		}
	}

	public float ArmUnitDrillResIncRate
	{
		get
		{
			return m_ArmUnitDrillResIncRate;
		}
	}

	public long SettlementActionInterval
	{
		get
		{
			return m_SettlementActionInterval;
		}
	}

	public int TotalLoginRewardListCount
	{
		get
		{
			return m_TotalLoginRewardListCount;
		}
	}

	public int VIPNextLevelListCount
	{
		get
		{
			return m_VIPNextLevelListCount;
		}
	}

	public float BuyDiaBonusRate
	{
		get
		{
			return m_BuyDiaBonusRate;
		}
	}

	public double KingdomDistance
	{
		get
		{
			return m_KingdomDistance;
		}
	}

	public double WorldDistance
	{
		get
		{
			return m_WorldDistance;
		}
	}

	public double ExploreDistance
	{
		get
		{
			return m_ExploreDistance;
		}
	}

	public float ActionReqFoodRate
	{
		get
		{
			return m_ActionReqFoodRate;
		}
	}

	public float CreateBigCrackProb
	{
		get
		{
			return m_CreateBigCrackProb;
		}
	}

	public int AllExpReqTechType
	{
		get
		{
			return m_AllExpReqTechType;
		}
	}

	public int KingdomTerritoryPoint
	{
		get
		{
			return m_KingdomTerritoryPoint;
		}
	}

	public long TerrProtectionRestrictInterval
	{
		get
		{
			return m_TerrProtectionRestrictInterval;
		}
	}

	public float HeroCaptureUnitRedRate
	{
		get
		{
			return m_HeroCaptureUnitRedRate;
		}
	}

	public int ATKRedKingdomDiff
	{
		get
		{
			return m_ATKRedKingdomDiff;
		}
	}

	public float ATKRedRatePerKingdom
	{
		get
		{
			return m_ATKRedRatePerKingdom;
		}
	}

	public int ShrineTempBattleKingdomDiff
	{
		get
		{
			return m_ShrineTempBattleKingdomDiff;
		}
	}

	public string DailyQuestTime
	{
		get
		{
			return m_DailyQuestTime;
		}
	}

	public long ShrineExpDurationTime
	{
		get
		{
			return m_ShrineExpDurationTime;
		}
	}

	public long ShrineExpInterval
	{
		get
		{
			return m_ShrineExpInterval;
		}
	}

	public long ShrineExpInviteInterval
	{
		get
		{
			return m_ShrineExpInviteInterval;
		}
	}

	public int ShrineExpHellItemID
	{
		get
		{
			return m_ShrineExpHellItemID;
		}
	}

	public float BkcyGuildMerchantQuestRewardIncRate
	{
		get
		{
			return m_BkcyGuildMerchantQuestRewardIncRate;
		}
	}

	public int PrimaryQuestID
	{
		get
		{
			return m_PrimaryQuestID;
		}
	}

	public int PrimaryQuestMissionID
	{
		get
		{
			return m_PrimaryQuestMissionID;
		}
	}

	/// <summary>
	/// The VN prefix appears only in these property names. The value is m_NickNameAliasString,
	/// unchanged.
	/// </summary>
	public string VNNickNameAlias
	{
		get
		{
			return m_NickNameAliasString;
		}
	}

	/// <summary>
	/// Returns m_TerrNameAliasString unchanged under the VN-prefixed name.
	/// </summary>
	public string VNTerrNameAlias
	{
		get
		{
			return m_TerrNameAliasString;
		}
	}

	public int MessageMaxCountToKeep
	{
		get
		{
			return m_MessageMaxCountToKeep;
		}
	}

	/// <summary>
	/// Returns m_UserMessageDurationTime. The property and field names differ.
	/// </summary>
	public long MessageDurationTime
	{
		get
		{
			return m_UserMessageDurationTime;
		}
	}

	public int FBInvitationLimitCount
	{
		get
		{
			return m_FBInvitationLimitCount;
		}
	}

	public long FBInvitationDurationTime
	{
		get
		{
			return m_FBInvitationDurationTime;
		}
	}

	public int AbandonShrineDiaCount
	{
		get
		{
			return m_AbandonShrineDiaCount;
		}
	}

	public long ShrineActionInterval
	{
		get
		{
			return m_ShrineActionInterval;
		}
	}

	public int ShrineNoticeDiaCount
	{
		get
		{
			return m_ShrineNoticeDiaCount;
		}
	}

	public int ShrineMessageDiaCount
	{
		get
		{
			return m_ShrineMessageDiaCount;
		}
	}

	public int ShrineMessageChangeDiaCount
	{
		get
		{
			return m_ShrineMessageChangeDiaCount;
		}
	}

	public int ShrineMessageDelayDiaCount
	{
		get
		{
			return m_ShrineMessageDelayDiaCount;
		}
	}

	public long ShrineMessageDurationTime
	{
		get
		{
			return m_ShrineMessageDurationTime;
		}
	}

	public int ShrineNoticeMinChar
	{
		get
		{
			return m_ShrineNoticeMinChar;
		}
	}

	public int ShrineNoticeMaxChar
	{
		get
		{
			return m_ShrineNoticeMaxChar;
		}
	}

	public int ShrineMessageMinChar
	{
		get
		{
			return m_ShrineMessageMinChar;
		}
	}

	public int ShrineMessageMaxChar
	{
		get
		{
			return m_ShrineMessageMaxChar;
		}
	}

	public float ArmUnitHealingResRate
	{
		get
		{
			return m_ArmUnitHealingResRate;
		}
	}

	public float MasterHeroArmSectionATKBuff
	{
		get
		{
			return m_MasterHeroArmSectionATKBuff;
		}
	}

	public int HeroMaxLevel
	{
		get
		{
			return m_HeroMaxLevel;
		}
	}


	public float ItemEnchantReqDiaRate
	{
		get
		{
			return m_ItemEnchantReqDiaRate;
		}
	}

	public float ItemBreakReturnRate
	{
		get
		{
			return m_ItemBreakReturnRate;
		}
	}

	public float ItemBreakReturnRateMin
	{
		get
		{
			return m_ItemBreakReturnRateMin;
		}
	}

	public float ItemBreakReturnRateMax
	{
		get
		{
			return m_ItemBreakReturnRateMax;
		}
	}

	
	public long HeroCorpsAssignInterval
	{
		get
		{
			return m_HeroCorpsAssignInterval;
		}
	}

	public float SameArmSectionATKBuff
	{
		get
		{
			return m_SameArmSectionATKBuff;
		}
	}

	public float SameLikePositionATKBuff
	{
		get
		{
			return m_SameLikePositionATKBuff;
		}
	}

	public float SameMasterRegionATKBuff
	{
		get
		{
			return m_SameMasterRegionATKBuff;
		}
	}

	public float DifferentMasterRegionATKDeBuff
	{
		get
		{
			return m_DifferentMasterRegionATKDeBuff;
		}
	}

	public float SameHeroRegionATKBuff
	{
		get
		{
			return m_SameHeroRegionATKBuff;
		}
	}

	public float DifferentHeroRegionATKDeBuff
	{
		get
		{
			return m_DifferentHeroRegionATKDeBuff;
		}
	}

	public float ProCourageCoef
	{
		get
		{
			return m_ProCourageCoef;
		}
	}

	public float ExpBigCrackProb
	{
		get
		{
			return m_ExpBigCrackProb;
		}
	}

	public float SkillTransSuccessProb
	{
		get
		{
			return m_SkillTransSuccessProb;
		}
	}

	public int RequestFamilyMaxCount
	{
		get
		{
			return m_RequestFamilyMaxCount;
		}
	}

	public string FBBoastLinkURL
	{
		get
		{
			return m_FBBoastLinkURL;
		}
	}

	public int ShrineCorpsCallDiaCount
	{
		get
		{
			return m_ShrineCorpsCallDiaCount;
		}
	}

	public int ShrineCorpsCallReputationValue
	{
		get
		{
			return m_ShrineCorpsCallReputationValue;
		}
	}

	public int ShrineCorpsCallHeroID
	{
		get
		{
			return m_ShrineCorpsCallHeroID;
		}
	}

	public long NPCActionEndInterval
	{
		get
		{
			return m_NPCActionEndInterval;
		}
	}

	/// <summary>
	/// Zero when the world table is empty. This equals the length of RealWorldIDList.
	/// </summary>
	public int RealWorldCount
	{
		get
		{
			return m_RealWorldDataDict.Count;
		}
	}

	/// <summary>
	/// Builds a new list on each call, in the dictionary's enumeration order. Callers may sort or
	/// change it without touching the table.
	/// </summary>
	public List<int> RealWorldIDList
	{
		get
		{
			return new List<int>(m_RealWorldDataDict.Keys);
		}
	}

	/// <summary>
	/// Looks up the world's format id and resolves it to text. An unknown worldID returns
	/// string.Empty, not null.
	/// </summary>
	public string RealWorldName(int worldID)
	{
		// The -1 initializer never reaches GetFormatContents. TryGetValue overwrites it with the
		// found value, or with 0 on a miss, and on a miss the method returns before using it.
		long nameFmID = -1;
		if( m_RealWorldDataDict.TryGetValue( worldID, out nameFmID ) )
		{
			return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(nameFmID);
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the stored instance for the land type, or null if none was added. Callers must check
	/// for null before reading counts.
	/// </summary>
	public TerritoryInfoData GetTerritoryInfoData(GLEnum.KingdomLandType landType)
	{
		TerritoryInfoData infoData = null;
		m_TerritoryInfoDataDict.TryGetValue(landType, out infoData);
		return infoData;
	}

	/// <summary>
	/// The property drops the Day suffix, but the value is m_ClientVersionCheckIntervalDay as
	/// copied.
	/// </summary>
	public int ClientVerCheckInterval
	{
		get { return m_ClientVersionCheckIntervalDay; }
	}

	public int NoticeInterval
	{
		get { return m_NoticeIntervalDay; }
	}

	public int ShopItemCoffeeInterval
	{
		get { return m_ShopItemCoffeeIntervalDay; }
	}

	/// <summary>
	/// Returns m_ShopItemSubscRemindingDay under a shorter name.
	/// </summary>
	public int ShopItemSubReminding
	{
		get { return m_ShopItemSubscRemindingDay; }
	}

	public long TradeQuickSaleInterval
	{
		get { return m_TradeQuickSaleInterval; }
	}

	public float TradeQuickSaleRedRate
	{
		get { return m_TradeQuickSaleRedRate; }
	}

	public int ReportRewardItemID
	{
		get { return m_ReportRewardItemID; }
	}

	/// <summary>
	/// Appends one action type under a land type and holding type, creating any missing inner
	/// dictionary or list first. No duplicate check is made. Adding the same action twice to one
	/// pair leaves two equal entries, and GetActionTypeList then returns both.
	/// </summary>
	void AddActionTypeData(GLEnum.KingdomLandType landType, GLEnum.KingdomLandHoldingType holdingType, GLEnum.KingdomActionType actionType)
	{
		Dictionary<GLEnum.KingdomLandHoldingType, List<GLEnum.KingdomActionType>> actionTypeHoldingDict = null;
		List<GLEnum.KingdomActionType> actionTypeList = null;

		// On a miss, TryGetValue leaves actionTypeHoldingDict null. The new dictionary must be
		// created and registered before the holding-type lookup below, or that lookup would run on
		// null.
		if( m_ActionTypeDict.TryGetValue(landType, out actionTypeHoldingDict) == false )
		{
			actionTypeHoldingDict = new Dictionary<GLEnum.KingdomLandHoldingType, List<GLEnum.KingdomActionType>>();
			m_ActionTypeDict.Add(landType, actionTypeHoldingDict);
		}

		// Same pattern one level down. The list is registered in the holding dictionary before
		// anything is added, so the append below lands in the stored list.
		if( actionTypeHoldingDict.TryGetValue(holdingType, out actionTypeList) == false )
		{
			actionTypeList = new List<GLEnum.KingdomActionType>();
			actionTypeHoldingDict.Add(holdingType, actionTypeList);
		}

		actionTypeList.Add(actionType);
	}

	/// <summary>
	/// Returns the stored list for the pair, not a copy, or null if either the land type or the
	/// holding type has no entry. Callers must handle null and should not change the returned list
	/// unless they mean to change the table.
	/// </summary>
	public List<GLEnum.KingdomActionType> GetActionTypeList(GLEnum.KingdomLandType landType, GLEnum.KingdomLandHoldingType holdingType)
	{
		Dictionary<GLEnum.KingdomLandHoldingType, List<GLEnum.KingdomActionType>> actionTypeHoldingDict = null;
		List<GLEnum.KingdomActionType> actionTypeList = null;

		// A missing land type skips the inner lookup, so actionTypeList keeps its null
		// initializer.
		if( m_ActionTypeDict.TryGetValue(landType, out actionTypeHoldingDict) )
		{
			// On a miss, TryGetValue sets actionTypeList to null, so a known land type with an
			// unknown holding type also returns null.
			actionTypeHoldingDict.TryGetValue(holdingType, out actionTypeList);
		}
		return actionTypeList;
	}



	#region BoardData

	/// <summary>
	/// One board entry. The title, URL and description are kept as format ids, and their string
	/// properties resolve them on each read.
	/// </summary>
	public class BoardData
	{
		int								m_BoardID;
		GLEnum.ManageBoardType		m_BoardType;
		long							m_BoardTitleFmID;
		long							m_BoardURLFmID;
		long							m_DescriptionFmID;
		string							m_ProfileSpriteName;
	
		/// <summary>
		/// Copies the six values from the record. No format id is resolved here.
		/// </summary>
		public BoardData( JStruct.ManageInfoCodeData.BoardData boardData )
		{
			m_BoardID				= boardData.BoardID;
			m_BoardType				= boardData.BoardType;
			m_BoardTitleFmID		= boardData.BoardTitleFmID;
			m_BoardURLFmID			= boardData.BoardURLFmID;
			m_DescriptionFmID		= boardData.DescriptionFmID;
			m_ProfileSpriteName		= boardData.ProfileSpriteName;
		}


		public int BoardID
		{
			get
			{
				return m_BoardID;
			}
		}

		public GLEnum.ManageBoardType BoardType
		{
			get
			{
				return m_BoardType;
			}
		}

		/// <summary>
		/// Gives the raw id. BoardTitle gives the resolved text.
		/// </summary>
		public long BoardTitleFmID
		{
			get
			{
				return m_BoardTitleFmID;
			}
		}

		/// <summary>
		/// Resolves the title id on every get, in the same way as the policy texts.
		/// </summary>
		public string BoardTitle
		{
			get
			{
				return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_BoardTitleFmID);
			}
		}

		public long BoardURLFmID
		{
			get
			{
				return m_BoardURLFmID;
			}
		}

		/// <summary>
		/// The URL is itself looked up through the format manager, so it can differ with the
		/// strings loaded at the time of the call.
		/// </summary>
		public string BoardURL
		{
			get
			{
				return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_BoardURLFmID);
			}
		}

		public long DescriptionFmID
		{
			get
			{
				return m_DescriptionFmID;
			}
		}

		public string Description
		{
			get
			{
				return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_DescriptionFmID);
			}
		}

		/// <summary>
		/// Returns the stored sprite name as a string. No sprite is loaded here.
		/// </summary>
		public string ProfileSprite
		{
			get
			{
				return m_ProfileSpriteName;
			}
		}
	}

	/// <summary>
	/// Keys by BoardID. A second entry with an existing id is dropped with a warning and the first
	/// one stays, so re-adding cannot replace a board.
	/// </summary>
	void AddBoardData(BoardData data)
	{
		if( m_BoardDataDict.ContainsKey(data.BoardID) )
		{
			GL.Inst.DebugLogWarning("ManageInfoData::AddBoardData(" + data.BoardID + ") key has already existed!");
			return;
		}

		m_BoardDataDict.Add(data.BoardID, data);
	}

	/// <summary>
	/// Returns null for an unknown id.
	/// </summary>
	public BoardData GetBoardData(int boardID)
	{
		BoardData boardData = null;
		m_BoardDataDict.TryGetValue(boardID, out boardData);
		return boardData;
	}

	/// <summary>
	/// Filters by type through GetBoardList and takes the first match. When several boards share a
	/// type, which one comes first depends on the dictionary's enumeration order. Returns null when
	/// none match.
	/// </summary>
	public BoardData GetBoardData(GLEnum.ManageBoardType boardType)
	{
		List<ManageInfoData.BoardData> boardDataList = GetBoardList(boardType);
		if(boardDataList.Count > 0)
		{
			return boardDataList[0];
		}

		return null;
	}

	/// <summary>
	/// A new list over the values, so changes to the list do not affect the table. The BoardData
	/// objects themselves are shared.
	/// </summary>
	public List<BoardData> GetBoardList()
	{
		return new List<BoardData>(m_BoardDataDict.Values);
	}

	/// <summary>
	/// Walks every board and keeps those of the given type. The result is never null, only empty
	/// when nothing matches.
	/// </summary>
	public List<BoardData> GetBoardList(GLEnum.ManageBoardType boardType)
	{
        List<BoardData> boardDataList = new List<BoardData>();

        foreach (BoardData boardData in m_BoardDataDict.Values)
        {
            if (boardData.BoardType == boardType)
                boardDataList.Add(boardData);
        }

        return boardDataList;
    }

	#endregion


	#region Signal Light Data

	/// <summary>
	/// 신호등 데이터 구조체
	/// </summary>
	public struct SignalLightData
	{
		/// <summary>
		/// Holds a light type and a pair of login duration bounds. The struct is copied on each
		/// assignment, so entries in the table and in returned lists are separate values.
		/// </summary>
		GLEnum.SignalLightType				m_SignalLightType;
		long								m_LoginMinDurationTime;
		long								m_LoginMaxDurationTime;

		public SignalLightData(JStruct.ManageInfoCodeData.SignalLightData signalLightData)
		{
			m_SignalLightType			= signalLightData.SignalLightType;
			m_LoginMinDurationTime		= signalLightData.LoginMinDurationTime;
			m_LoginMaxDurationTime		= signalLightData.LoginMaxDurationTime;
		}


		public GLEnum.SignalLightType SignalLightType
		{
			get
			{
				return m_SignalLightType;
			}
		}

		public long LoginMinDurationTime
		{
			get
			{
				return m_LoginMinDurationTime;
			}
		}

		public long LoginMaxDurationTime
		{
			get
			{
				return m_LoginMaxDurationTime;
			}
		}
	}

	/// <summary>
	/// Keyed by light type. A second entry of the same type is dropped with a warning, so each type
	/// keeps its first bounds.
	/// </summary>
	void AddLightData(SignalLightData data)
	{
		if( m_LightDataDict.ContainsKey(data.SignalLightType) )
		{
			GL.Inst.DebugLogWarning("ManageInfoData::AddLightData(" + data.SignalLightType + ") key has already existed!");
			return;
		}

		m_LightDataDict.Add(data.SignalLightType, data);
	}

	/// <summary>
	/// Each call returns a new list of struct copies in dictionary order.
	/// </summary>
	public List<SignalLightData> GetLightList()
	{
		return new List<SignalLightData>(m_LightDataDict.Values);
	}

	#endregion


	#region Skill Trans Payment Data

	/// <summary>
	/// 스킬 변경 비용 데이터 클래스
	/// </summary>
	public class SkillTransPaymentData
	{
		/// <summary>
		/// One cost row for a hero grade and a skill slot, with separate gold and diamond amounts.
		/// Grade and slot together form its key in m_SkillTransPaymentDataDict.
		/// </summary>
		int							m_HeroGrade;
		int							m_SkillSlotID;
		long						m_GoldCount;
		int							m_DiamondCount;

		public SkillTransPaymentData(JStruct.ManageInfoCodeData.SkillTransPayment skillTransPayment)
		{
			m_HeroGrade				= skillTransPayment.HeroGrade;
			m_SkillSlotID			= skillTransPayment.SkillSlotID;
			m_GoldCount				= skillTransPayment.GoldCount;
			m_DiamondCount			= skillTransPayment.DiamondCount;
		}
		
		public int HeroGrade
		{
			get
			{
				return m_HeroGrade;
			}
		}

		public int SkillSlotID
		{
			get
			{
				return m_SkillSlotID;
			}
		}

		public long GoldCount
		{
			get
			{
				return m_GoldCount;
			}
		}

		public int DiamondCount
		{
			get
			{
				return m_DiamondCount;
			}
		}
	}

	/// <summary>
	/// Files the entry under its grade and slot. For example, adding grade 3 slot 1 creates the
	/// grade-3 dictionary. Adding grade 3 slot 2 then joins that dictionary. Adding grade 3 slot 1
	/// again logs a warning and keeps the first cost.
	/// </summary>
	void AddSkillTransPaymentData(SkillTransPaymentData data)
	{
		int heroGrade = data.HeroGrade;
		int slotID = data.SkillSlotID;

		Dictionary<int, SkillTransPaymentData> dataDict = null;
		if( m_SkillTransPaymentDataDict.TryGetValue(heroGrade, out dataDict) )
		{
			if( dataDict.ContainsKey(slotID) )
			{
				GL.Inst.DebugLogWarning("UserInfoData::AddSkillTransPaymentData(" + heroGrade + ", " + slotID + ") key has already existed!");
				return;
			}

			dataDict.Add(slotID, data);
		}
		else
		{
			// A grade seen for the first time gets a fresh inner dictionary, filled before it is
			// registered, so no empty inner dictionary is ever stored.
			dataDict = new Dictionary<int, SkillTransPaymentData>();
			dataDict.Add(slotID, data);

			m_SkillTransPaymentDataDict.Add(heroGrade, dataDict);
		}
	}

	/// <summary>
	/// Returns the cost for the grade and slot, or null with a warning when either key is absent.
	/// </summary>
	public SkillTransPaymentData GetSkillTransPaymentData(int grade, int slotID)
	{
		Dictionary<int, SkillTransPaymentData> dataDict = null;
		SkillTransPaymentData data = null;
		// The || short-circuits. When the grade is missing, the slot lookup is skipped, so it
		// never runs on a null dataDict. When the grade exists but the slot does not, TryGetValue
		// sets data to null.
		if( (m_SkillTransPaymentDataDict.TryGetValue(grade, out dataDict) == false) ||
            (dataDict.TryGetValue(slotID, out data) == false) )
        {
            GL.Inst.DebugLogWarning("UserInfoData::GetSkillTransPaymentData(" + grade + ", " + slotID + "): key has not found!");
        }
		return data;
	}

	/// <summary>
	/// The outer list is new, but its elements are the stored inner dictionaries, one per grade, in
	/// enumeration order.
	/// </summary>
	public List<Dictionary<int, SkillTransPaymentData>> GetSkillTransPaymentDataList()
	{
		return new List<Dictionary<int, SkillTransPaymentData>>(m_SkillTransPaymentDataDict.Values);
	}

	#endregion


	#region Attribute Payment

	/// <summary>
	/// Returns the diamond cost for the transfer type. On a miss, TryGetValue writes default(int)
	/// into diaCount, so an absent type yields 0 and the -1 initializer never reaches the caller.
	/// </summary>
	public int GetAttributeTransDiaCount(GLEnum.HeroAttrTransType transType)
	{
		int diaCount = -1;
		m_AttributeTransPaymentDict.TryGetValue(transType, out diaCount);
		return diaCount;
	}

	#endregion


	#region Primary Territory Effect

	/// <summary>
	/// One value per buff type. A repeated type is dropped with a warning and the first value
	/// stays.
	/// </summary>
	void AddPrimaryTerrEffectData(GLEnum.BuffEffectType type, double data)
	{
		if( m_PrimaryTerritoryEffectDict.ContainsKey(type) )
		{
			GL.Inst.DebugLogWarning("UserInfoData::AddPrimaryTerrEffectData(" + type + ") key has already existed!");
			return;
		}

		m_PrimaryTerritoryEffectDict.Add(type, data);
	}

	/// <summary>
	/// Returns 0 for a type that was never added, which a caller cannot tell apart from a stored 0.
	/// </summary>
	public double GetPrimaryTerrEffectData(GLEnum.BuffEffectType type)
	{
		double value = 0;
		m_PrimaryTerritoryEffectDict.TryGetValue(type, out value);
		return value;
	}

	/// <summary>
	/// New list of the buff types present, in enumeration order.
	/// </summary>
	public List<GLEnum.BuffEffectType> GetPrimaryTerrEffectDataList()
	{
		return new List<GLEnum.BuffEffectType>(m_PrimaryTerritoryEffectDict.Keys);
	}

	#endregion


	#region Change Temple Hero Grade
	/// <summary>
	/// Uses the indexer rather than Add, so a repeated grade replaces the earlier cost without a
	/// warning. The last value added wins.
	/// </summary>
	void AddChangeTempleHeroData(int grade, int diamond)
	{
		m_ChangeTempleHeroDataDict[grade] = diamond;
	}

	/// <summary>
	/// Returns the cost for the grade. On a miss it logs a warning and returns 0, because
	/// TryGetValue resets the out value to its default.
	/// </summary>
	public int GetChangeTempleHeroData(int grade)
	{
		int diamond = 0;
		if( m_ChangeTempleHeroDataDict.TryGetValue(grade, out diamond) == false )
		{
			GL.Inst.DebugLogWarning("UserInfoData::GetChangeTempleHeroData(" + grade + "): key has not found!");
		}
		return diamond;
	}

	/// <summary>
	/// New list of the grades present. Callers can sort it freely.
	/// </summary>
	public List<int> GetChangeTempleHeroDataList()
	{
		return new List<int>(m_ChangeTempleHeroDataDict.Keys);
	}
	#endregion


	#region Big Crack Probability
	/// <summary>
	/// A repeated level is dropped with a warning, and the first probability stays.
	/// </summary>
	void AddBigCrackProbIncData(int level, float probability)
	{
		if( m_BigCrackProbIncDataDict.ContainsKey(level) )
		{
			GL.Inst.DebugLogWarning("UserInfoData::AddBigCrackProbIncData(" + level + ") key has already existed!");
			return;
		}

		m_BigCrackProbIncDataDict.Add(level, probability);
	}

	/// <summary>
	/// Returns the highest rate among thresholds at or below level, stopping at the first key above
	/// level. The early stop expects keys in ascending order, and the list is taken in dictionary
	/// order without sorting. Example: levels 1, 5, 10 with rates 0.1, 0.3, 0.2 and level 7 gives
	/// 0.1, then 0.3, then stops at 10, so the result is 0.3. A level below every key, or an empty
	/// table, gives 0.
	/// </summary>
	public float GetBigCrackProbIncData(int level)
	{
		float probabilityIncRate = 0f;
		List<int> dataLevels = new List<int>(m_BigCrackProbIncDataDict.Keys);

		for( int i = 0, count = dataLevels.Count; i < count; ++i )
		{
			int dataLevel = dataLevels[i];
			if( dataLevel > level )
			{
				break;
			}

			float dataIncRate = m_BigCrackProbIncDataDict[dataLevel];
			// The result takes the largest rate seen, not the rate of the highest level seen. A
			// lower rate at a higher level does not replace a larger one.
			if( dataIncRate > probabilityIncRate )
			{
				probabilityIncRate = dataIncRate;
			}
		}

		return probabilityIncRate;
	}
	#endregion


	#region Hero Grade Collect Reward Data
	/// <summary>
	/// Files a reward under grade and reward type. A repeated pair logs a warning and keeps the
	/// first reward, so one grade can hold several rewards only if their types differ.
	/// </summary>
	void AddHeroGradeCollectRewardData(HeroGradeCollectRewardData data)
	{
		int heroGrade = data.Grade;
		int rewardType = data.RewardType;

		Dictionary<int, HeroGradeCollectRewardData> dataDict = null;
		if( m_HeroGradeCollectRewardDict.TryGetValue(heroGrade, out dataDict) )
		{
			if( dataDict.ContainsKey(rewardType) )
			{
				GL.Inst.DebugLogWarning("UserInfoData::AddHeroGradeCollectRewardData(" + heroGrade + ", " + rewardType + ") key has already existed!");
				return;
			}

			dataDict.Add(rewardType, data);
		}
		else
		{
			dataDict = new Dictionary<int, HeroGradeCollectRewardData>();
			dataDict.Add(rewardType, data);

			m_HeroGradeCollectRewardDict.Add(heroGrade, dataDict);
		}
	}

	/// <summary>
	/// Builds a new list of the grade's rewards, one per reward type, in enumeration order. An
	/// unknown grade gives an empty list, not null.
	/// </summary>
	public List<HeroGradeCollectRewardData> GetHeroGradeCollectRewardDataList(int grade)
	{
		List<HeroGradeCollectRewardData> rewardDataList = new List<HeroGradeCollectRewardData>();

		Dictionary<int, HeroGradeCollectRewardData> dataDict = null;
		if( m_HeroGradeCollectRewardDict.TryGetValue(grade, out dataDict) )
		{
			foreach( HeroGradeCollectRewardData rewardData in dataDict.Values )
			{
				rewardDataList.Add(rewardData);
			}
		}
		return rewardDataList;
	}

	/// <summary>
	/// A reward row for collecting heroes of a grade. It holds type, count, target and replacement
	/// target copied from the record.
	/// </summary>
	public class HeroGradeCollectRewardData
	{
		int								m_Grade;
		int								m_RewardType;
		int								m_RewardCount;
		int								m_RewardTarget;
		int								m_ReplaceTarget;

		public HeroGradeCollectRewardData(JStruct.ManageInfoCodeData.HeroGradeCollectReward heroGradeCollectReward)
		{
			m_Grade				= heroGradeCollectReward.Grade;
			m_RewardType		= heroGradeCollectReward.RewardType;
			m_RewardCount		= heroGradeCollectReward.RewardCount;
			m_RewardTarget		= heroGradeCollectReward.RewardTarget;
			m_ReplaceTarget		= heroGradeCollectReward.ReplaceTarget;
		}
		
		public int Grade
		{
			get
			{
				return m_Grade;
			}
		}

		public int RewardType
		{
			get
			{
				return m_RewardType;
			}
		}

		public int RewardCount
		{
			get
			{
				return m_RewardCount;
			}
		}

		public int RewardTarget
		{
			get
			{
				return m_RewardTarget;
			}
		}

		public int ReplaceTarget
		{
			get
			{
				return m_ReplaceTarget;
			}
		}
	}
	#endregion


	#region Kakao Invitation Reward
	/// <summary>
	/// Keyed by invitation count. A second reward for the same count is dropped with a warning.
	/// </summary>
	void AddKakaoRewardData(KakaoRewardData data)
	{
		int invitationCount = data.InvitationCount;
		if( m_KakaoRewardDict.ContainsKey(invitationCount) )
		{
			GL.Inst.DebugLogWarning("UserInfoData::AddKakaoRewardData(" + invitationCount + ") key has already existed!");
			return;
		}

		m_KakaoRewardDict.Add(invitationCount, data);
	}

    /// <summary>
    /// Returns a new list of the invitation counts that have rewards, in enumeration order. Callers
    /// that need ascending counts must sort it.
    /// </summary>
    public List<int> GetKakaoRewardInvitationList()
    {
        return new List<int>(m_KakaoRewardDict.Keys);
    }

    /// <summary>
    /// Matches the count exactly and returns null otherwise. A count between two stored counts gets
    /// no reward from this lookup.
    /// </summary>
    public KakaoRewardData GetKakaoRewardData(int invitationCount)
    {
        KakaoRewardData data = null;
        m_KakaoRewardDict.TryGetValue(invitationCount, out data);

        return data;
    }

	/// <summary>
	/// A reward row tied to an exact invitation count. It has the same reward fields as
	/// HeroGradeCollectRewardData.
	/// </summary>
	public class KakaoRewardData
	{
		int								m_InvitationCount;
		int								m_RewardType;
		int								m_RewardCount;
		int								m_RewardTarget;
		int								m_ReplaceTarget;

		public KakaoRewardData(JStruct.ManageInfoCodeData.KakaoInvitationReward kakaoInvitationReward)
		{
			m_InvitationCount	= kakaoInvitationReward.InvitationCount;
			m_RewardType		= kakaoInvitationReward.RewardType;
			m_RewardCount		= kakaoInvitationReward.RewardCount;
			m_RewardTarget		= kakaoInvitationReward.RewardTarget;
			m_ReplaceTarget		= kakaoInvitationReward.ReplaceTarget;
		}
		
		public int InvitationCount
		{
			get
			{
				return m_InvitationCount;
			}
		}

		public int RewardType
		{
			get
			{
				return m_RewardType;
			}
		}

		public int RewardCount
		{
			get
			{
				return m_RewardCount;
			}
		}

		public int RewardTarget
		{
			get
			{
				return m_RewardTarget;
			}
		}

		public int ReplaceTarget
		{
			get
			{
				return m_ReplaceTarget;
			}
		}
	}
	#endregion


	#region Facebook SNS
	/// <summary>
	/// Scans the list in order and returns the first entry whose ConditionType and Condition1 both
	/// match. Condition2 and Condition3 play no part in the match. Returns null when nothing
	/// matches.
	/// </summary>
	public FacebookBoastData GetFacebookBoastData(GLEnum.FacebookShareType conditionType, int condition)
	{
		FacebookBoastData boastData = null;
		foreach( FacebookBoastData data in m_FacebookBoastList )
		{
			if( data.ConditionType == conditionType && data.Condition1 == condition )
			{
				boastData = data;
				break;
			}
		}
		return boastData;
	}

	/// <summary>
	/// One shareable entry. It holds an image URL string, up to three condition values and reward
	/// fields, all copied from the record.
	/// </summary>
	public class FacebookBoastData
	{
		int								m_FBBoastID;
		string							m_ImageURL;
		GLEnum.FacebookShareType		m_ConditionType;
		int								m_Condition1;
		int								m_Condition2;
		int								m_Condition3;
		int								m_RewardType;
		int								m_RewardCount;
		int								m_RewardTarget;
		int								m_ReplaceTarget;

		public FacebookBoastData(JStruct.ManageInfoCodeData.FaceBookBoast faceBookBoast)
		{
			m_FBBoastID			= faceBookBoast.FBBoastID;
			m_ImageURL			= faceBookBoast.ImageURL;
			m_ConditionType		= faceBookBoast.ConditionType;
			m_Condition1		= faceBookBoast.Condition1;
			m_Condition2		= faceBookBoast.Condition2;
			m_Condition3		= faceBookBoast.Condition3;
			m_RewardType		= faceBookBoast.RewardType;
			m_RewardCount		= faceBookBoast.RewardCount;
			m_RewardTarget		= faceBookBoast.RewardTarget;
			m_ReplaceTarget		= faceBookBoast.ReplaceTarget;
		}
		
		public int FBBoastID
		{
			get
			{
				return m_FBBoastID;
			}
		}

		public string ImageURL
		{
			get
			{
				return m_ImageURL;
			}
		}

		public GLEnum.FacebookShareType ConditionType
		{
			get
			{
				return m_ConditionType;
			}
		}

		public int Condition1
		{
			get
			{
				return m_Condition1;
			}
		}

		public int Condition2
		{
			get
			{
				return m_Condition2;
			}
		}

		public int Condition3
		{
			get
			{
				return m_Condition3;
			}
		}

		public int RewardType
		{
			get
			{
				return m_RewardType;
			}
		}

		public int RewardCount
		{
			get
			{
				return m_RewardCount;
			}
		}

		public int RewardTarget
		{
			get
			{
				return m_RewardTarget;
			}
		}

		public int ReplaceTarget
		{
			get
			{
				return m_ReplaceTarget;
			}
		}
	}
	#endregion

	
	#region UserSymbolData
	/// <summary>
	/// A symbol entry with its id, its symbol type and the sprite name shown for it.
	/// </summary>
	public class UserSymbolData
	{
		int m_SymbolID;
		GLEnum.UserSymbolType m_SymbolType;
		string m_ProfileSpriteName;
	
		public UserSymbolData( JStruct.ManageInfoCodeData.UserSymbol symbolData )
		{
			m_SymbolID					= symbolData.SymbolID;
			m_SymbolType				= symbolData.SymbolType;
			m_ProfileSpriteName			= symbolData.ProfileSpriteName;
		}


		public int SymbolID
		{
			get
			{
				return m_SymbolID;
			}
		}

		public GLEnum.UserSymbolType SymbolType
		{
			get
			{
				return m_SymbolType;
			}
		}

		public string ProfileSpriteName
		{
			get
			{
				return m_ProfileSpriteName;
			}
		}
	}

	/// <summary>
	/// A colour entry. The hex string is parsed into a Color once, in the constructor, and only the
	/// parsed Color is exposed.
	/// </summary>
	public class UserSymbolColorData
	{
		int m_SymbolColorID;
		GLEnum.UserSymbolType m_SymbolType;
		string m_ColorValue;
		Color m_Color;
	
		public UserSymbolColorData( JStruct.ManageInfoCodeData.UserSymbolColor symbolColor )
		{
			m_SymbolColorID				= symbolColor.SymbolColorID;
			m_SymbolType				= symbolColor.SymbolType;
			m_ColorValue				= symbolColor.ColorValue;
			// MakeColor runs during construction, so a bad colour string gives a transparent black
			// colour from the start rather than an error later.
			m_Color						= MakeColor(m_ColorValue);
		}


		public int SymbolColorID
		{
			get
			{
				return m_SymbolColorID;
			}
		}

		public GLEnum.UserSymbolType SymbolType
		{
			get
			{
				return m_SymbolType;
			}
		}

		public Color Color
		{
			get
			{
				return m_Color;
			}
		}

		/// <summary>
		/// Reads hex pairs as red, green, blue and, with exactly eight characters, alpha, dividing
		/// each by 255. For example "FF8000" gives r 1, g about 0.502, b 0, a 1. Null or empty
		/// input returns transparent black. With seven characters or more than eight, alpha is 1
		/// and the extra characters are ignored.
		/// </summary>
		Color MakeColor(string aStr)
		{
			// The Color32 converts to a Color with all four channels 0. That transparent black is
			// what null or empty input returns.
			Color color = new Color32(0, 0, 0, 0);
			if(aStr != null && aStr.Length > 0)
			{
				// Strings shorter than six characters make Substring throw, and non-hex characters
				// such as a leading # make int.Parse throw. Both land in the catch.
				try
				{
					color.r = (float)(int.Parse(aStr.Substring(0, 2), NumberStyles.HexNumber)) / 255f;
					color.g = (float)(int.Parse(aStr.Substring(2, 2), NumberStyles.HexNumber)) / 255f;
					color.b = (float)(int.Parse(aStr.Substring(4, 2), NumberStyles.HexNumber)) / 255f;
					if(aStr.Length == 8)
					{
						color.a = (float)(int.Parse(aStr.Substring(6, 2), NumberStyles.HexNumber)) / 255f;
					}
					else
					{
						color.a = 1f;
					}
				}
				catch(System.Exception e)
				{
					// On any parse failure it logs a warning and returns transparent black, so a
					// broken colour is invisible rather than stopping construction.
					GL.Inst.DebugLogWarning("VNSceneMapEffectData color change exception " + e.ToString());
					return new Color(0f, 0f, 0f, 0f);
				}
			}
			return color;
		}
	}


	/// <summary>
	/// Keyed by SymbolID. A repeated id logs a warning and the first symbol stays.
	/// </summary>
	void AddUserSymbolDataData(UserSymbolData data)
	{
		if( m_UserSymbolDataDict.ContainsKey(data.SymbolID) )
		{
			GL.Inst.DebugLogWarning("ManageInfoData::AddUserSymbolDataData(" + data.SymbolID + ") key has already existed!");
			return;
		}

		m_UserSymbolDataDict.Add(data.SymbolID, data);
	}

	/// <summary>
	/// Scans every symbol and keeps those of the given type. The list is new and can be empty, but
	/// it is never null.
	/// </summary>
	public List<UserSymbolData> GetUserSymbolDataList( GLEnum.UserSymbolType symbolType )
	{
		List<UserSymbolData> list = new List<UserSymbolData>();

		foreach(UserSymbolData data in m_UserSymbolDataDict.Values)
		{
			if( data.SymbolType == symbolType )
			{
				list.Add( data );
			}
		}
		return list;
	}

	/// <summary>
	/// Same filter as GetUserSymbolDataList, but it collects ids only.
	/// </summary>
	public List<int> GetUserSymbolDataIDList(GLEnum.UserSymbolType symbolType)
	{
		List<int> list = new List<int>();

		foreach(UserSymbolData data in m_UserSymbolDataDict.Values)
		{
			if( data.SymbolType == symbolType )
			{
				list.Add(data.SymbolID);
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the symbol for the id, or null when it is absent.
	/// </summary>
	public UserSymbolData GetUserSymbolData(int symbolID)
	{
		UserSymbolData data = null;
		if( m_UserSymbolDataDict.TryGetValue(symbolID, out data) )
		{
		}
		return data;
	}

	/// <summary>
	/// Returns the first symbol of the given type in enumeration order, or null. When several share
	/// a type, which one comes back depends on dictionary order.
	/// </summary>
	public UserSymbolData GetUserSymbolData(GLEnum.UserSymbolType symbolType)
	{
		foreach(UserSymbolData data in m_UserSymbolDataDict.Values)
		{
			if( data.SymbolType == symbolType )
			{
				return data;
			}
		}
		return null;
	}

	/// <summary>
	/// Keyed by SymbolColorID. A repeated id logs a warning and the first colour stays.
	/// </summary>
	void AddUserSymbolColorDataData(UserSymbolColorData data)
	{
		if( m_UserSymbolColorDataDict.ContainsKey(data.SymbolColorID) )
		{
			GL.Inst.DebugLogWarning("ManageInfoData::AddUserSymbolColorDataData(" + data.SymbolColorID + ") key has already existed!");
			return;
		}

		m_UserSymbolColorDataDict.Add(data.SymbolColorID, data);
	}

	/// <summary>
	/// New list of the colours for the given symbol type. It is empty when none match.
	/// </summary>
	public List<UserSymbolColorData> GetUserSymbolColorDataList( GLEnum.UserSymbolType symbolType )
	{
		List<UserSymbolColorData> list = new List<UserSymbolColorData>();
		
		foreach(UserSymbolColorData data in m_UserSymbolColorDataDict.Values)
		{
			if( data.SymbolType == symbolType )
			{
				list.Add( data );
			}
		}
		return list;
	}

	/// <summary>
	/// Same filter as GetUserSymbolColorDataList, but it collects colour ids.
	/// </summary>
	public List<int> GetUserSymbolColorDataIDList(GLEnum.UserSymbolType symbolType)
	{
		List<int> list = new List<int>();
		
		foreach(UserSymbolColorData data in m_UserSymbolColorDataDict.Values)
		{
			if( data.SymbolType == symbolType )
			{
				list.Add(data.SymbolColorID);
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the colour entry for the id, or null when it is absent.
	/// </summary>
	public UserSymbolColorData GetUserSymbolColorData(int colorID)
	{
		UserSymbolColorData data = null;
		if( m_UserSymbolColorDataDict.TryGetValue(colorID, out data) )
		{
		}
		return data;
	}

	/// <summary>
	/// First colour of the given type in enumeration order, or null when there is none.
	/// </summary>
	public UserSymbolColorData GetUserSymbolColorData(GLEnum.UserSymbolType symbolType)
	{
		foreach(UserSymbolColorData data in m_UserSymbolColorDataDict.Values)
		{
			if( data.SymbolType == symbolType )
			{
				return data;
			}
		}
		return null;
	}

	#endregion

	#region Hero Stat Relative Dic

	/// <summary>
	/// 활약 % 에 대응하는 활약 효율 %를 반환해 주는 함수
	/// </summary>
	public float GetHeroStatRelativeValue(float relativeValue)
	{
		// Works as a step lookup: it returns the value of the largest key at or below
		// relativeValue. An input below every key gets the smallest key's value, and an empty
		// table gives 0. Example: keys 0, 50, 100 with values 10, 60, 100. An input of 75 gives
		// 60, and an input of -5 gives 10.
		List<float> keyList = new List<float>(m_HeroStatRelativeDict.Keys);

		if (keyList.Count <= 0)
		{
			return 0;
		}

		// The scan below overwrites the result for every qualifying key. Sorting ascending makes
		// the last overwrite come from the largest key at or below the input. Without the sort,
		// dictionary order would decide the result.
		keyList.Sort();

		// Seeding with the smallest key's value sets the result for inputs below every key. It is
		// safe because the empty case has already returned.
		float resultValue = m_HeroStatRelativeDict[keyList[0]];

		foreach (var target in keyList)
		{
			if (target <= relativeValue)
			{
				resultValue = m_HeroStatRelativeDict[target];
			}
		}

		return resultValue;
	}

	#endregion

	#region TerritoryInfoData
	/// <summary>
	/// Per-land-type resource figures. Four are counts per report, five are counts per day, and all
	/// are copied unchanged from the record.
	/// </summary>
	public class TerritoryInfoData
	{
		#region Field
		GLEnum.KingdomLandType		m_KingdomLandType;
		int							m_GoldCountPerReport;
		int							m_FoodCountPerReport;
		int							m_WoodCountPerReport;
		int							m_IronCountPerReport;
		int							m_WaterCountPerDay;
		int							m_FireCountPerDay;
		int							m_LightCountPerDay;
		int							m_WindCountPerDay;
		int							m_EarthCountPerDay;
		#endregion
		
		public TerritoryInfoData(JStruct.ManageInfoCodeData.TerritoryInfoData infoData)
		{
			m_KingdomLandType			= infoData.KingdomLandType;
			m_GoldCountPerReport		= infoData.GoldCountPerReport;
			m_FoodCountPerReport		= infoData.FoodCountPerReport;
			m_WoodCountPerReport		= infoData.WoodCountPerReport;
			m_IronCountPerReport		= infoData.IronCountPerReport;
			m_WaterCountPerDay			= infoData.WaterCountPerDay;
			m_FireCountPerDay			= infoData.FireCountPerDay;
			m_LightCountPerDay			= infoData.LightCountPerDay;
			m_WindCountPerDay			= infoData.WindCountPerDay;
			m_EarthCountPerDay			= infoData.EarthCountPerDay;
		}

		public GLEnum.KingdomLandType KingdomLandType
		{
			get { return m_KingdomLandType; }
		}

		public int GoldCountPerReport
		{
			get { return m_GoldCountPerReport; }
		}

		public int FoodCountPerReport
		{
			get { return m_FoodCountPerReport; }
		}

		public int WoodCountPerReport
		{
			get { return m_WoodCountPerReport; }
		}

		public int IronCountPerReport
		{
			get { return m_IronCountPerReport; }
		}

		public int WaterCountPerDay
		{
			get { return m_WaterCountPerDay; }
		}

		public int FireCountPerDay
		{
			get { return m_FireCountPerDay; }
		}

		public int LightCountPerDay
		{
			get { return m_LightCountPerDay; }
		}

		public int WindCountPerDay
		{
			get { return m_WindCountPerDay; }
		}

		public int EarthCountPerDay
		{
			get { return m_EarthCountPerDay; }
		}
	}
	#endregion
}
