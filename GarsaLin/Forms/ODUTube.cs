using System.ComponentModel;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室外机连接管类型(表OdusTubeTie的Type)
    /// PipingHelper looks up 1/3 (heat recovery) or 4/6 (other systems) for the outdoor unit's own
    /// pipe, single module or combined, and 2 or 5 for each module of a combined unit.
    /// </summary>
    public enum ODUTube
    {
        [Description("热回收单模块外机配管")]
        HeatRecoverySingle = 1,

        [Description("热回收组合模块配管")]
        HeatRecoveryModule = 2,

        [Description("热回收组合外机配管")]
        HeatRecoveryCombined = 3,

        [Description("单模块外机配管")]
        Single = 4,

        [Description("组合模块配管")]
        Module = 5,

        [Description("组合外机配管")]
        Combined = 6
    }
}
