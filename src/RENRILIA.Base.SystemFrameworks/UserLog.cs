/*
 * Appends one line per call to UserLog.txt in the application's base directory, stamped with local
 * time to the second; file errors are not caught and reach the caller.
 */
using System;
using System.IO;

namespace RENRILIA.Base.SystemFrameworks
{
    /// <summary>
    /// 用户日志，写在程序所在目录的 UserLog.txt 中
    /// </summary>
    public class UserLog
    {
        /// <summary>
        /// 追加一行带时间的日志
        /// </summary>
        /// <param name="message"></param>
        public static void Write(String message)
        {
            String path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserLog.txt");
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
