/*
 * Maps outdoor-unit names to picture names in an import parameter table through one shared
 * adapter. GetPicName looks up a picture by unit name. The other methods read the table, update a
 * row, insert a name-picture pair, delete by ID, or clear every row.
 */
using System.Data;
using System.Linq;

namespace AlteVan
{
    public class OdusImportParameterHelper
    {
        private static readonly db5DataSetTableAdapters.OdusImportParameterTableAdapter adapter = new db5DataSetTableAdapters.OdusImportParameterTableAdapter();

        public static db5DataSet.OdusImportParameterDataTable GetData()
        {
            return adapter.GetData();
        }

        public static string GetPicName(string Name)
        {
            // The match is an exact, case-sensitive string comparison. Only the first matching
            // row's picture is used, and a name with no row yields "-".
            var dr = adapter.GetData().Where(p => p.OdusName == Name).ToList();
            if (dr != null && dr.Count>0)
            {
                return dr[0].PictureName;
            }
            else
            {
                return "-";
            }
        }

        public static bool Updata(System.Data.DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool deleteByID(int id)
        {
            return adapter.DeleteQueryByID(id) > 0;
        }

        public static bool AddToDB(string Name, string PicName)
        {
            return adapter.Insert(Name, PicName) > 0;
        }

        /// <summary>
        ///  清空数据
        /// </summary>
        /// <returns></returns>
        public static bool Dataclear()
        {
            // An already empty table counts as success here. Otherwise DeleteAllData would affect
            // zero rows and report false.
            var drs = adapter.GetData().ToList();
            if (drs == null || drs.Count == 0)
                return true;
            else
                return adapter.DeleteAllData() > 0;
        }
    }
}
