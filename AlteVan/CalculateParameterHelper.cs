/*
 * Static helpers over the calculate-parameter table. All calls share one static adapter. Reads
 * fetch the whole table on each call, and writes report success as one or more affected rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
   public class CalculateParameterHelper {


       static db5DataSetTableAdapters.CalculateParameterTableAdapter adapter = new db5DataSetTableAdapters.CalculateParameterTableAdapter();

       public static List<System.Data.DataRow> GetCalculateParameterByTypeId(string where)
       {
           // The caller supplies the full filter in DataTable.Select syntax, for example ParaType
           // = '2'; this method builds no part of it and does not escape it.
           return adapter.GetData().Select(where).ToList();
       }

       public static db5DataSet.CalculateParameterDataTable GetAll()
       {
           return adapter.GetData();
       }

      

       public static bool Update(System.Data.DataRow dr)
       {
           return adapter.Update(dr) > 0;
       }


       public static bool Add(string ParaValue, string OtherParaValue, string ParaRangeMin, string ParaRangeMax, string OtherMin, string OtherMax,
           string ParaType, string CalculateValue)
       {
           // The eight strings are passed in the order the adapter's Insert expects, so callers
           // must keep that same order.
           return adapter.Insert(ParaValue, OtherParaValue, ParaRangeMin,
                      ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue) > 0;
       }

       public static bool Delete(int ID)
       {
           // Gives false when no row has this ID.
           return adapter.DeleteById(ID) > 0;
       }

   }
}
