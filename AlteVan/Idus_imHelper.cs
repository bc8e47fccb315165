/*
 * Reads and changes rows of the idus_im table through one static table adapter that every call
 * shares. Lookups pull the whole table with GetData and filter it in memory with LINQ, while
 * updates, deletes and inserts go straight to adapter queries. UpdataIdus deletes every row
 * matching its five fields instead of editing them, and AddToDB is the only method here that
 * inserts a new row.
 */
using System;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;
using System.Data;

namespace AlteVan
{
    public class idus_imHelper
    {
        private static readonly idus_imTableAdapter adapter = new idus_imTableAdapter();

        public static db5DataSet.idus_imRow getidusByName(string Name,string funcType,string Frq)
        {
            // A row matches when either its Name or its NameCN equals the given name and its Freq
            // matches exactly. The first match in table order is returned, or null when nothing
            // matches.
            var list = adapter.GetData().Where(p => (p.Name == Name || p.NameCN == Name) && p.Freq == Frq).ToList();

            if (list.Count == 0)
                return null;
            else
                return list[0];
        }


        public static bool Update(DataRow dr)
        {
            // Only NameCustomer is written, located by id. The id is read back through its string
            // form, so a DBNull or non-numeric id throws FormatException. True means at least one
            // row changed.
            return adapter.UpdateById(dr["NameCustomer"].ToString(), Convert.ToInt32(dr["id"].ToString())) > 0;
        }
        public static bool UpdataIdus(string Name, string seriesName, string FuncType, string AreaClass, string Freq)
        {
            var list = adapter.GetData().Where(p => (p.Name == Name || p.NameCN == Name) && p.SeriesName == seriesName && p.FuncType == FuncType && p.Class == AreaClass && p.Freq == Freq).ToList();
            if (list == null || list.Count == 0)
            {
                // Having nothing to delete counts as success.
                return true;
            }
            else
            {
                // i counts the deletes that affected no row. Every matching row is still tried
                // after one fails, so false can come back with some matching rows already gone.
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


        public static bool AddToDB(string Class, string SeriesName, string Refrigerant, string Name, string NameCN, string NameCustomer, string FuncType, string Comment, string PDF_Name,
                                string CoolCap, string HeatCap, string AiHeatPower, string AiHeat_Curr, string Fan_Power, string Fan_Curr, string WindVol,
                                string WindVol_M, string WindVol_L, string StaSurPres, string AdjSurPres, string GPipe_Unit, string HighPressure, string GasPipeDia, string LiPipeDia, string DPipe_Unit, string DrPipeThickness, string DrPipeODia,
                                string Length, string Width, string Height, string Weight, string Volt, string Freq, string Phases, string PLineDia, string PLineCount, string Breaker, string Noise, string Static_Pressure,
                                string ConMethod, string _Anti_electric_shock_protect_type, string Drain_pipeDia, string Drain_pipeThic, string PacDim_W, string PacDim_D, string PacDim_H, string AddRefrigerant)
        {
            // Arguments go to Insert in the same order as this method's parameters, and the result
            // is true when the insert affected a row.
            return adapter.Insert(Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, PDF_Name,
                                              CoolCap, HeatCap, AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol,
                                              WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia,
                                              Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount, Breaker, Noise, Static_Pressure,
                                              ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant)
                                              > 0;
        }

    }
}
