/*
 * Wraps outgoing text and reads incoming JSON according to the shared IsEncrypt switch. When it is
 * on, EncodeData Fernet-encrypts with Key and sends the result as the x_data field of a JSON
 * object, and DecodeResult reverses this. When it is off, data passes through and replies are
 * parsed directly. FormatExpect is unrelated and trims text before the current year.
 */
using Cryptography;
using Models.V6YL;
using Newtonsoft.Json;
using System;

namespace Utility
{
    public class V6Helper
    {
        public static bool IsEncrypt { get; set; } = false;


        public static string Key =>  "<FERNET_KEY>";

        public static string EncodeData(string data)
        {
            if (!IsEncrypt) return data;

            // 加密数据
            data = Fernet.Encrypt(Key, data, true);

            // 创建新的输入对象
            V6EncodeInput input = new V6EncodeInput()
            {
                x_data = data
            };

            // 序列化并返回结果
            return JsonConvert.SerializeObject(input);
        }

        public static T DecodeResult<T>(string json)
        {
            if (!IsEncrypt) return JsonConvert.DeserializeObject<T>(json);

            // 反序列化并解密
            try
            {
                V6EncodeResult result = JsonConvert.DeserializeObject<V6EncodeResult>(json);
                string decryptedData = Fernet.Decrypt(Key, result.x_data);
                return JsonConvert.DeserializeObject<T>(decryptedData);
            }
            catch(Exception)
            {
                // Any exception in unwrapping or decrypting falls back to reading the raw text as
                // T, so plain replies still parse while encryption is on.
                return JsonConvert.DeserializeObject<T>(json);
            }
        }


        public static string FormatExpect(string expect)
        {
            string currentYear = DateTime.Now.Year.ToString();
            // Uses the local clock's year and its first occurrence; text without it is returned
            // unchanged.
            int yearIndex = expect.IndexOf(currentYear);
            if(yearIndex < 0) return expect;
            return expect.Substring(yearIndex);
        }
    }
}
