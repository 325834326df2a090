using UnityEngine;
using System.Collections.Generic;
using System.Text;
using BestHTTP;


namespace Project.Network.Http
{
	/// <summary>
	/// Loads an image file from the caller's URL.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/LoadImageData")]
	public class LoadImageData : ProtocolBase
	{
		/// <summary>
		/// A null packet makes the base class send a GET to m_URL.
		/// </summary>
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = HeaderIDs.LoadImageData;

			return null;
		}

		/// <summary>
		/// Recv: the file comes as it is, neither encrypted nor compressed.
		/// </summary>
		protected override void ProcessWWWData(HTTPResponse response)
		{
			Texture2D texture = new Texture2D(2, 2);
			texture.LoadImage(response.Data);

			GL.Inst.NetworkProgress = false;
			m_CallBack(new LoadImageDataCBData { ImageURL = m_URL, TextureData = texture });
		}
	}
}
