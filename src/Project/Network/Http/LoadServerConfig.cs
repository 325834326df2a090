using UnityEngine;
using System.Collections.Generic;
using System.Text;
using BestHTTP;


namespace Project.Network.Http
{
	/// <summary>
	/// Loads the server config file (JSON) from the caller's URL: the supported languages
	/// ("SupportLang": Url, Ver, Support) and the server description's URL ("ServerDescUrl").
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/LoadServerConfig")]
	public class LoadServerConfig : ProtocolBase
	{
		/// <summary>
		/// A null packet makes the base class send a GET to m_URL.
		/// </summary>
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.LoadServerConfig;

			return null;
		}

		/// <summary>
		/// Recv: the file comes as it is, neither encrypted nor compressed.
		/// </summary>
		protected override void ProcessWWWData(HTTPResponse response)
		{
			Dictionary<string, object> dataDict = JsonUtil.ByteArrayToJsonObject(response.Data);
			if (null == dataDict)
			{
				ProcessServerError(new CommonCBData { ResCode = 99, ResMessage = "The response data is null." });
				return;
			}

			object supportLangObj = null;
			dataDict.TryGetValue("SupportLang", out supportLangObj);

			GL.Inst.NetworkProgress = false;
			m_CallBack(new LoadServerConfigCBData
			{
				SupportLangData = new LoadServerConfigCBData.SupportLang(supportLangObj as Dictionary<string, object>),
				ServerDescUrl = JsonUtil.GetStringValue(dataDict, "ServerDescUrl")
			});
		}
	}
}
