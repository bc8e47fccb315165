/*
 * Finds a sort ID for a series and model pair by reading the whole modifyID table through one
 * shared static adapter.
 */
using System.Data;
using System.Linq;

namespace AlteVan
{
    public class ModityIdHelper
    {
        static db5DataSetTableAdapters.modifyIDTableAdapter adapter = new db5DataSetTableAdapters.modifyIDTableAdapter();

        public static int GetSortId(string serices, string modelName)
        {
            var row = adapter.GetData().Where(p => p.OutSeries == serices && p.TypeName == modelName).FirstOrDefault();
            // Both OutSeries and TypeName must match exactly; the first matching row wins.
            if (row != null) return row.SortID;
            // A missing pair yields 0, which a caller cannot tell apart from a stored SortID of 0.
            return 0;
        }

    }
}
