namespace VALVAFEN.Draw
{
    /// <summary>
    /// 三角形直角所在的方位。数值上传服务器时按int保存
    /// </summary>
    public enum TriangleFormEnum
    {
        None = 0,
        /// <summary>
        /// 右下
        /// </summary>
        BR = 1,
        /// <summary>
        /// 左下
        /// </summary>
        BL = 2,
        /// <summary>
        /// 右上
        /// </summary>
        TR = 3,
        /// <summary>
        /// 左上
        /// </summary>
        TL = 4
    }
}
