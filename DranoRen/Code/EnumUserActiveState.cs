namespace DranoRen.Code
{
    /// <summary>
    /// 用户在线状态，以整数值发给服务器（UpdateUserState）
    /// </summary>
    public enum EnumUserActiveState
    {
        /// <summary>
        /// 离线
        /// </summary>
        Offline = 0,
        /// <summary>
        /// 在线
        /// </summary>
        Online = 1
    }
}
