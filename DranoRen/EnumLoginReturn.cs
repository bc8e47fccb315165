namespace DranoRen
{
    /// <summary>
    /// 登录结果（MyUser.States）
    /// </summary>
    public enum EnumLoginReturn
    {
        /// <summary>
        /// 登录成功
        /// </summary>
        SUCCESS = 1
    }
}
