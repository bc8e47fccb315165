using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    /// <summary>
    /// 区域信息,每次调用都从数据库重新读取area表
    /// </summary>
    public class AreaHelper
    {
        static readonly db5DataSetTableAdapters.areaTableAdapter adapter = new db5DataSetTableAdapters.areaTableAdapter();

        /// <summary>
        /// 取得所有区域
        /// </summary>
        /// <returns></returns>
        public static List<db5DataSet.areaRow> GetAreaList()
        {
            return adapter.GetData().ToList<db5DataSet.areaRow>();
        }

        /// <summary>
        /// Returns the row whose Area_ID equals areaId, or null when there is none.
        /// </summary>
        public static db5DataSet.areaRow GetAreaInfoByID(int areaId)
        {
            return adapter.GetData().Where(p => p.Area_ID == areaId).FirstOrDefault();
        }

        /// <summary>
        /// 保存区域的默认单位、默认系列和默认外机
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static bool UpdateArea(db5DataSet.areaRow row)
        {
            return adapter.Update(row) > 0;
        }
    }
}
