/*
 * Routes ReserveInfo log messages into VALVAFEN.Common.Logger, so both share one log.
 */
namespace ReserveInfo
{
    /// <summary>
    /// 配置文件读写的日志，写入程序的普通日志
    /// </summary>
    public static class XmlLogger
    {
        public static void Write(string message)
        {
            VALVAFEN.Common.Logger.Write(message);
        }
    }
}
