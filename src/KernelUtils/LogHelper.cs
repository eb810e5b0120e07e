/*
 * Appends timestamped lines, with an optional exception, to a daily log file and creates the
 * folder as needed. I/O and access errors are swallowed so they do not reach the caller.
 */
using System;
using System.IO;

namespace KernelUtils
{
    /// <summary>
    /// 本地日志：程序目录下 Log\yyyyMMdd.log
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Serialises writers so that appends from different threads do not collide on the same
        /// file.
        /// </summary>
        private static readonly object sync = new object();

        public static void WriteLog(string msg)
        {
            WriteLog(msg, null);
        }

        public static void WriteLog(string msg, Exception ex)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                string text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg
                    + (ex == null ? "" : Environment.NewLine + ex) + Environment.NewLine;
                lock (sync)
                {
                    Directory.CreateDirectory(dir);
                    // The file name is taken at write time, separately from the timestamp, so an
                    // entry stamped just before midnight can land in the next day's file.
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), text);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }

    public delegate void QueryEnd(System.Collections.Generic.List<object> result);

    public delegate void BindData();
}

namespace KernelUtils.Common
{
    internal static class NamespacePlaceholder { }
}

namespace KernelUtils.TypeHelper
{
    internal static class NamespacePlaceholder { }
}
