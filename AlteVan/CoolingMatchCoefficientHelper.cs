/*
 * Returns the whole CoolingMatchCoefficient table as a typed table, reloaded on each call through
 * the single adapter the class creates on first use.
 */
namespace AlteVan
{
    using AlteVan.db5DataSetTableAdapters;

    /// <summary>
    /// 制冷配比修正系数
    /// </summary>
    public class CoolingMatchCoefficientHelper
    {
        private static readonly CoolingMatchCoefficientTableAdapter adapter = new CoolingMatchCoefficientTableAdapter();

        public static db5DataSet.CoolingMatchCoefficientDataTable GetCoolingMatchCoefficient()
        {
            return adapter.GetData();
        }
    }
}
