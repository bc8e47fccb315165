using System.ComponentModel;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 冷媒追加量计算参数类型(表CalculateParameter的ParaType)
    /// FloorCalculator filters the table with ParaType 1 to 4: 1 and 3 give kg per metre by liquid
    /// pipe size, 2 and 4 the additional charge by outdoor module and capacity ratio; 3 and 4 are
    /// the North American tables.
    /// </summary>
    public enum CalculateParameter
    {
        [Description("配管冷媒追加量")]
        PipeCharge = 1,

        [Description("系统冷媒追加量")]
        SystemCharge = 2,

        [Description("配管冷媒追加量(北美)")]
        PipeChargeNorthAmerican = 3,

        [Description("系统冷媒追加量(北美)")]
        SystemChargeNorthAmerican = 4
    }
}
