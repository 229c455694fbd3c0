/*
 * Encrypts and decrypts whole byte arrays with AES in ECB mode and PKCS7 padding, building a new
 * Aes object from the string key on every call. Encrypt and Decrypt differ only in which transform
 * they take from Create.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Evrinex.Core.DataUtils.EncryptUtils
{
    /// <summary>
    /// AES加解密（PKCS7填充，密钥取自字符串，输出前不附加任何数据）
    /// </summary>
    public class AesTool
    {
        /// <summary>
        /// 加密，16字节的倍数的数据加密后多16字节
        /// </summary>
        public static byte[] Encrypt(byte[] data, string key)
        {
            using (ICryptoTransform transform = Create(key).CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// 解密，密钥错误时抛出CryptographicException
        /// </summary>
        public static byte[] Decrypt(byte[] data, string key)
        {
            using (ICryptoTransform transform = Create(key).CreateDecryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// 密钥为字符串的UTF8字节，补零或截取到32字节
        /// </summary>
        private static Aes Create(string key)
        {
            byte[] keyBytes = new byte[32];
            byte[] src = Encoding.UTF8.GetBytes(key);
            // Example: key "abc" gives 3 UTF-8 bytes, copied into the first 3 of 32 and the rest
            // left zero; a key of 40 bytes keeps only its first 32.
            Array.Copy(src, keyBytes, Math.Min(src.Length, keyBytes.Length));
            Aes aes = Aes.Create();
            aes.Key = keyBytes;
            // ECB uses no IV, so the key alone is enough to decrypt what Encrypt produced.
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }
    }
}
