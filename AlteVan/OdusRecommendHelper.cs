using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    /// <summary>
    /// Reads and edits the table that pairs indoor-unit names with outdoor units per area, through
    /// one shared static adapter. The two checks scan the whole table on each call for a given
    /// indoor name. IsFirstRecommend also needs the IsRecommend flag set on a matching row. The two
    /// Delete overloads remove a row either by its ID alone or by handing all of its values to the
    /// adapter.
    /// </summary>
    public class OdusRecommendHelper
    {
        static db5DataSetTableAdapters.OdusRecommendTableAdapter adapter = new db5DataSetTableAdapters.OdusRecommendTableAdapter();
     
        public static bool IsFirstRecommend(string IdusName)
        {
            // True when at least one row for this indoor name is marked recommended; rows that
            // exist but are not marked give false.
            return adapter.GetData().Where(p => p.IdusName == IdusName && p.IsRecommend).ToList().Count > 0;
        }

        public static bool IsInRecommend(string IdusName)
        {
            // True for any row with this indoor name, whether or not it is recommended, so it is
            // true whenever IsFirstRecommend is.
            return adapter.GetData().Where(p => p.IdusName == IdusName).ToList().Count > 0;
        }

        public static db5DataSet.OdusRecommendDataTable GetOdusByIdus()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.OdusRecommendRow> GetOdusById(int AreaId)
        {
            // Filters on AreaId only; the parameter is an area, not a row ID.
            return adapter.GetData().Where(p=>p.AreaId==AreaId).ToList();
        }
        /// <summary>
        /// 增加室内机室外机推荐表
        /// </summary>
        /// <param name="areaid"></param>
        /// <param name="iduname"></param>
        /// <param name="oduname"></param>
        /// <param name="isreconmend"></param>
        /// <returns></returns>
        public static bool Add(int areaid,string iduname,string oduname,bool isreconmend)
        {
            return adapter.Insert(areaid, iduname, oduname, isreconmend) > 0;
        }

        /// <summary>
        /// 更新室内机室外机推荐表
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static bool Update(System.Data.DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool Delete(int id, int areaid, string iduname, string oduname, bool isreconmend)
        {
            // All five values go to the adapter's Delete, and the result is false when no row was
            // removed.
            return adapter.Delete(id, areaid, iduname, oduname, isreconmend) > 0;
        }

        public static bool Delete(int id)
        {
            // Removes by ID alone, with no check on the other columns.
            return adapter.DeleteById(id) > 0;
        }
    }
}
