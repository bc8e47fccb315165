namespace VALVAFEN.Draw
{
    /// <summary>
    /// 图块类型。数值上传服务器时按int保存：0无 1矩形 2三角形
    /// </summary>
    public enum DrawFormTypeEnum
    {
        None = 0,
        /// <summary>
        /// 矩形
        /// </summary>
        Rectangle = 1,
        /// <summary>
        /// 三角形
        /// </summary>
        Triangle = 2
    }
}
