/*
 * Looks up an indoor-unit class from an outdoor series name, using one shared static adapter that
 * reads the whole table on each call.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    public class IdusRClassHelper
    {
        static db5DataSetTableAdapters.IdusRClassTableAdapter adapter = new db5DataSetTableAdapters.IdusRClassTableAdapter();

        public static string GetIdusRClassByOdusSeri(string odusSeri)
        {
            // The match is an exact string comparison, and when several rows share the series only
            // the first in table order counts.
            var row = adapter.GetData().Where(p => p.OdusSeries == odusSeri).FirstOrDefault();
            if (row != null) return row.IdusClass;
            // Absence is reported as an empty string, not as null.
            return string.Empty;
        }

        public static List<db5DataSet.IdusRClassRow> Getdata()
        {
            return adapter.GetData().ToList();
        }
    }
}
