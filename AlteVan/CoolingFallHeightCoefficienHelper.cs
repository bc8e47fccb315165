/*
 * Hands out the whole CoolingFallHeightCoefficien table, reloaded from the database on every call
 * through one shared adapter.
 */
namespace AlteVan
{
    using AlteVan.db5DataSetTableAdapters;

    public class CoolingFallHeightCoefficienHelper
    {
        private static readonly CoolingFallHeightCoefficienTableAdapter adapter = new CoolingFallHeightCoefficienTableAdapter();

        public static db5DataSet.CoolingFallHeightCoefficienDataTable GetData()
        {
            return adapter.GetData();
        }
    }
}
