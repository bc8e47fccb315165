/*
 * Looks up a capacity correction value in the odusmodify table. A row must match all five keys
 * exactly, and the static adapter is created before first use even though it is declared after the
 * method.
 */
using System.Data;
using System.Linq;

namespace AlteVan
{
    public class OdusModifyHelper
    {
        /// <summary>
        /// 得到修正率
        /// </summary>
        /// <returns></returns>
        public static double GetCapByParam(int sortId, double inDB, double outDB, double i_prcent, int type)
        {
            // Every condition uses exact equality, including the three doubles. The first matching
            // row's Q is returned, and no match at all returns 0.
            var row = (from p in adapter.GetData()
                       where p.Type == type
                       && p.OutName == sortId
                       && p.InTemp == inDB
                       && p.OutTemp == outDB
                       && p.Capacity == i_prcent
                       select p).FirstOrDefault();
            if (row != null)
            {
                return row.Q;
            }
            return 0;
        }
        private static readonly AlteVan.db5DataSetTableAdapters.odusmodifyTableAdapter adapter = new AlteVan.db5DataSetTableAdapters.odusmodifyTableAdapter();
    }
}
