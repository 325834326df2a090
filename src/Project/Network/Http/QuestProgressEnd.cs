/*
 * Sends a quest's ordered id to end that quest, and passes the reply's QuestResCode and HiredLogID
 * to the caller as a QuestProgressEndCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Ends a quest and receives its reward.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/QuestProgressEnd")]
	public class QuestProgressEnd : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public long m_OrderedID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.QuestProgressEnd;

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
			// Unlike QuestProgressOrder, this reply updates no quest row in DM.Inst.UserInfoData.
			// Only these two values reach the caller.
			m_CallBack(new QuestProgressEndCBData
			{
				QuestResCode = JsonUtil.GetIntValue(dataDict, "QuestResCode"),
				HiredLogID = JsonUtil.GetLongValue(dataDict, "HiredLogID")
			});
		}
	}
}
