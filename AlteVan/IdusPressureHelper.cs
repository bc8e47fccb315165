/*
 * Manages pressure settings in two tables through two shared adapters: IdusPressure header rows,
 * each with a DisPlay value and an IndoorSerialId, and IdusPressureItem rows that point to a
 * header through IdusPressureId. AddDataToMain creates a header and returns its ID, which the item
 * methods take as IdusPressureId; the other methods read, update or delete rows and report success
 * as an affected row count above zero.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    public class IdusPressureHelper
    {
        static readonly db5DataSetTableAdapters.IdusPressureTableAdapter adapter = new AlteVan.db5DataSetTableAdapters.IdusPressureTableAdapter();

        static readonly db5DataSetTableAdapters.IdusPressureItemTableAdapter adapterItem = new AlteVan.db5DataSetTableAdapters.IdusPressureItemTableAdapter();

        public static List<db5DataSet.IdusPressureRow> GetIdusPressureDataTable(bool tfNewWind)
        {
            // Sorts by DisPlay before filtering, and FindAll keeps that order, so the list comes
            // back ascending by DisPlay with only rows whose IsNewWind equals tfNewWind.
            return adapter.GetData().OrderBy(p => p.DisPlay).ToList().FindAll(o => o.IsNewWind == tfNewWind);
        }

        public static db5DataSet.IdusPressureDataTable GetAllData()
        {
            return adapter.GetData();
        }

        public static db5DataSet.IdusPressureItemDataTable GetIdusPressureItem()
        {
            return adapterItem.GetData();
        }

        public static List<db5DataSet.IdusPressureItemRow> GetIdusPressureItemDataTable()
        {
            return adapterItem.GetData().ToList();
        }

        public static int GetIDbyindoorid(int display, int indoorid)
        {

            List<db5DataSet.IdusPressureRow> ids = adapter.GetData().Where(p => p.DisPlay == display && p.IndoorSerialId == indoorid).ToList<db5DataSet.IdusPressureRow>();
            // 0 signals no header for this DisPlay and IndoorSerialId pair; with several matches
            // the first in table order is returned.
            if (ids.Count == 0) return 0;
            return ids[0].ID;
        }


        public static int AddDataToMain(int display, int indoorid, string Description, bool IsNewWind)
        {
            if (adapter.Insert(display, indoorid, Description, IsNewWind) > 0)
            {
                db5DataSet.IdusPressureDataTable dt = adapter.GetData();
                // The new ID is read back after a reload as the highest ID for this indoor series.
                return dt.Where(p => p.IndoorSerialId == indoorid).Max(p => p.ID);
            }
            // A failed insert returns 0, the same value GetIDbyindoorid uses for not found.
            return 0;
        }

        public static bool AddIdusPressureItem(int IdusPressureId, string Model, int DefaultPressure, string Pressure_Optional, int CapacityMin, int CapacityMax, string Desctiption)
        {
            // Insert takes Desctiption before CapacityMax, the reverse of this method's parameter
            // order; keep that swap when changing either side.
            return adapterItem.Insert(IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax) > 0;
        }
        public static bool deleteIdusPressureItem(int id)
        {
            return adapterItem.DeleteByID(id) > 0;
        }

        public static bool deleteIdusPressure(int id)
        {
            return adapter.DeleteByID(id) > 0;
        }

        public static bool updatePressure(int display, int indoorid, int ID)
        {
            return adapter.UpdateByID(display, indoorid, ID) > 0;
        }


        public static bool updateIdusPressureItem(int ID, int IdusPressureId, string Model, int DefaultPressure,
            string Pressure_Optional, int CapacityMin, int CapacityMax, string Desctiption)
        {
            // Same swapped order as in AddIdusPressureItem, with ID passed last as the row key.
            return adapterItem.UpdateByID(IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, Desctiption, CapacityMax, ID) > 0;
        }

    }
}
