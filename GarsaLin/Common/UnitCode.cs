using System.ComponentModel;

namespace GarsaLin.Common
{
    /// <summary>
    /// 单位类型，值与参数表(AttibuteSeting)的 TransType 相同
    /// </summary>
    public enum UnitCode
    {
        /// <summary>
        /// 温度 ℃/℉
        /// </summary>
        [Description("温度")]
        TemperatureUnit = 1,
        /// <summary>
        /// 长度 m/ft
        /// </summary>
        [Description("长度")]
        LengthUnit = 2,
        /// <summary>
        /// 管径(尺寸) mm/inch
        /// </summary>
        [Description("管径")]
        DimensionUnit = 3,
        /// <summary>
        /// 重量 kg/lbs
        /// </summary>
        [Description("重量")]
        WeighUnit = 4,
        /// <summary>
        /// 能力 kW/kBtu/h
        /// </summary>
        [Description("能力")]
        CapacityUnit = 5,
        /// <summary>
        /// 压强 Pa/inWG
        /// </summary>
        [Description("压强")]
        PressureUnit = 7,
        /// <summary>
        /// 风量 m³/h/CFM
        /// </summary>
        [Description("风量")]
        WindVol = 9,
        /// <summary>
        /// 面积 m²/ft²
        /// </summary>
        [Description("面积")]
        AreaUnit = 10
    }
}
