namespace VALVAFEN.Room
{
    /// <summary>
    /// 房间类型。数值上传服务器时按int保存
    /// </summary>
    public enum RoomTypeEnum
    {
        None = 0,
        /// <summary>
        /// 矩形
        /// </summary>
        Rectangle = 1,
        /// <summary>
        /// L型
        /// </summary>
        LForm = 2,
        /// <summary>
        /// T型
        /// </summary>
        TForm = 3,
        /// <summary>
        /// 三角形
        /// </summary>
        Triangle = 4,
        /// <summary>
        /// 菱形
        /// </summary>
        Rhombus = 5
    }
}
