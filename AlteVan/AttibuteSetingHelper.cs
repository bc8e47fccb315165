/*
 * Reads and edits the AttibuteSeting table through one shared table adapter. GetData returns the
 * whole table, and the insert, update and delete wrappers return true only when the adapter
 * reports at least one affected row.
 */
using System.Data;

namespace AlteVan
{
    /// <summary>
    /// 规格参数表的属性设置,AttributeName是idus/odus表的列名
    /// </summary>
    public class AttibuteSetingHelper
    {
        static readonly db5DataSetTableAdapters.AttibuteSetingTableAdapter adapter = new db5DataSetTableAdapters.AttibuteSetingTableAdapter();

        public static DataTable GetData()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 增加一个属性  type: 0-室内机  1-室外机
        /// </summary>
        public static bool InsertName(string attributeName, string attributeZH, string attributeEN, double type, bool isMetric, int sortNumber, int transType, string splitString)
        {
            // The int cast truncates the double type, so 1.9 is stored as 1 and -0.5 as 0.
            return adapter.Insert(attributeName, attributeZH, attributeEN, (int)type, isMetric, sortNumber, transType, splitString) > 0;
        }

        public static bool updateName(DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool deleteName(int id)
        {
            return adapter.DeleteById(id) > 0;
        }
    }
}
