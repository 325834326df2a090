/*
 * Pass-through compression manager: Compress and Decompress return the very array they receive,
 * unchanged, and Init does nothing.
 */
using UnityEngine;

/// <summary>
/// 圧縮/解凍しない（圧縮プラグインが無い環境向け）
/// </summary>
[AddComponentMenu("Project/Global/Managers/Compress/EchoCompressManager")]
public class EchoCompressManager : MonoBehaviour, ICompressManager
{
    public void Init()
    {
    }

    public byte[] Compress(byte[] plainData)
    {
        return plainData;
    }

    public byte[] Decompress(byte[] compressedData)
    {
        return compressedData;
    }
}
