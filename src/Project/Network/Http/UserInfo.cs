/*
 * Requests the player's info with a request that holds only the protocol ID. ProcessResponse reads
 * no field of the reply and hands the callback an empty UserInfoCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the player's info.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/UserInfo")]
	public class UserInfo : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.UserInfo;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new UserInfoCBData());
		}
	}
}
