/// <summary>
/// Public string constants named for one leaderboard and 32 achievements. The achievements cover
/// three stage milestones, chapter clears 1 to 17, five star thresholds and seven score thresholds.
/// Because they are `const`, each value is copied into calling code when it is compiled, so a
/// changed value reaches an assembly that references them only after that assembly is rebuilt.
/// </summary>
public static class GPGSIds {
	/// <summary>
	/// This is the only leaderboard constant; every other constant here is an achievement.
	/// </summary>
	public const string leaderboard_score_attack = "YOUR_LEADERBOARD_ID_SCORE_ATTACK";
	public const string achievement_Stage_FirstClear = "YOUR_ACHIEVEMENT_ID_STAGE_FIRSTCLEAR";
	public const string achievement_Stage_GrassOpen = "YOUR_ACHIEVEMENT_ID_STAGE_GRASSOPEN";
	public const string achievement_Stage_FirstGrass = "YOUR_ACHIEVEMENT_ID_STAGE_FIRSTGRASS";
	/// <summary>
	/// The chapter-clear names run from 1 to 17 without gaps, so a new chapter takes the next
	/// number, 18.
	/// </summary>
	public const string achievement_ChapterClear_1 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_1";
	public const string achievement_ChapterClear_2 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_2";
	public const string achievement_ChapterClear_3 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_3";
	public const string achievement_ChapterClear_4 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_4";
	public const string achievement_ChapterClear_5 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_5";
	public const string achievement_ChapterClear_6 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_6";
	public const string achievement_ChapterClear_7 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_7";
	public const string achievement_ChapterClear_8 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_8";
	public const string achievement_ChapterClear_9 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_9";
	public const string achievement_ChapterClear_10 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_10";
	public const string achievement_ChapterClear_11 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_11";
	public const string achievement_ChapterClear_12 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_12";
	public const string achievement_ChapterClear_13 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_13";
	public const string achievement_ChapterClear_14 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_14";
	public const string achievement_ChapterClear_15 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_15";
	public const string achievement_ChapterClear_16 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_16";
	public const string achievement_ChapterClear_17 = "YOUR_ACHIEVEMENT_ID_CHAPTERCLEAR_17";
	/// <summary>
	/// The star names ascend 7, 70, 108, 304, 512; the numbers exist only in the names, and each
	/// value is an opaque string.
	/// </summary>
	public const string achievement_Star_7 = "YOUR_ACHIEVEMENT_ID_STAR_7";
	public const string achievement_Star_70 = "YOUR_ACHIEVEMENT_ID_STAR_70";
	public const string achievement_Star_108 = "YOUR_ACHIEVEMENT_ID_STAR_108";
	public const string achievement_Star_304 = "YOUR_ACHIEVEMENT_ID_STAR_304";
	public const string achievement_Star_512 = "YOUR_ACHIEVEMENT_ID_STAR_512";
	/// <summary>
	/// The score names ascend from 10 to 180000 in the same way; nothing here compares scores, so a
	/// threshold change means editing both the name and whatever code picks among them.
	/// </summary>
	public const string achievement_Score_10 = "YOUR_ACHIEVEMENT_ID_SCORE_10";
	public const string achievement_Score_100 = "YOUR_ACHIEVEMENT_ID_SCORE_100";
	public const string achievement_Score_1000 = "YOUR_ACHIEVEMENT_ID_SCORE_1000";
	public const string achievement_Score_10000 = "YOUR_ACHIEVEMENT_ID_SCORE_10000";
	public const string achievement_Score_50000 = "YOUR_ACHIEVEMENT_ID_SCORE_50000";
	public const string achievement_Score_99999 = "YOUR_ACHIEVEMENT_ID_SCORE_99999";
	public const string achievement_Score_180000 = "YOUR_ACHIEVEMENT_ID_SCORE_180000";
}
