/*
 * Fetches the scene log of one visual novel; the request names the novel by m_VisualNovelID. On
 * the reply, the current log in DM.Inst.VNDataMgr is cleared and rebuilt from LogDataList, then an
 * empty callback data tells the caller it is done.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Asks the scene log of one visual novel and makes it the current log of DM.Inst.VNDataMgr.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/VisualNovelLogList")]
	public class VisualNovelLogList : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_VisualNovelID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.VisualNovelLogList;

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
			// Clearing first means the log holds only this reply's entries; an empty LogDataList
			// leaves it empty.
			DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();
			// The foreach casts each list element to a dictionary, so an element of any other type
			// throws InvalidCastException.
			foreach (Dictionary<string, object> logDict in JsonUtil.GetListValue(dataDict, "LogDataList"))
			{
				DM.Inst.VNDataMgr.AddCurrVisualNovelLogData(new VisualNovelLogData()
				{
					SceneID = JsonUtil.GetIntValue(logDict, "SceneID"),
					SceneMode = (GLEnum.VNSceneMode)JsonUtil.GetIntValue(logDict, "SceneMode"),
					BranchNodeID = JsonUtil.GetIntValue(logDict, "BranchNodeID"),
					LoadingTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(logDict, "LoadingTime"))
				});
			}

			m_CallBack(new VisualNovelLogListCBData());
		}
	}
}
