using System;
using System.IO;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 日志记录的基类：一条消息及其时间，子类决定写到哪个文件
    /// </summary>
    [Serializable]
    public abstract class Log
    {
        /// <summary>
        /// 记录时间，也决定按天分的文件名
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 日志根目录
        /// </summary>
        public string LogDirectory { get; set; }

        /// <summary>
        /// 日志文件扩展名，如 ".log"
        /// </summary>
        public string LogFileExt { get; set; }

        /// <summary>
        /// 日志内容
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 写一行：时间 + 内容
        /// </summary>
        public virtual void Write(StreamWriter sw)
        {
            sw.WriteLine(Date.ToString("yyyy-MM-dd HH:mm:ss") + " " + Message);
        }

        /// <summary>
        /// 本条日志所在文件的完整路径
        /// </summary>
        public abstract string GetLogPath();
    }
}
