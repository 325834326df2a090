using UnityEngine;
using System.Collections.Generic;
using System.Text;
using BestHTTP;


namespace Project.Network.Http
{
	/// <summary>
	/// Loads a language's string file (XML) from the caller's URL.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/LoadLocalLanguage")]
	public class LoadLocalLanguage : ProtocolBase
	{
		/// <summary>
		/// A null packet makes the base class send a GET to m_URL.
		/// </summary>
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.LoadLocalLanguage;

			return null;
		}

		/// <summary>
		/// Recv: the file comes as it is, neither encrypted nor compressed.
		/// </summary>
		protected override void ProcessWWWData(HTTPResponse response)
		{
			GL.Inst.NetworkProgress = false;
			m_CallBack(new LoadLocalLanguageCBData { XMLString = Encoding.UTF8.GetString(response.Data) });
		}
	}
}
