using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Score-mode ranking: the access token and guideline score from the AccessToken reply, the
/// ranking list from the ServerScoreList reply and the player's own ranked score.
/// Each ranking entry carries Rank, GameID, UserName and GamePoint.
/// </summary>
[AddComponentMenu("Project/Global/Managers/RankManager")]
public class RankManager : MonoBehaviour
{
	#region const define
	private const string RANK_KEY			= "Rank";
	private const string GAME_ID_KEY		= "GameID";
	private const string USER_NAME_KEY		= "UserName";
	private const string GAME_POINT_KEY		= "GamePoint";
	#endregion

	public class RankData
	{
		public int		m_Rank;
		public string	m_UserName;
		public long		m_GamePoint;
		public bool		m_IsMine;
	}

	#region Member Variables
	private string			m_AccessToken = string.Empty;
	private long			m_GuideLinePoint = 0;
	private long			m_RankedMyPoint = 0;
	private List<RankData>	m_RankDataList = new List<RankData>();
	#endregion

	#region Init
	public void Init()
	{
	}
	#endregion

	#region Properties
	public string AccessToken { get { return m_AccessToken; } }

	// 랭킹에 오르기 위한 최소 점수
	public long GuideLinePoint { get { return m_GuideLinePoint; } }

	// 내 랭킹 점수 (등록하면 갱신)
	public long RankedMyPoint
	{
		get { return m_RankedMyPoint; }
		set { m_RankedMyPoint = value; }
	}

	public List<RankData> RankDataList { get { return m_RankDataList; } }

	// 목록에 있는 내 기록 (없으면 null)
	public RankData MyRankData { get { return m_RankDataList.Find(data => data.m_IsMine); } }
	#endregion

	public void SetAccessTokenData(AccessTokenCBData cbData)
	{
		m_AccessToken = cbData.m_AccessToken;
		m_GuideLinePoint = cbData.m_GuideLinePoint;
	}

	/// <summary>
	/// Fills the ranking from a ServerScoreList reply, best first. The player's entry (by GameID)
	/// sets RankedMyPoint.
	/// </summary>
	public void RankDataInit(List<object> rankingList, int startNum, int listCount)
	{
		m_RankDataList.Clear();

		string myGameID = GL.Inst.LoginMgr.GameID;
		foreach (object rankingObj in rankingList)
		{
			Dictionary<string, object> dataDict = rankingObj as Dictionary<string, object>;

			RankData rankData = new RankData();
			rankData.m_Rank = JsonUtil.GetIntValue(dataDict, RANK_KEY);
			rankData.m_UserName = JsonUtil.GetStringValue(dataDict, USER_NAME_KEY);
			rankData.m_GamePoint = JsonUtil.GetLongValue(dataDict, GAME_POINT_KEY);
			rankData.m_IsMine = string.IsNullOrEmpty(myGameID) == false && JsonUtil.GetStringValue(dataDict, GAME_ID_KEY) == myGameID;

			if (rankData.m_IsMine)
				m_RankedMyPoint = rankData.m_GamePoint;

			m_RankDataList.Add(rankData);
		}
	}
}
