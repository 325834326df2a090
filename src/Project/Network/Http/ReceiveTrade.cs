/*
 * Sends a trade id to collect that trade's gold, and passes the reply's TradeResCode,
 * TradeGoldCount and TradePreferPoint to the caller as a ReceiveTradeCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Receives a trade's gold.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ReceiveTrade")]
	public class ReceiveTrade : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public long m_TradeID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ReceiveTrade;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"TradeID", m_TradeID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			// The gold count is read as a double, so fractional amounts and amounts beyond int
			// range come through. The other two values are ints.
			m_CallBack(new ReceiveTradeCBData
			{
				TradeResCode = JsonUtil.GetIntValue(dataDict, "TradeResCode"),
				TradeGoldCount = JsonUtil.GetDoubleValue(dataDict, "TradeGoldCount"),
				TradePreferPoint = JsonUtil.GetIntValue(dataDict, "TradePreferPoint")
			});
		}
	}
}
