/*
 * Two static helper classes share one pattern: each owns a single static adapter, reads the whole
 * table on every query, and filters it in memory with LINQ. One class serves outdoor-unit pressure
 * options by model. The other serves outdoor series recommendations by function type and area.
 * Writes pass rows or values to the adapter and report whether any row was affected.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AlteVan
{
    public class OdusPressureHelper
    {
        static db5DataSetTableAdapters.OdusPressureTableAdapter adapter = new db5DataSetTableAdapters.OdusPressureTableAdapter();

        public static List<db5DataSet.OdusPressureRow> GetSeriesPressure()
        {
            // The list holds the table's rows, so edits to a row can later be saved through update
            // or UpdateSeriesPressure.
            return adapter.GetData().ToList();
        }

        public static db5DataSet.OdusPressureDataTable AllData()
        {
            return adapter.GetData();
        }

        public static bool update(DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool UpdateSeriesPressure(DataRow rowSP)
        {
            // Does the same as update; both hand the row to the same adapter.
            return adapter.Update(rowSP) > 0;
        }

        public static bool AddData(int Outdoor_ID, string Series, string OdusModel, string Pressure_Optional, string Description, bool IsRecommend)
        {
            return adapter.Insert(Outdoor_ID, Series, OdusModel, Pressure_Optional, Description, IsRecommend) > 0;
        }

        public static List<db5DataSet.OdusPressureRow> GetData(string Name)
        {
            // Matches OdusModel exactly against Name and returns an empty list when none match.
            return adapter.GetData().Where(p => p.OdusModel == Name).ToList();
        }

        public static bool Delete(int ID)
        {
            return adapter.DeleteById(ID) > 0;
        }
    }

    public class OdusSeriesRecommendHelper
    {
        static db5DataSetTableAdapters.OdusSeriesRecommendTableAdapter adapter = new db5DataSetTableAdapters.OdusSeriesRecommendTableAdapter();
        public static List<db5DataSet.OdusSeriesRecommendRow> GetoudsList(int FuncType, int AreaId)
        {
            // Both FuncType and AreaId must match; for example FuncType 2 with AreaId 1 keeps only
            // rows carrying both values.
            return adapter.GetData().Where(p => p.FuncType == FuncType && p.AreaId == AreaId).ToList();
        }
        public static db5DataSet.OdusSeriesRecommendDataTable GetAllOdusSeriesRecommend()
        {
            return adapter.GetData();
        }

        public static bool Update(System.Data.DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool Add(string buildingType, int funType, int areaId, string Model, bool isR)
        {
            // The building type, function type, area, model and recommend flag are passed in that
            // order.
            return adapter.Insert(buildingType, funType, areaId, Model, isR) > 0;
        }

        public static bool Delete(int ID)
        {
            return adapter.DeleteById(ID) > 0;
        }
    }
}
