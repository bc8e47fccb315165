/*
 * Reads and edits the OdusTubeTie table through one shared table adapter. Pipe diameters travel as
 * text, matching the string columns of the table, and each write returns true only when the
 * adapter reports at least one affected row.
 */
using System.Data;

namespace AlteVan
{
    /// <summary>
    /// 室外机连接管的管径,按外机型号和类型(Type)填写
    /// </summary>
    public class OdusTubeTieHelper
    {
        static readonly db5DataSetTableAdapters.OdusTubeTieTableAdapter adapter = new db5DataSetTableAdapters.OdusTubeTieTableAdapter();

        public static DataTable GetOdusTubeTie()
        {
            return adapter.GetData();
        }

        public static bool Add(string OutdoorModel, string LTubeDiameter, string GTubeDiameter1, string GTubeDiameter2, int areaId, int type)
        {
            return adapter.Insert(OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, areaId, type) > 0;
        }

        public static bool Update(DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }
    }
}
