namespace GarsaLin.Model
{
    /// <summary>
    /// 制冷制热类型，值与项目的 HeatingCool 相同
    /// </summary>
    public enum HeatingCool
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
        /// 制冷制热
        /// </summary>
        CoolAndHeat = 2
    }
}
