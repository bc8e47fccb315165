/*
 * Provides the shared helpers: lenient conversions that return a default instead of throwing,
 * DataTable helpers that read the coefficient tables, binary file storage, and access to the start
 * directory and appSettings. The conversion methods are the base for the rest: GetValue reads axis
 * cells through ConvertDouble, so a table built by ArrayConvertToDatatable or read from the
 * database can be snapped to without type checks. FilterDataTable and TransRowToCol both go
 * through DataTable.Select, so filter and sort strings follow DataColumn expression syntax. The
 * class keeps no state of its own.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 通用工具类：类型转换、DataTable处理、文件序列化、程序路径和配置读取。
    /// </summary>
    public static class Utiltity
    {
        #region 类型转换

        /// <summary>
        /// 转换为double，null、DBNull、空白或不是数字时返回0。
        /// </summary>
        public static double ConvertDouble(object obj)
        {
            return ConvertDouble(obj, 0);
        }

        /// <summary>
        /// 转换为double，null、DBNull、空白或不是数字时返回默认值。
        /// </summary>
        public static double ConvertDouble(object obj, double defaultValue)
        {
            // DBNull is checked before ToString because its text is empty and would only fall
            // through to the default more slowly; both lead to defaultValue.
            if (obj == null || obj == DBNull.Value)
                return defaultValue;
            double result;
            // double.TryParse(string) uses the current culture, so the decimal and group
            // separators follow the machine settings; text with leading or trailing spaces still
            // parses because of the Trim.
            if (double.TryParse(obj.ToString().Trim(), out result))
                return result;
            return defaultValue;
        }

        /// <summary>
        /// 转换为int，带小数的文本四舍五入取整，不能转换时返回0。
        /// </summary>
        public static int ConvertInt(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return 0;
            string str = obj.ToString().Trim();
            int result;
            // Whole-number text takes this path exactly; only text with a fraction or an exponent
            // reaches the double branch.
            if (int.TryParse(str, out result))
                return result;
            double dResult;
            // The range check keeps the cast within int: "1e10" gives 0 instead of an out-of-range
            // value. Rounding is away from zero, so "2.5" gives 3 and "-2.5" gives -3, not the
            // banker's 2 and -2.
            if (double.TryParse(str, out dResult) && dResult >= int.MinValue && dResult <= int.MaxValue)
                return (int)Math.Round(dResult, MidpointRounding.AwayFromZero);
            return 0;
        }

        /// <summary>
        /// 转换为float，不能转换时返回0。
        /// </summary>
        public static float ConvertFloat(string str)
        {
            float result;
            // Unlike the other converters this takes a string, so a DBNull cell must be turned
            // into text by the caller; null returns 0.
            if (str != null && float.TryParse(str.Trim(), out result))
                return result;
            return 0;
        }

        /// <summary>
        /// 转换为bool：识别 true/false 文本，数字非0为true（数据库中是否字段可能以数字保存），其他返回false。
        /// </summary>
        public static bool ConvertBool(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return false;
            // A boxed bool is returned directly, so a bit column read from a DataRow needs no
            // parsing.
            if (obj is bool)
                return (bool)obj;
            string str = obj.ToString().Trim();
            bool result;
            // bool.TryParse ignores case, so "True", "false" and "TRUE" are recognised; "yes"
            // fails both parses and returns false.
            if (bool.TryParse(str, out result))
                return result;
            double dResult;
            // Numeric text counts as true when non-zero: "1" and "-1" give true, "0" and "0.0"
            // give false.
            if (double.TryParse(str, out dResult))
                return dResult != 0;
            return false;
        }

        /// <summary>
        /// 转换为Guid，不能转换时返回Guid.Empty。
        /// </summary>
        public static Guid ConvertStringToGuid(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return Guid.Empty;
            // A boxed Guid from a uniqueidentifier column is returned as is; anything else is
            // parsed from its text.
            if (obj is Guid)
                return (Guid)obj;
            Guid result;
            if (Guid.TryParse(obj.ToString().Trim(), out result))
                return result;
            return Guid.Empty;
        }

        /// <summary>
        /// 去掉文本中除数字和小数点以外的字符，例如 "50Hz" 返回 "50"。
        /// </summary>
        public static string RemoveNotNumber(string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            // Only digits and dots survive, so a minus sign is dropped ("-5" becomes "5") and
            // several dots stay ("1.2.3V" becomes "1.2.3", which ConvertDouble then turns into its
            // default).
            return Regex.Replace(str, @"[^0-9\.]", "");
        }

        /// <summary>
        /// 型号匹配：pattern 为表中记录的型号，可含通配符 * (任意个字符) 和 ? (一个字符)，
        /// 整个型号匹配才算匹配，不区分大小写。
        /// </summary>
        public static bool Matches(string pattern, string value)
        {
            return pattern.Matches(value);
        }

        #endregion

        #region DataTable处理

        /// <summary>
        /// 把字符串数组转换为一列(Value, double)的DataTable，数组中的非数字项跳过，用作修正系数表的坐标轴。
        /// </summary>
        public static DataTable ArrayConvertToDatatable(string[] arr)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Value", typeof(double));
            // A null array gives an empty table with the Value column, which GetValue treats as
            // "no axis" and returns the value unchanged.
            if (arr == null)
                return dt;
            foreach (string item in arr)
            {
                double value;
                // Order and duplicates of the array are kept; only text that does not parse as
                // double is dropped.
                if (double.TryParse(item.Trim(), out value))
                {
                    dt.Rows.Add(value);
                }
            }
            return dt;
        }

        /// <summary>
        /// 把数值对到坐标轴表(第一列)中的值上，以便之后按表值精确查找。
        /// </summary>
        /// <param name="dt">坐标轴表</param>
        /// <param name="value">实际值</param>
        /// <param name="flag">1：取最接近的表值(相同距离取大的)；其他：取不小于实际值的最小表值，超出最大值时取最大值</param>
        /// <returns>表为空时返回原值</returns>
        public static double GetValue(DataTable dt, double value, int flag)
        {
            // With no axis values there is nothing to snap to, so the caller gets its own value
            // back.
            if (dt == null || dt.Rows.Count == 0)
                return value;

            bool found = false;
            double result = value;
            // max is tracked on every row so the flag other than 1 can fall back to the largest
            // axis value when every entry is below the input.
            double max = double.MinValue;
            foreach (DataRow dr in dt.Rows)
            {
                // Only the first column is read, and a cell that is not numeric counts as 0.
                double axis = ConvertDouble(dr[0]);
                if (axis > max)
                    max = axis;

                if (flag == 1)
                {
                    double diff = Math.Abs(axis - value);
                    double oldDiff = Math.Abs(result - value);
                    // found must be tested first: result starts equal to value, so oldDiff is 0
                    // and no real axis entry could beat it. With axis 10, 20, 30 and value 15, 10
                    // is taken first (diff 5), 20 replaces it on the tie because it is larger, and
                    // 30 (diff 15) is ignored, giving 20.
                    if (!found || diff < oldDiff || (diff == oldDiff && axis > result))
                    {
                        result = axis;
                        found = true;
                    }
                }
                else if (axis >= value && (!found || axis < result))
                {
                    result = axis;
                    found = true;
                }
            }

            // With flag 1 a non-empty table always sets found, so this fallback only applies to
            // the other mode when value exceeds every entry.
            if (!found)
                result = max;
            return result;
        }

        /// <summary>
        /// 按条件和排序筛选出新的DataTable(结构同原表)。
        /// </summary>
        /// <param name="dt">原表</param>
        /// <param name="filter">筛选条件，空表示全部</param>
        /// <param name="sort">排序，空表示原顺序</param>
        public static DataTable FilterDataTable(DataTable dt, string filter, string sort)
        {
            // Clone copies columns and constraints but no rows, so the result has the same
            // structure; ImportRow copies each selected row with its values and row state.
            DataTable newDt = dt.Clone();
            // An empty or null filter selects all rows; the filter and sort strings use DataColumn
            // expression syntax, and an invalid one throws here.
            foreach (DataRow dr in dt.Select(filter, sort))
            {
                newDt.ImportRow(dr);
            }
            return newDt;
        }

        /// <summary>
        /// 行转列：按 rowFields 分组成行，colField 的每个不同值成为一列，单元格取 valueField 的值。
        /// 例如 (Capacity,FallHeight) 为行，每个 PipeLength 为一列，单元格为 Coefficien。
        /// </summary>
        /// <param name="dt">原表</param>
        /// <param name="rowFields">成为行的列，逗号分隔，行按这些列排序</param>
        /// <param name="colField">其值成为新列的列</param>
        /// <param name="valueField">单元格取值的列</param>
        /// <param name="filter">原表的筛选条件，空表示全部</param>
        /// <param name="colSort">新列的排序</param>
        /// <param name="defaultValue">没有对应记录时单元格的值，null 表示空</param>
        public static DataTable TransRowToCol(DataTable dt, string rowFields, string colField, string valueField, string filter, string colSort, object defaultValue)
        {
            // Every listed key must be a column of dt, otherwise dt.Columns[key] is null on the
            // next loop; spaces after commas are removed by the Trim.
            string[] keys = rowFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < keys.Length; i++)
            {
                keys[i] = keys[i].Trim();
            }

            // The key columns come first in the result, which the default-filling loop below
            // depends on when it starts at index keys.Length.
            DataTable result = new DataTable();
            foreach (string key in keys)
            {
                result.Columns.Add(dt.Columns[key].ColumnName, dt.Columns[key].DataType);
            }

            //新列：colField 的不同值
            foreach (DataRow dr in dt.Select(filter, colSort))
            {
                string colName = dr[colField].ToString();
                if (!result.Columns.Contains(colName))
                {
                    result.Columns.Add(colName, dt.Columns[valueField].DataType);
                }
            }

            // Rows are visited sorted by rowFields, so result rows appear in that order; the
            // grouping itself does not depend on the sort because every visit searches all result
            // rows.
            foreach (DataRow dr in dt.Select(filter, rowFields))
            {
                //找到同一组的行，没有则新建
                DataRow newRow = null;
                foreach (DataRow row in result.Rows)
                {
                    bool same = true;
                    foreach (string key in keys)
                    {
                        // object.Equals compares boxed values, so two rows belong together only
                        // when every key has the same type and value; DBNull equals DBNull.
                        if (!object.Equals(row[key], dr[key]))
                        {
                            same = false;
                            break;
                        }
                    }
                    if (same)
                    {
                        newRow = row;
                        break;
                    }
                }

                if (newRow == null)
                {
                    newRow = result.NewRow();
                    foreach (string key in keys)
                    {
                        newRow[key] = dr[key];
                    }
                    // A new group row starts with defaultValue in every pivot column, so a
                    // combination with no source row keeps it. In the example, Capacity 2 has no
                    // PipeLength 10 row, giving the row (2, 0.95, default).
                    for (int i = keys.Length; i < result.Columns.Count; i++)
                    {
                        newRow[i] = defaultValue ?? DBNull.Value;
                    }
                    result.Rows.Add(newRow);
                }
                // If several source rows share a key group and colField value, the last one
                // visited overwrites the cell.
                newRow[dr[colField].ToString()] = dr[valueField];
            }
            return result;
        }

        /// <summary>
        /// 枚举转换为DataTable：keyName 列为枚举名，valName 列为枚举值(int)，Description 列为枚举的描述(没有描述时为枚举名)。
        /// </summary>
        public static DataTable EnumToDataTable(Type enumType, string keyName, string valName)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(keyName, typeof(string));
            dt.Columns.Add(valName, typeof(int));
            dt.Columns.Add("Description", typeof(string));

            // Enum.GetNames returns names ordered by their underlying values, so rows come in
            // value order; names that share a value each get their own row.
            foreach (string name in Enum.GetNames(enumType))
            {
                string description = name;
                // Only the first DescriptionAttribute on the enum field is used; without one the
                // Description column repeats the name.
                object[] attrs = enumType.GetField(name).GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs.Length > 0)
                {
                    description = ((DescriptionAttribute)attrs[0]).Description;
                }

                DataRow dr = dt.NewRow();
                dr[keyName] = name;
                // The value column is int, so the enum value is converted with Convert.ToInt32
                // after parsing the name back to the enum.
                dr[valName] = Convert.ToInt32(Enum.Parse(enumType, name));
                dr["Description"] = description;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        #endregion

        #region 文件序列化

        /// <summary>
        /// 把对象(须标记[Serializable])序列化保存到文件。
        /// </summary>
        public static void FileSerialize(string filePath, object obj)
        {
            // FileMode.Create replaces an existing file, so the file holds only the last object
            // written; every object in the graph must be marked [Serializable] or Serialize
            // throws.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 从文件反序列化对象，文件不存在时返回null。
        /// </summary>
        public static object FileDeSerialize(string filePath)
        {
            // A missing file returns null instead of throwing, so callers must check for null
            // before casting the result.
            if (!File.Exists(filePath))
                return null;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                return formatter.Deserialize(fs);
            }
        }

        #endregion

        /// <summary>
        /// 程序启动目录(以目录分隔符结尾)
        /// </summary>
        public static string GetStartPath
        {
            // AppDomain.BaseDirectory is the directory of the running program, not the current
            // working directory, so paths built from it do not change when the working directory
            // does.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// 程序配置文件(app.config)的读取
        /// </summary>
        public static class Config
        {
            /// <summary>
            /// 读取 appSettings 中的配置项，没有该项时返回默认值。
            /// </summary>
            public static string AppConfigGet(string key, string defaultValue)
            {
                string value = ConfigurationManager.AppSettings[key];
                // The indexer returns null only for a missing key; a key present with an empty
                // value returns the empty string, not defaultValue.
                return value ?? defaultValue;
            }
        }
    }
}
