// Stand-in for the maker's services: the platform line list, encrypted the way the program
// decrypts it (AES-256-CBC, PKCS7, key = SHA256(UTF-8 key), Base64(IV || ciphertext)).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VendorServer
{
    public static class PTLineList
    {
        /// <summary> The program's platform-line key (AppInfo.PtKey). </summary>
        public const string PtKey = "ZNJH-PTLine-Key";

        // Platform stand-in ports (stubs/PlatformServer): 18081 + family index.
        //   0 BettingPlatform family (DD): BettingPlatform, HuiPlatform, ReplaceDemoKeyProvider, ReturnDemoKeyProvider
        //   1 QIYI
        //   2 KeyLookupPlatformBase family (GD): KeyLookupPlatformBase, TestAwareKeyPlatform
        //   3 LotteryBettingPlatform family (Fd): LotteryBettingPlatform, PlainPlatform
        //   4 LotteryPlatform2 (TMYL3)
        //   5 LotteryV6Platform family (V6, V8): LotteryV6Platform, V8PlatformProvider
        //   6 TimiylPlatform (TMYL)
        //   7 SUND
        //   8 account-balance family: BankBalancePlatform, SettlementBetPlatform, DefaultSettlementBetPlatform, NoPrizeApiPlatform
        //   9 app-key family: FixedIdPlatform, MappedLotteryPlatform, SecondMappedLotteryPlatform, MappingLookupPlatform,
        //     MappingLookupPlatformB, MappingLookupAltPlatform
        public const int PlatformBasePort = 18081;

        private static readonly string[][] Families =
        {
            new[] { "BettingPlatform", "HuiPlatform", "ReplaceDemoKeyProvider", "ReturnDemoKeyProvider" },
            new[] { "QIYI" },
            new[] { "KeyLookupPlatformBase", "TestAwareKeyPlatform" },
            new[] { "LotteryBettingPlatform", "PlainPlatform" },
            new[] { "LotteryPlatform2" },
            new[] { "LotteryV6Platform", "V8PlatformProvider" },
            new[] { "TimiylPlatform" },
            new[] { "SUND" },
            new[] { "BankBalancePlatform", "SettlementBetPlatform", "DefaultSettlementBetPlatform", "NoPrizeApiPlatform" },
            new[] { "FixedIdPlatform", "MappedLotteryPlatform", "SecondMappedLotteryPlatform", "MappingLookupPlatform", "MappingLookupPlatformB", "MappingLookupAltPlatform" }
        };

        private static readonly string[] FamilyNames = { "DD", "QY", "GD", "FD", "TM3", "V6", "TM", "SD", "AB", "AK" };

        /// <summary> The list text ("ID Name", its lines, a blank line between platforms), encrypted. </summary>
        public static string Build(string id)
        {
            StringBuilder text = new StringBuilder();
            for (int family = 0; family < Families.Length; family++)
            {
                for (int i = 0; i < Families[family].Length; i++)
                {
                    string platform = Families[family][i];
                    if (!string.IsNullOrEmpty(id) && id != platform)
                    {
                        continue;
                    }
                    if (text.Length > 0)
                    {
                        text.Append("\r\n");
                    }
                    text.AppendFormat("{0} {1}演示{2}\r\n", platform, FamilyNames[family], i + 1);
                    text.AppendFormat("http://127.0.0.1:{0}\r\n", PlatformBasePort + family);
                }
            }
            return Encrypt(text.ToString(), PtKey);
        }

        public static string Encrypt(string text, string key)
        {
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.GenerateIV();
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(text);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
        }
    }
}
