/*
 * Encrypts and decrypts files piece by piece. Both methods turn the password into a key string
 * with MD5Tool.toMD5. Encrypt reads the source in FileBuffer-sized pieces and writes each piece's
 * AesTool.Encrypt output back to back, while Decrypt reads pieces 16 bytes larger and decrypts
 * each one separately. Each method returns -11 if the source is missing, -12 if the target exists
 * and overwrite is false, and -404 after an exception, when it deletes the partly written target;
 * on success it returns the elapsed seconds rounded up. Decrypt splits correctly only if each
 * encrypted full piece is exactly FileBuffer + 16 bytes.
 */
using Evrinex.Core.DataUtils.EncryptUtils;
using System;
using System.IO;

namespace Evrinex.Core.IOUtils.FileUtils
{
    /// <summary>
    /// 文件加解密工具(大文件分段读取，不会占用太多内存)
    /// 因为对密码进行md5，所以生成文件也无法解码
    /// </summary>
    public class FileEncryptTool
    {
        /// <summary>
        /// Both methods size their pieces from this value, so a file encrypted under one value
        /// cannot be split correctly when decrypted under another.
        /// </summary>
        static int FileBuffer = 1024; //文件1k为单位读取

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="srcFile">加密的文件</param>
        /// <param name="dstFile">加密后的文件</param>
        /// <returns>消耗的秒数</returns>
        public static int Encrypt(string srcFile, string dstFile, string password, object sender = null, bool overwrite = true)
        {
            DateTime dt = DateTime.Now;
            if (!File.Exists(srcFile))
            {
                return -11;
            }
            else if (File.Exists(dstFile) && !overwrite)
            {
                return -12;
            }
            // The same password gives the same 48-digit key here and in Decrypt.
            string smd5 = Evrinex.Core.DataUtils.EncryptUtils.MD5Tool.toMD5(password);
            using (FileStream fileinput = new FileStream(srcFile, FileMode.Open))
            {
                using (FileStream fileoutput = new FileStream(dstFile, FileMode.Create))
                {
                    try
                    {
                        int r = 0;
                        byte[] b = new byte[FileEncryptTool.FileBuffer];
                        while ((r = fileinput.Read(b, 0, b.Length)) > 0)
                        {
                            // A short read comes at the end of the file; the last piece is copied
                            // into an array of exactly r bytes so that no stale bytes from the
                            // buffer are encrypted.
                            if (r != b.Length)
                            {
                                byte[] btemp = new byte[r];
                                Buffer.BlockCopy(b, 0, btemp, 0, r);
                                byte[] encTxt = AesTool.Encrypt(btemp, smd5);
                                fileoutput.Write(encTxt, 0, encTxt.Length);
                            }
                            else
                            {
                                byte[] encTxt = AesTool.Encrypt(b, smd5);
                                fileoutput.Write(encTxt, 0, encTxt.Length);
                            }
                        }
                        // Returning here skips the deletion below; for example, a run of 0.3
                        // seconds returns 1.
                        return (int)Math.Ceiling((DateTime.Now - dt).TotalSeconds);
                    }
                    catch (Exception)
                    {
                    }
                }
                // This point is reached only after an exception. Leaving the using block has
                // already closed the output stream, so the partial file can be deleted.
                try
                {
                    System.IO.File.Delete(dstFile);
                }
                catch (Exception)
                {
                }
            }
            return -404;
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="srcFile">加密后的文件</param>
        /// <param name="dstFile">待保存文件的完整路径</param>
        /// <param name="password">解密密码</param>
        /// <param name="sender"></param>
        /// <param name="overwrite">是否覆盖已存在的文件，文件不存在是无效</param>
        /// <returns></returns>
        public static int Decrypt(string srcFile, string dstFile, string password, object sender = null, bool overwrite = true)
        {
            DateTime dt = DateTime.Now;
            if (!File.Exists(srcFile))
            {
                return -11;
            }
            else if (File.Exists(dstFile) && !overwrite)
            {
                return -12;
            }

            string smd5 = Evrinex.Core.DataUtils.EncryptUtils.MD5Tool.toMD5(password);
            using (FileStream fileinput = new FileStream(srcFile, FileMode.Open))
            {
                try
                {
                    using (FileStream fileoutput = new FileStream(dstFile, FileMode.Create))
                    {
                        int r = 0;
                        byte[] b = new byte[FileEncryptTool.FileBuffer + 16]; //AES填充后每块多16字节
                        while ((r = fileinput.Read(b, 0, b.Length)) > 0)
                        {
                            // The final, shorter piece of the encrypted file is decrypted on its
                            // own.
                            if (r != b.Length)
                            {
                                byte[] btemp = new byte[r];
                                Buffer.BlockCopy(b, 0, btemp, 0, r);
                                byte[] decTxt = AesTool.Decrypt(btemp, smd5);
                                fileoutput.Write(decTxt, 0, decTxt.Length);
                            }
                            else
                            {
                                byte[] decTxt = AesTool.Decrypt(b, smd5);
                                fileoutput.Write(decTxt, 0, decTxt.Length);
                            }
                        }
                    }
                    return (int)Math.Ceiling((DateTime.Now - dt).TotalSeconds);
                }
                catch (Exception)
                {
                }
                try
                {
                    System.IO.File.Delete(dstFile);
                }
                catch (Exception)
                {
                }
            }
            return -404;
        }

    }
}
