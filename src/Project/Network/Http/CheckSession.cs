/*
 * Sends a session check that carries only the protocol id, and on reply passes the caller an empty
 * CheckSessionCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Checks that the session is still valid.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/CheckSession")]
	public class CheckSession : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.CheckSession;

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
			// No field of the reply is read here, so the caller learns only that the call came
			// back.
			m_CallBack(new CheckSessionCBData());
		}
	}
}
