namespace VALVAFEN.Draw
{
    /// <summary>
    /// 墙线标注类型
    /// </summary>
    public enum DrawWallMarkEnum
    {
        /// <summary>
        /// 中线
        /// </summary>
        Middle,
        /// <summary>
        /// 外线
        /// </summary>
        Outside,
        /// <summary>
        /// 内线
        /// </summary>
        Inside
    }
}
