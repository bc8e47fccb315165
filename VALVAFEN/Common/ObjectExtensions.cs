/*
 * Extension helpers for reading numbers from text, converting through Utiltity, formatting
 * strings, and matching models with wildcards.
 */
using System.Text.RegularExpressions;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 对象和字符串的扩展方法
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// 判断是否为数字(可带正负号和小数点)，null 或空白返回false。
        /// </summary>
        public static bool IsNumber(this object obj)
        {
            if (obj == null)
                return false;
            // Accepts forms such as "12", "-3.5", "7." and ".5"; rejects "1e3", "1,000" and a sign
            // on its own.
            return Regex.IsMatch(obj.ToString().Trim(), @"^[+-]?(\d+(\.\d*)?|\.\d+)$");
        }

        /// <summary>
        /// 取出文本中的第一个数字，例如 "50Hz" 返回 "50"，没有数字时返回空字符串。
        /// </summary>
        public static string ToNumber(this string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            // A sign directly before the digits is kept, so "T-5.5x" gives "-5.5"; a trailing dot
            // is dropped, so "3." gives "3".
            Match match = Regex.Match(str, @"[+-]?\d+(\.\d+)?");
            return match.Success ? match.Value : string.Empty;
        }

        /// <summary>
        /// 转换为double，不能转换时返回0。
        /// </summary>
        public static double ConvertDouble(this object obj)
        {
            return Utiltity.ConvertDouble(obj);
        }

        /// <summary>
        /// 转换为int，不能转换时返回0。
        /// </summary>
        public static int ConvertInt(this object obj)
        {
            return Utiltity.ConvertInt(obj);
        }

        /// <summary>
        /// 同 string.Format
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            // Throws FormatException, as string.Format does, when a placeholder index has no
            // matching argument.
            return string.Format(format, args);
        }

        /// <summary>
        /// 型号匹配：pattern 可含通配符 * (任意个字符) 和 ? (一个字符)，整个型号匹配才算匹配，不区分大小写。
        /// </summary>
        public static bool Matches(this string pattern, string value)
        {
            if (pattern == null || value == null)
                return false;
            // Escaping first makes all other regex characters literal; then the escaped \* and \?
            // become .* and ., so "RAS-*" matches "ras-280" but not "XRAS-280".
            string regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(value, regex, RegexOptions.IgnoreCase);
        }
    }
}
