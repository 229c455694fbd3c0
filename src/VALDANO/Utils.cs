/*
 * Static helpers that parse space-separated hexadecimal text into bytes and advance the number at
 * the end of a string by one. Both increment methods return the input unchanged when
 * auto-increment is off, the text is null or empty, or the numeric tail cannot be parsed.
 */
using System;

namespace VALDANO
{
    /// <summary>
    /// 通用方法类
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// 数据转换，以空格分隔的十六进制字符串转字节数组
        /// </summary>
        /// <param name="Str"></param>
        /// <returns></returns>
        public static byte[] HexToBytes(string Str)
        {
            // Tokens are split on single spaces only, and each is parsed as base 16; for example
            // "0A FF 1" gives 0x0A, 0xFF and 0x01.
            string[] strList = Str.Split(' ');
            byte[] bytes = new byte[strList.Length];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)Convert.ToInt32(strList[i], 16);
            }
            return bytes;
        }

        /// <summary>
        /// 自动增加序列号
        /// </summary>
        /// <param name="serialNo"></param>
        /// <param name="autoAdd"></param>
        /// <returns></returns>
        public static string AddSerialNo(string serialNo, bool autoAdd)
        {
            if (autoAdd)
            {
                if (!string.IsNullOrEmpty(serialNo))
                {
                    if (serialNo.Length >= 5)
                    {
                        // Only the last five characters are treated as the number. "AB00099"
                        // becomes "AB00100", and "AB99999" becomes "AB100000" because D5 pads but
                        // never truncates. A tail that is not an integer makes int.Parse throw;
                        // the exception is swallowed and the text is returned unchanged. Strings
                        // shorter than five characters are never changed.
                        string lastStr = serialNo.Substring(serialNo.Length - 5);
                        try
                        {
                            int no = int.Parse(lastStr);
                            no++;
                            serialNo = serialNo.Substring(0, serialNo.Length - 5) + string.Format("{0:D5}", no);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            return serialNo;
        }

        /// <summary>
        /// 自动给文字增加数字
        /// </summary>
        /// <param name="account"></param>
        /// <param name="autoAdd"></param>
        /// <returns></returns>
        public static string AddCount(string account, bool autoAdd)
        {
            if (autoAdd)
            {
                if (!string.IsNullOrEmpty(account))
                {
                    int len = 0;
                    bool bl = true;
                    // Counts digits from the end. bl turns false at the first non-digit, so digits
                    // earlier in the string are ignored; "CH1A09" gives len 2.
                    for (int i = account.Length - 1; i >= 0; i--)
                    {
                        switch (account[i])
                        {
                            case '0':
                            case '1':
                            case '2':
                            case '3':
                            case '4':
                            case '5':
                            case '6':
                            case '7':
                            case '8':
                            case '9':
                                {
                                    if (bl)
                                    {
                                        len++;
                                        bl = true;
                                    }
                                }
                                break;
                            default:
                                {
                                    bl = false;
                                }
                                break;
                        }
                    }
                    if (len >= 1)
                    {
                        string lastStr = account.Substring(account.Length - len);

                        try
                        {
                            int no = int.Parse(lastStr);
                            no++;

                            // The width is kept so leading zeros survive, and it grows by one when
                            // the number gains a digit: "A007" becomes "A008", "CH09" becomes
                            // "CH10", and "CH99" becomes "CH100". A digit run too large for int
                            // throws on parse and leaves the text unchanged.
                            int lenR = len;
                            if (no.ToString().Length > lenR)
                            {
                                lenR++;
                            }
                            account = account.Substring(0, account.Length - len) + no.ToString().PadLeft(lenR, '0');
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            return account;
        }


    }
}
