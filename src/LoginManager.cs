/*
 * Signs the player in and reports achievements and leaderboard scores through Unity's Social API;
 * guests sign in with the device ID. Login raises an in-progress flag that only LoginResult
 * lowers, and LoginResult is also where a successful sign-in is recorded in the manager and in
 * DM.Inst data. Each Report_* method turns a value or event into achievement IDs, drops those
 * ConfigData already marks as granted, and reports the rest as complete. Init copies the saved
 * login type into m_LoginType.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Sign-in and achievements through the engine's social API (Google Play Games / Game Center);
/// a guest signs in with the device ID. Achievements already granted to this user are remembered
/// in ConfigData and not sent again.
/// </summary>
[AddComponentMenu("Project/Global/Managers/LoginManager")]
public class LoginManager : MonoBehaviour
{
	#region const define
	/// <summary>
	/// Social.ReportProgress takes a percentage, so 100 marks an achievement as fully earned.
	/// </summary>
	private const double ACHIEVEMENT_COMPLETE = 100.0;

	/// <summary>
	/// Paired by index with STAR_IDS; GetReachedIDs walks STAR_COUNTS' length, so both arrays must
	/// be the same length. A star count of 120 reaches 7, 70 and 108, giving three IDs.
	/// </summary>
	private static readonly int[] STAR_COUNTS = { 7, 70, 108, 304, 512 };
	private static readonly string[] STAR_IDS = {
		GPGSIds.achievement_Star_7, GPGSIds.achievement_Star_70, GPGSIds.achievement_Star_108,
		GPGSIds.achievement_Star_304, GPGSIds.achievement_Star_512 };

	/// <summary>
	/// Paired by index with SCORE_IDS in the same way; a score of 1000 reaches the first three
	/// entries.
	/// </summary>
	private static readonly int[] SCORE_COUNTS = { 10, 100, 1000, 10000, 50000, 99999, 180000 };
	private static readonly string[] SCORE_IDS = {
		GPGSIds.achievement_Score_10, GPGSIds.achievement_Score_100, GPGSIds.achievement_Score_1000,
		GPGSIds.achievement_Score_10000, GPGSIds.achievement_Score_50000, GPGSIds.achievement_Score_99999,
		GPGSIds.achievement_Score_180000 };

	// 챕터 1 ~ 17
	private static readonly string[] CHAPTER_CLEAR_IDS = {
		GPGSIds.achievement_ChapterClear_1, GPGSIds.achievement_ChapterClear_2, GPGSIds.achievement_ChapterClear_3,
		GPGSIds.achievement_ChapterClear_4, GPGSIds.achievement_ChapterClear_5, GPGSIds.achievement_ChapterClear_6,
		GPGSIds.achievement_ChapterClear_7, GPGSIds.achievement_ChapterClear_8, GPGSIds.achievement_ChapterClear_9,
		GPGSIds.achievement_ChapterClear_10, GPGSIds.achievement_ChapterClear_11, GPGSIds.achievement_ChapterClear_12,
		GPGSIds.achievement_ChapterClear_13, GPGSIds.achievement_ChapterClear_14, GPGSIds.achievement_ChapterClear_15,
		GPGSIds.achievement_ChapterClear_16, GPGSIds.achievement_ChapterClear_17 };
	#endregion

	#region Member Variables
	public GLEnum.LoginType m_LoginType = GLEnum.LoginType.None;

	private bool m_IsLogin = false;
	/// <summary>
	/// Set by Login and cleared only in LoginResult, so every branch of Login has to end in
	/// LoginResult or later requests are refused.
	/// </summary>
	private bool m_IsLoginProgress = false;
	private string m_GameID = string.Empty;
	private string m_UserName = string.Empty;
	#endregion

	#region Init
	public void Init()
	{
		m_LoginType = DM.Inst.ConfigData.LoginType;
	}
	#endregion

	#region Properties
	public bool IsLogin { get { return m_IsLogin; } }
	public bool IsLoginProgress { get { return m_IsLoginProgress; } }
	public string GameID { get { return m_GameID; } }
	public string UserName { get { return m_UserName; } }
	#endregion

	#region Login
	/// <summary>
	/// Signs in again the way the player last did; the first time that is Google Play.
	/// </summary>
	public void AutoLogin(Action<bool> callBack)
	{
		GLEnum.LoginType loginType = DM.Inst.ConfigData.LoginType;
		if (loginType == GLEnum.LoginType.None)
			loginType = GLEnum.LoginType.GooglePlayID;

		Login(loginType, callBack);
	}

	public void Google_Login()
	{
		Login(GLEnum.LoginType.GooglePlayID, null);
	}

	/// <summary>
	/// The callback gets true once signed in. A request made while one is in progress answers
	/// false; a failed sign-in keeps any earlier one.
	/// </summary>
	public void Login(GLEnum.LoginType loginType, Action<bool> callBack)
	{
		// A second request while one is pending gets false at once and does not disturb the
		// pending one.
		if (m_IsLoginProgress)
		{
			if (callBack != null)
				callBack(false);
			return;
		}

		m_IsLoginProgress = true;

		switch (loginType)
		{
			case GLEnum.LoginType.GuestID:
				// The device ID stands in as the game ID, and the display name is the localized
				// guest text.
				LoginResult(loginType, GL.Inst.DeviceUniqueID, GL.Inst.GetMessageString(GLEnum.ButtonStringType.Guest), callBack);
				break;
			case GLEnum.LoginType.GooglePlayID:
			case GLEnum.LoginType.GameCenterID:
				// Authentication answers through its callback; loginType and callBack are captured
				// for it.
				Social.localUser.Authenticate(delegate(bool success)
				{
					if (success)
						LoginResult(loginType, Social.localUser.id, Social.localUser.userName, callBack);
					else
						LoginResult(loginType, null, null, callBack);
				});
				break;
			default:
				// Kakao, Facebook, Brirevan 계정은 지원하지 않음
				LoginResult(loginType, null, null, callBack);
				break;
		}
	}

	private void LoginResult(GLEnum.LoginType loginType, string gameID, string userName, Action<bool> callBack)
	{
		m_IsLoginProgress = false;

		// Success rests only on a non-empty ID; on failure m_IsLogin and the stored ID, name and
		// type keep their earlier values.
		bool isSuccess = string.IsNullOrEmpty(gameID) == false;
		if (isSuccess)
		{
			m_IsLogin = true;
			m_LoginType = loginType;
			m_GameID = gameID;
			m_UserName = userName;

			// LoginType is what AutoLogin and Init read back; LastLoginType is set to the same
			// value.
			DM.Inst.ConfigData.LoginType = loginType;
			DM.Inst.ConfigData.LastLoginType = loginType;
			DM.Inst.UserInfoData.UserID = gameID;
		}

		if (callBack != null)
			callBack(isSuccess);
	}
	#endregion

	#region Report
	// 누적 별 개수 업적
	public void Report_Star(int starCount)
	{
		ReportAchievements(GetReachedIDs(STAR_COUNTS, STAR_IDS, starCount), null);
	}

	// 점수 업적
	public void Report_Score(int score, Action<bool> callBack)
	{
		ReportAchievements(GetReachedIDs(SCORE_COUNTS, SCORE_IDS, score), callBack);
	}

	public void Report_Stage_FirstClear(Action<bool> callBack)
	{
		ReportAchievements(new List<string> { GPGSIds.achievement_Stage_FirstClear }, callBack);
	}

	public void Report_Stage_FirstGrass(Action<bool> callBack)
	{
		ReportAchievements(new List<string> { GPGSIds.achievement_Stage_FirstGrass }, callBack);
	}

	public void Report_Stage_GrassOpen(Action<bool> callBack)
	{
		ReportAchievements(new List<string> { GPGSIds.achievement_Stage_GrassOpen }, callBack);
	}

	// chapter : 1부터
	public void Report_ChapterClear(int chapter, Action<bool> callBack)
	{
		// Valid chapters are 1 to 17; any other value indexes outside CHAPTER_CLEAR_IDS and
		// throws.
		ReportAchievements(new List<string> { CHAPTER_CLEAR_IDS[chapter - 1] }, callBack);
	}

	// 스코어 어택 리더보드
	public void Leaderboards(int score, Action<bool> callBack)
	{
		if (m_IsLogin == false)
		{
			if (callBack != null)
				callBack(false);
			return;
		}

		// Only a signed-in player's score is sent, always to the one score-attack leaderboard.
		Social.ReportScore(score, GPGSIds.leaderboard_score_attack, delegate(bool success)
		{
			if (callBack != null)
				callBack(success);
		});
	}

	public void ShowAchievementsUI()
	{
		if (m_IsLogin)
			Social.ShowAchievementsUI();
	}

	public void ShowLeaderboard()
	{
		if (m_IsLogin)
			Social.ShowLeaderboardUI();
	}

	/// <summary>
	/// Every threshold at or below value is included, whatever order the table is in; a value below
	/// the first threshold gives an empty list.
	/// </summary>
	private List<string> GetReachedIDs(int[] counts, string[] ids, int value)
	{
		List<string> reachedIDs = new List<string>();
		for (int i = 0; i < counts.Length; ++i)
		{
			if (value >= counts[i])
				reachedIDs.Add(ids[i]);
		}
		return reachedIDs;
	}

	/// <summary>
	/// Completes each achievement not yet granted to this user. The callback gets each report's
	/// result (true when there was nothing to send), false when signed out.
	/// </summary>
	private void ReportAchievements(List<string> achievementIDs, Action<bool> callBack)
	{
		if (m_IsLogin == false)
		{
			if (callBack != null)
				callBack(false);
			return;
		}

		// An achievement counts as already granted when ConfigData.AlreadSocialData(id, 1) is
		// true; SetSocialData(id, 1) below marks it after a successful report.
		List<string> sendIDs = achievementIDs.FindAll(id => DM.Inst.ConfigData.AlreadSocialData(id, 1) == false);
		if (sendIDs.Count == 0)
		{
			if (callBack != null)
				callBack(true);
			return;
		}

		foreach (string achievementID in sendIDs)
		{
			// Each callback captures its own ID, so it marks the achievement it reported.
			string reportID = achievementID;
			// The callback runs once per sent achievement, so Report_Score(1000) with nothing
			// granted yet sends three reports and gets three answers.
			Social.ReportProgress(reportID, ACHIEVEMENT_COMPLETE, delegate(bool success)
			{
				if (success)
					DM.Inst.ConfigData.SetSocialData(reportID, 1);

				if (callBack != null)
					callBack(success);
			});
		}
	}
	#endregion
}
