/*
 * Requests the trade totals with a packet that holds only the protocol id, and passes the reply's
 * TerritoryTotalCount and AllTradeCount to the caller as an AllTradeInfoCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the trade totals.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/AllTradeInfo")]
	public class AllTradeInfo : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			// m_HeaderID has to be set before the dictionary is built, because the packet takes
			// its protocol id from this field.
			m_HeaderID = HeaderIDs.AllTradeInfo;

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
			m_CallBack(new AllTradeInfoCBData
			{
				TerritoryTotalCount = JsonUtil.GetIntValue(dataDict, "TerritoryTotalCount"),
				AllTradeCount = JsonUtil.GetIntValue(dataDict, "AllTradeCount")
			});
		}
	}
}
