using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// 操作ini文件的类
    /// 通过kernel32.dll下的两个API函数WritePrivateProfileString，GetPrivateProfileString来实现
    /// ini格式为：
    /// [SECTION]
    /// KEY = VALUE
    /// </summary>
    public class SettingIni
    {
        //读ini系统接口
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defVal, StringBuilder retVal, int size, string filePath);

        //存ini系统接口
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);


        /// <summary>
        /// 读取Ini内容
        /// </summary>
        /// <param name="section">Section</param>
        /// <param name="key">Key</param>
        /// <param name="Path">Ini文件路径</param>
        /// <returns>key对应value</returns>
        public static string ReadValue(string section, string key, string Path)
        {
            // Values longer than 1023 characters are cut off, since the API writes at most size
            // minus one characters plus a terminator.
            StringBuilder temp = new StringBuilder(1024);
            // A missing file, section or key yields the empty default, and the returned length is
            // ignored, so an empty value reads the same as an absent one.
            int i = GetPrivateProfileString(section, key, "", temp, 1024, Path);
            return temp.ToString();
        }

        /// <summary>
        /// 写入Ini内容
        /// </summary>
        /// <param name="section">Section</param>
        /// <param name="key">Key</param>
        /// <param name="value">Key对应值</param>
        /// <param name="Path">Ini文件路径</param>
        public static void SetValue(string section, string key, string value, string Path)
        {
            // A relative Path is resolved against the Windows directory, not the working
            // directory.
            WritePrivateProfileString(section, key, value, Path);
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="Path">Ini文件路径</param>
        /// <returns></returns>
        public static bool IsFileExists(string Path)
        {
            return File.Exists(Path);
        }
    }
}
