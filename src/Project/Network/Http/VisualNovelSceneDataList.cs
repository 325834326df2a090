using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the scenes of one visual novel and adds them to the current VisualNovelData.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/VisualNovelSceneDataList")]
	public class VisualNovelSceneDataList : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_VisualNovelID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.VisualNovelSceneDataList;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"VisualNovelID", m_VisualNovelID}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			DM.Inst.VNDataMgr.CurrVisualNovelData.ExtractVNSceneData(dataDict);

			m_CallBack(new VisualNovelSceneDataListCBData());
		}
	}
}
