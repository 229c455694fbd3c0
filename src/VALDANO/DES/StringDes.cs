/*
 * Encrypts strings with DES into Base64 text and decrypts that text back, using a key fixed in the
 * class. Both methods derive the same 8-byte key from encryptKey and also pass it as the IV. So
 * Decrypt only recovers text that Encrypt produced while encryptKey held the same value.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace VALDANO.DES
{
    public class StringDes
    {
        /// <summary>
        /// Changing this value stops Decrypt from reading strings encrypted under the old value.
        /// </summary>
        private static string encryptKey = "TH-08-TST7";

        /// <summary>  
        /// DES加密字符串  
        /// </summary>  
        /// <param name="str">待加密字符串</param>  
        /// <returns>加密后的字符串</returns>  
        public static string Encrypt(string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Unicode here is UTF-16 with two bytes per character, so Take(8) keeps only the first
            // four characters of encryptKey.
            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey).Take(8).ToArray();
            byte[] inputByteArray = Encoding.Unicode.GetBytes(str);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, key), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock pads and writes the last block; without it ms would lack the final
            // ciphertext bytes.
            cs.FlushFinalBlock();
            return System.Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>  
        /// DES解密字符串  
        /// </summary>  
        /// <param name="str">待解密字符串</param>  
        /// <returns>解密后的字符串</returns>  
        public static string Decrypt(string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey).Take(8).ToArray();
            // Input that is not valid Base64 throws here, before any decryption.
            byte[] inputByteArray = Convert.FromBase64String(str);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, key), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            // Decoding as Unicode mirrors the UTF-16 encoding Encrypt applied to the plain text.
            return System.Text.Encoding.Unicode.GetString(ms.ToArray());
        }


    }
}
