using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Moves an ordered quest to the given progress state.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/QuestProgressOrder")]
	public class QuestProgressOrder : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public long m_OrderedID;
		public GLEnum.QuestProgressType m_QuestProgressType;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.QuestProgressOrder;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"OrderedID", m_OrderedID},
				{"QuestProgressType", (int)m_QuestProgressType}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			// The changed quest comes back as a one-entry UserQuestList; its row in the quest list
			// follows it (UserQuestDataUpdatedCallBack).
			foreach (Dictionary<string, object> userQuest in JsonUtil.GetListValue(dataDict, "UserQuestList"))
			{
				DM.Inst.UserInfoData.ExtractUserQuestData(userQuest);
			}

			m_CallBack(new QuestProgressOrderCBData
			{
				QuestResCode = JsonUtil.GetIntValue(dataDict, "QuestResCode"),
				ProgressType = (GLEnum.QuestProgressType)JsonUtil.GetIntValue(dataDict, "ProgressType")
			});
		}
	}
}
