namespace DranoRen
{
    /// <summary>
    /// 网络环境，值与 VALVAFEN.Common.NetworkManager.iNetType 相同
    /// </summary>
    public enum NetworkEnvironments
    {
        /// <summary>
        /// 外网
        /// </summary>
        OUT = 1,
        /// <summary>
        /// 内网
        /// </summary>
        IN = 3
    }
}
