namespace GarsaLin.Common
{
    /// <summary>
    /// 系统形式，值与项目的 IsHeatPump 相同
    /// </summary>
    public enum HeaterSystemMode
    {
        /// <summary>
        /// 热泵热回收系统（需要模式转换器）
        /// </summary>
        HeatPumpHeatRecovery = 3
    }
}
