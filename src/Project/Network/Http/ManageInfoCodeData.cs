using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the server settings table (JStruct.ManageInfoCodeData) and sets DM.Inst.ManageData
	/// from it.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/ManageInfoCodeData")]
	public class ManageInfoCodeData : CTProtocolBase
	{
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.ManageInfoCodeData;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ExtractCodeData(string jsonString)
		{
			DM.CodeDataExtractor.ExtractManageInfoData(jsonString);
		}
	}
}
