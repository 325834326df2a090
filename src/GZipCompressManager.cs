/*
 * Compresses and decompresses byte arrays in gzip format with SharpZipLib, entirely in memory.
 * Compress writes the input through a gzip stream into a memory stream and returns its bytes once
 * the stream is finished and closed. Decompress reads the gzip stream in chunks into a growing
 * byte list. Init does nothing, so the two methods need no setup or call order.
 */
using UnityEngine;

[AddComponentMenu("Project/Global/Managers/Compress/GZipCompressManager")]
public class GZipCompressManager : MonoBehaviour, ICompressManager
{
    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
    }

    /// <summary>
    /// 圧縮
    /// </summary>
    /// <param name='plainData'>
    /// 平文バイト配列
    /// </param>
    public byte[] Compress(byte[] plainData)
    {
        // 出力ストリーム
        System.IO.MemoryStream outputStream = new System.IO.MemoryStream();

        // 圧縮ストリーム
        ICSharpCode.SharpZipLib.GZip.GZipOutputStream gzipOutputStream =
            new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(outputStream);

        // 圧縮
        gzipOutputStream.Write(plainData, 0, plainData.Length);

        // 圧縮終了処理
        gzipOutputStream.Finish();

        // 圧縮処理終了
        gzipOutputStream.Close();

        // 圧縮済みバイト配列を生成
        return outputStream.ToArray();
    }

    /// <summary>
    /// 解凍
    /// </summary>
    /// <param name='compressedData'>
    /// 圧縮されたバイト配列
    /// </param>
    public byte[] Decompress(byte[] compressedData)
    {
        // 圧縮されたストリーム
        ICSharpCode.SharpZipLib.GZip.GZipInputStream gzipInputStream =
            new ICSharpCode.SharpZipLib.GZip.GZipInputStream(
                new System.IO.MemoryStream(compressedData));

        // 解凍したバッファの容量が読み込んだバッファより小さくならないように
        // インクリメントする容量を大きくしておく
        int bufferCapacity = Mathf.Max(10240, compressedData.Length);

        // ストリーム読み込み用バッファ
        byte[] buffer = new byte[bufferCapacity];

        // 解凍したバッファ
        int size = 0;
        // The chunk is 10240 bytes, or the input length if that is larger. Each read appends only
        // the bytes it returned: a full chunk at once, a partial one byte by byte. Example: 25000
        // decompressed bytes from a 5000-byte input may arrive as reads of 10240, 10240 and 4520.
        System.Collections.Generic.List<byte> gzipBytes =
            new System.Collections.Generic.List<byte> ();

        // インクリメントして回して配列に追加していく
        while ((size = gzipInputStream.Read (buffer, 0, buffer.Length)) > 0) {

            // 読み込んだサイズに応じて配列に追加する
            if (size == buffer.Length) {
                gzipBytes.AddRange (buffer);
            }
            else {
                for (int i=0; i<size; i++) {
                    gzipBytes.Add (buffer [i]);
                }
            }
        }

        // The loop ends when Read returns 0, and the list is then copied into an array of exactly
        // the decompressed length.
        return gzipBytes.ToArray ();
    }

}
