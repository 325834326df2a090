/*
 * Requests one quest by its ordered id, and on reply gives the caller an empty QuestInfoCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks one ordered quest's info.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/QuestInfo")]
	public class QuestInfo : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public long m_OrderedID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.QuestInfo;

			// OrderedID goes out as a long under the same key that QuestProgressEnd sends.
			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"OrderedID", m_OrderedID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			// The reply's quest fields are not read here.
			m_CallBack(new QuestInfoCBData());
		}
	}
}
