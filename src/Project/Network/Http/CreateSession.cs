using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Opens a session in the player's language; the reply tells the latest client version and
	/// notice.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/CreateSession")]
	public class CreateSession : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public SystemLanguage m_LangType;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.CreateSession;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"LangType", (int)m_LangType}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new CreateSessionCBData
			{
				LastClientVersion = JsonUtil.GetStringValue(dataDict, LASTCLIENTVERSION_KEYSTRING),
				LastNoticeID = JsonUtil.GetLongValue(dataDict, LASTNOTICEID_KEYSTRING)
			});
		}
	}
}
