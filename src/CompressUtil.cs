/// <summary>
/// Gzip packing of the network payloads through GZipCompressManager; Decompress is the exact
/// inverse of Compress.
/// </summary>
public static class CompressUtil
{
	private static readonly ICompressManager m_CompressMgr = new GZipCompressManager();

	public static byte[] Compress(byte[] plainData)
	{
		return m_CompressMgr.Compress(plainData);
	}

	public static byte[] Decompress(byte[] compressedData)
	{
		return m_CompressMgr.Decompress(compressedData);
	}
}
