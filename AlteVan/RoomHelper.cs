using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AlteVan
{
    /// <summary>
    /// 房间类型及其负荷,每次调用都从数据库重新读取Room表
    /// </summary>
    public class RoomHelper
    {
        static readonly db5DataSetTableAdapters.RoomTableAdapter adapter = new db5DataSetTableAdapters.RoomTableAdapter();

        /// <summary>
        /// 取得所有的房间类型
        /// </summary>
        /// <returns></returns>
        public static List<db5DataSet.RoomRow> GetRoomList()
        {
            // Sorted by SortNumber, so the first row is the room type new rooms start with.
            return adapter.GetData().OrderBy(p => p.SortNumber).ToList<db5DataSet.RoomRow>();
        }

        /// <summary>
        /// The argument is a DataTable.Select filter expression such as "Id=3", not SQL.
        /// </summary>
        public static List<DataRow> GetRoomList(string where)
        {
            return adapter.GetData().Select(where).ToList();
        }

        public static DataTable GetRoomDataTable()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 增加一个房间类型
        /// </summary>
        public static bool AddRoom(string typeCn, string coolLoad, string windLoad, string heatLoad, string commentCn, int roomId, int sortNumber)
        {
            // Only the Chinese name and remark are given: the English name takes the Chinese one,
            // the English remark and the maximum load get "-".
            return adapter.Insert(roomId, typeCn, typeCn, coolLoad, heatLoad, windLoad, "-", commentCn, "-", sortNumber) > 0;
        }

        public static bool UpdateRoom(DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        /// <summary>
        /// 删除所有房间类型
        /// </summary>
        public static bool DeleteAll()
        {
            return adapter.DeleteAllData() > 0;
        }

        public static bool DeleteByID(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

        /// <summary>
        /// 导入一个房间类型
        /// </summary>
        public static bool ImportRoom(string typeCn, string typeEn, string coolLoad, string windLoad, string heatLoad, string remarkCn, string remarkEn,
            string maxLoad, int roomId, int sortNumber)
        {
            return adapter.Insert(roomId, typeCn, typeEn, coolLoad, heatLoad, windLoad, maxLoad, remarkCn, remarkEn, sortNumber) > 0;
        }
    }
}
