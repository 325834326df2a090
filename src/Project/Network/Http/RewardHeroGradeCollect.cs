/*
 * Sends a collection type and step to claim a hero grade collection reward, and passes the reply's
 * ReceiveResCode to the caller.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Receives a hero grade collection reward.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/RewardHeroGradeCollect")]
	public class RewardHeroGradeCollect : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_Type;
		public int m_Step;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.RewardHeroGradeCollect;

			// Type and Step go out as plain ints under their own keys, with no enum cast.
			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"Type", m_Type},
				{"Step", m_Step}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new RewardHeroGradeCollectCBData
			{
				ReceiveResCode = JsonUtil.GetIntValue(dataDict, "ReceiveResCode")
			});
		}
	}
}
