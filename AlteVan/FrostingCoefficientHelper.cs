/*
 * Wraps one shared frosting coefficient adapter: GetFrostingCoefficient reads the whole table, and
 * each write reports success when the adapter affects at least one row.
 */
using System.Data;

namespace AlteVan
{
    public class FrostingCoefficientHelper
    {
        private static readonly AlteVan.db5DataSetTableAdapters.FrostingCoefficientTableAdapter adapter = new AlteVan.db5DataSetTableAdapters.FrostingCoefficientTableAdapter();
        public static db5DataSet.FrostingCoefficientDataTable GetFrostingCoefficient()
        {
            return adapter.GetData();
        }
        public static bool UpdateFrostingCoefficient(DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }
        public static bool AddFrostingCoefficient(double Odoor_DBT, double Coefficient)
        {
            return adapter.Insert(Odoor_DBT, Coefficient) > 0;
        }
        /// <summary>
        /// This overload passes the ID and both column values to the adapter's Delete. The overload
        /// below passes only the ID to DeleteById.
        /// </summary>
        public static bool DeleteFrostingCoefficient(int ID, double Odoor_DBT, double Coefficient)
        {
            return adapter.Delete(ID, Odoor_DBT, Coefficient) > 0;
        }
        public static bool DeleteFrostingCoefficient(int ID)
        {
            return adapter.DeleteById(ID) > 0;
        }

    }
}
