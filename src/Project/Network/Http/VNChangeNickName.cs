using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Changes the player's nickname from a story scene.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/VNChangeNickName")]
	public class VNChangeNickName : ProtocolBase
	{
		/// <summary>
		/// Send
		/// </summary>
		public int m_SceneID;
		public string m_NickName;

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.VNChangeNickName;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
				{"SceneID", m_SceneID},
				{"NickName", m_NickName}
			};

			return dataDict;
		}

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			int changeResCode = JsonUtil.GetIntValue(dataDict, "ChangeResCode");
			// 0: the name is the player's now; the story's name placeholder reads it.
			if (0 == changeResCode)
			{
				DM.Inst.UserInfoData.NickName = m_NickName;
			}

			m_CallBack(new VNChangeNickNameCBData
			{
				ChangeResCode = changeResCode
			});
		}
	}
}
