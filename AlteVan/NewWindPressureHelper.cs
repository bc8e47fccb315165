
/*
 * Reads and edits the new-wind pressure table through one shared static adapter. Each write
 * returns true when at least one row changed.
 */
namespace AlteVan
{
    public class NewWindPressureHelper
    {
        static db5DataSetTableAdapters.NewWindPressureTableAdapter adapter = new db5DataSetTableAdapters.NewWindPressureTableAdapter();

        public static db5DataSet.NewWindPressureDataTable Get()
        {
            return adapter.GetData();
        }

        public static bool Update(System.Data.DataRow dr)
        {
            // Only rows with pending changes are written, so an untouched row gives false.
            return adapter.Update(dr) > 0;
        }

        public static bool Add(string Model,int AreaId,string Pressure_Optional,
            string Parameter,int Type,bool IsRecommend)
        {
            // IsRecommend is stored with the row as given, and nothing here checks for duplicates.
            return adapter.Insert(Model, AreaId, Pressure_Optional, Parameter, Type, IsRecommend) > 0;
        }

        public static bool Delete(int ID)
        {
            return adapter.DeleteByid(ID) > 0;
        }
    }
}
