/*
 * Requests the quest table. ExtractCodeData is not overridden, so the base's empty version runs on
 * the reply and the caller only gets a CodeDataCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the quest table (JStruct.QuestCodeData).
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/QuestCodeData")]
	public class QuestCodeData : CTProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.QuestCodeData;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID}
			};

			return dataDict;
		}
	}
}
