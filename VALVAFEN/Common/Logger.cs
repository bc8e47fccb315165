using System;
using System.IO;
using System.Text;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 日志：写在程序目录下的 log 文件夹中，每天一个文件
    /// </summary>
    public static class Logger
    {
        private const string LOGFOLDER = "log";
        private const string LOGFILEEXT = ".log";
        private static readonly object _lock = new object();

        /// <summary>
        /// 普通日志（log\yyyyMMdd.log），配置 Debug=true 时同时写调试日志（log\debug\）
        /// </summary>
        public static void Write(string message)
        {
            WriteLog(new NormalLog(), message);
            WriteLog(new DebugLog(), message);
        }

        /// <summary>
        /// 系统日志（log\System\）
        /// </summary>
        public static void WriteSystemlog(string message)
        {
            WriteLog(new SystemLog(), message);
        }

        /// <summary>
        /// 目录与文件（或子目录）名合成路径
        /// </summary>
        public static string CheckPath(string directory, string fileName)
        {
            return Path.Combine(directory, fileName);
        }

        /// <summary>
        /// 目录不存在时创建
        /// </summary>
        public static void CreateDirectory(string directory)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// The entry is first written to memory, so a log that writes nothing (DebugLog with Debug
        /// off) creates no file. Any failure while writing is swallowed, because callers log from
        /// inside their own catch blocks.
        /// </summary>
        private static void WriteLog(Log log, string message)
        {
            try
            {
                log.Date = DateTime.Now;
                log.LogDirectory = CheckPath(AppDomain.CurrentDomain.BaseDirectory, LOGFOLDER);
                log.LogFileExt = LOGFILEEXT;
                log.Message = message;

                byte[] bytes;
                using (MemoryStream ms = new MemoryStream())
                {
                    StreamWriter sw = new StreamWriter(ms, new UTF8Encoding(false));
                    log.Write(sw);
                    sw.Flush();
                    bytes = ms.ToArray();
                }
                if (bytes.Length == 0)
                {
                    return;
                }
                lock (_lock)
                {
                    using (FileStream fs = new FileStream(log.GetLogPath(), FileMode.Append, FileAccess.Write, FileShare.Read))
                    {
                        fs.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
