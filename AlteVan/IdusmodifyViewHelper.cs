/*
 * Loads the entire view through one shared adapter, then filters and sorts it in memory rather
 * than in the query.
 */
namespace AlteVan
{
    using AlteVan.db5DataSetTableAdapters;
    using System.Collections.Generic;
    using System.Linq;

    public class IdusmodifyViewHelper
    {
        private static readonly IdusmodifyViewTableAdapter adapter = new IdusmodifyViewTableAdapter();

        public static List<db5DataSet.IdusmodifyViewRow> GetIdusmodifyViewList(float inWBT, float inDBT, float outDBT, float outWBT, string typeName, string outSeries, int coolOrHeat)
        {
            List<db5DataSet.IdusmodifyViewRow> list = adapter.GetData().Where<db5DataSet.IdusmodifyViewRow>(delegate (db5DataSet.IdusmodifyViewRow p)
            {
                // Every field must match exactly, and floats use ==, so an inWBT of 19.0 keeps
                // only rows whose InWBT is exactly 19.0.
                return (((((p.InWBT == inWBT) && (p.InDBT == inDBT)) && (p.OutDBT == outDBT)) && ((p.OutWBT == outWBT) && (p.TypeName == typeName))) && (p.OutSeries == outSeries)) && (p.Type == coolOrHeat);
            }).OrderBy<db5DataSet.IdusmodifyViewRow, float>(p => p.InName).ToList<db5DataSet.IdusmodifyViewRow>();
            return list;
        }
    }
}
