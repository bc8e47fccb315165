/*
 * A daily log written under a System subfolder of LogDirectory, which is created before the
 * yyyyMMdd-named file path is returned.
 */
using System;
namespace VALVAFEN.Common
{
    [Serializable]
    class SystemLog : Log
    {
        public override string GetLogPath()
        {
            string sysdir = Logger.CheckPath(LogDirectory, "System");
            Logger.CreateDirectory(sysdir);
            return Logger.CheckPath(sysdir, Date.ToString("yyyyMMdd") + LogFileExt);
        }
    }
}
