/*
 * Reads and edits the IdusBranchTubeTie table through one shared table adapter. The read returns
 * the whole table. Add, Update and Delete return true only when the adapter reports at least one
 * affected row, so deleting an id that does not exist gives false.
 */
using System.Data;

namespace AlteVan
{
    /// <summary>
    /// 室内机及分歧管连接管的管径,按能力范围(MinEnergy,MaxEnergy]和类型(Type)填写
    /// </summary>
    public class IdusBranchTubeTieHelper
    {
        static readonly db5DataSetTableAdapters.IdusBranchTubeTieTableAdapter adapter = new db5DataSetTableAdapters.IdusBranchTubeTieTableAdapter();

        public static DataTable GetIdusBranchTubeTie()
        {
            return adapter.GetData();
        }

        public static bool Add(float MinEnergy, float MaxEnergy, float LTubeDiameter, float GTubeDiameter1, float GTubeDiameter2, int areaId, int type)
        {
            return adapter.Insert(MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, areaId, type) > 0;
        }

        public static bool Update(DataRow dr)
        {
            // The RowState of dr decides what the adapter does with it; an Unchanged row affects
            // no row, and the method then returns false.
            return adapter.Update(dr) > 0;
        }

        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }
    }
}
