/*
 * Sends a login type, game id and access token to link an account, and hands the caller the
 * reply's LinkResCode together with the login type the reply names.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Links a login account to the player.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/LinkAccountID")]
	public class LinkAccountID : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public GLEnum.LoginType m_Type;
		public string m_GameID;
		public string m_AccessToken;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.LinkAccountID;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"LoginType", (int)m_Type},
				{"GameID", m_GameID},
				{"AccessToken", m_AccessToken}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			// LoginType comes back as an int cast to GLEnum.LoginType. A number that has no member
			// in the enum still casts, giving a value with no name.
			m_CallBack(new LinkAccountIDCBData
			{
				LinkResCode = JsonUtil.GetIntValue(dataDict, "LinkResCode"),
				LoginType = (GLEnum.LoginType)JsonUtil.GetIntValue(dataDict, "LoginType")
			});
		}
	}
}
