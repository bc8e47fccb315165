/*
 * Implements the manual indoor-unit selection path of FrmIDAC and the input handling around it.
 * The "other model" button offers candidate rows in a FrmIDACExp dialog. The chosen row becomes
 * view_IDUS's selected model, and its cooling and heating values, corrected by the
 * environment-temperature factors, go to the text boxes and the actual-load fields. The choice is
 * then checked against the required load or air volume and against the static-pressure tables.
 * Each failed check appends a localized warning to one StringBuilder that ends up in rtxt_Message.
 * A series change rewrites every unit in the current room; the remaining handlers keep controller
 * counts, numeric key entry, static-pressure and piping-length limits, and the local mark in line
 * with the controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALVAFEN.ModelView;
using AlteVan;
using VALVAFEN.Common;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using IxdaRa;
using idusRow = AlteVan.db5DataSet.idusRow;
using AccessoryRow = AlteVan.db5DataSet.AccessoryRow;

namespace VALVAFEN.Forms
{
	/// <summary>
	/// 新风配置(室内机选型)
	/// </summary>
	public partial class FrmIDAC : MyForm
	{
        /// <summary>
        /// 其他新风机选型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OtherModel_Click(object sender, EventArgs e)
        {
            // When tfSelectZero reports true, only a localized message is shown and the handler
            // returns before any dialog opens.
            if (tfSelectZero())
            {
                MessageBox.Show(Localization.GetShonMsg("21005"));
                return;
            }

            List<idusRow> idusRows = null;
            // The candidate list comes from view_IDUS's series; in fresh-air mode it may be
            // shortened below before it reaches the dialog.
            idusRows = view_IDUS.GetListBySerices(view_IDUS);

            if (view_IDUS.IsNewWind)
            {
                // 新风机最大型号小于2500,否则不推荐
                var lstRoom = CurrentFloor.AllRoomUnit;
                // The filter runs at most once: it applies only when some other room on the floor
                // holds a non-fresh-air unit, and the flag stops both loops after the first one
                // found.
                bool filtered = false;
                foreach (RoomUnit item in lstRoom)
                {
                    if (item.RoomUnitId != View_CurrChooseRoom.RoomUnitId)
                    {
                        foreach (var idus in item.ListViewIDUS)
                        {
                            if (!idus.IsNewWind)
                            {
                                // After RemoveAt the index is stepped back so the row that slid
                                // into slot i is also tested; with WindVol 3000, 2800, 2000 the
                                // first two are removed and 2000 stays.
                                for (int i = 0; i < idusRows.Count; i++)
                                {
                                    if (idusRows[i].WindVol.ConvertDouble() > 2500)
                                    {
                                        idusRows.RemoveAt(i);
                                        i--;
                                    }
                                }
                                filtered = true;
                                break;
                            }
                        }
                    }
                    if (filtered)
                    {
                        break;
                    }
                }
            }

            StringBuilder sb = new StringBuilder();
            // The dialog receives the possibly filtered list, and its SelectItem is read only
            // after it returns OK; Cancel leaves the form unchanged.
            FrmIDACExp frmShowIDUS = new FrmIDACExp(idusRows);

            if (DialogResult.OK == frmShowIDUS.ShowDialog())
            {
                // 绑定控制gv
                cboIDACModel.DataSource = null;

                // Both correction factors are computed for the current room; the true argument
                // gives the factor applied to CoolCap and false the one applied to HeatCap.
                var tempC = view_IDUS.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                var tempH = view_IDUS.GetEnvironmentTempModify(false, View_CurrChooseRoom);

                if (tfShowCool)
                {
                    // The text shows nominal/corrected capacity, each converted to the capacity
                    // display unit with two decimals; CoolCap 5.6 with factor 0.9 reads
                    // "5.60/5.04" before unit conversion.
                    txtCool.Text = frmShowIDUS.SelectItem.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + (frmShowIDUS.SelectItem.CoolCap * tempC).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                }
                else
                {
                    // With cooling display off, only the nominal value is shown and the corrected
                    // part is a literal dash.
                    txtCool.Text = frmShowIDUS.SelectItem.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-";
                }

                if (tfShowHeat)
                {
                    txtHeat.Text = frmShowIDUS.SelectItem.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + (frmShowIDUS.SelectItem.HeatCap * tempH).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                }
                else
                {
                    txtHeat.Text = frmShowIDUS.SelectItem.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-";
                }


                //应选型号在页面上的显示的被赋值为选中行的-Col
                if (frmShowIDUS.SelectItem.Name.Equals("-"))
                {
                    // A Name of "-" marks a row with no usable Name, so NameCN is taken instead;
                    // the static-pressure check below applies the same fallback.
                    SelectModel = frmShowIDUS.SelectItem.NameCN;
                }
                else
                {
                    SelectModel = frmShowIDUS.SelectItem.Name;
                }

                //实际选型
                this.txtChooseModel.Text = frmShowIDUS.SelectItem.NameCustomer;
                //设置与计算有关的全局
                tfSetModel = true;
                //被选中型号

                view_IDUS.SelectedModelItem.Rows.Clear();
                // The table is cleared first so that it holds exactly the one chosen row; FillCap
                // later reads its first row.
                view_IDUS.SelectedModelItem.ImportRow(frmShowIDUS.SelectItem);

                //实际显热、潜热负荷
                if (ModelView.View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    // HeatingCool 0 fills only the cooling table and load, 1 only the heating
                    // ones, and 2 both; any other value leaves these tables and loads untouched.
                    view_IDUS.SelectedModelItem_C.Rows.Clear();
                    view_IDUS.SelectedModelItem_C.ImportRow(frmShowIDUS.SelectItem);
                    view_IDUS.ActualBurthen = frmShowIDUS.SelectItem.CoolCap * tempC;
                }
                else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    view_IDUS.SelectedModelItem_H.Rows.Clear();
                    view_IDUS.SelectedModelItem_H.ImportRow(frmShowIDUS.SelectItem);
                    view_IDUS.ActualBurthenH = frmShowIDUS.SelectItem.HeatCap * tempH;
                }
                else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 2)
                {
                    view_IDUS.SelectedModelItem_C.Rows.Clear();
                    view_IDUS.SelectedModelItem_C.ImportRow(frmShowIDUS.SelectItem);
                    view_IDUS.SelectedModelItem_H.Rows.Clear();
                    view_IDUS.SelectedModelItem_H.ImportRow(frmShowIDUS.SelectItem);

                    view_IDUS.ActualBurthen = frmShowIDUS.SelectItem.CoolCap * tempC;
                    view_IDUS.ActualBurthenH = frmShowIDUS.SelectItem.HeatCap * tempH;
                }

                //全局心指示当前配置为手动选择
                view_IDUS.IsHandChoose = true;
                // 显示用于计算的室内机冷量，热量
                ShowRatedCoolHeatValue();
                // Runs after IsHandChoose is set and the rated values are shown, so it sees the
                // manual choice.
                ReSetWindOrLoad();

                // Non-fresh-air units are judged by corrected capacity, fresh-air units by air
                // volume.
                if (!view_IDUS.IsNewWind)
                {
                    if (ModelView.View_Common.CurProjectInfo.HeatingCool == 0)
                    {
                        // The corrected capacity must reach 95% of the required load; with
                        // ResultBurthenC 10, anything below 9.5 adds message 21010.
                        if (frmShowIDUS.SelectItem.CoolCap * tempC < view_IDUS.ResultBurthenC * 0.95)
                        {
                            sb.Append(Localization.GetShonMsg("21010"));
                        }

                        // A fixed ceiling of 14 on corrected capacity, independent of the load,
                        // adds message 21011.
                        if (frmShowIDUS.SelectItem.CoolCap * tempC > 14)
                        {
                            sb.Append(Localization.GetShonMsg("21011"));
                        }

                        // A capacity above the room load collapses the room to the edited unit;
                        // DecreaseIdacInRoom may append its own message and reload the form.
                        if (frmShowIDUS.SelectItem.CoolCap * tempC > View_CurrChooseRoom.RoomBurthen)
                        {
                            DecreaseIdacInRoom(sb);
                        }
                    }
                    else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 1)
                    {
                        if (frmShowIDUS.SelectItem.HeatCap * tempH < view_IDUS.ResultBurthenH * 0.95)
                        {
                            sb.Append(Localization.GetShonMsg("21010"));
                        }

                        if (frmShowIDUS.SelectItem.HeatCap * tempH > 14)
                        {
                            sb.Append(Localization.GetShonMsg("21011"));
                        }

                        if (frmShowIDUS.SelectItem.HeatCap * tempH > View_CurrChooseRoom.RoomBurthenH)
                        {
                            DecreaseIdacInRoom(sb);
                        }
                    }
                    else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 2)
                    {
                        // In combined mode either side falling short raises 21010 and either side
                        // above 14 raises 21011.
                        if (frmShowIDUS.SelectItem.HeatCap * tempH < view_IDUS.ResultBurthenH * 0.95
                            || frmShowIDUS.SelectItem.CoolCap * tempC < view_IDUS.ResultBurthenC * 0.95)
                        {
                            sb.Append(Localization.GetShonMsg("21010"));
                        }

                        if (frmShowIDUS.SelectItem.HeatCap * tempH > 14 || frmShowIDUS.SelectItem.CoolCap * tempC > 14)
                        {
                            sb.Append(Localization.GetShonMsg("21011"));
                        }

                        // Unlike the two checks above, the room is reduced only when both
                        // corrected capacities exceed their room loads.
                        if (frmShowIDUS.SelectItem.HeatCap * tempH > View_CurrChooseRoom.RoomBurthenH
                            && frmShowIDUS.SelectItem.CoolCap * tempC > View_CurrChooseRoom.RoomBurthen)
                        {
                            DecreaseIdacInRoom(sb);
                        }
                    }
                }
                else
                {
                    // Air volume must stay within 90%–115% of the required volume; with
                    // ResultBruthenWind 2000, above 2300 adds 21012 and below 1800 adds 21013.
                    if (frmShowIDUS.SelectItem.WindVol.ConvertDouble() > view_IDUS.ResultBruthenWind * 1.15)
                    {
                        sb.Append(Localization.GetShonMsg("21012"));
                    }

                    if (frmShowIDUS.SelectItem.WindVol.ConvertDouble() < view_IDUS.ResultBruthenWind * 0.90)
                    {
                        sb.Append(Localization.GetShonMsg("21013"));
                    }

                    // A separate 3000 ceiling reuses 21012, so a volume of 3500 against a 2000
                    // requirement appends that text twice.
                    if (frmShowIDUS.SelectItem.WindVol.ConvertDouble() > 3000)
                    {
                        sb.Append(Localization.GetShonMsg("21012"));
                    }
                }

                // Separates the discrete static-pressure options in Pressure_Optional when no '~'
                // range is given.
                char separator = '|';
                // 室内机静压====================
                var pressureList = IdusPressureData.FindAll(o => o.IndoorSerialId == view_IDUS.IN_Unit.ID);
                // If the unit's series has no pressure entries, the static-pressure check and its
                // 21038 warning are skipped entirely.
                if (pressureList.Count != 0)
                {
                    bool validMatch = false;
                    foreach (var idusP in pressureList)
                    {
						// The pressure item table is loaded on first use and kept in the field for
						// later calls.
						if (_IdusPressureItemData==null)
						{
							_IdusPressureItemData = IdusPressureHelper.GetIdusPressureItemDataTable();
						}
                        var items = _IdusPressureItemData.FindAll(o => o.IdusPressureId == idusP.Id);
                        // 判断带过来的室内机型号是否支持ALL AIR的  
                        idusRow row = frmShowIDUS.SelectItem;

                        string indoorModel = row.Name.Trim();
                        // The chosen row's name is normalized before matching: the part from the
                        // last '(' is cut, then, if there are at least two '-', the part from the
                        // last '-'; "A-B-C(D)" becomes "A-B-C" and then "A-B".
                        if (indoorModel == "-") indoorModel = row.NameCN.Trim();

                        if (indoorModel.Split('(').Count() > 1)
                        {
                            int index = indoorModel.LastIndexOf('(');
                            indoorModel = indoorModel.Substring(0, index);
                        }

                        if (indoorModel.Split('-').Count() > 2)
                        {
                            int index = indoorModel.LastIndexOf('-');
                            indoorModel = indoorModel.Substring(0, index);
                        }
                        foreach (var item in items)
                        {
							// Only items whose Model matches the normalized name are considered.
							if (!item.Model.Trim().Matches(indoorModel.Trim()))
                            	continue;
                            bool flag = false;
                            double currentStaticPressure = view_IDUS.IN_Unit.StaticPressure;
                            // The gap is how far the item's default pressure lies above the unit's
                            // current static pressure; a negative gap always fails this first
                            // test.
                            double gap = item.DefaultPressure - currentStaticPressure;
                            if (view_IDUS.IsNewWind)
                            {
                                // Fresh-air units accept a default up to 20 above the current
                                // pressure; with default 50 and current 40 the gap is 10 and
                                // passes.
                                if (gap >= 0 && gap <= 20)
                                {
                                    flag = true;
                                }
                                else
                                {
                                    // 米勒循环的
                                    if (item.Pressure_Optional.Contains('~'))
                                    {
                                        // A '~' value is read as an inclusive "low~high" range;
                                        // anything that does not split into exactly two parts
                                        // leaves the flag false.
                                        string[] range = item.Pressure_Optional.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                                        if (range.Length == 2)
                                        {
                                            if (currentStaticPressure >= range[0].ConvertDouble() && currentStaticPressure <= range[1].ConvertDouble())
                                            {
                                                //落在米勒循环的范围了
                                                flag = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Fresh-air units also pass if any listed option lies 20
                                        // to 50 above the current pressure; with options "50|70"
                                        // and current 25 the gaps are 25 and 45, so it passes.
                                        foreach (var select in item.Pressure_Optional.Split(separator))
                                        {
                                            string selectStaticPressure = select;
                                            double selectGap = selectStaticPressure.ConvertDouble() - currentStaticPressure;
                                            if (selectGap >= 20 && selectGap <= 50)
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-fresh-air units use tighter bands: default 0 to 10 above the
                                // current pressure, or a listed option 10 to 20 above it.
                                if (gap >= 0 && gap <= 10)
                                {
                                    flag = true;
                                }
                                else
                                {
                                    // 米勒循环的
                                    if (item.Pressure_Optional.Contains('~'))
                                    {
                                        string[] range = item.Pressure_Optional.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                                        if (range.Length == 2)
                                        {
                                            if (currentStaticPressure >= range[0].ConvertDouble() && currentStaticPressure <= range[1].ConvertDouble())
                                            {
                                                //落在米勒循环的范围了
                                                flag = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (var select in item.Pressure_Optional.Split(separator))
                                        {
                                            string selectStaticPressure = select;
                                            double selectGap = selectStaticPressure.ConvertDouble() - currentStaticPressure;
                                            if (selectGap >= 10 && selectGap <= 20)
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // 落在范围了
                            if (flag)
                            {
                                //如果可选静压范围的冷量都为'0'
                                if (item.CapacityMax == 0 && item.CapacityMin == 0)
                                {
                                    //验证匹配
                                    validMatch = true;
                                    // Both capacity limits at zero mean no capacity limit applies.
                                    // The break leaves only the item loop, but validMatch stays
                                    // true for the remaining pressure entries.
                                    break;
                                }
                                //室内机的echo值是kcal机型，需乘以10转换为W进行比较
                                else if (row.CoolCap * 10 <= item.CapacityMax
                                    && row.CoolCap * 10 >= item.CapacityMin)
                                {
                                    //验证匹配
                                    validMatch = true;
                                    // CoolCap 5.6 becomes 56 and must lie within
                                    // CapacityMin..CapacityMax inclusive.
                                    break;
                                }
                            }

                        }
                    }
                    // 21038 is added only when no item of any pressure entry passed both the
                    // pressure test and the capacity test.
                    if (validMatch == false)
                    {
                        //与US常规静压的室内机型号不匹配
                        string message = Localization.GetShonMsg("21038");
                        sb.Append(message);
                    }
                }

                //显示提示信息
                rtxt_Message.Text = sb.ToString();

                // The controller list is emptied before rebinding so controllers for the previous
                // model do not remain, then the selection is restored.
                view_IDUS.IdacControllerList.Clear();
                BindIdacController(view_IDUS);
                SelectedController(view_IDUS);
            }
        }

        /// <summary>
        /// 减少选配的室内机
        /// </summary>
        /// <param name="sbText"></param>
        private void DecreaseIdacInRoom(StringBuilder sbText)
        {
            // Counts positions in IDACUnitList so the first unit, which is kept, is skipped in the
            // line-deletion loop.
            int n = 1;
            // With one unit or none there is nothing to remove and no message is added.
            if (View_CurrChooseRoom.ListViewIDUS.Count <= 1)
            {
                return;
            }
            // 当前编辑的室内机移到首位，使其被保留
            int editIndex = View_CurrChooseRoom.ListViewIDUS.IndexOf(view_IDUS);
            // The edited view is moved to index 0 because RemoveRange below keeps only the first
            // entry; if it is not in the list, whatever is first survives.
            if (editIndex > 0)
            {
                View_CurrChooseRoom.ListViewIDUS.RemoveAt(editIndex);
                View_CurrChooseRoom.ListViewIDUS.Insert(0, view_IDUS);
            }
            // The matching IDACUnit, found by Guid, is moved to the front separately, since the
            // two lists are ordered independently.
            IDACUnit editUnit = View_CurrChooseRoom.IDACUnitList.Find(o => o.Guid == view_IDUS.IN_Unit.Guid);
            if (editUnit != null && View_CurrChooseRoom.IDACUnitList.IndexOf(editUnit) > 0)
            {
                View_CurrChooseRoom.IDACUnitList.Remove(editUnit);
                View_CurrChooseRoom.IDACUnitList.Insert(0, editUnit);
            }
            // For each unit after the first, every connect point whose head ends an existing
            // connection line loses that line and the lines connected to it.
            foreach (var idacUnit in View_CurrChooseRoom.IDACUnitList)
            {
                // 非第一条连机管
                if (n == 1)
                {
                    n++;
                    continue;
                }
                foreach (ConnectPoint point in idacUnit.connectPointList)
                {
                    foreach (var conLine in CurrentFloor.conLineList)
                    {
                        // 找到首端
                        if (conLine.tailPoint == point.headPoint)
                        {
                            point.isMatch = false;
                            point.isSelected = false;
                            // 与上行连机管相连的下行连机管
                            DrawConnectLines.DeleteConnectLine(conLine, CurrentFloor, ModelView.View_Common.CurProjectInfo);
                            DrawConnectLines.DeleteConnectedConLine(conLine.primeHeadPoint, conLine.primeTailPoint, CurrentFloor, ModelView.View_Common.CurProjectInfo);
                            // Only the first line ending at a point's head is deleted for that
                            // point.
                            break;
                        }
                    }
                }
                n++;
            }
            // 清空
            View_CurrChooseRoom.ListViewIDUS.RemoveRange(1, View_CurrChooseRoom.ListViewIDUS.Count - 1);
            // Both lists are cut back to their first element, the edited unit after the moves
            // above.
            View_CurrChooseRoom.IDACUnitList.RemoveRange(1, View_CurrChooseRoom.IDACUnitList.Count - 1);
            // 提示
            sbText.Append(Localization.GetShonMsg("21018"));
            // The form switches to the remaining unit, which is the one being edited, and reloads.
            view_IDUS = View_CurrChooseRoom.ListViewIDUS[0];
            // view_IDUS is replaced by the surviving view before InitData reloads the form.
            InitData();
        }

        private void dgvParams_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvParams_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }

        //室内机系列改变时
        private void cmb_IdusSerial_SelectedValueChanged(object sender, EventArgs e)
        {
            // While tfLoadingData is true the handler does nothing.
            if (tfLoadingData)
            {
                return;
            }

            IndoorSerial theSerial = cmb_IdusSerial.SelectedItem as IndoorSerial;
            // A missing series item or a room without units leaves everything as it is.
            if (theSerial == null || View_CurrChooseRoom.IDACUnitList.Count == 0)
            {
                return;
            }
            ChangeSerial(theSerial);

        }

        /// <summary>
        /// 切换房间系列号，修改导致的的东西
        /// </summary>
        /// <param name="theSerial">室内机系列</param>
        private void ChangeSerial(IndoorSerial theSerial)
        {
            if (View_CurrChooseRoom.IDACUnitList.Count < 1)
            {
                return;
            }

            // Only a series different from the first unit's ID triggers changes. After the update
            // the IDs match, so when the SelectedValue assignment below fires this handler again,
            // that call stops here.
            if (theSerial.ID != View_CurrChooseRoom.IDACUnitList[0].ID)
            {
                foreach (var idacUnit in View_CurrChooseRoom.IDACUnitList)
                {
                    // Every IDACUnit in the room takes the new series fields, so units in one room
                    // always share a series.
                    idacUnit.ID = theSerial.ID;
                    idacUnit.Serial = theSerial.Serial;
                    idacUnit.SubSerial = theSerial.SubSerial;
                    idacUnit.SubSerialEN = theSerial.SubSerialEN;
                    idacUnit.ImgName = theSerial.ImgName;
                    // A unit counts as fresh-air exactly when the series string equals "NewWind".
                    idacUnit.IsWindIDUS = theSerial.Serial == "NewWind" ? true : false;
                }

                // The views' IN_Unit objects receive the same fields so the views stay in step
                // with IDACUnitList.
                foreach (View_IDUS item in View_CurrChooseRoom.ListViewIDUS)
                {
                    item.IN_Unit.ID = theSerial.ID;
                    item.IN_Unit.Serial = theSerial.Serial;
                    item.IN_Unit.SubSerial = theSerial.SubSerial;
                    item.IN_Unit.SubSerialEN = theSerial.SubSerialEN;
                    item.IN_Unit.ImgName = theSerial.ImgName;
                    item.IN_Unit.IsWindIDUS = theSerial.Serial == "NewWind" ? true : false;
                }
                if (theSerial.Serial == "NewWind")
                {
                    view_IDUS.IsNewWind = true;
                    foreach (View_IDUS item in View_CurrChooseRoom.ListViewIDUS)
                    {
                        item.IsNewWind = true;
                    }
                }
                else
                {
                    view_IDUS.IsNewWind = false;
                    foreach (View_IDUS item in View_CurrChooseRoom.ListViewIDUS)
                    {
                        item.IsNewWind = false;
                    }
                }

                //清空名义值
                txtCool.Text = "";
                txtHeat.Text = "";
                //清空实际值
                txtChooseModel.Text = "";
                // The earlier manual choice is dropped from all three tables because it belonged
                // to the old series.
                view_IDUS.SelectedModelItem.Rows.Clear();
                view_IDUS.SelectedModelItem_C.Rows.Clear();
                view_IDUS.SelectedModelItem_H.Rows.Clear();
                cboIDACModel.DataSource = null;
                cmb_IdusSerial.SelectedValue = theSerial.ID;
                // The recommendation and the recalculations run only after the fields and tables
                // have been reset.
                CheckIdusRecommend();
                refleshValue();
                ReLoadAREACalBurthen();
                ReLoadSP();
            }
        }

        private AccessoryRow BindAccessory(Int16 AreaId, short IsFan, string Name)
        {
            AccessoryRow row = null;
            // Looks up accessory rows by area and fan flag, then keeps the row whose Model matches
            // Name.
            List<AccessoryRow> accessoryRowList = AccessoryHelper.GetConctrolByModel(AreaId, IsFan);
            if (accessoryRowList != null && accessoryRowList.Count > 0)
            {
                foreach (var theRow in accessoryRowList)
                {
                    // The loop does not stop at a match, so with duplicate matches the last one
                    // wins; null is returned for a null or empty list or when nothing matches.
                    if (theRow.Model.Trim().Matches(Name.Trim()))
                    {
                        row = theRow;
                    }
                }
            }
            return row;
        }

        private void cmb_Telecontroller_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Any entry other than index 0 sets the count to 1; empty combo text then forces it to
            // 0, overriding the first test.
            if (cmb_Telecontroller.SelectedIndex != 0)
            {
                txt_Telecontroller.Text = "1";
            }
            if (string.IsNullOrEmpty(cmb_Telecontroller.Text))
            {
                txt_Telecontroller.Text = "0";
            }
            // Nothing is ever appended to sb here, so this clears txtMessage.
            txtMessage.Text = sb.ToString();
        }
        // 遥控器
        private void cmb_Remote_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the wired controller: any index but 0 sets 1, and empty text sets 0.
            if (cmb_Remote.SelectedIndex != 0)
            {
                txt_Remote.Text = "1";
            }
            if (string.IsNullOrEmpty(cmb_Remote.Text))
            {
                txt_Remote.Text = "0";
            }
        }
        // RCR
        private void cmb_RCR_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The count follows the text: 1 when an RCR is chosen, 0 when empty.
            if (!string.IsNullOrEmpty(cmb_RCR.Text))
            {
                txt_RCR.Text = "1";
            }
            if (string.IsNullOrEmpty(cmb_RCR.Text))
            {
                txt_RCR.Text = "0";
            }
            // An RCR is rejected for units whose IsFan is false: the choice and count are cleared
            // and message 21030 is shown.
            if (!view_IDUS.IsFan && !string.IsNullOrEmpty(cmb_RCR.Text))
            {
                cmb_RCR.Text = "";
                txt_RCR.Text = "0";
                sb.Append(Localization.GetShonMsg("21030"));
            }
            txtMessage.Text = sb.ToString();

        }

        private void cmb_Remote_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only control characters such as Backspace (below space) get through; every printable
            // key is swallowed, so the combo text cannot be typed.
            if (e.KeyChar < ' ')
            {
            }
            else
                e.Handled = true;
        }
        private void cmb_Telecontroller_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < ' ')
            {
            }
            else
                e.Handled = true;
        }

        private void cmb_RCR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < ' ')
            {
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// 给idac单元赋值
        /// </summary>
        private void FillCap()
        {
            // Copies cooling and heating capacity from each view's first selected row into its
            // IN_Unit and into the IDACUnit with the same Guid; views with no selection are
            // skipped.
            foreach (View_IDUS item in CurrChooseRoom.ListViewIDUS)
            {
                if (item.SelectedModelItem.Count == 0)
                {
                    continue;
                }
                idusRow row = item.SelectedModelItem.First();
                item.IN_Unit.CoolCap = row.CoolCap;
                item.IN_Unit.HeatCap = row.HeatCap;
                IDACUnit idacUnit = CurrChooseRoom.IDACUnitList.Find(o => o.Guid == item.IN_Unit.Guid);
                if (idacUnit != null)
                {
                    idacUnit.CoolCap = row.CoolCap;
                    idacUnit.HeatCap = row.HeatCap;
                }
            }
        }

        /// <summary>
        /// 静压合法性判断
        /// </summary>
        private bool ValidStaticPressure()
        {
            bool rtn = true;
			// Allowed static pressure is 50–300 for fresh-air units and 0–200 otherwise, bounds
			// inclusive; 40 on a fresh-air unit is rejected with message 21034.
			if (view_IDUS.IsNewWind)
			{
				var minStaticPressure = 50.0;
				var maxStaticPressure = 300.0;
				if (view_IDUS.IN_Unit.StaticPressure < minStaticPressure || view_IDUS.IN_Unit.StaticPressure > maxStaticPressure)
				{
					// The bounds are converted to the display pressure unit before being formatted
					// into the message.
					string message = string.Format(Comm.Localization.GetShonMsg("21034")
						, minStaticPressure.ToOutputUnit(UnitCode.PressureUnit)
						, maxStaticPressure.ToOutputUnit(UnitCode.PressureUnit));
					MessageBox.Show(message);
					rtn = false;
				}
			}
			else
			{
				var minStaticPressure = 0.0;
				var maxStaticPressure = 200.0;
				if (view_IDUS.IN_Unit.StaticPressure < minStaticPressure || view_IDUS.IN_Unit.StaticPressure > maxStaticPressure)
				{
					string message = string.Format(Comm.Localization.GetShonMsg("21035")
						, minStaticPressure.ToOutputUnit(UnitCode.PressureUnit)
						, maxStaticPressure.ToOutputUnit(UnitCode.PressureUnit));
					MessageBox.Show(message);
					rtn = false;
				}
			}

            return rtn;
        }

        /// <summary>
        /// 配管长度范围合法性判断
        /// </summary>
        private bool ValidPipingLength()
        {
            bool rtn = true;

            // The entry is converted from the display length unit to the internal unit before
            // comparing with 90; exactly 90 still passes.
            if (txtBranchLength.Text.ToInputUnit(UnitCode.LengthUnit) > 90)
            {
                // The message shows the 90 limit converted to the display unit and that unit's
                // symbol.
                MessageBox.Show(string.Format(Comm.Localization.GetShonMsg("1096")
                    , 90.ToOutputUnit(UnitCode.LengthUnit).ToString()
                    , UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                rtn = false;
            }
            return rtn;
        }

        private List<string> GetNewWindRecommend()
        {
            List<string> modes = new List<string>();
            // The new-wind pressure table is loaded once and cached in the field.
            if (_newWindPressure == null)
            {
                _newWindPressure = NewWindPressureHelper.Get();
            }
            // Only rows for the area in the local settings are considered.
            var recommendList = _newWindPressure.Where(o => o.AreaId == LocalSetting.SettingPar.AREA.ConvertInt()).ToList();

            foreach (var item in recommendList)
            {
                if (item.IsRecommend)
                {
                    // Recommended models are collected once each, in first-seen order.
                    if (!modes.Contains(item.Model))
                    {
                        modes.Add(item.Model);
                    }
                }
            }
            return modes;
        }

        private void PageIdus_Click(object sender, EventArgs e)
        {

        }

        private void txt_StaticPressure_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtNumber_Keypress(sender, e);
        }

        private void txtCalBurthenH_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtNumber_Keypress(sender, e);
        }

        private void txtCalBurthen_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtNumber_Keypress(sender, e);
        }

        private void txtNumber_Keypress(object sender, KeyPressEventArgs e)
        {
            TextBox txtInput = (TextBox)sender;
            // Formatting 0.5 with the current culture shows whether that culture writes a comma or
            // a point, and that character becomes the only accepted separator.
            double s = 0.5;
            string S_1 = s.ToString();
            char SS = '.';

            if (S_1.Contains(","))
            {
                SS = ',';
            }

            // Digits, punctuation and control keys pass this first filter; letters and other
            // symbols are rejected.
            if (!Char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {

                // Any punctuation other than the separator is blocked, as is the separator when
                // the box is empty.
                if (e.KeyChar != SS || txtInput.Text.Length == 0)
                {
                    e.Handled = true;
                }
                // A second separator is blocked; '-' is punctuation, so negative values cannot be
                // typed here.
                if (txtInput.Text.LastIndexOf(SS) != -1)
                {
                    e.Handled = true;
                }
            }
        }

        private void txtFallHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtDouble_Keypress(sender, e);
        }

        private void txtDouble_Keypress(object sender, KeyPressEventArgs e)
        {
            char SS = '.';

            double s = 0.5;
            string S_1 = s.ToString();
            // Uses the same culture test as txtNumber_Keypress to choose the decimal separator.
            if (S_1.Contains(","))
            {
                SS = ',';
            }

            TextBox txtInput = (TextBox)sender;
            if (!Char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                // In an empty box the only punctuation accepted is '-', so a value may start with
                // a sign but not with a separator.
                if (txtInput.Text.Length == 0)
                {
                    if (!(e.KeyChar == '-'))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (e.KeyChar != SS && e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }
                    // The separator is accepted once per value.
                    if (e.KeyChar == SS)
                    {
                        if (txtInput.Text.LastIndexOf(SS) != -1)
                        {
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyChar == '-')
                    {
                        // A minus is accepted only if none is present and the caret is at position
                        // 0.
                        if (txtInput.Text.LastIndexOf('-') != -1)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            if (txtInput.SelectionStart != 0)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            else if (Char.IsNumber(e.KeyChar))
            {
                //负号已经输入
                if (txtInput.Text.LastIndexOf('-') != -1)
                {
                    // Once a minus is present, a digit typed at position 0 with no selection is
                    // blocked so nothing goes before the sign; with "-5" and the caret at 0,
                    // typing 3 is refused.
                    if (txtInput.SelectionLength == 0)
                    {
                        if (txtInput.SelectionStart == 0)
                        {
                            e.Handled = true;
                        }
                    }

                }
            }
        }

        private void txtBranchLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtNumber_Keypress(sender, e);
        }

        private void cmb_Telecontroller1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the other controller combos, except that blank is judged from
            // SelectedValue rather than the combo text.
            if (cmb_Telecontroller1.SelectedIndex != 0)
            {
                txt_Telecontroller1.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Telecontroller1.SelectedValue.ToString()))
            {
                txt_Telecontroller1.Text = "0";
            }
        }

        private void cmb_Telecontroller2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index other than 0 sets the count to 1; a blank SelectedValue then sets it to 0.
            if (cmb_Telecontroller2.SelectedIndex != 0)
            {
                txt_Telecontroller2.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Telecontroller2.SelectedValue.ToString()))
            {
                txt_Telecontroller2.Text = "0";
            }
        }

        private void cmb_Telecontroller3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index other than 0 sets the count to 1; a blank SelectedValue then sets it to 0.
            if (cmb_Telecontroller3.SelectedIndex != 0)
            {
                txt_Telecontroller3.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Telecontroller3.SelectedValue.ToString()))
            {
                txt_Telecontroller3.Text = "0";
            }
        }

        private void cmb_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index other than 0 sets the count to 1; a blank SelectedValue then sets it to 0.
            if (cmb_Remote1.SelectedIndex != 0)
            {
                txt_Remote1.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Remote1.SelectedValue.ToString()))
            {
                txt_Remote1.Text = "0";
            }
        }

        private void cmb_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index other than 0 sets the count to 1; a blank SelectedValue then sets it to 0.
            if (cmb_Remote2.SelectedIndex != 0)
            {
                txt_Remote2.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Remote2.SelectedValue.ToString()))
            {
                txt_Remote2.Text = "0";
            }
        }

        private void cmb_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index other than 0 sets the count to 1; a blank SelectedValue then sets it to 0.
            if (cmb_Remote3.SelectedIndex != 0)
            {
                txt_Remote3.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Remote3.SelectedValue.ToString()))
            {
                txt_Remote3.Text = "0";
            }
        }

		#region 补录配件功能
		/// <summary>
		/// 本地标识氪
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtLocalMark_TextChanged(object sender, EventArgs e)
		{
			// Every edit is copied straight into the view, so it holds the current text without a
			// separate save step.
			view_IDUS.strSystemDIYName = txtLocalMark.Text;
		}
		#endregion

		/// <summary>
		/// 控件释放 非托管处理
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose, not during
			// finalization; the base class is always called afterwards.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
