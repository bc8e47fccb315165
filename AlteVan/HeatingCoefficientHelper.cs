/*
 * Looks up a heating correction factor in the HeatingCoefficient table by exact humidity and
 * outdoor temperature, then reads the column chosen by name through reflection; the other methods
 * pass reads, inserts, updates and deletes straight to one shared adapter.
 */
using System;
using System.Data;
using System.Linq;

namespace AlteVan
{
    public class HeatingCoefficientHelper
    {
        static readonly db5DataSetTableAdapters.HeatingCoefficientTableAdapter adapter = new AlteVan.db5DataSetTableAdapters.HeatingCoefficientTableAdapter();
        public static double GetHeatingCoefficent(double o_RelHumid, double outDoorDBT, string inDoorDBTName)
        {
            // Matching uses exact double equality, so 0.8 finds a row only if it was stored as
            // exactly 0.8; with no match the factor falls back to 1.
            db5DataSet.HeatingCoefficientRow heatrow = adapter.GetData().Where(p => p.O_RelHumid == o_RelHumid && p.Odoor_DBT == outDoorDBT).FirstOrDefault();
            if (heatrow == null)
            {
                return 1d;
            }
            Type myType = typeof(db5DataSet.HeatingCoefficientRow);
            // GetProperty is case-sensitive and needs a public property of the row type with
            // exactly this name; an unknown name also yields 1.
            System.Reflection.PropertyInfo ps = myType.GetProperty(inDoorDBTName);
            if (ps == null)
            {
                return 1d;
            }
            object o = ps.GetValue(heatrow, null);
            double d = 0;
            if (o!=null)
            {
                // A null value leaves d at 0, and TryParse sets d to 0 when the text does not
                // parse, so both cases return 0 rather than 1.
                Double.TryParse(o.ToString(),out d);
            }
            
            return d;
        }

        public static db5DataSet.HeatingCoefficientDataTable GetData()
        {
            return adapter.GetData();
        }

        public static bool UpData( DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool addData(double I_RelHumid, double Odoor_DBT, double InDBT_16, double InDBT_17, double InDBT_18, double InDBT_19, double InDBT_20, double InDBT_21, double InDBT_22, double InDBT_23, double InDBT_24)
        {
            return adapter.Insert(I_RelHumid, Odoor_DBT, InDBT_16, InDBT_17, InDBT_18, InDBT_19, InDBT_20, InDBT_21, InDBT_22, InDBT_23, InDBT_24) > 0;
        }

        public static bool ReMove(int ID)
        {
            return adapter.DeleteByID(ID) > 0;
        }

    }
}
