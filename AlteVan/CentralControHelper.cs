/*
 * Looks up central controller rows by loading the whole CentralControl table through one shared
 * adapter, filtering it with LINQ in memory and returning a new list on each call.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    /// <summary>
    /// 中央控制器,一行为一个控制方案下的一个型号
    /// </summary>
    public class CentralControHelper
    {
        static readonly db5DataSetTableAdapters.CentralControlTableAdapter adapter = new db5DataSetTableAdapters.CentralControlTableAdapter();

        /// <summary>
        /// 取得地区的所有控制器  0-中国  1-其他
        /// </summary>
        public static List<db5DataSet.CentralControlRow> GetContral(int region)
        {
            return adapter.GetData().Where(p => p.Region == region).ToList<db5DataSet.CentralControlRow>();
        }

        /// <summary>
        /// 取得区域内某个控制方案的所有型号,方案名称可以是中文或英文名称
        /// </summary>
        public static List<db5DataSet.CentralControlRow> GetContralModel(string controlName, int area)
        {
            // The name must equal the Chinese or the English column exactly, by case-sensitive
            // ordinal comparison, and the row must also belong to the given area.
            return adapter.GetData().Where(p => (p.ControlNameCN == controlName || p.ControlNameEN == controlName) && p.AreaId == area).ToList<db5DataSet.CentralControlRow>();
        }
    }
}
