/*
 * Wraps the odus table in static methods built on one shared table adapter. Most lookups load the
 * full table with GetData and filter it in memory by name, series, frequency, function type,
 * pressure or voltage. The matching rows come back as lists, single rows or null. Updates and
 * deletes go through adapter queries keyed by id. UpdataIdus removes every row matching its
 * filters, while AddToDB converts numeric text fields to double before inserting a new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;
using VALVAFENDbMode;
using System.Data;

namespace AlteVan
{
    public class ODUSHelper
    {
        /// <summary>
        /// This adapter is shared by every method here, and each query method calls GetData again,
        /// so results come from the stored table rather than from an earlier load.
        /// </summary>
        static odusTableAdapter adapter = new odusTableAdapter();


        public static List<db5DataSet.odusRow> GetList(bool IsChina, string series, double frequency, Int16 funcType)
        {
            List<db5DataSet.odusRow> list;
            // IsChina decides which name column must hold a real name: rows whose NameCN is "-"
            // are left out of the China list, and rows whose Name is "-" are left out of the
            // other. Frequency is compared as an exact double.
            if (IsChina)
                list = adapter.GetData().Where(p => p.NameCN != "-" && p.SeriesName == series && p.Freq == frequency && p.FuncType == funcType).ToList();
            else
                list = adapter.GetData().Where(p => p.Name != "-" && p.SeriesName == series && p.Freq == frequency && p.FuncType == funcType).ToList();
            return list;
        }

        public static List<db5DataSet.odusRow> GetList(string series, double frequency, Int16 funcType, int pressure)
        {
            // Pressure must fall inside the row's range, bounds included. With Pressure_Min 20 and
            // Pressure_Max 40, pressures 20 through 40 match and 41 does not. Rows whose Name is
            // "-" are dropped.
            var list = adapter.GetData().Where(p => p.Name != "-" && p.SeriesName == series && p.Freq == frequency && p.FuncType == funcType && p.Pressure_Max >= pressure && p.Pressure_Min <= pressure).ToList();
            return list;
        }


        public static DataTable GetData()
        {
            var list = adapter.GetData();
            // Rows[0].Table is the same table that GetData filled, returned as a plain DataTable.
            // An empty table throws IndexOutOfRangeException here.
            return list.Rows[0].Table;
        }

        public static db5DataSet.odusDataTable GetOdusData()
        {

            return adapter.GetData();
        }
        /// <summary>
        /// 更新压力范围
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static bool UpdatePressure(System.Data.DataRow dr)
        {
            // The adapter's update command writes the row's pending changes. The result is true
            // when at least one row was affected, so the row must carry a change.
            return adapter.Update(dr) > 0;
        }

        public static db5DataSet.odusRow GetODUSByName(string name)
        {
            // Any of the three name columns can match. FirstOrDefault gives the first match in
            // table order, or null.
            var list = adapter.GetData().Where(p => p.Name == name || p.NameCN == name || p.NameCustomer == name);


            var t = list.FirstOrDefault();
            return t;
        }

        public static db5DataSet.odusRow GetODUSByName(string name,double FuncType, double frequency)
        {
            // FuncType and frequency are compared to the stored values as doubles by exact
            // equality, so both must equal what the row holds.
            var list = adapter.GetData().Where(p => (p.Name == name || p.NameCN == name || p.NameCustomer == name) && p.FuncType == FuncType && p.Freq == frequency).ToList();

            var t = list.FirstOrDefault();
            return t;
        }

        public static db5DataSet.odusRow GetFirstRow()
        {
            var list = adapter.GetData();
            // First throws InvalidOperationException when the table is empty.
            return list.First();
        }

        public static List<db5DataSet.odusRow> GetodusByseriesName(string str)
        {
            // The same string is bound to both parameters of GetDataByName.
            return adapter.GetDataByName(str, str).ToList();
        }

        public static bool Update(DataRow dr)
        {
            // Only NameCustomer is written, located by id. The id goes through its string form, so
            // a non-numeric or DBNull id throws FormatException.
            return adapter.UpdateByID(dr["NameCustomer"].ToString(), Convert.ToInt32(dr["id"].ToString())) > 0;
        }

        public static bool UpdataIdus(string Name, string seriesName, double FuncType, double Freq, string Volt)
        {
            // This follows the same delete-every-match rule as idus_imHelper.UpdataIdus, with Volt
            // as an extra filter. No match returns true, and false means at least one delete
            // affected no row.
            var list = adapter.GetData().Where(p => (p.Name == Name || p.NameCN == Name) && p.SeriesName == seriesName && p.FuncType == FuncType && p.Freq == Freq && p.Volt == Volt).ToList();

            if (list == null || list.Count == 0)
            {
                return true;
            }
            else
            {
                int i = 0;
                foreach (var item in list)
                {
                    if (!(adapter.DeleteQueryByID(item.ID) > 0))
                    {
                        i++;
                    }
                }
                if (i > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        public static bool AddToDB(string SeriesName, string Name, string NameCN, string NameCustomer, string Components, string FuncType, string Pic_Name, string PDF_Name,
            string Con_Boards, string MaxIDUs, string CoolCap, string HeatCap, string LtHtCap, string Length, string Refrigerant, string RefVol, string Width,
            string Height, string GasPipeDia, string GPipe_Unit, string HPGasPipeDia, string LiPipeDia, string CtrlMode, string Weight, string RatedCoPower,
            string RatedHtPower, string LtHtRatedPow, string Climate, string Volt, string Freq, string Phases, string LtHtRatedCurr, string RatedCoCurr,
            string RatedHtCurr, string PLineDia, string PLineCount, string Breaker, string Noise, string Compressor, string Moisture_pro, string ConMethod,
            string DimInstall, string PacDim_W, string PacDim_D, string PacDim_H,string ModulesBranchName, string FitTFA)
        {
            try
            {
                // Numeric fields pass through Utiltity.ConvertDouble, while text fields go in as
                // strings. The arguments follow Insert's own column order rather than this
                // method's parameter order; NameCustomer, for example, is the second-to-last
                // argument.
                return adapter.Insert(SeriesName, Name, NameCN, Components, Utiltity.ConvertDouble(FuncType), Pic_Name, PDF_Name,
                    Utiltity.ConvertDouble(Con_Boards), Utiltity.ConvertDouble(MaxIDUs), Utiltity.ConvertDouble(CoolCap), Utiltity.ConvertDouble(HeatCap),
                    Utiltity.ConvertDouble(LtHtCap), Refrigerant, Utiltity.ConvertDouble(RefVol), Length, Width,
            Height, GPipe_Unit, Utiltity.ConvertDouble(HPGasPipeDia), Utiltity.ConvertDouble(GasPipeDia), Utiltity.ConvertDouble(LiPipeDia), Utiltity.ConvertDouble(CtrlMode), Utiltity.ConvertDouble(Weight), Utiltity.ConvertDouble(RatedCoPower),
            Utiltity.ConvertDouble(RatedHtPower), Utiltity.ConvertDouble(LtHtRatedPow), Climate, Volt, Utiltity.ConvertDouble(Freq), Utiltity.ConvertDouble(Phases), Utiltity.ConvertDouble(RatedCoCurr), Utiltity.ConvertDouble(RatedHtCurr),
            Utiltity.ConvertDouble(LtHtRatedCurr), Utiltity.ConvertDouble(PLineDia), Utiltity.ConvertDouble(PLineCount), Breaker, Utiltity.ConvertDouble(Noise), Compressor, Moisture_pro, ConMethod,
            DimInstall, PacDim_W, PacDim_D, PacDim_H,ModulesBranchName,NameCustomer, Utiltity.ConvertDouble(FitTFA)) > 0;
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with its stack trace, so conversion and
                // insert errors reach the caller.
                throw;
            }
        }
    }
}
