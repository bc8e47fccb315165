namespace GarsaLin.Common
{
    /// <summary>
    /// 外机功能类型，值与项目的 IsHeatPump 相同
    /// </summary>
    public enum FuncType
    {
        /// <summary>
        /// 热回收
        /// </summary>
        HeatRecovery = 3
    }
}
