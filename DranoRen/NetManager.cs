namespace DranoRen
{
    /// <summary>
    /// 当前网络环境（NetworkEnvironments 的值），由主程序在启动时确认后写入
    /// </summary>
    public static class NetManager
    {
        public static int NetworkStyle { get; set; }
    }
}
