/*
 * Converts values between the metric units the program stores and the units currently chosen by
 * six static switches. Each conversion asks IsMetric which switch governs the unit kind, returns
 * the value untouched when that switch is metric, and otherwise applies a fixed factor or the
 * temperature formula. ToOutputUnit goes from stored metric to the display unit and rounds to 2
 * decimals, while ToInputUnit inverts it and rounds to 4. The int, float, string and object
 * overloads only widen or parse the value first, and ToDimensionOutputUnit writes imperial pipe
 * sizes as eighth-inch fractions.
 */
using System;

namespace GarsaLin.Common
{
    /// <summary>
    /// 公制/英制单位转换。程序内部一律保存公制值(℃、m、mm、kg、kW、Pa、m³/h、m²)，
    /// 显示时用 ToOutputUnit 转为当前单位，输入时用 ToInputUnit 转回公制。
    /// 各单位开关由登录(地域)、打开项目和单位设置窗体设置，true为公制，false为英制。
    /// </summary>
    public static class UnitConversion
    {
        #region 单位开关

        /// <summary>
        /// 温度：true ℃，false ℉
        /// </summary>
        public static bool m_bTemperatureC = true;
        /// <summary>
        /// 长度：true m，false ft（风量、面积随长度单位）
        /// </summary>
        public static bool m_bLengthM = true;
        /// <summary>
        /// 管径：true mm，false inch
        /// </summary>
        public static bool m_bDimensionsMm = true;
        /// <summary>
        /// 重量：true kg，false lbs
        /// </summary>
        public static bool m_bWeightKg = true;
        /// <summary>
        /// 能力：true kW，false kBtu/h
        /// </summary>
        public static bool m_bCapacityKw = true;
        /// <summary>
        /// 压强：true Pa，false inWG
        /// </summary>
        public static bool m_bPressurePa = true;

        #endregion

        #region 换算系数

        /// <summary>
        /// Each factor turns a metric value into its imperial unit, so output multiplies and input
        /// divides by the same constant; for example 10 kW × 3.41214 gives 34.12 kBtu/h.
        /// </summary>
        private const double FtPerM = 1 / 0.3048;                 //1 ft = 0.3048 m
        private const double InchPerMm = 1 / 25.4;                //1 inch = 25.4 mm
        private const double LbPerKg = 1 / 0.45359237;            //1 lb = 0.45359237 kg
        private const double KBtuhPerKw = 3412.14163 / 1000;      //1 kW = 3412.14163 Btu/h
        private const double InWGPerPa = 1 / 249.08891;           //1 inWG(4℃) = 249.08891 Pa
        private const double CfmPerM3h = 1 / 1.69901082;          //1 CFM = 1.69901082 m³/h
        /// <summary>
        /// Area reuses the length factor squared, so 1 m² becomes about 10.7639 ft², shown as
        /// 10.76.
        /// </summary>
        private const double Ft2PerM2 = FtPerM * FtPerM;          //1 ft² = 0.09290304 m²

        #endregion

        /// <summary>
        /// 当前设置下该类单位是否为公制
        /// </summary>
        private static bool IsMetric(UnitCode unitCode)
        {
            // Unit kinds without a case fall to the default and count as metric, so both
            // directions pass them through unchanged. Air volume and area share the length switch
            // and cannot be set apart from it.
            switch (unitCode)
            {
                case UnitCode.TemperatureUnit:
                    return m_bTemperatureC;
                case UnitCode.LengthUnit:
                case UnitCode.WindVol:
                case UnitCode.AreaUnit:
                    return m_bLengthM;
                case UnitCode.DimensionUnit:
                    return m_bDimensionsMm;
                case UnitCode.WeighUnit:
                    return m_bWeightKg;
                case UnitCode.CapacityUnit:
                    return m_bCapacityKw;
                case UnitCode.PressureUnit:
                    return m_bPressurePa;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 当前设置下的单位符号
        /// </summary>
        public static string GetUnitSymbol(UnitCode unitCode)
        {
            bool metric = IsMetric(unitCode);
            // Each symbol follows the same switch IsMetric picks, so the symbol matches the
            // converted number; unlisted kinds get an empty string.
            switch (unitCode)
            {
                case UnitCode.TemperatureUnit:
                    return metric ? "℃" : "℉";
                case UnitCode.LengthUnit:
                    return metric ? "m" : "ft";
                case UnitCode.DimensionUnit:
                    return metric ? "mm" : "inch";
                case UnitCode.WeighUnit:
                    return metric ? "kg" : "lbs";
                case UnitCode.CapacityUnit:
                    return metric ? "kW" : "kBtu/h";
                case UnitCode.PressureUnit:
                    return metric ? "Pa" : "inWG";
                case UnitCode.WindVol:
                    return metric ? "m³/h" : "CFM";
                case UnitCode.AreaUnit:
                    return metric ? "m²" : "ft²";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 当前设置下各类单位的符号
        /// </summary>
        public static LocalUnits GetUnitSymbol()
        {
            // The switches are read at call time, so a LocalUnits built earlier keeps its old
            // symbols after a switch changes.
            LocalUnits units = new LocalUnits();
            units.CapacityUnitStr = GetUnitSymbol(UnitCode.CapacityUnit);
            units.DimensionUnitStr = GetUnitSymbol(UnitCode.DimensionUnit);
            units.LengthUnitStr = GetUnitSymbol(UnitCode.LengthUnit);
            units.TemperatureUnitStr = GetUnitSymbol(UnitCode.TemperatureUnit);
            units.WindVolUnitStr = GetUnitSymbol(UnitCode.WindVol);
            units.WeighUnitStr = GetUnitSymbol(UnitCode.WeighUnit);
            return units;
        }

        #region 输出(公制→当前单位)

        /// <summary>
        /// 公制值转换为当前单位的值，英制结果保留2位小数
        /// </summary>
        public static double ToOutputUnit(this double value, UnitCode unitCode)
        {
            // Metric values come back exactly as stored, without the 2-decimal rounding applied to
            // imperial results.
            if (IsMetric(unitCode))
                return value;

            double result;
            switch (unitCode)
            {
                case UnitCode.TemperatureUnit:
                    // 25 ℃ gives 25 × 1.8 + 32 = 77 ℉.
                    result = value * 1.8 + 32;
                    break;
                case UnitCode.LengthUnit:
                    result = value * FtPerM;
                    break;
                case UnitCode.DimensionUnit:
                    result = value * InchPerMm;
                    break;
                case UnitCode.WeighUnit:
                    result = value * LbPerKg;
                    break;
                case UnitCode.CapacityUnit:
                    result = value * KBtuhPerKw;
                    break;
                case UnitCode.PressureUnit:
                    result = value * InWGPerPa;
                    break;
                case UnitCode.WindVol:
                    result = value * CfmPerM3h;
                    break;
                case UnitCode.AreaUnit:
                    result = value * Ft2PerM2;
                    break;
                default:
                    result = value;
                    break;
            }
            // Because of this rounding a round trip can drift: 1 m shows as 3.28 ft, which
            // ToInputUnit turns back into 0.9997 m.
            return Math.Round(result, 2);
        }

        public static double ToOutputUnit(this int value, UnitCode unitCode)
        {
            // Widens to double and reuses the double conversion, so switch handling and rounding
            // are identical.
            return ((double)value).ToOutputUnit(unitCode);
        }

        public static double ToOutputUnit(this float value, UnitCode unitCode)
        {
            return ((double)value).ToOutputUnit(unitCode);
        }

        /// <summary>
        /// 文本按数字转换，不是数字时按0
        /// </summary>
        public static double ToOutputUnit(this string value, UnitCode unitCode)
        {
            return VALVAFEN.Common.Utiltity.ConvertDouble(value).ToOutputUnit(unitCode);
        }

        public static double ToOutputUnit(this object value, UnitCode unitCode)
        {
            // Hands the object to ConvertDouble and converts the resulting double with the same
            // switch and rounding rules.
            return VALVAFEN.Common.Utiltity.ConvertDouble(value).ToOutputUnit(unitCode);
        }

        /// <summary>
        /// 管径输出：公制原样输出；英制换算为英寸并按1/8英寸取整，写成分数，例如 9.52 → 3/8，28.6 → 1-1/8。
        /// 不是数字的内容原样返回。
        /// </summary>
        public static string ToDimensionOutputUnit(this object value, UnitCode unitCode)
        {
            // Null becomes empty text, which fails to parse below and so comes back as an empty
            // string.
            string text = value == null ? string.Empty : value.ToString().Trim();
            double mm;
            // Parsing uses the current culture; text that is not a number is returned trimmed but
            // otherwise unchanged.
            if (!double.TryParse(text, out mm))
                return text;
            // Only imperial pipe sizes take the fraction path; metric dimensions and every other
            // unit kind fall back to the plain numeric conversion and default number formatting.
            if (IsMetric(unitCode) || unitCode != UnitCode.DimensionUnit)
                return mm.ToOutputUnit(unitCode).ToString();

            // Converts to inches and counts eighths, rounding halves away from zero: 12.7 mm is
            // 0.5 in, exactly 4 eighths.
            int eighths = (int)Math.Round(mm * InchPerMm * 8, MidpointRounding.AwayFromZero);
            int whole = eighths / 8;
            int numerator = eighths % 8;
            // Returning early on a whole number keeps zero out of the loop below, where 0 % 2
            // would stay 0 and the loop would never end.
            if (numerator == 0)
                return whole.ToString();
            int denominator = 8;
            // Halves numerator and denominator while the numerator is even, so 4 eighths becomes
            // 2/4 and then 1/2.
            while (numerator % 2 == 0)
            {
                numerator /= 2;
                denominator /= 2;
            }
            string fraction = numerator + "/" + denominator;
            // Below one inch only the fraction is written; from one inch up the whole part is
            // joined with a hyphen, as 38.1 mm gives 12 eighths, whole 1, remainder 4/8, written
            // 1-1/2.
            return whole > 0 ? whole + "-" + fraction : fraction;
        }

        #endregion

        #region 输入(当前单位→公制)

        /// <summary>
        /// 当前单位的值转换为公制值，英制结果保留4位小数
        /// </summary>
        public static double ToInputUnit(this double value, UnitCode unitCode)
        {
            // Metric input is stored as typed, without rounding.
            if (IsMetric(unitCode))
                return value;

            double result;
            switch (unitCode)
            {
                case UnitCode.TemperatureUnit:
                    // The inverse of the output formula: 77 ℉ gives (77 − 32) / 1.8 = 25 ℃.
                    result = (value - 32) / 1.8;
                    break;
                case UnitCode.LengthUnit:
                    result = value / FtPerM;
                    break;
                case UnitCode.DimensionUnit:
                    result = value / InchPerMm;
                    break;
                case UnitCode.WeighUnit:
                    result = value / LbPerKg;
                    break;
                case UnitCode.CapacityUnit:
                    result = value / KBtuhPerKw;
                    break;
                case UnitCode.PressureUnit:
                    result = value / InWGPerPa;
                    break;
                case UnitCode.WindVol:
                    result = value / CfmPerM3h;
                    break;
                case UnitCode.AreaUnit:
                    result = value / Ft2PerM2;
                    break;
                default:
                    result = value;
                    break;
            }
            // Stored values keep 4 decimals: 100 CFM gives 100 × 1.69901082 = 169.901082, stored
            // as 169.9011 m³/h.
            return Math.Round(result, 4);
        }

        public static double ToInputUnit(this float value, UnitCode unitCode)
        {
            // Widens to double and applies the double conversion with its rounding.
            return ((double)value).ToInputUnit(unitCode);
        }

        /// <summary>
        /// 文本按数字转换，不是数字时按0
        /// </summary>
        public static double ToInputUnit(this string value, UnitCode unitCode)
        {
            // The parsed number is converted with the current switches, so the same text stores a
            // different metric value depending on which unit is selected.
            return VALVAFEN.Common.Utiltity.ConvertDouble(value).ToInputUnit(unitCode);
        }

        #endregion
    }
}
