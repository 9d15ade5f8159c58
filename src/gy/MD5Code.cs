/*
 * Reversibly scrambles save text: its UTF-8 bytes are XORed with a repeating 16-byte MD5 digest of
 * a fixed string and then Base64 encoded. Decode undoes both steps and throws FormatException on
 * text that is not valid Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace gy
{
    /// <summary>
    /// 存档编码：以固定密钥的MD5为掩码，存为Base64
    /// </summary>
    public class MD5Code
    {
        private static readonly byte[] mask = MD5.HashData(Encoding.UTF8.GetBytes("gy_player_data"));

        public static string Encode(string text)
        {
            return Convert.ToBase64String(Mask(Encoding.UTF8.GetBytes(text)));
        }

        public static string Decode(string code)
        {
            return Encoding.UTF8.GetString(Mask(Convert.FromBase64String(code)));
        }

        /// <summary>
        /// Changes the array in place and returns that same array.
        /// </summary>
        private static byte[] Mask(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                // XOR is its own inverse, so this one step serves both Encode and Decode; byte 16
                // wraps round to mask[0].
                data[i] ^= mask[i % mask.Length];
            }
            return data;
        }
    }
}
