/*
 * Static helpers over the branch-model table, one per read or write. All calls share one static
 * table adapter. Each read fetches the whole table again and filters it in memory. Each write
 * sends its row or values back through the adapter and reports whether any row was affected.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    public class BranchModelHelper
    {
        /// <summary>
        /// Shared by every method of the class and created once, when the type is first used.
        /// </summary>
        static db5DataSetTableAdapters.BranchModelTableAdapter adapter = new db5DataSetTableAdapters.BranchModelTableAdapter();

        public static db5DataSet.BranchModelDataTable GetBranchModel()
        {
            return adapter.GetData();
        }
        public static List<db5DataSet.BranchModelRow> GetBranchModelByArea(double dArea)
        {
            // Each call fetches the full table and then keeps only the rows whose AreaID equals
            // dArea.
            return adapter.GetData().Where(p=>p.AreaID==dArea).ToList();
        }

        public static System.Data.DataRow[] GetBranchModelByType(string strArea, string strType)
        {
            // The filter is built as a DataTable.Select expression; a null type becomes empty, and
            // quotes are doubled, so area "1" and type Wall'Mount give AreaID = 1 AND Type =
            // 'Wall''Mount'; strArea goes in unquoted and must read as a value.
            return adapter.GetData().Select(string.Format("AreaID = {0} AND Type = '{1}'",strArea,(strType ?? string.Empty).Replace("'", "''")));
        }

        public static bool Update(System.Data.DataRow dr)
        {
            // The adapter writes the row according to its RowState, so an unchanged row affects
            // nothing and gives false.
            return adapter.Update(dr) > 0;
        }

        public static bool Add(int Areaid, string BranchModel, string LoadMin, string LoadMax,string Type)
        {
            return adapter.Insert(Areaid, BranchModel, LoadMin, LoadMax, Type) > 0;
        }
        public static bool Delete(int  ID)
        {
            return adapter.DeleteByid(ID) > 0;
        }
    }
}
