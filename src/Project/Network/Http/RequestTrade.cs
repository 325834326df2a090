/*
 * Sends the receiving territory's id to start a trade, and passes the reply's TradeResCode and
 * TradePreferPoint to the caller as a RequestTradeCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Starts a trade with another territory.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/RequestTrade")]
	public class RequestTrade : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public long m_ReceivingTerritoryID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			// m_HeaderID has to be set first, because the dictionary below reads it for the
			// protocol id.
			m_HeaderID = HeaderIDs.RequestTrade;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"ReceivingTerritoryID", m_ReceivingTerritoryID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			// No gold count is read here, unlike ReceiveTrade and QuickSaleTrade. Both values are
			// ints.
			m_CallBack(new RequestTradeCBData
			{
				TradeResCode = JsonUtil.GetIntValue(dataDict, "TradeResCode"),
				TradePreferPoint = JsonUtil.GetIntValue(dataDict, "TradePreferPoint")
			});
		}
	}
}
