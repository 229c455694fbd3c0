/*
 * Starts the application by choosing the UI culture from the saved Lang setting and sending
 * unhandled exceptions from the UI thread and from other threads to an error log. It then refuses
 * to start a second copy and opens MainForm only when both label files exist under lang/label. The
 * text library is loaded first, and the data library is loaded only when that load reports
 * success; the form runs either way.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Globalization;
using System.Diagnostics;

namespace VALDANO
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //获取语言        
            if (string.IsNullOrEmpty(Properties.Settings.Default.Lang))//默认为系统当前语言
            {
                // On the first run the setting is empty, so the current culture name is stored and
                // saved, and later runs reuse it even if the system culture changes.
                Properties.Settings.Default.Lang = Thread.CurrentThread.CurrentCulture.ToString();
                Properties.Settings.Default.Save();
            }
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(Properties.Settings.Default.Lang);
            //设置应用程序处理异常方式：ThreadException处理
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            //处理UI线程异常
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            //处理非UI线程异常
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            //判断是否已经启动
            Process[] myProcesses;
            // Any other process with the same process name counts as a running copy; with two or
            // more matches, Main returns before any window is shown.
            myProcesses = System.Diagnostics.Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (myProcesses.Length > 1)
            {
                return;
            }
            else
            {
                string path1 = Path.Combine(System.Windows.Forms.Application.StartupPath, @"lang/label/lang.zh.ini");
                string path2 = Path.Combine(System.Windows.Forms.Application.StartupPath, @"lang/label/lang.en.ini");
                // If either label file is missing, only a message box appears and Main returns
                // without running MainForm.
                if (!File.Exists(path1) || !File.Exists(path2))
                {
                    MessageBox.Show("程序文件读取中…");
                }
                else
                {
                    if (ZalriLinUITextLib.InitUITextLab())
                    {
                        Renvenex.DataLibrary.InitData();
                    }
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm());
                }
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionWrite.WriteErorrLog(e.Exception, e.ToString());
            string msg = GetExceptionMsg(e.Exception, e.ToString());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExceptionWrite.WriteErorrLog(e.ExceptionObject as Exception, e.ToString());
            string msg = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
        }

        /// <summary>
        /// Builds a readable report stamped with the current time. When ex is null, as when
        /// ExceptionObject is not an Exception and the 'as' cast yields null, the fallback string
        /// backStr is written in place of the type, message and stack.
        /// </summary>
        static string GetExceptionMsg(Exception ex, string backStr)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("****异常错误信息****:");
            sb.AppendLine("【出现时间】：" + DateTime.Now.ToString());
            if (ex != null)
            {
                sb.AppendLine("【异常类型】：" + ex.GetType().Name);
                sb.AppendLine("【异常信息】：" + ex.Message);
                sb.AppendLine("【堆栈调用】：" + ex.StackTrace);
            }
            else
            {
                sb.AppendLine("【未处理异常】：" + backStr);
            }
            sb.AppendLine("*******************");
            return sb.ToString();
        }
    }
}
