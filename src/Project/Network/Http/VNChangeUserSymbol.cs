/*
 * Asks the server to change the user's mark and flag, each with its color, for a scene. The five
 * IDs go out under the protocol ID, and on a zero ResCode the returned ChangeResCode reaches the
 * callback as VNChangeUserSymbolCBData.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{	
	[AddComponentMenu("Project/Network/Http/Protocol/VNChangeUserSymbol")]
	public class VNChangeUserSymbol : ProtocolBase
	{		
		/// <summary>
		/// Send
		/// </summary>
        public int m_SceneID;
        public int m_MarkID;
        public int m_MarkColorID;
        public int m_FlagID;
        public int m_FlagColorID;

		protected override Dictionary<string, object> MakeSendingPacket()
		{			
			// The header ID is set here, so it exists only once the base coroutine has built the
			// packet, and base-class logs use it from then on.
			m_HeaderID = HeaderIDs.VNChangeUserSymbol;

			Dictionary<string, object> dataDict = new Dictionary<string, object>()
			{
				{PROTOCOLID_KEYSTRING, m_HeaderID},
                {"SceneID", m_SceneID},
                {"MarkID", m_MarkID},
                {"MarkColorID", m_MarkColorID},
                {"FlagID", m_FlagID},
                {"FlagColorID", m_FlagColorID}
            };
			
            return dataDict;
		}

        /// <summary>
        /// Recv
        /// </summary>
        protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			m_CallBack(new VNChangeUserSymbolCBData { ChangeResCode = JsonUtil.GetIntValue(dataDict, "ChangeResCode") });
		}
	}
}
