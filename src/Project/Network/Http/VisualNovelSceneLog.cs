using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Saves a scene of the current visual novel with the branch taken.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/VisualNovelSceneLog")]
	public class VisualNovelSceneLog : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_SceneID;
		public int m_BranchNodeID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.VisualNovelSceneLog;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"SceneID", m_SceneID},
				{"BranchNodeID", m_BranchNodeID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new VisualNovelSceneLogCBData
			{
				SceneLogResCode = JsonUtil.GetIntValue(dataDict, "SceneLogResCode"),
				HiredLogID = JsonUtil.GetLongValue(dataDict, "HiredLogID")
			});
		}
	}
}
