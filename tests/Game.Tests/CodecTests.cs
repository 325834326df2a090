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
		Assert.Equal(Utils.Md5Sum(Encoding.UTF8.GetBytes("가")), Utils.Md5Sum("가"));
	}

	[Fact]
	public void AesDecodeGivesTheInputBackPaddedWithZerosToWholeBlocks()
	{
		byte[] plain = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7 + 1)).ToArray();
		byte[] sealedBytes = Utils.AES_CBC_Encodeing(plain, "iv", "a key longer than sixteen");

		Assert.Equal(5008, sealedBytes.Length);
		byte[] opened = Utils.AES_CBC_Decoding(sealedBytes, "iv", "a key longer than sixteen");
		Assert.Equal(plain, opened.Take(plain.Length).ToArray());
		Assert.All(opened.Skip(plain.Length), b => Assert.Equal(0, b));
		// only the first sixteen characters of the key count
		Assert.Equal(opened, Utils.AES_CBC_Decoding(sealedBytes, "iv", "a key longer than"));
	}

	[Fact]
	public void GZipRoundTripsAndRefusesGarbage()
	{
		var gzip = new GZipCompressManager();
		byte[] plain = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("{\"ResCode\":0}", 2000)));

		byte[] packed = gzip.Compress(plain);
		Assert.True(packed.Length < plain.Length);
		Assert.Equal(plain, gzip.Decompress(packed));
		Assert.Empty(gzip.Decompress(gzip.Compress(new byte[0])));
		Assert.ThrowsAny<Exception>(() => gzip.Decompress(Encoding.UTF8.GetBytes("not a gzip stream")));
	}
}
