namespace VALVAFEN.Room
{
    /// <summary>
    /// 墙类型。数值上传服务器时按int保存
    /// </summary>
    public enum WallTypeEnum
    {
        None = 0,
        /// <summary>
        /// 内墙
        /// </summary>
        IW = 1,
        /// <summary>
        /// 外墙
        /// </summary>
        OW = 2
    }
}
