/*
 * Reads and writes the odus_im table through one shared table adapter. Lookups fetch the table
 * again on each call and filter it in memory. Writes go straight to the database and report
 * success when the adapter says at least one row changed.
 */
using System;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;
using System.Data;

namespace AlteVan
{
    public class odus_imHelper
    {
        /// <summary>
        /// This adapter is static, so every call in the class uses it.
        /// </summary>
        private static readonly odus_imTableAdapter adapter = new odus_imTableAdapter();

        /// <summary>
        /// The name may match Name or NameCN. Returns null when nothing matches, otherwise the
        /// first row in table order.
        /// </summary>
        public static db5DataSet.odus_imRow getoudsByName(string Name)
        {
            // GetData reloads the whole table. The name test then runs in memory, not in SQL, and
            // matches exact, case-sensitive strings only.
            var list = adapter.GetData().Where(p => p.Name == Name || p.NameCN == Name).ToList();

            if (list.Count == 0)
                return null;
            else
                return list[0];
        }

        /// <summary>
        /// dr must have "NameCustomer" and "id" columns. The id is read from its string form, so an
        /// empty or non-numeric id throws a FormatException before anything is written. The method
        /// returns false when no row has that id.
        /// </summary>
        public static bool Update(DataRow dr)
        {
            // Only NameCustomer is written, keyed by id.
            return adapter.UpdateByID(dr["NameCustomer"].ToString(), Convert.ToInt32(dr["id"].ToString())) > 0;
        }

        /// <summary>
        /// It returns true when the insert adds at least one row. NameCustomer is fourth here but
        /// is passed near the end of the insert.
        /// </summary>
        public static bool AddToDB(string SeriesName, string Name, string NameCN, string NameCustomer, string Components, string FuncType, string Pic_Name, string PDF_Name,
            string Con_Boards, string MaxIDUs, string CoolCap, string HeatCap, string LtHtCap, string Length, string Refrigerant, string RefVol, string Width,
            string Height, string GasPipeDia, string GPipe_Unit, string HPGasPipeDia, string LiPipeDia, string CtrlMode, string Weight, string RatedCoPower,
            string RatedHtPower, string LtHtRatedPow, string Climate, string Volt, string Freq, string Phases, string LtHtRatedCurr, string RatedCoCurr,
            string RatedHtCurr, string PLineDia, string PLineCount, string Breaker, string Noise, string Compressor, string Moisture_pro, string ConMethod,
            string DimInstall, string PacDim_W, string PacDim_D, string PacDim_H, string ModulesBranchName, string FitTFA)
        {
            // All values are stored as strings, in the adapter's column order (the same as
            // ODUSHelper.AddToDB), not this method's parameter order.
            return adapter.Insert(SeriesName, Name, NameCN, Components, FuncType, Pic_Name, PDF_Name,
                Con_Boards, MaxIDUs, CoolCap, HeatCap, LtHtCap, Refrigerant, RefVol, Length, Width,
                Height, GPipe_Unit, HPGasPipeDia, GasPipeDia, LiPipeDia, CtrlMode, Weight, RatedCoPower,
                RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, RatedCoCurr, RatedHtCurr,
                LtHtRatedCurr, PLineDia, PLineCount, Breaker, Noise, Compressor, Moisture_pro, ConMethod,
                DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, NameCustomer, FitTFA) > 0;
        }
    }
}
