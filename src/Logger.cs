/*
 * Appends each error, timestamped, to error.log beside the program.
 */
using System;
using System.IO;

namespace Lanlelia.Bangong.Loader
{
    /// <summary>
    /// 错误日志，写在程序目录下的 error.log
    /// </summary>
    public static class Logger
    {
        public static void Error(Exception ex)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");
            // The exception's ToString includes its inner exceptions and stack trace, and the
            // extra newline leaves a blank line between entries.
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine
                + ex + Environment.NewLine + Environment.NewLine);
        }
    }
}
