/*
 * Requests the server's code-data version with a packet that holds only the protocol id, and
 * passes the reply's version to the caller as CodeDataVersion.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the server's code-data version.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/CodeDataHashList")]
	public class CodeDataHashList : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.CodeDataHashList;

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
			// The key comes from the inherited constant CODEDATAVERSION_KEYSTRING rather than from
			// a string literal written here.
			m_CallBack(new CodeDataHashListCBData
			{
				CodeDataVersion = JsonUtil.GetIntValue(dataDict, CODEDATAVERSION_KEYSTRING)
			});
		}
	}
}
