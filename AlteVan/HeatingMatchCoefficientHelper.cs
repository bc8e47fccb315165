/*
 * Returns the whole HeatingMatchCoefficient table as a typed table, reloaded on each call through
 * the single adapter the class creates on first use.
 */
namespace AlteVan
{
    using AlteVan.db5DataSetTableAdapters;

    /// <summary>
    /// 制热配比修正系数
    /// </summary>
    public class HeatingMatchCoefficientHelper
    {
        private static readonly HeatingMatchCoefficientTableAdapter adapter = new HeatingMatchCoefficientTableAdapter();

        public static db5DataSet.HeatingMatchCoefficientDataTable GetHeatingMatchCoefficient()
        {
            return adapter.GetData();
        }
    }
}
