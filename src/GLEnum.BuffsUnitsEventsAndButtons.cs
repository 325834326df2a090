/*
 * Declares part of the GLEnum container: enumerations for VIP and guild buff effects, unit sex and
 * personality, hero sources and selections, events and seasons, build and deploy states, date
 * formats, button colors, and ButtonStringType, a long catalogue of UI label keys. Nothing here
 * runs; each type only binds names to integers. Most of these enums reserve -1 for None so that
 * real members start at zero, which means a field that is never assigned (default 0) holds the
 * first real member rather than None. ButtonStringType numbers most members by counting and
 * re-anchors with explicit values, so inserting a member shifts every later implicit value up to
 * the next anchor.
 */
using UnityEngine;
using System;

public partial class GLEnum
{
    /// <summary>
    /// Numbering starts at PlusHeroExpPoint = 0 and every later member is implicit, so
    /// PlusItemEnchantProbability comes out as 13. Inserting a name anywhere in the list shifts
    /// each value below it by one. Because the first real member is 0, a variable of this type that
    /// is never assigned reads as PlusHeroExpPoint, not None.
    /// </summary>
    public enum VIPBuffEffectType
    {
        None                        = -1,
        PlusHeroExpPoint            = 0,            // 영웅 경험치 획득 증가
        PlusTempleHeroProbability,                  // 덴 방문시 임관 확률 증가
        PlusTempleHeroCount,                        // 덴 최대 등장 영웅수 증가
        IncreasingResCountPerHour,                  // 자원 별 시간당 획득 증가
        PlusTradeGoodsPrice,                        // 종합 상점에서 획득 가격 증가
        IncreasingTradeGoodsPrice,                  // 종합 상점에서 판매 가격 증가
        PlusConstructionLineCount,                  // 건설 슬롯 증가
        PlusTechResearchLineCount,                  // 연구 슬롯 증가
        PlusArmUnitDrillLineCount,                  // 훈련 슬롯 증가
        PlusDailyQuestCount,                        // 일일 퀘스트 보유 갯수 증가
        /// <summary>
        /// HideChattingAd takes 10 from its place in the run; the three members after it get 11, 12
        /// and 13.
        /// </summary>
        HideChattingAd,                             // 채팅창 광고 감추기
        IncreasingHeroDril,                         // 영웅 드릴 소모 증감
        PlusFamilyRequestCount,                     // 가문 영웅 보유 가능 수
        
        /// <summary>
        /// The blank line before this member has no effect on numbering; it still follows
        /// PlusFamilyRequestCount directly and takes the next value.
        /// </summary>
        PlusItemEnchantProbability,                 // 아이템 인챈트 성공 가능성 증가 
    }

    /// <summary>
    /// Every member carries an explicit value, so source order does not decide the numbers. Two
    /// bands are used: 0 to 4 for the member-count, donation, block-list and guild-building
    /// members, and 100 upward for the rest, which leaves 5 to 99 free for further members of the
    /// first band.
    /// </summary>
    public enum GuildBuffEffectType
    {
        None                             = -1,
        PlusGuildMemberCount             = 0,       // 길드원 초대 가능 번호
        PlusDailyDonationCount           = 1,       // 일일 기부 한도 증가
        PlusBlockUserCount               = 2,       // 블록유저 한계 증가

        ReducingGuildBuildingTime        = 3,       // 길드 건물 건설소요 시간 감소
        PlusGuildConstructionLineCount   = 4,       // 길드 건물 건설라인 증가

        /// <summary>
        /// The second band runs without a hole from 100 to 132; a member appended here takes
        /// whatever value it is given, and 133 is the first unused one.
        /// </summary>
        IncreasingResCountPerHour       = 100,      // 자원별 시간당 획득량 증가
        IncreasingResGold               = 101,      // 시간당 획득 골드 증가
        IncreasingResFood               = 102,      // 시간당 획득 식량 증가
        IncreasingResWood               = 103,      // 시간당 획득 목재 증가
        IncreasingResIron               = 104,      // 시간당 획득 철 증가
        IncreasingTradeGoods            = 105,      // 일일 종합 상품 증가
        IncreasingResStorage            = 106,      // 비밀 거점, 자원 저장 한도 증가
        ReducingDrillTime               = 107,      // 훈련 시간 감소
        ReducingResearchTime            = 108,      // 연구 시간 감소
        ReducingBuildingTime            = 109,      // 건설 시간 감소
        IncreasingMovingPoint           = 110,      // 이동력 증가
        IncreasingTerritoryWallHitPoint = 111,      // 외벽 내구력 증가
        IncreasingArmUnitDrillResIncRate = 112,     // 병력 생산 효율 증가
        IncreasingBigCrackProbability   = 113,      // 대형 정찰 대차륜 출현 확률 증가
        PlusArmUnitDrillLineCount       = 114,      // 훈련 라인 수
        PlusTechResearchLineCount       = 115,      // 연구 라인 수
        PlusConstructionLineCount       = 116,      // 건설 라인 수
        ReducingShrineActionInterval    = 117,      // 신전 거점 침략 시간 간격 감소
        ReducingTradingTime             = 118,      // 상인 관련 시간 감소 : 교역 시간

        /// <summary>
        /// 119 to 129 continue the band directly after ReducingTradingTime (118); the blank line
        /// above is only visual.
        /// </summary>
        IncreasingAllianceTradeGoodsPrice   = 119,  // 동맹간 거래 가격 증가
        ReducingExplorationTime             = 120,  // 탐색 시간 감소
        IncreasingTempleHeroCount           = 121,  // 덴 방문시 등장 영웅 수 증가
        ReducingTempleHeroUpdateInterval    = 122,  // 덴 방문시 임관 리스트 갱신시간 감소
        ReducingBattleReqFood               = 123,  // 영지전, 주둔지전, 신전전 발생시 군량 감소
        ReducingDimMovementTime             = 124,  // 차원 이동 시간 감소
        IncreasingATKPoint                  = 125,  // 병종 공격력 증가
        IncreasingHitPoint                  = 126,  // 병종 체력 증가
        PlusBattleAttackGroupCount          = 127,  // 공격조 추가 횟수 증가
        PlusIntelligencePoint               = 128,  // 군사 수치(지력) 증가
        IncreasingHeroExpPoint              = 129,  // 영웅 획득 경험치 증가
        
        /// <summary>
        /// 130 to 132 close the band, and 132 is the highest value anywhere in this enum.
        /// </summary>
        PlusNoneDiplomacyReputationPoint    = 130,  // 외교 미확정 지방 명성치 획득
        InvalidityNoneDiplomacyReputationPoint = 131, // 미확정지간 공격 제한
        ReducingGuildDiplomacyReqInterval   = 132,
    }

    /// <summary>
    /// Male is 0, so an unset field of this type reads as Male; only None (-1) differs from both
    /// sexes.
    /// </summary>
    public enum UnitSexType
    {
        None            = -1,
        Male            = 0,
        Female          = 1
    }

    /// <summary>
    /// Eight personalities occupy 0 through 7 without gaps, so any integer from 0 to 7 casts to a
    /// named member, -1 is None, and every other number gives an unnamed value.
    /// </summary>
    public enum UnitPersonalityType
    {
        None            = -1,
        Fresh           = 0,
        Normal          = 1,
        Calm            = 2,
        Lively          = 3,
        Haggard         = 4,
        Militant        = 5,
        Old             = 6,
        Monster         = 7
    }
	
    /// <summary>
    /// The name differs from HeroSelectionType below only by "Sec" versus "Selec". Both enums use 0
    /// and 1 for unrelated members, so a cast between them compiles yet changes meaning.
    /// </summary>
    public enum HeroSectionType
    {
        None            = -1,
        Temple          = 0,        // Temple -> Recommend(New)
        Draw             = 1,        // Temple -> Draw
        NPC             = 2,        // Kingdom NPC
        Unique          = 3         // Temple -> Unique
    }

    public enum HeroSelectionType
    {
        None            = -1,
        NoArmCorp       = 0,
        CorpsComdHero   = 1
    }

    /// <summary>
    /// Three event kinds at explicit values 0 to 2 plus None; the trailing comma after TimeLimit is
    /// allowed by C# and adds no member.
    /// </summary>
    public enum EventType
    {
        None            = -1,
        Weekly          = 0,
        Purchase        = 1,
        TimeLimit       = 2,
    }
    
    /// <summary>
    /// There is no None member, so the default value 0 is Spring. The four seasons fill 0 to 3 in
    /// calendar order and Bonus sits at 4, after them.
    /// </summary>
    public enum EventSeasonType
    {
        Spring          = 0,
        Summer          = 1,
        Fall            = 2,
        Winter          = 3,   
        Bonus           = 4,
    }

    /// <summary>
    /// Unlike most enums here, None is 0, so default(BuildState) equals None and an unset field
    /// already reads as None; Enable, Doing and Unable follow at 1, 2 and 3.
    /// </summary>
    public enum BuildState
    {
        None            = 0,
        Enable          = 1,
        Doing           = 2,
        Unable          = 3,
    }

    /// <summary>
    /// Same convention as BuildState: None is the zero default, with Enable at 1 and Setted at 2.
    /// </summary>
    public enum DeployState
    {
        None            = 0,
        Enable          = 1,
        Setted          = 2,
    }
    
    /// <summary>
    /// Each three-letter name gives the order of year (Y), month (M) and day (D); MDY, for example,
    /// puts the month first, then the day, then the year.
    /// </summary>
    public enum DateFormatType
    {
        None            = -1,
        YMD             = 0,
        DMY             = 1,
        MDY             = 2
    }
    
    /// <summary>
    /// Date, Time and DateTime at 0 to 2, then the short date and short date-time variants at 3 and
    /// 4.
    /// </summary>
    public enum DateFormatUIType
    {
        None            = -1,
        Date            = 0,
        Time            = 1,
        DateTime        = 2,
        ShortDate       = 3,
        ShortDateTime   = 4
    }

    public enum ButtonColorType
    {
        None            = -1,
        Yellow          = 0,
        Orange          = 1,
        Red             = 2
    }

    /// <summary>
    /// Members without a written value take the previous value plus one, starting from None = -1,
    /// and explicit assignments appear every few dozen lines as anchors. An anchor fixes its own
    /// value and restarts counting from there, so an insertion between two anchors shifts only the
    /// implicit keys before the next anchor. Comment lines and blank lines consume no values. Where
    /// an anchor is written, it agrees with the count of the members above it, as traced at several
    /// points below.
    /// </summary>
    public enum ButtonStringType
    {
        None            = -1,
        
        // title
        Main_Territory,
        Main_Kingdom,
        Main_World,
        Main_Building,
        Main_Hero,
        Main_Military,
        Main_Trade,
        Main_Shop,
        Main_Option,
        Main_Guild,
        Main_Quick,
        Main_Ranking,
        Main_Kakao,
        Main_Collection,

        /// <summary>
        /// Counting on, the three MainEvent_* keys take 14 to 16 and the MainQuick_* keys take 17
        /// to 30.
        /// </summary>
        MainEvent_Quest,
        MainEvent_Mail,
        MainEvent_Event,

        MainQuick_Hero,
        MainQuick_Building,
        MainQuick_ArmMove,
        MainQuick_ArmDrill,
        MainQuick_Research,
        MainQuick_Trade,
        MainQuick_AutoTrade,
        MainQuick_InjuredHero,
        MainQuick_InjuredUnit,
        MainQuick_DispatchedHero,
        MainQuick_DispatchingHero,
        MainQuick_MilitaryCoord,
        MainQuick_Report,
        MainQuick_TradeStore,

        /// <summary>
        /// The Server_ run starts at 31; the Maintenance keys after it, 45 to 51, reuse the names
        /// of ServerState's maintenance kinds with different numbers (ServerState.Routine is 2,
        /// Maintenance_Routine here is 46).
        /// </summary>
        Server_Select,
        Server_Name,
        Server_Status,
        Server_Normal,
        Server_Check,
        Server_Busy,
        Server_Full,
        Server_Latency,
        Server_LatencyCheck,
        Server_Fast,
        Server_Slow,
        Server_NickName,
        Server_LastLogin,
        Server_Status_Message,
        Maintenance,
        Maintenance_Routine,
        Maintenance_Temporary,
        Maintenance_Emergency,
        Maintenance_Extension,
        Maintenance_Earthquake,
        Maintenance_Backup,

        /// <summary>
        /// The Lang_ keys take 52 to 54 and the Login run begins at 55.
        /// </summary>
        Lang_Change,
        Lang_TitleSelect,
        Lang_TitleLanguage,
        
        Login,
        Login_Start,
        Login_IDChange,
        Login_ServerChange,
        Login_Server,
        Login_ID,
        Login_Guest,
        Login_Google,
        Login_GameCenter,
        Login_Brirevan,
        Login_Facebook,
        Login_Kakao,
        Login_Customer,
        Guest,
        Login_Help,
        Login_HelpTip,
        Login_Tip,
        Login_Tip2,

        Link_Brirevan,
        Link_Google,
        Link_GameCenter,
        Link_Kakao,
        Link_Facebook,
        Link_Tip,

        /// <summary>
        /// This explicit 79 agrees with the implicit count: the Login keys run 55 to 72 and the
        /// Link_ keys 73 to 78. An anchor that disagreed would simply restart numbering from the
        /// written value.
        /// </summary>
        Kakao_FriendInvitation  = 79,
        Kakao_InviteFriend,

        /// <summary>
        /// 81 matches the count again, since the key just before it takes 80; OK follows at 82.
        /// </summary>
        LackCondition            = 81,
        OK,
        Cancel,
        Quit,
        Stop,
        Notice_Loading,
        Notice_ViewNextAgain,
        Notice_ViewDetail,

        // building
        CanBuild,
        ImmediateBuild,
        DestroyBuild,

        CanDrill,
        ImmediateDrill,

        CanResearch,
        ImmediateResearch,

        // healing
        CanHealing,

        // military unit
        Drill,
        DrillCancel,

        // trade
        SendTrade,
        ReceiveTrade,
        CancelTrade,
        IsTrading,
        ImmediateTrade,
        TradeGoods,
        TerritoryVisit,
        InviteCount,

        // heroes
        Move,
        CanHire,
        JustCollect,
        Fusion,
        HeroChange,
        UnHiring,
        Moving,
        Dispatching,
        DispatchBack,
        DispatchingTerritory,
        DispatchedTerritory,
        UnionTarget,
        UnionTargeting,
        UnionSelect,
        UnionSelecting,
        UnionTrainingPoint,
        UnionExpPoint,
        UnionExpPointMessage,
        Training,

        Hiring,
        HiringOver,
        Healing,
        HealingCount,
        ImmediateHealing,
        CanRecruit,
        CanLordHire,
        IsLordHiring,
        CanHeadHire,
        IsHeadHiring,
        DoLordHiring,
        LordDomesticSkill,

        // temple
        HeroCountPlus,
        HeroVisit,

        UpdateList,
        TempleFreeUpdate,

        // shop item
        RewardReputation,
        RewardDiamond,
        RewardHeroDrillCard,
        RewardTradeGoods,
        RewardVIPPoint,
        RewardVIPPoint2,
        RewardGold,
        RewardRandomCard,

        // hero drill card
        HeroDrillCard,
        HeroDrillStart,
        HeroDrillCancel,
        HeroDrillReady,
        HeroDrillProcess,
        HeroDrillSuccess,
        HeroDrillAdd,
        HeroDrillEnd,
        HeroDrillCardName,
        HeroDrillReduce,

        HeroCollectionCounter,
        GradeCollectTitle,
        GradeCollectDesc,

        // lord info
        LordInfo,

        // affairs info
        AffairsInfo,

        // territory
        TerritoryInfo,

        // social
        GoogleAchievements,
        GoogleLeaderboard,

        // construction
        BuildingBuff        = 168,
        BuildingDesc,
        BuildingCondition,

        TechnologyBuff      = 171,
        TechnologyDesc,
        TechnologyCondition,

        ArmUnitDesc         = 174,
        ArmUnitDelete,
        ArmUnitCondition,
        
        /// <summary>
        /// ConditionComplete and ConditionLack at 177 and 178 close the group just before the
        /// condition keys.
        /// </summary>
        ConditionComplete   = 177,
        ConditionLack       = 178,

        // condition
        Prosperity          = 179,
        ReqBuilding         = 180,
        ReqTechnology       = 181,
        ReqArmUnit          = 182,
        ReqCrack            = 183,
        ReqBigCrack         = 184,
        ReqExploration      = 185,
        ReqTrade            = 186,
        ReqHero             = 187,
        ReqGameID           = 188,
        ReqGold             = 189,
        ReqFood             = 190,
        ReqWood             = 191,
        ReqIron             = 192,
        ReqDiamond          = 193,
        ReqWater            = 194,
        ReqFire             = 195,
        ReqLight            = 196,
        ReqWind             = 197,
        ReqEarth            = 198,

        // condition
        ReqReview           = 199,
        ReqGuild            = 200,

        // quest condition
        ReqArmUnitCount     = 201,
        ReqShrineCount      = 202,
        ReqTradeItemCount   = 203,
        ReqScoutingCount    = 204,
        ReqClearMainQuest   = 205,

        ReqReport           = 206,
        ReqPatrol           = 207,

        ReqDaily            = 208,
        ReqWeekly           = 209,
        ReqMainQuestCount   = 210,
        ReqDailyQuestCount  = 211,

        ReqCollectedHeroGrade       = 212,
        ReqCollectedHeroArea        = 213,
        ReqCollectedHeroPosition    = 214,
        ReqHiredHeroGrade           = 215,
        ReqHiredHeroArea            = 216,
        ReqHiredHeroPosition        = 217,

        ReqSpicialHiredHero = 218,

        ReqHeroLevel        = 219,

        ReqHiredHeroMax     = 220,

        ReqHeroDrill        = 221,

        ReqSkillTrans       = 222,

        ReqConstructionCount    = 223,

        ReqAttackCount          = 224,

        ReqVillageCount         = 225,

        ReqSpicialBuyItem       = 226,

        ReqDailyQuestTotal      = 227,

        ReqWeeklyQuestTotal     = 228,

        ReqUnionHeroCount       = 229,
        
        ReqVideoAdViewCount     = 230,

        ReqMsgSendSameKingdomCount  = 231,

        // resource
        ResGold,
        ResFood,
        ResWood,
        ResIron,
        ResBuy,
        ResCell,

        // item target..
        ResWater,
        ResFire,
        ResLight,
        ResWind,
        ResEarth,

        ResDiamond,

        ResUnit,

        // action
        ActionInfo,

        // category
        HeroCurTerritory,
        HeroSetArmUnit,
        HeroCurState,
        HeroInfo,
        HeroAtk,
        HeroArmor,
        HeroConvey,
        HeroMoving,
        HeroComment,
        HeroCommentBoard,
        HeroCommentEmpty,

        // hero
        HeroLevel,
        /// <summary>
        /// Counting on from ActionInfo, the HeroCurTerritory to HeroCommentEmpty keys take 246 to
        /// 256 and HeroLevel 257, which is exactly where this anchor at 258 continues.
        /// </summary>
        HeroStatTitle       = 258,
        HeroSkillTitle,
        HeroPropertyTitle,
        HeroRetentionSkillTitle,
        HeroStoryTitle,
        HeroExpPoint,
        HeroHitPoint,
        HeroStrength,
        HeroIntelligence,
        HeroDexterity,
        HeroCondition,
        HeroCharm,
        HeroLuck,
        HeroStatReset,
        HeroProtect,

        // time
        TimeDay             = 273,
        TimeHour,
        TimeMinute,
        TimeSecond,

        LevelMark,
        NullTextMark,

        // ranking
        MyInfo              = 279,
        RankUser,
        RankGuild,
        RankCastel,
        RankDiplomacy,
        RankWar,
        RankPlunder,
        RankScore,
        RankRaid,

        RankCollect,

        RankRanking,
        RankChangeRanking,
        RankGuildName,
        RankNickName,
        RankPoint,
        RankReputation,
        RankCastelCount,
        RankDiplomacyCount,
        RankWarCount,
        RankPlunderCount,
        RankScoreCount,
        RankRaidCount,

        // guild
        GuildCreate         = 301,
        GuildCreateButton,
        GuildCreateMarkSelect,
        GuildMine,
        GuildSearch,
        GuildSearchEnd,
        GuildMaster,
        GuildDiplomacy,
        GuildDiplomacyDate,
        GuildAction,
        GuildTime,
        GuildLimitTime,
        GuildChoiceAlliance,
        GuildChoiceAllianceMsg,
        GuildChoiceAllianceConfirm,

        GuildName,
        GuildMember,
        GuildDesc,
        GuildNotice,
        GuildJoin,
        GuildCancel,
        GuildLeave,
        GuildEditDesc,
        GuildEditNotice,
        GuildRequested,
        GuildJoined,
        GuildApprove,
        GuildRefuse,
        GuildForceOff,

        GuildMenuOpen,

        GuildResourceInfo   = 331,
        GuildDonate,
        GuildDonateInfo,
        GuildDonateBtn,
        GuildDonateResources,
        GuildAuthorityResign,
        GuildMasterMandate,

        GuildMarkBuy,
        GuildMarkBuyBtn,
        GuildMarkChange,
        GuildMarkChangeBtn,

        GuildDismantling,
        GuildNameChange,
        GuildBankruptcy,

        GuildMemberManager,

        GuildJoinReq,
        GuildInfo,
        GuildBlockUser,
        GuildJoinFlag,

        GuildMarkBuyCategory,
        GuildLastLogin,

        GuildInfoTitle,
        GuildInfoMyInfo     = 353,
        GuildInfoDonate,
        GuildInfoRank,
        GuildInfoScore,
        GuildInfoMember,
        GuildInfoCreateDate,
        GuildInfoDiplomacyBreak,
        GuildInfoDeclarationWar,
        GuildInfoAuthority,
        GuildInfoContribution,

        GuildInfoShrine,

        GuildActionPersonTitle  = 364,
        GuildActionPersonTip,
        GuildActionPersonInfoTitle,

        GuildActionAppointTitle,
        GuildActionAppointTip,
        GuildActionAppointInfoTitle,

        GuildActionManagerTitle,
        GuildActionManagerTip,
        GuildActionManagerInfoTitle,

        GuildActionPersonnelTitle,
        GuildActionPersonnelTip,
        GuildActionPersonnelInfoTitle,

        GuildActionDiplomacyTitle,
        GuildActionDiplomacyTipNone,
        GuildActionDiplomacyTip,
        GuildActionDiplomacyInfoTitle,
        GuildActionDiplomacyStart,
        GuildActionDiplomacyAlliance,
        GuildActionDiplomacyPeace,
        GuildActionDiplomacyWar,
        GuildActionDiplomacyDependency,

        GuildActionDonateTitle,
        GuildActionDonateTip,
        GuildActionDonateInfoTitle,
        GuildActionDonateDiaCount,
        GuildActionDonateLackVIPPoint,

        GuildActionTextLordName,
        GuildActionTextAuthority,
        GuildActionTextJoinDate,
        GuildActionTextContribution,
        GuildActionTextGuildName,
        GuildActionTextGuildRanking,
        GuildActionTextShrine,
        GuildActionTextMember,
        GuildActionTextRequestMembert,
        GuildActionTextInactiveMember,

        GuildAppointInfoTitle,
        GuildAppointInput,
        GuildAppointManager,
        GuildAppointBuilding,
        GuildAppointDiplomacy,
        GuildAppointPersonnel,
        GuildAppointDismissBtn,
        GuildAppointBtn,

        GuildDiplomacyRequest,
        GuildDiplomacyMessage,
        GuildDiplomacyMsgSend,
        GuildDiplomacyNoInfo,

        GuildStatusNeutral,
        GuildStatusAlliance,
        GuildStatusPeace,
        GuildStatusWar,
        GuildStatusBankruptcy,
        GuildStatusArmistice,
        GuildStatusDependency,
        GuildStatusMaster,
        GuildStatusHold,
        GuildStatusMyGuild,

        GuildStateBlock,
        GuildStateWait,
        GuildStateRun,
        GuildStateBankruptcy,

        GuildDiplomacyAlliance,
        GuildDiplomacyPeace,
        GuildDiplomacyWar,
        GuildDiplomacyDependency,
        GuildDiplomacyMaster,

        GuildAskAlliance,
        GuildDemandPeace,
        GuildDeclarationWar,
        GuildDependency,
        GuildCancelPeaceTreaty,
        GuildRenounceAnAlliance,
        GuildArmistice,
        GuildRequestIndependence,

        GuildInviteCancel,
        GuildJoinApprove,
        GuildJoinRefuse,
        GuildJoinState,
        GuildInvite,
        GuildSetAppoint,
        GuildSetMasterDelegate,
        GuildForceLeave,
        GuildAllMessage,
        GuildInviteTitle,

        GuildTaxCount,
        GuildReceiveTax,

        /// <summary>
        /// GuildHistory at 451 and GuildResourceState at 453 anchor the guild building, shrine,
        /// block-list and donation keys that follow by counting.
        /// </summary>
        GuildHistory        = 451,
        GuildCreateHistory,

        GuildResourceState  = 453,

        GuildBuildingConstuct,
        GuildBuildingImmediate,
        GuildBuildingLack,
        GuildBuildingConstInfo,
        GuildBuildingActiveInfo,
        GuildBuildingActiveSet,
        GuildBuildingState,
        GuildBuildingConstucting,

        GuildShrineActivity,
        GuildShrineDeactivity,
        GuildShrineDesc,
        GuildShrineReset,
        GuildShrineCancel,
        GuildShrineActive,
        GuildShrineChangeCount,
        GuildShrineSetPeriod,
        GuildShrineDiscount,

        GuildBuildingContribute,
        GuildBuildingActivated,
        GuildBuildingLevelMark,
        GuildBuildingLackCondition,
        GuildBuildingLackContribution,
        GuildBuildingActivatedReset,

        GuildBuildCraneState,

        GuildBlockUserRegister,
        GuildBlockUserRegisterButton,

        GuildDonateCurResource,
        GuildDonateInput,
        GuildDonateResource,
        GuildDonateButton,
        GuildDonateLackButton,
        GuildDonateDailyLimit,
        GuildDonateDiaLimit,
        GuildDonateGetCon,

        // chatting
        ChatCommon,
        ChatKingdom,
        ChatGuild,
        ChatCountry,

        ChatNotice,
        
        ADRewardRecv,
        ADRewardWait,
        VIP_Title,

        // common popup
        Next,
        Before,
        Close,
        Go,
        Max,
        Agree,
        Progress,
        Invalid,
        Reward,
        Rewarded,
        Replay,
        Accept,
        Abandon,
        Again,
        Pause,
        Refuse,
        Buy,
        ListView,
        Exchange,
        Extend,
        Use,

        // etc
        CashMarkKR,
        CashMarkUS,
        ItemInfo,
        UsingBuff,
        ItemCurrentCount,
        Diamond,
        Bonus,
        ItemCount,
        VIPPoint,
        UseBuffTitle,
        UseBuffSub,

        /// <summary>
        /// UsingSubscription is pinned at 528; the Buy* keys after the blank lines continue by
        /// counting from UseSubscriptionMsg.
        /// </summary>
        UsingSubscription     = 528,
        UseSubscriptionTitle,
        UseSubscriptionMsg,



        BuyExtension,
        BuyUseDate,
        BuyPeriod,
        BuyOK,
        BuyCancel,
        BuyMax,
        BuyDiscountApply,
        BuyDiscountTitle,
        BuyInfo,
        BuyRequire,
        BuyExtenstionDate,


        // button
        Recruit         = 542,
        RecruitCancel,
        HeroArmUnit,
        AllSetArmUnit,
        ReleaseArmUnit,
        OKArmUnit,
        Deployment,
        DeploymentCancel,
        HeroExplore,
        SkillTrans,

        // resource info
        ResAmount       = 552,
        ResWarehouse,
        ResPerHour,
        ResPerHourMark,
        ResIncrease,

        // kingdom
        KingdomAddr     = 557,
        KingdomPoint,
        KingdomLord,
        KingdomLordName,
        KingdomTerrName,
        KingdomPrefer,
        KingdomWaitTime,
        KingdomGuild,
        KingdomRepute,
        KingdomState,
        KingdomResvilState,
        KingdomStateNormal,
        KingdomStateAbnormal,
        KingdomCrackNormal,
        KingdomCrackAbnormal,
        KingdomEmpty,

        //action
        KingdomActionConvoy,
        KingdomActionMoving,
        KingdomActionVisit,
        KingdomActionEmpty,
        KingdomActionBack,
        KingdomActionImmediate,
        KingdomActionImmediateEscape,
        KingdomActionActive,
        KingdomActionInactive,
        KingdomActionAction,
        KingdomActionIntercept,
        KingdomActionInfoCorps,
        KingdomActionInfoDetail,

        KingdomActionResource,
        KingdomActionHarvest,
        KingdomActionRecruit,

        KingdomCurrTerritory,
        KingdomPrimTerritory,
        KingdomPrimTerritoryCH,
        KingdomLandHero,
        KingdomLandManage,
        KingdomLandAbandon,

        // trade
        KingdomTradeSendWait,
        KingdomTradeNextWait,

        KingdomTradeProcHour,
        KingdomTradeProcDayHour,

        KingdomAddress,

        // quest
        QuestMain,
        QuestDaily,
        QuestCondNormal,
        QuestCondSocial,
        QuestCondCheck,
        QuestCondPremium,

        // research
        CompletedResearchItem,
        ResearchableItem,

        // message
        MsgSender,
        MsgReceiver,
        MsgGuild,
        MsgFamily,
        MsgTime,
        MsgTitle,
        MsgContents,
        MsgKeep,
        MsgDelete,
        MsgGift,
        MsgLog,
        MsgSelectAll,
        MsgRecvSelected,
        MsgDelSelected,
        MsgSend,
        MsgInquire,

        MsgHero,
        MsgDiplomacy,

        MsgTypeBattleWin,
        MsgTypeBattleDraw,
        MsgTypeBattleLose,
        MsgTypeResource,
        MsgTypeArmUnitTake,
        MsgTypeReputation,
        MsgTypeArmUnitLost,
        MsgTypeRelaxation,
        MsgTypeExplorerFail,
        MsgTypeTrade,
        MsgTypeConvoy,
        MsgTypeMoving,
        MsgTypeSettleSuccess,
        MsgTypeSettleFail,
        MsgTypeCrackDestroyed,
        MsgTypeScoutingFail,
        MsgTypeScoutingSuccess,
        MsgTypeDispatch,
        MsgTypeAllExplore,
        MsgTypeBattleGreatWin,
        MsgTypeBattleTacticalWin,
        MsgTypeBattleTacticalLose,
        MsgTypeBattleDisgracefulLose,

        MsgTypeShrineExploreResult,
        MsgTypeTerritoryReport,

        MsgTypeDailyReward,

        MsgTypeInfoPlunderResource,
        MsgTypeInfoBattleResult,
        MsgTypeInfoBooty,
        MsgTypeInfoResource,
        MsgTypeInfoTradeResource,
        MsgTypeInfoMovingResource,
        MsgTypeInfoGetResource,

        MsgTypeInfoArmUnit,
        MsgTypeInfoMovingArmUnit,
        MsgTypeInfoDispatchArmUnit,
        MsgTypeInfoGetArmUnit,
        MsgTypeInfoLostArmUnit,

        // option
        OptSound        = 664,
        OptSoundBGM,
        OptSoundEFM,
        OptVibrate,
        OptChatting,
        OptCommon,
        OptKingdom,
        OptGuild,
        OptCountry,
        OptFrame,
        OptFrameHigh,
        OptFrameMid,
        OptFrameLow,
        OptNotify,
        OptNotifyAlarm,
        OptNotifySound,
        OptNotifyVibrate,
        OptEffect,
        OptTouch,
        OptVoice,
        OptScene,
        OptAdMob,
        OptTerritoryName,
        OptID,
        OptPW,
        OptPWRE,
        OptGameID,
        OptKakaoID,
        OptNickName,
        OptEmail,
        OptCreateGameID,
        OptEditGameIDInfo,
        OptChangeGameID,
        OptGameLogout,
        OptGameLeave,
        OptGameLeaveOK,
        OptGameLeaveCancel,
        OptGameServer,
        OptChangeServer,
        OptChangeLanguage,
        OptPropChange,
        OptPropSave,
        OptFacebookID,
        OptFacebookLogin,
        OptFacebookLogout,
        OptFacebookInvite,
        OptThanks,
        OptShowThanks,
        OptShowProvision,

        // shrine
        ShrineTaxRate   = 713,
        ShrineTaxRateCurrent,
        ShrineTaxCollection,
        ShrineNotice,
        ShrineNoticeEdit,
        ShrinePromo,
        ShrinePromoEdit,
        ShrinePromoStart,
        ShrinePromoCancel,
        ShrinePromoExtend,

        // kingdom landinfo
        KingdomInfo     = 723,
        KingdomInfoName,
        KingdomInfoAddr,
        KingdomInfoEmpty,
        KingdomInfoGarrison,
        KingdomInfoSettleLand,
        KingdomInfoSettleUser,
        TerritoryAbandon,

        NewStart,

        /// <summary>
        /// Several family keys carry both a written value and a trailing "= n" remark; the remarks
        /// are plain text, and only the assignments set numbers.
        /// </summary>
        FamilyManager       = 732,
        FamilyContribution,
        FamilyRanking,
        FamilyRank,
        FamilyReceive,   // = 736

        FamilyReg           = 737,
        FamilyRegister,
        FamilyWait,
        FamilyDelete,

        FamilyMessage       = 741,       // = 741

        FamilyRegTip        = 742,
        FamilyRegTitle,
        FamilyRegRegister,
        FamilyRegApprove,
        FamilyRegRefuse,
        FamilyRegCancel,

        FamilyTitleVIP,
        FamilyTitleRanking,
        FamilyTitleLordName,
        FamilyTitleReputation,
        FamilyTitleAction,
        FamilyTitleContribution,

        FamilyTitleLastLogin,
        FamilyDummyProfileName,
        FamilyAlphaGo,

        // trade
        TradeLordName   = 757,
        LastTradeGoldCount,
        DailyTradingCount,

        TradeKingdomAddr,
        TradeGuildName,
        TradePrefer,
        TradeCollectInputCount,
        TradeCollectChoice,
        TradeCollectCount,
        TradeCollect,
        TradeUnable,

        TradeGold,
        TradeProtectGold,

        // kingdom
        MilitatyMovementAllKingdom  = 770,
        MilitatyMovementCurKingdom,
        MilitatyMovementActive,
        MilitatyMovementInactive,

        DispatchHeroCapture,
        DispatchReturnRequest,

        ChangeGreetingMessage,

        HeroNewSkillAllClose,
        HeroNewSkillNexCheck,

        ChattingBlock,
        ChattingBlockCancel,
        ChattingBlackList,
        ChattingInviteFamily,
        ChattingCancelFamily,
        ChattingGuildInfo,
        ChattingSendMessage,
        ChattingSendPrivate,
        ChattingInviteGuild,
        ChattingCancelGuild,
        ChattingBlockDate,
        ChattingBlockCancelinGroup,
        ChattingPrivateFrom,
        ChattingPrivateTo,
        ChattingPrivateNickNameInputTitle,

        KingdomGoodsCount   = 794,
        KingdomHeroCount,
        KingdomUnitCount,
        KingdomWallHitPoint,

        KingdomRename,
        KingdomShieldUse,
        KingdomShieldUsing,
        KingdomShieldRestrict,

        KingdomMapOpen,

        /// <summary>
        /// SortTitle (803) anchors the sort labels, and AllHeroExplore (815) the next block.
        /// </summary>
        SortTitle           = 803,
        SortSubTitle,
        SortTerritory,
        SortKingdomAddr,
        SortWorldAddr,
        SortTerrName,
        SortCreateDate,
        SortHero,           // = 810
        SortHeroRank,
        SortHeroLevel,
        SortHeroType,
        SortHeroAction,     // = 814

        AllHeroExplore  = 815,
        ChangeCommander,
        AllHeroExploreList,
        AllHeroExploreInfo,
        AllExploreHeroCnt,
        AllExploreHeroLevelAvg,
        AllExploreFoodTotal,
        AllExploreTime,
        AllExploreBigCrack,
        AllExploreAttackTotal,
        AllExploreDefenceTotal,
        AllExploreConveyTotal,  // = 826

        HeroSkillTransSelectHero    = 827,
        HeroSkillTransSuccessProb,
        HeroSkillTransPerfect,
        HeroSkillTransSuccess,
        HeroSkillTransFail,

        /// <summary>
        /// CastleArmyUnit (832) anchors the castle resource and military keys. The CastleMil* order
        /// (Infantry, Cavalry, Wizardry, Archery) differs from ArmSectionType, where Archery is 2
        /// and Wizardry 3.
        /// </summary>
        CastleArmyUnit              = 832,
        CastleResTitle,
        CastleResGold,
        CastleResIron,
        CastleResTrade,
        CastleResFood,
        CastleResWood,
        CastleResEtc,
        CastleMilTitle,
        CastleMilInfantry,
        CastleMilCavalry,
        CastleMilWizardry,
        CastleMilArchery,
        CastleMilSiegeUnit,
        CastleMilSpecialForces,
        CastleMilTransport,
        CastleMilEtc,

        /// <summary>
        /// LordAffairsInfo at 849 plus nine counted keys reaches 858, so ResearchHide can be pinned
        /// at 859 directly after.
        /// </summary>
        LordAffairsInfo     = 849,
        LordGoldPerHour,
        LordFoodPerHour,
        LordWoodPerHour,
        LordIronPerHour,
        LordTradeGoodsPerDay,
        LordReduceBuildTime,
        LordReduceResearchTime,
        LordReduceArmDrillTime,
        LordReduceTradeTime,

        ResearchHide        = 859,
        ResearchShowActive,
        ResearchShowInactive,

        // guild block
        GuildBlockRegDate   = 862,
        GuildBlockRegisterer,
        GuildBlockDelete,

        // construction
        CancelConstruction  = 865,

        // arm unit
        CancelArmUnitDrill,
        
        // tech
        CancelTechResearch  = 867,
        DownTechLevel,
        Effect,
        ReducePeriod,

        /// <summary>
        /// HeroCollectReward (871), BattleLogSpeed (876), ArmUnitDetail (879) and ShowLordInfo
        /// (884) each re-anchor a small block of five, three, five and two keys, ending just before
        /// MilitaryBatchHero at 886.
        /// </summary>
        HeroCollectReward   = 871,
        HeroCollectRewardInfo,
        HeroRewardDia,
        HeroRewardReputation,
        HeroRewardOpenInfo,

        // battle log
        BattleLogSpeed      = 876,
        BattleLogStart,
        BattleLogRestart,

        ArmUnitDetail       = 879,
        ArmUnitWeapon,
        ArmUnitAtkType,
        ArmUnitHeavyDef,
        ArmUnitMagicDef,

        ShowLordInfo        = 884,
        CloseLordInfo,

        /// <summary>
        /// MilitarySpecialForce and MilitarySpecialForces are two separate keys with adjacent
        /// values, 893 and 894.
        /// </summary>
        MilitaryBatchHero   = 886,
        MilitarySummaryUnit,
        MilitaryInfantry,
        MilitaryCavalry,
        MilitaryArchery,
        MilitaryWizardry,
        MilitarySiegeUnit,
        MilitarySpecialForce,
        MilitarySpecialForces,
        MilitaryTransport,

        // hero attr trans
        HeroAttrTransmission        = 896,
        HeroAttrTransHeroInfo,
        HeroAttrTransHeroSelect,
        HeroAttrTransUnable,
        HeroAttrTransProcess,

        AllTrade,

        GameMenuTitle               = 902,
        GameMenuReset,
        GameMenuSave,

        ArmPresetSave               = 905,
        ArmPresetList,
        ArmPresetDelete,
        ArmPresetSelect,
        Free,

        // event
        KakaoInviteUser,
        RewardHeroGrade,
        RewardHeroMoreGrade,

        FacebookShare,

        MessageForward,
        MessageFwUser,
        MessageFwGuild,


        EventDetail,
        EventGo,
        EventNextEarthquake,    
        EventNextDiaDouble,

        EventRunning,
        EventStart,
        EventEnd,
        EventFinish,

        EventWeek,

        /// <summary>
        /// FBShareDefault (926) anchors the share keys; the format keys after FBShareButton count
        /// on until CrackInfo is re-pinned at 945.
        /// </summary>
        FBShareDefault              = 926,
        FBShareHireHero,
        FBShareCollectHero,
        FBShareCreateGuild,
        FBShareVIPLevel,
        FBShareChapterClear,
        FBShareGetHeroine,
        FBShareButton,

        TitleAndValueFormat,
        TitleAndValueFormatWithLightYellow,
        HeroStatAppendFormat,
        ChatMessageFormat,
        ChatMessageKingdomFormat,
        ChatMessageGuildFormat,
        ChatPrivateMessageFormat,
        ChatPrivateMessageKingdomFormat,
        ChatPrivateMessageGuildFormat,
        ChatMessagePreviewFormat,
        ChatPrivateMessagePreviewFormat,

        CrackInfo                   = 945,
        CrackWaitTime,
        CrackExitBtn,

        CrackLogTitle,
        CrackLogContents,

        MoveEast,
        MoveWest,

        Commander,

        KingdomActionUnitDetail,
        VNComment,
        HeroCommentWrite,
        HeroCommentTip,
        HeroCommentEdit,
        HeroCommentDelete,
        HeroCommentLike,
        HeroCommentReport,
        HeroCommentUserInfo,

        Select,
        Deselect,

        Unable,

        ItemInventroy,
        ViewItemStorage,
        NoEquipedItem,
        EquipState,

        ItemEffect,
        ItemNoAttr,
        ItemAttrLight,
        ItemAttrFire,
        ItemAttrWater,
        ItemAttrEarth,
        ItemAttrWind,

        ItemEquip,
        ItemUnequip,
        ItemStorage,
        ItemSendHero,
        ItemUse,
        ItemDrop,
        ItemEnchant,
        ItemDecompose,

        ItemSelectDrop,
        ItemSelectDecompose,
        ItemSelectSendHero,

        ItemStorageExtend,
        ItemMngDrop,
        ItemMngDecompose,
        ItemMngSelectHero,
        ItemStorageStatus,

        ItemSort,
        EquipedItem,
        SendItemList,
        SortItemDate,
        SortItemType,
        HeroItem,

        ItemEnchantResource,
        ItemEnchantNormal,
        ItemEnchantSpecial,
        ItemEnchantRate,

        HeroCardProfileBtn,
        HeroCardInventoryBtn,

        HeroItemProfileNewMark,

        /// <summary>
        /// These thirteen keys repeat VIPBuffEffectType names in the same order, without
        /// HideChattingAd; their numbers come from counting, and the trailing remarks are not
        /// assignments.
        /// </summary>
        PlusHeroExpPoint,               // = 1005,
        PlusTempleHeroProbability,
        PlusTempleHeroCount,
        IncreasingResCountPerHour,
        PlusTradeGoodsPrice,
        IncreasingTradeGoodsPrice,
        PlusConstructionLineCount,
        PlusTechResearchLineCount,
        PlusArmUnitDrillLineCount,
        PlusDailyQuestCount,
        IncreasingHeroDril,
        PlusFamilyRequestCount,
        PlusItemEnchantProbability,       // = 1017,

        /// <summary>
        /// CoffeeADNextNotice is pinned at 1018, one above the value remarked for
        /// PlusItemEnchantProbability.
        /// </summary>
        CoffeeADNextNotice          = 1018,
        CoffeeADDetail,
        CoffeeADStart,

        KingdomTerrNameShort,
        KingdomAddrShort,

        HeroStateLord,
        HeroStateStandBy,
        HeroStateMove,
        HeroStateAttack,
        HeroStateConvey,
        HeroStateDispatch,
        HeroStateLostBase,
        HeroStateCapture,
        HeroStateExploration,
        HeroStateScouting,
        HeroStateSettlement,
        HeroStateShrineExploreReady,
        HeroStateShrineExplore,
        HeroStateTraining,

        /// <summary>
        /// HeroAllTerritory (1037), SendResourceMax (1039), ExploreMembers (1051) and
        /// ShrineExpRewardEssence (1060) re-anchor the hero, exploration and shrine keys.
        /// </summary>
        HeroAllTerritory            = 1037,
        HeroOrderWithTerrOrder,

        SendResourceMax             = 1039,

        PartyMembers,
        ExploreLeader,
        SelectLeader,
        ChangeLeader,

        SelectExplore,
        UnableExplore,
        CancelExplore,
        CancelSelection,
        PreapareingToExplore,
        Exploring,
        ExploreResult,
        ExploreMembers              = 1051,
        ExploreDiscoverableReward,
        RemoveSelectMember,
        SendExploreInvitation,
        InviteSelectedFamily,
        InviteAllFamily,
        SelectHero,
        SelectedHero,
        SendHero,                   // = 1059

        ShrineExpRewardEssence      = 1060,
        ShrineExpRewardItem,
        CallHellArmUnitAllShrine,

        AddrWorld                   = 1063,
        AddrKingdom,
        AddrTerritory,
        UnableGo,
        DiaDouble,
        DiaDoubleDesc,
        DiaDoubleDescWithBonus,     // = 1069

        /// <summary>
        /// MilitaryInfo (1070) and ArmUnitType (1073) bracket a three-key stretch whose middle key
        /// is counted.
        /// </summary>
        MilitaryInfo                = 1070,
        MilitaryCorps,

        QuestRewardNameFormat,          // = 1072,

        ArmUnitType                 = 1073,
        HeroName,
        HeroState,
        HeroHeal,
        PreferredPosition,
        HeroRetainedFormation,

        /// <summary>
        /// The ten formation keys, 1079 to 1088, follow HeroFormation's order from NoFormation (0)
        /// to Delivery (9), so each key is 1079 plus the HeroFormation value; Delivery gives 1079 +
        /// 9 = 1088. HeroFormation.Siege (11) has no key in this run.
        /// </summary>
        FormationNoFormation        = 1079,
        FormationWedge,
        FormationLure,
        FormationCross,
        FormationWing,
        FormationMallet,
        FormationSniper,
        FormationQuick,
        FormationGuard,
        FormationDelivery,

        /// <summary>
        /// The four position keys, 1089 to 1092, follow HeroLikePosition's order, so each equals
        /// 1089 plus that value; Back (3) gives 1092.
        /// </summary>
        PositionSpearhead           = 1089,
        PositionFront,
        PositionMiddle,
        PositionBack,

        /// <summary>
        /// The four compass keys, 1093 to 1096, follow RegionType's order, so each equals 1093 plus
        /// that value; SouthEast (3) gives 1096, and HeroLead's anchor at 1097 comes next.
        /// </summary>
        NorthWest                   = 1093,
        NorthEast,
        SouthWest,
        SouthEast,

        HeroLead                    = 1097,
        HeroPolitics,

        HeroLordDomesticBuff,
        HeroCommanderBuff,
        HeroOwnPassive,
        HeroCollaboPassive,
        HeroOwnActive,
        HeroBuildingDomestic,

        /// <summary>
        /// CreateCorps (1105) and CorpsName (1116) anchor the corps keys; the eleven keys from
        /// CreateCorps to NotBelongCorps fill 1105 to 1115.
        /// </summary>
        CreateCorps                 = 1105,
        EditCorps,
        SetCorps,
        ChangeCorpsCommander,
        SelectCorpsFlag,
        ChangeCorpsFlag,
        SelectCorpsHero,

        SelectFormation,
        DescFormation,
        RandomSelect,
        NotBelongCorps,

        CorpsName                   = 1116,
        CorpsHeroAssign,
        CorpsHeroDismiss,

        HeroPenNameFormat           = 1119,

        SetHero,
        ChangeHero,
        ChangeLord,
        ChangeHead,
        ReleaseAll,
        DeployedHero,
        DeployEffect,
        PatrolBuilding,

        ReportVilResource,
        DailyVilResource,

        ArmUnitCount,
        BuildingName,
        VisitBuilding,
        DeployBuilding,

        /// <summary>
        /// VNYear and VNMonth sit at 1134 and 1135; ActionLord follows at 1136 as its own anchor.
        /// </summary>
        VNYear                  = 1134,
        VNMonth,

        ActionLord              = 1136,
        ActionLordBtn,
        SelectActionLord,

        CorpsHero               = 1139,

        FormationAtkSiege,
        FormationDefSiege,
        FormationDestroy,
        FormationAtk,
        FormationDef,
        ChangePatrolHero,

        /// <summary>
        /// ScheduledReport (1146) starts the report and update-time keys; the groups after it down
        /// to the end are numbered only by counting.
        /// </summary>
        ScheduledReport         = 1146,
        ReportUpdateTime,

        PatrolReport,
        BuildingReport,
        ReportSubInfo,

        TradeUpdateTime,
        TempleUpdateTime,
        TrainingUpdateTime,
        ShieldExpireTime,
        ConstructUpdateTime,
        ArmUnitUpdateTime,
        TechUpdateTime,
        TempleGoTitle,
        TempleGoBtn,

        ReadyPatrol,        
        ReadyDeploy,
        PreparePatrol,
        NormalRes,
        SpecialRes,

        SellHero,

        LandTerritory,
        LandShrine,
        LandResVillage,
        LandAbandonTerr,

        CorpsAvgLevel,
        CorpsHeroCount,
        ReuseItem,

        GuildShrineCount,
        GuildShrineCountOver,

        ActiveCorps,
        TradeQuickSale,

        ExtintTime,
        RunOutLord,

        AbandonTerritoryState,

        AttackLimitCount,

        HeroCollectComplete,
        HeroCollectIncomplete,
        HeroCollectPoint,
        HeroCollectState,
        HeroCollectFinish,
        RemoveCorps,

        ReportReadyHero,
        ReportDeploy,
        ReportPatrol,
        ReportAttack,
        ReportTraining,
        ReportSTraining,

        DoBuild,
        DoingBuild,
        UnableBuild,

        TrainingExpTrans,
        TrainingSkillTrans,
        TrainingCardUp,
        TrainingCenter,
        LevelFormat,
        TransExpPoint,

        FeedReportBuilding,
        FeedReportPatrol,
        FeedReportGift,

        FeedReportCntFormat,
        FeedReportCntFormat2,

        ChangeQuest,

        GuildTogetherness,
        GuildQuestMember,
        GuildQuestTrade,
        GuildQuestArmUnit,
        GuildQuestDailyQuest,
        GuildQuestCrack,
        GuildQuestBigCrack,
        GuildQuestShrine,
        GuildQuestVillage,
        GuildQuestNoTarget,
        GuildQuestScout,
        GuildQuestAlliance,
        GuildQuestPeace,
        GuildQuestWar,
        GuildQuestArmistice,
        GuildQuestDiamond,
        GuildQuestGold,
        GuildQuestWater,
        GuildQuestFire,
        GuildQuestLight,
        GuildQuestWind,
        GuildQuestEarth,

        GuildQuestMemeberContribution,
        GuildQuestMemeberContribution2,

        GuildMemberContribution,
        /// <summary>
        /// SpecialTraining and CancelSpecialTraining take the two values after TrainingRefresh; a
        /// key added after them extends the enum without moving any earlier value.
        /// </summary>
        TrainingRefresh,        // = 1233,
        SpecialTraining,
        CancelSpecialTraining,
    }
}
