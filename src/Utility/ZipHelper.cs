using SevenZip.Compression.LZMA;
using System;
using System.IO;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Compresses a string with LZMA into uppercase hex and reverses it. Each call uses its own
    /// encoder or decoder, so callers on several threads do not share coder state.
    /// </summary>
    public class ZipHelper
    {
        public static string Compress(string str)
        {
            var encoder = new SevenZip.Compression.LZMA.Encoder();
            var buffer=Encoding.UTF8.GetBytes(str);
            using (MemoryStream inStream = new MemoryStream(buffer))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    // The layout is 5 property bytes, then the input length as 8 bytes in machine
                    // byte order, then the compressed data. Decompress reads these in the same order.
                    encoder.WriteCoderProperties(outStream);
                    outStream.Write(BitConverter.GetBytes(inStream.Length), 0, 8);
                    encoder.Code(inStream, outStream, inStream.Length, -1, null);

                    str = ToHexString(outStream.ToArray());
                }
            }

            return str;
        }

        public static string Decompress(string str)
        {
            byte[] buffer = FromHexString(str);
            var decoder = new SevenZip.Compression.LZMA.Decoder();
            MemoryStream inStream = new MemoryStream(buffer);
            MemoryStream outStream = new MemoryStream();
            byte[] properties = new byte[5];
            if (inStream.Read(properties, 0, 5) != 5)
                throw (new Exception("input .lzma is too short"));
            decoder.SetDecoderProperties(properties);
            long outSize = 0;

            // Rebuilds the 8-byte length with the lowest byte first. For example, 0A 00 00 00 00
            // 00 00 00 gives outSize 10.
            for (int i = 0; i < 8; i++)
            {
                int v = inStream.ReadByte();
                if (v < 0)
                    throw (new Exception("Can't Read 1"));
                outSize |= ((long)(byte)v) << (8 * i);
            }

            long compressedSize = inStream.Length - inStream.Position;
            decoder.Code(inStream, outStream, compressedSize, outSize, null);
            str = Encoding.UTF8.GetString(outStream.ToArray());
            outStream.Close();
        
            return str;
        }



        private static string ToHexString(byte[] bytes)
        {
            string hex = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    hex += bytes[i].ToString("X2");
                }
            }
            return hex;
        }

        /// <summary>
        /// Spaces are removed first. An odd length throws ArgumentException, and a non-hex pair
        /// makes Convert.ToByte throw. For example, "0A FF" gives bytes 0x0A, 0xFF.
        /// </summary>
        private static byte[] FromHexString(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                throw new System.ArgumentException("十六进制字符串长度不对");
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            return bytes;
        }
    }
}
