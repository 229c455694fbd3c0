/*
 * Appends error records to text log files. The first two writers share one file in a Log folder
 * beside the executable, named from the date when the class is first used, so a process running
 * past midnight keeps writing to that first day's file. Those two writers lock the shared path
 * string and create the folder and file on first use. A third writer adds one timestamped line to
 * a file in a folder the caller chooses, under a reader-writer lock, and ignores any failure.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VALDANO
{
    public class ExceptionWrite
    {
        private static DateTime dt = DateTime.Now;

        private static string LogName = dt.ToString("yyyy-MM-dd") + "_ErorrLog.log";

        private static string LogPath = System.Windows.Forms.Application.StartupPath + @"\Log\";

        private static string Log = LogPath + LogName;


        /// <summary>
        /// Used only by WriteLog, so it does not exclude the two writers that lock on Log.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim LogWriteLock = new System.Threading.ReaderWriterLockSlim();

        public static void WriteErorrLog(Exception ex, string backStr)
        {
            // Both shared-file writers lock this same string instance, so their records never
            // interleave within the process.
            lock (Log)
            {
                if (ex == null)
                {
                    return;
                }

                StreamWriter sw = null;
                if (!File.Exists(Log))
                {
                    // The folder gets an access rule granting Everyone full control only when this
                    // method creates it; a folder that already exists keeps its permissions.
                    if (!Directory.Exists(LogPath))
                    {
                        System.Security.AccessControl.DirectorySecurity ds = new System.Security.AccessControl.DirectorySecurity();
                        ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Everyone", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                        Directory.CreateDirectory(LogPath, ds);
                        sw = File.CreateText(Log);
                    }
                    else
                    {
                        sw = File.CreateText(Log);
                    }
                }
                else
                {
                    sw = File.AppendText(Log);
                }
                // The finally block disposes the writer even if a write throws, which releases the
                // file handle.
                try
                {
                    sw.WriteLine("***" + DateTime.Now.ToString());
                    if (ex != null)
                    {
                        sw.WriteLine("m：" + ex.ToString());
                        sw.WriteLine("M：" + ex.Message);
                        sw.WriteLine("v：" + ex.Source);
                        sw.WriteLine("T：" + ex.GetType().Name);
                        // StackTrace is null for an exception that was never thrown.
                        sw.WriteLine("t：" + ex.StackTrace?.Trim());
                        sw.WriteLine("x：" + ex.TargetSite);
                    }
                    // A null backStr leaves just the label on this line.
                    sw.WriteLine("q：" + backStr);
                    sw.WriteLine("=====================忧郁的分割线=====================\n");
                    sw.Flush();
                }
                finally
                {
                    sw.Dispose();
                }
            }
        }

        public static void WriteServerErorrLog(string backStr)
        {
            lock (Log)
            {
                StreamWriter sw = null;
                if (!File.Exists(Log))
                {
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(LogPath);
                    sw = File.CreateText(Log);
                }
                else
                {
                    sw = File.AppendText(Log);
                }
                sw.WriteLine("***" + DateTime.Now.ToString());
                sw.WriteLine(backStr);
                sw.WriteLine("=====================忧郁的分割线=====================\n");
                sw.Flush();
                sw.Dispose();
            }
        }

        public static void WriteLog(string path, string tip)
        {
            try
            {
                LogWriteLock.EnterWriteLock();
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                // The path is concatenated as given, so it needs a trailing separator: "C:\logs\"
                // gives "C:\logs\ErrLog.log", but "C:\logs" gives "C:\logsErrLog.log".
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path + @"ErrLog.log", true))
                {
                    // The tip text follows the timestamp directly, with no separator.
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + tip);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                LogWriteLock.ExitWriteLock();
            }

        }

    }
}
