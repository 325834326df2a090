/*
 * Holds the bulk of GLEnum's nested enumerations, covering popups and icons, scenes and per-scene
 * sound lists, quests and their rewards, shop items, battle and buff effects, technologies,
 * visual-novel staging, server and login states, chat, rankings, messages, guilds, heroes, items
 * and the kingdom map. No code executes; the types only bind names to integers. Several families
 * are numbered so that one enum's value equals another's plus a fixed offset;
 * QuestRewardType.GuildGold (501), for example, is 500 plus GuildResourceType.Gold (1). Many enums
 * end in a Count member equal to the number of real members, and many start real values at 0 above
 * a None of -1.
 */
using System; 

public partial class GLEnum
{
    /// <summary>
    /// Two button styles, Normal at 0 and IconButton at 1; Normal is also the default of an
    /// unassigned field.
    /// </summary>
    public enum PopButtonType
    {
        None            = -1,
        Normal          = 0,
        IconButton      = 1,
    }

    /// <summary>
    /// Icons take every value from 0 to 73 with none skipped, each written out, so a new icon
    /// appended after Earth would take 74. The groups run roughly from guild management, through
    /// diplomacy and ranking, to army marks and element icons.
    /// </summary>
    public enum PopupIconType
    {
        None            = -1,
        Admin           = 0,
        Authority       = 1,
        BuildingManagement  = 2,
        Contribution    = 3,
        DiplomaticManagement    = 4,
        Donate          = 5,
        Guild           = 6,
        Dismantling     = 7,
        Master          = 8,
        MasterMandate   = 9,
        MemberManager   = 10,
        NameChange      = 11,
        Withdrawal      = 12,
        HRManagement    = 13,
        Invite          = 14,
        JoinReq         = 15,
        Info            = 16,
        Bankruptcy      = 17,
        AuthorityResign = 18,
        MarkChange      = 19,
        Alliance        = 20,
        Armistice       = 21,
        CancelPeace     = 22,
        DemandPeace     = 23,
        Dependency      = 24,
        DiplomacyHistory    = 25,
        Independence    = 26,
        RenounceAnAlliance  = 27,
        War             = 28,
        Ranking         = 29,
        Action          = 30,
        DiplomacyMaster = 31,
        Timer           = 32,
        Date            = 33,
        TradeGold       = 34,
        Appoint         = 35,
        Dia             = 36,
        CashDia         = 37,
        VIP             = 38,
        BlockUser       = 39,
        FamilyAction    = 40,
        Up              = 41,
        Down            = 42,
        Stay            = 43,
        Hero            = 44,
        Reputation      = 45,
        GuildDonate     = 46,
        LordName        = 47,
        Point           = 48,
        FamilyReputation    = 49,
        TakenShrine     = 50,
        Research        = 51,
        AbleVil         = 52,
        AbleTerr        = 53,
        VilNotice       = 54,
        Terrname        = 55,
        KingdomAddr     = 56,
        TerrContribution    = 57,
        CastleDef       = 58,

        TerriReadyHero  = 59,
        TerriReadyArmy  = 60,

        /// <summary>
        /// The army-mark icons are listed Infantry, Archery, Cavalry, while ArmSectionType has
        /// Cavalry at 1 and Archery at 2. So 61 plus the section value lands on the right mark for
        /// Infantry and for Wizardry through Transport (Wizardry 3 gives 64), but swaps Archery and
        /// Cavalry.
        /// </summary>
        ArmMarkInfantry     = 61,
        ArmMarkArchery      = 62,
        ArmMarkCavalry      = 63,
        ArmMarkWizardry     = 64,
        ArmMarkSiegeUnit    = 65,
        ArmMarkSpecialForces    = 66,
        ArmMarkTransport        = 67,

        Change          = 68,

        // Item
        Water   = 69,
        Fire    = 70,
        Light   = 71,
        Wind    = 72,
        Earth   = 73,
    }

    /// <summary>
    /// A single member at 0, which is therefore also the default.
    /// </summary>
    public enum AppType
    {
        Normal          = 0
    }

    /// <summary>
    /// GuildBuildingStatus uses the same numbers for Building (0) and Completed (1) but has no
    /// Destroy; BuildingStatus adds Destroy at 2.
    /// </summary>
    public enum BuildingStatus
    {
        None        = -1,
        Building    = 0,
        Completed   = 1,
        Destroy     = 2,
    }

    /// <summary>
    /// Scenes run without gaps from 0 to 12; None (-1) lies outside the range, so an unassigned
    /// field reads as LogoScene.
    /// </summary>
    public enum SceneType
    {
        None            = -1,
        LogoScene       = 0,
        LoginScene      = 1,
        TerritoryScene  = 2,
        KingdomScene    = 3,
        WorldScene      = 4,
        VisualNovelScene= 5,
        ShrineScene     = 6,
        BattleScene     = 7,

        BattleFieldScene    = 8,
        TestScene           = 9,

        /// <summary>
        /// Three more scene values, 10 to 12, carry the Orpheus_ prefix and continue the same
        /// numbering.
        /// </summary>
        Orpheus_Logo    = 10,
        Orpheus_Main    = 11,
        Orpheus_Stage   = 12,
    }

    /// <summary>
    /// Popup identifiers take every value from 0 to 134, each written out. Blank lines group the
    /// popups by subsystem (building, military, hero, quest, guild, item and so on) and have no
    /// effect on the numbers.
    /// </summary>
    public enum PopupType
    {
        None                    = -1,
        LoadingPopup            = 0,
        AlertPopup              = 1,

        BuildingPopup           = 2,
        BuildingProfilePopup    = 3,
        BuildingInfoPopup       = 4,
        CastleInfoPopup         = 5,
        BarracksInfoPopup       = 6,
        TempleInfoPopup         = 7,
        MarketInfoPopup         = 8,
        TrainingHeroInfoPopup   = 9,

        MilitaryPopup           = 10,
        MilitaryMovementPopup   = 11,
        MilitaryCorpsPopup      = 12,
        ArmHealingPopup         = 13,
        ArmUnitProfilePopup     = 14,
        ArmUnitDrillPopup       = 15,
        ArmUnitDeployPopup      = 16,

        HeroActionPopup         = 17,
        HeroCardProfileMainPopup = 18,
        HeroCardProfilePopup    = 19,
        HeroSkillTransPopup     = 20,
        HeroTrainingPopup       = 21,
        LaboratoryPopup         = 22,
        TechProfilePopup        = 23,

        DiplomacyPopup          = 24,

        QuestListPopup          = 25,
        VNReplayListPopup       = 26,
        QuestProfilePopup       = 27,

        ShopItemListPopup       = 28,

        MessageListPopup        = 29,
        MessageDetailPopup      = 30,

        ChattingPopup           = 31,

        TerritoryListPopup      = 32,

        KingdomLandInfoPopup    = 33,
        KingdomActionPopup      = 34,
        KingdomActionResPopup   = 35,
        MercenaryRecruitPopup   = 36,

        RankingListPopup        = 37,
        GuildListPopup          = 38,
        GuildInfoPopup          = 39,
        GuildCreatePopup        = 40,

        GameOptionPopup         = 41,
        CustomerMessagePopup    = 42,
        ResourceInfoPopup       = 43,

        ServerListPopup         = 44,
        LanguageListPopup       = 45,

        // login popup
        LoginPopup              = 46,
        GameIDCreationPopup     = 47,
        GameIDChangePopup       = 48,
        AccountPopup            = 49,

        InputPopup              = 50,
        InputContentsPopup      = 51,

        ProvisionPopup          = 52,

        VIPInfoPopup            = 53,

        ShrineBuildingInfoPopup = 54,
        ShrineInfoPopup         = 55,

        TaxOfficeInfoPopup      = 56,

        DelphiInfoPopup         = 57,

        KakaoFriendsPopup       = 58,

        ShopItemExtensionPopup  = 59,

        VisualNovelReplayPopup  = 60,

        FamilyPopup             = 61,
        FamilyRegPopup          = 62,

        HeroMessagePopup        = 63,

        GuildDiplomacyPopup     = 64,
        GuildManagerPopup       = 65,
        GuildManagerListPopup   = 66,
        GuildInvitePopup        = 67,
        GuildDonatePopup        = 68,
        GuildDiplomacyStatePopup= 69,
        GuildHistoryPopup       = 70,
        GuildResourcePopup      = 71,


        NewHeroPopup            = 72,

        TradePostInfoPopup      = 73,

        DispatchActionPopup     = 74,
        HeroNewSkillInfoPopup   = 75,

        ChattingUserMngPopup        = 76,
        ChattingBlackListPopup      = 77,
        ChattingPrivateNickNameInputPopup = 78,

        HeroHealingPopup            = 79,

        AllExplorePopup             = 80,

        HeroUnionPopup              = 81,

        WarehouseInfoPopup          = 82,

        GuildBuildingPopup          = 83,
        GuildBuildingMngPopup       = 84,
        GuildShrineActivePopup      = 85,
        GuildBlockUserPopup         = 86,
        GuildBlockUserListPopup     = 87,

        MilitaryDetailPopup         = 88,

        HeroAttrTransPopup          = 89,
        AllTradePopup               = 90,
        LoginServerPopup            = 91,

        GameMenuMngPopup            = 92,

        ArmSettingPopup             = 93,

        PremiumQuestConfirmPopup    = 94,
        PremiumQuestPopup           = 95,

        ForwardInputPopup           = 96,
        
        EventMainPopup              = 97,
        WeekEventPopup              = 98,
        WeekEventDetailPopup        = 99,

        CrackInfoPopup              = 100,
        CrackLogPopup               = 101,

        HeroCommentListPopup        = 102,
        HeroCommentPopup            = 103,

        MiniItemStoragePopup        = 104,
        HeroItemProfilePopup        = 105,
        HeroItemMovePopup           = 106,
        ItemManagePopup             = 107,
        HeroItemActionPopup         = 108,
        RollBookPopup               = 109,
        HeroItemEnchantPopup        = 110,
        HeroItemBreakPopup          = 111,

        ShopItemInfoPopup           = 112,
        CoffeeCompletePopup         = 113,

        NewHeroInfoPopup            = 114,
        ItemUseResultPopup          = 115,
        CoffeeAdPopup               = 116,

        NextRollbookItemPopup       = 117,
        ItemNoticePopup             = 118,

        HellgateInfoPopup           = 119,
        HellgateUserMngPopup        = 120,
        HellgateUserInvitePopup     = 121,

        HeroSelectPopup             = 122,

        CorpsCreatePopup            = 123,
        FlagCreatePopup             = 124,
        CorpsFlagSelectPopup        = 125,

        LordSelectPopup             = 126,

        HeroDeployBuildingPopup     = 127,
        HeroPatrolPopup             = 128,

        ReportInfoPopup             = 129,

        SpecialQuestPopup           = 130,

        CollectionPopup             = 131,

        DispatchDetailPopup         = 132,

        QuickMovePopup              = 133,

        /// <summary>
        /// 134 is the highest popup value; a new popup appended here would take 135.
        /// </summary>
        GuildQuestListPopup         = 134,
    }

    /// <summary>
    /// Count (3) equals the number of lists before it, so a loop from 0 to Count - 1 visits Main,
    /// Daily and Weekly. Weekly is 2 here but 7 in QuestType, so the two enums cannot be cast into
    /// each other for weekly quests.
    /// </summary>
    public enum QuestListType
    {
        None            = -1,
        Main            = 0,
        Daily           = 1,
        Weekly          = 2,
        Count           = 3
    }

    /// <summary>
    /// Main (0) and Daily (1) match QuestListType, but Weekly is 7 because the condition kinds,
    /// Premium and Shrine take 2 to 6 first.
    /// </summary>
    public enum QuestType
    {
        None            = -1,
        Main            = 0,
        Daily           = 1,
        CondNormal      = 2,
        CondSocial      = 3,
        CondCheck       = 4,
        Premium         = 5,
        Shrine          = 6,
        Weekly          = 7,

        Achievements    = 8,

        Guild           = 9,
    }

    /// <summary>
    /// Abandon sits at 2 here, so Reward is 3 and Finish 4; ShrineQuestProgressType and
    /// GuildQuestProgressType have no Abandon and put Reward at 2.
    /// </summary>
    public enum QuestProgressType
    {
        None            = -1,
        New             = 0,
        Ordered         = 1,
        Abandon         = 2,
        Reward          = 3,
        Finish          = 4,
        Again           = 5,
    }

    /// <summary>
    /// Same names as QuestProgressType without Abandon and Again, so Reward is 2 and Finish 3.
    /// </summary>
    public enum ShrineQuestProgressType
    {
        None            = -1,
        New             = 0,
        Ordered         = 1,
        Reward          = 2,
        Finish          = 3
    }

    /// <summary>
    /// Six start conditions at 0 to 5; only None is negative.
    /// </summary>
    public enum QuestStartType
    {
        None                = -1,
        PreferPoint         = 0,
        BuildingLevel       = 1,
        TechLevel           = 2,
        MainQuestMissionRange = 3,
        HeroLevel           = 4,
        TradeUnderCount     = 5,
    }

    /// <summary>
    /// Per-player end conditions take every value from 0 to 53, and guild conditions a separate
    /// band from 100 to 120, so a value of 100 or more belongs to the guild band.
    /// </summary>
    public enum QuestEndType
    {
        None                = -1,
        Prosperity          = 0,
        BuildingLevel       = 1,
        TechLevel           = 2,
        ArmUnit             = 3,
        CrackCount          = 4,
        ExplorationCount    = 5,
        TradeCount          = 6, 
        HeroCount           = 7,
        CreateGameID        = 8,
        Gold                = 9,
        Food                = 10,
        Wood                = 11,
        Iron                = 12,
        Diamond             = 13,
        Review              = 14,
        Guild               = 15,
        ArmUseCount         = 16,
        ShrineCount         = 17,
        TradeItemCount      = 18,
        BigCrackCount       = 19,
        ScoutingCount       = 20,

        /// <summary>
        /// The five element conditions follow the Water, Fire, Light, Wind, Earth order used by the
        /// element members of QuestRewardType and PopupIconType.
        /// </summary>
        Water               = 21,
        Fire                = 22,
        Light               = 23,
        Wind                = 24,
        Earth               = 25,

        MainQuest           = 26,
        CallHellArmUnit     = 27,
        ReceiveReport       = 28,

        Patrol          = 29,

        Daily           = 30,
        Weekly          = 31,

        MainQuestCount  = 32,
        DailyQuestCount = 33,

        CollectedHeroGrade       = 34,
        CollectedHeroArea        = 35,
        CollectedHeroPosition    = 36,

        SpicialHiredHero = 37,

        HeroLevel       = 38,

        HiredHeroMax    = 39,

        HeroDrill       = 40,

        SkillTrans      = 41,

        ConstructionCount   = 42,

        AttackCount         = 43,

        VillageCount        = 44,

        SpicialBuyItem      = 45,

        DailyQuestTotal     = 46,

        WeeklyQuestTotal    = 47,

        UnionHeroCount      = 48,

        HiredHeroGrade          = 49,
        HiredHeroArea           = 50,
        HiredHeroPosition       = 51,

        VideoAdViewCount        = 52,

        MsgSendSameKingdomCount = 53,

        /// <summary>
        /// The guild band restarts at 100 with GuildMember and runs without a hole to
        /// GuildMemberContribution at 120.
        /// </summary>
        GuildMember         = 100,
        GuildTrade          = 101,
        GuildArmUnit        = 102,
        GuildDailyQuest     = 103,
        GuildDailyCrack     = 104,
        GuildDailyBigCrack  = 105,
        GuildShrineCount    = 106,
        GuildVillageCount   = 107,
        GuildScout          = 108,
        GuildAlliance       = 109,
        GuildPeace          = 110,
        GuildWar            = 111,
        GuildArmistice      = 112,
        /// <summary>
        /// GuildDiamond to GuildEarth (113 to 119) follow GuildResourceType's order, so each equals
        /// 113 plus that resource value; GuildWater gives 113 + 2 = 115.
        /// </summary>
        GuildDiamond        = 113,
        GuildGold           = 114,
        GuildWater          = 115,
        GuildFire           = 116,
        GuildLight          = 117,
        GuildWind           = 118,
        GuildEarth          = 119,

        GuildMemberContribution    = 120,
    }

    /// <summary>
    /// Every member has a written value and the lines are not in numeric order: 100, 101 and 200
    /// sit between 10 and 11. The order of the lines therefore does not matter, but the values 100,
    /// 101, 200 and 500 upward are separate bands from the 0 to 19 run.
    /// </summary>
    public enum QuestRewardType
    {
        None                = -1,
        Reputation          = 0,
        PreferPoint         = 1,
        /// <summary>
        /// Gold, Food, Wood and Iron are 2 to 5 here, the same numbers that ShopItemPayType and
        /// MessageItemType give them.
        /// </summary>
        Gold                = 2,
        Food                = 3,
        Wood                = 4,
        Iron                = 5,
        Diamond             = 6,
        ArmUnit             = 7,
        TradeGoods          = 8,

        TakeHeroCard        = 9,
        ExchangeHeroCard    = 10,

        /// <summary>
        /// The random-card and skill-opening rewards sit apart at 100, 101 and 200, away from the 0
        /// to 19 run.
        /// </summary>
        RandomHeroCard      = 100,
        RandomHeroCardMoreGrade = 101,
        OpenCollectHeroSkill    = 200,

        /// <summary>
        /// VIPPoint resumes the main run at 11, right after ExchangeHeroCard (10).
        /// </summary>
        VIPPoint            = 11,

        TempleFreeUpdate    = 12,
        HeroDrillCard       = 13,

        Water               = 14,
        Fire                = 15,
        Light               = 16,
        Wind                = 17,
        Earth               = 18,
        HeroItem            = 19,

        /// <summary>
        /// GuildDiamond to GuildEarth (500 to 506) follow GuildResourceType's order, so each equals
        /// 500 plus that resource value; GuildGold gives 500 + 1 = 501. GuildMemberContribution and
        /// GuildTogetherness extend the band to 508.
        /// </summary>
        GuildDiamond            = 500,
        GuildGold               = 501,
        GuildWater              = 502,
        GuildFire               = 503,
        GuildLight              = 504,
        GuildWind               = 505,
        GuildEarth              = 506,
        GuildMemberContribution = 507,
        GuildTogetherness       = 508,
    }

    /// <summary>
    /// Two refresh kinds with no None; an unassigned field reads as KingdomAction (0).
    /// </summary>
    public enum RefreshDataType
    {
        KingdomAction   = 0,
        TradeData       = 1
    }

    /// <summary>
    /// Cash and Diamond are 0 and 1, the four resources 2 to 5 in the order Gold, Food, Wood, Iron,
    /// and ETC stands alone at 99.
    /// </summary>
    public enum ShopItemPayType
    {
        None            = -1,
        Cash            = 0,
        Diamond         = 1,
        Gold            = 2,
        Food            = 3,
        Wood            = 4,
        Iron            = 5,
        ETC             = 99,
    }

    /// <summary>
    /// Count (5) equals the number of categories from Cash to Event. ShopItemTabType also starts
    /// with Cash at 0 but uses different names and numbers after it.
    /// </summary>
    public enum ShopItemCategory
    {
        None            = -1,
        Cash            = 0,
        Resource        = 1,
        Period          = 2,
        ETC             = 3,
        Event           = 4,
        Count           = 5,
    }

    /// <summary>
    /// Values fall into hundreds bands: 0 for diamonds, 100s for resources, 200s for line counts
    /// and timed boosts, 300s for renames and symbols, 400s for packages, 500s for special items
    /// and 900 for hero items.
    /// </summary>
    public enum ShopItemType
    {
        None                    = -1,

        //normal
        Diamond                 = 0,

        /// <summary>
        /// The four resources run 100 to 103 in the order Gold, Food, Wood, Iron, the same order
        /// ShopItemPayType gives at 2 to 5.
        /// </summary>
        Gold                    = 100,
        Food                    = 101,
        Wood                    = 102,
        Iron                    = 103,

        /// <summary>
        /// The 200 band runs without a hole from 200 to 222; a new boost appended here would take
        /// 223.
        /// </summary>
        ConstructionLineCount   = 200,
        TechResearchLineCount   = 201,
        ArmUnitDrillLineCount   = 202,
        IncreasingResGold       = 203,
        IncreasingResFood       = 204,
        IncreasingResWood       = 205,
        IncreasingResIron       = 206,
        IncreasingTradeGoods    = 207,
        ReducingDrillTime       = 208,
        TerritoryProtection     = 209,
        IncreasingMovSpeed      = 210,     
        IncreasingUnitAttackPoint = 211,   
        IncreasingUnitArmorPoint    = 212, 
        IncreasingUnitHitPoint      = 213, 
        IncreasingHeroExpPoint      = 214, 
        IncreasingHeroUnionPoint    = 215, 
        TempleHeroCount             = 216, 
        AutoTrade                   = 217, 
        HiringHeroLineCount         = 218, 
        FamilyLineCount             = 219, 
        TempleHeroFreeUpdate        = 220,
        PremiumQuest                = 221,
        ScoutPointPlus              = 222,

        ChangeNickName              = 300,
        ChangeTerrName              = 301,
        NewStart                    = 302,
        ChangeUserSymbol            = 303,

        /// <summary>
        /// No member has 402 or 404, so those raw numbers cast to unnamed values.
        /// </summary>
        BeginnerPackage         = 400,
        DiaDouble               = 401,
        TempleHero              = 403, 
        CoffeePackage           = 405,
        EveryDayDia             = 406,

        // special
        HireHero                = 501,
        BattlePack,
        TradePack,

        // hero item
        HeroItem                = 900,
    }

    /// <summary>
    /// Three scopes at 0 to 2 plus None; an unassigned field reads as CurrTerritory.
    /// </summary>
    public enum ShopItemRangeType
    {
        None            = -1,
        CurrTerritory   = 0,
        AllTerritory    = 1,
        User            = 2,
    }

    /// <summary>
    /// Count (4) equals the number of tabs from Cash to Event, one fewer than
    /// ShopItemCategory.Count.
    /// </summary>
    public enum ShopItemTabType
    {
        None            = -1,
        Cash            = 0,
        Buff            = 1,
        Special         = 2,
        Event           = 3,
        Count           = 4,
    }

    public enum ShopPayCalcType
    {
        None            = -1,
        SquareRoot      = 0,    // 제곱근
        Fibo            = 1     // 피보나치
    }

    /// <summary>
    /// Count (3) equals the number of lights from Green to Red.
    /// </summary>
    public enum SignalLightType
    {
        None            = -1,
        Green           = 0,
        Orange          = 1,
        Red             = 2,
        Count           = 3
    }

    /// <summary>
    /// Normal at 0 is the default; Merchant and AllComplete follow at 1 and 2.
    /// </summary>
    public enum DailyQuestType
    {
        None                    = -1,
        Normal                  = 0,
        Merchant                = 1,
        AllComplete             = 2
    }

    /// <summary>
    /// Each scene's sound enum ends with a Count equal to the number of sounds before it; here a
    /// single logo effect gives Count 1.
    /// </summary>
    public enum LogoSceneSound
    {
        None                    = -1,
        EFM_Logo                = 0,
        Count                   = 1
    }

    /// <summary>
    /// One login background track at 0, so Count is 1.
    /// </summary>
    public enum LoginSceneSound
    {
        None                    = -1,
        BGM_LoginScene          = 0,
        Count                   = 1
    }

    /// <summary>
    /// Members up to EFM_Action_Normal are written as 0 to 4, the rest count on, so
    /// EFM_Action_Attack is 5 and EFM_Result_Failed 16. The written Count of 17 agrees with that
    /// run; adding a sound before Count without raising it would make the new sound equal to Count.
    /// </summary>
    public enum GlobalSound
    {
        None                        = -1,
        BGM_KingdomWorldScene       = 0,
        EFM_ButtonNormal            = 1,
        EFM_PopupNormal             = 2,
        EFM_TypingNormal            = 3,
        EFM_Action_Normal           = 4,

        EFM_Action_Attack,
        EFM_Action_Crack,
        EFM_Action_Exploration,

        EFM_Sound_02,
        EFM_Action_HealHero,
        EFM_PopupClose,

        EFM_NPC_PreferUP,
        EFM_NPC_PreferDown,

        EFM_Action_NewHero,
        EFM_Result_Clear,
        EFM_Result_ClearVN,
        EFM_Result_Failed,
        Count                       = 17
    }
    
    /// <summary>
    /// Six sounds at 0 to 5 and Count 6.
    /// </summary>
    public enum TerritorySceneSound
    {
        None                    = -1,
        BGM_TerritoryScene      = 0,
        EFM_BuildingNoise       = 1,
        EFM_BuildingHammer      = 2,
        EFM_BuildingComplete    = 3,
        EFM_Drill               = 4,
        EFM_Research            = 5,
        Count                   = 6
    }

    /// <summary>
    /// EFM_Sound_33 has no written value and falls at 9, between the explicit 8 and 10; Count (12)
    /// equals the twelve sounds from 0 to 11.
    /// </summary>
    public enum BattleSceneSound
    {
        None            = -1,
        BGM_VisualNovel_02  = 0,
        BGM_VisualNovel_06  = 1,
        BGM_Battle_Replay   = 2,

        EFM_Sound_17    = 3,
        EFM_Sound_08    = 4,
        EFM_Sound_10    = 5,
        EFM_Sound_31    = 6,
        EFM_Sound_14    = 7,
        EFM_Sound_07    = 8,

        EFM_Sound_33,

        EFM_Battle_DrawLose  = 10,
        EFM_Battle_Win       = 11,
        Count           = 12
    }

    /// <summary>
    /// Count is 0, so a loop from 0 to Count - 1 runs no times.
    /// </summary>
    public enum VisualNovelSceneSound
    {
        None            = -1,
        Count           = 0
    }

    /// <summary>
    /// BGM_TerritoryScene is 0 here as in TerritorySceneSound; the shrine list adds its own drill
    /// effect at 1, giving Count 2.
    /// </summary>
    public enum ShrineSceneSound
    {
        None            = -1,
        BGM_TerritoryScene      = 0,
        EFM_Drill_SH            = 1,
        Count                   = 2
    }

    /// <summary>
    /// OneShot is 0 and is therefore the default play type.
    /// </summary>
    public enum SoundPlayType
    {
        OneShot         = 0,
        Loop            = 1
    }

    /// <summary>
    /// One background track at 0, so Count is 1.
    /// </summary>
    public enum Orpheus_Main_Sound
    {
        None            = -1,
        BGM_MainScene   = 0,
        Count           = 1
    }
    
    /// <summary>
    /// Only the first member has a written value; the effects count on from 1 to 16, and the
    /// written Count of 17 agrees. EFM_Count (12) is an ordinary sound named "Count", not the size
    /// of this list.
    /// </summary>
    public enum Orpheus_Stage_Sound
    {
        None            = -1,
        BGM_StageScene  = 0,
        EFM_Card_Merge_0,
        EFM_Card_Merge_1,
        EFM_Card_Merge_2,
        EFM_Card_Merge_3,
        EFM_Card_Move,
        EFM_MissionCard_Get,
        EFM_Result_Clear,
        EFM_Result_Failed,
        EFM_Result_ClearVN,
        EFM_Card1000Show_1,
        EFM_Card1000Show_2,
        EFM_Count,
        EFM_CountStart,
        EFM_Item_Hammer_1,
        EFM_Item_Hammer_2,
        EFM_Item_Hammer_3,
        Count           = 17
    }

    /// <summary>
    /// Count (9) equals the number of effects from MapCloudEffect to ExploreEffect.
    /// </summary>
    public enum EffectType
    {
        None                        = -1,

        MapCloudEffect              = 0,
        MapRealCloudEffect          = 1,
        MapBirdEffect               = 2,
        CommonRewardEffect          = 3,
        InstantMessageEffect        = 4,
        ShineEffect                 = 5,
        BackShineEffect             = 6,
        CommonPopupEffect           = 7,
        ExploreEffect               = 8,

        Count                       = 9
    }

    /// <summary>
    /// Four kinds at 0 to 3 with no Count member.
    /// </summary>
    public enum CommmonPopupEffectType
    {
        None                        = -1,
        HeroExplore                 = 0,            //탐색 관련
        Build                       = 1,            //건설 관련
        Research                    = 2,            //연구 관련
        UnitDrill                   = 3             //병력 훈련 관련

    }

    /// <summary>
    /// None is 0 here, and Both's value 3 equals Defense (1) | Attack (2) as bits, though the enum
    /// is not marked [Flags].
    /// </summary>
    public enum BattleEliminateSide
    {
        None            = 0,
        Defense         = 1,
        Attack          = 2,
        Both            = 3
    }

    /// <summary>
    /// Explore at 0 is the default lock type; Hero follows at 1.
    /// </summary>
    public enum HeroLockType
    {
        None                = -1,
        Explore             = 0,
        Hero                = 1
    }

    /// <summary>
    /// Territory at 0 is the default army category; Mercenary and Monster follow.
    /// </summary>
    public enum ArmCategoryType
    {
        None            = -1,
        Territory       = 0,
        Mercenary       = 1,
        Monster         = 2
    }

    /// <summary>
    /// Count (7) equals the seven sections from Infantry to Transport. BattleStrategyType uses the
    /// same numbers 0 to 6 for the same names, so a section value casts to the matching strategy.
    /// </summary>
    public enum ArmSectionType
    {
        None                = -1,
        Infantry            = 0,
        Cavalry             = 1,
        Archery             = 2,
        Wizardry            = 3,
        SiegeUnit           = 4,
        SpecialForces       = 5,
        Transport           = 6,
        Count               = 7,
    }

    /// <summary>
    /// A single healing kind at 0, so Count is 1.
    /// </summary>
    public enum ArmHealingType
    {
        None            = -1,
        ArmHealing      = 0, 
        Count           = 1
    }

    /// <summary>
    /// -1 is a real member here, Critical, not a None placeholder; code that treats -1 as "nothing"
    /// would read Critical as nothing. Normal at 0 is the default.
    /// </summary>
    public enum ArmAttackType
    {
        Critical        = -1,
        Normal          = 0,
        Heavy           = 1,
        Magic           = 2,
        Light           = 3
    }

    /// <summary>
    /// Three terrains at 0 to 2; an unassigned field reads as Mountain.
    /// </summary>
    public enum BattleTerrainType
    {
        None            = -1,
        Mountain        = 0,
        Flatland        = 1,
        River           = 2
    }

    /// <summary>
    /// Five weathers at 0 to 4; an unassigned field reads as Sun.
    /// </summary>
    public enum BattleWeatherType
    {
        None            = -1,
        Sun             = 0,
        Cloud           = 1,
        Rain            = 2,
        Fog             = 3,
        Snow            = 4
    }

    /// <summary>
    /// Attack at 0 is the default; Defence follows at 1.
    /// </summary>
    public enum WeaponCategory
    {
        None            = -1,
        Attack          = 0,
        Defence         = 1
    }

    /// <summary>
    /// Weapons start at 1, so no member has 0 and an unassigned field holds an unnamed value rather
    /// than None or ShortSword.
    /// </summary>
    public enum WeaponType
    {
        None            = -1,
        ShortSword      = 1,
        Spear           = 2,
        LongSword       = 3,
        Catapult        = 4,
        Bow             = 5,
        CrossBow        = 6,
        Stone           = 7,
        MagicBolt       = 8,
        Titan           = 9,
        Shield          = 10
    }

    /// <summary>
    /// SelectHero at 0 is the default page; Commander follows at 1.
    /// </summary>
    public enum AllExplorePopupType
    {
        None            = -1,
        SelectHero      = 0,
        Commander       = 1
    }

    #region battle skill types
    /// <summary>
    /// Both None (-1) and CNone (0) exist, so an unassigned field reads as CNone, not None.
    /// </summary>
    public enum ArmATKConditionType
    {
        None            = -1,
        CNone           = 0,
        LessEqual       = 1,
        GreaterThan     = 2
    }

    /// <summary>
    /// Random at 0 is the default priority; Low and High follow.
    /// </summary>
    public enum ArmATKTGPriorityType
    {
        None            = -1,
        Random          = 0,
        Low             = 1,
        High            = 2
    }

    /// <summary>
    /// Values 0 to 6 match ArmSectionType one for one; Commander (99) and DominationRound (100) lie
    /// outside that range.
    /// </summary>
    public enum BattleStrategyType
    {
        None            = -1,
        Infantry        = 0,
        Cavalry         = 1,
        Archery         = 2,
        Wizardry        = 3,
        SiegeUnit       = 4,
        SpecialForces   = 5,
        Transport       = 6,
        Commander       = 99,
        DominationRound = 100
    }

    /// <summary>
    /// Archery2 takes 3, so Wizard is 5 here while ArmSectionType puts Wizardry at 3; casts between
    /// the two agree only for 0, 1, 2 and 4.
    /// </summary>
    public enum BattleArmStrategyType
    {
        None            = -1,
        Infantry        = 0,
        Cavalry         = 1,
        Archery         = 2,
        Archery2        = 3,
        SiegeUnit       = 4,
        Wizard          = 5,
    }

    /// <summary>
    /// Defence is 0 and Attacker 1, the reverse of WarPosition, where Attack is 0 and Defense 1.
    /// </summary>
    public enum BattleAttackFlag
    {
        None            = -1,
        Defence         = 0,
        Attacker        = 1
    }

    /// <summary>
    /// A separate set of battle formations from HeroFormation; the two share only the number range,
    /// not the names.
    /// </summary>
    public enum BattleFormation
    {
        None            = -1,
        Normal          = 0,
        WideNormal      = 1,
        Surround        = 2,
        DoubleArrow     = 3,
        Arrow           = 4,
        BackAmbush      = 5
    }

    /// <summary>
    /// The basic outcomes are 0 to 2 with Draw as the default; the graded outcomes GreatWin to
    /// DisgracefulLose add 3 to 6.
    /// </summary>
    public enum BattleResultType
    {
        None            = -1,
        Draw            = 0,
        Win             = 1,
        Lose            = 2,

        GreatWin        = 3,
        TacticalWin     = 4,
        TacticalLose    = 5,
        DisgracefulLose = 6,
    }

    /// <summary>
    /// Building at 0 is the default unit type; Unit and Hero follow.
    /// </summary>
    public enum BattleUnitType
    {
        None            = -1,
        Building        = 0,
        Unit            = 1,
        Hero            = 2
    }
    #endregion // battle skill types

    #region effect types
    /// <summary>
    /// All values are written and the range has deliberate holes (65 to 68, 70 to 79, 85 to 89, 92
    /// to 99, 103, 104, 109 to 129, 144 to 149, 158, 159, 168 to 199, 204 to 299), so no Count
    /// exists and values cannot be walked by incrementing.
    /// </summary>
    public enum BuffEffectType
    {
        None                        = -1,
        /// <summary>
        /// The four resources run 0 to 3 in the order Gold, Food, Wood, Iron, with the all-resource
        /// member at 4.
        /// </summary>
        MakeResGoldPerHour          = 0,
        MakeResFoodPerHour          = 1,
        MakeResWoodPerHour          = 2,
        MakeResIronPerHour          = 3,
        MakeResAllPerHour           = 4,
        ResStorageMaxCount          = 5,
        MakeTradeGoodsPerDay        = 6,
        TradeGoodsPrice             = 7,
        TradingTime                 = 8,
        TerritoryHeroMaxCount       = 9,
        TempleHeroMaxCount          = 10,
        TempleHeroProbabilityCoef   = 11,       // 제도사 등장 확률
        TrainingHeroPerHour         = 12,       // 숙련 훈련소 경험치
        TerritoryWallHitPoint       = 13,       // 차리방벽 내구력
        ReducingDrillTime           = 14,
        ReducingResearchTime        = 15,
        ReducingBuildingTime        = 16,
        ReducingDimMovementTime     = 17,
        ReducingExplorationTime     = 18,
        ReducingTradingTime         = 19,

        /// <summary>
        /// IncreasingResGold to IncreasingResAll (20 to 24) repeat that order, so each is the
        /// matching MakeRes member plus 20; IncreasingResWood is 2 + 20 = 22.
        /// </summary>
        IncreasingResGold           = 20,
        IncreasingResFood           = 21,
        IncreasingResWood           = 22,
        IncreasingResIron           = 23,
        IncreasingResAll            = 24,
        IncreasingResStorage        = 25,
        IncreasingTradeGoods        = 26,
        IncreasingTradeGoodsPrice   = 27,

        IntelligencePoint           = 28,

        /// <summary>
        /// From 29 to 46 each stat has an Increasing member immediately followed by a Plus member,
        /// so Increasing values are odd and Plus values even in this stretch (IncreasingATKPoint
        /// 31, PlusATKPoint 32).
        /// </summary>
        IncreasingHitPoint          = 29,
        PlusHitPoint                = 30,
        IncreasingATKPoint          = 31,
        PlusATKPoint                = 32,
        IncreasingArmorPoint        = 33,
        PlusArmorPoint              = 34,
        IncreasingLArmorPoint       = 35,
        PlusLArmorPoint             = 36,
        IncreasingHArmorPoint       = 37,
        PlusHArmorPoint             = 38,
        IncreasingMArmorPoint       = 39,
        PlusMArmorPoint             = 40,
        IncreasingMovingPoint       = 41,
        PlusMovingPoint             = 42,
        IncreasingConvoyPoint       = 43,
        PlusConvoyPoint             = 44,
        IncreasingATKTurnPoint      = 45,
        PlusATKTurnPoint            = 46,

        /// <summary>
        /// The six Plus stats at 47 to 52 use the same order as IncreasingStrength to
        /// IncreasingLuck at 150 to 155.
        /// </summary>
        PlusStrength                = 47,
        PlusIntelligence            = 48,
        PlusDexterity               = 49,
        PlusCondition               = 50,
        PlusCharm                   = 51,
        PlusLuck                    = 52,

        /// <summary>
        /// Again Increasing and Plus alternate, 53 to 62, with Increasing on the odd values.
        /// </summary>
        IncreasingCriticalDamage    = 53,
        PlusCriticalDamage          = 54,
        IncreasingSkillDamage       = 55,
        PlusSkillDamage             = 56,
        IncreasingReducingDamage    = 57,
        PlusReducingDamage          = 58,
        IncreasingCriticalProbability = 59,
        PlusCriticalProbability     = 60,
        IncreasingSkillProbability  = 61,
        PlusSkillProbability        = 62,

        MultipleAttack              = 63,
        ReducingBattleReqFood       = 64,

        /// <summary>
        /// PlusBattleReqFood stands alone at 69; no member uses 65 to 68.
        /// </summary>
        PlusBattleReqFood           = 69,

        HeroCaptureProbability      = 80,           // 포로 생포 확률 증가
        HeroCaptureEvasionProbability   = 81,       // 포로 도주 확률 증가
        HeroCapturePeriod               = 82,       // 생포 유지 기간 증가
        HeroCaptureEvasionPeriod        = 83,       // 생포 도주 기간 증가
        /// <summary>
        /// PlusAttackGroupCount at 84 follows the four capture members at 80 to 83.
        /// </summary>
        PlusAttackGroupCount        = 84,

        /// <summary>
        /// The two extra stats sit at 90 and 91, separate from the six at 47 to 52.
        /// </summary>
        PlusLeadership              = 90,
        PlusStatesmanship           = 91,

        /// <summary>
        /// Land-count and union-rate members use 100 to 102, the crack, drill and corps members 105
        /// to 108.
        /// </summary>
        SettlementMaxCount          = 100,
        ResourceVilMaxCount         = 101,
        UnionExpPointRate           = 102,

        PlusBigCrackProbability     = 105,
        PlusArmUnitDrillResIncRate  = 106,
        PlusCreateCorpsPoint        = 107,

        IncreasingDrillPrice        = 108,

        // 130 ~ 149 reserved for hero card training result
        IncreasingHeroHitPoint      = 130,
        PlusHeroHitPoint            = 131,
        IncreasingHeroATKPoint      = 132,
        PlusHeroATKPoint            = 133,
        IncreasingHeroLArmorPoint   = 134,
        PlusHeroLArmorPoint         = 135,
        IncreasingHeroHArmorPoint   = 136,
        PlusHeroHArmorPoint         = 137,
        IncreasingHeroMArmorPoint   = 138,
        PlusHeroMArmorPoint         = 139,
        IncreasingHeroMovingPoint   = 140,
        PlusHeroMovingPoint         = 141,
        IncreasingHeroConvoyPoint   = 142,
        PlusHeroConvoyPoint         = 143,


        /// <summary>
        /// Eight stats in order Strength, Intelligence, Dexterity, Condition, Charm, Luck,
        /// Leadership, Statesmanship at 150 to 157.
        /// </summary>
        IncreasingStrength          = 150,
        IncreasingIntelligence      = 151,
        IncreasingDexterity         = 152,
        IncreasingCondition         = 153,
        IncreasingCharm             = 154,
        IncreasingLuck              = 155,
        IncreasingLeadership        = 156,
        IncreasingStatesmanship     = 157,

        /// <summary>
        /// The Commander variants repeat the 150 band order at 160 to 167, so each equals its base
        /// member plus 10; IncreasingCharmCommander is 154 + 10 = 164.
        /// </summary>
        IncreasingStrengthCommander         = 160,
        IncreasingIntelligenceCommander     = 161,
        IncreasingDexterityCommander        = 162,
        IncreasingConditionCommander        = 163,
        IncreasingCharmCommander            = 164,
        IncreasingLuckCommander             = 165,
        IncreasingLeadershipCommander       = 166,
        IncreasingStatesmanshipCommander    = 167,

        /// <summary>
        /// Secret-storage members at 200 to 202 and the territory item storage count at 203.
        /// </summary>
        ResSecretStorageCount               = 200,
        ResSecretRate                       = 201,

        TradeSecretStorageCount             = 202,

        PlusTerritoryItemStorageCount       = 203,

        /// <summary>
        /// The trade tax bounds sit at 300 and 301, the highest values in this enum.
        /// </summary>
        MinTradeTaxRate             = 300,
        MaxTradeTaxRate             = 301,
    }

    /// <summary>
    /// A single State page at 0, so Count is 1.
    /// </summary>
    public enum BuildingInfoType
    {
        None            = -1,
        State           = 0,
        Count           = 1
    }

    /// <summary>
    /// Count (4) equals the four castle pages from State to Setting.
    /// </summary>
    public enum CastleInfoType
    {
        None            = -1,
        State           = 0,
        BuildingHero    = 1,
        LordInfo        = 2,
        Setting         = 3,
        Count           = 4
    }

    /// <summary>
    /// Count (2) equals the two barracks pages.
    /// </summary>
    public enum BarracksInfoType
    {
        None            = -1,
        State           = 0,
        Drill           = 1,
        Count           = 2
    }

    /// <summary>
    /// Count (2) equals the two temple pages.
    /// </summary>
    public enum TempleInfoType
    {
        None            = -1,
        State           = 0,
        Employ          = 1,
        Count           = 2
    }

    /// <summary>
    /// FreeUpdate at 0 is the default update kind; Diamond follows at 1.
    /// </summary>
    public enum TempleUpdateType
    {
        None            = -1,
        FreeUpdate      = 0,
        Diamond         = 1
    }

    /// <summary>
    /// Count (4) equals the four market pages from State to MarketResource.
    /// </summary>
    public enum MarketInfoType
    {
        None            = -1,
        State           = 0,

        BuyResource     = 1,        // 가 살때
        SellResource    = 2,        // 가 팔때

        MarketResource  = 3,        // 종합 상점

        Count           = 4
    }

    /// <summary>
    /// Count (3) equals the three training pages.
    /// </summary>
    public enum TrainingHeroInfoType
    {
        None                = -1,
        State               = 0,
        Training            = 1,
        ExpOrSkillTrans     = 2,
        Count               = 3
    }

    /// <summary>
    /// The three tech pages use the same numbers as TechCategory (BasicTech 1, IndustrialTech 2,
    /// MilitaryTech 3), with State taking 0 where TechCategory has QuestTech.
    /// </summary>
    public enum LaboratoryInfoType
    {
        None                = -1,
        State               = 0,
        BasicTech           = 1,
        IndustrialTech      = 2,
        MilitaryTech        = 3,
        Count               = 4
    }

    /// <summary>
    /// Only QuestTech is written; the rest count on, so BasicTech is 1, MilitaryTech 3 and Count 4,
    /// which covers QuestTech as well.
    /// </summary>
    public enum TechCategory
    {
        None                = -1,
        QuestTech           = 0,

        BasicTech,
        IndustrialTech,
        MilitaryTech,
        Count
    }
	
    /// <summary>
    /// The thousands digit marks the group: 1000s, 2000s, 3000s and 4000s. Dividing a researchable
    /// value by 1000 gives 2, 3 or 4, one more than the matching TechCategory value (Commerce 2002
    /// / 1000 = 2, BasicTech is 1).
    /// </summary>
    public enum TechnologyType
    {
        // normal tech
        None                    = -1,
        /// <summary>
        /// The three members in the 1000s carry no group remark and sit below the basic group.
        /// </summary>
        BlackFog                = 1001,
        BlackStone              = 1002,
        SilentCock              = 1003,

        // basic tech,   2000~
        Agriculture             = 2001,
        Commerce                = 2002,
        Mathematics             = 2003,
        Science                 = 2004,
        Alchemy                 = 2005,
        Metalworking            = 2006,
        Physics                 = 2007,
        MagicalPowers           = 2008,
        HorseRiding             = 2009,
        AppliedMath             = 2010,
        Mithril                 = 2011,

        // industrial tech,  3000~
        AgriculturalTech        = 3001,
        AccountingTech          = 3002,
        LoggingTech             = 3003,
        MiningTech              = 3004,
        CropImprovement         = 3005,
        LocalGoods              = 3006,
        TradingGroups           = 3007,
        ResearchEfficiency      = 3008,
        ConstructionTech        = 3009,
        LoadingAbility          = 3010,
        MagicFountain           = 3011,

        // military tech,  4000~
        Weapon                  = 4001,
        Armor                   = 4002,
        ArrowHead               = 4003,
        Shield                  = 4004,
        SpellCasting            = 4005,
        Spear                   = 4006,
        WagonWheel              = 4007,
        Horseshoe               = 4008,
        HorseStirrup            = 4009,
        Intelligence            = 4010,
        Exploration             = 4011,
        DimensionalMovement     = 4012,
        MithrilWeapon           = 4013,
        MithrilArmor            = 4014,
        MithrilArrowHead        = 4015,
        MithrilShield           = 4016,
        AncientSpellCasting     = 4017,
        MithrilSpear            = 4018,
    }

    /// <summary>
    /// Diamond at 0 is the default payment; Gold follows at 1.
    /// </summary>
    public enum SkillTransPayType
    {
        None            = -1,
        Diamond         = 0,
        Gold            = 1
    }
    #endregion // effect types

    #region VN Amit

    /// <summary>
    /// No None member; VNMap at 0 is the default.
    /// </summary>
    public enum VNMapResType
    {
        VNMap           = 0,
        IntroImage      = 1,
    }

    /// <summary>
    /// MoveNext at 0 is the default scene mode; the name, territory and symbol input modes are 3 to
    /// 5.
    /// </summary>
    public enum VNSceneMode
    {
        None            = -1,
        MoveNext        = 0,
        Finish          = 1,
        Reward          = 2,
        InputPlayerName = 3,
        InputTerritoryName = 4,
        InputUserSymbol = 5,
        HiddenReward    = 6,
    }

    /// <summary>
    /// Four layers at 0 to 3; an unassigned field reads as BG.
    /// </summary>
    public enum VNSceneEffectType
    {
        None            = -1,
        BG              = 0,
        FG              = 1,
        MAP             = 2,
        Particle        = 3
    }

    /// <summary>
    /// Normal at 0 is the default; the aspect-correcting modes take 1 to 3.
    /// </summary>
    public enum VNSceneEffectStretch
    {
        None            = -1,
        Normal          = 0,

        // always use aspect correction
        Fill            = 1,
        Fit             = 2,
        FullScreen      = 3,
    }
    /// <summary>
    /// Normal at 0 is the default; the list runs without gaps to 20, with the combined fade and
    /// zoom members added at 15 to 20.
    /// </summary>
    public enum VNSpriteFadeType
    {
        None            = -1,
        Normal          = 0,

        // use iteration
        Shake           = 1,
        LeftIn          = 2,
        RightIn         = 3,
        FadeIn          = 4,
        LeftOut         = 5,
        RightOut        = 6,
        FadeOut         = 7,
        Invert          = 8,
        ShakeOut        = 9,
        TopIn           = 10,
        BottomIn        = 11,
        TopOut          = 12,
        BottomOut       = 13,
        Vibrate         = 14,

        DoubleFadeOut = 15,
        FadeInOut = 16,
        ZoomOutFadeOut = 17,
        ZoomOutFadeIn = 18,
        ZoomInFadeOut = 19,
        ZoomInFadeIn = 20,
    }

    /// <summary>
    /// Left at 0 is the default position; Center and Right follow.
    /// </summary>
    public enum VNSceneCharPos
    {
        None            = -1,
        Left            = 0,
        Center          = 1,
        Right           = 2
    }

    /// <summary>
    /// Narrator at 0 is the default character type.
    /// </summary>
    public enum VNSceneCharType
    {
        None            = -1,
        Narrator        = 0,
        Normal          = 1
    }

    /// <summary>
    /// None is 0 here, so an unassigned field already reads as None.
    /// </summary>
    public enum GameVNMode
    {
        None            = 0,
        TutorialVN      = 1,
        RewardVN        = 2,
        FinishVN        = 3
    }

    /// <summary>
    /// Only None is declared; any other value cast to this type is unnamed.
    /// </summary>
    public enum VNRewardType
    {
        None            = -1,
    }
    #endregion //VN Amit

    /// <summary>
    /// The sign splits the values: Full and Busy are negative, Normal is 0, and Maintenance with
    /// its variants are positive, with Earthquake and Backup set apart at 10 and 11.
    /// </summary>
    public enum ServerState
    {
        Full            = -2,
        Busy            = -1,
        Normal          = 0,
        Maintenance     = 1,
        Routine         = 2,
        Temporary       = 3,
        Emergency       = 4,
        Extension       = 5,
        Earthquake      = 10,
        Backup          = 11,
    }

    /// <summary>
    /// No member has 0, so an unassigned field holds an unnamed value; the banned-user states sit
    /// at 11 and 12, apart from the first two.
    /// </summary>
    public enum CommonState
    {
        Maintenance         = 1,
        Earthquake          = 2,
        BannedUserTemporary = 11,
        BannedUserPermanent = 12,
    }

    /// <summary>
    /// GuestID is 0, so an unassigned field reads as the guest login rather than None.
    /// </summary>
    public enum LoginType
    {
        None            = -1,
        GuestID         = 0,
        BrirevanID         = 1,
        KakaoID         = 2,
        GooglePlayID    = 3,
        GameCenterID    = 4,
        FacebookID      = 5
    }

    /// <summary>
    /// No member has the value 2, so a raw 2 casts to an unnamed store.
    /// </summary>
    public enum MarketType
    {
        None            = -1,
        AppleStore      = 0,        // iOS
        GooglePlay      = 1,        // Android
        OneStore        = 3,        // ONE Store
        Gameroom        = 4,
        Amazon          = 5         // Amazon
    }

    /// <summary>
    /// None (0) is the default of an unassigned field; Normal is 1.
    /// </summary>
    public enum Publisher
    {
        None            = 0,        // default
        Normal          = 1,        // default
        Kakao           = 2,
    }
    
    /// <summary>
    /// Count (14) equals the fourteen buttons from Territory to Collection, and each button value
    /// equals the matching Main_* key in ButtonStringType.
    /// </summary>
    public enum MainButtonType
    {
        None            = -1,
        Territory       = 0,
        Kingdom         = 1,
        World           = 2,
        Building        = 3,
        Hero            = 4,
        Military        = 5,
        Trade           = 6,
        Shop            = 7,
        Option          = 8,
        Guild           = 9,
        Quick           = 10,
        Ranking         = 11,
        Kakao           = 12,
        Collection      = 13,
        Count           = 14,
    }

    /// <summary>
    /// Count (4) equals the four completion kinds.
    /// </summary>
    public enum CompleteType
    {
        None            = -1,
        Building        = 0,
        Research        = 1,
        ArmUnitDrill    = 2,
        HeroAction      = 3,
        Count           = 4,
    }

    /// <summary>
    /// Three task kinds at 0 to 2 with no Count member.
    /// </summary>
    public enum QuickTaskType
    {
        None            = -1,
        Build           = 0,
        Tech            = 1,
        ArmUnit         = 2,
    }

    /// <summary>
    /// Buildings run 0 to 16 without gaps, and Patrol stands apart at 99, so a loop over 0 to 16
    /// never reaches Patrol.
    /// </summary>
    public enum BuildingType
    {
        None            = -1,
        BarracksPrimary     = 0,
        BarracksSecondary   = 1,
        Castle              = 2,
        Farm                = 3,
        Laboratory          = 4,
        LoggingArea         = 5,
        Market              = 6,
        Mine                = 7,
        Temple              = 8,
        TradingPost         = 9,
        TrainingHero        = 10,
        Warehouse           = 11,
        Shrine              = 12,
        HellGate            = 13,
        TaxOffice           = 14,
        Delphi              = 15,
        AngelHoly           = 16,

        Patrol                      = 99,
    }

    /// <summary>
    /// IncludeBundle at 0 is the default; Download follows at 1.
    /// </summary>
    public enum ResBundleType
    {
        IncludeBundle   = 0,
        Download        = 1
    }

    /// <summary>
    /// Bundle kinds take every value from 0 to 17 with no Count member.
    /// </summary>
    public enum BundleType
    {
        None                = -1,
        AudioClips          = 0,
        HeroProfile         = 1,
        ArmUnitProfile      = 2,
        TechProfile         = 3,
        ShopItemProfile     = 4,
        QuestProfile        = 5,
        VNCharacter         = 6,
        VNBG                = 7,
        VNEffect            = 8,
        VNMap               = 9,
        InGameBG            = 10,
        HeroSkillIcon       = 11,
        GuildMark           = 12,
        GuildBuildingProfile    = 13,
        EventProfile        = 14,
        ItemProfile         = 15,
        UserSymbol          = 16,
        FeedbackProfile     = 17
    }

    /// <summary>
    /// Windows at 0 is the default platform value.
    /// </summary>
    public enum BundlePlatform
    {
        None            = -1,
        Windows         = 0,
        Android         = 1,
        IPhone          = 2
    }

    /// <summary>
    /// The first four members share values with ChattingType (Common 0 to Country 3); Personal and
    /// TimeSplit extend the list, so Count is 6 here against 4 there.
    /// </summary>
    public enum ChattingMessageType
    {
        None            = -1,
        Common          = 0,
        Kingdom         = 1,
        Guild           = 2,
        Country         = 3,
        Personal        = 4,
        TimeSplit       = 5,
        Count           = 6
    }

    /// <summary>
    /// Count (4) equals the four chat kinds, Common to Country.
    /// </summary>
    public enum ChattingType
    {
        None            = -1,
        Common          = 0,
        Kingdom         = 1,
        Guild           = 2,
        Country         = 3,
        Count           = 4
    }

    /// <summary>
    /// One private chat kind at 0, so Count is 1.
    /// </summary>
    public enum ChattingPrivateType
    {
        None            = -1,
        Common          = 0,
        Count           = 1
    }

    public enum ChattingMessageState
    {
        None            = -1,
        New             = 0,        // 받을 메시지
        Old             = 1         // 받은 메시지
    }

    /// <summary>
    /// Per-player and guild rankings use 0 to 3; the remaining kinds restart at 100 and run to 104.
    /// </summary>
    public enum RankingType
    {
        None            = -1,
        User            = 0,
        Guild           = 1,
        Castel          = 2,
        Collect         = 3,

        Diplomacy       = 100,  //교역소  
        War             = 101,
        Plunder         = 102,
        Score           = 103,
        Raid            = 104,
    }

    /// <summary>
    /// List at 0 is the default data kind; Mine follows at 1.
    /// </summary>
    public enum RankingDataType
    {
        None            = -1,
        List            = 0,
        Mine                = 1
    }

    /// <summary>
    /// Count (2) equals the two periods, Day and Week.
    /// </summary>
    public enum RankingListType
    {
        None            = -1,
        Day             = 0,
        Week            = 1,
        Count           = 2
    }

    /// <summary>
    /// Five channels at 0 to 4, so Count is 5.
    /// </summary>
    public enum ChattingChannel
    {
        None            = -1,
        C               = 0,        // 일반
        K               = 1,        // 왕국
        G               = 2,        // 길드
        P               = 3,        // 개인
        F               = 4,        // 가문
        Count           = 5
    }

    /// <summary>
    /// Values fall into bands: 0 to 13 for notices, battles, shrines, settlements and cracks, 20 to
    /// 30 for guild diplomacy and guild events, and 100 for ActionCheck.
    /// </summary>
    public enum ChattingMessageClass
    {
        None                        = -1,
        Notice                      = 0,            // 공지

        User                        = 1,

        Battle_Territory            = 2,            // 영지전
        Battle_MilitaryGarrison     = 3,            // 주둔지전

        Shrine_Attack_Start         = 4,
        Shrine_Attack_Back          = 5,
        Shrine_Win_Defense          = 6,
        Shrine_Win_NPC              = 7,
        Shrine_Win_Attack           = 8,

        Settle_Start                = 9,
        Settle_Back                 = 10,
        Settle_Success              = 11,

        BigCrack                    = 12,
        BigCrack_Broken             = 13,

        /// <summary>
        /// AskAlliance through GuildDonate (20 to 30) follow GuildDiplomacyReqType's order, so each
        /// equals that request value plus 20; DeclarationWar is 2 + 20 = 22.
        /// </summary>
        AskAlliance                 = 20,      //동맹 요청
        DemandPeace                 = 21,      //평화 요청
        DeclarationWar              = 22,      //전쟁 알림
        Dependency                  = 23,      //속국 요청
        Armistice                   = 24,      //휴전 요청

        CancelPeaceTreaty           = 25,      //평화 파기
        RenounceAnAlliance          = 26,      //동맹 파기
        RequestIndependence         = 27,      //독립 요청

        // guild
        GuildBankruptcy             = 28,      // 파산신청
        GuildBlockUser              = 29,
        GuildDonate                 = 30,

        /// <summary>
        /// ActionCheck stands alone at 100, well above the guild band.
        /// </summary>
        ActionCheck                 = 100
    }

    /// <summary>
    /// Message keys carry written values from 0 upward in groups separated by blank lines and
    /// comment headings; many groups pair a Title key with a Message key on adjacent values.
    /// </summary>
    public enum MessageStringType
    {
        None                        = -1,
        TutorialMainMessage         = 0,        // 튜토리얼
        TutorialSubMessage          = 1,

        // loading page
        LoadingInitGameMessage      = 2,
        LoadingServerInfoMessage    = 3,
        ConnectServerMessage        = 4,
        LoadingCodeDataMessage      = 5,
        LoadingBundleDataMessage    = 6,
        LoadingGameDataMessage      = 7,

        // kakao login
        LoadingKakaoInitialize      = 8,
        LoadingKakaoLogin           = 9,
        LoadingKakaoGetMyInfo       = 10,
        LoadingKakaoGetFriendInfo   = 11,

        LoadingGoogleLogin          = 12,        // Google Plays
        
        // network check
        NewVersionCheckTitle        = 13,
        NewVersionCheckMessage      = 14,

        DownloadBundleDataTitle     = 15,
        DownloadBundleDataMessage   = 16,
        DownloadingBundleDataMessage = 17,

        // start page
        WelcomeToMessage            = 18,
        ProvisionAgreeTitle         = 19,
        ProvisionAgreeMessage       = 20,

        // login page
        ServerSelectionTitle        = 21,       // 서버편
        ServerSelectionMessage      = 22,

        CreateIDInfoTipMessage      = 23,
        CreateIDInfoEmailMessage    = 24,
        CreateIDInfoPasswordMessage = 25,

        CustomerTipMessage          = 26,

        // error
        CantFoundResCodeTitle       = 27,
        CantFoundResCodeMessage     = 28,

        LoginErrorTitle             = 29,
        LoginEmptyID                = 30,
        LoginEmptyPW                = 31,
        LoginNOID                   = 32,
        LoginNOPW                   = 33,
        LoginNONEWID                = 34,
        LoginServerError            = 35,
        LoginTokenError             = 36,
        
        LogoutConfirmTitle          = 37,
        LogoutConfirmMessage        = 38,
        ReLogin                     = 39,

        LogoutErrorTitle            = 40,

        OptAlarmSupportAlertTitle   = 41,
        OptAlarmSupportAlertMessage = 42,
        ChangeServerConfirmTitle    = 43,
        ChangeServerConfirmMessage  = 44,

        CantLoadLanguageTitle       = 45,
        CantLoadLanguageMessage     = 46,

        CantChangeLanguageTitle     = 47,
        CantChangeLanguageMessage   = 48,

        FailChangeLanguageTitle     = 49,
        FailChangeLanguageMessage   = 50,

        // setting -> game -> quit confirm
        QuitGameConfirmTitle        = 51,
        QuitGameConfirmMessage      = 52,

        // setting -> game -> leave confirm ( id Removal )
        LeaveGameConfirmTitle       = 53,
        LeaveGameConfirmMessage     = 54,
        
        LeaveValidateMessage         = 55,
        LeaveValidateTip            = 56,
        LeaveValidate               = 57,
        LeaveValidateFailMessage    = 58,

        LeaveGameLastConfirmMessage = 59,
        LeaveGameConfirmDetail      = 60,
        LeaveGameSuccessTitle       = 61,
        LeaveGameSuccessMessage     = 62,

        LeaveErrorTitle             = 63,

        InvalidInputTitle             = 64,
        InvalidInputMessage         = 65,
        InvalidInputNoNameMessage   = 66,

        InvalidInputFilterTitle     = 67,
        InvalidInputFilterMessage   = 68,

        InvalidAddrTitle            = 69,
        InvalidAddrMessage              = 70,
        InvalidAddrBeginnerTitle        = 71,
        InvalidAddrBeginnerMessage      = 72,
        InvalidAddrBeginner             = 73,

        InvalidNickNameTitle            = 74,
        InvalidNickNameMessage      = 75,

        InputCharLengthMessage      = 76,
        InputContentsMessage        = 77,

        AlreadyExistedIDTitle       = 78,
        AlreadyExistedIDMessage     = 79,
        AlreadyExistedNickTitle     = 80,
        AlreadyExistedNickMessage   = 81,
        CantSameNickTitle           = 82,
        CantSameNickMessage         = 83,
        CantSameTerrTitle           = 84,
        CantSameTerrMessage         = 85,

        ChangeNickSuccessTitle      = 86,
        ChangeNickSuccessMessage    = 87,
        ChangeTerrSuccessTitle      = 88,
        ChangeTerrSuccessMessage    = 89,

        CreateGameIDSuccessTitle        = 90,
        CreateGameIDSuccessMessage      = 91,
        ChangeGameIDInfoSuccessTitle    = 92,
        ChangeGameIDInfoSuccessMessage  = 93,

        AccountLinkSuccessTitle     = 94,
        AccountLinkSuccessMessage   = 95,

        FacebookInvitationTitle     = 96,
        FacebookInvitationMessage   = 97,
        FacebookInvitationMaxCountTitle     = 98,
        FacebookInvitationMaxCountMessage   = 99,
        FacebookInvitationNotLoginTitle     = 100,
        FacebookInvitationNotLoginMessage   = 101,
        FacebookInviteSuccessMessage        = 102,
        FacebookLoginErrorMessage           = 103,
        FacebookInviteErrorMessage          = 104,

        GuestLoginTitle             = 105,
        GuestLoginMessage           = 106,

        KakaoGuestModeTitle           = 107,
        KakaoGuestModeMessage         = 108,
        KakaoErrorMessage           = 109,

        /// <summary>
        /// The provider result messages from 110 to 146 are one consecutive block; a new code added
        /// here would need a value after 160 to avoid the invite keys.
        /// </summary>
        KakaoMessageSuccess                 = 110,          //웹-앱
        KakaoMessageInternalError           = 111,
        KakaoMessageInvalidParam            = 112,
        KakaoMessageNotSupportedAPI         = 113,
        KakaoMessageBlockedAction           = 114,
        KakaoMessageAccessDenied            = 115,
        KakaoMessageExceedLimit             = 116,
        KakaoMessageNotExistApp             = 117,
        KakaoMessageInvalidToken            = 118,
        KakaoMessageInvalidScope            = 119,
        KakaoMessageNotRegisteredOrigin     = 120,
        KakaoMessageNeedToAgeAuthentication = 121,
        KakaoMessageUnderAgeLimit           = 122,
        KakaoMessageNotExistDeveloper       = 123,
        KakaoMessageAuthError               = 124,
        KakaoMessageClientError             = 125,
        KakaoMessageUndifinedError          = 126,
        KakaoMessageMaintenance             = 127,
        KakaoMessageNotRegisteredUser       = 128,
        KakaoMessageAlreadyRegisteredUser   = 129,
        KakaoMessageNotExistKakaoAccount    = 130,
        KakaoMessageNotRegisteredPropertyKey = 131,
        KakaoMessageNotExistKakaotalkUser    = 132,
        KakaoMessageNotFriend                = 133,
        KakaoMessageNotSupportedOS           = 134,
        KakaoMessageMsgDisabled              = 135,
        KakaoMessageMsgSenderReceiverMonthly = 136,
        KakaoMessageMsgSenderDaily           = 137,
        KakaoMessageNotExistKakaoStoryUser   = 138,
        KakaoMessageExceedMaxUploadSize      = 139,
        KakaoMessageExecutionTimedOut        = 140,
        KakaoMessageExceedMaxUploadNumber    = 141,
        KakaoMessageNotExistPushToken        = 142,
        KakaoMessageIllegalArgument          = 143,
        KakaoMessageMissConfiguration        = 144,
        KakaoMessageCanceledOperation        = 145,
        KakaoMessageAuthorizationFailed      = 146,

        KakaoInviteFriendTitle                      = 147,
        KakaoInviteFriendNotSelectedMessage         = 148,
        KakaoInviteFriendSendMessage                = 149,
        KakaoInviteFriendsSendMessage               = 150,
        KakaoInviteFriendTodayLimitMessage          = 151,
        KakaoInviteFriendNoFriendsMessage           = 152,
        KakaoInviteFriendSendSuccessMessage         = 153,
        KakaoInviteFriendsSendSuccessMessage        = 154,
        KakaoInviteFriendSendBlockedMessage         = 155,
        KakaoInviteFriendSendAlreadyMessage         = 156,
        KakaoInviteFriendRewardMessage              = 157,
        KakaoCantMoreInviteFriendsMessage           = 158,
        KakaoCantDailyLimitInviteFriendsMessage     = 159,
        KakaoEmptyInviteFriendsMessage              = 160,


        // quest
        CodeDataErrorTitle                   = 161,
        CodeDataErrorMessage                 = 162,

        QuestNoConditionMessage              = 163,
        QuestNoRewardMessage                 = 164,

        // shop item
        BuyItemConfirmTitle                  = 165,
        BuyItemConfirmMessage                = 166,
        BuyItemBuilding1                     = 167,
        BuyItemResearch1                     = 168,
        BuyItemArmUnitDrill1                 = 169,

        BuyItemBuilding2                     = 170,
        BuyItemResearch2                     = 171,
        BuyItemArmUnitDrill2                 = 172,

        BuySpecialItemConfirmMessage         = 173,

        BuyItemDiaConfirmTitle               = 174,
        BuyItemDiaConfirmMessage             = 175,
        BuyItemAlreadyBoughtTitle            = 176,
        BuyItemAlreadyBoughtMessage          = 177,
        BuyItemSucceedMessage                = 178,
        BuyItemLackDiamondTitle              = 179,
        BuyItemLackDiamondMessage            = 180,
        BuyItemLackBuyDiamondTitle           = 181,
        BuyItemLackBuyDiamondMessage         = 182,

        BuyItemFailShieldTitle               = 183,
        BuyItemFailShieldMessage             = 184,
        BuyItemFailShieldRestrictMessage     = 185,
        BuyItemFailShieldRestrict2Message    = 186,
        BuyItemFailAlreadyTitle              = 187,
        BuyItemFailAlreadyMessage            = 188,

        BuyItemFailCountOverTitle            = 189,
        BuyItemFailCountOverMessage          = 190,

        BuyItemFailBeginnerTitle            = 191,
        BuyItemFailBeginnerMessage          = 192,

        BuyItemFailPremiumQuestTitle         = 193,
        BuyItemFailPremiumQuestMessage       = 194,

        BuyItemFailShrineTitle              = 195,
        BuyItemFailShrineMessage            = 196,

        BuyItemFailShrinePkgMessage         = 197,

        BuyResourceConfirmTitle                 = 198,
        BuyResourceConfirmMessage               = 199,
        BuyResourceSucceedMessage               = 200,
        BuyResourceLackResourceTitle            = 201,
        BuyResourceLackResourceMessage          = 202,

        BuyCashItemDoubleEventTitle = 203,
        BuyCashItemDoubleEventMessage = 204,

        BuyCashItemInvalidTitle     = 205,
        BuyCashItemInvalidMessage   = 206,

        BuyCashItemServerErrorTitle = 207,
        BuyCashItemServerErrorMessage   = 208,
        BuyCashItemNTErrorTitle     = 209,
        BuyCashItemNTErrorMessage   = 210,
        BuyCashItemCanceledMessage  = 211,

        BuyCashItemInfoFailMessage  = 212,

        BuyCashItemNaverNotInitTitle    = 213,
        BuyCashItemNaverNotInitMessage  = 214,
        BuyCashItemNaverNotLoginTitle   = 215,
        BuyCashItemNaverNotLoginMessage = 216,

        // message
        ExceedMsgKeepCountTitle              = 217,
        ExceedMsgKeepCountMessage            = 218,
        MessageSendSucceededMessage          = 219,
        MessageListGiftSucceededMessage      = 220,

        NoInfoArmUnitMessage                 = 221,
        NoInfoArmHealingMessage              = 222,
        NoInfoHeroMessage                    = 223,
        NoInfoTempleHeroMessage              = 224,
        NoInfoHealingHeroMessage             = 225,
        NoInfoExplorationHeroMessage         = 226,
        NoInfoDispatchedHeroMessage          = 227,
        NoInfoDispatchingHeroMessage         = 228,
        NoInfoMovableHeroMessage             = 229,
        NoInfoTechnologyMessage              = 230,
        NoInfoCompTechnologyMessage          = 231,
        NoInfoInactiveTechnologyMessage      = 232,
        NoInfoTerritoryMessage               = 233,
        NoInfoResVilMessage                  = 234,
        NoInfoShrineMessage                  = 235,
        NoInfoTradeMessage                   = 236,
        NoInfoTradePromoMessage              = 237,
        NoInfoTradeTaxMessage                = 238,

        NoInfoTradeHistoryMessage            = 239,

        NoInfoCommunityMessage               = 240,
        NoInfoFamilyDataMessage              = 241,

        NoInfoFacebookMessage                = 242,

        NoInfoShopItemMessage                = 243,
        NoInfoMarketItemMessage              = 244,
        NoInfoMovingCorpsMessage             = 245,

        NoInfoUserMessageMessage             = 246,
        NoInfoKeepMessageMessage             = 247,


        NoInfoGuildDataMessage                  = 248,
        NoInfoMyGuildDataMessage                = 249,
        NoInfoMyGuildRankingMessage             = 250,
        NoInfoGuildSearchDataMessage            = 251,
        NoInfoGuildMemberDataMessage            = 252,
        NoInfoGuildMemberRequestDataMessage     = 253,
        NoInfoGuildDiplomacyDataMessage         = 254,
        NoInfoGuildDependencyDataMessage        = 255,
        NoInfoGuildInviteDataMessage            = 256,

        NoInfoRankingDataMessage                = 257,

        NoInfoPrevMessage                       = 258,
        NoInfoNextMessage                       = 259,


        NoInfoQuestListMessage                  = 260,
        NoInfoReplayListMessage                 = 261,


        UserRecvMessageTitleNickname                = 262,
        UserSendedMessageTitleNickname              = 263,

        // world
        BeginnerGoingWorldTitle                 = 264,
        BeginnerGoingWorldMessage               = 265,
        UnderConstruction                       = 266,
        UnderConstructionInfo                   = 267,
        UnderConstructionInfoWithTitle          = 268,
        UnderDrilling                           = 269,
        UnderDrillingInfo                       = 270,
        UnderResearching                        = 271,
        UnderResearchingInfo                    = 272,
        UnderResearchingInfoWithTitle           = 273,
        UnderHealing                            = 274,
        UnderHealingInfo                        = 275,
        UnderTrading                            = 276,
        UnderItemUsing                          = 277,
        DoDrill                                 = 278,
        DoRecruit                               = 279,
        DoDeployment                            = 280,
        ImmediateTaskConfirmTitle               = 281,
        ImmediateTastConfirmMessage             = 282,
        DestroyBuildingTitle                    = 283,
        DestroyBuildingMessage                  = 284,
        DestroyBuilding2Message                 = 285,
        LackResourcesTitle                      = 286,
        LackResourcesMessage                    = 287,
        LackResourcesConfirmTitle               = 288,
        LackResourcesConfirmMessage             = 289,
        CantBuyResourcesTitle                   = 290,
        CantBuyResourcesMessage                 = 291,
        LackTradeGoodsTitle                     = 292,
        LackTradeGoodsMessage                   = 293,
        CollectTradeGoldTitle                   = 294,
        NoTradePostMessage                      = 295,
        LackCollectTradeGoldMessage             = 296,
        LackDiamondTitle                        = 297,
        LackDiamondMessage                      = 298,
        LackDiamondConfirmTitle                 = 299,
        LackDiamondConfirmMessage               = 300,
        LackTempleFreeUpdateTitle               = 301,
        LackTempleFreeUpdateMessage             = 302,
        LackHeroDrillTitle                      = 303,
        LackHeroDrillMessage                    = 304,
        LackItemTitle                           = 305,
        LackItemMessage                         = 306,
        LackConditionsTitle                     = 307,
        LackConditionsMessage                   = 308,
        LackReputationCallHellArmUnitTitle      = 309,
        LackReputationCallHellArmUnitMessage    = 310,

        LackBuildingCondition                   = 311,
        LackResearchCondition                   = 312,
        NotStartNextLevel                       = 313,
        NotStartBuilding                        = 314,
        NotStartResearch                        = 315,
        MaxLevelBuilding                        = 316,
        MaxLevelResearch                        = 317,
        MaxLevelResearchDesc                    = 318,
        InvalidTargetTitle                      = 319,
        InvalidTargetMessage                    = 320,
        DuplicateHeroMessage                    = 321,
        CantShrineRecevedPostMessage            = 322,
        AlreadyExistedTitle                     = 323,
        AlreadyExistedMessage                   = 324,
        ExceedMaxLevelTitle                     = 325,
        ExceedMaxLevelMessage                   = 326,
        ExceedConstructionLineTitle             = 327,
        ExceedConstructionLineMessage           = 328,
        ExceedConstructionLineConfirmTitle      = 329,
        ExceedConstructionLineConfirmMessage    = 330,
        ExceedArmUnitDrillLineTitle             = 331,
        ExceedArmUnitDrillLineMessage           = 332,
        ExceedArmUnitDrillLineConfirmTitle      = 333,
        ExceedArmUnitDrillLineConfirmMessage    = 334,
        ExceedResearchLineTitle                 = 335,
        ExceedResearchLineMessage               = 336,
        ExceedResearchLineConfirmTitle          = 337,
        ExceedResearchLineConfirmMessage        = 338,
        ExceedHealingLineTitle                  = 339,
        ExceedHealingLineMessage                = 340,
        ArmHealingSucceedMessage                = 341,

        AlreadyHiredHeroTitle                   = 342,
        AlreadyHiredHeroMessage                 = 343,
        NewHeroMessage                          = 344,
        NewHeroTip                              = 345,
        HeroChangeConfirmTitle                  = 346,
        HeroChangeConfirmMessage                = 347,
        HeroCountPlusConfirmTitle               = 348,
        HeroCountPlusConfirmMessage             = 349,
        HeroCountPlusSuccessMessage             = 350,
        ExceedHiringHeroCountTitle              = 351,
        ExceedHiringHeroCountMessage            = 352,
        CantUnhireLordHeroTitle                 = 353,
        CantUnhireLordHeroMessage               = 354,
        CantUnhireDefaultHeroTitle              = 355,
        CantUnhireDefaultHeroMessage            = 356,
        TradeSkillOnlyDiaHeroMessage            = 357,
        CantUnhireUniqueHeroTitle               = 358,
        CantUnhireUniqueHeroMessage             = 359,
        TradeSkillOnlyDiaUniqueHeroMessage      = 360,
        CantLockHeroTitle                       = 361,
        CantLockHeroMessage                     = 362,
        UnhireHeroConfirmTitle                  = 363,
        UnhireHeroConfirmMessage                = 364,
        UnhireHeroSuccessMessage                = 365,
        UnionHeroConfirmTitle                   = 366,
        UnionHeroConfirmMessage                 = 367,
        UnionHeroSuccessMessage                 = 368,

        HeroListUpdateTitle                     = 369,
        HeroListUpdateMessage                   = 370,
        TempleHighGradeHeroTitle                = 371,
        TempleHighGradeHeroMessage              = 372,
        TempleFreeUpdateTitle                   = 373,
        TempleFreeUpdateMessage                 = 374,
        HeroStatResetTitle                      = 375,
        HeroStatResetMessage                    = 376,
        HeroStatResetSuccessTitle               = 377,
        HeroStatResetSuccessMessage             = 378,
        MovingHeroStatResetTitle                = 379,
        MovingHeroStatResetMessage              = 380,
        HeroSkillSelectTitle                    = 381,
        HeroSkillTransSelectMessage             = 382,
        HeroSkillTargetSelectMessage            = 383,
        HeroSkillInvalidEmptyTitle              = 384,
        HeroSkillInvalidEmptyMessage            = 385,
        HeroSkillInvalidTransTypeTitle          = 386,
        HeroSkillInvalidTransTypeMessage        = 387,
        HeroSkillTransGreateTitle               = 388,
        HeroSkillTransGreateMessage             = 389,
        HeroSkillTransGoodTitle                 = 390,
        HeroSkillTransGoodMessage               = 391,
        HeroSkillTransBadTitle                  = 392,
        HeroSkillTransBadMessage                = 393,
        HeroSkillTransConfirmTitle              = 394,
        HeroSkillTransConfirmMessage            = 395,
        HeroSkillTransConfirmGoldMessage        = 396,
        HeroSkillTransConfirmDiaMessage         = 397,
        HiringLordWaitingTitle                  = 398,
        HiringLordWaitingMessage                = 399,
        CancelTradeConfirmTitle                 = 400,
        CancelTradeConfirmMessage               = 401,
        AbandonResVilConfirmTitle               = 402,
        AbandonResVilConfirmMessage             = 403,
        AbandonTerritoryConfirmTitle            = 404,
        AbandonTerritoryConfirmMessage          = 405,
        AbandonShrineConfirmTitle               = 406,
        AbandonShrineConfirmMessage             = 407,
        AbandonConfirm2Message                  = 408,
        AbandonPrimaryTerritoryTitle            = 409,
        AbandonPrimaryTerritoryMessage          = 410,
        ChangePrimaryTerritoryConfirmTitle      = 411,
        ChangePrimaryTerritoryConfirmMessage    = 412,
        ChangePrimaryTerritorySuccessTitle      = 413,
        ChangePrimaryTerritorySuccessMessage    = 414,
        ChangePrimaryTerritoryWaitingTitle      = 415,
        ChangePrimaryTerritoryWaitingMessage    = 416,

        QuestRewardDiaConfirmTitle              = 417,
        QuestRewardDiaConfirmMessage            = 418,
        QuestAbandonConfirmTitle                = 419,
        QuestAbandonConfirmMessage              = 420,
        ActionAlreadyConfirmTitle               = 421,
        ActionAlreadyConfirmMessage             = 422,
        ActionAttackNeighborConfirmTitle        = 423,
        ActionAttackNeighborConfirmMessage      = 424,
        ActionAttackShieldConfirmTitle          = 425,
        ActionAttackShieldConfirmMessage        = 426,
        ActionAttackShieldConfirmNewMessage     = 427,

        ActionAttackAllianceGuildConfirmTitle   = 428,
        ActionAttackAllianceGuildConfirmMessage = 429,
        ActionAttackPeaceGuildConfirmTitle      = 430,
        ActionAttackPeaceGuildConfirmMessage    = 431,

        ActionAttackDependencyGuildAlertTitle   = 432,
        ActionAttackDependencyGuildAlertMessage = 433,
        ActionAttackMasterGuildAlertTitle       = 434,
        ActionAttackMasterGuildAlertMessage     = 435,
        ActionAttackGuildMemberAlertTitle       = 436,
        ActionAttackGuildMemberAlertMessage     = 437,

        ActionBackConfirmTitle                  = 438,
        ActionBackConfirmMessage                = 439,
        DispatchBackConfirmTitle                = 440,
        DispatchBackConfirmMessage              = 441,
        SettlementIntervalConfirmTitle          = 442,
        SettlementIntervalConfirmMessage        = 443,
        SettlementIntervalResetConfirmTitle     = 444,
        SettlementIntervalResetConfirmMessage   = 445,
        SettlementIntervalResetSuccessMessage   = 446,
        ShrineIntervalConfirmTitle              = 447,
        ShrineIntervalConfirmMessage            = 448,
        ShrineIntervalResetConfirmTitle         = 449,
        ShrineIntervalResetConfirmMessage       = 450,
        ShrineIntervalResetSuccessMessage       = 451,
        ShrineTaxRateInvalidTitle               = 452,
        ShrineTaxRateInvalidMessage             = 453,
        ShrineTaxRateSuccessMessage             = 454,
        ShrineNoticeConfirmTitle                = 455,
        ShrineNoticeConfirmMessage              = 456,
        ShrineNoticeSuccessMessage              = 457,
        ShrinePromoConfirmTitle                 = 458,
        ShrinePromoConfirmMessage               = 459,
        ShrinePromoAlreadyMessage               = 460,
        ShrinePromoSuccessMessage               = 461,
        ShrinePromoExtensionConfirmTitle        = 462,
        ShrinePromoExtensionConfirmMessage      = 463,
        ShrinePromoExtensionSuccessMessage      = 464,
        ShrinePromoEditConfirmTitle             = 465,
        ShrinePromoEditConfirmMessage           = 466,
        ShrinePromoEditSuccessMessage           = 467,
        ShrinePromoEditFailMessage              = 468,
        ShrinePromoCancelConfirmTitle           = 469,
        ShrinePromoCancelConfirmMessage         = 470,
        ShrinePromoCancelSuccessMessage         = 471,
        CantActionLordHeroTitle                 = 472,
        CantActionLordHeroMessage               = 473,
        CantActionMultipleHeroTitle             = 474,
        CantActionMultipleHeroMessage           = 475,
        CantActionNoHeroTitle                   = 476,
        CantActionNoHeroMessage                 = 477,
        CantActionOwnAttackTitle                = 478,
        CantActionOwnAttackMessage              = 479,
        CantActionAttackTitle                   = 480,
        CantActionAttackMessage                 = 481,
        CantActionScoutingTitle                 = 482,
        CantActionScoutingMessage               = 483,
        CantActionOthersTitle                   = 484,
        CantActionOthersMessage                 = 485,
        CantActionSelfTitle                     = 486,
        CantActionSelfMessage                   = 487,
        CantActionNotEmptyTitle                 = 488,
        CantActionNotEmptyMessage               = 489,
        CantActionSettleShrineTitle             = 490,
        CantActionSettleShrineMessage           = 491,
        CantActionSettleCountTitle              = 492,
        CantActionSettleCountMessage            = 493,
        CantActionSettleStrongTitle             = 494,
        CantActionSettleStrongMessage           = 495,
        CantActionResVilCountTitle              = 496,
        CantActionResVilCountMessage            = 497,
        CantActionLackResourcesTitle            = 498,
        CantActionLackResourcesMessage          = 499,
        CantActionLackGoldTitle                 = 500,
        CantActionLackGoldMessage               = 501,
        CantActionLackConvoyTitle               = 502,
        CantActionLackConvoyMessage             = 503,
        CantActionDispatchResTitle              = 504,
        CantActionDispatchResMessage            = 505,
        CantActionAllExploreResearchTitle       = 506,
        CantActionAllExploreResearchMessage     = 507,
        CantActionLockHeroTitle                 = 508,
        CantActionLockHeroMessage               = 509,
        CantActionBankruptcyTitle               = 510,
        CantActionBankruptcyMessage             = 511,
        CantActionBankruptcyDispatchMessage     = 512,
        CantActionSettlementIntervalTitle       = 513,
        CantActionSettlementIntervalMessage     = 514,
        CantActionShrineIntervalTitle           = 515,
        CantActionShrineIntervalMessage         = 516,
        CantActionAttackDispatchTitle           = 517,
        CantActionAttackDispatchMessage         = 518,
        CantActionAttackDestroyedCrackTitle     = 519,
        CantActionAttackDestroyedCrackMessage   = 520,
        CantActionAttackDependencyTitle         = 521,
        CantActionAttackDependencyMessage       = 522,
        CantActionAttackGuildMemberTitle        = 523,
        CantActionAttackGuildMemberMessage      = 524,
        CantActionAbnormalDataTitle             = 525,
        CantActionAbnormalDataMessage           = 526,
        CantActionAlreadyInterceptTitle         = 527,
        CantActionAlreadyInterceptMessage       = 528,

        /// <summary>
        /// Guild keys occupy 529 to 796.
        /// </summary>
        GuildCreateNotSelectMarkTitle            = 529,
        GuildCreateNotSelectMarkMessage          = 530,
        GuildCreateAlreadyTitle                  = 531,
        GuildCreateAlreadyMessage                = 532,
        GuildCreateConfirmTitle                  = 533,
        GuildCreateConfirmMessage                = 534,
        GuildCreateSuccessMessage                = 535,
        GuildCreateExistedNameTitle              = 536,
        GuildCreateExistedNameMessage            = 537,
        GuildCreateBankruptcyDetailMessage       = 538,
        GuildCreateBankruptcyMessage             = 539,
        GuildCreateMarkInvalidMessage            = 540,
        GuildJoinAlreadyTitle                    = 541,
        GuildJoinAlreadyMessage                  = 542,
        GuildJoinMaxMemberTitle                  = 543,
        GuildJoinMaxMemberMessage                = 544,
        GuildCantJoinHold                        = 545,
        GuildCantJoinAlreadyInvite               = 546,
        GuildCantJoinBankruptcy                  = 547,
        GuildCantJoinBankruptcyUser              = 548,
        GuildCantJoinBankruptcyUserDetail        = 549,
        GuildJoinConfirmTitle                    = 550,
        GuildJoinConfirmMessage                  = 551,
        GuildJoinCancelConfirmTitle              = 552,
        GuildJoinCancelConfirmMessage            = 553,
        GuildApproveMaxMemberTitle               = 554,
        GuildApproveMaxMemberMessage             = 555,
        GuildLeaveConfirmTitle                   = 556,
        GuildLeaveConfirmMessage                 = 557,
        GuildForceOffConfirmTitle                = 558,
        GuildForceOffConfirmMessage              = 559,
        GuildJoinSuccessMessage                  = 560,
        GuildJoinCancelSuccessMessage            = 561,
        GuildLeaveSuccessMessage                 = 562,
        GuildJoinApproveSuccessMessage           = 563,
        GuildJoinRefuseSuccessMessage            = 564,
        GuildForceOffSuccessMessage              = 565,
        GuildChangeInfoSuccessMessage            = 566,
        GuildErrorAbnormalTitle                  = 567,
        GuildErrorAbnormalMessage                = 568,
        GuildSetAppointTitle                     = 569,
        GuildCantAppointChoice                   = 570,
        GuildCantAppointMaster                   = 571,
        GuildCantAppointMyself                   = 572,
        GuildCantAppointManager                  = 573,
        GuildSetMasterDelegateTitle              = 574,
        GuildSetMasterDelegateConfirm            = 575,
        GuildSetMasterDelegateSuccess            = 576,
        GuildCantMasterDelegateChoice            = 577,
        GuildCantMasterDelegateMyself            = 578,
        GuildMemberForceLeaveTitle               = 579,
        GuildMemberForceLeaveConfirm             = 580,
        GuildCantMemberForceLeaveChoice          = 581,
        GuildCantMemberForceLeaveMaster          = 582,
        GuildCantMemberForceLeaveMyself          = 583,
        GuildCantMemberForceLeaveManager         = 584,
        GuildInviteTitle                         = 585,
        GuildInviteSuccess                       = 586,
        GuildCantInviteNoLoad                    = 587,
        GuildCantInviteAlreadyJoinReq            = 588,
        GuildCantInviteAlreadyJoin               = 589,
        GuildCantInviteAlreadyMember             = 590,
        GuildCantInviteInvalid                   = 591,
        GuildCantInviteBankruptcy                = 592,
        GuildCantInviteBankruptcyUser            = 593,
        GuildAuthorityResignTitle                = 594,
        GuildAuthorityResignMessage              = 595,
        GuildAuthorityResignConfirm              = 596,
        GuildDismantlingTitle                    = 597,
        GuildDismantlingMessage                  = 598,
        GuildDismantlingConfirm                  = 599,
        GuildCantDismantlingMember               = 600,
        GuildBankruptcyTitle                     = 601,
        GuildBankruptcyMessage                   = 602,
        GuildBankruptcyConfirm                   = 603,
        GuildBankruptcyFailCoolDownWithLeftTime  = 604,
        GuildBankruptcyFailFirstWithLeftTime     = 605,
        GuildWithdrawalTitle                     = 606,
        GuildWithdrawalConfirm                   = 607,
        GuildWithdrawalConfirmDelegate           = 608,
        GuildWithdrawalConfirmDismantling        = 609,
        GuildNameChangeTitle                     = 610,
        GuildNameChangeMessage                   = 611,
        GuildNameChangeConfirm                   = 612,
        GuildCantNameChangeSameName              = 613,
        GuildCantNameChangeAlreadyName           = 614,
        GuildCantNameChangeLackDia               = 615,
        GuildBuyMarkTitle                        = 616,
        GuildBuyMarkConfirmTitle                 = 617,
        GuildBuyMarkConfirmMessage               = 618,
        GuildBuyMarkConfirmMessage2              = 619,
        GuildBuyMarkSuccess                      = 620,
        GuildBuyMarkUnknow                       = 621,
        GuildBuyMarkAlready                      = 622,
        GuildBuyMarkLackDia                      = 623,
        GuildChangeMarkTitle                     = 624,
        GuildChangeMarkConfirmTitle              = 625,
        GuildChangeMarkConfirmMessage            = 626,
        GuildChangeMarkSuccess                   = 627,
        GuildChangeMarkCantBuy                   = 628,
        GuildChangeMarkLackDia                   = 629,
        GuildCantNoBuyMarkTitle                  = 630,
        GuildCantNoBuyMarkMessage                = 631,
        GuildAuthorityDismissTitle               = 632,
        GuildAuthorityDismissMessage             = 633,
        GuildAuthorityDismissConfirm             = 634,
        GuildCantAuthorityDismissNoMember        = 635,
        GuildAuthorityAppoint                    = 636,
        GuildAuthorityAppointManagerCheck        = 637,
        GuildAuthorityAppointTitle               = 638,
        GuildAuthorityAppointMessage             = 639,
        GuildCantAuthorityAppointInputName       = 640,
        GuildCantAuthorityAppointChoice          = 641,
        GuildCantAuthorityAppointNoChange        = 642,
        GuildCantAuthorityAppointNoMember        = 643,
        GuildJoinTitle                           = 644,
        GuildJoinConfirmStart                    = 645,
        GuildJoinConfirmStop                     = 646,
        GuildActionTextFormatNormal              = 647,
        GuildActionTextFormatMember              = 648,
        GuildActionTextFormatUserCount           = 649,
        GuildActionTextEmpty                     = 650,
        GuildActionTextRank                      = 651,
        GuildCancelJoinTitle                     = 652,
        GuildCancelJoinMessage                   = 653,
        GuildInviteApproveTitle                  = 654,
        GuildInviteApproveSuccess                = 655,
        GuildInviteApproveMessage                = 656,
        GuildCantInviteApproveInfo               = 657,
        GuildCantInviteApproveMaxMember          = 658,
        GuildCantInviteApproveAlreadyReq         = 659,
        GuildCantInviteApproveAlreadyJoin        = 660,
        GuildInviteRefuseTitle                   = 661,
        GuildInviteRefuseSuccess                 = 662,
        GuildInviteRefuseMessage                 = 663,
        GuildInviteCancelTitle                   = 664,
        GuildInviteCancelConfirm                 = 665,
        GuildJoinApproveTitle                    = 666,
        GuildJoinApproveConfirm                  = 667,
        GuildJoinRefuseTitle                     = 668,
        GuildJoinRefuseConfirm                   = 669,
        GuildDonateTitle                         = 670,
        GuildDonateInputResource                 = 671,
        GuildDonateLackGoldMessage               = 672,
        GuildDonateConfirm                       = 673,
        GuildDonateWithDiaConfirm                = 674,
        GuildDonateWithResConfirm                = 675,
        GuildDonateGoldConfirm                   = 676,
        GuildDonateSuccess                       = 677,
        GuildCantDonateDayOver                   = 678,
        GuildCantDonateResource                  = 679,
        GuildInviteFromChatTitle                 = 680,
        GuildInviteFromChatMessage               = 681,
        GuildAskAllianceInfo                     = 682,
        GuildAskAllianceSendMsg                  = 683,
        GuildAskAllianceRecvMsg                  = 684,
        GuildAskAllianceRefuseTitle              = 685,
        GuildAskAllianceRefuseMsg                = 686,
        GuildDemandPeaceInfo                     = 687,
        GuildDemandPeaceSendMsg                  = 688,
        GuildDemandPeaceRecvMsg                  = 689,
        GuildDemandPeaceRefuseTitle              = 690,
        GuildDemandPeaceRefuseMsg                = 691,
        GuildDeclarationWarInfo                  = 692,
        GuildDeclarationWarMsg                   = 693,
        GuildDependencySendInfo                  = 694,
        GuildDependencyRecvInfo                  = 695,
        GuildDependencySendMsg                   = 696,
        GuildDependencyRecvMsg                   = 697,
        GuildDependencyRefuseTitle               = 698,
        GuildDependencyRefuseMsg                 = 699,
        GuildCancelPeaceTreatyInfo               = 700,
        GuildCancelPeaceTreatyMsg                = 701,
        GuildRenounceAnAllianceInfo              = 702,
        GuildRenounceAnAllianceMsg               = 703,
        GuildArmisticeInfo                       = 704,
        GuildArmisticeSendMsg                    = 705,
        GuildArmisticeRecvMsg                    = 706,
        GuildArmisticeRefuseTitle                = 707,
        GuildArmisticeRefuseMsg                  = 708,
        GuildRequestIndependenceInfo             = 709,
        GuildRequestIndependenceMsg              = 710,
        GuildInvalidGuild                        = 711,
        GuildInvalidDiplomacy                    = 712,
        GuildDiplomacyTitle                      = 713,
        GuildDiplomacySuccess                    = 714,
        GuildDiplomacyReqSuccess                 = 715,
        GuildDiplomacyReqRefucseSuccess          = 716,
        GuildDiplomacyFailCollDown               = 717,
        GuildDiplomacyFailAuthorized             = 718,
        GuildDiplomacyFailAlready                = 719,
        GuildDiplomacyFailDone                   = 720,
        GuildDiplomacyFailOtherSlave             = 721,
        GuildDiplomacyFailSlave                  = 722,
        GuildDiplomacyFailBankruptcy             = 723,
        GuildDiplomacyFailOtherBankruptcy        = 724,
        GuildDiplomacyChoiceMsg                  = 725,
        GuildDiplomacyChoiceWait                 = 726,
        GuildDiplomacyChoiceGuild                = 727,
        GuildDiplomacyLackGoldTitle              = 728,
        GuildDiplomacyLackGoldMsg                = 729,
        GuildChoiceAlliance                      = 730,
        GuildReceiveTax                          = 731,
        GuildBankruptcySuccess                   = 732,
        GuildBankruptcyInvalid                   = 733,
        GuildBankruptcyFailCoolDown              = 734,
        GuildBankruptcyFailAlready               = 735,
        GuildBankruptcyFailLackDia               = 736,
        GuildShrineActiveTitle                   = 737,
        GuildShrineActiveName                    = 738,
        GuildShrineActiveExtension               = 739,
        GuildShrineExtensionExtension            = 740,
        GuildShrineExtensionDiscount             = 741,
        GuildShrineActiveConfirmTitle            = 742,
        GuildShrineActiveConfirmMessage          = 743,
        GuildShrineSetPeriodConfirmTitle         = 744,
        GuildShrineSetPeriodConfirmMessage       = 745,
        GuildShrineStopConfirmTitle              = 746,
        GuildShrineStopConfirmMessage            = 747,
        GuildShrineCancelConfirmTitle            = 748,
        GuildShrineCancelConfirmMessage          = 749,
        GuildShrineResetSameTitle                = 750,
        GuildShrineResetSameMessage              = 751,
        GuildBuildingActiveConfirmTitle          = 752,
        GuildBuildingActiveConfirmMessage        = 753,
        GuildBuildingActiveLackCondition         = 754,
        GuildBuildingActiveLackContribution      = 755,
        NoGuildBuildingDataMessage               = 756,
        GuildBuildingLackTitle                   = 757,
        GuildBuildingLackResourceMessage         = 758,
        GuildBuildingLackShrineMessage           = 759,
        GuildExceedConstructionLineTitle         = 760,
        GuildExceedConstructionLineMessage       = 761,
        GuildBuildingActiveResetTitle            = 762,
        GuildBuildingActiveResetMessage          = 763,
        NoGuildBuildingMessage                   = 764,
        GuildBuildingErrorTitle                  = 765,
        GuildBuildingErrorNoGuild                = 766,
        GuildBuildingErrorAuth                   = 767,
        GuildBuildingErrorLackResource           = 768,
        GuildBuildingErrorLackCondition          = 769,
        GuildBuildingErrorExceedConsturction     = 770,
        GuildBuildingErrorExceedActive           = 771,
        GuildBuildingErrorExceedShrine           = 772,
        GuildBuildingErrorAlearyConstuct         = 773,
        GuildBuildingErrorMaxLevel               = 774,
        GuildBuildingErrorLackGuildDiamond       = 775,
        GuildBuildingErrorLackDiamond            = 776,
        GuildBuildingErrorNoTarget               = 777,
        GuildBuildingErrorAlreadyActive          = 778,
        GuildBuildingErrorExpired                = 779,
        GuildBuildingErrorConstucting            = 780,
        GuildBuildingErrorContribution           = 781,
        GuildBuildingErrorOverLevel              = 782,
        GuildBlockUserTitle                      = 783,
        GuildBlockUserDeleteTitle                = 784,
        GuildBlockUserConfirmMessage             = 785,
        GuildBlockUserSuccessMessage             = 786,
        GuildBlockUserDeleteConfirmMessage       = 787,
        GuildBlockUserDeleteSuccessMessage       = 788,
        GuildBlockUserFailInvalid                = 789,
        GuildBlockUserFailAuth                   = 790,
        GuildBlockUserFailLimit                  = 791,
        GuildBlockUserFailMember                 = 792,
        GuildBlockUserFailAlready                = 793,
        GuildBlockUserFailLackDiamond            = 794,
        GuildBlockUserFailAbnormal               = 795,
        GuildBlockUserNoDataMessage              = 796,
        /// <summary>
        /// Lord info keys take 797 to 824 and follow the army sections in the order Infantry,
        /// Archery, Cavalry, Wizardry.
        /// </summary>
        LordInfoLordName                         = 797,
        LordInfoGuildName                        = 798,
        LordInfoRanking                          = 799,
        LordInfoRankingPoint                     = 800,
        LordInfoReputation                       = 801,
        LordInfoKingdomShrineCurrCount           = 802,
        LordInfoHiringHeroMaxCount               = 803,
        LordInfoConstructionMaxCount             = 804,
        LordInfoTechResearchMaxCount             = 805,
        LordInfoKingdomResvilMaxCount            = 806,
        LordInfoKingdomSettleMaxCount            = 807,
        LordInfoHiringHeroLeftCount              = 808,
        LordInfoKingdomResvilLeftCount           = 809,
        LordInfoKingdomSettleLeftCount           = 810,
        LordInfoTerritoryName                    = 811,
        LordInfoKingdomLandAddress               = 812,
        LordInfoTerritoryCurrProsperity          = 813,
        LordInfoTerritoryWallHitPoint            = 814,
        LordInfoTerritoryHeroAllCount            = 815,
        LordInfoTerritoryHeroWaitCount           = 816,
        LordInfoTerritoryArmUnitCount            = 817,
        LordInfoArmUnitInfantry                  = 818,
        LordInfoArmUnitArchery                   = 819,
        LordInfoArmUnitCavalry                   = 820,
        LordInfoArmUnitWizardry                  = 821,
        LordInfoArmUnitSiegeUnit                 = 822,
        LordInfoArmUnitSpecialForces             = 823,
        LordInfoArmUnitTransport                 = 824,
        ChatServerLoggedInMessage                = 825,
        ChatServerNotAvailableMessage            = 826,
        ShowGoogleAdMobMessage                   = 827,
        ShowADVideoTitle                         = 828,
        ShowADVideoTip                           = 829,
        ShowADVideoMessage                       = 830,
        FailShowADVideoTitle                     = 831,
        FailShowADVideoMessage                   = 832,
        AlreadyRewardADTitle                     = 833,
        AlreadyRewardADMessage                   = 834,
        WaitRewardADTitle                        = 835,
        WaitRewardADMessage                      = 836,
        DeployMilitaryCorpsTitle                 = 837,
        DeployMilitaryCorpsMessage               = 838,
        DeployMilitaryCorpsSuccess               = 839,

        GoogleGameVideoCaptureTitle              = 840,
        GoogleGameVideoCaptureAlready            = 841,
        GoogleGameVideoCaptureFail               = 842,

        /// <summary>
        /// The three Complete keys (843 to 845) and the three CancelComplete keys (846 to 848)
        /// share the order Building, Research, ArmUnitDrill, so each cancel key equals its complete
        /// key plus 3.
        /// </summary>
        BuildingComplete                  = 843,
        ResearchComplete                  = 844,
        ArmUnitDrillComplete              = 845,
        BuildingCancelComplete            = 846,
        ResearchCancelComplete            = 847,
        ArmUnitDrillCancelComplete            = 848,

        // realtime ranking
        GPG_Title                               = 849,
        GPG_SuccessCached                       = 850,
        GPG_Success                             = 851,
        GPG_ServiceMissing                      = 852,
        GPG_ServiceVersionUpdateRequired        = 853,
        GPG_ServiceDisabled                     = 854,
        GPG_SignInRequired                      = 855,
        GPG_InvalidAccount                      = 856,
        GPG_ResolutionRequired                  = 857,
        GPG_NetworkError                        = 858,
        GPG_InternalError                       = 859,
        GPG_ServiceInvalid                      = 860,
        GPG_DeveloperError                      = 861,
        GPG_LicenseCheckFailed                  = 862,
        GPG_Error                               = 863,
        GPG_Interrupted                         = 864,
        GPG_Timeout                             = 865,
        GPG_Canceled                            = 866,
        GPG_ApiNotConnected                     = 867,
        GPG_AuthApiInvalidCredentials           = 868,
        GPG_AuthApiAccessForbidden              = 869,
        GPG_AuthApiClientError                  = 870,
        GPG_AuthApiServerError                  = 871,
        GPG_AuthTokenError                      = 872,
        GPG_AuthUrlResolution                   = 873,
        GPG_Res_Success                         = 874,
        GPG_Res_SuccessWithStale                = 875,
        GPG_Res_LicenseCheckFailed              = 876,
        GPG_Res_InternalError                   = 877,
        GPG_Res_NotAuthorized                   = 878,
        GPG_Res_VersionUpdateRequired           = 879,
        GPG_Res_Timeout                         = 880,

        // battle replay
        ReplayContinueTitle                     = 881,
        ReplayContinueMessage                   = 882,

        NextStageChoice                         = 883,
        TerritoryAbandonTitle                   = 884,
        TerritoryAbandonMessage                 = 885,
        TerritoryAbandonArmUnit                 = 886,

        NewStartTitle                           = 887,
        NewStartMessage                         = 888,
        NewStartDetail                          = 889,
        NewStartCompleteTitle                   = 890,
        NewStartCompleteMessage                 = 891,

        // family
        NoInfoFamilyList                        = 892,
        NoInfoFamilyRegList                     = 893,
        NoInfoFamilyTitle                       = 894,
        NoInfoFamilyMessage                     = 895,
        UnknowFamilyMessage                     = 896,
        MaxReqFamilyMessage                     = 897,
        AlreadyFamilyMessage                    = 898,
        AlreadyReqFamilyMessage                 = 899,
        NotReqMySelfFamilyMessage               = 900,
        FamilyDeleteTitle                       = 901,
        FamilyDeleteMessage                     = 902,
        FamilyRequestTitle                      = 903,
        FamilyRequestMessage                    = 904,

        FamilyReqTitle                          = 905,
        FamilyReqCancelMessage                  = 906,
        FamilyReqApproveMessage                 = 907,
        FamilyReqRefuseMessage                  = 908,

        FamilyCanceledMessage                   = 909,
        ChoiceFailFamilyAlphaGoMessage          = 910,

        HellCallTitle                            = 911,
        HellCallSubTitle                         = 912,
        HellCallSuccess                          = 913,
        HellCallSuccess2                         = 914,

        DispatchTipMessage                       = 915,
        DispatchMessage                          = 916,
        Dispatch2Message                         = 917,
        DispatchCatchMessage                     = 918,
        DispatchCatchNewMessage                  = 919,
        DispatchReturnMessage                    = 920,
        DispatchReturn2Message                   = 921,
        DispatchCaptureTitle                     = 922, 
        DispatchCaptureSuccessMessage            = 923,
        DispatchCaptureFailMessage               = 924,
        HeroCaptureField                         = 925,

        GreetingTip                               = 926,
        GreetingTitle                             = 927,
        GreetingMessage                           = 928,
        NotifyBuildingTitle                       = 929,
        NotifyBuildingMessage                     = 930,
        NotifyResearchTitle                       = 931,
        NotifyResearchNotifyMessage               = 932,
        NotifyArmUnitDrillTitle                   = 933,
        NotifyArmUnitDrillNotifyMessage           = 934,
        NotifyHeroActionTitle                     = 935,
        NotifyHeroActionNotifyMessage             = 936,
        HeroNewSkillTitle                         = 937,
        HeroNewPropertyMessage                    = 938,
        HeroNewSkillMessage                       = 939,

        HeroNewSkillSkipTitle                     = 940,
        HeroNewSkillSkipMessage                   = 941,

        ChattingUserNotExistTitle                 = 942,
        ChattingUserNotExistMessage               = 943,
        ChattingUserInfo                          = 944,
        ChattingUserManage                        = 945,
        ChattingUserMngTipMessage                 = 946,
        ChattingUserBlockSuccessMessage           = 947,
        ChattingUserBlockCancelSuccessMessage     = 948,
        ChattingUserBlockFailTitle                = 949,
        ChattingUserBlockNotExistUserMessage      = 950,
        ChattingUserBlockAlreadyBlockMessage      = 951,
        ChattingUserBlockFailMyselfMessage        = 952,
        ChattingUserBlockIsNothingMessage         = 953,
        ChattingBlackListPopupTipMessage          = 954,
        ChattingPrivateMyselfMessage              = 955,
        ChattingPrivateErrorTitle                 = 956,
        ChattingPrivateErrorCommonMessage         = 957,
        ChattingPrivateErrorKingdomMessage        = 958,
        ChattingPrivateErrorGuildMessage          = 959,

        LordHeroGreetingResetTitle                = 960,
        LordHeroGreetingResetMessage              = 961,

        SortTerritoryListTipMessage               = 962,
        SortHeroActionTipMessage                  = 963,

        AllHeroExploreSelectTip                   = 964,
        AllHeroExploreInfoTip                     = 965,
        AllHeroExploreCommanderTip                = 966,

        HeroUnionTipMessage                       = 967,
        HeroUnionDescriptionMessage               = 968,
        HeroUnionSucccessMessage                  = 969,

        HeroSkillTransDescMessage                 = 970,
        HeroSkillTransWarningMessage              = 971,
        HeroSkillTransUseGoldMessage              = 972,
        HeroSkillTransUseDiaMessage               = 973,
        HeroSkillTransGoldMessage                 = 974,
        HeroSkillTransDiaMessage                  = 975,
        HeroSkillTransPerfectMessage              = 976,
        HeroSkillTransSuccessMessage              = 977,
        HeroSkillTransFailMessage                 = 978,
        HeroSkillTransHeroCardRemoveMessage       = 979,
        HeroSkillTransHeroCardRemainMessage       = 980,

        WarehouseItemTitle                        = 981,
        WarehouseDescTitle                        = 982,
        WarehouseDescDescription                  = 983,

        ResearchInactiveTitle                     = 984,
        ResearchInactiveMesssage                  = 985,

        ShrineTaxBankruptcyMessage                = 986,

        ArmUnitDeleteTitle                        = 987,
        ArmUnitDeleteMessage                      = 988,
        ArmUnitDeleteSucceedMessage               = 989,

        UnknownErrorTitle                         = 990,
        UnknownErrorMessage                       = 991,

        OverOneMonthWarningTitle                  = 992,
        OverOneMonthWarningMesaage                = 993,
        OverOneMonthTypeDrill                     = 994,
        OverOneMonthTypeBuild                     = 995,
        OverOneMonthTypeResearch                  = 996,

        /// <summary>
        /// Cancel keys come in Title and Message pairs from 997 to 1002, in the order construction,
        /// drill, research.
        /// </summary>
        CancelConstructionTitle                   = 997,
        CancelConstructionMessage                 = 998,
        CancelArmUnitDrillTitle                   = 999,
        CancelArmUnitDrillMessage                 = 1000,
        CancelTechResearchTitle                   = 1001,
        CancelTechResearchMessage                 = 1002,

        DownTechConfirmTitle                      = 1003,
        DownTechConfirmMessage                    = 1004,
        DownTechFinalConfirmMessage               = 1005,
        DownTechCompleteMessage                   = 1006,

        ReduceTitle                               = 1007,
        ReduceConstructionMessage                 = 1008,
        ReduceDrillMessage                        = 1009,
        ReduceResearchMessage                     = 1010,

        HeroCollectTitle                          = 1011,
        HeroCollectConfirmReward                  = 1012,
        HeroCollectConfirmMessage                 = 1013,
        HeroCollectConfirmMessageResource         = 1014,
        HeroCollectRewardFailAlready              = 1015,
        HeroCollectRewardFailIncomplete           = 1016,
        HeroCollectRewardNotComplete              = 1017,
        HeroCollectRewardComplete                 = 1018,

        /// <summary>
        /// Battle keys take 1019 to 1036.
        /// </summary>
        BattleCommanderEmpty                      = 1019,
        BattleStrategyInfantry                    = 1020,
        BattleStrategyCavalry                     = 1021,
        BattleStrategyArchery                     = 1022,
        BattleStrategySiegeUnit                   = 1023,
        BattleStrategyWizard                      = 1024,
        BattleStrategyRound                       = 1025,
        BattleStrategyCommander                   = 1026,
        BattleStrategyNoAppendRound               = 1027,
        BattleStrategyAppendRound                 = 1028,
        BattleResultWin                           = 1029,
        BattleResultLose                          = 1030,
        BattleResultDraw                          = 1031,
        BattleWinTitle                            = 1032,
        BattleWinMessage                          = 1033,
        BattleLoseTitle                           = 1034,
        BattleLoseMessage                         = 1035,
        BattleDamageBlock                         = 1036,

        NoLordAbleHeroMessage                     = 1037,
        NoMilitaryActionArmUnitMessage            = 1038,
        NoInfoConsumableHeroMessage               = 1039,

        // hero attr trans
        HeroAttrTransUnable                       = 1040,
        HeroAttrTransNotice                       = 1041,
        HeroAttrTransRandom                       = 1042,
        HeroAttrTransSelect                       = 1043,
        HeroAttrTargetRandom                      = 1044,
        HeroAttrTargetSelect                      = 1045,
        HeroAttrRandomRandom                      = 1046,
        HeroAttrRandomSelect                      = 1047,
        HeroAttrSelectRandom                      = 1048,
        HeroAttrSelectSelect                      = 1049,

        HeroAttrTransConfirmTitle                 = 1050,
        HeroAttrTransConfirm                      = 1051,
        HeroAttrTransProcessConfirm               = 1052,
        HeroAttrTransProcessComplete              = 1053,
        HeroAttrTransInfo                         = 1054,

        HeroAttrTransCancelTitle                  = 1055,
        HeroAttrTransCancel                       = 1056,

        HeroAttrTransFailTitle                    = 1057,
        HeroAttrTransFailLord                     = 1058,
        HeroAttrTransFailTerritory                = 1059,

        HeroAttrTransFailInvalidHero              = 1060,
        HeroAttrTransFailLockHero                 = 1061,
        HeroAttrTransFailNoUnique                 = 1062,
        HeroAttrTransFailInvalidSlot              = 1063,
        HeroAttrTransFailSkillTransType           = 1064,
        HeroAttrTransFailAlearyProperty           = 1065,
        HeroAttrTransFailLackDia                  = 1066,
        HeroAttrTransFailInvalidProperty          = 1067,
        HeroAttrTransErrorInvaildTerritory        = 1068,

        AllTradeTitle                             = 1069,
        AllTradeUnableMessage                     = 1070,
        AllTradeFailResearch                      = 1071,
        AllTradeFailLackDia                       = 1072,
        AllTradeDescription                       = 1073,
        AllTradeTerritory                         = 1074,
        AllTradeEnableTradeCount                  = 1075,
        AllTradeDiaInfo                           = 1076,
        AllTradeConfirm                           = 1077,

        GameCenterLoginTitle                      = 1078,
        GameCenterLoginMessage                    = 1079,

        GameMenuSaveTitle                         = 1080,
        GameMenuSaveMessage                       = 1081,

        GameMenuResetTitle                        = 1082,
        GameMenuResetMessage                      = 1083,

        MessagePageInfo                           = 1084,

        SpecialThanksMessage                      = 1085,

        PremiumQuestConfirmMessage                = 1086,
        PremiumQuestConfirmMessageConfirm         = 1087,
        PremiumQuestMessage                       = 1088,

        PremiumQuestAbandonConfirmTitle           = 1089,
        PremiumQuestAbandonConfirmMessage         = 1090,

        ArmPreset                                 = 1091,
        ArmPresetSaveSuccess                      = 1092,
        ArmPresetSaveFail                         = 1093,
        ArmPresetRenameFail                       = 1094,
        ArmPresetDelete                           = 1095,
        ArmPresetEmpty                            = 1096,
        ArmPresetNoUnit                           = 1097,

        // etc
        RestrictedIAP                             = 1098,
        HeroMaxLevelTitle                         = 1099,
        HeroMaxLevelMessage                       = 1100,

        // fb social
        FBSocialErrorTitle                      = 1101,
        FBSocialInitError                       = 1102,

        FBSocialRewardErrorInvalid              = 1103,
        FBSocialRewardErrorAlready              = 1104,
        FBSocialRewardErrorUnknown              = 1105,

        FBSocialShareCancel                     = 1106,

        FBHireHeroMainMessage                   = 1107,
        FBHiretHeroSubMessage                   = 1108,
        FBHiretHeroRewardMessage                = 1109,

        FBCollectHeroMainMessage                = 1110,
        FBCollectHeroSubFormMailMessage         = 1111,
        FBCollectHeroSubCheckMessage            = 1112,
        FBCollectHeroRewardMessage              = 1113,

        FBGuildMainMessage                      = 1114,
        FBGuildSubMessage                       = 1115,
        FBGuildRewardMessage                    = 1116,

        FBVIPMainMessage                        = 1117,
        FBVIPSubMessage                         = 1118,
        FBVIPRewardMessage                      = 1119,

        FBChapterMainMessage                    = 1120,
        FBChapterSubMessage                     = 1121,
        FBChapterRewardMessage                  = 1122,

        FBHeroineMainMessage                    = 1123,
        FBHeroineSubMessage                     = 1124,
        FBHeroineRewardMessage                  = 1125,

        FBRewardMessage                         = 1126,

        FBShareHireHeroTitle                    = 1127,
        FBShareHireHeroMessage                  = 1128,
        FBShareCollectHeroTitle                 = 1129,
        FBShareCollectHeroMessage               = 1130,
        FBShareCreateGuildTitle                 = 1131,
        FBShareCreateGuildMessage               = 1132,
        FBShareVIPTitle                         = 1133,
        FBShareVIPMessage                       = 1134,
        FBShareChapterClearTitle                = 1135,
        FBShareChapterClearMessage              = 1136,
        FBShareHeroineTitle                     = 1137,
        FBShareHeroineMessage                   = 1138,

        FBShareUserGrade2Title                  = 1139,
        FBShareUserGrade2Message                = 1140,
        FBShareUserGrade3Title                  = 1141,
        FBShareUserGrade3Message                = 1142,
        FBShareUserGrade4Title                  = 1143,
        FBShareUserGrade4Message                = 1144,

        MessageForwardDescription               = 1145,
        MessageForwardTitle                     = 1146,
        MessageForwardConfirm                   = 1147,
        MessageForwardSuccess                   = 1148,
        MessageForwardInvalidMyself             = 1149,
        MessageForwardInvalidTarget             = 1150,
        MessageForwardInvalidMessage            = 1151,
        MessageForwardUnable                    = 1152,

        BattleLogAttaker                        = 1153,
        BattleLogDefender                       = 1154,
        BattleLogRound                          = 1155,
        BattleLogSectionTitle                   = 1156,
        BattleLogSectionMessage                 = 1157,
        BattleLogCastleGate                     = 1158,
        BattleLogAttackGateMessage              = 1159,
        BattleLogAttackHeroMessage              = 1160,
        BattleLogAttackMessage                  = 1161,
        BattleLogHeroName                       = 1162,
        BattleLogHeroNormalAtk                  = 1163,
        BattleLogHeroSkillAtk                   = 1164,
        BattleLogNoMorePrevInfo                 = 1165,
        BattleLogNoMoreNextInfo                 = 1166,

        ExceedHiringHeroCountJustCollectMessage = 1167,

        TradeRequestOverThreeDays               = 1168,
        TradeRequestOverOneWeek                 = 1169,

        ConvoyEmptyTitle                        = 1170,
        ConvoyEmptyMessage                      = 1171,

        KingdomActionNoArmUnitMessage           = 1172,

        VNCommentTip                            = 1173,
        HeroMentDeleteTitle                     = 1174,
        HeroMentDeleteMessage                   = 1175,
        HeroMentReportTitle                     = 1176,
        HeroMentReportMessage                   = 1177,
        HeroMentLikeTitle                       = 1178,
        HeroMentLikeMessage                     = 1179,
        HeroMentWriteSuccess                    = 1180,
        HeroMentDeleteSuccess                   = 1181,
        HeroMentReportSuccess                   = 1182,
        HeroMentLikeSuccess                     = 1183,
        HeroMentAlreadyReport                   = 1184,
        HeroMentAlreadyLike                     = 1185,
        HeroMentNotMyselfLike                   = 1186,

        /// <summary>
        /// Item keys, from formats through transfer, delete, use, enchant and break messages, run
        /// from 1187 to 1269.
        /// </summary>
        ItemEnchantFormat                       = 1187,
        ItemEnchantProfileFormat                = 1188,
        ItemTransFailInvenFull                  = 1189,
        ItemTransFailStorageFull                = 1190,
        ItemTransFailNotExistStorage            = 1191,
        ItemTransFailFindEquipSlot              = 1192,
        ItemTransSuccess                        = 1193,

        ItemTransFailTitle                      = 1194,
        ItemTransFailLord                       = 1195,
        ItemTransFailInvalidHero                = 1196,
        ItemTransFailInvalidSlot                = 1197,
        ItemTransFailLackSpace                  = 1198,
        ItemTransFailInvaidCount                = 1199,
        ItemTransFailSamePosition               = 1200,
        ItemTransFailNotTerritory               = 1201,
        ItemTransFailDeployHero                 = 1202,


        ItemDeleteConfirmTitle                  = 1203,
        ItemDeleteConfirmMessage                = 1204,
        ItemDeleteConfirmLastMessage            = 1205,
        ItemDeleteFailTitle                     = 1206,
        ItemDeleteFailLord                      = 1207,
        ItemDeleteFailInvalidHero               = 1208,
        ItemDeleteFailInvalidCount              = 1209,
        ItemDropTitle                           = 1210,
        ItemDecomposeTitle                      = 1211,
        ItemSendHeroTitle                       = 1212,
        ItemNoSelectableItem                    = 1213,
        ItemNoSelectedItem                      = 1214,
        ItemSendNoSelectedItem                  = 1215,
        ItemSendLackHeroInventory               = 1216,

        ItemUseTitle                            = 1217,
        ItemUseSuccess                          = 1218,
        ItemUseFailTitle                        = 1219,
        ItemUseFailOnlyConsumable               = 1220,
        ItemUseFailLackCount                    = 1221,
        ItemUseFailUnable                       = 1222,
        ItemUseFailShield                       = 1223,
        ItemUseFailPremiumQuest                 = 1224,
        ItemUseFailLackStorage                  = 1225,
        ItemUseFailNotExistStorage              = 1226,
        ItemUseFailHireHero                     = 1227,
        ItemUseFailShrine                       = 1228,


        ItemWarningTitle                        = 1229,
        ItemHeroInventoryFull                   = 1230,
        ItemWarningHeroItem                     = 1231,
        ItemWarningStorageItem                  = 1232,
        ItemUntouchableEquip                    = 1233,

        ItemMessageFormat                       = 1234,
        ItemSummaryFormat                       = 1235,

        LoginRewardTitle                        = 1236,
        LoginRewardMessage                      = 1237,
        LoginRewardCompMessage                  = 1238,
        LoginRewardState                        = 1239,

        ItemEnchantTitle                        = 1240,
        ItemEnchantConfirmMessage               = 1241,

        ItemEnchantUnable                       = 1242,
        ItemEnchantFailLord                     = 1243,
        ItemEnchantFailInvalidHero              = 1244,
        ItemEnchantFailInvalidItem              = 1245,
        ItemEnchantFailNotEquipItem             = 1246,
        ItemEnchantFailLackRes                  = 1247,


        ItemBreakTitle                          = 1248,
        ItemBreakMessage                        = 1249,
        ItemBreak2Message                       = 1250,
        ItemBreakCompleteMessage                = 1251,
        ItemBreakComplete2Message               = 1252,
        ItemBreakCompleteNoResMessage           = 1253,
        ItemBreakCompleteNoRes2Message          = 1254,
        ItemBreakResTitle                       = 1255,
        ItemBreakResultMessage                  = 1256,
        ItemBreakConfirmMessage                 = 1257,
        ItemBreakConfirmHighGradeMessage        = 1258,
        ItemBreakEndMessage                     = 1259,
        ItemBreakNoResMessage                   = 1260,
        ItemBreakNoResResult                    = 1261,

        ItemBreakFailLord                       = 1262,
        ItemBreakFailInvalidHero                = 1263,
        ItemBreakFailInvalidItem                = 1264,
        ItemBreakFailNotEquipItem               = 1265,       // = 1265

        ItemBreakResFormat                      = 1266,
        ItemBreakResResultFormat                = 1267,
        ItemBreakNextInfoFormat                 = 1268,
        ItemBreakNextNotChangeFormat            = 1269,

        CoffeePackageConfirmMessage             = 1270,
        CoffeePackageComplete                   = 1271,
        CoffeePackageThanks                     = 1272,

        GetHeroByMessage                        = 1273,
        ClickHeroProfileForInfo                 = 1274,

        ItemUseResultMessage                    = 1275,

        ItemRewardItem                          = 1276,
        ItemRewardPoint                         = 1277,
        ItemRewardUnit                          = 1278,
        ItemRewardRes                           = 1279,
        ItemRewardEssence                       = 1280,
        ItemRewardInStorage                     = 1281,
        ItemRewardInTerritory                   = 1282,
        ItemRewardInAllTerritory                = 1283,
        ItemRewardToUser                        = 1284,
        ItemRewardByMessage                     = 1285,
        LoginRewardTodayItemMessage             = 1286,
        LoginRewardAttendTitle                  = 1287,
        LoginRewardAttendItemMessage            = 1288,

        ItemEffectPlusFormat                    = 1289,
        ItemEffectMinusFormat                   = 1290,

        CoffeeADMessage                         = 1291,
        CoffeeADOpenURL                         = 1292,

        NextRollBookItemIsFree                  = 1293,
        NextRollBookItemMessage                 = 1294,

        HeroInfoTitle                           = 1295,
        HeroInfoMessage                         = 1296,

        HeroUnhireTitle                         = 1297,
        HeroUnhireMessage                       = 1298,

        ExtendSubscriptionTitle                 = 1299,
        ExtendSubscriptionMainMsg               = 1300,
        ExtendSubscriptionSubMsg                = 1301,
        ExtendSubscriptionInfoMsg               = 1302,
        ExtendSubscriptionShopLink              = 1303,

        InjuredHeroCantHealTitle                = 1304,
        InjuredHeroCantHealMessage              = 1305,
        VisualNovelMent                         = 1306,
        NoInfoExplorationListMessage            = 1307,
        HeroSelectTitle                         = 1308,
        HeroSelectRequireNoArmUnit              = 1309,
        HeroSelectInventoryFull                 = 1310,

        HeroInviteTitle                         = 1311,
        HeroInviteSuccess                       = 1312,
        HeroInviteFailBeginner                  = 1313,
        HeroInviteFailExplorationAlreadyStart   = 1314,
        HeroInviteFailExplorationRestartCooltime = 1315,
        HeroInviteFailExplorationAlreadyJoin    = 1316,
        HeroInviteFailExplorationInviteCooltime = 1317,
        HeroInviteFailFullMemeber               = 1318,
        HeroInviteAllFamilyConfirm              = 1319,
        HeroInviteSelectedFamilyConfirm         = 1320,
        HeroInviteCoolTime                      = 1321,
        NoPartyMemeber                          = 1322,

        HeroApproveTitle                        = 1323,
        HeroApproveSuccess                      = 1324,
        HeroApproveRefuseSuccess                = 1325,
        HeroApproveFailBeginner                 = 1326,
        HeroApproveFailExplorationAlreadyStart  = 1327,
        HeroApproveFailExplorationAlreadyJoin   = 1328,
        HeroApproveFailMaxMember                = 1329,
        HeroApproveFailMoveableHero             = 1330,
        HeroApproveFailArmunit                  = 1331,
        HeroApproveFailCooltime                 = 1332,

        ShrineExplorationAcceptTitle            = 1333,
        ShrineExplorationAcceptMessage          = 1334,
        ShrineExplorationRefuseTitle            = 1335,
        ShrineExplorationRefuseMessage          = 1336,

        DeleteExplorationMemberTitle            = 1337,
        DeleteExplorationMemberTitleConfirm     = 1338,

        ShrineExplorationStartTitle             = 1339,
        ShrineExplorationStartConfirm           = 1340,
        ShrineExplorationNotLeader              = 1341,

        ShrineExplorationCancelTitle            = 1342,
        ShrineExplorationCancelConfirm          = 1343,
        ShrineExplorationCancelHeroConfirm      = 1344,
        ShrineExplorationCancelLeader           = 1345,
        ShrineExplorationCancelFailAlreadyStart = 1346,

        AllHeroHealTitle                        = 1347,
        AllHeroHealConfirm                      = 1348,

        QuestCallHellArmUnitTitle               = 1349,
        QuestCallHellArmUnitConfirm             = 1350,

        ShrineExploreCompleteMessage            = 1351,
        NoNeedHealHeros                         = 1352,

        HeroNoSkillNoProp                       = 1353,
        HeroNoProp                              = 1354,

        HireHeroFailInMessage                   = 1355,

        VisitTimeFormat                         = 1356,

        WorldNameFormat                         = 1357,
        KingdomNameFormat                       = 1358,
        TerritoryNameFormat                     = 1359,

        WorldAddressFormat                      = 1360,
        KingdomAddressFormat                    = 1361,
        LordNameFormat                          = 1362,

        HistoryAddressFormat                    = 1363,
        
        AddrMoveName                            = 1364,
        AddrMoveDescription                     = 1365,

        ResInfoTitle                            = 1366,
        ResInfoTip                              = 1367,
        ResInfoCurRes                           = 1368,
        ResInfoProtectRes                       = 1369,
        ResInfoUnprotectRes                     = 1370,
        ResInfoProtectFormat                    = 1371,
        ResInfoUnprotectFormat                  = 1372,

        NoticeCanGoKingdom                      = 1373,
        NoticeRemainShield                      = 1374,

        VNReportDescription                     = 1375,

        AttackPenaltyTitle                      = 1376,
        AttackPenaltyMessage                    = 1377,
        ShrineAttackPenaltyTitle                = 1378,
        ShrineAttackPenaltyMessage              = 1379,

        SettlementInputNameTip                  = 1380,

        HeroStateNormal                         = 1381,
        HeroStateInjury                         = 1382,

        // formation
        FormationNoFormation                    = 1383,
        FormationPointer                        = 1384,
        FormationCraneWing                      = 1385,
        FormationFishScales                     = 1386,
        FormationGoose                          = 1387,
        FormationSpear                          = 1388,
        FormationWinnowBasket                   = 1389,
        FormationLongSnake                      = 1390,
        FormationSquareCircle                   = 1391,
        FormationDelivery                       = 1392,

        OpenLevelMessage                        = 1393,

        CreateCorpsTitle                        = 1394,
        CreateCorpsNotCommander                 = 1395,
        CreateCorpsResetConfirm                 = 1396,

        /// <summary>
        /// The six corps attack-buff keys (1397 to 1402) follow ArmSectionType's order from
        /// Infantry to SpecialForces, so each equals 1397 plus the section value; the transport key
        /// is separate at 1403.
        /// </summary>
        InfantryCorpsAtkBuff                    = 1397,
        CavalryCorpsAtkBuff                     = 1398,
        ArcheryCorpsAtkBuff                     = 1399,
        WizardryCorpsAtkBuff                    = 1400,
        SiegeUnitCorpsAtkBuff                   = 1401,
        SpecialForcesCorpsAtkBuff               = 1402,

        TransperCorpsConvoyBuff                 = 1403,

        HeroCorpsNoHero                         = 1404,
        HeroCorpsConfirm                        = 1405,
        HeroCorpsSuccess                        = 1406,
        HeroCorpsErrorNotExistCorps             = 1407,
        HeroCorpsErrorLord                      = 1408,
        HeroCorpsErrorInvalidHero               = 1409,
        HeroCorpsErrorAlreadyCorpHero           = 1410,
        HeroCorpsErrorInvalidFlag               = 1411,
        HeroCorsErrorInvalidFormation           = 1412,
        HeroCorsErrorInvalidPositionHero        = 1413,
        HeroCorpsErrorExceedCorps               = 1414,
        HeroCorpsErrorCooltime                  = 1415,
        HeroCorpsErrorNotChanged                = 1416,
        HeroCorpsArmunitMoveToCommander         = 1417,
        HeroCorpsArmunitOnlyCommander           = 1418,

        NoDrillableArmUnit                      = 1419,
        CantunhireHeroInCorps                   = 1420,
        CantselectHeroInCorps                   = 1421,

        HeroReleaseBuildingTitle                = 1422,
        HeroReleaseBuildingMessage              = 1423,

        CanDeployHeroMessage                    = 1424,
        CanDeploy2HeroMessage                   = 1425,
        CantLordOrDeployedHeroMessage           = 1426,
        CorpsHeroUnableMessage                  = 1427,
        NoSelectableHero                        = 1428,
        NoSelectableBuilding                    = 1429,

        PatrolDeployCancelTitle                 = 1430,
        PatrolDeployCancelMessage               = 1431,

        NoEffectDeployHeroMsg                   = 1432,
        DeployBuffFormat                        = 1433,

        DailyItemFormat                         = 1434,
        NoVilItemResource                       = 1435,

        /// <summary>
        /// The hero state keys from HeroIsLord to HeroIsTraining take 1436 to 1448.
        /// </summary>
        HeroIsLord                              = 1436,
        HeroIsHead                              = 1437,
        HeroIsInBuilding                        = 1438,
        HeroIsCorpsMember                       = 1439,
        HeroIsWaiting                           = 1440,
        HeroIsMoving                            = 1441,
        HeroIsNotThisTerr                       = 1442,
        HeroIsDispatched                        = 1443,
        HeroIsPatrol                            = 1444,
        HeroIsExploreReady                      = 1445,
        HeroIsExplore                           = 1446,
        HeroIsHurt                              = 1447,
        HeroIsTraining                          = 1448,

        ReportTitle                             = 1449,
        ReportMessage                           = 1450,

        ActionLordHeroTitle                     = 1451,
        ActionLordHeroNoArmUnitMessage          = 1452,

        LackElementTitle                        = 1453,
        LackElementMessagse                     = 1454,

        CorpsMemberIsHurtTitle                  = 1455,
        CorpsMemberIsHurtMessage                = 1456,
        HeroDeployPatrolNoArmUnit               = 1457,
        HeroPatrolDesc                          = 1458,
        HeroPatrolMax                           = 1459,

        NoReportInfoMessage                     = 1460,

        BlockSendMessage                        = 1461,
        BlockSendChatting                       = 1462,
        HeroResellTitle                         = 1463,
        HeroResellMessage                       = 1464,
        HeroResellFailNoTarget                  = 1465,
        HeroResellFailAlready                   = 1466,
        HeroResellFailUnhireHero                = 1467,

        TradeShopMessage                        = 1468,
        TradeShopRefreshTime                    = 1469,
        TradeShopConfirmTitle                   = 1470,
        TradeNoItemMessage                      = 1471,

        CorpsHeroTitle                          = 1472,
        CorpsHeroSkillTransErrorMessage         = 1473,

        ResetSelectedHeroMessage               = 1474,

        CorpsMemberIsEmpty                      = 1475,
        NoCorpsMessage                          = 1476,
        CorpsInfoTitle                          = 1477,
        CorpsInfoUnableChangeInfo               = 1478,

        NewCollectHeroTitle                     = 1479,
        NewCollectHeroMessage                   = 1480,

        KingdomTradeCanQuickSale                = 1481,
        TradeQuickSaleTitle                     = 1482,
        TradeQuickSaleMessage                   = 1483,

        NoHeroCollectMessage                    = 1484,

        HeroCorpsRemoveConfirm                  = 1485,
        HeroCorpsRemoveCooltime                 = 1486,

        ArmUnitHealingTitle                     = 1487,
        ArmUnitHealingConfirmMessage            = 1488,

        SelectableHeroCountIsOver               = 1489,
        SelectExpTargetHero                     = 1490,
        SourceHeroNotSkill                      = 1491,

        HeroUnionDescriptionMessage2            = 1492,

        WaitHeroTraininig                       = 1493,
        HeroTraininging                         = 1494,
        NewHeroTraininging                      = 1495,
        NoHeroTraininig                         = 1496,

        ActionInfoCrack                         = 1497,
        ActionInfoBigCrack                      = 1498,
        ActionInfoVillage                       = 1499,
        ActionInfoScout                         = 1500,

        FeedbackBuildingDeploy                  = 1501,
        FeedbackPatrol                          = 1502,
        FeedbackAttack                          = 1503,
        FeedbackReport                          = 1504,

        GuildQuestResetTitle                    = 1505,
        GuildQuestResetMessage                  = 1506,
        GuildQuestMemeberContributionTitle      = 1507,
        GuildQuestMemeberContributionMsg        = 1508,
        GuildQuestAuthFailTitle                 = 1509,
        GuildQuestAuthFailMessage               = 1510,
        GuildQuestRefreshFailMessage            = 1511,
        GuildQuestEndConfirmMessage             = 1512,

        ResponceFailTitle                       = 1513,
        ResponceFailLandSearch                  = 1514,

        BundleDownReqTitle                      = 1515,
        BundleDownReqMessage                    = 1516,

        LuckyChanceADBanner                     = 1517,
        LuckyChanceRewardBanner                 = 1518,

        RankTitle                               = 1519,
        RankName                                = 1520,
        RankName_                               = 1521,
        RankMemo                                = 1522,
        RankPoint                               = 1523,
        RankScore                               = 1524,

        SendFailedTitle                         = 1525,
        SendFailedMsg                           = 1526,

        NameInputSize                           = 1527,
        MemoInputSize                           = 1528,

        NoRankData                              = 1529,


        /// <summary>
        /// The network error keys close the enum at 1530 to 1543; the two banned-user keys at 1538
        /// and 1539 share names with CommonState.BannedUserTemporary (11) and BannedUserPermanent
        /// (12).
        /// </summary>
        NTMSG_ErrorTitle                        = 1530,
        NTMSG_ErrorNetwork                      = 1531,
        NTMSG_ErrorTimeout                      = 1532,
        NTMSG_ErrorServer                       = 1533,
        NTMSG_ErrorService                      = 1534,
        NTMSG_ErrorSession                      = 1535,
        NTMSG_ErrorClientVersion                = 1536,
        NTMSG_ErrorCodeDataVersion              = 1537,
        NTMSG_ErrorBannedUser_Temporary         = 1538,
        NTMSG_ErrorBannedUser_Permanent         = 1539,
        NTMSG_ErrorBundleDataVersion            = 1540,
        NTMSG_ErrorBundleDataVersionWithPoint   = 1541,
        NTMSG_ErrorNotReadyFunction             = 1542,
        NTMSG_ErrorClientVersionConfirm         = 1543,

    }

    /// <summary>
    /// Types run from 0 to 18 without gaps; DateSplite at 18 is the highest value.
    /// </summary>
    public enum MessageType
    {
        None                = -1,
        Notice              = 0,
        User                = 1,
        AttackSelf          = 2,
        AttackEnemy         = 3,
        ScoutingSelf        = 4,
        ScoutingEnemy       = 5,
        Convoy              = 6,
        Moving              = 7,
        Settlement          = 8,
        Dispatch            = 9,
        Trade               = 10,
        Exploration         = 11,
        Sended              = 12,
        AllExplore          = 13,
        Foward              = 14,
        RequestSubmit       = 15,
        Report              = 16,
        Old                 = 17,

        DateSplite          = 18,
    }

    /// <summary>
    /// User at 0 is the default target.
    /// </summary>
    public enum MessageTarget
    {
        None                = -1,
        User                = 0,
        Guild               = 1,
        Family              = 2,
    }

    /// <summary>
    /// All at 0 is the default filter.
    /// </summary>
    public enum NormalMessageType
    {
        None                = -1,
        All                 = 0,
        Notice              = 1,
        HeroAction          = 2,
        Diplomacy           = 3,
    }

    /// <summary>
    /// No None member; String at 0 is the default, and the two format kinds are 1 and 2.
    /// </summary>
    public enum HistoryNameType
    {
        String              = 0,

        FmIDFormat          = 1,
        MessageFormat       = 2,
    }

    /// <summary>
    /// Old is 2 here, while ChattingMessageState puts Old at 1 because it has no Listed member.
    /// </summary>
    public enum MessageState
    {
        None            = -1,
        New             = 0,        // 새로운 메시지
        Listed          = 1,        // 읽은 메시지
        Old             = 2         // 과거 메시지
    }

    /// <summary>
    /// Normal at 0 is the default, so a message counts as kept only when set to 1.
    /// </summary>
    public enum MessageKeepFlag
    {
        Normal          = 0,
        Keep            = 1
    }

    /// <summary>
    /// Count (4) equals the four lists from Write to Keep. MessageGroupType uses Normal 0 and
    /// Important 1, one below the values here.
    /// </summary>
    public enum MessageListType
    {
        None            = -1,
        Write           = 0,
        Normal          = 1,
        Important       = 2,
        Keep            = 3,
        Count           = 4
    }

    /// <summary>
    /// The three basic battle images are 0 to 2 and the graded battle images 22 to 25.
    /// </summary>
    public enum MessageImageType
    {
        None            = -1,
        BattleDraw      = 0,                // draw
        BattleWin       = 1,                // win
        BattleLose      = 2,                // lose

        Resource        = 3,                // 자원 획득
        ArmTake         = 4,                // 병력 획득
        Relaxation      = 5,                // 휴식 완료
        Reputation      = 6,                // 명성치 획득

        ExplorerFail    = 7,                // 탐색자 실패
        ArmLost         = 8,                // 병력 손실

        Trade           = 9,                // 거래

        Convoy          = 10,               // 이동

        Moving          = 11,               // 이동

        SettlementSuccess   = 12,           // 정착 성공
        SettlementFail      = 13,           // 정착 실패

        CrackDestroyed  = 14,               // 크랙 소멸

        /// <summary>
        /// The scouting images span 15 to 19, one failure and four success grades.
        /// </summary>
        ScoutingFail    = 15,               // 정찰
        ScoutingSuccessMore     = 16,       // 정찰
        ScoutingSuccessNormal   = 17,       // 정찰
        ScoutingSuccessGreat    = 18,       // 정찰
        ScoutingSuccessPerfect  = 19,       // 정찰

        Dispatch            = 20,           // 파견

        AllExplore          = 21,           // 일괄 탐색

        BattleGreatWin          = 22,       // win
        BattleTacticalWin       = 23,       // win
        BattleTacticalLose      = 24,       // lose
        BattleDisgracefulLose   = 25,       // lose

        ShrineExploreResult     = 26,

        TerritoryReport         = 27,

        DailyReward             = 28,
    }

    /// <summary>
    /// ArmUnit 0 and Exp 1 keep the same values in MessageItemType.
    /// </summary>
    public enum MessageItemArmType
    {
        ArmUnit         = 0,                // 병력 획득
        Exp             = 1,                // 병력 경험치
    }

    /// <summary>
    /// MessageItemType shifts these up by 2: Gold 2, Food 3, Wood 4, Iron 5.
    /// </summary>
    public enum MessageItemResourceType
    {
        Gold            = 0,
        Food            = 1,
        Wood            = 2,
        Iron            = 3
    }

    /// <summary>
    /// MessageItemType shifts these up by 6: Reputation 6, Dia 7, Water 8, and HeroItem 7 + 6 = 13.
    /// </summary>
    public enum MessageItemBootyType
    {
        Reputation      = 0,
        Dia             = 1,
       
        Water           = 2,
        Fire            = 3,
        Light           = 4,
        Wind            = 5,
        Earth           = 6,
        HeroItem        = 7,
    }

    /// <summary>
    /// Merges the three item enums above into one numbering: arm items keep 0 and 1, resources add
    /// 2, and booty adds 6.
    /// </summary>
    public enum MessageItemType
    {
        None            = -1,               // 없음
        ArmUnit         = 0,
        Exp             = 1,
        Gold            = 2,
        Food            = 3,
        Wood            = 4,
        Iron            = 5,
        Reputation      = 6,
        Dia             = 7,
        Water           = 8,
        Fire            = 9,
        Light           = 10,
        Wind            = 11,
        Earth           = 12,
        HeroItem        = 13,
    }

    /// <summary>
    /// Normal at 0 is the default group; None (-1) sits below it.
    /// </summary>
    public enum MessageGroupType
    {
        None            = -1,               // 시스템 에러
        Normal          = 0,                // 일반 메시지
        Important       = 1,                // 중요 메시지
    }

    /// <summary>
    /// Only None is declared; any other value cast to this type is unnamed.
    /// </summary>
    public enum MessageGiftType
    {
        None            = -1
    }

    /// <summary>
    /// Before at 0 is the default gift state.
    /// </summary>
    public enum MessageGiftState
    {
        None            = -1,
        Before          = 0,                // 수령하지 않은 선물 정보
        After           = 1                 // 수령한 선물 정보
    }

    /// <summary>
    /// Count (4) equals the four pages from TradeList to Community.
    /// </summary>
    public enum DiplomacyType
    {
        None            = -1,
        TradeList       = 0,
        TradePromo      = 1,
        Family          = 2,
        Community       = 3,
        Count           = 4,
    }

    /// <summary>
    /// Beginner at 0 is the default kingdom type.
    /// </summary>
    public enum KingdomType
    {
        None            = -1,
        Beginner        = 0,
        Real            = 1
    }

    /// <summary>
    /// Count (4) equals the four holding kinds from Empty to Curr.
    /// </summary>
    public enum KingdomLandHoldingType
    {
        None            = -1,
        Empty           = 0,
        Mine            = 1,
        Other           = 2,
        Curr            = 3,
        Count           = 4,
    }

    /// <summary>
    /// Normal at 0 is the default land state.
    /// </summary>
    public enum KingdomLandState
    {
        None            = -1,
        Normal          = 0,
        Abnormal        = 1
    }

    /// <summary>
    /// Land kinds take every value from 0 to 15; TradingVil is 6 and TradingVil2 14, two separate
    /// members.
    /// </summary>
    public enum KingdomLandType
    {
        None            = -1,
        Territory       = 0,
        Shrine          = 1,
        Crack           = 2,
        MarketVil       = 3,
        MineVil         = 4,
        LoggingVil      = 5,
        TradingVil      = 6,
        FarmVil         = 7,
        Exploration     = 8,
        Training        = 9,
        ResVilAbandon   = 10,
        MilitaryGarrison= 11,

        Hell            = 12,

        BigCrack        = 13,

        TradingVil2     = 14,

        AbandonTerritory = 15,
    }

    /// <summary>
    /// Corps at 0 is the default; Lord follows at 2 after Resource.
    /// </summary>
    public enum KingdomActionPopupType
    {
        None            = -1,
        Corps           = 0,
        Resource        = 1,

        Lord            = 2
    }

    /// <summary>
    /// Incoming at 0 is the default direction.
    /// </summary>
    public enum KingdomActionFlag
    {
        None            = -1,
        Incoming        = 0,            // 들어옴
        Outgoing        = 1             // 나감
    }

    /// <summary>
    /// Active at 0 is the default, so a land counts as inactive only when set to 1.
    /// </summary>
    public enum KingdomInactiveFlag
    {
        Active          = 0,
        InActive        = 1
    }

    /// <summary>
    /// Kingdom at 0 is the default sort family.
    /// </summary>
    public enum SortOrderType
    {
        None                = -1,
        Kingdom             = 0,
        TerritoryHero       = 1,
        Item                = 2,
    }

    /// <summary>
    /// KingdomAddress at 0 is the default sort key.
    /// </summary>
    public enum SortOrderKingdom
    {
        None            = -1,
        KingdomAddress  = 0,
        WorldAddress    = 1,
        TerritoryName   = 2,
        CreateDate      = 3,
    }

    /// <summary>
    /// HeroRank at 0 is the default sort key.
    /// </summary>
    public enum SortOrderTerritoryHero
    {
        None            = -1,
        HeroRank       = 0,
        HeroLevel       = 1,
        HeroType        = 2,
        HeroActionSeq   = 3,
    }

    /// <summary>
    /// ItemDate at 0 is the default sort key.
    /// </summary>
    public enum SortOrderItem
    {
        None            = -1,
        ItemDate        = 0,
        ItemType        = 1,
    }

    /// <summary>
    /// Count (3) equals the three action pages.
    /// </summary>
    public enum HeroActionType
    {
        None            = -1,
        Management      = 0,
        Dispatching     = 1,
        Dispatched      = 2,
        Count           = 3
    }

    /// <summary>
    /// Self at 0 is the default target.
    /// </summary>
    public enum QuestTargetType
    {
        None            = -1,
        Self            = 0,
        Other           = 1
    }

    /// <summary>
    /// TerritoryUnit at 0 is the default delete kind.
    /// </summary>
    public enum ArmUnitDeleteType
    {
        None            = -1,
        TerritoryUnit   = 0,
        InjuredUnit     = 1,
    }

    /// <summary>
    /// One collection kind at 0 with no Count member.
    /// </summary>
    public enum CollectType
    {
        None            = -1,
        HeroGradeCollect    = 0,
    }

    /// <summary>
    /// Count (2) equals the two collection pages.
    /// </summary>
    public enum CollectionType
    {
        None            = -1,
        HeroLevel       = 0,
        Collect         = 1,
        Count           = 2,
    }

    /// <summary>
    /// Count (2) equals the two create pages.
    /// </summary>
    public enum CorpsCreatePopupType
    {
        None            = -1,
        Corp            = 0,
        Hero            = 1,
        Count           = 2,
    }

    /// <summary>
    /// Default at 0 is the default popup kind.
    /// </summary>
    public enum CustomerMessagePopupType
    {
        Default         = 0,
        VNovel          = 1,
        Guest           = 2,
    }

    /// <summary>
    /// Count (2) equals the two pages, Notice and Promotion.
    /// </summary>
    public enum DelphiInfoType
    {
        None            = -1,
        Notice          = 0,
        Promotion       = 1,
        Count           = 2,
    }

    /// <summary>
    /// Values are 0, 1, 10 and 99, so statuses cannot be walked by incrementing; a comparison such
    /// as status &gt;= 10 covers both Compelte and Clear.
    /// </summary>
    public enum ExplorationStatus
    {
        Ready           = 0,
        Exploring       = 1,
        Compelte        = 10,
        Clear           = 99,
    }

    /// <summary>
    /// HireHero at 0 is the default share kind; the six kinds take 0 to 5.
    /// </summary>
    public enum FacebookShareType
    {
        None            = -1,
        HireHero        = 0,
        CollectHero     = 1,
        CreateGuild     = 2,
        LevelupVIP      = 3,
        MainQuest       = 4,
        GetHeroine      = 5,
    }

    /// <summary>
    /// One registration page at 0, so Count is 1.
    /// </summary>
    public enum FamilyRegType
    {
        None            = -1,
        FamilyReg       = 0,
        Count           = 1,
    }

    /// <summary>
    /// Wait at 0 is the default state.
    /// </summary>
    public enum FamilyState
    {
        None            = -1,
        Wait            = 0,
        Family          = 1,
    }

    /// <summary>
    /// Count (2) equals the two pages.
    /// </summary>
    public enum FamilyType
    {
        None            = -1,
        FamilyList      = 0,
        FamilyRegister  = 1,
        Count           = 2,
    }

    /// <summary>
    /// None is 0 here, so an unassigned field already reads as None.
    /// </summary>
    public enum FeedbackType
    {
        None            = 0,
        CrackAttack     = 1,
        BigCrackAttack  = 2,
        VilAttack       = 3,
        Scout           = 4,
        Patrol          = 5,
        Action          = 6,
        Deploy          = 7,
    }

    /// <summary>
    /// Count (4) equals the four editor parts.
    /// </summary>
    public enum FlagCreateType
    {
        None            = -1,
        FlagUI          = 0,
        FlagColor       = 1,
        MarkUI          = 2,
        MarkColor       = 3,
        Count           = 4,
    }

    /// <summary>
    /// A single member at 0, which is also the default.
    /// </summary>
    public enum FuncType
    {
        LandSearch      = 0,
    }

    /// <summary>
    /// Count (4) equals the four menus from Territory to World.
    /// </summary>
    public enum GameMenuMngPopupType
    {
        None            = -1,
        Territory       = 0,
        Shrine          = 1,
        Kingdom         = 2,
        World           = 3,
        Count           = 4,
    }

    /// <summary>
    /// Count (4) equals the four option pages.
    /// </summary>
    public enum GameOptionType
    {
        None            = -1,
        Game            = 0,
        Profile         = 1,
        MenuMng         = 2,
        Customer        = 3,
        Count           = 4,
    }

    /// <summary>
    /// Actions start at 1, so no member has 0 and an unassigned field holds an unnamed value.
    /// Person to Building (1 to 6) use the same numbers as GuildManageType.
    /// </summary>
    public enum GuildActionType
    {
        None            = -1,
        Person          = 1,
        Manager         = 2,
        Appoint         = 3,
        Personnel       = 4,
        Diplomacy       = 5,
        Building        = 6,
        JoinRequest     = 7,
        Member          = 8,
        MasterDelegate  = 9,
        Leave           = 10,
        NameChange      = 11,
        MarkChange      = 12,
        Delete          = 13,
        MarkBuy         = 14,
        DonateInfo      = 15,
    }

    /// <summary>
    /// Manager at 0 is the default authority.
    /// </summary>
    public enum GuildAuthorityType
    {
        None            = -1,
        Manager         = 0,
        Building        = 1,
        Diplomacy       = 2,
        Personnel       = 3,
    }

    /// <summary>
    /// One popup kind at 0, so Count is 1.
    /// </summary>
    public enum GuildBlockUserPopupType
    {
        None            = -1,
        Common          = 0,
        Count           = 1,
    }

    /// <summary>
    /// Active at 0 is the default.
    /// </summary>
    public enum GuildBuildingActiveType
    {
        None            = -1,
        Active          = 0,
        SetPeriod       = 1,
        ShrineCountChange   = 2,
    }

    /// <summary>
    /// GuildBuildingMngType puts each of these one higher (Passive 1, Active 2, Shrine 3) because
    /// State takes 0 there.
    /// </summary>
    public enum GuildBuildingCategory
    {
        None            = -1,
        Passive         = 0,
        Active          = 1,
        Shrine          = 2,
    }

    /// <summary>
    /// Count (4) equals the four pages from State to Shrine.
    /// </summary>
    public enum GuildBuildingMngType
    {
        None            = -1,
        State           = 0,
        Passive         = 1,
        Active          = 2,
        Shrine          = 3,
        Count           = 4,
    }

    /// <summary>
    /// Count (2) equals the two pages.
    /// </summary>
    public enum GuildBuildingPopupType
    {
        None            = -1,
        State           = 0,
        Active          = 1,
        Count           = 2,
    }

    /// <summary>
    /// The same numbers as BuildingStatus for Building and Completed, without Destroy.
    /// </summary>
    public enum GuildBuildingStatus
    {
        None            = -1,
        Building        = 0,
        Completed       = 1,
    }

    /// <summary>
    /// The first eight members are diplomacy requests and 8 to 10 are guild events;
    /// ChattingMessageClass repeats all eleven at these values plus 20.
    /// </summary>
    public enum GuildDiplomacyReqType
    {
        None                = -1,
        AskAlliance         = 0,
        DemandPeace         = 1,
        DeclarationWar      = 2,
        Dependency          = 3,
        Armistice           = 4,
        CancelPeaceTreaty   = 5,
        RenounceAnAlliance  = 6,
        RequestIndependence = 7,
        Bankruptcy          = 8,
        BlockUser           = 9,
        Donate              = 10,
    }

    /// <summary>
    /// The diplomatic states run 0 to 5; MyGuild, Master and Stop sit apart at 100 to 102.
    /// </summary>
    public enum GuildDiplomacyStatus
    {
        None            = -1,
        Alliance        = 0,
        Peace           = 1,
        War             = 2,
        Dependency      = 3,
        Armistice       = 4,
        Bankruptcy      = 5,
        MyGuild         = 100,
        Master          = 101,
        Stop            = 102,
    }

    /// <summary>
    /// Count (4) equals the four pages.
    /// </summary>
    public enum GuildDiplomacyType
    {
        None            = -1,
        GuildList       = 0,
        Embassy         = 1,
        Diplomacy       = 2,
        Dependency      = 3,
        Count           = 4,
    }

    /// <summary>
    /// Count (2) equals the two pages.
    /// </summary>
    public enum GuildInfoType
    {
        None            = -1,
        GuildInfo       = 0,
        Diplomacy       = 1,
        Count           = 2,
    }

    /// <summary>
    /// One page at 0, so Count is 1.
    /// </summary>
    public enum GuildInviteType
    {
        None            = -1,
        GuildInvite     = 0,
        Count           = 1,
    }

    /// <summary>
    /// Requested at 0 is the default join state.
    /// </summary>
    public enum GuildJoinState
    {
        None            = -1,
        Requested       = 0,
        Joined          = 1,
    }

    /// <summary>
    /// Count (6) equals the six list pages.
    /// </summary>
    public enum GuildListType
    {
        None            = -1,
        GuildList       = 0,
        GuildInvite     = 1,
        GuildInfo       = 2,
        GuildMember     = 3,
        GuildStatus     = 4,
        GuildManage     = 5,
        Count           = 6,
    }

    /// <summary>
    /// Starts at 1 like GuildActionType and matches its values for Person to Building; 0 is
    /// unnamed.
    /// </summary>
    public enum GuildManageType
    {
        None            = -1,
        Person          = 1,
        Manager         = 2,
        Appoint         = 3,
        Personnel       = 4,
        Diplomacy       = 5,
        Building        = 6,
    }

    /// <summary>
    /// GuildInfo at 0 is the default mark style.
    /// </summary>
    public enum GuildMarkStyle
    {
        None                = -1,
        GuildInfo           = 0,
        GuildDiplomacyPopup = 1,
    }

    /// <summary>
    /// EndMission sits apart at 99, after Finish at 3.
    /// </summary>
    public enum GuildQuestProgressType
    {
        None            = -1,
        New             = 0,
        Ordered         = 1,
        Reward          = 2,
        Finish          = 3,
        EndMission      = 99,
    }

    /// <summary>
    /// Diamond 0, Gold 1 and the five elements 2 to 6; the guild bands in QuestRewardType (500 to
    /// 506) and QuestEndType (113 to 119) follow this order.
    /// </summary>
    public enum GuildResourceType
    {
        None            = -1,
        Diamond         = 0,
        Gold            = 1,
        Water           = 2,
        Fire            = 3,
        Light           = 4,
        Wind            = 5,
        Earth           = 6,
    }

    /// <summary>
    /// Quest at 0 is the default status page.
    /// </summary>
    public enum GuildStatusType
    {
        None            = -1,
        Quest           = 0,
        Resource        = 1,
        Diplomacy       = 2,
        Building        = 3,
        DeathNote       = 4,
    }

    /// <summary>
    /// No None member; Commander at 0 is the default.
    /// </summary>
    public enum HellgateHeroMngType
    {
        Commander       = 0,
        Member          = 1,
    }

    /// <summary>
    /// Count (3) equals the three pages.
    /// </summary>
    public enum HellgateInfoType
    {
        None            = -1,
        State           = 0,
        Quest           = 1,
        Explore         = 2,
        Count           = 3,
    }

    /// <summary>
    /// Hero at 0 is the default list kind.
    /// </summary>
    public enum HeroActionListType
    {
        None            = -1,
        Hero            = 0,
        HeroAndCorps    = 1,
        HeroOnly        = 2,
    }

    /// <summary>
    /// MultiSelect at 0 is the default selection mode.
    /// </summary>
    public enum HeroActionSelectionType
    {
        None            = -1,
        MultiSelect     = 0,
        OneSelect       = 1,
    }

    /// <summary>
    /// Count (3) equals the three steps from SelectHero to TransProperty.
    /// </summary>
    public enum HeroAttrTransPopupType
    {
        None            = -1,
        SelectHero      = 0,
        SelectProperty  = 1,
        TransProperty   = 2,
        Count           = 3,
    }

    /// <summary>
    /// Random at 0 is the default transfer kind.
    /// </summary>
    public enum HeroAttrTransType
    {
        None            = -1,
        Random          = 0,
        SelectOne       = 1,
        SelectBoth      = 2,
    }

    /// <summary>
    /// Count (2) equals the two pages.
    /// </summary>
    public enum HeroCardMainPopupType
    {
        None            = -1,
        Info            = 0,
        Item            = 1,
        Count           = 2,
    }

    /// <summary>
    /// Count (3) equals the three pages.
    /// </summary>
    public enum HeroCardPopupType
    {
        None            = -1,
        Info            = 0,
        Skill           = 1,
        Detail          = 2,
        Count           = 3,
    }

    /// <summary>
    /// Normal at 0 is the default card type.
    /// </summary>
    public enum HeroCardType
    {
        None            = -1,
        Normal          = 0,
        Player          = 1,
        Random          = 2,
    }

    /// <summary>
    /// Like at 0 is the default action.
    /// </summary>
    public enum HeroCommentActionType
    {
        None            = -1,
        Like            = 0,
        Report          = 1,
    }

    /// <summary>
    /// Count (10) covers NoFormation to Delivery, and Siege stands past it at 11, so a loop from 0
    /// to Count - 1 never reaches Siege. The same ten formations map to ButtonStringType keys 1079
    /// to 1088.
    /// </summary>
    public enum HeroFormation
    {
        None            = -1,
        NoFormation     = 0,
        Wedge           = 1,
        Lure            = 2,
        Cross           = 3,
        Wing            = 4,
        Mallet          = 5,
        Sniper          = 6,
        Quick           = 7,
        Guard           = 8,
        Delivery        = 9,
        Count           = 10,
        Siege           = 11,
    }

    /// <summary>
    /// One healing kind at 0, so Count is 1.
    /// </summary>
    public enum HeroHealingType
    {
        None            = -1,
        HeroHealing     = 0,
        Count           = 1,
    }

    /// <summary>
    /// Domestic and Milittary share 0 and 1 with HeroSkillCategory; at 2 this enum has Passive
    /// where that one has Etc.
    /// </summary>
    public enum HeroItemEffectCategory
    {
        None            = -1,
        Domestic        = 0,
        Milittary       = 1,
        Passive         = 2,
    }

    /// <summary>
    /// Count (2) equals the two pages.
    /// </summary>
    public enum HeroItemMovePopupType
    {
        None            = -1,
        Move            = 0,
        Delete          = 1,
        Count           = 2,
    }

    /// <summary>
    /// The four positions map to ButtonStringType keys 1089 to 1092 by adding 1089.
    /// </summary>
    public enum HeroLikePosition
    {
        None            = -1,
        Spearhead       = 0,
        Front           = 1,
        Middle          = 2,
        Back            = 3,
    }

    /// <summary>
    /// Domestic at 0 is the default skill category.
    /// </summary>
    public enum HeroSkillCategory
    {
        None            = -1,
        Domestic        = 0,
        Milittary       = 1,
        Etc             = 2,
    }

    /// <summary>
    /// Base at 0 is the default.
    /// </summary>
    public enum HeroSkillTransPopupType
    {
        None            = -1,
        Base            = 0,
        Advance         = 1,
    }

    /// <summary>
    /// Ready at 0 is the default state.
    /// </summary>
    public enum HeroSkillTransState
    {
        None            = -1,
        Ready           = 0,
        Perfect         = 1,
        Success         = 2,
        Fail            = 3,
    }

    /// <summary>
    /// Values are 0, 1, 2 and 5; no member has 3 or 4.
    /// </summary>
    public enum HeroSkillType
    {
        None                        = -1,
        HeroLordDomesticBuff        = 0,
        HeroCommanderBuff           = 1,
        HeroOwnPassive              = 2,
        HeroBuildingDomesticBuff    = 5,
    }

    /// <summary>
    /// Coefficients run 0 to 9 without gaps and no Count member.
    /// </summary>
    public enum HeroStatCoefType
    {
        None                    = -1,
        HitPointCoef            = 0,
        AttackPointCoef         = 1,
        LightArmorPointCoef     = 2,
        HeavyArmorPointCoef     = 3,
        MagicArmorPointCoef     = 4,
        MovingPointCoef         = 5,
        DomesticPointCoef       = 6,
        BattlePassiveCoef       = 7,
        ConveyPassiveCoef       = 8,
        HeroCorpsAtkCoef        = 9,
    }

    /// <summary>
    /// Update kinds run 0 to 8 with no Count member.
    /// </summary>
    public enum InfoUpdateType
    {
        None            = -1,
        ShopItem        = 0,
        TerrResource    = 1,
        Quest           = 2,
        UserInfo        = 3,
        RandomHero      = 4,
        UserVIPEffect   = 5,
        TerrArmUnit     = 6,
        RandomItem      = 7,
        Message         = 8,
    }

    /// <summary>
    /// NoAttribute is 0 and the elements 1 to 5 run Light, Fire, Water, Earth, Wind, an order no
    /// other element enum here uses, so numbers do not carry over by cast.
    /// </summary>
    public enum ItemAttribute
    {
        None            = -1,
        NoAttribute     = 0,
        Light           = 1,
        Fire            = 2,
        Water           = 3,
        Earth           = 4,
        Wind            = 5,
    }

    /// <summary>
    /// WareHouse at 0 is the only real option.
    /// </summary>
    public enum ItemButtonOption
    {
        None            = -1,
        WareHouse       = 0,
    }

    /// <summary>
    /// Equip at 0 is the default button; ItemManagePopupType numbers Drop, Decompose and SendHero
    /// differently (0 to 2).
    /// </summary>
    public enum ItemButtonType
    {
        None            = -1,
        Equip           = 0,
        Unequip         = 1,
        Storage         = 2,
        SendHero        = 3,
        Use             = 4,
        Drop            = 5,
        Close           = 6,
        Enchant         = 7,
        Decomp          = 8,
    }

    /// <summary>
    /// Equipment at 0 is the default category.
    /// </summary>
    public enum ItemCategory
    {
        None            = -1,
        Equipment       = 0,
        Item            = 1,
        Material        = 2,
    }

    /// <summary>
    /// The five elements run Fire, Light, Water, Wind, Earth at 0 to 4, with Diamond at 5 and Count
    /// 6 covering all six.
    /// </summary>
    public enum ItemEnchantResourceType
    {
        None            = -1,
        Fire            = 0,
        Light           = 1,
        Water           = 2,
        Wind            = 3,
        Earth           = 4,
        Diamond         = 5,
        Count           = 6,
    }

    /// <summary>
    /// No None member; Normal at 0 is the default, and grades rise to Legend at 4.
    /// </summary>
    public enum ItemGrade
    {
        Normal          = 0,
        Special         = 1,
        Rare            = 2,
        Unique          = 3,
        Legend          = 4,
    }

    /// <summary>
    /// Count (3) equals the three pages.
    /// </summary>
    public enum ItemManagePopupType
    {
        None            = -1,
        Drop            = 0,
        Decompose       = 1,
        SendHero        = 2,
        Count           = 3,
    }

    /// <summary>
    /// No None member; Item at 0 is the default.
    /// </summary>
    public enum ItemRewardItemType
    {
        Item            = 0,
        Point           = 1,
        Unit            = 2,
        Resource        = 3,
        Essence         = 4,
    }

    /// <summary>
    /// No None member; Item at 0 is the default.
    /// </summary>
    public enum ItemRewardPosition
    {
        Item            = 0,
        Territory       = 1,
        AllTerritory    = 2,
        UserInfo        = 3,
        Message         = 4,
    }

    /// <summary>
    /// Equiped at 0 is the default store.
    /// </summary>
    public enum ItemStoreType
    {
        None            = -1,
        Equiped         = 0,
        Inventory       = 1,
        Storage         = 2,
    }

    /// <summary>
    /// Equipment kinds take every value from 0 to 32; consumable and special kinds form a separate
    /// band from 100 to 105.
    /// </summary>
    public enum ItemType
    {
        None            = -1,
        Helmet          = 0,
        Cap             = 1,
        Necklace        = 2,
        Cape            = 3,
        Earring         = 4,
        Ring            = 5,
        LightArmor      = 6,
        Armor           = 7,
        Clothes         = 8,
        Gloves          = 9,
        Vehicle         = 10,
        Belt            = 11,
        Sword           = 12,
        Spear           = 13,
        Bow             = 14,
        Club            = 15,
        Magic           = 16,
        Shield          = 17,
        Arrow           = 18,
        Shoes           = 19,
        Dagger          = 20,
        Horse           = 21,
        Rock            = 22,
        Axe             = 23,
        Fan             = 24,
        Brush           = 25,
        IronMace        = 26,
        LongBow         = 27,
        LongSpear       = 28,
        LongSword       = 29,
        Whip            = 30,
        Music           = 31,
        Pet             = 32,

        /// <summary>
        /// The second band restarts at 100, so a value of 100 or more is outside the equipment
        /// range.
        /// </summary>
        Message         = 100,
        Period          = 101,
        InfinityBuff    = 102,
        RandomItem      = 103,
        RandomHero      = 104,
        CallSpecial     = 105,
    }

    /// <summary>
    /// One popup kind at 0, so Count is 1.
    /// </summary>
    public enum KakaoFriendsType
    {
        None            = -1,
        Invite          = 0,
        Count           = 1,
    }

    /// <summary>
    /// Only SUCCESS is 0; every failure code here is negative.
    /// </summary>
    public enum KakaoSendPaymentCode
    {
        SUCCESS         = 0,
        SERVER_ERROR    = -500,
        NOT_EXIST_USER  = -10,
        MAINTENANCE     = -9798,
        PARAMETER       = -300,
        WRONG_FORMAT    = -401,
    }

    /// <summary>
    /// UNAUTHORIZED is the one positive member, so only equality with SUCCESS separates success
    /// from every failure.
    /// </summary>
    public enum KakaoTokenCheckCode
    {
        SUCCESS             = 0,
        UNAUTHORIZED        = 401,
        UNREGISTERED_USER   = -13,
        SERVER_ERROR        = -500,
    }

    /// <summary>
    /// Count (22) equals the twenty-two actions from Attack to ReAttack.
    /// </summary>
    public enum KingdomActionType
    {
        None                = -1,
        Attack              = 0,
        Scouting            = 1,
        Convoy              = 2,
        Moving              = 3,
        Settlement          = 4,
        Dispatch            = 5,
        Visit               = 6,
        Trade               = 7,
        Recruiting          = 8,
        Harvest             = 9,
        QuickSlot           = 10,
        Exploration         = 11,
        Training            = 12,
        ResVilAbandon       = 13,
        TerritoryAbandon    = 14,
        DispatchBack        = 15,
        CallHellArmUnit     = 16,
        Capture             = 17,
        TotalExploration    = 18,
        LostBase            = 19,
        Intercept           = 20,
        ReAttack            = 21,
        Count               = 22,
    }

    /// <summary>
    /// -1 is a real member here, All, not a None placeholder.
    /// </summary>
    public enum KingdomLandGroup
    {
        All             = -1,
        Territory       = 0,
        Shrine          = 1,
        ResVillage      = 2,
        AbandonTerr     = 3,
    }

    /// <summary>
    /// Each LandNN member equals the number in its name, so Land27 is 27; Count (41) covers Land00
    /// to Land40.
    /// </summary>
    public enum KingdomLandIndex
    {
        None            = -1,
        Land00          = 0,
        Land01          = 1,
        Land02          = 2,
        Land03          = 3,
        Land04          = 4,
        Land05          = 5,
        Land06          = 6,
        Land07          = 7,
        Land08          = 8,
        Land09          = 9,
        Land10          = 10,
        Land11          = 11,
        Land12          = 12,
        Land13          = 13,
        Land14          = 14,
        Land15          = 15,
        Land16          = 16,
        Land17          = 17,
        Land18          = 18,
        Land19          = 19,
        Land20          = 20,
        Land21          = 21,
        Land22          = 22,
        Land23          = 23,
        Land24          = 24,
        Land25          = 25,
        Land26          = 26,
        Land27          = 27,
        Land28          = 28,
        Land29          = 29,
        Land30          = 30,
        Land31          = 31,
        Land32          = 32,
        Land33          = 33,
        Land34          = 34,
        Land35          = 35,
        Land36          = 36,
        Land37          = 37,
        Land38          = 38,
        Land39          = 39,
        Land40          = 40,
        Count           = 41,

        /// <summary>
        /// Land100 and Land101 lie past Count, so a loop up to Count never visits them.
        /// </summary>
        Land100         = 100,
        Land101         = 101,
    }

    /// <summary>
    /// Each info kind combines a land kind with a holding (Empty, Mine, Other, Current) and a state
    /// (Normal, Abnormal).
    /// </summary>
    public enum KingdomLandInfoType
    {
        None                        = -1,
        TerritoryEmptyNormal        = 0,
        TerritoryMineNormal         = 1,
        TerritoryOtherNormal        = 2,
        TerritoryOtherAbnormal      = 3,
        TerritoryCurrentNormal      = 4,
        /// <summary>
        /// The shrine members repeat the territory order at 5 to 9, so each shrine kind equals its
        /// territory kind plus 5; ShrineOtherAbnormal is 3 + 5 = 8.
        /// </summary>
        ShrineEmptyNormal           = 5,
        ShrineMineNormal            = 6,
        ShrineOtherNormal           = 7,
        ShrineOtherAbnormal         = 8,
        ShrineCurrentNormal         = 9,
        CrackNormal                 = 10,
        CrackAbnormal               = 11,
        VilsNormal                  = 12,
        ExplorationNormal           = 13,
        MilitaryGarrisonNormal      = 14,
        BeginnerNormal              = 15,
        AbandonTerritoryAbnormal    = 16,
    }

    /// <summary>
    /// One page at 0, so Count is 1.
    /// </summary>
    public enum MercenaryRecruitType
    {
        None            = -1,
        Recruit         = 0,
        Count           = 1,
    }

    /// <summary>
    /// ShrineExplore at 0 is the default request.
    /// </summary>
    public enum MessageReqType
    {
        None            = -1,
        ShrineExplore   = 0,
        ReqFamily       = 1,
        InviteGuild     = 2,
        DiplomacyGuild  = 3,
    }

    /// <summary>
    /// Count (4) equals the four movement kinds.
    /// </summary>
    public enum MilitaryMovementType
    {
        None            = -1,
        AllMove         = 0,
        NormalMove      = 1,
        SpecialMove     = 2,
        MilitaryMove    = 3,
        Count           = 4,
    }

    /// <summary>
    /// Count (4) equals the four pages.
    /// </summary>
    public enum MilitaryType
    {
        None            = -1,
        ArmUnitInfo     = 0,
        CorpsForm       = 1,
        CorpsDetail     = 2,
        CorpsInfo       = 3,
        Count           = 4,
    }

    /// <summary>
    /// No None member; Consumable at 0 is the default.
    /// </summary>
    public enum ProductType
    {
        Consumable      = 0,
        NonConsumable   = 1,
        Subscription    = 2,
    }

    /// <summary>
    /// The four regions map to ButtonStringType keys 1093 to 1096 by adding 1093.
    /// </summary>
    public enum RegionType
    {
        None            = -1,
        NorthWest       = 0,
        NorthEast       = 1,
        SouthWest       = 2,
        SouthEast       = 3,
    }

    /// <summary>
    /// Trade at 0 is the default report kind; the kinds run to Tech at 6.
    /// </summary>
    public enum ReportInfoType
    {
        None            = -1,
        Trade           = 0,
        Temple          = 1,
        Training        = 2,
        Shield          = 3,
        Construct       = 4,
        ArmUnit         = 5,
        Tech            = 6,
    }

    /// <summary>
    /// Gold 1, Wood 2, Food 3, Iron 4 put Wood before Food, unlike MessageItemResourceType and
    /// ShopItemPayType, so a resource value does not carry between them by cast.
    /// </summary>
    public enum ReqResourceType
    {
        None            = -1,
        Diamond         = 0,
        Gold            = 1,
        Wood            = 2,
        Food            = 3,
        Iron            = 4,
        Water           = 5,
        Fire            = 6,
        Light           = 7,
        Wind            = 8,
        Earth           = 9,
    }

    /// <summary>
    /// Count (2) equals the two pages.
    /// </summary>
    public enum ScoreRankListPage
    {
        None            = -1,
        Rank_1_50       = 0,
        Rank_51_100     = 1,
        Count           = 2,
    }

    /// <summary>
    /// The values read as bits: AllCrack's 3 equals Crack (1) | BigCrack (2), and Shrine takes the
    /// next power of two, 4. No member has 0.
    /// </summary>
    public enum SearchLandType
    {
        Crack           = 1,
        BigCrack        = 2,
        AllCrack        = 3,
        Shrine          = 4,
    }

    /// <summary>
    /// Info at 0 is the only real page.
    /// </summary>
    public enum ShrineBuildingInfoType
    {
        None            = -1,
        Info            = 0,
    }

    /// <summary>
    /// Count (3) equals the three pages.
    /// </summary>
    public enum ShrineInfoType
    {
        None            = -1,
        Info            = 0,
        LordManage      = 1,
        LordInfo        = 2,
        Count           = 3,
    }

    /// <summary>
    /// One page at 0, so Count is 1.
    /// </summary>
    public enum SpecialQuestPopupType
    {
        None            = -1,
        Quest           = 0,
        Count           = 1,
    }

    /// <summary>
    /// Count (4) equals the four pages.
    /// </summary>
    public enum TaxOfficeInfoType
    {
        None            = -1,
        TaxRate         = 0,
        Collection      = 1,
        BuyResource     = 2,
        SellResource    = 3,
        Count           = 4,
    }

    /// <summary>
    /// Count (12) covers Land00 to Land11.
    /// </summary>
    public enum TerritoryLandIndex
    {
        None            = -1,
        Land00          = 0,
        Land01          = 1,
        Land02          = 2,
        Land03          = 3,
        Land04          = 4,
        Land05          = 5,
        Land06          = 6,
        Land07          = 7,
        Land08          = 8,
        Land09          = 9,
        Land10          = 10,
        Land11          = 11,
        Count           = 12,
    }

    /// <summary>
    /// Indexes the same twelve plots with their terrain in the name. TerritoryLandType numbers
    /// terrains differently (Hill 3, Forest 1, Ricefield 2), so _01_Hill cast to that enum would
    /// read as Forest.
    /// </summary>
    public enum TerritoryLandIndexType
    {
        None            = -1,
        _00_Grassland   = 0,
        _01_Hill        = 1,
        _02_Forest      = 2,
        _03_Grassland   = 3,
        _04_Grassland   = 4,
        _05_Grassland   = 5,
        _06_Grassland   = 6,
        _07_Grassland   = 7,
        _08_Grassland   = 8,
        _09_Grassland   = 9,
        _10_Ricefield   = 10,
        _11_Grassland   = 11,
    }

    /// <summary>
    /// All (4) is a real value listed before Count, so Count (5) includes it.
    /// </summary>
    public enum TerritoryLandType
    {
        None            = -1,
        Grassland       = 0,
        Forest          = 1,
        Ricefield       = 2,
        Hill            = 3,
        All             = 4,
        Count           = 5,
    }

    /// <summary>
    /// Count (2) equals the two lists.
    /// </summary>
    public enum TerritoryListType
    {
        None            = -1,
        TerritoryList   = 0,
        ResVilList      = 1,
        Count           = 2,
    }

    /// <summary>
    /// Count (4) equals the four pages.
    /// </summary>
    public enum TradePostInfoType
    {
        None            = -1,
        State           = 0,
        TradeManage     = 1,
        TradeList       = 2,
        TradeInfo       = 3,
        Count           = 4,
    }

    /// <summary>
    /// No None member; Mark at 0 is the default symbol kind.
    /// </summary>
    public enum UserSymbolType
    {
        Mark            = 0,
        Flag            = 1,
    }

    /// <summary>
    /// Farmer at 0 is the default class; classes rise to Angel at 4.
    /// </summary>
    public enum VIPClassType
    {
        None            = -1,
        Farmer          = 0,
        Merchant        = 1,
        Noble           = 2,
        King            = 3,
        Angel           = 4,
    }

    /// <summary>
    /// Count (2) equals the two lists.
    /// </summary>
    public enum VNReplayListType
    {
        None            = -1,
        Replay          = 0,
        VisualNovel     = 1,
        Count           = 2,
    }

    /// <summary>
    /// Attack is 0 and Defense 1, the reverse of BattleAttackFlag (Defence 0, Attacker 1), so a
    /// cast between them swaps the sides.
    /// </summary>
    public enum WarPosition
    {
        None            = -1,
        Attack          = 0,
        Defense         = 1,
    }

    /// <summary>
    /// Count (4) equals the four pages from State to Protect.
    /// </summary>
    public enum WarehouseInfoType
    {
        None            = -1,
        State           = 0,
        Resource        = 1,
        Item            = 2,
        Protect         = 3,
        Count           = 4,
    }

}
