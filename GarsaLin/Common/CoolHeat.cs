namespace GarsaLin.Common
{
    /// <summary>
    /// 运行模式，值与项目的 HeatingCool 相同
    /// </summary>
    public enum CoolHeat
    {
        /// <summary>
        /// 制冷
        /// </summary>
        Cool = 0,
        /// <summary>
        /// 制热
        /// </summary>
        Heat = 1,
        /// <summary>
        /// 制冷制热(取两者中大的)
        /// </summary>
        Auto = 2
    }
}
