using UnityEngine;

/// <summary>
/// 압축 매니저 인터페이스
/// </summary>
public interface ICompressManager
{
	/// <summary>
	/// This is expected to run before Compress or Decompress.
	/// </summary>
	void Init();
	byte[] Compress(byte[] plainData);
	/// <summary>
	/// This should reverse Compress for the same implementation.
	/// </summary>
	byte[] Decompress(byte[] compressedData);
}
