/*
 * Builds an advertisement reward receive request that holds only its protocol id, and on reply
 * hands the caller an empty AdvertisementRewardReceiveCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Receives an advertisement reward.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/AdvertisementRewardReceive")]
	public class AdvertisementRewardReceive : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.AdvertisementRewardReceive;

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
			// No reward data is taken from dataDict here, so the callback carries nothing from the
			// reply.
			m_CallBack(new AdvertisementRewardReceiveCBData());
		}
	}
}
