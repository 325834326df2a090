/*
 * Requests the lord's info with a packet that holds only the protocol id, and on reply gives the
 * caller an empty LordInfoCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the lord's info.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/LordInfo")]
	public class LordInfo : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.LordInfo;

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
			// dataDict is not read, so no lord data is taken from the reply here.
			m_CallBack(new LordInfoCBData());
		}
	}
}
