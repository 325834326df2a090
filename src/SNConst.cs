/*
 * Maps game enum values, flags and numbers to sprite names, plus a display scale for reward icons
 * and a tint color for user symbols, so UI code picks its artwork from one place. Most methods
 * build a name from a fixed prefix and the enum member's name via ToString, a zero-padded number,
 * or a tier chosen by numeric thresholds. Values a method does not list give an empty string or a
 * fixed fallback. Renaming an enum member therefore changes which sprite is requested. Some
 * methods chain: GetChatIconName goes through GetGuildDiplomacyIconSpriteName into
 * GetPopupIconSpriteName, and GetItemButtonSpriteName takes its backgrounds from
 * GetMidBtnSpriteName; only the two flag lookups read shared data, through DM.Inst.ManageData.
 */
using static GLEnum;
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Every member is a const or a static method, so callers use it as SNConst.Name without an
/// instance, and there is no state to set up or keep in order.
/// </summary>
public class SNConst
{
    #region Sprite Prefix Constant

    /// <summary>
    /// These constants are finished sprite names, used directly rather than as prefixes; the
    /// methods below build most other names at run time.
    /// </summary>
    public const string MAILICON_OLD					= "MailIcon_Old";           // Message icon
    public const string MAILICON_NEW					= "MailIcon_New";				// Message icon
    public const string TABBTN_ACTIVATED					= "TabBtnActive";               // Tab Button Active
    public const string TABBTN_DEACTIVATED				= "TabBtnBack";                 // Tab Button Back

    public const string HERO_CARD_NONE                  = "C_None";
    public const string HERO_PROFILE_NONE               = "TransParent";
    public const string HERO_PROFILE_NONE_FEMALE        = "F_female";
    public const string HERO_PROFILE_NONE_MALE          = "F_male";
    public const string HERO_CARD_RANDOM				= "C_Random";
    public const string HERO_SKILL_NONE					= "Skill_None";
	/// <summary>
	/// Has the same value as HERO_SKILL_NONE, so a locked skill slot and an empty one ask for the
	/// same sprite.
	/// </summary>
	public const string HERO_SKILL_LOCKED				= "Skill_None";

    public const string BATTLE_CASTLE_GATE              = "AP_CastleGate";              // Battle Field
    public const string BATTLE_CASTLE_GATE_ICON         = "Icon_CastleGate";            // Battle Field
    public const string BATTLE_HERO_SKILL_ICON          = "Icon_Skill";                 // Battle Field

    public const string UNIT_NORMAL_BAR                 = "Unit_Normal_Bar";            // Battle Field
    public const string UNIT_BROWN_BAR                  = "Unit_Brown_Bar";             // Battle Field
    public const string UNIT_RED_BAR                    = "Unit_Red_Bar";               // Battle Field

    public const string QUEST_DISABLE					= "Disable";					// Alliance

    public const string PROFILE_FG_DEFAULT              = "ProfileFG";                  // UI - VN Screen
    public const string VN_BG_DEFAULT                   = "VN_TextBg";                  // UI - VN Screen
    public const string VN_BG_TRANSPARENT               = "Transparent";                // UI - VN Screen

    public const string GUILD_STATUE_DEFAULT            = "Statue_GB_Normal";           // Alliance
    public const string GUILD_QUEST_DEFAULT             = "Q_Guild_001";				// Alliance

    public const string GUILD_QUEST_MISSION				= "Q_Guild_Select";				// Alliance

    public const string FEEDBACK_BIG_FRAME              = "BigFrame";                   // Feedback
    public const string FEEDBACK_SMALL_FRAME            = "SmallFrame";                 // Feedback
    public const string FEEDBACK_REPORT                 = "Report";                     // Feedback
    public const string FEEDBACK_REPORT_GIFT            = "Item_Use_0325";              // Feedback

    /// <summary>
    /// REPORT_ACTIVE and REPORT_DEACTIIVE differ only by the "_02" suffix; code that switches
    /// between them must use these exact names.
    /// </summary>
    public const string REPORT_ACTIVE                   = "EventBtn_Report_02";         // Report
    public const string REPORT_DEACTIIVE                = "EventBtn_Report";            // Report
    #endregion Sprite Prefix Constant

    /// <summary>
    /// Inclusive bounds on the integer value of ChattingMessageClass. GetChatIconName treats values
    /// 20 through 27 as diplomacy messages. Each member name in that range must also exist in
    /// GuildDiplomacyReqType, because the two enums are matched by name and not by number.
    /// </summary>
    private const int DIPLOMACY_CHAT_CLASS_FIRST        = 20;
    private const int DIPLOMACY_CHAT_CLASS_LAST         = 27;

    public static string GetMainButtonSpriteName(MainButtonType buttonType)
    {
        // Uses the enum member's name as written, so a member called X requests "MainBtn_X";
        // renaming the member changes the sprite that is looked up.
        return "MainBtn_" + buttonType.ToString();
    }

    public static string GetMessageIconSpriteName(MessageType messageType)
    {
        //현재 Foward는 MessageType.Replay로 보이기 때문에, 이를 해결하기 위하여 추가함
        if (messageType == MessageType.Foward)
            return "MailIcon_Replay";

        // Every message type other than Foward requests "MailIcon_" plus its member name.
        return "MailIcon_" + messageType.ToString();
    }

    public static string GetArmMarkSpriteName(ArmSectionType armSectionType)
    {
        // Built from the member name, so each ArmSectionType member needs a matching "ArmMark_"
        // sprite.
        return "ArmMark_" + armSectionType.ToString();
    }

    /// <summary>
    /// Maps a territory land index and a building level to a decoration sprite name with four
    /// stages.
    /// </summary>
    public static string GetLandDecoSpriteNameLV(TerritoryLandIndex landIndex ,int level)
    {
        int lv = 0;
        // Stages: levels below 1 give 0, 1 to 6 give 1, 7 to 14 give 2, and 15 and above give 3.
        // Negative levels land in stage 0.
        if (level < 1)
            lv = 0;
        else if (level < 7)
            lv = 1;
        else if (level < 15)
            lv = 2;
        else
            lv = 3;

        // The index is written as its integer value padded to three digits and the stage to two.
        // For example, an index whose value is 5 at level 9 gives stage 2 and the name "005_02".
        return string.Format("{0:D3}_{1:D2}", (int)landIndex, lv);
    }

    /// <summary>
    /// Builds a building sprite name with three level stages.
    /// </summary>
    public static string GetBLDGSpriteNameLV(BuildingType bldgType, int level)
    {
        // building은 3종류 뿐이라 따로 중앙 레벨엔 없음
        int lv = 1;
        // Levels below 5, including zero and negative levels, give stage 1; 5 to 12 give stage 2;
        // 13 and above give stage 3. For example, level 12 gives "BLDG_<type>_02" and level 13
        // gives "BLDG_<type>_03".
        if (level < 5)
            lv = 1;
        else if (level < 13)
            lv = 2;
        else
            lv = 3;
        return string.Format("BLDG_{0}_{1:D2}", bldgType.ToString(), lv);
    }

    public static string GetBLDGProfileSpriteName(BuildingType bldgType)
    {
        // One profile sprite per building type, with no level stage, unlike GetBLDGSpriteNameLV.
        return "BLDG_" + bldgType.ToString() + "_Profile";
    }

	public static string GetQuestProfileRibbonSpriteName(QuestType questType)
	{
		// The colour suffix is appended to a fixed prefix, so each result looks like
		// "ProfileRibbon_Purple".
		StringBuilder sb = new StringBuilder("ProfileRibbon_");
		
		switch(questType)
		{
			case QuestType.Main:
				sb.Append("Green");
				break;

			case QuestType.Daily:
				sb.Append("Purple");
				break;

			case QuestType.CondNormal:
				sb.Append("Yellow");
				break;

			case QuestType.CondSocial:
				sb.Append("Blue");
				break;

			case QuestType.CondCheck:
				sb.Append("Red");
				break;

			case QuestType.Premium:
				sb.Append("Premium");
				break;

			// Any quest type not listed, including types added later, gets the same green ribbon
			// as Main.
			default:
				sb.Append("Green");
				break;
		}

		return sb.ToString();
	}

    /// <summary>
    /// Chooses the map sprite for a kingdom land tile from its type and two state flags.
    /// </summary>
    public static string GetKingdomLandSpriteName(KingdomLandType landType, bool isEmpty, bool isNormal)
    {
		// A BigCrack that is not normal is drawn as a Crack. The switch below then sends it to the
		// "_Destroyed" branch, so it gets "Land_Crack_Destroyed" rather than a red-stone name.
		if (landType == KingdomLandType.BigCrack)
		{
			if(isNormal == false)
			{
				landType = KingdomLandType.Crack;
			}
		}

		StringBuilder sb = new StringBuilder();
		// The type name in the prefix is taken after the BigCrack remap, so the remapped tile's
		// name starts with "Land_Crack".
		sb.Append(string.Format("Land_{0}", landType.ToString()));
		switch(landType)
		{
			case KingdomLandType.Territory:
				// Territory uses isEmpty: "Land_Territory_Empty" when no castle is present,
				// otherwise "Land_Territory_Castle".
				sb.Append(isEmpty ? "_Empty" : "_Castle");
				break;

			case KingdomLandType.Crack:
				// Crack uses isNormal: "Land_Crack_BlueStone" when normal, otherwise
				// "Land_Crack_Destroyed".
				sb.Append(isNormal ? "_BlueStone" : "_Destroyed");
				break;

			case KingdomLandType.BigCrack:
				sb.Append("_RedStone");
				break;

			case KingdomLandType.AbandonTerritory:
				// AbandonTerritory always gets the castle suffix. Types not listed in this switch
				// are returned as just "Land_<type>".
				sb.Append("_Castle");
				break;

		}

		return sb.ToString();
    }

    /// <summary>
    /// Builds the flag sprite for a land tile. It uses the same BigCrack remap as
    /// GetKingdomLandSpriteName but has fewer suffix cases.
    /// </summary>
    public static string GetKingdomLandFlagSpriteName(KingdomLandType landType, bool isEmpty, bool isNormal)
    {
		// A BigCrack that is not normal is treated as a Crack here too, but its flag becomes
		// "Land_Crack_BlueStone_Flag_0", because this switch does not use isNormal.
		if (landType == KingdomLandType.BigCrack)
		{
			if (isNormal == false)
			{
				landType = KingdomLandType.Crack;
			}
		}

		StringBuilder sb = new StringBuilder();
		sb.Append(string.Format("Land_{0}", landType.ToString()));
		// Only Crack and BigCrack get a stone suffix. Any other type becomes "Land_<type>_Flag_0".
		switch (landType)
		{
			case KingdomLandType.Crack:
				sb.Append("_BlueStone");
				break;

			case KingdomLandType.BigCrack:
				sb.Append("_RedStone");
				break;
		}
		sb.Append("_Flag_0");
		return sb.ToString();
    }
		
    /// <summary>
    /// Builds the profile sprite for a land tile. It follows GetKingdomLandSpriteName's rules and
    /// then appends "_Profile".
    /// </summary>
    public static string GetKingdomLandProfileSpriteName(KingdomLandType landType, bool isEmpty, bool isNormal)
    {
		if (landType == KingdomLandType.BigCrack)
		{
			if (isNormal == false)
			{
				landType = KingdomLandType.Crack;
			}
		}
		
		StringBuilder sb = new StringBuilder();
		sb.Append(string.Format("Land_{0}", landType.ToString()));
		// Unlike the map sprite, AbandonTerritory has no case here, so it gives
		// "Land_AbandonTerritory_Profile" without "_Castle". An empty territory gives
		// "Land_Territory_Empty_Profile".
		switch (landType)
		{
			case KingdomLandType.Territory:
				sb.Append(isEmpty ? "_Empty" : "_Castle");
				break;

			case KingdomLandType.Crack:
				sb.Append(isNormal ? "_BlueStone" : "_Destroyed");
				break;

			case KingdomLandType.BigCrack:
				sb.Append("_RedStone");
				break;
		}
		return sb.Append("_Profile").ToString();
    }

    public static string GetCaptureLandProfileSpriteName()
    {
        return "Land_Capture_Profile";
    }

    public static string GetTotalExplorationLandProfileSpriteName()
    {
        return "Land_TotalExploration_Profile";
    }

	public static string GetLandLoserProfileSpriteName()
	{
		return "Land_Loser_Profile";
	}

    /// <summary>
    /// Works out both the action button sprite and whether the action is disabled, and returns the
    /// flag through isDisabled so the caller can block the input.
    /// </summary>
    public static string GetKingdomActionButtonSpriteName(KingdomActionType actionType, KingdomLandType landType, bool isNormal, bool isCurrentKingdom 
		, out bool isDisabled)
    {
        StringBuilder sbAction = new StringBuilder();
        sbAction.Append("ActionBtn_" + actionType.ToString());

        bool isCrackAttack = actionType == KingdomActionType.Attack;
        bool isHomeTrade = actionType == KingdomActionType.Trade;
        // Disabled in two cases: an Attack when isNormal is false, or a Trade when
        // isCurrentKingdom is false. For example, Trade with isCurrentKingdom false gives
        // isDisabled true and "ActionBtn_Trade_Disabled". Every other action is enabled.
        isDisabled = (isCrackAttack && isNormal == false) || (isHomeTrade && isCurrentKingdom == false);

        sbAction.Append(isDisabled ? "_Disabled" : string.Empty);

        return sbAction.ToString();
    }

	/// <summary>
	/// Overload for callers that already know the disabled state. It produces the same
	/// "ActionBtn_&lt;action&gt;[_Disabled]" pattern without any rules of its own.
	/// </summary>
	public static string GetKingdomActionButtonSpriteName(KingdomActionType actionType, bool disableType)
	{
		StringBuilder sbAction = new StringBuilder();
		sbAction.Append("ActionBtn_");
		sbAction.Append(actionType.ToString());

		if(disableType)
		{
			sbAction.Append("_Disabled");
		}

		return sbAction.ToString();
	}
		
    /// <summary>
    /// Chooses a reward icon per reward type. Several types share one icon, and anything unlisted
    /// falls back to the gift icon.
    /// </summary>
    public static string GetQuestRewardIconSpriteName(QuestRewardType rewardType)
    {
        string spName = string.Empty;
        switch (rewardType)
        {
            case QuestRewardType.Reputation:
                spName = "Icon_Reputation";
                break;

            case QuestRewardType.PreferPoint:
                spName = "Icon_PreferPoint";
                break;

            case QuestRewardType.Gold:
            case QuestRewardType.Food:
            case QuestRewardType.Wood:
            case QuestRewardType.Iron:
            case QuestRewardType.Water:
            case QuestRewardType.Fire:
            case QuestRewardType.Light:
            case QuestRewardType.Wind:
            case QuestRewardType.Earth:
                // Resource rewards use their own member name, so Water gives "ResourceIcon_Water".
                spName = "ResourceIcon_" + rewardType.ToString();
                break;

            case QuestRewardType.Diamond:
                spName = "CashIcon_Dia";
                break;

            case QuestRewardType.ArmUnit:
                spName = "ArmIcon_ArmUnit";
                break;

			case QuestRewardType.TradeGoods:
				spName = "Icon_TradeGoods";
				break;

			// Taking, exchanging and free temple refresh rewards all show the same hero card icon.
			case QuestRewardType.TakeHeroCard:
			case QuestRewardType.ExchangeHeroCard:
			case QuestRewardType.TempleFreeUpdate:
				spName = "Icon_HeroCard";
				break;

            case QuestRewardType.VIPPoint:
                spName = "Icon_VIP";
                break;

            case QuestRewardType.HeroDrillCard:
                spName = "Icon_Training";
                break;

            case QuestRewardType.HeroItem:
                spName = "Icon_Item";
                break;

            case QuestRewardType.GuildDiamond:
                spName = "Icon_GuildDiamond";
                break;

            case QuestRewardType.GuildGold:
            case QuestRewardType.GuildWater:
            case QuestRewardType.GuildFire:
            case QuestRewardType.GuildLight:
            case QuestRewardType.GuildWind:
            case QuestRewardType.GuildEarth:
                // Substring(5) removes the five-letter "Guild" prefix from the member name.
                // GuildWater gives "Water", so guild resources share the plain resource icons, for
                // example "ResourceIcon_Water". A member listed here that had a shorter name would
                // make Substring throw.
                spName = "ResourceIcon_" + string.Format("{0}", rewardType.ToString().Substring(5));
                break;

			case QuestRewardType.GuildMemberContribution:
				spName = "Icon_GuildContribution2";
				break;

            case QuestRewardType.GuildTogetherness:
                spName = "Icon_Unity";
                break;

            default:
                // Any reward type not listed, including types added later, shows "Icon_Gift".
                spName = "Icon_Gift";
                break;
        }

        return spName;
    }

    /// <summary>
    /// Returns a display scale that goes with GetQuestRewardIconSpriteName, so icons of different
    /// native sizes appear balanced.
    /// </summary>
    public static float GetQuestRewardIconSpriteScale(QuestRewardType rewardType)
    {
        float scale;

        switch (rewardType)
        {
            case QuestRewardType.Reputation:
            case QuestRewardType.PreferPoint:
            case QuestRewardType.Gold:
            case QuestRewardType.Food:
            case QuestRewardType.Wood:
            case QuestRewardType.Iron:
            case QuestRewardType.ArmUnit:
                // The explicit 0.8 group matches the default, so only Diamond at 0.6 and the
                // card-like rewards at 0.7 actually differ. The guild and elemental resource
                // rewards fall to the default 0.8.
                scale = 0.8f;
                break;

            case QuestRewardType.Diamond:
                scale = 0.6f;
                break;

            case QuestRewardType.TradeGoods:
            case QuestRewardType.TakeHeroCard:
            case QuestRewardType.ExchangeHeroCard:
			case QuestRewardType.VIPPoint:
            case QuestRewardType.TempleFreeUpdate:
            case QuestRewardType.HeroDrillCard:
                scale = 0.7f;
                break;

            default:
                scale = 0.8f;
                break;
        }

        return scale;
    }

    public static string GetQuestEventBtnNewMarkSpriteName(QuestProgressType progressType)
    {
        string spName = "Icon_New";

        // Only the Reward progress state swaps the "new" mark for a gift icon; every other state
        // shows "Icon_New".
        if (progressType == QuestProgressType.Reward)
            spName = "Icon_Gift";

        return spName;
    }

    public static string GetMailEventBtnSpriteName(bool hasNew)
    {
        // Starts from the name with no unread mail and switches only when hasNew is true.
        string spName = "EventBtn_mail_old";
        if (hasNew)
            spName = "EventBtn_mail";

        return spName;
    }

    /// <summary>
    /// Only the four basic resources have shop icons. Any other item type returns an empty string,
    /// which the caller must handle.
    /// </summary>
    public static string GetShopIconSpriteName(ShopItemType itemType)
    {
        string spName = string.Empty;
        switch (itemType)
        {
            case ShopItemType.Gold:
            case ShopItemType.Food:
            case ShopItemType.Wood:
            case ShopItemType.Iron:
                spName = "ResourceIcon_" + itemType.ToString();
                break;
        }

        return spName;
    }

    public static string GetShopPriceIconSpriteName(ShopItemPayType payType)
    {
        string spName = string.Empty;
        switch (payType)
        {
            case ShopItemPayType.Cash:
                // Cash purchases have no currency icon, so the empty string here is the intended
                // result. Pay types not listed in this switch also return empty.
                spName = string.Empty;
                break;

            case ShopItemPayType.Diamond:
                spName = "CashIcon_Dia";
                break;

            case ShopItemPayType.Gold:
            case ShopItemPayType.Food:
            case ShopItemPayType.Wood:
            case ShopItemPayType.Iron:
                spName = "ResourceIcon_" + payType.ToString();
                break;
        }

        return spName;
    }

    public static string GetRankIconSpriteName(long rank)
    {
        // The D2 format pads to at least two digits and does not cut longer numbers: rank 3 gives
        // "Icon_Rank_03" and rank 123 gives "Icon_Rank_123".
        return string.Format("Icon_Rank_{0:D2}", rank);
    }

    /// <summary>
    /// Chooses from the sign of the rank change: zero shows a stay icon, positive an up icon, and
    /// negative a down icon.
    /// </summary>
    public static string GetRankChangeIconSpriteName(long changedRank)
    {
        if (changedRank == 0)
        {
            return "Icon_Stay";
        }
        else if (changedRank > 0)
        {
            return "Icon_Up";
        }
        else if (changedRank < 0)
        {
            return "Icon_Down";
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns directly from each case. Message item types not listed, for example ones added
    /// later, fall through to an empty string.
    /// </summary>
    public static string GetMessageItemSpriteName(MessageItemType itemType)
    {
        switch (itemType)
        {
            case MessageItemType.ArmUnit:
                return "ArmIcon_ArmUnit";

            case MessageItemType.Exp:
                return "ArmIcon_Exp";

            case MessageItemType.Reputation:
                return "Icon_Reputation";

            case MessageItemType.Dia:
                return "CashIcon_Dia";

            case MessageItemType.Gold:
            case MessageItemType.Food:
            case MessageItemType.Wood:
            case MessageItemType.Iron:
            case MessageItemType.Water:
            case MessageItemType.Fire:
            case MessageItemType.Light:
            case MessageItemType.Wind:
            case MessageItemType.Earth:
                return "ResourceIcon_" + itemType.ToString();

            case MessageItemType.HeroItem:
                return "Icon_Item";
        }

        return string.Empty;
    }

    /// <summary>
    /// Uses the same two button backgrounds as GetPromoActSpriteName, but the other way round: the
    /// current territory gets the orange one.
    /// </summary>
    public static string GetVisitSpriteName(bool isCurrentTerritory)
    {
        if (isCurrentTerritory)
        {
            return "Btn_Big_Or";
        }
        else
        {
            return "Btn_Big_Ye";
        }
    }

    public static string GetPromoActSpriteName(bool isActionStart)
    {
        if (isActionStart)
        {
            return "Btn_Big_Ye";
        }
        else
        {
            return "Btn_Big_Or";
        }    
    }

    /// <summary>
    /// Covers only the three listed light colours; any other value returns an empty string.
    /// </summary>
    public static string GetSignalLightName(SignalLightType lightType)
    {
        switch (lightType)
        {
            case SignalLightType.Green:
                return "Icon_Green";

            case SignalLightType.Orange:
                return "Icon_Orange";

            case SignalLightType.Red:
                return "Icon_Red";
        }

        return string.Empty;
    }

    /// <summary>
    /// Diplomacy chat messages borrow the popup diplomacy icons; every other chat class uses
    /// "ChatIcon_" plus its name.
    /// </summary>
    public static string GetChatIconName(ChattingMessageClass chatClass)
    {
        if ((int)chatClass >= DIPLOMACY_CHAT_CLASS_FIRST && (int)chatClass <= DIPLOMACY_CHAT_CLASS_LAST)
        {
            // Matches the two enums by member name through Enum.Parse, which throws
            // ArgumentException if a chat class in the 20 to 27 range has no same-named
            // GuildDiplomacyReqType member. The parsed value then goes through
            // GetGuildDiplomacyIconSpriteName and on to GetPopupIconSpriteName.
            GuildDiplomacyReqType reqType = (GuildDiplomacyReqType)Enum.Parse(typeof(GuildDiplomacyReqType), chatClass.ToString());
            return GetGuildDiplomacyIconSpriteName(reqType);
        }

        return "ChatIcon_" + chatClass.ToString();
    }

    public static string GetChatPrivateIconName()
    {
        return "ChatIcon_Private";
    }

    public static string GetLockSpriteName(bool isLock)
    {
        if (isLock)
        {
            return "Icon_Lock";
        }
        else
        {
            return "Icon_UnLock";
        }
    }

    /// <summary>
    /// Also used by GetItemButtonSpriteName for its backgrounds; any colour not listed returns an
    /// empty string.
    /// </summary>
    public static string GetMidBtnSpriteName(ButtonColorType type)
    {
        switch (type)
        {
            case ButtonColorType.Yellow:
                return "Btn_middle_Ye";

            case ButtonColorType.Orange:
                return "Btn_Middle_Or";

            case ButtonColorType.Red:
                return "Btn_Middle_Red";
        }

        return string.Empty;
    }

    /// <summary>
    /// One table from popup icon type to sprite name. Several types reuse chat, family or arm-mark
    /// sprites, and anything unlisted returns an empty string.
    /// </summary>
    public static string GetPopupIconSpriteName(PopupIconType type)
    {
        switch (type)
        {
            case PopupIconType.Admin:
                return "Icon_Admin";
            case PopupIconType.Authority:
                return "Icon_Authority";
            case PopupIconType.BuildingManagement:
                return "Icon_BuildingManagement";
            case PopupIconType.Contribution:
                return "Icon_Contribution";
            case PopupIconType.DiplomaticManagement:
                return "Icon_DiplomaticManagement";
            case PopupIconType.Donate:
                return "Icon_Donate";
            case PopupIconType.Guild:
                return "Icon_Guild";
            case PopupIconType.Dismantling:
                return "Icon_GuildDismantling";
            case PopupIconType.Master:
                return "Icon_GuildMaster";
            case PopupIconType.MasterMandate:
                return "Icon_GuildMasterMandate";
            case PopupIconType.MemberManager:
                return "Icon_GuildMemberManager";
            case PopupIconType.NameChange:
                return "Icon_GuildNameChange";
            case PopupIconType.Withdrawal:
                return "Icon_GuildWithdrawal";
            case PopupIconType.HRManagement:
                return "Icon_HRManagement";
            case PopupIconType.Invite:
                return "Icon_Invite";
            case PopupIconType.JoinReq:
                return "Icon_GuildJoinReq";
            case PopupIconType.Info:
                return "Icon_GuildInfo";
            case PopupIconType.Bankruptcy:
                return "ChatIcon_GuildBankruptcy";
            case PopupIconType.AuthorityResign:
                return "Icon_AuthorityResign";
            case PopupIconType.MarkChange:
                return "Icon_MarkChange";
            case PopupIconType.Alliance:
                return "Icon_Alliance";
            case PopupIconType.Armistice:
                return "Icon_Armistice";
            case PopupIconType.CancelPeace:
                return "Icon_CancelPeace";
            case PopupIconType.DemandPeace:
                return "Icon_DemandPeace";
            case PopupIconType.Dependency:
                return "Icon_Dependency";
            case PopupIconType.DiplomacyHistory:
                return "Icon_DiplomacyHistory";
            case PopupIconType.Independence:
                return "Icon_Independence";
            case PopupIconType.RenounceAnAlliance:
                return "Icon_RenounceAnAlliance";
            case PopupIconType.War:
                return "Icon_War";
            case PopupIconType.Ranking:
                return "Icon_Ranking";
            case PopupIconType.Action:
                return "Icon_Action";
            case PopupIconType.DiplomacyMaster:
                return "Icon_DiplomacyMaster";
            case PopupIconType.Timer:
                return "Icon_Timer";
            case PopupIconType.Date:
                return "Icon_Date";
            case PopupIconType.TradeGold:
                return "Icon_TradeGold";
            case PopupIconType.Appoint:
                return "ChatIcon_Notice";
            case PopupIconType.Dia:
                return "Icon_Dia";
            case PopupIconType.CashDia:
                return "CashIcon_Dia";
            case PopupIconType.VIP:
                return "Icon_VIP2";
            case PopupIconType.BlockUser:
                return "ChatIcon_GuildBlockUser";
			case PopupIconType.FamilyAction:
				return "Family_Action";
			case PopupIconType.Up:
				return "Icon_Up";
			case PopupIconType.Down:
				return "Icon_Down";
			case PopupIconType.Stay:
				return "Icon_Stay2";
			case PopupIconType.Hero:
				return "ArmIcon_hero";
			case PopupIconType.Reputation:
				return "Icon_Reputation";
            case PopupIconType.GuildDonate:
                return "ChatIcon_GuildDonate";
            case PopupIconType.LordName:
                return "Icon_LordName";
			case PopupIconType.Point:
                return "Icon_Point";
			case PopupIconType.FamilyReputation:
				return "Family_Reputation";
			case PopupIconType.TakenShrine:
				return "ChatIcon_Shrine_Win_Attack";
            case PopupIconType.Research:
                return "Icon_Research";
            case PopupIconType.AbleVil:
                return "Icon_VilState";
            case PopupIconType.AbleTerr:
                return "Icon_Castle";
            // VilNotice and GuildDonate share the same chat donate sprite.
            case PopupIconType.VilNotice:
                return "ChatIcon_GuildDonate";
            case PopupIconType.Terrname:
                return "Icon_TerrRename";
            case PopupIconType.KingdomAddr:
                return "Icon_AllKingdom";
            case PopupIconType.TerrContribution:
                return "Family_Contribution";
            case PopupIconType.CastleDef:
                return "Icon_CastleDef";
            case PopupIconType.TerriReadyHero:
                return "Icon_HeroReady";
            case PopupIconType.TerriReadyArmy:
                return "Icon_ArmyUnit";
		case PopupIconType.ArmMarkInfantry:
			return "ArmMark_Infantry";
		case PopupIconType.ArmMarkArchery:
			return "ArmMark_Archery";
		case PopupIconType.ArmMarkCavalry:
			return "ArmMark_Cavalry";
		case PopupIconType.ArmMarkWizardry:
			return "ArmMark_Wizardry";
		case PopupIconType.ArmMarkSiegeUnit:
			return "ArmMark_SiegeUnit";
		case PopupIconType.ArmMarkSpecialForces:
			return "ArmMark_SpecialForces";
		case PopupIconType.ArmMarkTransport:
			return "ArmMark_Transport";
		case PopupIconType.Change:
			return "Icon_Change";
			case PopupIconType.Water:
			case PopupIconType.Fire:
			case PopupIconType.Light:
			case PopupIconType.Wind:
			case PopupIconType.Earth:
				// String concatenation calls ToString on the enum, so Fire gives
				// "ResourceIcon_Fire".
				return "ResourceIcon_" + type;
        }

        return string.Empty;
    }

    /// <summary>
    /// Guild resources: the basic and elemental ones use their resource icons and Diamond uses the
    /// cash diamond. Compare GetGuildBuildingResourceIconSpriteName, where Diamond uses a
    /// guild-specific icon instead.
    /// </summary>
    public static string GetGuildResourceIconSpriteName(GuildResourceType resourceType)
    {
        switch (resourceType)
        {
            case GuildResourceType.Gold:
            case GuildResourceType.Water:
            case GuildResourceType.Fire:
            case GuildResourceType.Light:
            case GuildResourceType.Wind:
            case GuildResourceType.Earth:
                return "ResourceIcon_" + resourceType.ToString();

            case GuildResourceType.Diamond:
                return "CashIcon_Dia";
        }

        return string.Empty;
    }

    public static string GetDrillUnitCountIconSpriteName(long unitCount)
    {
        // Three count bands: up to 10, including zero and negative counts; 11 to 1000; and above
        // 1000. For example, 1000 units gives "Btn_Arm_Unit_02" and 1001 gives "Btn_Arm_Unit_03".
        if (unitCount <= 10)
        {
            return "Btn_Arm_Unit_01";
        }
        else if (unitCount <= 1000)
        {
            return "Btn_Arm_Unit_02";
        }
        else
        {
            return "Btn_Arm_Unit_03";
        }
    }

	public static string GetKingdomActionProgressBarDefaultSpriteName()
	{
		return "ProgressBar_Bar";
	}
    
	public static string GetKingdomActionProgressBarSpriteName(KingdomActionType type)
    {
        // Dispatch gets its own bar; every other action type uses the shared gauge bar.
        if (type == KingdomActionType.Dispatch)
            return "ProgressBar_Bar2";

        else
			return "GaugeBar_Bar02";
    }

    public static string GetKingdomActionArmIconSpriteName(KingdomActionType type)
    {
		switch(type)
		{
			// Attack, Intercept and ReAttack all show the attack icon. Actions with no case here
			// return an empty string.
			case KingdomActionType.Attack:
			case KingdomActionType.Intercept:
			case KingdomActionType.ReAttack:
				return "ArmIcon_Attack";

			case KingdomActionType.Scouting:
				return "ArmIcon_Scouting";

			case KingdomActionType.Convoy:
				return "ArmIcon_Convoy";

			case KingdomActionType.Moving:
				return "ArmIcon_Move";

			case KingdomActionType.Settlement:
				return "ArmIcon_Settlement";

			case KingdomActionType.Dispatch:
				return "ArmIcon_Dispatch";

		}

		return string.Empty;
    }

    /// <summary>
    /// Only the eight request types listed get a "Guild_Diplomacy_&lt;type&gt;" sprite. Bankruptcy,
    /// BlockUser, Donate and any others return an empty string here, although
    /// GetGuildDiplomacyIconSpriteName does give them icons.
    /// </summary>
    public static string GetGuildDiplomacyReqSpriteName(GuildDiplomacyReqType reqType)
    {
        switch (reqType)
        {
            case GuildDiplomacyReqType.AskAlliance:
            case GuildDiplomacyReqType.DemandPeace:
            case GuildDiplomacyReqType.DeclarationWar:
            case GuildDiplomacyReqType.Dependency:
            case GuildDiplomacyReqType.Armistice:
            case GuildDiplomacyReqType.CancelPeaceTreaty:
            case GuildDiplomacyReqType.RenounceAnAlliance:
            case GuildDiplomacyReqType.RequestIndependence:
                
                return "Guild_Diplomacy_" + reqType.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Maps diplomacy requests to popup icon types and returns the popup sprite name, so both views
    /// stay in step with GetPopupIconSpriteName.
    /// </summary>
    public static string GetGuildDiplomacyIconSpriteName(GuildDiplomacyReqType reqType)
    {
        switch (reqType)
        {
            case GuildDiplomacyReqType.AskAlliance:
                return GetPopupIconSpriteName(PopupIconType.Alliance);

            case GuildDiplomacyReqType.DemandPeace:
                return GetPopupIconSpriteName(PopupIconType.DemandPeace);

            case GuildDiplomacyReqType.DeclarationWar:
                return GetPopupIconSpriteName(PopupIconType.War);

            case GuildDiplomacyReqType.Dependency:
                return GetPopupIconSpriteName(PopupIconType.Dependency);

            case GuildDiplomacyReqType.CancelPeaceTreaty:
                return GetPopupIconSpriteName(PopupIconType.CancelPeace);

            case GuildDiplomacyReqType.RenounceAnAlliance:
                return GetPopupIconSpriteName(PopupIconType.RenounceAnAlliance);

            case GuildDiplomacyReqType.Armistice:
                return GetPopupIconSpriteName(PopupIconType.Armistice);

            case GuildDiplomacyReqType.RequestIndependence:
                return GetPopupIconSpriteName(PopupIconType.Independence);

            case GuildDiplomacyReqType.Bankruptcy:
                return GetPopupIconSpriteName(PopupIconType.Bankruptcy);

            case GuildDiplomacyReqType.BlockUser:
                return GetPopupIconSpriteName(PopupIconType.BlockUser);

            case GuildDiplomacyReqType.Donate:
                return GetPopupIconSpriteName(PopupIconType.GuildDonate);
        }

        return string.Empty;
    }

    public static string GetGuildDiplomacyChoiceName()
    {
        return "Guild_Diplomacy_Choice";
    }

    public static string GetKingdomActionMultiSpriteName(bool isMulti)
    {
        if (isMulti)
        {
            return "ActionMultiBG";
        }
        else
        {
            return "ActionSingleBG";
        }
    }

    /// <summary>
    /// Only the four effect types listed have icons; others return an empty string.
    /// </summary>
    public static string GetCommonEffectIconSpriteName(CommmonPopupEffectType effectType)
    {
        switch (effectType)
        {
            case CommmonPopupEffectType.HeroExplore:
                return "Effect_Explore";
            case CommmonPopupEffectType.Build:
                return "Effect_Build";
            case CommmonPopupEffectType.Research:
                return "Effect_Research";
            case CommmonPopupEffectType.UnitDrill:
                return "Effect_Training";
        }

        return string.Empty;
    }
    
    /// <summary>
    /// Differs from GetGuildResourceIconSpriteName only for Diamond, which uses "Icon_GuildDiamond"
    /// here rather than the cash diamond.
    /// </summary>
    public static string GetGuildBuildingResourceIconSpriteName(GuildResourceType resType)
    {
        switch (resType)
        {
            case GuildResourceType.Diamond:
                return "Icon_GuildDiamond";            

            case GuildResourceType.Gold:
            case GuildResourceType.Water:
            case GuildResourceType.Fire:
            case GuildResourceType.Light:
            case GuildResourceType.Wind:
            case GuildResourceType.Earth:
                return "ResourceIcon_" + resType.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Wizardry maps to "Icon_Magic" and DominationRound to "Icon_Tactic", so these names do not
    /// follow the member names.
    /// </summary>
    public static string GetBattleStrategyIconSpriteName(BattleStrategyType battleStrategyType)
    {
        switch (battleStrategyType)
        {
            case BattleStrategyType.Infantry:
                return "Icon_Infantry";

            case BattleStrategyType.Cavalry:
                return "Icon_Cavalry";

            case BattleStrategyType.Archery:
                return "Icon_Archery";

            case BattleStrategyType.Wizardry:
                return "Icon_Magic";

            case BattleStrategyType.SiegeUnit:
                return "Icon_SiegeUnit";

            case BattleStrategyType.Commander:
                return "Icon_Commander";

            case BattleStrategyType.DominationRound:
                return "Icon_Tactic";
        }

        return string.Empty;
    }
    
    public static string GetBattleLandProfileSpriteName(KingdomLandType landType, BattleAttackFlag attackFlag)
    {
        // The attacker always sees the garrison sprite, whatever landType is; only defenders get
        // "Land_<type>".
        if(attackFlag == BattleAttackFlag.Attacker)
		{
			return "Land_MilitaryGarrison";
		}
		else
		{
			return string.Format("Land_{0}", landType.ToString());
		}
    }

    public static string GetBattleResultBannerName(BattleResultType battleResult)
    {
        // Three win variants share one banner and three loss variants share another. Any other
        // result returns an empty string.
        switch (battleResult)
        {
            case BattleResultType.Win:
            case BattleResultType.GreatWin:
            case BattleResultType.TacticalWin:
                return "Battle_Win_Banner";

            case BattleResultType.Lose:
            case BattleResultType.TacticalLose:
            case BattleResultType.DisgracefulLose:
                return "Battle_Lose_Banner";
        }

        return string.Empty;
    }

    public static string GetSkillAttributeName(int slotID)
    {
        // Turns a slot ID into a 1-based number counted from SkillSlotIndex.Attribute1. A slot ID
        // equal to Attribute1 gives "Skill_Attribute1", and the next ID gives "Skill_Attribute2".
        int slotIndex = slotID - (int)SkillSlotIndex.Attribute1 + 1;
        return string.Format("Skill_Attribute{0}", slotIndex);
    }

    public static string GetServerIconName(int serverID)
    {
        return string.Format("Icon_Server_{0}", serverID);
    }

    public static string GetHeroDrillCardCountIconSpriteName(int unitCount)
    {
        // Counts below 10 use the first card button; 10 and above use the second.
        if (unitCount < 10)
            return "Btn_Hero_Card_01";
        else
            return "Btn_Hero_Card_02";
    }

    public static string GetFacebookShareBG(FacebookShareType fbShareType)
    {
        switch (fbShareType)
        {
            case FacebookShareType.CollectHero:
                return "Collection_FB_BG";
                
            case FacebookShareType.CreateGuild:
                return "GuildCreate_FB_BG";

            case FacebookShareType.LevelupVIP:
                return "VIP_FB_BG";

            case FacebookShareType.MainQuest:
                return "Chapter_FB_BG";

            case FacebookShareType.GetHeroine:
                return "Heroine_FB_BG";
        }

        // Share types not listed fall back to the VIP background rather than an empty string, so a
        // background is always returned.
        return "VIP_FB_BG";
    }

    public static string GetItemSpriteName(ItemType itemType)
    {
        return "WP_" + itemType.ToString();
    }

    public static string GetItemGradeSpriteName(ItemGrade itemGrade)
    {
        return "Item_Grade_" + itemGrade.ToString();
    }

    public static string GetItemBGSpriteSpriteName(ItemAttribute itemAttr, ItemGrade itemGrade)
    {
        // Items without an attribute use one shared background whatever their grade. Otherwise the
        // name combines both, as "Item_Attr_<attr>_<grade>".
        if (itemAttr == ItemAttribute.None)
            return "WP_Bg_01";

        return "Item_Attr_" + itemAttr.ToString() + "_" + itemGrade.ToString();
    }

    public static string GetItemIconSpriteName(ItemCategory itemCategory, ItemType itemType)
    {
        switch (itemCategory)
        {
            // Only equipment has a per-type icon, matching GetItemSpriteName; consumables and
            // materials share one generic icon each.
            case ItemCategory.Equipment:
				return "WP_" + itemType.ToString();

            case ItemCategory.Item:
                return "WP_Item";

            case ItemCategory.Material:
                return "WP_Material";
			default:			    
			    return string.Empty;
        }
    }

    /// <summary>
    /// Fills two outputs at once, the button icon and its background. Every path, including
    /// default, assigns both, so callers always get values, possibly empty strings.
    /// </summary>
    public static void GetItemButtonSpriteName(ItemButtonType itemBtnType, out string iconName, out string bgName)
    {
        switch (itemBtnType)
        {
            case ItemButtonType.Equip:
                iconName = "Icon_LordName";
                bgName = GetMidBtnSpriteName(ButtonColorType.Yellow);
                break;

            case ItemButtonType.Unequip:
                iconName = "Unequip_Icon";
                bgName = GetMidBtnSpriteName(ButtonColorType.Yellow);
                break;

            case ItemButtonType.Storage:
                iconName = "Storage_Icon";
                bgName = GetMidBtnSpriteName(ButtonColorType.Yellow);
                break;

            case ItemButtonType.SendHero:
                iconName = "Icon_LordName";
                bgName = GetMidBtnSpriteName(ButtonColorType.Yellow);
                break;

            case ItemButtonType.Use:
                iconName = "Icon_Use";
                bgName = GetMidBtnSpriteName(ButtonColorType.Orange);
                break;

            case ItemButtonType.Drop:
                iconName = "Trash_Icon";
                bgName = GetMidBtnSpriteName(ButtonColorType.Red);
                break;

            // Close has no icon, only the red background.
            case ItemButtonType.Close:
                iconName = string.Empty;
                bgName = GetMidBtnSpriteName(ButtonColorType.Red);
                break;

            case ItemButtonType.Enchant:
                iconName = "Enchant_Icon";
                bgName = GetMidBtnSpriteName(ButtonColorType.Yellow);
                break;

            case ItemButtonType.Decomp:
                iconName = "Icon_Reset";
                bgName = GetMidBtnSpriteName(ButtonColorType.Orange);
                break;

            // Unlisted button types get empty strings for both outputs.
            default:
                iconName = string.Empty;
                bgName = string.Empty;
                break;
        }
    }

    public static string GetItemEnchantIconSpriteName(ItemEnchantResourceType itemAttri)
    {
        switch (itemAttri)
        {
            case ItemEnchantResourceType.Diamond:	//다이아이면
				return "CashIcon_Dia";

            case ItemEnchantResourceType.Fire:
            case ItemEnchantResourceType.Light:
            case ItemEnchantResourceType.Water:
            case ItemEnchantResourceType.Wind:
            case ItemEnchantResourceType.Earth:
				return "ResourceIcon_" + itemAttri.ToString();				
			// Any enchant resource not listed falls back to the diamond icon, the same as Diamond
			// itself, so this method never returns an empty string.
			default:
                return "CashIcon_Dia";				
        }
    }

    public static string GetHeroProfileButtonSpriteName(bool isHero, bool isActive)
    {
        // Joins a base name with an optional suffix; for example, isHero false and isActive false
        // give "Equip_Btn_Deactive", and isHero true and isActive true give "Hero_Btn".
        return string.Format("{0}{1}", isHero ? "Hero_Btn" : "Equip_Btn", isActive ? string.Empty : "_Deactive");
    }

    /// <summary>
    /// Territory gives "Land_Territory_Castle_Profile_02"; any other land type gives
    /// "Land_&lt;type&gt;_Profile_02".
    /// </summary>
    public static string GetTerritoryLandProfileSpriteName(KingdomLandType landType)
    {
        StringBuilder sb = new StringBuilder();

        sb.Append(string.Format("Land_{0}", landType.ToString()));
        if (landType == KingdomLandType.Territory)
        {
            sb.Append("_Castle");
        }
		return sb.Append(string.Format("_Profile_02")).ToString();
    }

    public static string GetTerrShieldProgressBarSpriteName(bool isShield)
    {
        // Uses the same two bar sprites as the kingdom action bars: the default bar for an active
        // shield and the gauge bar otherwise.
        if (isShield)
            return "ProgressBar_Bar";
        else
            return "GaugeBar_Bar02";
    }

    public static string GetButtonActiveBGSpriteName(bool isActive)
    {
        if (isActive)
            return "Icon_ActiveButton";
        else
            return "Icon_DeactiveButton";
    }

    public static string GetResourceIconSpriteName(ReqResourceType resType)
    {
        // Request resources: Diamond uses the cash icon and the nine listed resources use their
        // own names. Anything else returns an empty string.
        switch (resType)
        {
            case ReqResourceType.Diamond:
                return "CashIcon_Dia";

            case ReqResourceType.Gold:
            case ReqResourceType.Wood:
            case ReqResourceType.Food:
            case ReqResourceType.Iron:
            case ReqResourceType.Water:
            case ReqResourceType.Fire:
            case ReqResourceType.Light:
            case ReqResourceType.Wind:
            case ReqResourceType.Earth:
                return "ResourceIcon_" + resType.ToString();
        }

        return string.Empty;
    }

    public static string MapSphereSpriteName(int position)
    {
        // Position is padded to two digits, so position 7 gives "Map_07".
        return string.Format("Map_{0:D2}", position);
    }

    public static string GetCorpFlagSpriteName(int corpNum)
    {
        // Corps numbers start at 0 and sprite numbers at 1, so corps 0 gives "TP_Flag1".
        // GetCorpFlagIconSpriteName and GetBattleFieldFlag use the same offset.
        return string.Format("TP_Flag{0}", corpNum + 1);
    }

    public static string GetCorpFlagIconSpriteName(int corpNum)
    {
        return string.Format("Icon_Flag{0}", corpNum + 1);
    }

    /// <summary>
    /// Splits the score into quarter bands, with emoticon numbers counting down as the score rises:
    /// below 0.25 gives 4, then 3, then 2, then 1 for 0.75 up to 1.0. A score of 1.0 or more gives
    /// emoticon 5.
    /// </summary>
    public static string GetCorpsGoodnessSpriteName(float goodnessPoint)
    {
        if (goodnessPoint < 0.25f)
        {
            return "Icon_emoticon4";
        }
        else if ((0.25f <= goodnessPoint) && (goodnessPoint < 0.50f))
        {
            return "Icon_emoticon3";
        }
        else if ((0.5f <= goodnessPoint) && (goodnessPoint < 0.75f))
        {
            return "Icon_emoticon2";
        }
        else if ((0.75f <= goodnessPoint) && (goodnessPoint < 1.00f))
        {
            return "Icon_emoticon1";
        }
        else
        {
            return "Icon_emoticon5";
        }
    }

    /// <summary>
    /// Looks up the symbol by ID first and then falls back to the default entry for the symbol
    /// type. If both lookups give null, the result is an empty string.
    /// </summary>
    public static string GetFlagSpriteName(UserSymbolType symbolType, int flagID, int markID)
    {
        ManageInfoData.UserSymbolData userFlag = null;

        // Marks (banners) are looked up by markID and every other symbol type by flagID.
        int toUseBannerOrFlagID = symbolType == UserSymbolType.Mark ? markID: flagID;
        userFlag = DM.Inst.ManageData.GetUserSymbolData(toUseBannerOrFlagID);
        if (userFlag == null)
        {
            // The fallback runs only when the lookup by ID finds nothing.
            userFlag = DM.Inst.ManageData.GetUserSymbolData(symbolType);
        }

        return userFlag == null ? string.Empty : userFlag.ProfileSpriteName;
    }

    /// <summary>
    /// Same two-step lookup as GetFlagSpriteName, but for the tint color; it returns white when
    /// neither lookup finds an entry, so callers always get a usable color.
    /// </summary>
    public static Color GetFlagColor(UserSymbolType symbolType, int flagID, int markID)
    {
        ManageInfoData.UserSymbolColorData userFlag = null;

        int toUseBannerOrFlagID = symbolType == UserSymbolType.Mark ? markID : flagID;
        userFlag = DM.Inst.ManageData.GetUserSymbolColorData(toUseBannerOrFlagID);
        if (userFlag == null)
        {
            userFlag = DM.Inst.ManageData.GetUserSymbolColorData(symbolType);
        }

        return userFlag == null ? Color.white : userFlag.Color;
    }

    public static string GetTerrIconName(bool isShrine, bool isPrimary)
    {
        // Shrine wins over isPrimary: a shrine always gets the shrine icon, whatever the value of
        // isPrimary.
        if (isShrine)
            return "Icon_Shrine_Primary";
        else if (isPrimary)
            return "Icon_Territory_Primary";
        else
            return "Icon_Territory_Multi";
    }

    public static string GetMainUIDecoSpriteName(EventSeasonType decoType)
    {
        return string.Format("BG_Deco_{0}", decoType.ToString());
    }

    public static string GetBattleFieldWeatherSpriteName(BattleWeatherType weatherType)
    {
        return string.Format("Weather_{0}", weatherType.ToString());
    }

    public static string GetFormationExceptionType(bool isDestory)
    {
        return isDestory ? "Formation_12" : "Formation_11";
    }

    /// <summary>
    /// Some report types reuse icons from elsewhere, for example Temple uses the guild join request
    /// icon. Types not listed return an empty string.
    /// </summary>
    public static string GetReportIconSpiteName(ReportInfoType infoType)
    {
        switch (infoType)
        {
            case ReportInfoType.Trade:
                return "Icon_TradeBox";

            case ReportInfoType.Temple:
                return "Icon_GuildJoinReq";

            case ReportInfoType.Training:
                return "Icon_TrainingHero";

            case ReportInfoType.Shield:
                return "Icon_ShieldCastle";

            case ReportInfoType.Construct:
                return "Icon_BuildingManagement";

            case ReportInfoType.ArmUnit:
                return "Icon_TrainingArmy";

            case ReportInfoType.Tech:
                return "Icon_Research";
        }

        return string.Empty;
    }

    public static string GetBattleFieldFlag(int corpsID)
    {
        // Same zero-based to one-based shift as GetCorpFlagSpriteName: corps 0 gives
        // "IconMini_Flag1".
        return string.Format("IconMini_Flag{0}", corpsID + 1);
    }

    /// <summary>
    /// Chooses a troop sprite by side and by a six-step size band.
    /// </summary>
    public static string GetBattleCorpsSprite(int attackFlag, long armUnitCnt)
    {
        int armCntLevel = 1;

        // Bands for positive counts: 1 to 500 gives 1, up to 5,000 gives 2, up to 50,000 gives 3,
        // up to 500,000 gives 4, up to 5,000,000 gives 5, and more gives 6. For example, 12,000
        // units give band 3.
        if (armUnitCnt >= 1 && armUnitCnt <= 500)
            armCntLevel = 1;

        else if (armUnitCnt <= 5000)
            armCntLevel = 2;

        else if (armUnitCnt <= 50000)
            armCntLevel = 3;

        else if (armUnitCnt <= 500000)
            armCntLevel = 4;

        else if (armUnitCnt <= 5000000)
            armCntLevel = 5;

        else
            armCntLevel = 6;

        // Only the Defence value of BattleAttackFlag gives red; every other value gives blue. For
        // example, an attacker with 12,000 units gives "Blue_Troop3".
        return string.Format("{0}_Troop{1}", attackFlag == (int)BattleAttackFlag.Defence ? "Red" : "Blue", armCntLevel);
    }

    public static string GetBattleEffectSpriteName(int armSection)
    {
        // Each listed section maps to its own effect sprite. Any other section returns an empty
        // string, so callers should check before loading.
        switch (armSection)
        {
            case 0: return "Atk_middle_03";
            case 1: return "Atk_middle_01";
            case 2: return "Atk_middle_04";
            case 3: return "Atk_middle_05";
            case 4: return "Atk_middle_06";
            case 5: return "Atk_middle_02";

            case 99: return "Atk_Big_02";
            case 100: return "Atk_Big_01";
            case 101: return "Atk_Big_03";
        }

        return string.Empty;
    }

    public static string GetBattleEffectFGSpriteName(int armSection)
    {
        // Sections 0 through 6 share the middle line overlay and 99 through 101 share the big one;
        // any other value returns an empty string.
        switch (armSection)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
			case 6:
                return "Atk_middle_line";

            case 99:
            case 100:
            case 101:
                return "Atk_Big_Line";
        }

        return string.Empty;
    }

    public static string GetFeedbackSpriteName(FeedbackType feedbackType)
    {
        // Several names do not follow the member names, for example Scout gives "Reconnaissance"
        // and Action gives "Sally". Unlisted feedback types return an empty string.
        switch (feedbackType)
        {
            case FeedbackType.CrackAttack:
                return "CrackAttack";
            case FeedbackType.BigCrackAttack:
                return "BigCrackAttack";
            case FeedbackType.VilAttack:
                return "VillageAttack";
            case FeedbackType.Scout:
                return "Reconnaissance";
            case FeedbackType.Patrol:
                return "PatrolChange";
            case FeedbackType.Action:
                return "Sally";
            case FeedbackType.Deploy:
                return "VillageArrangement";
        }

        return string.Empty;
    }
}
