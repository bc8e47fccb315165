/*
 * Wraps one static table adapter, shared by every call, to add a row of capacity, fall height,
 * pipe length and coefficient, or read the whole table.
 */
namespace AlteVan
{
    using AlteVan.db5DataSetTableAdapters;

    public class HeatingFallHeightCoefficienHelper
    {
        private static readonly HeatingFallHeightCoefficienTableAdapter adapter = new HeatingFallHeightCoefficienTableAdapter();

        public static bool Insert(double Capacity, int FallHeight, int PipeLength, double Coefficien)
        {
            // True only when the adapter reports at least one affected row.
            return (adapter.Insert(new double?(Capacity), new int?(FallHeight), new int?(PipeLength), new double?(Coefficien)) > 0);
        }

        public static db5DataSet.HeatingFallHeightCoefficienDataTable GetData()
        {
            return adapter.GetData();
        }
    }
}
