/*
 * Reads the IndoorSerial table through one shared adapter, returning it either as the typed table
 * or as a list of its rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    public class IndoorSerialManager
    {
        static readonly db5DataSetTableAdapters.IndoorSerialTableAdapter adapter = new db5DataSetTableAdapters.IndoorSerialTableAdapter();

        public static db5DataSet.IndoorSerialDataTable GetIndoorSerial()
        {
            return adapter.GetData();
        }
        public static List<db5DataSet.IndoorSerialRow> Getdata()
        {
            return adapter.GetData().ToList();
        }

    }
}
