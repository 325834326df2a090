/*
 * Holds the UI color palette: fixed colors kept in static readonly fields, and small lookup
 * methods that choose a color from a quest type, a chat message type and class, a guild diplomacy
 * status, a hero button or standby flag, or a hero stat value. No state changes between calls, so
 * the methods can be called in any order. Each color is written as 0–255 Color32 channels and
 * converted to Color, so (255, 61, 61) becomes about (1, 0.24, 0.24).
 */
using UnityEngine;

public class CLConst 
{
    /// <summary>
    /// The normal and OVER shadow colors hold the same value. Only the text colors below differ:
    /// white for normal and (255, 61, 61) for OVER.
    /// </summary>
    public readonly static Color COUNTLABEL_SHADOW_COLOR            = new Color32(36, 17, 0, 255);
    public readonly static Color COUNTLABEL_OVER_SHADOW_COLOR       = new Color32(36, 17, 0, 255);
    public readonly static Color COUNTLABEL_TEXT_COLOR              = new Color32(255, 255, 255, 255);
    public readonly static Color COUNTLABEL_OVER_TEXT_COLOR         = new Color32(255, 61, 61, 255);
    public readonly static Color BNAMELABEL_LEVELTEXT_COLOR         = new Color32(255, 192, 0, 255);
    public readonly static Color TABBTN_ENABLEDOUTLINE_COLOR        = new Color32(91, 41, 0, 255);
    public readonly static Color TABBTN_DISABLEDOUTLINE_COLOR       = new Color32(23, 18, 15, 255);
    public readonly static Color TABBTN_ENABLED_COLOR               = new Color32(255, 255, 255, 255);
    public readonly static Color TABBTN_DISABLED_COLOR              = new Color32(200, 128, 0, 255);

    public static Color GetQuestTypeStringOutlineColor(GLEnum.QuestType questType)
    {
        // The starting value equals the Main case, so any quest type without a case below gets
        // Main's outline color.
        Color            questStringColor = new Color32(16, 59, 3, 255);

        switch(questType)
        {
        case GLEnum.QuestType.Main:         questStringColor = new Color32(16, 59, 3, 255); break;
        case GLEnum.QuestType.Daily:        questStringColor = new Color32(31, 4, 54, 255); break;
        case GLEnum.QuestType.CondNormal:   questStringColor = new Color32(63, 28, 0, 255); break;
        case GLEnum.QuestType.CondSocial:   questStringColor = new Color32(0, 52, 59, 255); break;
        case GLEnum.QuestType.CondCheck:        questStringColor = new Color32(63, 0, 0, 255); break;
		case GLEnum.QuestType.Premium:      questStringColor = new Color32(68, 0, 0, 255); break;
        }

        return questStringColor;
    }

    public readonly static Color DEFAULT_RESOURCES_COLOR            = new Color32(255, 255, 255, 255);
    /// <summary>
    /// Same value as COUNTLABEL_OVER_TEXT_COLOR, while DEFAULT_RESOURCES_COLOR is plain white.
    /// </summary>
    public readonly static Color LACK_RESOURCES_COLOR               = new Color32(255, 61, 61, 255);

    public readonly static Color DEFAULT_CONDITION_COLOR            = new Color32(44, 12, 2, 255);
    public readonly static Color LACK_CONDITION_COLOR               = new Color32(192, 0, 0, 255);

    public readonly static Color ADDITIONAL_STATUS_COLOR            = new Color32(255, 0, 0, 255);
    public readonly static Color EMPHASIS_WORD_COLOR                = new Color32(255, 211, 0, 255);

    public readonly static Color CHATTING_TEXT_COLOR                = new Color32(190, 190, 190, 255);
    public readonly static Color CHATTING_TEXT_TIME_COLOR           = new Color32(118, 118, 118, 255);
    public readonly static Color CHATTING_TEXT_COLOR_MINE           = new Color32(255, 219, 160, 255);
    public readonly static Color CHATTING_TEXT_COLOR_NOTICE         = new Color32(255, 210, 1, 255);
    public readonly static Color CHATTING_TEXT_COLOR_PRIVATE        = new Color32(249, 69, 249, 255);

    /// <summary>
    /// Notice class always wins over message type and gives red; types not listed stay white.
    /// </summary>
    public static Color GetChattingTitleColor(GLEnum.ChattingMessageType messageType, GLEnum.ChattingMessageClass messageClass)
    {
        Color            chattingTitleColor = new Color32(255, 255, 255, 255);

        // The early return keeps notice titles at (246, 41, 39) whatever the message type, so
        // adding a case to the switch below cannot change a notice's color.
        if(messageClass == GLEnum.ChattingMessageClass.Notice)
        {
            chattingTitleColor = new Color32(246, 41, 39, 255);
            return chattingTitleColor;
        }
        
        switch(messageType)
        {
        case GLEnum.ChattingMessageType.Common:         chattingTitleColor = new Color32(76, 177, 29, 255); break;
        case GLEnum.ChattingMessageType.Kingdom:        chattingTitleColor = new Color32(250, 211, 0, 255); break;
        case GLEnum.ChattingMessageType.Guild:          chattingTitleColor = new Color32(43, 158, 249, 255); break;
        }

        return chattingTitleColor;
    }



    //guild relation
    public readonly static Color GUILD_DIPLOMACY_NONE               = new Color32(255, 192,   0, 255); //ffc000ff;
    public readonly static Color GUILD_DIPLOMACY_ALLIANCE           = new Color32( 54, 163, 220, 255); //36a3dcff;
    public readonly static Color GUILD_DIPLOMACY_PEACE              = new Color32(118, 196,  34, 255); //76c422ff;
    public readonly static Color GUILD_DIPLOMACY_WAR                = new Color32(250,  70,  70, 255); //fa4646ff;
    public readonly static Color GUILD_DIPLOMACY_DEPENDENCY         = new Color32(169, 146, 118, 255); //a99276ff;
    public readonly static Color GUILD_DIPLOMACY_MASTER             = new Color32(227,  81, 229, 255); //e351e5ff;

    public static Color GetDiplomacyStatusColor(GLEnum.GuildDiplomacyStatus diplomacyStatus)
    {
        // Returns the shared static fields rather than building new values. An enum value outside
        // these six cases, such as an integer cast to the enum, falls through to the None color
        // after the switch.
        switch(diplomacyStatus)
        {
        case GLEnum.GuildDiplomacyStatus.None:         return GUILD_DIPLOMACY_NONE;
        case GLEnum.GuildDiplomacyStatus.Alliance:     return GUILD_DIPLOMACY_ALLIANCE;
        case GLEnum.GuildDiplomacyStatus.Peace:        return GUILD_DIPLOMACY_PEACE;
        case GLEnum.GuildDiplomacyStatus.War:          return GUILD_DIPLOMACY_WAR;
        case GLEnum.GuildDiplomacyStatus.Dependency:   return GUILD_DIPLOMACY_DEPENDENCY;
        case GLEnum.GuildDiplomacyStatus.Master:       return GUILD_DIPLOMACY_MASTER;
        }
        return GUILD_DIPLOMACY_NONE;
    }


    public readonly static Color TEXT_DEEP_YELLOW_COLOR         = new Color32(255, 156, 0, 255);
    public readonly static Color TEXT_YELLOW_COLOR              = new Color32(221, 156, 0, 255);
    public readonly static Color TEXT_GRAY_COLOR                = new Color32(192, 192, 192, 255);
    public readonly static Color TEXT_RED_COLOR                 = new Color32(255, 80, 0, 255);
    public readonly static Color TEXT_BLUE_COLOR                = new Color32(55, 160, 216, 255);

    public readonly static Color BUTTON_COLOR_ACTIVE            = new Color32(255, 255, 255, 255);
    public readonly static Color BUTTON_COLOR_DEACTIVE          = new Color32(137, 137, 137, 255);

    public readonly static Color TERR_ABANDON_TEXT_COLOR        = new Color32(251, 180, 95, 255);

    #region HeroSetting Related Color (HeroSetting_GG29)
    /// <summary>
    /// Active buttons get (255, 204, 0) and inactive ones (159, 118, 74); GetHeroBtnOutlineColor
    /// takes the same flag to give the matching outline.
    /// </summary>
    public static Color GetHeroBtnColor(bool isActive)
    {
        if(isActive)    return new Color32(255, 204, 0, 255);
        else            return new Color32(159, 118, 74, 255);
    }
    
    public static Color GetHeroBtnOutlineColor(bool isActive)
    {
        if(isActive)    return new Color32(138, 70, 0, 255);
        else            return new Color32(62, 39, 15, 255);
    }

    public static Color GetHeroStateLabelColor(bool isStandby)
    {
        if(isStandby)   return new Color32(255, 255, 255, 255);
        else            return new Color32(246, 183, 0, 255);
    }

    /// <summary>
    /// Thresholds are checked from the highest down: 160 or more gives (255, 112, 0), 120 to 159
    /// gives (255, 228, 0), and anything lower, including negatives, gives white. For 130 the first
    /// test fails and the second returns; the second if needs no else of its own because the first
    /// branch already returns.
    /// </summary>
    public static Color GetHeroStatColor(long value)
    {
        if(value >= 160)    return new Color32(255, 112, 0, 255);
        if(value >= 120)    return new Color32(255, 228, 0, 255);
        else                return new Color32(255, 255, 255, 255);
    }
    #endregion
}
