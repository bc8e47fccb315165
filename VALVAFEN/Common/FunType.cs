using System.ComponentModel;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 外机功能类型，值与项目的 IsHeatPump 及数据表的 FuncType 相同
    /// </summary>
    public enum FunType
    {
        /// <summary>
        /// 热泵
        /// </summary>
        [Description("热泵")]
        HeatPump = 1,
        /// <summary>
        /// 热回收
        /// </summary>
        [Description("热回收")]
        HeatRecovery = 3,
        /// <summary>
        /// 多联热水机
        /// </summary>
        [Description("多联热水机")]
        VRFWaterHeater = 4
    }
}
