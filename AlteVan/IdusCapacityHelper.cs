/*
 * Serves lookups and edits of the IdusCapacity table through one shared adapter. The lookup loads
 * the whole table and keeps, for one area, the rows whose current range contains the given total.
 * The edit methods return true only when the adapter reports at least one affected row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AlteVan
{
    /// <summary>
    /// 按室内机总电流选断路器和电线截面
    /// </summary>
    public class IdusCapacityHelper
    {
        /// <summary>
        /// Shared by every method. Worked lookup: a total of 12.5 in area 1 matches a row with
        /// MinCapacity 10 and MaxCapacity 16. A total of exactly 16 also matches a next row that
        /// starts at 16; both come back ordered by MinCapacity, so the first element is the lower
        /// band. If no band contains the total, the list is empty.
        /// </summary>
        static readonly db5DataSetTableAdapters.IdusCapacityTableAdapter adapter = new db5DataSetTableAdapters.IdusCapacityTableAdapter();

        /// <summary>
        /// 取得区域内电流范围包含室内机总电流的行,按最小电流排序
        /// </summary>
        /// <param name="totalIndoorCurrent">室内机总电流</param>
        /// <param name="areaId">区域</param>
        /// <returns></returns>
        public static List<db5DataSet.IdusCapacityRow> GetAllIdusCapacity(double totalIndoorCurrent, int areaId)
        {
            // Both bounds are inclusive.
            return adapter.GetData().Where(p => p.Area_ID == areaId && p.MinCapacity <= totalIndoorCurrent && p.MaxCapacity >= totalIndoorCurrent)
                .OrderBy(p => p.MinCapacity).ToList<db5DataSet.IdusCapacityRow>();
        }

        public static DataTable GetAll()
        {
            return adapter.GetData();
        }

        public static bool Add(int Area_ID, double MaxCapacity, double IdusCapacity, double MinCapacity, double ConductingSectional, double GroundSectional, double Type)
        {
            return adapter.Insert(Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type) > 0;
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
