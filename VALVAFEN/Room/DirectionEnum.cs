namespace VALVAFEN.Room
{
    /// <summary>
    /// 方向（墙的方位、机组风向）。数值上传服务器时按int保存：0无 1上 2下 3左 4右
    /// </summary>
    public enum DirectionEnum
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 3,
        Right = 4
    }
}
