/*
 * Requests the quest count with a packet that holds only the protocol id, and on reply hands the
 * caller an empty QuestCountCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the quest count.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/QuestCount")]
	public class QuestCount : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.QuestCount;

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
			// No count is read from dataDict here, so the callback carries no data.
			m_CallBack(new QuestCountCBData());
		}
	}
}
