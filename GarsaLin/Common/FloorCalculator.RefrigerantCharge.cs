/*
 * Works out the refrigerant charge, indoor-unit counts, capacities and fitting data for one
 * floor's piping layout, and checks the floor's fresh-air units. The two charge methods start from
 * GetAllPipingSizeAndLength, which gives one "liquid size/total length" string per piping node.
 * They multiply each length by a per-size rate from the calculate-parameter rows, then add one
 * amount chosen by the ratio of indoor capacity to the first outdoor unit's capacity and by the
 * indoor-unit count. The count and capacity helpers walk the connection graph. A ConnectPoint
 * leads into the branch or mode-converter unit that owns a point whose headPoint equals the
 * ConnectPoint's tail unit's tailPoint. Each unit's outlets are then summed, and branches are
 * followed recursively. The static fields are shared by every FloorCalculator and by the other
 * parts of the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.ACSystem;
using System.Windows.Forms;


using System.Xml.Linq;
using System.Data;
using AlteVan;
using VALVAFEN.ModelView;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.Project;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// Static tables shared by all instances; they start null here.
        /// </summary>
        private static DataTable DistributionRate_C = null;
        private static DataTable Odoor_DBT_C = null;
        private static DataTable InWBT_C = null;
        private static DataTable DistributionRate_H = null;
        private static DataTable Odoor_DBT_H = null;
        private static DataTable Odoor_WBT_H = null;
        private static DataTable InDBT_H = null;
        private static DataTable FallHeight = null;
        private static DataTable PipeLength = null;

        /// <summary>
        /// Both ';' and ',' count as separators for any split that uses this array.
        /// </summary>
        private static char[] split_Char = new char[] { ';', ',' };
        private static DataTable m_dtModelChanged = null;
        /// <summary>
        /// Public and static, so every caller in the process reads and changes the same error list.
        /// </summary>
        public static List<string> AllSelectorError = new List<string>();

        private static XDocument _xDoc = null;

        /// <summary>
        /// Built once, when the class is first initialised, from the executable's start-up folder
        /// plus "Xml\coefficient.xml".
        /// </summary>
        private static string path = Application.StartupPath + @"\Xml\coefficient.xml";

        #region Calculation Value TotalRefrigerantChargingAmount

        /// <summary>
        /// 选型计算
        /// </summary>
        public static double GetTotalRefrigerantChargingAmount(Floor currChooseFloor, ProjectInfo project)
        {
            // Grows in two stages: first a per-metre charge for every piping node, then at most
            // one capacity-share amount for each outdoor image row, or once when there are no
            // image rows.
            double dResult = 0;

            // ParaType '1' rows hold the per-metre rates. ParaValue is the liquid pipe size and
            // CalculateValue is the charge per metre of that size.
            List<DataRow> list = AlteVan.CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType = '1'");

            Dictionary<string, string> dictSysNumAndLength = FloorCalculator.GetAllPipingSizeAndLength(currChooseFloor, project);

            foreach (KeyValuePair<string, string> kvp in dictSysNumAndLength)
            {
                // The dictionary value has the form LIQUID + "/" + TOTALLENGTH. For example,
                // "Φ9.52/15m" is split on 'Φ', '/' and 'm' with empty entries dropped, which gives
                // ["9.52", "15"]. The '.' is kept because it is not a separator.
                string[] values = kvp.Value.Split(new char[] { '(', ')', '/'
                    , 'Φ', 'm' }, StringSplitOptions.RemoveEmptyEntries);

                // A node needs at least two tokens, a size and a length. A value that leaves only
                // one token adds nothing. Any tokens between the first and the last are ignored.
                if (values.Length > 1)
                {
                    string Size = values[0];

                    string Length = values[values.Length - 1];

                    // Sizes are compared as numbers, so "9.52" and "9.520" match the same row.
                    // Only the first matching row is used, and a size with no row adds nothing.
                    // For example, 15 m at a rate of 0.054 adds 0.81.
                    foreach (DataRow dr in list)
                    {
                        if (Utiltity.ConvertDouble(dr["ParaValue"].ToString()) == Utiltity.ConvertDouble(Size))
                        {
                            dResult += Utiltity.ConvertDouble(Length) * Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                            break;
                        }
                    }
                }
            }

            // The capacity-share addition below is skipped only when every selected indoor model
            // name contains "VALVAFEN-NX". On an empty floor the flag stays true, so nothing is added.
            bool isOnlyNXUnit = true;
            // Only indoor views that have a selected model count toward the total capacity and the
            // unit count. Views without a selection are skipped entirely.
            double TotalCapacity = 0;
            int iIdusCount = 0;
            foreach (RoomUnit group in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS idus in group.ListViewIDUS)
                {
                    var idusRow = idus.GetSelectModelItem();

                    if (idusRow != null)
                    {
                        TotalCapacity += idusRow.CoolCap;
                        iIdusCount += 1;

                        string strTmpIdusName = string.Empty;
                        // A model whose Name is "-" is identified by NameCN instead, both for the
                        // "VALVAFEN-NX" test and for nothing else.
                        if (idusRow.Name == "-")
                        {
                            strTmpIdusName = idusRow.NameCN;
                        }
                        else
                        {
                            strTmpIdusName = idusRow.Name;
                        }

                        if (!strTmpIdusName.Contains("VALVAFEN-NX"))
                        {
                            isOnlyNXUnit = false;
                        }
                    }
                }
            }

            if (!isOnlyNXUnit)
            {
                // Only the first outdoor view on the floor is read, so the floor is expected to
                // have at least one outdoor view whenever a non-NX indoor unit is present.
                View_ODUS curODUS = currChooseFloor.ViewODUSList[0];
                db5DataSet.odusRow info = View_Common.GetOdusRow(curODUS.SelectedModelItem);

                if (info != null)
                {
                    // ParaType '2' rows supply the capacity-share addition. ParaValue selects the
                    // system type, and OtherMin/OtherMax bound the percentage.
                    List<DataRow> list1 = AlteVan.CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType = '2'");

                    // With image rows, each row's SysTypeName picks matching parameter rows and
                    // can add its own amount. Several image rows can therefore add several times.
                    if (curODUS.ImgItemsList.Rows.Count > 0)
                    {
                        foreach (db5DataSet.odusRow odusTmp in curODUS.ImgItemsList.Rows)
                        {
                            List<DataRow> listTmp = list1.FindAll(p => p["ParaValue"].ToString().ConvertInt() == odusTmp.SysTypeName.ConvertInt());

                            if (listTmp.Count > 0)
                            {
                                // The capacity ratio is a percentage, for example 28 / 22.4 × 100
                                // = 125. A row matches when OtherMin < 125 ≤ OtherMax, so the
                                // lower bound is exclusive and the upper bound is inclusive.
                                // Because the division is done in doubles, a zero outdoor CoolCap
                                // gives a non-finite value rather than an exception.
                                double d_Percent = (TotalCapacity / info.CoolCap) * 100;
                                List<DataRow> listTmp1 = listTmp.FindAll(p => p["OtherMin"].ToString().Trim().ConvertDouble() < d_Percent
                                    && d_Percent <= p["OtherMax"].ToString().Trim().ConvertDouble());

                                if (listTmp1.Count > 0)
                                {
                                    // The same OtherMin/OtherMax columns are then compared as the
                                    // text "4". With fewer than 4 indoor units, the first range
                                    // row whose OtherMax is exactly "4" is taken. Otherwise, the
                                    // first one whose OtherMin is "4" is taken. If neither exists,
                                    // nothing is added.
                                    if (iIdusCount < 4)
                                    {
                                        List<DataRow> list4 = listTmp1.FindAll(p => p["OtherMax"].ToString().Trim() == "4");
                                        if (list4.Count > 0)
                                        {
                                            dResult += list4[0]["CalculateValue"].ToString().ConvertDouble();
                                        }
                                    }
                                    else
                                    {
                                        List<DataRow> list4 = listTmp1.FindAll(p => p["OtherMin"].ToString().Trim() == "4");
                                        if (list4.Count > 0)
                                        {
                                            dResult += list4[0]["CalculateValue"].ToString().ConvertDouble();
                                        }
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        // Without image rows, the rows with ParaValue 0 are used as the default
                        // system type, and the same percentage and count selection follows.
                        List<DataRow> listTmp = list1.FindAll(p => p["ParaValue"].ToString().ConvertInt() == 0);

                        if (listTmp.Count > 0)
                        {
                            double d_Percent = (TotalCapacity / info.CoolCap) * 100;
                            List<DataRow> listTmp1 = listTmp.FindAll(p => p["OtherMin"].ToString().Trim().ConvertDouble() < d_Percent
                                && d_Percent <= p["OtherMax"].ToString().Trim().ConvertDouble());

                            if (listTmp1.Count > 0)
                            {
                                if (iIdusCount < 4)
                                {
                                    List<DataRow> list4 = listTmp1.FindAll(p => p["OtherMax"].ToString().Trim() == "4");
                                    if (list4.Count > 0)
                                    {
                                        dResult += list4[0]["CalculateValue"].ToString().ConvertDouble();
                                    }
                                }
                                else
                                {
                                    List<DataRow> list4 = listTmp1.FindAll(p => p["OtherMin"].ToString().Trim() == "4");
                                    if (list4.Count > 0)
                                    {
                                        dResult += list4[0]["CalculateValue"].ToString().ConvertDouble();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return dResult;
        }

        /// <summary>
        /// 选型计算(北美)
        /// </summary>
        public static double GetTotalRefrigerantChargingAmount_North_American(Floor currChooseFloor, ProjectInfo project)
        {
            // Same two-stage sum as the general method. Here the pipe rates come from ParaType '3'
            // and the capacity rows from ParaType '4', matched on ParaValue_1. There is no
            // NX-model exemption, so the capacity stage always runs.
            double dResult = 0;

            List<DataRow> listPlus = AlteVan.CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType='3'");

            Dictionary<string, string> dictSysNumAndLength = FloorCalculator.GetAllPipingSizeAndLength(currChooseFloor, project);

            foreach (KeyValuePair<string, string> kvp in dictSysNumAndLength)
            {
                // Uses the same "size/length" parsing as the general method. For example,
                // "Φ12.7/20m" gives size 12.7 and length 20.
                string[] values = kvp.Value.Split(new char[] { '(', ')', '/'
                    , 'Φ', 'm' }, StringSplitOptions.RemoveEmptyEntries);

                if (values.Length > 1)
                {
                    string Size = values[0];

                    string Length = values[values.Length - 1];

                    foreach (DataRow dr in listPlus)
                    {
                        if (Utiltity.ConvertDouble(dr["ParaValue"].ToString()) == Utiltity.ConvertDouble(Size))
                        {
                            dResult += Utiltity.ConvertDouble(Length) * Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                            break;
                        }
                    }
                }
            }

            // Counts and capacities include only indoor views that have a selected model.
            double TotalCapacity = 0;
            int iIdusCount = 0;

            foreach (RoomUnit group in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS idus in group.ListViewIDUS)
                {
                    var idusRow = idus.GetSelectModelItem();

                    if (idusRow != null)
                    {
                        TotalCapacity += idusRow.CoolCap;
                        iIdusCount += 1;
                    }
                }
            }

            // Only the first outdoor view is read, and unlike the general method this happens on
            // every call. The floor must therefore always have at least one outdoor view here.
            View_ODUS curODUS = currChooseFloor.ViewODUSList[0];
            db5DataSet.odusRow info = View_Common.GetOdusRow(curODUS.SelectedModelItem);

            if (info != null)
            {
                List<DataRow> list1 = AlteVan.CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType = '4'");

                if (curODUS.ImgItemsList.Rows.Count > 0)
                {
                    foreach (db5DataSet.odusRow odusTmp in curODUS.ImgItemsList.Rows)
                    {
                        // Rows are matched to each image row on ParaValue_1 as an integer, not on
                        // ParaValue.
                        List<DataRow> listTmp = list1.FindAll(p => p["ParaValue_1"].ToString().ConvertInt() == odusTmp.SysTypeName.ConvertInt());

                        if (listTmp.Count > 0)
                        {
                            // Same percentage rule as before: OtherMin < percent ≤ OtherMax. For
                            // example, 30 / 25 × 100 = 120.
                            double d_Percent = (TotalCapacity / info.CoolCap) * 100;
                            List<DataRow> listTmp1 = listTmp.FindAll(p => p["OtherMin"].ToString().Trim().ConvertDouble() < d_Percent
                                && d_Percent <= p["OtherMax"].ToString().Trim().ConvertDouble());

                            if (listTmp1.Count > 0)
                            {
                                // Among the rows in the percentage range, the first one whose
                                // count range holds iIdusCount supplies CalculateValue, and the
                                // loop stops there. A "-" in OtherMin means no lower count limit,
                                // and a "-" in OtherMax means no upper limit. Otherwise the range
                                // is OtherMin ≤ count < OtherMax. For example, with 3 units a
                                // "-"/"4" row matches, but a "4"/"-" row does not.
                                foreach (DataRow dr in listTmp1)
                                {
                                    DataRow pararow = dr;
                                    bool isOK = false;
                                    if (pararow["OtherMin"].ToString().Trim() == "-")
                                    {
                                        if (iIdusCount < Utiltity.ConvertInt(pararow["OtherMax"].ToString().Trim()))
                                        {
                                            isOK = true;
                                        }
                                    }
                                    else
                                    {
                                        if (pararow["OtherMax"].ToString().Trim() == "-")
                                        {
                                            if (iIdusCount >= Utiltity.ConvertInt(pararow["OtherMin"].ToString().Trim()))
                                            {
                                                isOK = true;
                                            }
                                        }
                                        else
                                        {
                                            if (iIdusCount >= Utiltity.ConvertInt(pararow["OtherMin"].ToString().Trim())
                                                && iIdusCount < Utiltity.ConvertInt(pararow["OtherMax"].ToString().Trim()))
                                            {
                                                isOK = true;
                                            }
                                        }
                                    }

                                    if (isOK)
                                    {
                                        dResult += pararow["CalculateValue"].ToString().ConvertDouble();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without image rows, the ParaValue_1 = 0 rows are used as the default, with
                    // the same percentage and count-range selection.
                    List<DataRow> listTmp = list1.FindAll(p => p["ParaValue_1"].ToString().ConvertInt() == 0);

                    if (listTmp.Count > 0)
                    {
                        double d_Percent = (TotalCapacity / info.CoolCap) * 100;
                        List<DataRow> listTmp1 = listTmp.FindAll(p => p["OtherMin"].ToString().Trim().ConvertDouble() < d_Percent
                            && d_Percent <= p["OtherMax"].ToString().Trim().ConvertDouble());

                        if (listTmp1.Count > 0)
                        {
                            foreach (DataRow dr in listTmp1)
                            {
                                DataRow pararow = dr;
                                bool isOK = false;
                                if (pararow["OtherMin"].ToString().Trim() == "-")
                                {
                                    if (iIdusCount < Utiltity.ConvertInt(pararow["OtherMax"].ToString().Trim()))
                                    {
                                        isOK = true;
                                    }
                                }
                                else
                                {
                                    if (pararow["OtherMax"].ToString().Trim() == "-")
                                    {
                                        if (iIdusCount >= Utiltity.ConvertInt(pararow["OtherMin"].ToString().Trim()))
                                        {
                                            isOK = true;
                                        }
                                    }
                                    else
                                    {
                                        if (iIdusCount >= Utiltity.ConvertInt(pararow["OtherMin"].ToString().Trim())
                                            && iIdusCount < Utiltity.ConvertInt(pararow["OtherMax"].ToString().Trim()))
                                        {
                                            isOK = true;
                                        }
                                    }
                                }
                            
                                if (isOK)
                                {
                                    dResult += pararow["CalculateValue"].ToString().ConvertDouble();
                                    break;
                                }
                            }

                        }
                    }
                }
            }

            return dResult;
        }

        #endregion

        #region Calculation Value Mode Convertor Capacity

        /// <summary>
        /// Adds the capacity reached through every outlet of the mode converter; points whose
        /// Position is "entrance" are skipped. Indoor outlets are added through GetIDACKw and
        /// branch outlets through GetBranchKw, and tfCool is passed through so either the cooling
        /// or heating figure is returned. An outlet leading to another mode converter, or one whose
        /// tail is missing or has an empty tailPoint, adds 0.
        /// </summary>
        public static double GetTotalCapacityForModeConvertor(Floor currChooseFloor,ModeConvertUnit unitModeConvert, bool tfCool)
        {
            double dResult = 0;

            foreach (ConnectPoint cp in unitModeConvert.connectPointList)
            {
                if (cp.Position != "entrance")
                {
                    if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cp.tailUnit.conUnitName == "idac")
                        {
                            double acKw = GetIDACKw(currChooseFloor, tfCool, cp);
                            dResult += acKw;
                        }
                        else if (cp.tailUnit.conUnitName == "branch")
                        {
                            double branchKw = GetBranchKw(currChooseFloor, tfCool, cp);
                            dResult += branchKw;
                        }
                        else if (cp.tailUnit.conUnitName == "modeconvert")
                        {

                        }

                    }
                }
            }

            return dResult;
        }

        /// <summary>
        /// Returns the capacity behind one connect point, not a running sum. The result is 0 when
        /// the tail unit is missing, has an empty tailPoint, is a mode converter, or has a
        /// tailPoint equal to the point's own headPoint.
        /// </summary>
        public static double GetEachBranchOfModeConvertKw(Floor currChooseFloor, ConnectPoint cpValue, bool tfCool)
        {
            double dResult = 0;

            if (cpValue.tailUnit != null)
            {
                if (cpValue.headPoint != cpValue.tailUnit.tailPoint)
                {
                    if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cpValue.tailUnit.conUnitName == "idac")
                        {
                            dResult = GetIDACKw(currChooseFloor, tfCool, cpValue);
                        }
                        else if (cpValue.tailUnit.conUnitName == "branch")
                        {
                            dResult = GetBranchKw(currChooseFloor, tfCool, cpValue);
                        }
                        else if (cpValue.tailUnit.conUnitName == "modeconvert")
                        {
                        }

                    }
                }
            }

            return dResult;
        }
        #endregion

        #region Calculation Value Number Room Unit
        /// <summary>
        /// Counts the indoor units behind a single mode-converter outlet. A direct indoor unit
        /// counts as 1, and a branch is counted recursively through
        /// GetQuantityOfIndoorUnitForBranch. A nested mode converter, a missing or empty tail, or a
        /// tail whose tailPoint equals the headPoint counts as 0.
        /// </summary>
        public static int GetQuantityOfIndoorUnitForModeConvertorSelf(Floor currChooseFloor, ConnectPoint cpValue)
        {
            int dResult = 0;

            if (cpValue.tailUnit != null)
            {
                if (cpValue.headPoint != cpValue.tailUnit.tailPoint)
                {
                    if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cpValue.tailUnit.conUnitName == "idac")
                        {
                            dResult++;
                        }
                        else if (cpValue.tailUnit.conUnitName == "branch")
                        {
                            int iTmpValue = GetQuantityOfIndoorUnitForBranch(currChooseFloor, cpValue);
                            dResult += iTmpValue;
                        }
                        else if (cpValue.tailUnit.conUnitName == "modeconvert")
                        {

                        }

                    }
                }
            }

            return dResult;
        }

        /// <summary>
        /// cpValue.tailUnit must be non-null, because it is dereferenced for every branch without a
        /// check. The walk assumes the connections form a tree, since each nested branch recurses
        /// again.
        /// </summary>
        public static int GetQuantityOfIndoorUnitForBranch(Floor currChooseFloor, ConnectPoint cpValue)
        {
            int dResult = 0;

            // The branch that cpValue feeds into is the first one owning a point whose headPoint
            // equals cpValue's tail point. If no branch matches, the result is 0.
            bool isContainValue = false;
            foreach (BranchUnit unit in currChooseFloor.BranchUnitList)
            {
                isContainValue = false;
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isContainValue = true;
                        break;
                    }
                }

                if (isContainValue)
                {
                    foreach (ConnectPoint cp in unit.connectPointList)
                    {
                        // The point joined to the feeding connection is skipped so the inlet is
                        // not counted. For example, an inlet plus an indoor outlet plus an outlet
                        // to a branch with two indoor units gives 1 + 2 = 3.
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    dResult++;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    int iTmpValue = GetQuantityOfIndoorUnitForBranch(currChooseFloor, cp);
                                    dResult += iTmpValue;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    // A mode converter below a branch is counted through
                                    // GetQuantityOfIndoorUnitForModeConvertor, which in turn can
                                    // recurse back into branches.
                                    int iTmpValue = GetQuantityOfIndoorUnitForModeConvertor(currChooseFloor, cp);
                                    dResult += iTmpValue;
                                }
                            }
                        }
                    }

                    // Only the first matching branch is counted, even if another branch shares the
                    // same head point.
                    break;
                }
            }

            return dResult;
        }

        /// <summary>
        /// Mirrors the branch count for the mode converter that cpValue feeds into.
        /// cpValue.tailUnit must be non-null, and a mode converter nested directly below adds 0
        /// instead of being followed.
        /// </summary>
        public static int GetQuantityOfIndoorUnitForModeConvertor(Floor currChooseFloor, ConnectPoint cpValue)
        {
            int dResult = 0;

            bool isContainValue = false;
            foreach (ModeConvertUnit unit in currChooseFloor.ModeConvertUnitList)
            {
                isContainValue = false;
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isContainValue = true;
                        break;
                    }
                }

                if (isContainValue)
                {
                    foreach (ConnectPoint cp in unit.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    dResult++;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    int iTmpValue = GetQuantityOfIndoorUnitForBranch(currChooseFloor, cp);
                                    dResult += iTmpValue;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {

                                }
                            }

                        }
                    }

                    break;
                }
            }

            return dResult;
        }
        #endregion

        #region Check New Wind Vaild

        /// <summary>
        /// Returns an empty string when the floor passes, or a localized message for code "21014"
        /// or "21015". When roomUnit is given, the floor group with the same RoomUnitId is read
        /// from roomUnit's own indoor list instead of the floor's copy. This lets a room that is
        /// still being edited be checked.
        /// </summary>
        public static string CheckNewWindVolid(Floor floor, RoomUnit roomUnit = null)
        {
            // Becomes false once any IsNewWind unit has a WindVol above 2500, and stays false from
            // then on.
            bool isVaild = true;
            string strResult = string.Empty;

            // Set to true when at least one selected unit has IsNewWind false. dFreshAirCapacity
            // sums only the IsNewWind units, while dAllOrgCapacity sums every selected unit.
            bool isHaveFreshAir = false;
            double dAllOrgCapacity = 0;
            double dFreshAirCapacity= 0;

            foreach (RoomUnit group in floor.AllRoomUnit)
            {
                if (roomUnit != null)
                {
                    if (group.RoomUnitId == roomUnit.RoomUnitId)
                    {
                        foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                        {
                            var idusRow = idus.GetSelectModelItem();
                            if (idusRow != null)
                            {
                                if (idus.IsNewWind)
                                {
                                    if (isVaild)
                                    {
                                        if (idusRow.WindVol.ConvertDouble() > (double)2500)
                                        {
                                            isVaild = false;
                                        }
                                    }
                                }

                                if (!idus.IsNewWind)
                                {
                                    isHaveFreshAir = true;
                                }
                                else
                                {
                                    dFreshAirCapacity += idusRow.CoolCap;
                                }

                                dAllOrgCapacity = idusRow.CoolCap + dAllOrgCapacity;
                            }
                        }

                        // Skips the floor's own list for the replaced group so that its units are
                        // not counted twice.
                        continue;
                    }
                }

                foreach (View_IDUS idus in group.ListViewIDUS)
                {
                    var idusRow = idus.GetSelectModelItem();
                    if (idusRow != null)
                    {
                        if (idus.IsNewWind)
                        {
                            if (isVaild)
                            {
                                if (idusRow.WindVol.ConvertDouble() > (double)2500)
                                {
                                    isVaild = false;
                                }
                            }
                        }

                        if (!idus.IsNewWind)
                        {
                            isHaveFreshAir = true;
                        }
                        else
                        {
                            dFreshAirCapacity += idusRow.CoolCap;
                        }

                        dAllOrgCapacity = idusRow.CoolCap + dAllOrgCapacity;
                    }
                }
            }

            // The checks run only when both kinds of unit are present and both capacity sums are
            // non-zero; a floor with no IsNewWind units always passes. An over-2500 IsNewWind unit
            // gives "21014". Otherwise, an IsNewWind share above 30% gives "21015"; for example,
            // 10 of 28 is 0.357.
            if (isHaveFreshAir)
            {
                if (dFreshAirCapacity!=0 && dAllOrgCapacity!=0)
                {
                    if (isVaild == false)
                    {
                        if (dFreshAirCapacity != dAllOrgCapacity)
                        {
                            return VALVAFEN.Comm.Localization.GetShonMsg("21014");
                        }
                    }

                    if ((dFreshAirCapacity / dAllOrgCapacity) > 0.3)
                    {
                        if (dFreshAirCapacity != dAllOrgCapacity)
                        {
                            return VALVAFEN.Comm.Localization.GetShonMsg("21015");
                        }
                    }
                }
            }

            return strResult;
        }

        #endregion

        #region Xml Read

        /// <summary>
        /// Static caches that start null and are shared across the partial class.
        /// </summary>
        private static List<AlteVan.db5DataSet.BranchModelRow> branchModel = null;

        private static db5DataSet.HeatingMatchCoefficientDataTable HeatingMatchCoefficientDt = null;
        private static db5DataSet.CoolingMatchCoefficientDataTable CollingMatchCoefficientDt = null;
        private static db5DataSet.HeatingFallHeightCoefficienDataTable HeatingFallHeightCoefficienDt = null;
        private static db5DataSet.CoolingFallHeightCoefficienDataTable CoolingFallHeightCoefficienDt = null;
        private static db5DataSet.FrostingCoefficientDataTable FrostingCoefficientDt = null;

        #endregion

        #region LayOut
        /// <summary>
        /// Returns a new table whose rows are ordered by the sortName column read as an integer and
        /// passed through GetSortIndex. For example, the values 3, 0 and 1 come out as 1, 3, 0.
        /// LINQ ordering is stable, so rows with equal keys keep their input order.
        /// </summary>
        protected DataTable LinqSortDataTable(DataTable tmpDt, string sortName)
        {
            DataView dv = tmpDt.DefaultView;

            var sortedEnumerable = from myRow in tmpDt.AsEnumerable()
                                   orderby GetSortIndex(myRow[sortName].ToString().ConvertInt()) ascending
                                   select myRow;

            dv = sortedEnumerable.AsDataView<DataRow>();
            return dv.ToTable();
        }

        /// <summary>
        /// Same ordering, with ties broken by the text of sortOtherName. For example, rows 2/"B",
        /// 2/"A" and 0/"C" come out as 2/"A", 2/"B", 0/"C".
        /// </summary>
        protected DataTable LinqSortDataTable(DataTable tmpDt, string sortName, string sortOtherName)
        {
            DataView dv = tmpDt.DefaultView;

            var sortedEnumerable = from myRow in tmpDt.AsEnumerable()
                                   orderby GetSortIndex(myRow[sortName].ToString().ConvertInt()) ascending,
                                   myRow[sortOtherName].ToString() ascending
                                   select myRow;

            dv = sortedEnumerable.AsDataView<DataRow>();
            return dv.ToTable();
        }

        /// <summary>
        /// 排序序号：按数值升序，不是数字（转换为0）的行排在最后
        /// </summary>
        private static int GetSortIndex(int value)
        {
            // Negative values also map to int.MaxValue, so -2 and 0 both sort after every positive
            // value.
            return value > 0 ? value : int.MaxValue;
        }
        #endregion

        #region Branch Elbow Pipe
        /// <summary>
        /// Returns ElbowPipe of the first branch that owns a point whose headPoint equals cpValue's
        /// tail point, or 0 if no branch matches. cpValue.tailUnit must be non-null.
        /// </summary>
        public static int GetTheBranchElbowPipe(Floor currChooseFloor, ConnectPoint cpValue)
        {
            int iResult = 0;

            bool isContainValue = false;
            foreach (BranchUnit unit in currChooseFloor.BranchUnitList)
            {
                isContainValue = false;
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isContainValue = true;
                        break;
                    }
                }

                if (isContainValue)
                {
                    iResult = unit.ElbowPipe;
                    break;
                }
            }

            return iResult;
        }
        #endregion

        #region 模式转换接头
        /// <summary>
        /// Returns PipingLength of the first mode converter that owns a point whose headPoint
        /// equals cpValue's tail point, or 0 if none matches. cpValue.tailUnit must be non-null.
        /// </summary>
        public static double GetTheModeConvertPipingLength(Floor currChooseFloor, ConnectPoint cpValue)
        {
            double iResult = 0;

            bool isContainValue = false;

            foreach (ModeConvertUnit unit in currChooseFloor.ModeConvertUnitList)
            {
                isContainValue = false;
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isContainValue = true;
                        break;
                    }
                }

                if (isContainValue)
                {
                    iResult = unit.PipingLength;
                    break;
                }
            }

            return iResult;
        }

        /// <summary>
        /// Returns ElbowPipe of the mode converter that cpValue leads into, found by the same
        /// head-point match, or 0 if none matches.
        /// </summary>
        public static int GetTheModeConvertElbowPipe(Floor currChooseFloor, ConnectPoint cpValue)
        {
            int iResult = 0;

            bool isContainValue = false;

            foreach (ModeConvertUnit unit in currChooseFloor.ModeConvertUnitList)
            {
                isContainValue = false;
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isContainValue = true;
                        break;
                    }
                }

                if (isContainValue)
                {
                    iResult = unit.ElbowPipe;
                    break;
                }
            }

            return iResult;
        }
        #endregion

        /// <summary> 配管列表中可配管的设备
        ///  节点名字作为key
        /// </summary>
        public static Dictionary<string, string> GetAllPipingSizeAndLength
            (Floor currChooseFloor, ProjectInfo project)
        {
            // A null floor gives an empty dictionary. Keys are added in the order outdoor units,
            // mode converters, branches, then indoor units. When two nodes share a key, the first
            // one added wins and the later one is skipped.
            Dictionary<string, string> dictSysNumAndLength = new Dictionary<string, string>();
            if (currChooseFloor != null)
            {
                foreach (ODACUnit odac in currChooseFloor.ODACUnitList)
                {
                    if (!dictSysNumAndLength.Keys.Contains(odac.SystemNum))
                    {
                        // The piping row is looked up with odac.ToString(), but the entry is
                        // stored under SystemNum. A node without a piping row adds no entry.
                        DataRow dr = PipingHelper.GetPipingDataRowInfo(currChooseFloor, odac.ToString());
                        if (dr != null)
                        {
                            // This "LIQUID/TOTALLENGTH" text is what the charge methods split into
                            // a size and a length.
                            dictSysNumAndLength.Add(odac.SystemNum, dr["LIQUID"].ToString() + "/" + dr["TOTALLENGTH"].ToString());
                        }
                    }
                }

                foreach (ModeConvertUnit mcu in currChooseFloor.ModeConvertUnitList)
                {
                    if (!dictSysNumAndLength.Keys.Contains(mcu.ModeConvertUnitId.ToString()))
                    {
                        DataRow dr = PipingHelper.GetPipingDataRowInfo(currChooseFloor, mcu.ModeConvertUnitId.ToString());
                        if (dr != null)
                        {
                            dictSysNumAndLength.Add(mcu.ModeConvertUnitId.ToString(), dr["LIQUID"].ToString() + "/" + dr["TOTALLENGTH"].ToString());
                        }
                    }
                }

                foreach (BranchUnit bru in currChooseFloor.BranchUnitList)
                {
                    if (!dictSysNumAndLength.Keys.Contains(bru.BranchUnitId.ToString()))
                    {
                        DataRow dr = PipingHelper.GetPipingDataRowInfo(currChooseFloor, bru.BranchUnitId.ToString());
                        if (dr != null)
                        {
                            dictSysNumAndLength.Add(bru.BranchUnitId.ToString(), dr["LIQUID"].ToString() + "/" + dr["TOTALLENGTH"].ToString());
                        }
                    }
                }

                // Indoor units are collected room by room, keyed by IDACUnitId, with the same
                // lookup and duplicate rule as the other node types.
                foreach (RoomUnit ru in currChooseFloor.AllRoomUnit)
                {
                    foreach (IDACUnit idac in ru.IDACUnitList)
                    {
                        if (!dictSysNumAndLength.Keys.Contains(idac.IDACUnitId.ToString()))
                        {
                            DataRow dr = PipingHelper.GetPipingDataRowInfo(currChooseFloor, idac.IDACUnitId.ToString());
                            if (dr != null)
                            {
                                dictSysNumAndLength.Add(idac.IDACUnitId.ToString(), dr["LIQUID"].ToString() + "/" + dr["TOTALLENGTH"].ToString());
                            }
                        }
                    }
                }
            }

            return dictSysNumAndLength;
        }
    }
}
