using UnityEngine;
using System.Collections.Generic;


namespace Project.Network.Http
{
	/// <summary>
	/// Base of the code-data (table) protocols. Their reply is a whole table: its JSON text
	/// (temp_JsonString) is handed to ExtractCodeData, where a table that has a reader is read into
	/// its JStruct type, and then the caller gets a CodeDataCBData.
	/// </summary>
	public abstract class CTProtocolBase : ProtocolBase
	{
		protected virtual void ExtractCodeData(string jsonString) { }

		/// <summary>
		/// Recv
		/// </summary>
		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			ExtractCodeData(temp_JsonString);

			m_CallBack(new CodeDataCBData());
		}
	}
}
