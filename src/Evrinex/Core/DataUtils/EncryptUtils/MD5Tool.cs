/*
 * Turns strings or byte arrays into MD5 digests as text. Encrypt gives 32 uppercase hex
 * characters, while toMD5 puts a fixed string before the input and writes each of the 16 digest
 * bytes as three decimal digits, giving the 48-digit key string that FileEncryptTool uses.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Evrinex.Core.DataUtils.EncryptUtils
{
    public class MD5Tool
    {
        /// <summary>
        /// 32位MD5加密（字符串）
        /// </summary>
        public static string Encrypt(string s)
        {
            byte[] data;
            // A null string yields an empty string rather than a hash.
            if (s == null)
            {
                return "";
            }
            try
            {
                data = System.Text.Encoding.UTF8.GetBytes(s);
                return Encrypt(data);
            }
            catch
            {
            }
            return "";
        }

        public static string Encrypt(byte[] data)
        {
            string value = "";
            if (data != null)
            {
                try
                {
                    System.Security.Cryptography.HashAlgorithm md = System.Security.Cryptography.MD5.Create();
                    byte[] newdata = md.ComputeHash(data);
                    // BitConverter gives pairs like "0A-FF"; removing the dashes leaves 32 hex
                    // characters for the 16-byte digest. The result stays "" when data is null or
                    // hashing throws.
                    value = BitConverter.ToString(newdata).Replace("-", "");
                }
                catch
                {
                }
            }
            return value;
        }

        public static string toMD5(string password)
        {
            MD5 md = MD5.Create();
            StringBuilder mays = new StringBuilder();
            mays.Append("7a.faq(_>");
            mays.Append(password);
            // Each char is cast straight to a byte, so only its low 8 bits enter the hash, not a
            // UTF-8 encoding.
            char[] chars = mays.ToString().ToCharArray();
            byte[] bytes = new byte[chars.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                bytes[i] = (byte)chars[i];
            }
            byte[] res = md.ComputeHash(bytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < res.Length; i++)
            {
                int val = res[i] & 0xff;
                // Each byte becomes three digits, e.g. 10 becomes "010" and 255 stays "255".
                sb.Append(lpad(3, val));
            }
            return sb.ToString();
        }

        private static string lpad(int length, int number)
        {
            string format = "{0:D" + length + "}";
            return string.Format(format, number);
        }
    }
}
