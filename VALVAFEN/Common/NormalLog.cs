/*
 * A daily log written straight into LogDirectory, one yyyyMMdd-named file per day, after creating
 * the directory.
 */
using System;
namespace VALVAFEN.Common
{
    [Serializable]
    class NormalLog : Log
    {
        public override string GetLogPath()
        {
            Logger.CreateDirectory(LogDirectory);
            return Logger.CheckPath(LogDirectory, Date.ToString("yyyyMMdd") + LogFileExt);
        }
    }
}
