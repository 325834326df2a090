/*
 * Asks the server to rename a territory in a scene. MakeSendingPacket sends the protocol ID, scene
 * ID and new name, and on a zero ResCode ProcessResponse wraps the returned ChangeResCode in
 * VNChangeTerrNameCBData for the callback.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{	
	[AddComponentMenu("Project/Network/Http/Protocol/VNChangeTerrName")]
	public class VNChangeTerrName : ProtocolBase
	{		
		/// <summary>
		/// Send
		/// </summary>
		public int m_SceneID;
		public string m_TerritoryName;
		
		protected override Dictionary<string, object> MakeSendingPacket()
		{						
			m_HeaderID = HeaderIDs.VNChangeTerrName;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"SceneID", m_SceneID},
				{"TerritoryName", m_TerritoryName}
			};
			
			return dataDict;
		}
		
		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new VNChangeTerrNameCBData { ChangeResCode = JsonUtil.GetIntValue(dataDict, "ChangeResCode") });
		}
	}
}
