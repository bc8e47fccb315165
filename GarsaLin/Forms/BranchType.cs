using System.ComponentModel;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 分歧管类型(表BranchModel的Type)
    /// FloorCalculator.GetBranchModel takes 0/1 for indoor branches and 2/3 for the outdoor side
    /// (two-pipe / three-pipe); NPOIHelper counts type 4 for mode-converter unions.
    /// </summary>
    public enum BranchType
    {
        [Description("室内侧两管分歧管")]
        IndoorTwoPipe = 0,

        [Description("室内侧三管分歧管")]
        IndoorThreePipe = 1,

        [Description("室外侧两管分歧管")]
        OutdoorTwoPipe = 2,

        [Description("室外侧三管分歧管")]
        OutdoorThreePipe = 3,

        [Description("模式转换器连接组件")]
        ModeConvertUnion = 4
    }
}
