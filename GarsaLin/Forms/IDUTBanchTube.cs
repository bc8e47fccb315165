using System.ComponentModel;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 分歧管配管类型(表IdusBranchTubeTie的Type)
    /// PipingHelper picks the row by capacity for: 1 mode converters and heat-recovery branches
    /// without a converter, 2 heat-recovery pipes at a converter, 3 heat-recovery indoor units fed
    /// by a branch, 4 indoor units and 5 branches of other systems, 6/7 the joints between outdoor
    /// modules (heat recovery / other systems).
    /// </summary>
    public enum IDUTBanchTube
    {
        [Description("热回收三管")]
        HeatRecoveryThreePipe = 1,

        [Description("热回收模式转换器配管")]
        HeatRecoveryModeConvert = 2,

        [Description("热回收分歧管至内机")]
        HeatRecoveryIndoor = 3,

        [Description("分歧管至内机")]
        Indoor = 4,

        [Description("分歧管")]
        Branch = 5,

        [Description("热回收外机模块连接管")]
        HeatRecoveryOutdoorJoint = 6,

        [Description("外机模块连接管")]
        OutdoorJoint = 7
    }
}
