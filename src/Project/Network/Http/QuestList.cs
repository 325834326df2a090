using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the player's quests.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/QuestList")]
	public class QuestList : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.QuestList;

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
			// The list is kept by the player's data, as LocalDataManager.GetQuestList does with the local one.
			DM.Inst.UserInfoData.ExtractUserQuestList(dataDict);
			DM.Inst.ConfigData.SetNextQuestDate();

			m_CallBack(new QuestListCBData());
		}
	}
}
