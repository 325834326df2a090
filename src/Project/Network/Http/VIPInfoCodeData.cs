/*
 * Builds the VIP info table request, which holds only the protocol ID. Unlike the other protocols
 * here, it derives from CTProtocolBase and overrides no response handler.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the VIP info table (JStruct.VIPInfoCodeData).
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/VIPInfoCodeData")]
	public class VIPInfoCodeData : CTProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.VIPInfoCodeData;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID}
			};

			return dataDict;
		}
	}
}
