namespace GarsaLin.Common
{
    /// <summary>
    /// 当前单位设置下各类单位的符号（用于报表表头）
    /// </summary>
    public class LocalUnits
    {
        /// <summary>
        /// 能力单位
        /// </summary>
        public string CapacityUnitStr { get; set; }

        /// <summary>
        /// 管径单位
        /// </summary>
        public string DimensionUnitStr { get; set; }

        /// <summary>
        /// 长度单位
        /// </summary>
        public string LengthUnitStr { get; set; }

        /// <summary>
        /// 温度单位
        /// </summary>
        public string TemperatureUnitStr { get; set; }

        /// <summary>
        /// 风量单位
        /// </summary>
        public string WindVolUnitStr { get; set; }

        /// <summary>
        /// 重量单位
        /// </summary>
        public string WeighUnitStr { get; set; }
    }
}
