/*
 * Loads the interface strings from an INI file chosen by the saved language into a static jagged
 * array of 13 sections with 100 entries each. Entry [i][j] comes from section "i", key "j".
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace VALDANO
{
    /// <summary>
    /// 界面文字库：uiTextArry[区段][序号]，由语言文件载入
    /// </summary>
    public class ZalriLinUITextLib
    {
        /// <summary>
        /// 区段数
        /// </summary>
        private const int SectionCount = 13;
        /// <summary>
        /// 每个区段的条目数
        /// </summary>
        private const int ItemCount = 100;

        public static string[][] uiTextArry = new string[SectionCount][];

        /// <summary>
        /// 按设置中的语言载入界面文字：中文为lang/label/lang.zh.ini，其他为lang/label/lang.en.ini
        /// </summary>
        /// <returns>语言文件不存在时返回false</returns>
        public static bool InitUITextLab()
        {
            string lang = Properties.Settings.Default.Lang ?? "";
            // Any language that starts with "zh" selects the Chinese file, and an empty or null
            // setting selects English.
            string file = lang.StartsWith("zh") ? @"lang/label/lang.zh.ini" : @"lang/label/lang.en.ini";
            string path = Path.Combine(Application.StartupPath, file);
            // When the file is missing, the arrays keep what they held, which is null before the
            // first successful load.
            if (!SettingIni.IsFileExists(path))
            {
                return false;
            }
            for (int i = 0; i < SectionCount; i++)
            {
                uiTextArry[i] = new string[ItemCount];
                for (int j = 0; j < ItemCount; j++)
                {
                    uiTextArry[i][j] = SettingIni.ReadValue(i.ToString(), j.ToString(), path);
                }
            }
            return true;
        }
    }
}
