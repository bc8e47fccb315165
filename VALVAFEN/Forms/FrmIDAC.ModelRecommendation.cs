/*
 * Picks indoor unit models automatically for the current room and shows the rated and corrected
 * capacities of the result. The recommend button checks static pressure and the room loads, then
 * runs AutoCommand. AutoCommand saves the unit's piping and pressure inputs and builds a candidate
 * list from the unit's series. It filters that list by airflow or load and then by static
 * pressure, retrying after ReLoadView when asked. The first match is written into the unit's
 * SelectedModelItem tables and copied to the room's other units by SyncRoomViewIdusSelectItem,
 * after which totals, load boxes, the model combo and the controllers are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ACSystem;
using GarsaLin.Common;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using idusRow = AlteVan.db5DataSet.idusRow;
using RoomRow = AlteVan.db5DataSet.RoomRow;

namespace VALVAFEN.Forms
{
    public partial class FrmIDAC : UIUtil.MyForm
    {
        #region 额定值
        /// <summary>
        /// 额定制冷制热值汇总
        /// </summary>
        private void ShowRatedCoolHeatValue()
        {
            // Both totals start at zero, so a room where no unit has a selected model shows 0.00
            // for each.
            Double iCoolValue = 0;    //额定制冷值
            Double iHotValue = 0;     //额定制热值

            foreach (View_IDUS item in View_CurrChooseRoom.ListViewIDUS)
            {
                // A unit without a selected model yields null and is skipped, so it adds nothing
                // to either total.
                idusRow idusRow = item.GetSelectModelItem();
                if (idusRow != null)
                {
                    iCoolValue += idusRow.CoolCap; //累加制冷值
                    iHotValue += idusRow.HeatCap;  //累加制热值
                }
            }
            // The sums are kept in the stored capacity unit and converted only once before
            // formatting with two decimals; for example, units of 2.8 and 3.6 total 6.4 before
            // conversion.
            txt_TotalRatedCool.Text = (iCoolValue).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");  //额定制冷汇总
            txt_TotalRatedHeat.Text = (iHotValue).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");   //额定制热汇总
        }
        #endregion

        #region 新风量或负荷
        /// <summary>
        /// 获得新风量或负荷
        /// </summary>
        private void ReSetWindOrLoad()
        {
            // Runs the room calculation before the load and airflow values below are read.
            FloorCalculator.CalculatorRoomResultValue(View_CurrChooseRoom);
            // A fresh-air unit shows its airflow in the single box. Other units show the cooling
            // and heating loads, each only when that mode is shown, so the box of a hidden mode
            // keeps its old text.
            if (view_IDUS.IsNewWind)
            {
                //如果是新风
                txtRoomOrBurthen.Text = view_IDUS.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString();  //设定用
            }
            else
            {
                if (tfShowCool)
                {
                    txtRoomOrBurthen.Text = view_IDUS.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                }
                if (tfShowHeat)
                {
                    txtRoomOrBurthenH.Text = view_IDUS.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                }
            }

        }
        #endregion

        #region 绑定型号、属性
        void BinddingOther(List<idusRow> list)
        {
        }

        /// <summary>
        /// 绑定选型的机型
        /// </summary>
        void BinddingModel()
        {
            // The list holds at most one row, so the combo only ever offers the model currently
            // selected on view_IDUS.
            List<idusRow> datas = new List<idusRow>();
            idusRow row = view_IDUS.GetSelectModelItem();
            if (row != null)
            {
                datas.Add(row);
            }
            // An empty list leaves the combo with no item, and the change handler returns early on
            // a null item, so the text boxes are cleared here instead.
            if (datas.Count == 0)
            {
                txtChooseModel.Text = "";
                txtCool.Text = "";
                txtHeat.Text = "";
            }

            cboIDACModel.DataSource = datas;
            cboIDACModel.DisplayMember = "NameCustomer";
            cboIDACModel.ValueMember = "ID";
            tfSetModel = true;
        }

        /// <summary>
        /// 选中另一个的机型
        /// </summary>
        private void SetOtherSelected(object item)
        {
            // A non-null item becomes the combo's only entry. A null item empties the combo and
            // clears the model, cooling and heating boxes.
            if (item != null)
            {
                try
                {
                    List<object> datasource = new List<object>(1);
                    datasource.Add(item);
                    // DataSource is set to null before Items.Clear because WinForms does not allow
                    // the Items collection to be changed while a data source is bound.
                    cboIDACModel.DataSource = null;
                    cboIDACModel.Items.Clear();
                    cboIDACModel.DataSource = datasource;
                    cboIDACModel.DisplayMember = "NameCustomer";
                    cboIDACModel.ValueMember = "ID";
                }
                catch (Exception exError)
                {
                    throw exError;
                }
            }
            else
            {
                cboIDACModel.DataSource = null;
                cboIDACModel.Items.Clear();
                this.txtCool.Text = "";
                this.txtHeat.Text = "";
                this.txtChooseModel.Text = "";
            }
        }
        #endregion

        #region 绑定ac属性
        public void BindACAttibute(idusRow item)
        {
            // The grid is rebound to the table returned for this row, which replaces whatever it
            // showed before.
            DataTable dt = View_Common.GetACAttibute(0, item);
            dgvParams.DataSource = dt;
        }
        #endregion

        #region 制冷 制热值
        private void cboIDACModel_SelectedValueChanged(object sender, EventArgs e)
        {
            // Anything that is not an idusRow, including the null seen when the combo is emptied,
            // leaves the boxes unchanged.
            idusRow item = cboIDACModel.SelectedItem as idusRow;
            if (item == null) return;
            // Both environment correction factors are taken from the current room, even when one
            // mode is hidden and its factor is not used.
            double CoolMutiValue = view_IDUS.GetEnvironmentTempModify(true, View_CurrChooseRoom);
            double HeatMutiValue = view_IDUS.GetEnvironmentTempModify(false, View_CurrChooseRoom);
            if (tfShowCool)
            {
                // The box reads "rated/corrected". For example, CoolCap 5.6 with a factor of 0.9
                // gives "5.60/5.04" when the output unit equals the stored one.
                txtCool.Text = item.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + (item.CoolCap * (CoolMutiValue)).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
            }
            else
            {
                // With cooling hidden, only the rated value is shown, followed by "/-"; the
                // heating box below follows the same rule.
                txtCool.Text = item.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-";
            }
            if (tfShowHeat)
            {
                txtHeat.Text = item.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + (item.HeatCap * (HeatMutiValue)).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
            }
            else
            {
                txtHeat.Text = item.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-";
            }

            // A Name of "-" means the row carries its model name in NameCN instead. The same rule
            // is used when AutoCommand ranks the regional recommendations.
            if (item.Name.Equals("-"))
            {
                SelectModel = item.NameCN;
            }
            else
            {
                SelectModel = item.Name;
            }
            txtChooseModel.Text = item.NameCustomer;
        }
        #endregion

        #region 推荐机型
        /// <summary>
        /// Returns true when any load that drives the selection is zero. For fresh-air units that
        /// is the airflow; otherwise it is the cooling load and/or the heating load of whichever
        /// modes are shown. For example, cooling shown at 3.5 with heating shown at 0 gives true.
        /// When neither mode is shown, the result is false.
        /// </summary>
        private bool tfSelectZero()
        {
            bool retValue = false;
            if (view_IDUS.IsNewWind)
            {
                if (view_IDUS.ResultBruthenWind == 0)
                {
                    retValue = true;
                }
            }
            else
            {
                // When both modes are shown, a zero in either load is enough to block the
                // selection.
                if (tfShowCool)
                {
                    if (view_IDUS.ResultBurthenC == 0)
                    {
                        retValue = true;
                    }
                    if (tfShowHeat)
                    {
                        if (view_IDUS.ResultBurthenH == 0)
                        {
                            retValue = true;
                        }
                    }
                }
                else
                {
                    if (tfShowHeat)
                    {
                        if (view_IDUS.ResultBurthenH == 0)
                        {
                            retValue = true;
                        }
                    }
                }
            }
            return retValue;
        }
        private void btnRecommand_Click(object sender, EventArgs e)
        {
            // Stops before any selection when the static pressure input fails validation.
            if (!ValidStaticPressure())
                return;
            // A zero load gives nothing to size against, so the user is prompted and no unit is
            // changed.
            if (tfSelectZero())
            {
                MessageBox.Show(Localization.GetShonMsg("21005"));/*请输入室内机选择所需负荷*/
                return;
            }
            // Marks the selection as automatic before AutoCommand runs; AutoCommand sets the flag
            // false again at its end.
            view_IDUS.IsHandChoose = false;    // 设定为自动选项 2014/06/20
            this.AutoCommand();                    //自动选型
            // Totals and load boxes are refreshed only after AutoCommand, because it has rewritten
            // the selected rows of every unit in the room.
            ShowRatedCoolHeatValue();              // 计算本房间额定制冷/制热值
            ReSetWindOrLoad();                     //设置新风负荷
            //采暖空调器时，同一个房间共用一个室内机，
            foreach (View_IDUS item in View_CurrChooseRoom.ListViewIDUS)
            {
                item.IdacControllerList.Clear();
                this.BindIdacController(item);
                SelectedController(item);
            }
        }


        /// <summary>
        /// 检查新风机table
        /// </summary>
        /// <returns></returns>
        private bool CheckIdusRecommend()
        {
            // The recommendation table is loaded once and cached in dtIdusRecommend. An empty
            // table means there are no restrictions, so the result is true.
            bool bTrue = true;
            if (this.dtIdusRecommend == null)
            {
                dtIdusRecommend = AlteVan.IdusRecommendHelper.GetIdusRecommend();
            }
            if (dtIdusRecommend != null)
            {
                if (dtIdusRecommend.Rows.Count == 0)
                {
                    return true;
                }
                // The check only runs when both a room type and a series are selected; otherwise
                // the result stays true and the message area is left alone.
                if (cmbRoomType.SelectedValue != null && cmb_IdusSerial.SelectedValue != null)
                {
                    // Selects the rows for the configured area and the chosen room type; each row
                    // names one allowed indoor series.
                    System.Data.DataRow[] rowsFind = dtIdusRecommend.Select(String.Format("AreaId = {0} and RoomId = {1}", VALVAFEN.Common.LocalSetting.SettingPar.AREA, cmbRoomType.SelectedValue.ToString()));
                    // When no rows match the area and room, there is no restriction: the result is
                    // true and the message is untouched.
                    if (rowsFind.Length > 0)
                    {
                        bool tfExit = false;
                        foreach (System.Data.DataRow dr in rowsFind)
                        {
                            // Series IDs are compared as trimmed strings, so "12 " matches "12".
                            if (dr["IndoorSerialId"].ToString().Trim() == cmb_IdusSerial.SelectedValue.ToString().Trim())
                            {
                                tfExit = true;
                                break;
                            }
                        }
                        // If the series is not among the allowed ones, the result is false and
                        // message 21006 is shown; otherwise any earlier message is cleared.
                        if (!tfExit)
                        {
                            bTrue = false;
                            rtxt_Message.Text = Localization.GetShonMsg("21006");/*新风机不推荐用于该室内机型*/
                        }
                        else
                        {
                            rtxt_Message.Text = "";
                        }
                    }
                }
            }
            return bTrue;
        }

        /// <summary>
        /// 重新加载View
        /// </summary>
        private void ReLoadView()
        {
            // Assumes the room has at least one unit. Rebinds view_IDUS to the first unit and
            // restores the four inputs AutoCommand saved at its start, then reinitializes the form
            // through InitData. Callers repeat their search after this call.
            view_IDUS = View_CurrChooseRoom.ListViewIDUS[0];
            view_IDUS.IN_Unit.StaticPressure = this.dStaticPressure;
            view_IDUS.BranchLength = this.dBranchLength;
            view_IDUS.CurveNum = this.iCurveNum;
            view_IDUS.FallHeight = this.dFallHeight;
            InitData();
        }
        /// <summary>
        /// 推荐机型
        /// </summary>
        private void AutoCommand()
        {
            // Notes from every step below are collected in SentenceBuilder and written to the
            // message box once, at the end.
            rtxt_Message.Text = "";
            // These inputs are saved so that ReLoadView can put them back before a repeated
            // search.
            dStaticPressure = view_IDUS.IN_Unit.StaticPressure;
            dBranchLength = view_IDUS.BranchLength;
            iCurveNum = view_IDUS.CurveNum;
            dFallHeight = view_IDUS.FallHeight;
            List<idusRow> list = null;
            List<idusRow> IDACNameList = null;
            // The candidates start as the models of this unit's series; the steps below narrow or
            // reorder the list.
            IDACNameList = view_IDUS.GetListBySerices(view_IDUS);

            StringBuilder SentenceBuilder = new StringBuilder();
            string sMessage = string.Empty;
            bool bReTryFind = false;

            

          
            // Fresh-air units are chosen by airflow whatever the heating/cooling mode is, then
            // filtered by static pressure, then ranked by the regional recommendation list.
            if (view_IDUS.IsNewWind)
            {
                #region 新风方法的选型初始化
                #region 匹配工况
                bool tfFind = false;
                // Scans the other rooms of the floor. At the first unit found that is not a
                // fresh-air unit, candidates with WindVol above 2500 are removed and both loops
                // stop. Units in the current room are not checked.
                foreach (RoomUnit floor in CurrentFloor.AllRoomUnit)
                {
                    if (floor.RoomUnitId != View_CurrChooseRoom.RoomUnitId)
                    {
                        foreach (View_IDUS id in floor.ListViewIDUS)
                        {
                            if (!id.IsNewWind)//其他室内机
                            {
                                for (int n = 0; n < IDACNameList.Count; n++)
                                {
                                    // Removing at n and then decrementing keeps the index on the
                                    // element that moved into place. For example, airflows [1000,
                                    // 3000, 3200, 800] end as [1000, 800].
                                    if (Utiltity.ConvertDouble(IDACNameList[n].WindVol) > 2500d)
                                    {
                                        IDACNameList.RemoveAt(n);
                                        n--;
                                    }
                                }
                                tfFind = true;
                                break;//限制工况判断只是看是否有其他非新风的室内机;
                            }
                        }
                        if (tfFind)
                        {
                            break;//限制工况判断只是看是否有其他非新风的室内机;
                        }
                    }
                }
                #endregion

                #region 换算额定
                // The search reports notes through sMessage. When it asks for a retry, ReLoadView
                // runs and the search repeats once with the same candidates.
                list = view_IDUS.GetNewWindloadListByWindVol(CurrentFloor, IDACNameList, g_group,
                    this.View_CurrChooseRoom, out sMessage, out bReTryFind);
                if (!string.IsNullOrEmpty(sMessage))
                {
                    SentenceBuilder.Append(sMessage + "\r\n");
                }
                if (bReTryFind)
                {
                    ReLoadView();
                    list = view_IDUS.GetNewWindloadListByWindVol(CurrentFloor, IDACNameList, g_group,
                        this.View_CurrChooseRoom, out sMessage, out bReTryFind);
                }
                #endregion

                #region  机外静压
                if (list.Count > 0)
                {
                    // The fresh-air filter is passed 0, 20, 20 and 50 as given. If it asks for a
                    // retry, only ReLoadView runs here; the list is not searched again.
                    list = view_IDUS.GetIDACListByStaticPressure(list, 0, 20,
                          20,
                         50,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out sMessage, out bReTryFind);
                    if (!string.IsNullOrEmpty(sMessage))
                    {
                        SentenceBuilder.Append(sMessage + "\r\n");
                    }
                    if (bReTryFind)
                    {
                        ReLoadView();
                    }
                }
                #endregion
                #region  本地区推荐新风机类别过滤
                if (list.Count > 0)
                {
                    // The first loop drops recommended names that match no candidate, comparing
                    // against Name, or NameCN when Name is "-".
                    List<string> tfSorce = GetNewWindRecommend();
                    if (tfSorce.Count > 0)
                    {
                        for (int i = 0; i < tfSorce.Count; i++)
                        {
                            string id = tfSorce[i];
                            bool tfBoolPar = false;
                            foreach (idusRow row in list)
                            {
                                idusRow row1 = row as idusRow;
                                string Name = row1.Name;
                                if (Name == "-")
                                {
                                    Name = row1.NameCN;
                                }
                                if (id == Name)
                                {
                                    tfBoolPar = true;
                                    break;
                                }
                            }
                            if (!tfBoolPar)
                            {
                                tfSorce.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                    // Moves each candidate that is not recommended to the end of the list and
                    // keeps the relative order. The counter n stops the loop after the original
                    // rowcount positions, so moved rows are not visited again. For example,
                    // [A,B,C] with only B recommended becomes [B,A,C].
                    if (tfSorce.Count > 0)
                    {
                        int rowcount = list.Count; int n = 0;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (rowcount == n)
                            {
                                break;
                            }
                            idusRow row1 = list[i] as idusRow;
                            string Name = row1.Name;
                            if (Name == "-")
                            {
                                Name = row1.NameCN;
                            }
                            if (!tfSorce.Contains(Name))
                            {
                                list.RemoveAt(i);
                                list.Add(row1);
                                i--;
                            }
                            n++;
                        }
                    }
                }
                #endregion
                #endregion
                #region
                // Only the first candidate is stored, because each loop breaks after one row. An
                // empty list leaves the tables empty.
                view_IDUS.SelectedModelItem.Rows.Clear();
                foreach (idusRow row in list)
                {
                    idusRow row1 = row as idusRow;
                    // The values are copied through ItemArray into a new row of the target table,
                    // because a DataRow can belong to only one DataTable.
                    idusRow newrow = view_IDUS.SelectedModelItem.NewidusRow();
                    newrow.ItemArray = row1.ItemArray;
                    view_IDUS.SelectedModelItem.Rows.Add(newrow);
                    break;
                }

                view_IDUS.SelectedModelItem_C.Rows.Clear();
                view_IDUS.SelectedModelItem_H.Rows.Clear();
                // HeatingCool 0 fills the cooling table and ActualBurthen, 1 fills the heating
                // table and ActualBurthenH, and 2 fills both from the same row. Any other value
                // leaves both tables empty.
                if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem_C.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_C.Rows.Add(newrow);


                        // The same row is passed as both the cooling and the heating source, so
                        // the room's other units get this exact model.
                        SyncRoomViewIdusSelectItem(row1, row1);

                        // The actual capacity is the rated cooling times the room's environment
                        // correction; for example, 7.1 × 0.95 = 6.745.
                        view_IDUS.ActualBurthen = row1.CoolCap * view_IDUS.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                        break;
                    }
                }
                else if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem_H.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_H.Rows.Add(newrow);

                        SyncRoomViewIdusSelectItem(row1, row1);

                        view_IDUS.ActualBurthenH = row1.HeatCap * view_IDUS.GetEnvironmentTempModify(false, View_CurrChooseRoom);
                        break;
                    }
                }
                else if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 2)
                {
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem_C.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_C.Rows.Add(newrow);

                        idusRow newrow1 = view_IDUS.SelectedModelItem_H.NewidusRow();
                        newrow1.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_H.Rows.Add(newrow1);

                        SyncRoomViewIdusSelectItem(row1, row1);

                        view_IDUS.ActualBurthen = row1.CoolCap * view_IDUS.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                        view_IDUS.ActualBurthenH = row1.HeatCap * view_IDUS.GetEnvironmentTempModify(false, View_CurrChooseRoom);
                        break;
                    }
                }
                #endregion
            }
            else
            {

                // Stays null when no room type is selected or the selected item is not a RoomRow;
                // it is passed to every search below.
                RoomRow roomRow = null;
                if (cmbRoomType.SelectedItem != null)
                    roomRow = cmbRoomType.SelectedItem as RoomRow;
                #region 匹配工况
                if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    #region 换算额定
                    // The true argument makes this a cooling-based search.
                    list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, true, 
                        this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    if (!string.IsNullOrEmpty(sMessage))
                    {
                        SentenceBuilder.Append(sMessage + "\r\n");
                    }
                    if (bReTryFind)
                    {
                        ReLoadView();
                        list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, true,
                            this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    }

                    #endregion
                    #region 机外静压
                    if (list.Count > 0)
                    {
                        // Units that are not fresh-air units use 0, 10, 10 and 20 in the static
                        // pressure filter.
                        list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                            10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            SentenceBuilder.Append(sMessage + "\r\n");
                        }
                        // After a retry request here, the series list is rebuilt from the reloaded
                        // unit, and both the search and the filter run once more. A further retry
                        // request from these calls is not acted on.
                        if (bReTryFind)
                        {
                            ReLoadView();
                            IDACNameList = view_IDUS.GetListBySerices(view_IDUS);

                            list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, true,
                                this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);

                            list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                                10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);

                        }
                    }

                    #endregion
                    #region 插入排序结果
                    view_IDUS.SelectedModelItem.Rows.Clear();

                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem.Rows.Add(newrow);
                        break;
                    }
                    view_IDUS.SelectedModelItem_C.Rows.Clear();
                    view_IDUS.SelectedModelItem_H.Rows.Clear();
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem_C.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_C.Rows.Add(newrow);

                        // Null is passed as the heating row; in mode 0, SyncRoomViewIdusSelectItem
                        // reads only the first argument.
                        SyncRoomViewIdusSelectItem(row1, null);

                        view_IDUS.ActualBurthen = row1.CoolCap * view_IDUS.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                        break;
                    }
                    #endregion
                }
                else if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    #region 换算额定
                    // The false argument makes this a heating-based search.
                    list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, false,
                        this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    if (!string.IsNullOrEmpty(sMessage))
                    {
                        SentenceBuilder.Append(sMessage + "\r\n");
                    }
                    if (bReTryFind)
                    {
                        ReLoadView();
                        list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, false,
                            this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    }
                    #endregion
                    #region 机外静压
                    if (list.Count > 0)
                    {
                        list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                           10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            SentenceBuilder.Append(sMessage + "\r\n");
                        }
                        if (bReTryFind)
                        {
                            ReLoadView();
                            IDACNameList = view_IDUS.GetListBySerices(view_IDUS);
                            list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, false,
                                this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                            list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                          10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);
                        }
                    }
                    #endregion
                    #region 插入排序结果
                    view_IDUS.SelectedModelItem.Rows.Clear();
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem.Rows.Add(newrow);
                        break;
                    }
                    view_IDUS.SelectedModelItem_C.Rows.Clear();
                    view_IDUS.SelectedModelItem_H.Rows.Clear();
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem_H.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_H.Rows.Add(newrow);

                        // In mode 1, SyncRoomViewIdusSelectItem reads only the second argument, so
                        // the same row is passed for both.
                        SyncRoomViewIdusSelectItem(row1, row1);

                        view_IDUS.ActualBurthenH = row1.HeatCap * view_IDUS.GetEnvironmentTempModify(false, View_CurrChooseRoom);
                        break;
                    }
                    #endregion
                }
                else if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 2)
                {
                    #region 额定值
                    // Mode 2 runs independent cooling and heating searches, each with its own
                    // retries and filter. Their whole results go into the cooling and heating
                    // tables and are trimmed below.
                    view_IDUS.SelectedModelItem_C.Rows.Clear();
                    view_IDUS.SelectedModelItem_H.Rows.Clear();

                    list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, true,
                        this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    if (!string.IsNullOrEmpty(sMessage))
                    {
                        // Notes are prefixed with localized texts 21039 and 21040, so the user can
                        // tell which search produced them.
                        SentenceBuilder.Append(Localization.GetShonMsg("21039")/*“制冷换算额定”*/ + sMessage + "\r\n");
                    }
                    if (bReTryFind)
                    {
                        ReLoadView();
                        list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, true,
                            this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    }
                    #endregion
                    #region 机外静压
                    if (list.Count > 0)
                    {
                        list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                            10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            SentenceBuilder.Append(Localization.GetShonMsg("21039") + sMessage + "\r\n");
                        }
                        if (bReTryFind)
                        {
                            ReLoadView();
                            IDACNameList = view_IDUS.GetListBySerices(view_IDUS);

                            list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, true,
                                this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);

                            list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                                    10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);
                        }
                    }
                    // Every cooling candidate is copied here, not only the first; the extra rows
                    // are removed further down.
                    view_IDUS.SelectedModelItem_C.Rows.Clear();
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem_C.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_C.Rows.Add(newrow);
                    }

                    // The heating search uses IDACNameList, which may have been rebuilt during a
                    // retry in the cooling search.
                    list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, false,
                         this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    if (!string.IsNullOrEmpty(sMessage))
                    {
                        SentenceBuilder.Append(Localization.GetShonMsg("21040")/*制热换算额定*/ + sMessage + "\r\n");
                    }
                    if (bReTryFind)
                    {
                        ReLoadView();
                        list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, false,
                            this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                    }
                    #endregion
                    #region 机外静压
                    if (list.Count > 0)
                    {
                        list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                           10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);
                        if (!string.IsNullOrEmpty(sMessage))
                        {
                            SentenceBuilder.Append(Localization.GetShonMsg("21040") + sMessage + "\r\n");
                        }
                        if (bReTryFind)
                        {
                            ReLoadView();
                            IDACNameList = view_IDUS.GetListBySerices(view_IDUS);
                            list = view_IDUS.GetRecommandList(CurrentFloor, IDACNameList, g_group, roomRow, false,
                                this.View_CurrChooseRoom, out  sMessage, out  bReTryFind);
                            list = view_IDUS.GetIDACListByStaticPressure(list, 0,
                        10,
                          10,
                         20,
                        this.g_group, this.View_CurrChooseRoom, CurrentFloor, out  sMessage, out  bReTryFind);
                        }
                    }
                    view_IDUS.SelectedModelItem_H.Rows.Clear();
                    foreach (idusRow row in list)
                    {
                        idusRow row1 = row as idusRow;
                        idusRow newrow = view_IDUS.SelectedModelItem_H.NewidusRow();
                        newrow.ItemArray = row1.ItemArray;
                        view_IDUS.SelectedModelItem_H.Rows.Add(newrow);
                    }
                    #endregion
                    // Removes every row after the first one. Row 1 is removed repeatedly until
                    // only row 0 remains, because the index steps back after each removal.
                    for (int i = 0; i < view_IDUS.SelectedModelItem_C.Rows.Count; i++)
                    {
                        if (i != 0)
                        {
                            view_IDUS.SelectedModelItem_C.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                    for (int i = 0; i < view_IDUS.SelectedModelItem_H.Rows.Count; i++)
                    {
                        if (i != 0)
                        {
                            view_IDUS.SelectedModelItem_H.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                    // Runs only when both searches found a model. The general table gets whichever
                    // row has the larger capacity, comparing cooling CoolCap with heating HeatCap,
                    // and a tie picks the heating row. For example, 5.6 against 6.3 picks the
                    // heating row. If either search is empty, SelectedModelItem keeps its previous
                    // contents and the room is not synced.
                    if (view_IDUS.SelectedModelItem_H.Rows.Count > 0 && view_IDUS.SelectedModelItem_C.Rows.Count > 0)
                    {
                        view_IDUS.SelectedModelItem.Rows.Clear();
                        idusRow newrow = view_IDUS.SelectedModelItem.NewidusRow();
                        if (Utiltity.ConvertDouble(view_IDUS.SelectedModelItem_C.Rows[0]["CoolCap"]) >
                            Utiltity.ConvertDouble(view_IDUS.SelectedModelItem_H.Rows[0]["HeatCap"]))
                        {
                            newrow.ItemArray = view_IDUS.SelectedModelItem_C.Rows[0].ItemArray;
                        }
                        else
                        {
                            newrow.ItemArray = view_IDUS.SelectedModelItem_H.Rows[0].ItemArray;
                        }
                        view_IDUS.SelectedModelItem.Rows.Add(newrow);
                        view_IDUS.ActualBurthen = Utiltity.ConvertDouble(view_IDUS.SelectedModelItem_C.Rows[0]["CoolCap"]) * view_IDUS.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                        view_IDUS.ActualBurthenH = Utiltity.ConvertDouble(view_IDUS.SelectedModelItem_H.Rows[0]["HeatCap"]) * view_IDUS.GetEnvironmentTempModify(false, View_CurrChooseRoom);

                        SyncRoomViewIdusSelectItem(((idusRow)view_IDUS.SelectedModelItem_C.Rows[0]), ((idusRow)view_IDUS.SelectedModelItem_H.Rows[0]));
                    }
                }
                #endregion
            }

            #region
            // Counts the IDAC units of the other rooms on the floor plus those of the current
            // room. More than 30 appends message 21007.
            int idacCount = 0;
            foreach (RoomUnit floor in CurrentFloor.AllRoomUnit)
            {
                if (floor.RoomUnitId != View_CurrChooseRoom.RoomUnitId)
                {
                    foreach (IDACUnit item in floor.IDACUnitList)
                    {
                        idacCount++;
                    }
                }
            }
            idacCount += View_CurrChooseRoom.IDACUnitList.Count;
            if (idacCount > 30)
            {
                 SentenceBuilder.Append( Localization.GetShonMsg("21007"));/*室内机总数已超过控制器最大支持设备数。 */
            }
            // Shows all collected notes at once. The box was cleared at the start, so it is empty
            // when no step reported anything.
            this.rtxt_Message.Text = SentenceBuilder.ToString();

            #region 绑定推荐机型
            // The combo is rebound from the selected rows written above, so it shows the newly
            // recommended model.
            BinddingModel();

            #endregion

            #region 绑定其他推荐机型
            BinddingOther(IDACNameList);
            #endregion
            #endregion
            // Makes sure the unit is still marked as automatically chosen after the retries and
            // reloads above.
            view_IDUS.IsHandChoose = false;

        }

        /// <summary>
        /// 同步一个房间下多个IDAC的额定值
        /// </summary>
        private void SyncRoomViewIdusSelectItem(idusRow row, idusRow row_H)
        {
            // Copies the chosen model onto every other unit of the room; view_IDUS is skipped
            // because AutoCommand has already filled it. Mode 0 reads row, mode 1 reads row_H, and
            // mode 2 reads both, so the argument a mode does not use may be null.
            foreach (View_IDUS item in View_CurrChooseRoom.ListViewIDUS)
            {
                if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    if (item != view_IDUS)
                    {
                        item.SelectedModelItem.Rows.Clear();
                        idusRow newrow = item.SelectedModelItem.NewidusRow();
                        newrow.ItemArray = row.ItemArray;
                        item.SelectedModelItem.Rows.Add(newrow);


                        item.SelectedModelItem_C.Rows.Clear();
                        idusRow newrow2 = item.SelectedModelItem_C.NewidusRow();
                        newrow2.ItemArray = row.ItemArray;
                        item.SelectedModelItem_C.Rows.Add(newrow2);

                        // The actual capacity uses each unit's own environment correction, so
                        // units in the same room can end up with different values.
                        item.ActualBurthen = row.CoolCap * item.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                    }
                }
                else if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    if (item != view_IDUS)
                    {
                        item.SelectedModelItem.Rows.Clear();
                        idusRow newrow = item.SelectedModelItem.NewidusRow();
                        newrow.ItemArray = row_H.ItemArray;
                        item.SelectedModelItem.Rows.Add(newrow);

                        item.SelectedModelItem_H.Rows.Clear();
                        idusRow newrow1 = item.SelectedModelItem_H.NewidusRow();
                        newrow1.ItemArray = row_H.ItemArray;
                        item.SelectedModelItem_H.Rows.Add(newrow1);

                        item.ActualBurthenH = row_H.HeatCap * item.GetEnvironmentTempModify(false, View_CurrChooseRoom);
                    }
                }
                else if (VALVAFEN.ModelView.View_Common.CurProjectInfo.HeatingCool == 2)
                {
                    if (item != view_IDUS)
                    {
                        item.SelectedModelItem.Rows.Clear();
                        idusRow newrow = item.SelectedModelItem.NewidusRow();
                        // Uses the same rule as AutoCommand: the larger of the cooling CoolCap and
                        // the heating HeatCap wins, and a tie goes to the heating row.
                        if (row.CoolCap > row_H.HeatCap)
                        {
                            newrow.ItemArray = row.ItemArray;
                        }
                        else
                        {
                            newrow.ItemArray = row_H.ItemArray;
                        }
                        item.SelectedModelItem.Rows.Add(newrow);


                        item.SelectedModelItem_C.Rows.Clear();
                        idusRow newrow2 = item.SelectedModelItem_C.NewidusRow();
                        newrow2.ItemArray = row.ItemArray;
                        item.SelectedModelItem_C.Rows.Add(newrow2);




                        item.SelectedModelItem_H.Rows.Clear();
                        idusRow newrow1 = item.SelectedModelItem_H.NewidusRow();
                        newrow1.ItemArray = row_H.ItemArray;
                        item.SelectedModelItem_H.Rows.Add(newrow1);

                        item.ActualBurthen = row.CoolCap * item.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                        item.ActualBurthenH = row_H.HeatCap * item.GetEnvironmentTempModify(false, View_CurrChooseRoom);
                    }
                }
            }
        }
        #endregion

    }
}
