/*
 * Three serializable Log subclasses differ only in where their dated log file goes. Debug logs go
 * under a "debug" subfolder of LogDirectory, system logs under "System", and normal logs directly
 * in LogDirectory. Each creates its folder before returning the path. The debug kind also writes
 * only while the Debug app setting reads true.
 */
using System;
using System.IO;
using System.Configuration;


namespace AlteVan
{
    [Serializable()]
    class DebugLog : Log
    {
        public override string GetLogPath()
        {
            string path = DBLogger.CheckPath(LogDirectory, "debug");
            DBLogger.CreateDirectory(path);
            // The file name is Date formatted as a four-digit year, two-digit month and two-digit
            // day, followed by LogFileExt, so each day gets its own file.
            return DBLogger.CheckPath(path, this.Date.ToString("yyyyMMdd") + LogFileExt);
        }

        public bool WDebugLog
        {
            get 
            {
                string str = ConfigurationManager.AppSettings["Debug"];
                // A missing or blank setting means off, and because case is ignored, "TRUE" or
                // "True" also switch it on.
                return !string.IsNullOrWhiteSpace(str) && str.Equals("true", StringComparison.CurrentCultureIgnoreCase);
            }
        }
        public override void Write(StreamWriter sw)
        {
            if (WDebugLog)
            {
                base.Write(sw);
            }
        }
    }

    [Serializable()]
    class NormalLog : Log
    {
        public override string GetLogPath()
        {
            DBLogger.CreateDirectory(LogDirectory);
            return DBLogger.CheckPath(LogDirectory, this.Date.ToString("yyyyMMdd") + LogFileExt);
        }
    }

    [Serializable()]
    class SystemLog : Log
    {
        public override string GetLogPath()
        {
            string path = DBLogger.CheckPath(LogDirectory, "System");
            DBLogger.CreateDirectory(path);
            return DBLogger.CheckPath(path, this.Date.ToString("yyyyMMdd") + LogFileExt);
        }
    }
}
