/*
 * Requests one slice of the score ranking. The caller sets the public fields before sending, and
 * MakeSendingPacket writes them under the server's keys. ProcessResponse passes the reply's
 * StartNum, ListCount and unparsed RankingList to the callback.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks a slice of the score ranking, best first.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ServerScoreList")]
	public class ServerScoreList : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_AppID;
		/// <summary>
		/// The callback data takes StartNum and ListCount from the reply, not from these fields.
		/// </summary>
		public int m_StartNum;
		public int m_ListCount;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ServerScoreList;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"AppID", m_AppID},
				{"StartNum", m_StartNum},
				{"ListCount", m_ListCount}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new ServerScoreListCBData
			{
				m_StartNum = JsonUtil.GetIntValue(dataDict, "StartNum"),
				m_ListCount = JsonUtil.GetIntValue(dataDict, "ListCount"),
				RankingListObj = JsonUtil.GetListValue(dataDict, "RankingList")
			});
		}
	}
}
