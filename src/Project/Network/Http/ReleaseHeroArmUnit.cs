/*
 * Sends a hired hero's id to release that hero's arm units, and passes the reply's ReleaseResCode
 * to the caller as a ReleaseHeroArmUnitCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Releases a hero's arm units.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ReleaseHeroArmUnit")]
	public class ReleaseHeroArmUnit : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public long m_HeroHiredID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ReleaseHeroArmUnit;

			// The key is "HeroHiredID", a long, unlike the int "HeroID" that HireTempleHero sends.
			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"HeroHiredID", m_HeroHiredID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new ReleaseHeroArmUnitCBData
			{
				ReleaseResCode = JsonUtil.GetIntValue(dataDict, "ReleaseResCode")
			});
		}
	}
}
