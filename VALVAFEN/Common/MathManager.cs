using System;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 数学计算
    /// </summary>
    public static class MathManager
    {
        /// <summary>
        /// 百分数转换为小数，例如相对湿度 50(%) 返回 0.5。
        /// </summary>
        public static double GetPercent(double value)
        {
            return Math.Round(value / 100, 4);
        }
    }
}
