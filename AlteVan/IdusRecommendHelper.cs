/*
 * Manages indoor-unit recommendation records keyed by area and room through one shared adapter.
 * The read methods load the whole table and filter it in memory. The write methods call adapter
 * queries and return true when any row changes. SelectIdBy finds the ID of a record stored by Add,
 * and Update(short, int) and Delete both take that ID.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AlteVan
{
    public class IdusRecommendHelper
    {
        private static readonly AlteVan.db5DataSetTableAdapters.IdusRecommendTableAdapter adapter = new AlteVan.db5DataSetTableAdapters.IdusRecommendTableAdapter();
        public static db5DataSet.IdusRecommendDataTable GetIdusRecommend()
        {
            return adapter.GetData();
        }
        /// <summary>
        /// The arguments come in room-then-area order, which is the reverse of Add and SelectIdBy.
        /// Each call reloads the full table before it filters.
        /// </summary>
        public static List<db5DataSet.IdusRecommendRow> GetIdusRecommendByRoomIdAreaId(int strRoomId,int strAreaId)
        {           
            return (from o in adapter.GetData() where o.AreaId == strAreaId && o.RoomId == strRoomId select o).ToList();
            
        }

        /// <summary>
        /// 增加一条新的记录
        /// </summary>
        /// <param name="areaid"></param>
        /// <param name="roomid"></param>
        /// <param name="indoorS"></param>
        /// <param name="disPlay"></param>
        /// <returns></returns>
        public static bool Add(int areaid, int roomid, int indoorS ,short disPlay)
        {
            bool result = false;
            int i = adapter.Insert(areaid, roomid, indoorS, disPlay);
            if (i > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Gives the ID only when exactly one row matches. Both zero and several matches return -1,
        /// so a duplicate cannot be told apart from a missing record.
        /// </summary>
        public static int SelectIdBy(int areaid, int roomid, int indoorS)
        {
            var allDatas = (from o in adapter.GetData() where o.AreaId == areaid && o.RoomId == roomid && o.IndoorSerialId == indoorS select o).ToList();
            if (allDatas.Count == 1)
                return allDatas[0].ID;
            else
                return -1;
        }

        /// <summary>
        /// 修改数据项
        /// </summary>
        /// <param name="disPlay"></param>
        /// <param name="iId"></param>
        /// <returns></returns>
        public static bool Update(short disPlay,int iId)
        {
            bool result = false;
            // Changes only the display value of the row with ID iId. A nonexistent ID affects no
            // rows, so the method returns false.
            int i = adapter.UpdateQuery(disPlay, iId);
            if ( i> 0)
            {
                result= true;
            }
            return  result;
        }
        /// <summary>
        /// 添加，修改数据项
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static bool Update(DataRow dr)
        {

            // The row's RowState decides whether the adapter inserts, updates or deletes it. An
            // unchanged row affects nothing and gives false.
            return adapter.Update(dr) > 0;
        }

        /// <summary>
        /// 删除数据项
        /// </summary>
        /// <param name="iID"></param>
        /// <returns></returns>
        public static bool Delete(int iID)
        {
            bool result = false;
            // Returns false when no row has this ID.
            int i = adapter.DeleteQuery(iID);
            if (i > 0)
            {
                result = true;
            }
            return result;
        }
    }
}
