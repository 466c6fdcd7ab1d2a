/*
 * Builds and opens Fernet tokens from a base64url 32-byte key. Encrypt pads the UTF-8 text with
 * PKCS7, encrypts it under a fresh random IV, prefixes the version byte and current Unix time,
 * appends an HMAC-SHA256 of all of that and base64url-encodes the result. Decrypt reverses the
 * steps and checks the token's shape and MAC before it decrypts anything. Both go through
 * DecodeKey, NewAes and Sign, which split the key the same way, so a token opens only under the
 * key that made it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Cryptography
{
    /// <summary>
    /// Fernet tokens: version byte 0x80, big-endian seconds, 16-byte IV, AES-128-CBC (PKCS7) cipher
    /// text and an HMAC-SHA256 over all of it, written in base64url. The 32-byte key holds the
    /// signing key, then the encryption key.
    /// </summary>
    public static class Fernet
    {
        /// <summary>
        /// When trimPadding is true, trailing '=' characters are dropped; Decrypt accepts either
        /// form because FromBase64Url restores the padding.
        /// </summary>
        public static string Encrypt(string key, string data, bool trimPadding)
        {
            byte[] keyBytes = DecodeKey(key);
            byte[] iv = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(iv);
            byte[] cipher;
            using (Aes aes = NewAes(keyBytes, iv))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(data);
                // PKCS7 always adds padding, so 5 plaintext bytes become 16 cipher bytes, and 16
                // bytes become 32.
                cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
            MemoryStream body = new MemoryStream();
            body.WriteByte(0x80);
            byte[] time = BitConverter.GetBytes(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            // Reversing on little-endian hosts makes the 8-byte seconds count big-endian on every
            // platform.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(time);
            body.Write(time, 0, 8);
            body.Write(iv, 0, 16);
            body.Write(cipher, 0, cipher.Length);
            byte[] signed = body.ToArray();
            byte[] token = signed.Concat(Sign(keyBytes, signed)).ToArray();
            string text = Convert.ToBase64String(token).Replace('+', '-').Replace('/', '_');
            return trimPadding ? text.TrimEnd('=') : text;
        }

        public static string Decrypt(string key, string token)
        {
            byte[] keyBytes = DecodeKey(key);
            byte[] data = FromBase64Url(token);
            // 57 = 1 version + 8 time + 16 IV + 16 minimum cipher + 32 MAC. A 5-byte message gives
            // 73 bytes, and 73 - 57 = 16 passes the block check.
            if (data.Length < 57 || data[0] != 0x80 || (data.Length - 57) % 16 != 0)
                throw new FormatException("Invalid Fernet token");
            byte[] signed = data.Take(data.Length - 32).ToArray();
            byte[] mac = data.Skip(data.Length - 32).ToArray();
            byte[] expected = Sign(keyBytes, signed);
            // ORing every byte difference makes the loop check all 32 bytes, so its length doesn't
            // depend on where the first difference lies.
            int diff = 0;
            for (int i = 0; i < 32; i++)
                diff |= mac[i] ^ expected[i];
            if (diff != 0)
                throw new CryptographicException("Fernet token signature mismatch");
            // The IV starts at offset 9, after the version byte and the timestamp; the cipher text
            // runs from offset 25 up to the MAC.
            byte[] iv = signed.Skip(9).Take(16).ToArray();
            using (Aes aes = NewAes(keyBytes, iv))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(signed, 25, signed.Length - 25));
        }

        private static byte[] DecodeKey(string key)
        {
            byte[] keyBytes = FromBase64Url(key);
            if (keyBytes.Length != 32)
                throw new FormatException("Fernet key must be 32 bytes");
            return keyBytes;
        }

        private static Aes NewAes(byte[] keyBytes, byte[] iv)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // The second half of the key is the AES-128 key; Sign uses the first half, so the two
            // halves never swap roles.
            aes.Key = keyBytes.Skip(16).ToArray();
            aes.IV = iv;
            return aes;
        }

        private static byte[] Sign(byte[] keyBytes, byte[] signed)
        {
            using (HMACSHA256 hmac = new HMACSHA256(keyBytes.Take(16).ToArray()))
                return hmac.ComputeHash(signed);
        }

        private static byte[] FromBase64Url(string text)
        {
            string s = text.Trim().Replace('-', '+').Replace('_', '/');
            // Pads to a multiple of 4: a 43-character string gets (4 - 3) % 4 = 1 '=', while a
            // 44-character string gets none. Trim also drops surrounding whitespace.
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }
    }
}
