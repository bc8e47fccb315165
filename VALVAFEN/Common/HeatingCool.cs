namespace VALVAFEN.Common
{
    /// <summary>
    /// 制冷制热类型，值与项目的 HeatingCool 相同（0制冷，1制热，2制冷制热）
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
        Heating = 1,
        /// <summary>
        /// 制热（同 Heating）
        /// </summary>
        Heat = 1,
        /// <summary>
        /// 制冷制热
        /// </summary>
        CoolHeating = 2
    }
}
