/*
 * Static helpers over the design-condition table, sharing one static adapter. The filtered read
 * fetches the whole table and selects by function type and cooling flag. The write methods return
 * true when at least one row was affected.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    public class DesignConditionHelper
    {
        static db5DataSetTableAdapters.DesignConditionTableAdapter adapter = new db5DataSetTableAdapters.DesignConditionTableAdapter();

        public static List<db5DataSet.DesignConditionRow> Getdata(int funType,int IsCooling)
        {
            // Both conditions must hold, so for example funType 1 with IsCooling 0 returns only
            // those rows, or an empty list when none exist.
            return adapter.GetData().Where(p => p.FuncType==funType&&p.IsCooling==IsCooling).ToList();
        }

        public static db5DataSet.DesignConditionDataTable Get()
        {
            return adapter.GetData();
        }

        public static bool Update(System.Data.DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool Add(int cool, string outdbt, string outwbt, string indbt, string inwbt,
          string InRelativeHumidity,int FuncType,
            string OutRelativeHumidity)
        {
            // The cool value goes into the adapter's first Insert argument, ahead of the
            // temperature strings.
            return adapter.Insert(cool, outdbt, outwbt, indbt, inwbt, InRelativeHumidity, FuncType, OutRelativeHumidity) > 0;
        }

        public static bool Delete(int ID)
        {
            return adapter.DeleteById(ID) > 0;
        }


    }
}
