using System;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

public class NetworkCodecTests
{
	private static byte[] EndingInZeros(int length)
	{
		return Enumerable.Range(0, length).Select(i => i < length - 3 ? (byte)(i * 31 + 7) : (byte)0).ToArray();
	}

	[Fact]
	public void SecurityUtilGivesBackExactlyWhatItSealedTrailingZerosIncluded()
	{
		foreach (int length in new[] { 0, 3, 12, 13, 16, 17, 1000 })
		{
			byte[] plain = EndingInZeros(length);
			byte[] sealedBytes = SecurityUtil.Encrypt(plain);

			Assert.Equal(0, sealedBytes.Length % 16);
			Assert.Equal(plain, SecurityUtil.Decrypt(sealedBytes));
		}
	}

	[Fact]
	public void SecurityUtilRefusesBytesItDidNotSeal()
	{
		// ProtocolBase turns the exception into ResCode 99 "The response data is null."
		byte[] foreign = Enumerable.Range(0, 64).Select(i => (byte)(i * 13 + 5)).ToArray();
		Assert.Throws<CryptographicException>(() => SecurityUtil.Decrypt(foreign));
		Assert.Throws<CryptographicException>(() => SecurityUtil.Decrypt(new byte[] { 0x7b, 0x7d }));
		byte[] sealedBytes = SecurityUtil.Encrypt(EndingInZeros(40));
		Assert.Throws<CryptographicException>(() => SecurityUtil.Decrypt(sealedBytes.Take(32).ToArray()));
	}

	[Fact]
	public void CompressUtilGivesBackExactlyWhatItPackedTrailingZerosIncluded()
	{
		foreach (int length in new[] { 0, 5, 20000 })
		{
			byte[] plain = EndingInZeros(length);
			Assert.Equal(plain, CompressUtil.Decompress(CompressUtil.Compress(plain)));
		}
	}
}
