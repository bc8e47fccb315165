/*
 * Reads and edits a cooling coefficient table through one shared table adapter.
 * GetCoolingCoefficient loads every row and keeps the first one whose relative humidity and
 * outdoor dry-bulb temperature both match exactly. It then reads the indoor-temperature column
 * that the caller names, using reflection on the typed row. The add, update and remove methods
 * pass values or rows straight to the adapter and return true when it reports at least one
 * affected row.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace AlteVan
{
    public class CoolingCoefficientHelper
    {
        private static readonly AlteVan.db5DataSetTableAdapters.CoolingCoefficientTableAdapter adapter = new AlteVan.db5DataSetTableAdapters.CoolingCoefficientTableAdapter();
        public static double GetCoolingCoefficient(double i_RelHumid, double outDoorDBT, string inDoorDBTName)
        {
            // The doubles are compared with exact equality, so 27.5 matches only a stored 27.5. A
            // value produced by arithmetic that drifts slightly will not find its row.
            var dr = (from p in adapter.GetData()
                      where p.I_RelHumid == i_RelHumid
                      && p.Odoor_DBT == outDoorDBT
                      select p).FirstOrDefault();

            // When no row has this humidity and outdoor temperature pair, the method returns a
            // neutral factor of 1.
            if (dr == null){
                return 1;
            }
            else
            {
                var valType = typeof(db5DataSet.CoolingCoefficientRow);
                // The name must equal a property of the typed row, case included, for example
                // "InDBT_26". Any other name finds no property and also yields 1.
                PropertyInfo valProperty = valType.GetProperty(inDoorDBTName);
                if (valProperty == null)
                {
                    return 1;
                }
                object valObj = valProperty.GetValue(dr, null);
                // A null value, or text that double.TryParse cannot read, leaves this at 0, so
                // those cases return 0 rather than 1.
                double useAsCoefficient = 0;
                if (valObj != null)
                {
                    double.TryParse(valObj.ToString(), out useAsCoefficient);
                }
                return useAsCoefficient;
            }
         }
         public static db5DataSet.CoolingCoefficientDataTable GetData()
        {
            return adapter.GetData();
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static bool UpData(DataRow dr)
        {
            try
            {
                // Any exception from the adapter is swallowed and reported as false, the same
                // result as zero affected rows.
                return adapter.Update(dr) > 0 ? true : false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The seventeen values go to Insert in this order: humidity, outdoor temperature, then the
        /// indoor columns 20 to 34.
        /// </summary>
        public static bool AddData(double I_RelHumid, double Odoor_DBT, double InDBT_20, double InDBT_21, double InDBT_22, double InDBT_23
           , double InDBT_24, double InDBT_25, double InDBT_26, double InDBT_27, double InDBT_28, double InDBT_29, double InDBT_30, double InDBT_31
           , double InDBT_32, double InDBT_33, double InDBT_34)
        {
            return adapter.Insert(I_RelHumid, Odoor_DBT, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24, InDBT_25, InDBT_26, InDBT_27, InDBT_28, InDBT_29, InDBT_30, InDBT_31, InDBT_32, InDBT_33, InDBT_34) > 0 ? true : false;
        }
        public static bool Remove(int ID)
        {
            return adapter.DeleteByID(ID)>0?true:false;
        }
    }
}
