/*
 * Asks for the server's current time with a request that carries only the protocol ID. The reply's
 * CurrServerTime string is parsed by TimeMgr.ParseExact into ServerTimeCBData.CurrServerTime
 * before the callback runs.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the server's clock.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ServerTime")]
	public class ServerTime : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ServerTime;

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
			m_CallBack(new ServerTimeCBData
			{
				CurrServerTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "CurrServerTime"))
			});
		}
	}
}
