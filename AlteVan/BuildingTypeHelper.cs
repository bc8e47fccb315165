/*
 * Wraps one shared BuildingType table adapter in static methods: reads return the whole table, or
 * its rows sorted by ID as a list, and each write returns true only when the adapter reports at
 * least one affected row.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    public class BuildingTypeHelper
    {
        /// <summary>
        /// Created once and shared by every method of the class, so all reads and writes go through
        /// the same adapter instance.
        /// </summary>
        static readonly db5DataSetTableAdapters.BuildingTypeTableAdapter adapter = new db5DataSetTableAdapters.BuildingTypeTableAdapter();
        /// <summary>
        /// 取得所有的房间的中文名称
        /// </summary>
        /// <returns></returns>
        public static List<db5DataSet.BuildingTypeRow> GetRoomList()
        {
            // Sorts ascending by ID in memory after the full table has been loaded.
            List<db5DataSet.BuildingTypeRow> lst = adapter.GetData().OrderBy(t => t.ID).ToList<db5DataSet.BuildingTypeRow>();
            return lst;
        }

        public static db5DataSet.BuildingTypeDataTable GetBuilding()
        {
            return adapter.GetData();
        }

        public static bool AddBuildingType(string buildingType_Ch, string remark, string buildingType_En, int display_Order,
            int buildingType_ID)
        {
            bool flag = adapter.Insert(buildingType_Ch, remark, buildingType_En, display_Order, buildingType_ID) > 0;
            return flag;
        }

        public static bool UpdateBuildingType(db5DataSet.BuildingTypeRow buildingType)
        {
            bool flag = adapter.Update(buildingType) > 0;
            return flag;
        }

        public static bool Update(System.Data.DataRow dr)
        {
            bool flag = adapter.Update(dr) > 0;
            return flag;
        }

        public static bool DeleteBuildingType(db5DataSet.BuildingTypeRow buildingType)
        {
            // Hands the adapter every column value of the row, not just its ID; Delete(int) below
            // removes by ID alone.
            bool flag = adapter.Delete(buildingType.ID, buildingType.BuildingType_Ch,
                buildingType.Remark, buildingType.BuildingType_En, buildingType.Display_Order, buildingType.BuildingType_ID) > 0;
            return flag;
        }

        public static bool Delete(int ID)
        {
            bool flag = adapter.DeleteById(ID) > 0;
            return flag;
        }
    }
}
