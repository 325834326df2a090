/*
 * Sends one finished score-mode record for ranking. The caller fills the public fields, and
 * MakeSendingPacket writes them under the server's keys. ProcessResponse reads nothing from the
 * reply and passes an empty ServerScoreUploadCBData to the callback.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Uploads a ranked play's score with the token that AccessToken gave.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ServerScoreUpload")]
	public class ServerScoreUpload : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_AppID;
		public string m_GameID;
		/// <summary>
		/// Sent as its underlying integer value, not as its name.
		/// </summary>
		public GLEnum.LoginType m_LoginType;
		public string m_EndTime;
		public string m_AccessToken;
		/// <summary>
		/// A long, which matches RankManager's GamePoint; RankUploadPopup passes its int score
		/// here.
		/// </summary>
		public long m_GamePoint;
		public string m_UserName;
		public string m_Comment;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ServerScoreUpload;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"AppID", m_AppID},
				{"GameID", m_GameID},
				{"LoginType", (int)m_LoginType},
				{"EndTime", m_EndTime},
				{"AccessToken", m_AccessToken},
				{"GamePoint", m_GamePoint},
				{"UserName", m_UserName},
				{"Comment", m_Comment}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new ServerScoreUploadCBData());
		}
	}
}
