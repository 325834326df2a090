/*
 * Translates the game's own achievement and leaderboard enums from SocialConst into GPGS ID
 * strings and back, and holds those ID strings as constants alongside event IDs.
 * GetLeaderBoardType and the string-returning GetAchievementType go from enum to ID. The
 * GetAchievementType overload that takes a string goes from an ID back to the enum. The two
 * achievement switches must therefore list the same pairs. Unmapped input yields string.Empty in
 * one direction and AchievementType.None in the other, rather than an exception.
 */
using System.Collections.Generic;

namespace GoogleGPGS {
    /// <summary>
    /// All members are static, so the class works as a lookup table reached through its type name.
    /// </summary>
    public class GPGConst {
        #region GPGS LeaderBoardId

        /// <summary>
        /// The one leaderboard ID; GetLeaderBoardType returns it for LeaderBoardType.Ranking.
        /// </summary>
        public const string LEADERBOARD_RANKING = "YOUR_LEADERBOARD_RANKING_ID";

        #endregion


        #region GPGS AchievementId

        // 3名以上で戦闘
        public const string ACHIEVEMENT_MULTI3 = "YOUR_ACHIEVEMENT_MULTI3_ID";
        // 5名以上で戦闘
        public const string ACHIEVEMENT_MULTI5 = "YOUR_ACHIEVEMENT_MULTI5_ID";
        // 6名以上で戦闘
        public const string ACHIEVEMENT_MULTI6 = "YOUR_ACHIEVEMENT_MULTI6_ID";
        // 7名で戦闘
        public const string ACHIEVEMENT_MULTI7 = "YOUR_ACHIEVEMENT_MULTI7_ID";

        // ヒーロー10人
        public const string ACHIEVEMENT_HERO10 = "YOUR_ACHIEVEMENT_HERO10_ID";
        // ヒーロー30人
        public const string ACHIEVEMENT_HERO30 = "YOUR_ACHIEVEMENT_HERO30_ID";
        // ヒーロー50人
        public const string ACHIEVEMENT_HERO50 = "YOUR_ACHIEVEMENT_HERO50_ID";
        // ヒーロー70人
        public const string ACHIEVEMENT_HERO70 = "YOUR_ACHIEVEMENT_HERO70_ID";

        // 城1
        public const string ACHIEVEMENT_CITY01 = "YOUR_ACHIEVEMENT_CITY01_ID";
        // 城2
        public const string ACHIEVEMENT_CITY02 = "YOUR_ACHIEVEMENT_CITY02_ID";
        // 城4
        public const string ACHIEVEMENT_CITY04 = "YOUR_ACHIEVEMENT_CITY04_ID";
        // 城10
        public const string ACHIEVEMENT_CITY10 = "YOUR_ACHIEVEMENT_CITY10_ID";

        // 天象1
        public const string ACHIEVEMENT_SHRINE1 = "YOUR_ACHIEVEMENT_SHRINE1_ID";
        // 天象2
        public const string ACHIEVEMENT_SHRINE2 = "YOUR_ACHIEVEMENT_SHRINE2_ID";
        // 天象3
        public const string ACHIEVEMENT_SHRINE3 = "YOUR_ACHIEVEMENT_SHRINE3_ID";
        // 天象5
        public const string ACHIEVEMENT_SHRINE5 = "YOUR_ACHIEVEMENT_SHRINE5_ID";

        // スコア1
        public const string ACHIEVEMENT_SCORE1 = "YOUR_ACHIEVEMENT_SCORE1_ID";
        // スコア2
        public const string ACHIEVEMENT_SCORE2 = "YOUR_ACHIEVEMENT_SCORE2_ID";
        // スコア3
        public const string ACHIEVEMENT_SCORE3 = "YOUR_ACHIEVEMENT_SCORE3_ID";
        // スコア4
        public const string ACHIEVEMENT_SCORE4 = "YOUR_ACHIEVEMENT_SCORE4_ID";

        // 歩兵1
        public const string ACHIEVEMENT_ARMUNIT_INFANTRY1 = "YOUR_ACHIEVEMENT_INFANTRY1_ID";
        // 歩兵2
        public const string ACHIEVEMENT_ARMUNIT_INFANTRY2 = "YOUR_ACHIEVEMENT_INFANTRY2_ID";
        // 歩兵3
        public const string ACHIEVEMENT_ARMUNIT_INFANTRY3 = "YOUR_ACHIEVEMENT_INFANTRY3_ID";
        // 歩兵4
        public const string ACHIEVEMENT_ARMUNIT_INFANTRY4 = "YOUR_ACHIEVEMENT_INFANTRY4_ID";

        // 弓兵1
        public const string ACHIEVEMENT_ARMUNIT_ARCHERY1 = "YOUR_ACHIEVEMENT_ARCHERY1_ID";
        // 弓兵2
        public const string ACHIEVEMENT_ARMUNIT_ARCHERY2 = "YOUR_ACHIEVEMENT_ARCHERY2_ID";
        // 弓兵3
        public const string ACHIEVEMENT_ARMUNIT_ARCHERY3 = "YOUR_ACHIEVEMENT_ARCHERY3_ID";
        // 弓兵4
        public const string ACHIEVEMENT_ARMUNIT_ARCHERY4 = "YOUR_ACHIEVEMENT_ARCHERY4_ID";

        // 騎兵1
        public const string ACHIEVEMENT_ARMUNIT_CAVALRY1 = "YOUR_ACHIEVEMENT_CAVALRY1_ID";
        // 騎兵2
        public const string ACHIEVEMENT_ARMUNIT_CAVALRY2 = "YOUR_ACHIEVEMENT_CAVALRY2_ID";
        // 騎兵3
        public const string ACHIEVEMENT_ARMUNIT_CAVALRY3 = "YOUR_ACHIEVEMENT_CAVALRY3_ID";
        // 騎兵4
        public const string ACHIEVEMENT_ARMUNIT_CAVALRY4 = "YOUR_ACHIEVEMENT_CAVALRY4_ID";

        // 妖術師1
        public const string ACHIEVEMENT_ARMUNIT_WIZARDRY1 = "YOUR_ACHIEVEMENT_WIZARDRY1_ID";
        // 妖術師2
        public const string ACHIEVEMENT_ARMUNIT_WIZARDRY2 = "YOUR_ACHIEVEMENT_WIZARDRY2_ID";
        // 妖術師3
        public const string ACHIEVEMENT_ARMUNIT_WIZARDRY3 = "YOUR_ACHIEVEMENT_WIZARDRY3_ID";
        // 妖術師4
        public const string ACHIEVEMENT_ARMUNIT_WIZARDRY4 = "YOUR_ACHIEVEMENT_WIZARDRY4_ID";

        // 攻城兵1
        public const string ACHIEVEMENT_ARMUNIT_SIEGEUNIT1 = "YOUR_ACHIEVEMENT_SIEGEUNIT1_ID";
        // 攻城兵2
        public const string ACHIEVEMENT_ARMUNIT_SIEGEUNIT2 = "YOUR_ACHIEVEMENT_SIEGEUNIT2_ID";
        // 攻城兵3
        public const string ACHIEVEMENT_ARMUNIT_SIEGEUNIT3 = "YOUR_ACHIEVEMENT_SIEGEUNIT3_ID";
        // 攻城兵4
        public const string ACHIEVEMENT_ARMUNIT_SIEGEUNIT4 = "YOUR_ACHIEVEMENT_SIEGEUNIT4_ID";

        #endregion


        #region GPGS EventId

        // ダイヤ購入
        public const string EVENT_BUYDIA = "YOUR_EVENT_BUYDIA_ID";
        // ダイヤ獲得 - クエストの報酬
        public const string EVENT_GETDIAQUEST = "YOUR_EVENT_GETDIAQUEST_ID";
        // ダイヤ獲得 - メッセージからの報酬
        public const string EVENT_GETDIAMESSAGE = "YOUR_EVENT_GETDIAMESSAGE_ID";
        // ダイヤ獲得 - 英傑ガチャでのプレミアムクリスタル獲得
        public const string EVENT_GETDIACREAK = "YOUR_EVENT_GETDIACREAK_ID";
        // ダイヤ消費 - ユニット強化
        public const string EVENT_USEDIAHEROUPDATE = "YOUR_EVENT_USEDIAHEROUPDATE_ID";
        // ダイヤ消費 - 施設建築
        public const string EVENT_USEDIABUILD = "YOUR_EVENT_USEDIABUILD_ID";
        // ダイヤ消費 - 技能開発
        public const string EVENT_USEDIARESEARCH = "YOUR_EVENT_USEDIARESEARCH_ID";
        // ダイヤ消費 - ユニット演練
        public const string EVENT_USEDIADRILL = "YOUR_EVENT_USEDIADRILL_ID";
        // ダイヤ消費 - 隠遁解除
        public const string EVENT_USEDIAHERORETURN = "YOUR_EVENT_USEDIAHERORETURN_ID";
        // ダイヤ消費 - うつせみからの購入
        public const string EVENT_USEDIAMERCHANT = "YOUR_EVENT_USEDIAMERCHANT_ID";
        // ダイヤ消費 - しゅーでぃんからの購入
        public const string EVENT_USEDIASHOP = "YOUR_EVENT_USEDIASHOP_ID";

        #endregion
        private static Dictionary<string, int> m_channelCharCodeSum;


        #region method

        /// <summary>
        /// Only Ranking has a case. LeaderBoardType.None, or any other value, falls out of the
        /// switch and gets string.Empty, so an empty result means no leaderboard is mapped.
        /// </summary>
        public static string GetLeaderBoardType(SocialConst.LeaderBoardType type) {
            switch (type) {
                case SocialConst.LeaderBoardType.Ranking:
                    return GPGConst.LEADERBOARD_RANKING;
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps each of the 40 tier members of AchievementType (ten groups of four) to its ID
        /// constant. The group markers such as MultiNone and MultiMax, plus None and Max, have no
        /// case and fall through to string.Empty. Adding a tier means adding a constant, a case
        /// here and the reverse case in the string overload below.
        /// </summary>
        public static string GetAchievementType(SocialConst.AchievementType type) {
            switch (type) {
                // Multi tiers; e.g. Multi5 gives ACHIEVEMENT_MULTI5, whose threshold of 5 lives in
                // SocialConst.AchievementMulti.
                case SocialConst.AchievementType.Multi3: return GPGConst.ACHIEVEMENT_MULTI3;
                case SocialConst.AchievementType.Multi5: return GPGConst.ACHIEVEMENT_MULTI5;
                case SocialConst.AchievementType.Multi6: return GPGConst.ACHIEVEMENT_MULTI6;
                case SocialConst.AchievementType.Multi7: return GPGConst.ACHIEVEMENT_MULTI7;

                // Hero tiers, whose counts of 10 to 70 come from SocialConst.AchievementHero.
                case SocialConst.AchievementType.Hero10: return GPGConst.ACHIEVEMENT_HERO10;
                case SocialConst.AchievementType.Hero30: return GPGConst.ACHIEVEMENT_HERO30;
                case SocialConst.AchievementType.Hero50: return GPGConst.ACHIEVEMENT_HERO50;
                case SocialConst.AchievementType.Hero70: return GPGConst.ACHIEVEMENT_HERO70;

                // City tiers; the number in each name is its threshold in
                // SocialConst.AchievementCity, so City04 means 4.
                case SocialConst.AchievementType.City01: return GPGConst.ACHIEVEMENT_CITY01;
                case SocialConst.AchievementType.City02: return GPGConst.ACHIEVEMENT_CITY02;
                case SocialConst.AchievementType.City04: return GPGConst.ACHIEVEMENT_CITY04;
                case SocialConst.AchievementType.City10: return GPGConst.ACHIEVEMENT_CITY10;

                // Shrine tiers skip 4, so Shrine3 is followed by Shrine5.
                case SocialConst.AchievementType.Shrine1: return GPGConst.ACHIEVEMENT_SHRINE1;
                case SocialConst.AchievementType.Shrine2: return GPGConst.ACHIEVEMENT_SHRINE2;
                case SocialConst.AchievementType.Shrine3: return GPGConst.ACHIEVEMENT_SHRINE3;
                case SocialConst.AchievementType.Shrine5: return GPGConst.ACHIEVEMENT_SHRINE5;

                // Score tiers; unlike the other groups, the digit is a rank, not a count: Score1
                // is 1000 and Score4 is 10000000 in SocialConst.AchievementScore.
                case SocialConst.AchievementType.Score1: return GPGConst.ACHIEVEMENT_SCORE1;
                case SocialConst.AchievementType.Score2: return GPGConst.ACHIEVEMENT_SCORE2;
                case SocialConst.AchievementType.Score3: return GPGConst.ACHIEVEMENT_SCORE3;
                case SocialConst.AchievementType.Score4: return GPGConst.ACHIEVEMENT_SCORE4;

                // Each unit group from here down uses the thresholds 100, 1000, 10000 and 1000000
                // for tiers 1 to 4.
                case SocialConst.AchievementType.Infantry1: return GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY1;
                case SocialConst.AchievementType.Infantry2: return GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY2;
                case SocialConst.AchievementType.Infantry3: return GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY3;
                case SocialConst.AchievementType.Infantry4: return GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY4;

                case SocialConst.AchievementType.Archery1: return GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY1;
                case SocialConst.AchievementType.Archery2: return GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY2;
                case SocialConst.AchievementType.Archery3: return GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY3;
                case SocialConst.AchievementType.Archery4: return GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY4;

                case SocialConst.AchievementType.Cavalry1: return GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY1;
                case SocialConst.AchievementType.Cavalry2: return GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY2;
                case SocialConst.AchievementType.Cavalry3: return GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY3;
                case SocialConst.AchievementType.Cavalry4: return GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY4;

                case SocialConst.AchievementType.Wizardry1: return GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY1;
                case SocialConst.AchievementType.Wizardry2: return GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY2;
                case SocialConst.AchievementType.Wizardry3: return GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY3;
                case SocialConst.AchievementType.Wizardry4: return GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY4;

                case SocialConst.AchievementType.SiegeUnit1: return GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT1;
                case SocialConst.AchievementType.SiegeUnit2: return GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT2;
                case SocialConst.AchievementType.SiegeUnit3: return GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT3;
                case SocialConst.AchievementType.SiegeUnit4: return GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT4;



            }
            // Reached for group markers, None, Max, and any integer cast to AchievementType that
            // is not a tier.
            return string.Empty;
        }

        /// <summary>
        /// Reverse of the overload above, chosen by the string argument type. A string switch needs
        /// constant labels, so every ID constant must have a distinct value; two equal IDs would be
        /// a compile error for duplicate case labels. Matching is exact and case-sensitive, and a
        /// null or unknown ID matches no case.
        /// </summary>
        public static SocialConst.AchievementType GetAchievementType(string type) {
            switch (type) {
                // e.g. the value of ACHIEVEMENT_MULTI3 comes back as AchievementType.Multi3, so a
                // round trip through both overloads returns the original tier.
                case GPGConst.ACHIEVEMENT_MULTI3: return SocialConst.AchievementType.Multi3;
                case GPGConst.ACHIEVEMENT_MULTI5: return SocialConst.AchievementType.Multi5;
                case GPGConst.ACHIEVEMENT_MULTI6: return SocialConst.AchievementType.Multi6;
                case GPGConst.ACHIEVEMENT_MULTI7: return SocialConst.AchievementType.Multi7;

                case GPGConst.ACHIEVEMENT_HERO10: return SocialConst.AchievementType.Hero10;
                case GPGConst.ACHIEVEMENT_HERO30: return SocialConst.AchievementType.Hero30;
                case GPGConst.ACHIEVEMENT_HERO50: return SocialConst.AchievementType.Hero50;
                case GPGConst.ACHIEVEMENT_HERO70: return SocialConst.AchievementType.Hero70;

                case GPGConst.ACHIEVEMENT_CITY01: return SocialConst.AchievementType.City01;
                case GPGConst.ACHIEVEMENT_CITY02: return SocialConst.AchievementType.City02;
                case GPGConst.ACHIEVEMENT_CITY04: return SocialConst.AchievementType.City04;
                case GPGConst.ACHIEVEMENT_CITY10: return SocialConst.AchievementType.City10;

                case GPGConst.ACHIEVEMENT_SHRINE1: return SocialConst.AchievementType.Shrine1;
                case GPGConst.ACHIEVEMENT_SHRINE2: return SocialConst.AchievementType.Shrine2;
                case GPGConst.ACHIEVEMENT_SHRINE3: return SocialConst.AchievementType.Shrine3;
                case GPGConst.ACHIEVEMENT_SHRINE5: return SocialConst.AchievementType.Shrine5;

                case GPGConst.ACHIEVEMENT_SCORE1: return SocialConst.AchievementType.Score1;
                case GPGConst.ACHIEVEMENT_SCORE2: return SocialConst.AchievementType.Score2;
                case GPGConst.ACHIEVEMENT_SCORE3: return SocialConst.AchievementType.Score3;
                case GPGConst.ACHIEVEMENT_SCORE4: return SocialConst.AchievementType.Score4;

                case GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY1: return SocialConst.AchievementType.Infantry1;
                case GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY2: return SocialConst.AchievementType.Infantry2;
                case GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY3: return SocialConst.AchievementType.Infantry3;
                case GPGConst.ACHIEVEMENT_ARMUNIT_INFANTRY4: return SocialConst.AchievementType.Infantry4;

                case GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY1: return SocialConst.AchievementType.Archery1;
                case GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY2: return SocialConst.AchievementType.Archery2;
                case GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY3: return SocialConst.AchievementType.Archery3;
                case GPGConst.ACHIEVEMENT_ARMUNIT_ARCHERY4: return SocialConst.AchievementType.Archery4;

                case GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY1: return SocialConst.AchievementType.Cavalry1;
                case GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY2: return SocialConst.AchievementType.Cavalry2;
                case GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY3: return SocialConst.AchievementType.Cavalry3;
                case GPGConst.ACHIEVEMENT_ARMUNIT_CAVALRY4: return SocialConst.AchievementType.Cavalry4;

                case GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY1: return SocialConst.AchievementType.Wizardry1;
                case GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY2: return SocialConst.AchievementType.Wizardry2;
                case GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY3: return SocialConst.AchievementType.Wizardry3;
                case GPGConst.ACHIEVEMENT_ARMUNIT_WIZARDRY4: return SocialConst.AchievementType.Wizardry4;

                case GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT1: return SocialConst.AchievementType.SiegeUnit1;
                case GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT2: return SocialConst.AchievementType.SiegeUnit2;
                case GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT3: return SocialConst.AchievementType.SiegeUnit3;
                case GPGConst.ACHIEVEMENT_ARMUNIT_SIEGEUNIT4: return SocialConst.AchievementType.SiegeUnit4;

            }

            // None is -1, distinct from group markers such as MultiNone (0), so an unknown ID can
            // be told apart from a group's no-tier value.
            return SocialConst.AchievementType.None;
        }

        #endregion
    }

    
}
