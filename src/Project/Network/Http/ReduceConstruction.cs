/*
 * Sends the land, start time and requested time of a construction to shorten it, and passes the
 * reply's ReduceResCode to the caller.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Shortens a construction.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ReduceConstruction")]
	public class ReduceConstruction : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public GLEnum.TerritoryLandIndex m_LandID;
		public System.DateTime m_StartTime;
		public long m_ReqTime;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ReduceConstruction;

			// The land enum is sent as its int, and m_StartTime as the string that
			// GL.Inst.TimeMgr.DateTimeString builds, so no DateTime object goes into the packet.
			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"LandID", (int)m_LandID},
				{"StartTime", GL.Inst.TimeMgr.DateTimeString(m_StartTime)},
				{"ReqTime", m_ReqTime}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new ReduceConstructionCBData
			{
				ReduceResCode = JsonUtil.GetIntValue(dataDict, "ReduceResCode")
			});
		}
	}
}
