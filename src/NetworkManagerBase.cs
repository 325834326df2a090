/*
 * A Unity component whose four virtual methods pass byte arrays to SecurityUtil for encryption and
 * decryption and to CompressUtil for compression and decompression. A subclass can override any of
 * them.
 */
using UnityEngine;

[AddComponentMenu ("Project/Global/Managers/Network/NetworkManagerBase")]
public class NetworkManagerBase : MonoBehaviour
{
	public virtual byte[] EncryptData (byte[] plainData) {
        return SecurityUtil.Encrypt(plainData);
	}

	public virtual byte[] DecryptData (byte[] encryptedData) {
        return SecurityUtil.Decrypt(encryptedData);
	}

	public virtual byte[] CompressData (byte[] plainData) {
        return CompressUtil.Compress(plainData);
	}

	public virtual byte[] DecompressData (byte[] compressedData) {
        return CompressUtil.Decompress(compressedData);
	}
}
