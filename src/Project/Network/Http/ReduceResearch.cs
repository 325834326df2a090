/*
 * Sends the tech type, start time and requested time of a research to shorten it, and passes the
 * reply's ReduceResCode to the caller.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Shortens a research.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ReduceResearch")]
	public class ReduceResearch : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_TechType;
		public System.DateTime m_StartTime;
		public long m_ReqTime;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ReduceResearch;

			// This packet is built like ReduceConstruction's, with the int TechType in place of a
			// land index. StartTime goes out as TimeMgr's string form.
			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"TechType", m_TechType},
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
			m_CallBack(new ReduceResearchCBData
			{
				ReduceResCode = JsonUtil.GetIntValue(dataDict, "ReduceResCode")
			});
		}
	}
}
