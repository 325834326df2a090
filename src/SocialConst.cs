/// <summary>
/// Defines the game-side identifiers for leaderboards, achievements, player messages and diamond
/// events, plus one threshold enum per achievement group whose values are the counts each tier
/// requires. GetAchievementCount links an AchievementType tier to its threshold purely by member
/// name, so each tier must share its name with a member of a threshold enum.
/// GetMultiAchievementType and GetHeroAchievementType go the other way, turning a count into the
/// highest tier it reaches. GPGConst then maps the chosen AchievementType to an ID string.
/// </summary>
public class SocialConst {

    /// <summary>
    /// None is -1, so Ranking starts at 0.
    /// </summary>
    public enum LeaderBoardType {
        None = -1,

        Ranking,
    }
    /// <summary>
    /// Implicit numbering gives each group six consecutive values: a None marker, four tiers and a
    /// Max marker. Multi runs 0 to 5, Hero 6 to 11, and so on up to Max at 60. Inserting a member
    /// shifts every later value.
    /// </summary>
    public enum AchievementType {
        None = -1,

        MultiNone = 0,
        Multi3,
        Multi5,
        Multi6,
        Multi7,
        /// <summary>
        /// Markers such as MultiMax have no ID in GPGConst and no threshold, so GetAchievementCount
        /// returns 0 for them.
        /// </summary>
        MultiMax,

        HeroNone,
        Hero10,
        Hero30,
        Hero50,
        Hero70,
        HeroMax,

        CityNone,
        City01,
        City02,
        City04,
        City10,
        CityMax,

        ShrineNone,
        Shrine1,
        Shrine2,
        Shrine3,
        Shrine5,
        ShrineMax,

        ScoreNone,
        Score1,
        Score2,
        Score3,
        Score4,
        ScoreMax,

        InfantryNone,
        Infantry1,
        Infantry2,
        Infantry3,
        Infantry4,
        InfantryMax,

        ArcheryNone,
        Archery1,
        Archery2,
        Archery3,
        Archery4,
        ArcheryMax,

        CavalryNone,
        Cavalry1,
        Cavalry2,
        Cavalry3,
        Cavalry4,
        CavalryMax,

        WizardryNone,
        Wizardry1,
        Wizardry2,
        Wizardry3,
        Wizardry4,
        WizardryMax,

        SiegeUnitNone,
        SiegeUnit1,
        SiegeUnit2,
        SiegeUnit3,
        SiegeUnit4,
        SiegeUnitMax,


        /// <summary>
        /// One past SiegeUnitMax, so Max is 60.
        /// </summary>
        Max,
    }

    // プレイヤーメッセージ
    public enum MessageType {
        None = -1,

        /// <summary>
        /// FRIEND_INVITE is 0 and FRIEND_INVITE2 is 1, following None at -1.
        /// </summary>
        FRIEND_INVITE,
        FRIEND_INVITE2,

    }

    public enum EventType {
        None = -1,

        /// <summary>
        /// Values run 0 to 10 in the same order as the EVENT_ constants in GPGConst.
        /// </summary>
        BuyDia = 0,         // ダイヤ購入
        GetDiaQuest,        // ダイヤ獲得 - クエストの報酬
        GetDiaMessage,      // ダイヤ獲得 - メッセージからの報酬
        GetDiaCreak,        // ダイヤ獲得 - 英傑ガチャでのプレミアムクリスタル獲得

        UseDiaHeroUpdate,   // ダイヤ消費 - ユニット強化
        UseDiaBuild,        // ダイヤ消費 - 施設建築
        UseDiaResearch,     // ダイヤ消費 - 技能開発
        UseDiaDrill,        // ダイヤ消費 - ユニット演練
        UseDiaHeroReturn,   // ダイヤ消費 - 隠遁解除
        UseDiaMerchant,     // ダイヤ消費 - うつせみからの購入
        UseDiaShop,         // ダイヤ消費 - しゅーでぃんからの購入
    }

    /// <summary>
    /// The values here are the counts themselves. Member names must match the AchievementType tiers
    /// for GetAchievementCount to find them.
    /// </summary>
    public enum AchievementMulti {
        None = 0,
        Multi3 = 3,
        Multi5 = 5,
        Multi6 = 6,
        Multi7 = 7,
    }
    public enum AchievementHero {
        None = 0,
        Hero10 = 10,
        Hero30 = 30,
        Hero50 = 50,
        Hero70 = 70,
    }
    /// <summary>
    /// City and Shrine thresholds are not evenly spaced.
    /// </summary>
    public enum AchievementCity {
        None = 0,
        City01 = 1,
        City02 = 2,
        City04 = 4,
        City10 = 10,
    }
    public enum AchievementShrine {
        None = 0,
        Shrine1 = 1,
        Shrine2 = 2,
        Shrine3 = 3,
        Shrine5 = 5,
    }
    /// <summary>
    /// The largest value, 10000000, fits within int.
    /// </summary>
    public enum AchievementScore {
        None = 0,
        Score1 = 1000,
        Score2 = 10000,
        Score3 = 100000,
        Score4 = 10000000,
    }
    /// <summary>
    /// Infantry and the four unit enums below it share the same thresholds of 100 to 1000000.
    /// </summary>
    public enum AchievementInfantry {
        None = 0,
        Infantry1 = 100,
        Infantry2 = 1000,
        Infantry3 = 10000,
        Infantry4 = 1000000,
    }

    public enum AchievementArchery {
        None = 0,
        Archery1 = 100, 
        Archery2 = 1000, 
        Archery3 = 10000, 
        Archery4 = 1000000, 
    }
    public enum AchievementCavalry {
        None = 0,
        Cavalry1 = 100, 
        Cavalry2 = 1000, 
        Cavalry3 = 10000, 
        Cavalry4 = 1000000, 
    }
    public enum AchievementWizardry {
        None = 0,
        Wizardry1 = 100, 
        Wizardry2 = 1000, 
        Wizardry3 = 10000,
        Wizardry4 = 1000000,
    }
    public enum AchievementSiegeUnit {
        None = 0,
        SiegeUnit1 = 100, 
        SiegeUnit2 = 1000, 
        SiegeUnit3 = 10000,
        SiegeUnit4 = 1000000,
    }


    #region method

    /// <summary>
    /// Turns the tier into its name and checks each threshold enum in turn. Enum.IsDefined with a
    /// string compares names exactly, and the first enum that defines the name is parsed and cast
    /// to int. For Hero30, "Hero30" is absent from AchievementMulti but present in AchievementHero,
    /// so the result is 30. Markers like MultiNone and Max match no enum and give 0; None matches
    /// AchievementMulti.None, which is also 0.
    /// </summary>
    public static int GetAchievementCount(AchievementType type) {
        string key = type.ToString();
        if(System.Enum.IsDefined(typeof(AchievementMulti), key)) return (int)System.Enum.Parse(typeof(AchievementMulti), key);
        if(System.Enum.IsDefined(typeof(AchievementHero), key)) return (int)System.Enum.Parse(typeof(AchievementHero), key);
        if(System.Enum.IsDefined(typeof(AchievementCity), key)) return (int)System.Enum.Parse(typeof(AchievementCity), key);
        if(System.Enum.IsDefined(typeof(AchievementShrine), key)) return (int)System.Enum.Parse(typeof(AchievementShrine), key);
        if(System.Enum.IsDefined(typeof(AchievementScore), key)) return (int)System.Enum.Parse(typeof(AchievementScore), key);
        if(System.Enum.IsDefined(typeof(AchievementInfantry), key)) return (int)System.Enum.Parse(typeof(AchievementInfantry), key);
        if(System.Enum.IsDefined(typeof(AchievementArchery), key)) return (int)System.Enum.Parse(typeof(AchievementArchery), key);
        if(System.Enum.IsDefined(typeof(AchievementCavalry), key)) return (int)System.Enum.Parse(typeof(AchievementCavalry), key);
        if(System.Enum.IsDefined(typeof(AchievementWizardry), key)) return (int)System.Enum.Parse(typeof(AchievementWizardry), key);
        if(System.Enum.IsDefined(typeof(AchievementSiegeUnit), key)) return (int)System.Enum.Parse(typeof(AchievementSiegeUnit), key);

        return 0;
    }

    /// <summary>
    /// Tests the highest tier first, so the first true branch is the best tier reached. A count of
    /// 6 fails the Multi7 test and passes Multi6, and a count of 4 gives Multi3. Checking in
    /// ascending order would return Multi3 for every count from 3 up.
    /// </summary>
    public static AchievementType GetMultiAchievementType(int count) {
        if(count >= (int)AchievementMulti.Multi7) return AchievementType.Multi7;
        else if(count >= (int)AchievementMulti.Multi6) return AchievementType.Multi6;
        else if(count >= (int)AchievementMulti.Multi5) return AchievementType.Multi5;
        else if(count >= (int)AchievementMulti.Multi3) return AchievementType.Multi3;

        // Counts below 3, including zero and negatives, give MultiNone (0), for which GPGConst
        // returns an empty ID.
        return AchievementType.MultiNone;
    }
    /// <summary>
    /// Same descending scan over the Hero thresholds: 45 gives Hero30, 70 or more gives Hero70, and
    /// 9 gives HeroNone.
    /// </summary>
    public static AchievementType GetHeroAchievementType(int count) {
        if(count >= (int)AchievementHero.Hero70) return AchievementType.Hero70;
        else if(count >= (int)AchievementHero.Hero50) return AchievementType.Hero50;
        else if(count >= (int)AchievementHero.Hero30) return AchievementType.Hero30;
        else if(count >= (int)AchievementHero.Hero10) return AchievementType.Hero10;

        return AchievementType.HeroNone;
    }

    #endregion
}
