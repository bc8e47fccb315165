/*
 * Fills the indoor-unit dialog from the selected room and unit, and writes the controller choices
 * back to the unit. InitData sets the unit labels and room fields. In room-only mode it disables
 * most of the form; otherwise it loads the unit's pipe data, chosen or recommended model, load
 * mode, static pressure, indoor conditions, controllers and series list. BindIdacController must
 * run before SelectedController, because the first fills the controller combo boxes and the second
 * picks values in them. SetTextValue puts "0" in empty quantity boxes. SaveIdacControllerList
 * later rebuilds view_IDUS.IdacControllerList from the combo boxes, so what the form shows is what
 * gets saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.UIUtil;
using IxdaRa;
using GarsaLin.ACSystem;
using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    using AlteVan;
    using System.Linq;

    public partial class FrmIDAC : MyForm
    {
        /// <summary>
        /// 界面Load
        /// 加载的是 弹出界面时 化面四个文本框 控件原来的值 和 计算出来的推荐值
        /// 由于双向绑定的问题 View_CurrChooseRoom 与 CurrChooseRoom只是值一样 对象不一样
        /// 保存时 写入界面上输入的值到对象CurrChooseRoom
        /// 若修改是将界面上 用户输入的值 写入到 Sp属性中 其他的四个属性保持不变
        /// 切换时 重新加载父节点的四个属性 的原始值 和 推荐值(计算出来的值)
        /// 但是当运行程序时 会自动重新计算推荐值并赋值给 Sp属性的 推荐值属性
        /// </summary>
        private void InitData()
        {
                    
            // Raised while controls are filled from the data. It is set back to false only at the
            // end of the full unit branch, so the room-only path and the early return when
            // view_IDUS is null leave it true.
            tfLoadingData = true;

            #region 显示单位
            // Each unit label shows the symbol of the unit currently chosen for length, capacity,
            // temperature or pressure; the text boxes below are converted to those same units with
            // ToOutputUnit.
            lbl_txtBranchLength.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
            lblFallHeight.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
            lblCool.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            lblHeat.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            lbl_InDBT_Cool.Text = UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);
            lbl_InWBT_Cool.Text = UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);
            lbl_InDBT_Heat.Text = UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);
            lbl_UnitH.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            lbl_TotalRatedCoolUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            lbl_TotalRatedHeatUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            lbl_StaticPressure.Text = UnitConversion.GetUnitSymbol(UnitCode.PressureUnit);
            #endregion

            #region 房间
            // Room fields are read from View_CurrChooseRoom, the display copy, not from
            // CurrChooseRoom.
            txtRoomName.Text = View_CurrChooseRoom.strRoomDIYName;

            // Only an exactly empty floor number is shown as "F1"; a null value fails the
            // String.Empty comparison and is assigned as is.
            txtFloorNumber.Text = View_CurrChooseRoom.FloorNumber == String.Empty ? "F1" : View_CurrChooseRoom.FloorNumber;

            // 绑定房间类型的 下拉框
            List<db5DataSet.RoomRow> listRoom = RoomHelper.GetRoomList();

            // With language "lang-en" the combo shows English type names, with any other language
            // it shows Chinese ones. DisplayMember and ValueMember are set before DataSource so
            // the first binding already uses them.
            cmbRoomType.DisplayMember = VALVAFEN.Comm.Localization.Lang == "lang-en" ? "Type_English"
                : "Type_Chinese";
            cmbRoomType.ValueMember = "RoomId";
            cmbRoomType.DataSource = listRoom;

            // A non-negative RoomNameID selects the room type by id. Otherwise the stored name is
            // put into the combo text, which selects a matching item if one exists and leaves the
            // box as plain text if not.
            if (!(View_CurrChooseRoom.RoomNameID < 0) )
            {
                cmbRoomType.SelectedValue = View_CurrChooseRoom.RoomNameID;
            }
            else // 说明是导入的方案 类型名为 房间类型而不是房间名称  
            {
                if ( !string.IsNullOrEmpty(View_CurrChooseRoom.strRoomName.ToString()) )
                {
                    cmbRoomType.Text = View_CurrChooseRoom.strRoomName.ToString();
                }
            }
                      
            #endregion

            #region 室内机标签
            // The unit count shown is the number of entries in IDACUnitList.
            txtUnitCount.Text = View_CurrChooseRoom.IDACUnitList.Count.ToString();
            cmbAC.Text = "";
            // DataSource is cleared first so the combo rebinds even when IDACUnitList is the same
            // list instance as before.
            cmbAC.DataSource = null;
            cmbAC.DataSource = View_CurrChooseRoom.IDACUnitList;
            cmbAC.DisplayMember = "SystemNum";
            cmbAC.ValueMember = "Num";
            #endregion

            // In room-only mode the mode buttons, tabs and unit list are disabled, and the load
            // box shows the room area in the current area unit while the heating load fields are
            // hidden.
            if (tfRoomOnly)
            {
                rbRoom.Enabled = false;
                rbLoad.Enabled = false;
                tabControl1.Enabled = false;
                txtCalBurthen.Text = View_CurrChooseRoom.Area.ToOutputUnit(UnitCode.AreaUnit).ToString();
                lbl_NameH.Visible = false;
                txtCalBurthenH.Visible = false;
                lbl_UnitH.Visible = false;

                gbIdusList.Enabled = false;
            }
            else
            {
                #region 室内机 标签

                // Selects the unit in cmbAC by its Num, which is the ValueMember set above.
                if (view_IDUS != null)
                {
                    cmbAC.SelectedValue = view_IDUS.IN_Unit.Num;
                }

                //转换
                if (view_IDUS == null)
                {
                    // Without a selected unit nothing more is loaded, and the rest of the form
                    // keeps its designer state.
                    return;
                }

                txtBranchLength.Text =
                    view_IDUS.BranchLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
                txtCurveNum.Text = view_IDUS.CurveNum.ToString();
                // A fall height of 0 is treated as unset and replaced by 10 in stored units before
                // conversion, and the new value stays on view_IDUS.
                if (view_IDUS.FallHeight == 0)
                {
                    view_IDUS.FallHeight = 10;
                }
                txtFallHeight.Text = view_IDUS.FallHeight.ToOutputUnit(UnitCode.LengthUnit).ToString();
                // An empty custom name defaults to the unit's SystemNum and is written back to
                // view_IDUS, so the shown mark and the object agree.
                if (string.IsNullOrEmpty(view_IDUS.strSystemDIYName))
                {
                    view_IDUS.strSystemDIYName = view_IDUS.IN_Unit.SystemNum;
                }
                txtLocalMark.Text = view_IDUS.strSystemDIYName;
                if (View_CurrChooseRoom != null)
                {
                    txtSystemMark.Text = View_CurrChooseRoom.strRoomDIYName;
                }
                // The model list and the capacity and model boxes are cleared first, so if the
                // manual path finds no model row they stay empty.
                cboIDACModel.DataSource = null;

                txtCool.Text = "";
                txtHeat.Text = "";
                txtChooseModel.Text = "";

                #region 自动推荐

                // Units not chosen by hand get a recommended model from BinddingModel; hand-chosen
                // units show their stored model below.
                if (!view_IDUS.IsHandChoose)
                {
                    BinddingModel();
                }

                #endregion

                #region 手动选型
                else
                {
                    // The hand-chosen model row comes from the unit itself; when it is null, the
                    // cleared boxes stay empty.
                    db5DataSet.idusRow item = view_IDUS.GetSelectModelItem();
                    if (item != null)
                    {
                        // Each capacity box shows "rated/corrected", where corrected is the rated
                        // value times the environment factor for cooling or heating. For example,
                        // with output units equal to stored units, CoolCap 5.6 and EnTempC 0.9
                        // give "5.60/5.04".
                        double EnTempC = view_IDUS.GetEnvironmentTempModify(true, View_CurrChooseRoom);
                        double EnTempH = view_IDUS.GetEnvironmentTempModify(false, View_CurrChooseRoom);
                        // When cooling is not shown, the corrected part is replaced by "-", while
                        // the rated value is still printed.
                        if (tfShowCool)
                        {
                            txtCool.Text = item.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2")
                                + "/"
                                + (item.CoolCap * EnTempC).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        }
                        else
                        {
                            txtCool.Text = item.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2")
                                + "/"
                                + "-";
                        }
                        if (tfShowHeat)
                        {
                            txtHeat.Text = item.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2")
                                + "/"
                                + (item.HeatCap * EnTempH).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        }
                        else
                        {
                            txtHeat.Text = item.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2")
                                + "/"
                                + "-";
                        }
                        // SelectModel takes NameCN when Name is "-". SaveIdacControllerList passes
                        // this value to BindAccessory to find the standard accessory.
                        if (item.Name.Equals("-"))
                        {
                            SelectModel = item.NameCN;
                        }
                        else
                        {
                            SelectModel = item.Name;
                        }
                        // The model box shows NameCustomer, which can differ from the SelectModel
                        // value used for lookups.
                        txtChooseModel.Text = item.NameCustomer;
                    }
                }
                #endregion

                #region 计算负荷 计算风量选择

                // IsRoomArea chooses between area-based and load-based calculation. The radio
                // button is set before ReLoadAREACalBurthen and ReSetWindOrLoad run, so both
                // refresh against the chosen mode.
                if (View_CurrChooseRoom.IsRoomArea)
                {
                    if (!rbRoom.Checked)
                        rbRoom.Checked = true;
                }
                else
                {
                    if (!rbLoad.Checked)
                        rbLoad.Checked = true;
                }
                ReLoadAREACalBurthen();

                #region 新风设备
                ReSetWindOrLoad();
                #endregion
                #endregion

                #region 静压
                // Static pressure is loaded after the model, because ReLoadSP filters pressure
                // rows by the unit's series id.
                ReLoadSP();
                #endregion

                #region 湿度
                //湿度
                if (View_CurrChooseRoom.RelativeHumidity_C == 0)
                {
                    //反向将 方案的值写入 房间
                    View_CurrChooseRoom.RelativeHumidity_C =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.RelativeHumidity_C;
                    //反向将 方案的值写入 房间
                    CurrChooseRoom.RelativeHumidity_C =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.RelativeHumidity_C;
                }
                // A humidity of 0 counts as unset and is replaced by the project value in both
                // room objects. It is shown with no decimals.
                txtInRelativeHumidity.Text = View_CurrChooseRoom.RelativeHumidity_C.ToString("f0");

                // The red colour marks a value flagged as changed; nothing here sets the colour
                // back, so it stays red for the life of the control.
                if (View_CurrChooseRoom.ChangedRelativeHumidity_C)
                {
                    txtInRelativeHumidity.ForeColor = Color.Red;
                }
                #endregion

                #region 温度
                // 温度
                if (View_CurrChooseRoom.InDBT_C == 0)
                {
                    //反向将 方案的值写入 房间
                    View_CurrChooseRoom.InDBT_C =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.InDBT_C;
                    //反向将 方案的值写入 房间
                    CurrChooseRoom.InDBT_C =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.InDBT_C;
                }
                // The same zero-as-unset rule applies to cooling dry-bulb temperature, so a stored
                // value of exactly 0 in stored units is also replaced by the project value. It is
                // shown in the current temperature unit.
                txtInDBT_Cool.Text = View_CurrChooseRoom.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString();

                if (View_CurrChooseRoom.ChangedInDBT_C)
                {
                    txtInDBT_Cool.ForeColor = Color.Red;
                }

                // The cooling wet-bulb temperature follows the same rule: 0 is taken from the
                // project and written into both room objects.
                if (View_CurrChooseRoom.InWBT_C == 0)
                {
                    //反向将 方案的值写入 房间
                    View_CurrChooseRoom.InWBT_C =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.InWBT_C;
                    //反向将 方案的值写入 房间
                    CurrChooseRoom.InWBT_C =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.InWBT_C;
                }
                txtInWBT_Cool.Text = View_CurrChooseRoom.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString();

                if (View_CurrChooseRoom.ChangedInWBT_C)
                {
                    txtInWBT_Cool.ForeColor = Color.Red;
                }

                // The heating dry-bulb temperature follows the same rule as the cooling values
                // above.
                if (View_CurrChooseRoom.InDBT_H == 0)
                {
                    //反向将 方案的值写入 房间
                    View_CurrChooseRoom.InDBT_H =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.InDBT_H;
                    //反向将 方案的值写入 房间
                    CurrChooseRoom.InDBT_H =
                        VALVAFEN.ModelView.View_Common.CurProjectInfo.InDBT_H;
                }
                txtInDBT_Heat.Text = View_CurrChooseRoom.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString();

                if (View_CurrChooseRoom.ChangedInDBT_H)
                {
                    txtInDBT_Heat.ForeColor = Color.Red;
                }
                #endregion

                // The controller combos must be bound before SelectedController sets their
                // SelectedValue. Binding afterwards would reset each combo to its blank first
                // entry.
                BindIdacController(this.view_IDUS);

                SelectedController(this.view_IDUS);

                #region

                // The series list is built only once, while acGroupListTemp is null, from the
                // resolutions for the AREA setting and the heat-pump flag. Every non-null
                // IndoorSorts list is flattened into one combo source.
                if (acGroupListTemp == null)
                {
                    acGroupListTemp = ResolutionHelper.GetInstance().GetResolutions(
                        Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA)
                        , VALVAFEN.ModelView.View_Common.CurProjectInfo.IsHeatPump
                        );

                    List<IndoorSerial> indoorSerlist = new List<IndoorSerial>();
                    foreach (Resolution rs in acGroupListTemp)
                    {
                        List<IndoorSerial> temp = rs.IndoorSorts;
                        if (temp != null)
                        {
                            foreach (var ss in temp)
                            {
                                indoorSerlist.Add(ss);
                            }

                        }

                    }

                    cmb_IdusSerial.DisplayMember = VALVAFEN.Comm.Localization.Lang == "lang-en" ? "SubSerialEN"
                        : "SubSerial"; 
                    cmb_IdusSerial.ValueMember = "ID";
                    cmb_IdusSerial.DataSource = indoorSerlist;
                }
                // The current unit's series is selected by IN_Unit.ID on every load, even when the
                // list was already bound earlier.
                cmb_IdusSerial.SelectedValue = view_IDUS.IN_Unit.ID;


                // The recommendation check and rated totals run last, after every field they may
                // read has been filled.
                CheckIdusRecommend();
                ShowRatedCoolHeatValue();
                #endregion
                #endregion

                tfLoadingData = false;
            }
        }

        /// <summary>
        /// Returns at once when the unit has no selected model row.
        /// ControllerHelper.SetIdacControllerList fills idus.IdacControllerList, which is then read
        /// back. Type 1 entries go to the four wired-controller slots and type 2 entries to the
        /// four remote slots, in list order. Entries beyond the fourth of a type are not shown, and
        /// an entry with a null name leaves its slot untouched.
        /// </summary>
        public void SelectedController(View_IDUS idus)
        {
            if (idus.SelectedModelItem.Rows.Count == 0) return;
            string modelName = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? idus.SelectedModelItem.Rows[0]["NameCN"].ToString() : idus.SelectedModelItem.Rows[0]["Name"].ToString();
            ControllerHelper.SetIdacControllerList(idus);
            List <IdacController> idacControlllerList = idus.IdacControllerList;

            #region 线控器
            // Slot i of the list maps to the combo and quantity box with suffix i, with no suffix
            // for slot 0. SelectedValue matches ControllerName, the ValueMember set by
            // BindIdacController.
            List<IdacController> telecontrollerList = idacControlllerList.Where(o => o.ControllerType == 1).ToList();
            for (int i = 0; i < telecontrollerList.Count; i++)
            {
                if (i == 0)
                {
                    if (telecontrollerList[i].ControllerName != null)
                    {
                        cmb_Telecontroller.SelectedValue = telecontrollerList[i].ControllerName;
                        txt_Telecontroller.Text = telecontrollerList[i].Quantity.ToString();
                    }
                }
                if (i == 1)
                {
                    if (telecontrollerList[i].ControllerName != null)
                    {
                        cmb_Telecontroller1.SelectedValue = telecontrollerList[i].ControllerName;
                        txt_Telecontroller1.Text = telecontrollerList[i].Quantity.ToString();
                    }
                }
                if (i == 2)
                {
                    if (telecontrollerList[i].ControllerName != null)
                    {
                        cmb_Telecontroller2.SelectedValue = telecontrollerList[i].ControllerName;
                        txt_Telecontroller2.Text = telecontrollerList[i].Quantity.ToString();
                    }
                }
                if (i == 3)
                {
                    if (telecontrollerList[i].ControllerName != null)
                    {
                        cmb_Telecontroller3.SelectedValue = telecontrollerList[i].ControllerName;
                        txt_Telecontroller3.Text = telecontrollerList[i].Quantity.ToString();
                    }
                }
            }

            #endregion

            #region 遥控器
            // Remote controllers are matched to their four slots in the same way as the wired
            // controllers above.
            List<IdacController> remoteList = idacControlllerList.Where(o => o.ControllerType == 2).ToList();
            for (int i = 0; i < remoteList.Count; i++)
            {
                if (i == 0)
                {
                    if (remoteList[i].ControllerName != null)
                    {

                        cmb_Remote.SelectedValue = remoteList[i].ControllerName;
                        txt_Remote.Text = remoteList[i].Quantity.ToString();

                    }
                }
                if (i == 1)
                {
                    if (remoteList[i].ControllerName != null)
                    {
                        cmb_Remote1.SelectedValue = remoteList[i].ControllerName;
                        txt_Remote1.Text = remoteList[i].Quantity.ToString();
                    }
                }
                if (i == 2)
                {
                    if (remoteList[i].ControllerName != null)
                    {
                        cmb_Remote2.SelectedValue = remoteList[i].ControllerName;
                        txt_Remote2.Text = remoteList[i].Quantity.ToString();
                    }
                }
                if (i == 3)
                {
                    if (remoteList[i].ControllerName != null)
                    {
                        cmb_Remote3.SelectedValue = remoteList[i].ControllerName;
                        txt_Remote3.Text = remoteList[i].Quantity.ToString();
                    }
                }
            }
            #endregion
            // Quantity boxes for slots that were not filled above get "0" here.
            SetTextValue();
        }

        /// <summary>
        /// Replaces every blank or whitespace-only wired-controller and remote quantity box with
        /// "0", so Utiltity.ConvertInt reads a number from each of them. The RCR quantity boxes are
        /// not touched here.
        /// </summary>
        public void SetTextValue()
        {

            if (string.IsNullOrWhiteSpace(txt_Telecontroller.Text))
            {
                txt_Telecontroller.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(txt_Telecontroller1.Text))
            {
                txt_Telecontroller1.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(txt_Telecontroller2.Text))
            {
                txt_Telecontroller2.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(txt_Telecontroller3.Text))
            {
                txt_Telecontroller3.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(txt_Remote.Text))
            {
                txt_Remote.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(txt_Remote1.Text))
            {
                txt_Remote1.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(txt_Remote2.Text))
            {
                txt_Remote2.Text = "0";
            }

            if (string.IsNullOrWhiteSpace(txt_Remote3.Text))
            {
                txt_Remote3.Text = "0";
            }
        }

        /// <summary>
        /// Rebuilds the unit's controller list from the form, starting from an empty list, so any
        /// entry not on the form is dropped. For each slot 0 to 3 it adds the wired controller,
        /// then the remote, then the RCR, skipping any slot whose combo text is blank after
        /// trimming. The list therefore alternates types by slot, not grouped by type.
        /// </summary>
        private void SaveIdacControllerList()
        {
            this.view_IDUS.IdacControllerList.Clear();
            short isFan = view_IDUS.IsFan ? (short)1 : (short)0;
            // short.Parse throws when the AREA setting is not a whole number in the short range;
            // InitData reads the same setting through Utiltity.ConvertInt.
            short area = short.Parse(VALVAFEN.Common.LocalSetting.SettingPar.AREA);
            // The standard accessory is found from the area, fan flag and SelectModel as set
            // during loading. It may be null, and then no controller counts as standard.
            db5DataSet.AccessoryRow StandardAcc = this.BindAccessory(area, isFan, this.SelectModel);

            if (!string.IsNullOrEmpty(cmb_Telecontroller.Text.Trim()))
            {
                IdacController TC = new IdacController();
                TC.ControllerType = 1;
                TC.ControllerName = cmb_Telecontroller.Text.Trim();
                TC.Quantity = Utiltity.ConvertInt(txt_Telecontroller.Text);
                // A controller is standard only when an accessory was found and its BPXH equals
                // the controller name exactly, case included. For example, "ABC" against BPXH
                // "abc" is not standard.
                TC.IsStandard = (StandardAcc == null || StandardAcc.BPXH != TC.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(TC);
            }
            if (!string.IsNullOrEmpty(cmb_Remote.Text.Trim()))
            {
                IdacController RE = new IdacController();
                RE.ControllerType = 2;
                RE.ControllerName = cmb_Remote.Text.Trim();
                RE.Quantity = Utiltity.ConvertInt(txt_Remote.Text);
                RE.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RE.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RE);
            }

            // Type 3 covers the RCR combo boxes; their quantity text is trimmed before conversion.
            if (!string.IsNullOrEmpty(cmb_RCR.Text.Trim()))
            {
                IdacController RCR = new IdacController();
                RCR.ControllerType = 3;
                RCR.ControllerName = cmb_RCR.Text.Trim();
                RCR.Quantity = Utiltity.ConvertInt(txt_RCR.Text.Trim());
                RCR.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RCR.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RCR);
            }

            if (!string.IsNullOrEmpty(cmb_Telecontroller1.Text.Trim()))
            {
                IdacController TC = new IdacController();
                TC.ControllerType = 1;
                TC.ControllerName = cmb_Telecontroller1.Text.Trim();
                TC.Quantity = Utiltity.ConvertInt(txt_Telecontroller1.Text);
                TC.IsStandard = (StandardAcc == null || StandardAcc.BPXH != TC.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(TC);
            }
            if (!string.IsNullOrEmpty(cmb_Remote1.Text.Trim()))
            {
                IdacController RE = new IdacController();
                RE.ControllerType = 2;
                RE.ControllerName = cmb_Remote1.Text.Trim();
                RE.Quantity = Utiltity.ConvertInt(txt_Remote1.Text);
                RE.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RE.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RE);
            }
            if (!string.IsNullOrEmpty(cmb_RCR1.Text.Trim()))
            {
                IdacController RCR = new IdacController();
                RCR.ControllerType = 3;
                RCR.ControllerName = cmb_RCR1.Text.Trim();
                RCR.Quantity = Utiltity.ConvertInt(txt_RCR1.Text.Trim());
                RCR.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RCR.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RCR);
            }
            if (!string.IsNullOrEmpty(cmb_Telecontroller2.Text.Trim()))
            {
                IdacController TC = new IdacController();
                TC.ControllerType = 1;
                TC.ControllerName = cmb_Telecontroller2.Text.Trim();
                TC.Quantity = Utiltity.ConvertInt(txt_Telecontroller2.Text);
                TC.IsStandard = (StandardAcc == null || StandardAcc.BPXH != TC.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(TC);
            }
            if (!string.IsNullOrEmpty(cmb_Remote2.Text.Trim()))
            {
                IdacController RE = new IdacController();
                RE.ControllerType = 2;
                RE.ControllerName = cmb_Remote2.Text.Trim();
                RE.Quantity = Utiltity.ConvertInt(txt_Remote2.Text);
                RE.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RE.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RE);
            }
            if (!string.IsNullOrEmpty(cmb_RCR2.Text.Trim()))
            {
                IdacController RCR = new IdacController();
                RCR.ControllerType = 3;
                RCR.ControllerName = cmb_RCR2.Text.Trim();
                RCR.Quantity = Utiltity.ConvertInt(txt_RCR2.Text.Trim());
                RCR.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RCR.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RCR);
            }
            if (!string.IsNullOrEmpty(cmb_Telecontroller3.Text.Trim()))
            {
                IdacController TC = new IdacController();
                TC.ControllerType = 1;
                TC.ControllerName = cmb_Telecontroller3.Text.Trim();
                TC.Quantity = Utiltity.ConvertInt(txt_Telecontroller3.Text);
                TC.IsStandard = (StandardAcc == null || StandardAcc.BPXH != TC.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(TC);
            }
            if (!string.IsNullOrEmpty(cmb_Remote3.Text.Trim()))
            {
                IdacController RE = new IdacController();
                RE.ControllerType = 2;
                RE.ControllerName = cmb_Remote3.Text.Trim();
                RE.Quantity = Utiltity.ConvertInt(txt_Remote3.Text);
                RE.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RE.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RE);
            }
            if (!string.IsNullOrEmpty(cmb_RCR3.Text.Trim()))
            {
                IdacController RCR = new IdacController();
                RCR.ControllerType = 3;
                RCR.ControllerName = cmb_RCR3.Text.Trim();
                RCR.Quantity = Utiltity.ConvertInt(txt_RCR3.Text.Trim());
                RCR.IsStandard = (StandardAcc == null || StandardAcc.BPXH != RCR.ControllerName) ? false : true;
                this.view_IDUS.IdacControllerList.Add(RCR);
            }

        }

        /// <summary>
        /// Returns when there is no selected model row. Otherwise the candidate controllers come
        /// from the model name (NameCN in China projects, Name otherwise) and the fan flag. Each of
        /// the eight combos gets its own filtered list with a blank entry at index 0. They cannot
        /// share one list, because combos bound to the same list share one position and would
        /// change together. Selecting index 0 leaves every slot blank until SelectedController
        /// picks values.
        /// </summary>
        public void BindIdacController(View_IDUS idus)
        {
            if (idus.SelectedModelItem.Rows.Count == 0) return;
            string modelName = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? idus.SelectedModelItem.Rows[0]["NameCN"].ToString() : idus.SelectedModelItem.Rows[0]["Name"].ToString();
            short isFan = idus.IsFan ? (short)1 : (short)0;
            List<VALVAFEN.ModelView.IdacController> controllerList = ControllerHelper.GetIdacControllerList(modelName, isFan);
            List<IdacController> controllerListTeleC = controllerList.Where(o => o.ControllerType == 1).ToList();
            IdacController ctl1 = new IdacController();
            ctl1.ControllerName = "";
            // The blank first entry lets a slot be left empty; SaveIdacControllerList skips combos
            // whose text is blank.
            controllerListTeleC.Insert(0, ctl1);
            this.cmb_Telecontroller.DataSource = controllerListTeleC;
            this.cmb_Telecontroller.ValueMember = "ControllerName";
            this.cmb_Telecontroller.DisplayMember = "ControllerName";
            this.cmb_Telecontroller.SelectedIndex = 0;

            List<IdacController> controllerListTeleC1 = controllerList.Where(o => o.ControllerType == 1).ToList();
            IdacController ctl11 = new IdacController();
            ctl11.ControllerName = "";
            controllerListTeleC1.Insert(0, ctl11);
            this.cmb_Telecontroller1.DataSource = controllerListTeleC1;
            this.cmb_Telecontroller1.ValueMember = "ControllerName";
            this.cmb_Telecontroller1.DisplayMember = "ControllerName";
            this.cmb_Telecontroller1.SelectedIndex = 0;

            List<IdacController> controllerListTeleC2 = controllerList.Where(o => o.ControllerType == 1).ToList();
            IdacController ctl12 = new IdacController();
            ctl12.ControllerName = "";
            controllerListTeleC2.Insert(0, ctl12);
            this.cmb_Telecontroller2.DataSource = controllerListTeleC2;
            this.cmb_Telecontroller2.ValueMember = "ControllerName";
            this.cmb_Telecontroller2.DisplayMember = "ControllerName";
            this.cmb_Telecontroller2.SelectedIndex = 0;

            List<IdacController> controllerListTeleC3 = controllerList.Where(o => o.ControllerType == 1).ToList();
            IdacController ctl13 = new IdacController();
            ctl13.ControllerName = "";
            controllerListTeleC3.Insert(0, ctl13);
            this.cmb_Telecontroller3.DataSource = controllerListTeleC3;
            this.cmb_Telecontroller3.ValueMember = "ControllerName";
            this.cmb_Telecontroller3.DisplayMember = "ControllerName";
            this.cmb_Telecontroller3.SelectedIndex = 0;

            // The remote combos take only type 2 controllers, each with its own list and blank
            // first entry, in the same way as the wired-controller slots.
            List<IdacController> controllerListRemote = controllerList.Where(o => o.ControllerType == 2).ToList();
            IdacController ctl2 = new IdacController();
            ctl2.ControllerName = "";
            controllerListRemote.Insert(0, ctl2);
            this.cmb_Remote.DataSource = controllerListRemote;
            this.cmb_Remote.ValueMember = "ControllerName";
            this.cmb_Remote.DisplayMember = "ControllerName";
            this.cmb_Remote.SelectedIndex = 0;

            List<IdacController> controllerListRemote1 = controllerList.Where(o => o.ControllerType == 2).ToList();
            IdacController ctl21 = new IdacController();
            ctl21.ControllerName = "";
            controllerListRemote1.Insert(0, ctl21);
            this.cmb_Remote1.DataSource = controllerListRemote1;
            this.cmb_Remote1.ValueMember = "ControllerName";
            this.cmb_Remote1.DisplayMember = "ControllerName";
            this.cmb_Remote1.SelectedIndex = 0;

            List<IdacController> controllerListRemote2 = controllerList.Where(o => o.ControllerType == 2).ToList();
            IdacController ctl22 = new IdacController();
            ctl22.ControllerName = "";
            controllerListRemote2.Insert(0, ctl22);
            this.cmb_Remote2.DataSource = controllerListRemote2;
            this.cmb_Remote2.ValueMember = "ControllerName";
            this.cmb_Remote2.DisplayMember = "ControllerName";
            this.cmb_Remote2.SelectedIndex = 0;

            List<IdacController> controllerListRemote3 = controllerList.Where(o => o.ControllerType == 2).ToList();
            IdacController ctl23 = new IdacController();
            ctl23.ControllerName = "";
            controllerListRemote3.Insert(0, ctl23);
            this.cmb_Remote3.DataSource = controllerListRemote3;
            this.cmb_Remote3.ValueMember = "ControllerName";
            this.cmb_Remote3.DisplayMember = "ControllerName";
            this.cmb_Remote3.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the pressure table for new-wind or ordinary units and keeps the rows for this
        /// unit's series id.
        /// </summary>
        private void ReLoadSP()
        {
            IdusPressureData = IdusPressureHelper.GetIdusPressureDataTable(view_IDUS.IsNewWind);
            List<db5DataSet.IdusPressureRow> ipList1 = IdusPressureData.FindAll(
                new Predicate<db5DataSet.IdusPressureRow>((db5DataSet.IdusPressureRow o) => o.IndoorSerialId == view_IDUS.IN_Unit.ID));
            // When no pressure rows match the series, the box is disabled and the pressure is
            // forced to 50 in stored units for new-wind units and to 0 otherwise, overwriting any
            // stored value. When rows exist, the stored value is kept and the box can be edited.
            if (ipList1.Count == 0)
            {
                txt_StaticPressure.Enabled = false;
                if (view_IDUS.IsNewWind)
                {
                    view_IDUS.IN_Unit.StaticPressure = 50;
                }
                else
                {
                    view_IDUS.IN_Unit.StaticPressure = 0;
                }
            }
            else
            {
                txt_StaticPressure.Enabled = true;
            }
            // The pressure is shown in the current pressure unit and turns red when it is flagged
            // as changed. As with the temperatures, the colour is never set back here.
            txt_StaticPressure.Text = view_IDUS.IN_Unit.StaticPressure.ToOutputUnit(UnitCode.PressureUnit).ToString();
            if (view_IDUS.IN_Unit.ChangedStaticPressure)
            {
                txt_StaticPressure.ForeColor = Color.Red;
            }
        }

    }
}
