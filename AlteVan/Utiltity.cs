/*
 * Converts text to double for the data layer, giving 0 for null, blank or unparsable input.
 */
using System;

namespace VALVAFENDbMode
{
    /// <summary>
    /// 数据层用的转换方法
    /// </summary>
    public class Utiltity
    {
        /// <summary>
        /// 字符串转为double;为空或不是数字时返回0
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static double ConvertDouble(string str)
        {
            double result = 0;
            if (!string.IsNullOrWhiteSpace(str))
            {
                // TryParse uses the current culture and sets result to 0 on failure; under an
                // en-US culture "1,5" reads as 15, because the comma is taken as a group
                // separator.
                Double.TryParse(str.Trim(), out result);
            }
            return result;
        }
    }
}
