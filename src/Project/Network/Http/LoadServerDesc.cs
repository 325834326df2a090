using UnityEngine;
using System.Collections.Generic;
using System.Text;
using BestHTTP;


namespace Project.Network.Http
{
	/// <summary>
	/// Loads the server description file (XML) from the caller's URL.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/LoadServerDesc")]
	public class LoadServerDesc : ProtocolBase
	{
		/// <summary>
		/// A null packet makes the base class send a GET to m_URL.
		/// </summary>
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.LoadServerDesc;

			return null;
		}

		/// <summary>
		/// Recv: the file comes as it is, neither encrypted nor compressed.
		/// </summary>
		protected override void ProcessWWWData(HTTPResponse response)
		{
			GL.Inst.NetworkProgress = false;
			m_CallBack(new LoadServerDescCBData { XMLString = Encoding.UTF8.GetString(response.Data) });
		}
	}
}
