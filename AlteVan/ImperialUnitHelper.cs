/*
 * Reads and edits the unit-conversion table through one shared static adapter, and returns true
 * from each write when a row was affected.
 */
namespace AlteVan
{
    public class ImperialUnitHelper
    { static db5DataSetTableAdapters.ImperialUnitTableAdapter adapter = new db5DataSetTableAdapters.ImperialUnitTableAdapter();

        public static db5DataSet.ImperialUnitDataTable GetData()
        {
            return adapter.GetData();
        }


        /// <summary>
        /// Returns the same unfiltered table as GetData; it applies no selection of its own.
        /// </summary>
        public static db5DataSet.ImperialUnitDataTable GetdiaBydata()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 增加单位转换
        /// </summary>
        /// <param name="metric"></param>
        /// <param name="imperial"></param>
        /// <param name="type"></param>
        /// <param name="AreaID"></param>
        /// <returns></returns>
        public static bool add(double metric, string imperial, int type,int AreaID)
        {

            // The metric value, imperial text, type and AreaID are passed in that order to the
            // adapter's Insert.
            return adapter.Insert(metric, imperial, type, AreaID) > 0;


        }


        public static bool updata(System.Data.DataRow dr)
        {

            return adapter.Update(dr) > 0;
        }

        public static bool delete(int ID)
        {

            // Gives false when no row with this ID existed.
            return adapter.DeleteQueryByID(ID) > 0;
        }
    }
}
