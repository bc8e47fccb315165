/*
 * Gives the data layer its own names for the common logging code. Log adds nothing to the common
 * base class it derives from, and DBLogger passes both path calls straight to the common Logger
 * and returns its result unchanged.
 */
using System;

namespace AlteVan
{
    /// <summary>
    /// 数据层日志的基类，与 VALVAFEN.Common.Log 相同
    /// </summary>
    [Serializable]
    public abstract class Log : VALVAFEN.Common.Log
    {
    }

    /// <summary>
    /// 数据层日志的路径工具，交给 VALVAFEN.Common.Logger
    /// </summary>
    public static class DBLogger
    {
        public static string CheckPath(string directory, string fileName)
        {
            return VALVAFEN.Common.Logger.CheckPath(directory, fileName);
        }

        public static void CreateDirectory(string directory)
        {
            VALVAFEN.Common.Logger.CreateDirectory(directory);
        }
    }
}
