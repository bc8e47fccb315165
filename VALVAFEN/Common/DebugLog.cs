/*
 * A log type that writes only when the Debug app setting is true, and files its output under a
 * debug subfolder with one file per day.
 */
using System;
using System.IO;
using System.Configuration;

namespace VALVAFEN.Common
{
    [Serializable]
    class DebugLog : Log
    {
        public bool WDebugLog
        {
            get
            {
                string value = ConfigurationManager.AppSettings["Debug"];
                // The match ignores case, and a missing or blank setting turns debug output off.
                return !string.IsNullOrWhiteSpace(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
            }
        }

        public override void Write(StreamWriter sw)
        {
            // When debug output is off, nothing is written to the writer.
            if (WDebugLog)
            {
                base.Write(sw);
            }
        }

        public override string GetLogPath()
        {
            string sysdir = Logger.CheckPath(LogDirectory, "debug");
            Logger.CreateDirectory(sysdir);
            return Logger.CheckPath(sysdir, Date.ToString("yyyyMMdd") + LogFileExt);
        }
    }
}
