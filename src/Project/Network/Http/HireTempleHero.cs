/*
 * Sends the hero id and hire type for a temple hero hire, and passes the reply's HireResCode and
 * HiredLogID to the caller as a HireTempleHeroCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Hires a temple hero.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/HireTempleHero")]
	public class HireTempleHero : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_HeroID;
		/// <summary>
		/// Sent as a plain int under "HireType", with no enum cast.
		/// </summary>
		public int m_HireType;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.HireTempleHero;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"HeroID", m_HeroID},
				{"HireType", m_HireType}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			// HiredLogID is read as a long and HireResCode as an int.
			m_CallBack(new HireTempleHeroCBData
			{
				HireResCode = JsonUtil.GetIntValue(dataDict, "HireResCode"),
				HiredLogID = JsonUtil.GetLongValue(dataDict, "HiredLogID")
			});
		}
	}
}
