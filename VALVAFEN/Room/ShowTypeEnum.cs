namespace VALVAFEN.Room
{
    /// <summary>
    /// 图库显示类型
    /// </summary>
    public enum ShowTypeEnum
    {
        /// <summary>
        /// 房间
        /// </summary>
        Room,
        /// <summary>
        /// 空调
        /// </summary>
        AC
    }
}
