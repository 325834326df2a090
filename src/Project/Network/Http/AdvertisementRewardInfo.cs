/*
 * Builds an advertisement reward info request that holds only its protocol id, and on reply hands
 * the caller an empty AdvertisementRewardInfoCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the advertisement reward info.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/AdvertisementRewardInfo")]
	public class AdvertisementRewardInfo : ProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.AdvertisementRewardInfo;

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
			// The callback gets no field of the reply, because dataDict is not read here.
			m_CallBack(new AdvertisementRewardInfoCBData());
		}
	}
}
