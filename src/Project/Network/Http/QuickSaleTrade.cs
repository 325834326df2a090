/*
 * Sends a trade id to sell that trade at once, and passes the reply's result code, gold and prefer
 * point to the caller as a QuickSaleTradeCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Sells a trade at once.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/QuickSaleTrade")]
	public class QuickSaleTrade : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public long m_TradeID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.QuickSaleTrade;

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
			// TradeGoldCount is read as a double and the other two as ints. ReceiveTrade reads the
			// same three keys in the same way.
			m_CallBack(new QuickSaleTradeCBData
			{
				TradeResCode = JsonUtil.GetIntValue(dataDict, "TradeResCode"),
				TradeGoldCount = JsonUtil.GetDoubleValue(dataDict, "TradeGoldCount"),
				TradePreferPoint = JsonUtil.GetIntValue(dataDict, "TradePreferPoint")
			});
		}
	}
}
