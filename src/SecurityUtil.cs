using System;
using System.Security.Cryptography;

/// <summary>
/// Seals and opens the network payloads with AES-128-CBC (ValraBex.Utils). AES here pads with
/// zeros, so the plain length goes first inside the cipher text: Decrypt gives back exactly what
/// Encrypt took, trailing zero bytes included, and refuses bytes that Encrypt did not make.
/// </summary>
public static class SecurityUtil
{
	private const string AES_IV = "OrpheusNetIV0128";
	private const string AES_KEY = "OrpheusNetKey128";
	private const int LENGTH_SIZE = 4;
	private const int BLOCK_SIZE = 16;

	public static byte[] Encrypt(byte[] plainData)
	{
		byte[] framed = new byte[LENGTH_SIZE + plainData.Length];
		framed[0] = (byte)(plainData.Length >> 24);
		framed[1] = (byte)(plainData.Length >> 16);
		framed[2] = (byte)(plainData.Length >> 8);
		framed[3] = (byte)plainData.Length;
		Buffer.BlockCopy(plainData, 0, framed, LENGTH_SIZE, plainData.Length);

		return ValraBex.Utils.AES_CBC_Encodeing(framed, AES_IV, AES_KEY);
	}

	/// <summary>
	/// Throws CryptographicException when the bytes were not made by Encrypt.
	/// </summary>
	public static byte[] Decrypt(byte[] encryptedData)
	{
		if (encryptedData == null || encryptedData.Length == 0 || encryptedData.Length % BLOCK_SIZE != 0)
		{
			throw new CryptographicException("The data was not made by SecurityUtil.Encrypt.");
		}

		byte[] framed = ValraBex.Utils.AES_CBC_Decoding(encryptedData, AES_IV, AES_KEY);
		long length = ((long)framed[0] << 24) | ((long)framed[1] << 16) | ((long)framed[2] << 8) | framed[3];
		long padding = framed.Length - LENGTH_SIZE - length;
		// Only the zero padding of the last block may follow the payload.
		if (padding < 0 || padding >= BLOCK_SIZE || Array.FindIndex(framed, (int)(LENGTH_SIZE + length), b => b != 0) >= 0)
		{
			throw new CryptographicException("The data was not made by SecurityUtil.Encrypt.");
		}

		byte[] plainData = new byte[length];
		Buffer.BlockCopy(framed, LENGTH_SIZE, plainData, 0, (int)length);
		return plainData;
	}
}
