/*
 * Unit tests for standalone helpers: hex-encoded compression, including concurrent use; Fernet
 * decryption, encryption and rejection of altered tokens and unreadable keys; combination listing
 * and counting; and NiuNiu scoring of a five-digit draw. Each test calls static methods directly,
 * with no window or shared state.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Cryptography;
using Utility;
using Xunit;

namespace Program.Tests
{
    public class UtilityTests
    {
        // The published Fernet test vector: this key and token hold "hello".
        private const string SpecKey = "cw_0x689RpI-jtRR7oE8h_eQsKImvJapLeSbXpwF4e4=";
        /// <summary>
        /// Read only as a fixed input for Decrypt and for the tampering test.
        /// </summary>
        private const string SpecToken = "gAAAAAAdwJ6wAAECAwQFBgcICQoLDA0ODy021cpGVWKZ_eEwCGM4BLLF_5CV9dOPmrhuVUPgJobwOz7JcbmrR64jVmpU4IwqDA==";

        [Fact]
        public void ZipHelperRoundTripsChineseText()
        {
            string packed = ZipHelper.Compress("投注方案：前三直选 01,02,03");
            // Compressed output is written as uppercase hex digits only.
            Assert.Matches("^[0-9A-F]+$", packed);
            Assert.Equal("投注方案：前三直选 01,02,03", ZipHelper.Decompress(packed));
            // Callers on several threads at once each get their own text back.
            string[] texts = new string[40], back = new string[40];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = string.Join(",", new string[500 + i]).Replace(",", i + "注");
            System.Threading.Tasks.Parallel.For(0, texts.Length, i => back[i] = ZipHelper.Decompress(ZipHelper.Compress(texts[i])));
            Assert.Equal(texts, back);
        }

        [Fact]
        public void ZipHelperRefusesOddHex()
        {
            // Three hex digits cannot form whole bytes, and Decrypt refuses them with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => ZipHelper.Decompress("ABC"));
        }

        [Fact]
        public void FernetReadsSpecTokenAndRoundTrips()
        {
            Assert.Equal("hello", Fernet.Decrypt(SpecKey, SpecToken));
            string token = Fernet.Encrypt(SpecKey, "{\"user\":\"测试\"}", true);
            // With the last argument true, the token has no '=' padding, yet Decrypt still reads
            // it.
            Assert.DoesNotContain("=", token);
            Assert.Equal("{\"user\":\"测试\"}", Fernet.Decrypt(SpecKey, token));
        }

        [Fact]
        public void FernetRefusesTamperedTokenAndBadKey()
        {
            char[] chars = SpecToken.ToCharArray();
            // Swapping between 'A' and 'B' guarantees the character changes, whatever it was.
            chars[40] = chars[40] == 'A' ? 'B' : 'A';
            Assert.Throws<CryptographicException>(() => Fernet.Decrypt(SpecKey, new string(chars)));
            // A key string that cannot be decoded fails with FormatException before any token is
            // made.
            Assert.Throws<FormatException>(() => Fernet.Encrypt("<FERNET_KEY>", "x", true));
        }

        [Fact]
        public void CommonUtilityCombinations()
        {
            // Pairs come in order: 12, 13, 14, 23, 24, 34.
            List<List<string>> pairs = CommonUtility.GetCombinations(new List<string> { "1", "2", "3", "4" }, 2);
            Assert.Equal(6, pairs.Count);
            Assert.Equal(new[] { "1", "2" }, pairs[0]);
            Assert.Equal(new[] { "3", "4" }, pairs[5]);
            // The counting function agrees with the list: C(4,2) = 6.
            Assert.Equal(CommonUtility.Combination(4, 2), pairs.Count);
            // x is never combined with itself.
            Assert.Equal(new List<string> { "1-2,3", "2-1,3" }, CommonUtility.GetValidCombinations(new[] { 1, 2 }, new[] { 1, 2, 3 }, 2));
        }

        [Fact]
        public void NiuNiuResultForADraw()
        {
            // 1+2+7 = 10, and the other two give 5+5 = 10: 牛牛, which counts as big and even.
            List<string> draw = new List<string> { "1", "2", "7", "5", "5" };
            // The result list contains 牛牛 among its entries.
            Assert.Contains("牛牛", NiuNiuHelper.CalculateNiuResult(draw));
            Assert.Equal(new[] { "牛大", "牛双" }, NiuNiuHelper.CalculateNiuBigSmall(draw).GetRange(0, 2));
            // No three digits add up to a multiple of ten.
            Assert.Equal(new List<string> { "没牛" }, NiuNiuHelper.CalculateNiuResult(new List<string> { "1", "1", "1", "1", "2" }));
            // With no 牛, there is no big/small or odd/even entry at all.
            Assert.Empty(NiuNiuHelper.CalculateNiuBigSmall(new List<string> { "1", "1", "1", "1", "2" }));
        }
    }
}
