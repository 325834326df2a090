using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Opens a ranked (score mode) play: the reply holds the token that the score upload must
	/// carry, the lowest score that still enters the ranking and the play's start time.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/AccessToken")]
	public class AccessToken : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_AppID;
		public string m_GameID;
		public GLEnum.LoginType m_LoginType;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.AccessToken;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"AppID", m_AppID},
				{"GameID", m_GameID},
				{"LoginType", (int)m_LoginType}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new AccessTokenCBData
			{
				FuncResCode = JsonUtil.GetIntValue(dataDict, FUNCRESCODE_KEYSTRING),
				m_AccessToken = JsonUtil.GetStringValue(dataDict, "AccessToken"),
				m_GuideLinePoint = JsonUtil.GetLongValue(dataDict, "GuideLinePoint"),
				m_StartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "StartTime"))
			});
		}
	}
}
