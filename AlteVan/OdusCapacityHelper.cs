/*
 * Loads the whole outdoor-unit capacity table and returns its rows as a list, querying the
 * database again on every call.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    public class OdusCapacityHelper
    {
        private static readonly AlteVan.db5DataSetTableAdapters.OdusCapacityTableAdapter adapter = new AlteVan.db5DataSetTableAdapters.OdusCapacityTableAdapter();

        public static List<db5DataSet.OdusCapacityRow> GetAllOdusCapacity()
        {
            return adapter.GetData().ToList();
        }
    }
}
