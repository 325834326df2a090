using System;
using System.Linq;
using System.Text;
using ValraBex;
using Xunit;

public class CodecTests
{
	[Fact]
	public void Md5SumIsTheLowercaseHexOfTheUtf8Bytes()
	{
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utils.Md5Sum("abc"));
	}

	[Fact]
	public void AesDecodeGivesTheInputBackPaddedWithZerosToWholeBlocks()
	{
		byte[] plain = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7 + 1)).ToArray();
		byte[] opened = Utils.AES_CBC_Decoding(Utils.AES_CBC_Encodeing(plain, "iv", "a key"), "iv", "a key");

		// AES works in 16-byte blocks. 5000 bytes fill 312 blocks (4992 bytes) plus 8 bytes of a
		// 313th, so 313 × 16 = 5008 bytes come back.
		Assert.Equal(5008, opened.Length);
		Assert.Equal(plain, opened.Take(plain.Length).ToArray());
		Assert.All(opened.Skip(plain.Length), b => Assert.Equal(0, b));
	}

	[Fact]
	public void GZipRoundTripsAndRefusesGarbage()
	{
		var gzip = new GZipCompressManager();
		byte[] plain = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("{\"ResCode\":0}", 200)));

		Assert.Equal(plain, gzip.Decompress(gzip.Compress(plain)));
		Assert.ThrowsAny<Exception>(() => gzip.Decompress(Encoding.UTF8.GetBytes("not a gzip stream")));
	}

	[Fact]
	public void SecurityUtilAndCompressUtilGiveBackExactlyWhatTheyTookTrailingZerosIncluded()
	{
		// Unlike the AES pair, these keep the exact length, so zeros the caller sent are not lost
		// as padding.
		byte[] plain = { 7, 38, 69, 100, 0, 0, 0 };
		Assert.Equal(plain, SecurityUtil.Decrypt(SecurityUtil.Encrypt(plain)));
		Assert.Equal(plain, CompressUtil.Decompress(CompressUtil.Compress(plain)));
	}
}
