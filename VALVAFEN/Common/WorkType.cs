namespace VALVAFEN.Common
{
    /// <summary>
    /// 工作模式，值与项目的 HeatingCool 相同
    /// </summary>
    public enum WorkType
    {
        /// <summary>
        /// 制冷
        /// </summary>
        COOL = 0,
        /// <summary>
        /// 制热
        /// </summary>
        HEAT = 1,
        /// <summary>
        /// 制冷制热
        /// </summary>
        COOLANDHEAT = 2
    }
}
