/*
 * Runs a three-page wizard that fills in a ProjectInfo for a new project or edits an existing one.
 * One TabPage is attached to tabControl1 at a time: the Next and Back handlers move pageIndex, and
 * setE swaps pages, saves reusable contacts on entering page 2, and copies conditions into the
 * project on entering page 3. Load binds the combo boxes and unit flags, then fills controls
 * through InitData or InitNewData. btnOk_Click writes every field back, then either creates
 * default units and rooms or pushes changed indoor conditions to rooms. tfLoadingData keeps
 * programmatic fills from setting tfResetValue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using VALVAFEN.Project;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using IxdaRa;
using GarsaLin.Common;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using GarsaLin.UIUtil;
using System.Drawing;

namespace VALVAFEN.Forms
{
    public partial class FrmProjectSetting : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// The project handed to the constructor. InitData, setE (page 3), rbtCool_CheckedChanged
        /// and btnOk_Click all write into this object, so it changes while the wizard is still
        /// open, not only at Finish.
        /// </summary>
        private ProjectInfo project;
        /// <summary>
        /// Current wizard page, 1 to 3. setE enables Back only above 1 and Next only below 3, so
        /// the button handlers cannot push it outside that range.
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// Used by btnOk_Click, which calls LoadACResolutions on it before default units are
        /// created for a new project.
        /// </summary>
        private FrmMain frmMain;
        /// <summary>
        /// Chooses InitNewData or InitData in the Load handler, and chooses at Finish between
        /// creating default units and pushing changed conditions to existing rooms.
        /// </summary>
        private bool IsNew = true;
        /// <summary>
        /// Set from the project in InitData or by the FrmWaterType dialog, and copied to
        /// project.WaterHeaterType at Finish.
        /// </summary>
        private int WaterType = 0; //冷水机热水打造类型
        /// <summary>
        /// Set by the caller, false by default. When true, Finish may show a reset warning and
        /// clear selected models. When false, Finish appends a new default floor.
        /// </summary>
        public bool IsEdit
        {
            get
            {
                return tfEdit;
            }
            set
            {
                tfEdit = value;
            }
        }

        /// <summary>
        /// Backing field for IsEdit.
        /// </summary>
        private bool tfEdit = false;

        /// <summary>
        /// Load mode when the dialog opened (0 cooling, 1 heating, 2 both, as mapped in InitData).
        /// btnOk_Click compares it with the final mode to decide whether selected indoor models
        /// must be cleared.
        /// </summary>
        private int iHeatingCool = 0;
        /// <summary>
        /// Raised by the condition and load-mode change handlers when the user, not InitData,
        /// changes a value. At Finish in edit mode it triggers a message.
        /// </summary>
        private bool tfResetValue = false;
        /// <summary>
        /// True while InitData pushes project values into controls, so the change events those
        /// assignments raise do not count as user edits.
        /// </summary>
        private bool tfLoadingData = false;

        /// <summary>
        /// Only these four indoor values are remembered. Outdoor conditions and heating humidity
        /// are never compared at Finish, so they are not pushed down to rooms.
        /// </summary>
        private double dTmpInDBT_C = 0;
        private double dTmpInWBT_C = 0;
        private double dTmpRelativeHumidity_C = 0;
        private double dTmpInDBT_H = 0;

        /// <summary>
        /// Loaded lazily on the first room that needs a recommended indoor unit and reused for
        /// every later room, so the lookup runs once per dialog.
        /// </summary>
        private AlteVan.db5DataSet.IdusRecommendDataTable dtIdusRecommend = null;

        /// <summary>
        /// 新项目设置窗体构造函数
        /// </summary>
        /// <param name="frm">主窗体</param>
        /// <param name="isNew">为真则为新增项目操作</param>
        public FrmProjectSetting(FrmMain frm, ProjectInfo currProject, bool isNew = true)
        {
            try
            {
                InitializeComponent();
                // Only the current thread's UI culture changes, and only after InitializeComponent
                // has already created the controls with their designer texts.
                if (LocalSetting.SettingPar.Language == "lang-en")
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");

                // Fixed size with a one-pixel item height hides the tab headers, so pages can only
                // be reached through the Back and Next buttons.
                tabControl1.SizeMode = TabSizeMode.Fixed;
                tabControl1.ItemSize = new Size(0, 1);
                // Only page 1 starts attached, matching pageIndex = 1. setE attaches and detaches
                // pages from here on.
                tp1.Parent = tabControl1;
                tp2.Parent = null;
                tp3.Parent = null;
                project = currProject;

                // Captured before any radio button handler can run, because rbtCool_CheckedChanged
                // writes project.HeatingCool directly and would otherwise overwrite the opening
                // mode.
                iHeatingCool = currProject.HeatingCool;

                // These keep the indoor design values the project had when the dialog opened.
                // At Finish, btnOk_Click compares against these values to see which
                // project-wide conditions changed and must be pushed down to rooms.
                dTmpInDBT_C = currProject.InDBT_C;
                dTmpInWBT_C = currProject.InWBT_C;
                dTmpRelativeHumidity_C = currProject.RelativeHumidity_C;
                dTmpInDBT_H = currProject.InDBT_H;

                IsNew = isNew;
                frmMain = frm;

                // In edit mode only page 1 is filled here. Condition controls are filled later by
                // InitData in the Load handler, after the combo boxes are bound. The project name
                // is locked so it cannot change.
                if (!IsNew)
                {
                    txtProjectName.Enabled = false;
                    txtProjectName.Text = project.ProjectName;
                    txtDateCreate.Value = project.DateCreate;
                    txtOwnerRoomNum.Text = project.OwnerRoomNum;
                    txtOwnerAddr.Text = project.OwnerAddr;

                    cmbExp_Cus.Text = project.CustomInf.Name;
                    txt_C_Position.Text = project.CustomInf.Position;
                    txt_C_Company.Text = project.CustomInf.Company;
                    txt_C_Address.Text = project.CustomInf.Address;
                    txt_C_Tel.Text = project.CustomInf.Telephone;
                    txt_C_Fax.Text = project.CustomInf.Fax;


                    cmbExp_Designer.Text = project.ThePerson.Name;
                    txt_D_Position.Text = project.ThePerson.Position;
                    txt_D_Company.Text = project.ThePerson.Company;
                    txt_D_Address.Text = project.ThePerson.Address;
                    txt_D_Tel.Text = project.ThePerson.Telephone;
                    txt_D_Fax.Text = project.ThePerson.Fax;
                    txt_dec.Text = project.Remark;
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Going back runs no validation. Returning to page 2 from page 3 re-enters setE's page-2
        /// branch, which saves the customer and designer entries again if their boxes are ticked.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            pageIndex--;
            setE();
        }

        /// <summary>
        /// 验证制冷制热 输入的干球 湿球 是否在合理范围内
        /// </summary>
        /// <returns></returns>
        private bool CheckVolidTemp()
        {
            // Dry bulb must be strictly above wet bulb. For example, indoor cooling 27 against 19
            // passes, while 19 against 19 fails. The check compares the controls' Value, so it
            // does not depend on the displayed text.
            bool tfSuccess = true;
            // Only the indoor cooling pair and the outdoor heating pair have a wet-bulb input, so
            // these are the only pairs compared.
            if (txtInDBT_Cool.Value <= txtInWBT_Cool.Value || txtOutDBT_Heat.Value <= txtOutWBT_Heat.Value)
            {
                MessageBox.Show(Localization.GetShonMsg("6027"));
                return false;
            }
            return tfSuccess;
        }



        private void btnDown_Click(object sender, EventArgs e)
        {
            // Page-specific empty-field checks run first. CheckData returns an empty string when
            // nothing is missing, or the concatenated messages otherwise.
            string strCheck = CheckData();
            // In edit mode the name and outdoor function type are locked again on each Next,
            // because InitData and the Load handler do not disable them.
            if (!IsNew)
            {
                txtProjectName.Enabled = false;
                cmbFunType.Enabled = false;
            }
            if (strCheck != string.Empty)
            {
                MessageBox.Show(strCheck);
            }
            else
            {
                // Page 2 needs two more checks before moving on. CheckIsData checks ranges against
                // the design-condition table, and CheckVolidTemp checks dry bulb against wet bulb.
                // Each shows its own message and keeps the user on page 2 when it fails.
                if (pageIndex == 2)
                {
                    if (!CheckIsData())
                    {
                        return;
                    }

                    if (!CheckVolidTemp())
                    {
                        return;
                    }
                    // setE(3) copies page-2 values into the project first. The InitData call after
                    // it then reloads the controls from those stored values.
                    pageIndex++;
                    setE();

                    if (!IsNew)
                    {
                        txtProjectName.Enabled = false;
                        cmbFunType.Enabled = false;
                        InitData(project);
                    }
                }
                else
                {
                    // Next is disabled on page 3, so this branch handles page 1 moving to page 2.
                    pageIndex++;
                    setE();

                    // InitData reloads page-2 controls from the project. A page-2 edit that never
                    // reached page 3 is replaced by the stored value when the user returns from
                    // page 1.
                    if (!IsNew)
                    {
                        cmbFunType.Enabled = false;
                        InitData(project);
                    }
                }
            }
        }


        /// <summary>
        /// Works in both directions. It first copies the page-1 fields into the project, then
        /// writes every control from the project, so page-1 values survive and the other pages show
        /// what the project holds.
        /// </summary>
        private void InitData(ProjectInfo currProject)
        {
            try
            {
                // Set before any control is assigned, so the change handlers triggered below leave
                // tfResetValue alone.
                tfLoadingData = true;

                // Page 1 is written into the project first, so the reverse copy further down gives
                // back what the user typed instead of older project values.
                currProject.ProjectName = txtProjectName.Text;
                currProject.OwnerAddr = txtOwnerAddr.Text;
                currProject.DateCreate = txtDateCreate.Value;
                currProject.OwnerRoomNum = txtOwnerRoomNum.Text;


                currProject.CustomInf.Name = cmbExp_Cus.Text;
                currProject.CustomInf.Position = txt_C_Position.Text;
                currProject.CustomInf.Company = txt_C_Company.Text;
                currProject.CustomInf.Address = txt_C_Address.Text;
                currProject.CustomInf.Telephone = txt_C_Tel.Text;
                currProject.CustomInf.Fax = txt_C_Fax.Text;
                currProject.Remark = txt_dec.Text;

                currProject.ThePerson.Name = cmbExp_Designer.Text;
                currProject.ThePerson.Position = txt_D_Position.Text;
                currProject.ThePerson.Company = txt_D_Company.Text;
                currProject.ThePerson.Address = txt_D_Address.Text;
                currProject.ThePerson.Fax = txt_D_Fax.Text;
                currProject.ThePerson.Telephone = txt_D_Tel.Text;

                txtProjectName.Text = currProject.ProjectName.ToString();
                txtOwnerAddr.Text = currProject.OwnerAddr;
                txtDateCreate.Value = currProject.DateCreate;
                txtOwnerRoomNum.Text = currProject.OwnerRoomNum.ToString();

                cmbExp_Cus.Text = currProject.CustomInf.Name;
                txt_C_Position.Text = currProject.CustomInf.Position;
                txt_C_Company.Text = currProject.CustomInf.Company;
                txt_C_Address.Text = currProject.CustomInf.Address;
                txt_C_Tel.Text = currProject.CustomInf.Telephone;
                txt_C_Fax.Text = currProject.CustomInf.Fax;
                txt_dec.Text = currProject.Remark;

                cmbExp_Designer.Text = currProject.ThePerson.Name;
                txt_D_Position.Text = currProject.ThePerson.Position;
                txt_D_Company.Text = currProject.ThePerson.Company;
                txt_D_Address.Text = currProject.ThePerson.Address;
                txt_D_Fax.Text = currProject.ThePerson.Fax;
                txt_D_Tel.Text = currProject.ThePerson.Telephone;

                // Temperatures are stored in the internal unit and converted for display with
                // ToOutputUnit. setE and btnOk_Click reverse this with ToInputUnit. Humidity is
                // stored and shown as the same percentage, with no conversion.
                txtInDBT_Cool.Text = currProject.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
                txtInWBT_Cool.Text = currProject.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
                txtOutDBT_Cool.Text = currProject.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
                txtInRelativeHumidity.Text = currProject.RelativeHumidity_C.ToString();

                txtInDBT_Heat.Text = currProject.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
                txtOutWBT_Heat.Text = currProject.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
                txtOutDBT_Heat.Text = currProject.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
                txtOutRelativeHumidity.Text = currProject.RelativeHumidity_H.ToString();

                // Stored as a fraction and shown as a percentage. For example, 0.85 is shown as
                // "85" and 1.0 as "100". The control allows 50 to 135 in steps of 5.
                txt_AllocationRate.Text = (currProject.AllocationRate * 100).ToString();
                txt_RoomNumber.Text = currProject.RoomNumber.ToString();
                // 0 selects manual checking. Any other value only unchecks the manual button, and
                // the auto button keeps its state, which the designer checks by default. setE maps
                // back the other way: manual gives 0, auto gives 1.
                if (currProject.CheckingMethod == 0)
                {
                    rbt_Manual.Checked = true;
                }
                else
                {
                    rbt_Manual.Checked = false;
                }

                // Checking a button raises rbtCool_CheckedChanged, which writes the same code back
                // to project.HeatingCool. An unknown code leaves the buttons unchanged.
                switch (currProject.HeatingCool)
                {
                    case 0:
                        rbtCool.Checked = true;
                        break;
                    case 1:
                        rbtHeat.Checked = true;
                        break;
                    case 2:
                        rbt_CoolHeat.Checked = true;
                        break;
                    default:
                        break;
                }

                // The professional/quick buttons are hidden, but IsDrawProject still makes a round
                // trip through them.
                rbtIsprofessional.Checked = currProject.IsDrawProject;
                // SelectedValue lookups only work once the combo boxes have data sources, so
                // InitData must run after the Bind methods in the Load handler.
                // 项目里存的是文字、值列是整数：转成整数再找（Mono 按 Equals 比较，不像 .NET 那样转换类型）
                kcb_BuildingType.SelectedValue = Utiltity.ConvertInt(currProject.BuildingFunctionType);
                cbMainSeries.SelectedValue = Utiltity.ConvertInt(currProject.MainSeries);
                // IsHeatPump holds a value from the Val column of the table built in BindFunType.
                cmbFunType.SelectedValue = currProject.IsHeatPump;
                // Restored so that Finish writes back the same heater type unless the water-type
                // dialog is opened again.
                WaterType = currProject.WaterHeaterType;
                tfLoadingData = false;

            }
            catch (Exception)
            {
                throw;
            }

        }

        private void setE()
        {
            // Both buttons are disabled and then re-enabled by range. Page 1 gets only Next, page
            // 2 gets both, and page 3 gets only Back, with Finish shown instead of Next.
            btnlast.Enabled = false;
            btnDown.Enabled = false;
            if (pageIndex > 1)
            {
                btnlast.Enabled = true;
            }
            if (pageIndex < 3)
            {
                btnDown.Enabled = true;
            }
            if (pageIndex == 1)
            {
                // 先移走其他页再放入本页（Mono 的 TabControl 不显示在旧页移走前放入的页）
                this.tp2.Parent = null;
                this.tp3.Parent = null;
                this.tp1.Parent = this.tabControl1;
                btnOk.Visible = false;
            }
            else if (pageIndex == 2)
            {
                this.tp1.Parent = null;
                this.tp3.Parent = null;
                this.tp2.Parent = this.tabControl1;
                // Load 时本页不在窗体上，其下拉框的数据源尚未连上；Mono 放回本页时不通知绑定上下文，这里交给它
                this.tp2.BindingContext = this.BindingContext;
                btnOk.Visible = false;
                btnOk.Visible = false;

                // Saves the customer through ComboBoxBase.Save only when the box is ticked and the
                // trimmed name is not empty. This runs every time page 2 is entered, so the same
                // entry may be saved several times. How duplicates are handled is up to
                // ComboBoxBase.Save.
                if (chk_SaveCustomer.Checked)
                {
                    if (!string.IsNullOrEmpty(cmbExp_Cus.Text.Trim()))
                    {
                        ComboBoxBase.Save(cmbExp_Cus.ComboBoxType, cmbExp_Cus.Text.Trim(),
                            txt_C_Position.Text, txt_C_Company.Text, txt_C_Address.Text, txt_C_Tel.Text, txt_C_Fax.Text);
                    }
                }


                // Same rule for the designer entry.
                if (chk_SaveDesigner.Checked)
                {
                    if (!string.IsNullOrEmpty(cmbExp_Designer.Text.Trim()))
                    {
                        ComboBoxBase.Save(cmbExp_Designer.ComboBoxType, cmbExp_Designer.Text.Trim(),
                            txt_D_Position.Text, txt_D_Company.Text, txt_D_Address.Text, txt_D_Tel.Text, txt_D_Fax.Text);
                    }
                }

            }
            else if (pageIndex == 3)
            {
                this.tp1.Parent = null;
                this.tp2.Parent = null;
                this.tp3.Parent = this.tabControl1;
                btnOk.Visible = true;
                // Entering page 3 commits the page-2 choices into the project, so the summary
                // below reflects the stored values rather than the raw control text.
                project.ProjectName = this.txtProjectName.Text;
                // The building type comes from the BuildingType_ID column of the selected row. If
                // that read fails, the error is shown and the previous BuildingFunctionType is
                // kept.
                if (this.kcb_BuildingType.SelectedItem != null)
                {
                    try
                    {
                        DataRowView drv;
                        drv = (System.Data.DataRowView)this.kcb_BuildingType.SelectedItem;
                        project.BuildingFunctionType = drv["BuildingType_ID"].ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
                // Percentage back to a fraction. For example, a value of 85 is stored as 0.85.
                project.AllocationRate = Utiltity.ConvertDouble(txt_AllocationRate.Value) / 100;
                project.CheckingMethod = (rbt_Manual.Checked) ? 0 : 1;
                // An empty box keeps the previous RoomNumber. btnOk_Click repeats this rule, and
                // it is the count of rooms created for a new project.
                if (!string.IsNullOrEmpty(txt_RoomNumber.Text.Trim()))
                {
                    project.RoomNumber = System.Convert.ToInt32(txt_RoomNumber.Text.Trim());
                }

                // The three buttons share one group box, so at most one of them is checked and at
                // most one assignment takes effect.
                if (rbtCool.Checked)
                {
                    project.HeatingCool = 0;
                }
                if (rbtHeat.Checked)
                {
                    project.HeatingCool = 1;
                }
                if (rbt_CoolHeat.Checked)
                {
                    project.HeatingCool = 2;
                }

                // All eight conditions are stored here whatever the load mode. Text is converted
                // from the display unit into the stored unit. Humidity is stored as the shown
                // percentage.
                project.InDBT_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.InWBT_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutDBT_C = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.RelativeHumidity_C = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);


                project.InDBT_H = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutWBT_H = Utiltity.ConvertDouble(txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutDBT_H = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.RelativeHumidity_H = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);

                // Designer fields are copied here because the summary prints them. Customer fields
                // are not needed for the summary and are copied at Finish.
                project.ThePerson.Name = this.cmbExp_Designer.Text;
                project.ThePerson.Position = this.txt_D_Position.Text;
                project.ThePerson.Company = this.txt_D_Company.Text;
                project.ThePerson.Address = this.txt_D_Address.Text;
                project.ThePerson.Fax = this.txt_D_Fax.Text;
                project.ThePerson.Telephone = this.txt_D_Tel.Text;

                // The summary is built in a fixed order: designer block, project block, then one
                // or two condition blocks. The labels come from localization keys.
                StringBuilder stfInfo = new StringBuilder();
                string fName = Localization.GetShonMsg("6005");
                string fSeries = Localization.GetShonMsg("6006");
                string fOutFunType = Localization.GetShonMsg("6007");
                string fDesign = Localization.GetShonMsg("6008");
                string fCapacityRate = Localization.GetShonMsg("6009");
                string fCheckMethod = Localization.GetShonMsg("6010");
                string fRoomNumber = Localization.GetShonMsg("6011");
                string fCheckMethod1 = Localization.GetShonMsg("6012");
                string fCheckMethod2 = Localization.GetShonMsg("6013");
                string fDesigner = Localization.GetShonMsg("6028");
                string fDesignerName = Localization.GetShonMsg("6029");
                string fDesignerPoss = Localization.GetShonMsg("6030");
                string fDesignerCompa = Localization.GetShonMsg("6031");
                string fDesignerAdd = Localization.GetShonMsg("6032");
                string fDesignerTel = Localization.GetShonMsg("6033");
                string fDesignerFax = Localization.GetShonMsg("6034");

                stfInfo.Append(fDesigner + "\r\n");
                stfInfo.Append(fDesignerName + project.ThePerson.Name + "\r\n");
                stfInfo.Append(fDesignerPoss + project.ThePerson.Position + "\r\n");
                stfInfo.Append(fDesignerCompa + project.ThePerson.Company + "\r\n");
                stfInfo.Append(fDesignerAdd + project.ThePerson.Address + "\r\n");
                stfInfo.Append(fDesignerTel + project.ThePerson.Telephone + "\r\n");
                stfInfo.Append(fDesignerFax + project.ThePerson.Fax + "\r\n");
                stfInfo.Append("--------------------------" + "\r\n");

                DataRow dr;
                // If the series combo was never bound, for example when no AREA is set,
                // SelectedItem is not a DataRowView and Frequency keeps its previous value.
                dr = (this.cbMainSeries.SelectedItem is DataRowView) ? (this.cbMainSeries.SelectedItem as DataRowView).Row : null;
                if (dr != null)
                {
                    project.Frequency = dr["Freq"].ToString();
                }
                // The generation is set to 5 each time page 3 is entered.
                project.Generation = 5;

                DataRow sdr;
                if (this.cmbFunType.SelectedItem != null)
                {
                    // IsHeatPump takes the Val column of the chosen function type. This is the
                    // same column InitData selects by and CheckIsData filters design conditions
                    // with.
                    sdr = (this.cmbFunType.SelectedItem as DataRowView).Row;
                    project.IsHeatPump = Utiltity.ConvertInt(sdr["Val"]);
                }

                // The frequency is printed with an "Hz" suffix. The allocation rate is printed as
                // the stored fraction (0.85, not 85). The building type shows the combo's
                // displayed text.
                stfInfo.Append(fName + project.ProjectName + "\r\n");
                stfInfo.Append(fSeries + project.Frequency + "Hz\r\n");
                stfInfo.Append(fDesign + kcb_BuildingType.Text + "\r\n");
                stfInfo.Append(fCapacityRate + project.AllocationRate + "\r\n");
                stfInfo.Append(fCheckMethod + ((project.CheckingMethod == 0) ? fCheckMethod1 : fCheckMethod2) + "\r\n");
                stfInfo.Append(fRoomNumber + project.RoomNumber + "\r\n");
                stfInfo.Append("--------------------------" + "\r\n");

                // Maps the load-mode code to its label. An unknown code leaves the label empty.
                string fHeatingCool = string.Empty;
                switch (project.HeatingCool)
                {
                    case 0:
                        fHeatingCool = Localization.GetShonMsg("6014");
                        break;
                    case 1:
                        fHeatingCool = Localization.GetShonMsg("6015");
                        break;
                    case 2:
                        fHeatingCool = Localization.GetShonMsg("6016");
                        break;
                    default:
                        break;
                }
                string fcondition = Localization.GetShonMsg("6017");
                stfInfo.Append(fcondition + fHeatingCool + "\r\n");

                string tmpUnt = GarsaLin.Common.UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);

                string cool = Localization.GetShonMsg("6018");
                string indbt_C = Localization.GetShonMsg("6019");
                string inWBT_C = Localization.GetShonMsg("6020");
                string rh = Localization.GetShonMsg("6021");
                string odbt_c = Localization.GetShonMsg("6022");
                string odbt_h = Localization.GetShonMsg("6023");
                string heat = Localization.GetShonMsg("6024");
                string indbt_h = Localization.GetShonMsg("6025");
                // Cooling-only mode prints the cooling block, heating-only prints the heating
                // block, and both-modes prints the two blocks separated by a dashed line. The
                // button states agree with project.HeatingCool, which was set just above.
                if (rbtCool.Checked)
                {
                    stfInfo.Append(cool + "\r\n");
                    stfInfo.Append(indbt_C + project.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(inWBT_C + project.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(rh + project.RelativeHumidity_C + "%" + "\r\n");
                    stfInfo.Append(odbt_c + "\r\n");
                    stfInfo.Append(odbt_h + project.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");

                }
                else if (rbtHeat.Checked)
                {
                    stfInfo.Append(heat + "\r\n");
                    stfInfo.Append(indbt_C + project.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(indbt_h + "\r\n");
                    stfInfo.Append(odbt_h + project.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(inWBT_C + project.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(rh + project.RelativeHumidity_H + "%" + "\r\n");
                }
                else
                {
                    stfInfo.Append(cool + "\r\n");
                    stfInfo.Append(indbt_C + project.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(inWBT_C + project.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(rh + project.RelativeHumidity_C + "%" + "\r\n");
                    stfInfo.Append(odbt_c + "\r\n");
                    stfInfo.Append(odbt_h + project.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");

                    stfInfo.Append("-----------------------" + "\r\n");

                    stfInfo.Append(heat + "\r\n");
                    stfInfo.Append(indbt_C + project.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(indbt_h + "\r\n");
                    stfInfo.Append(odbt_h + project.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(inWBT_C + project.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit) + tmpUnt + "\r\n");
                    stfInfo.Append(rh + project.RelativeHumidity_H + "%" + "\r\n");

                }


                // The summary goes into a read-only box, so page 3 only displays it. The values
                // themselves are already in the project.
                rtxtInfo.Text = stfInfo.ToString();
            }
            // Runs on every page change, so texts set in this method are relabelled for the
            // current language.
            Localization.RefreshLanguage(this);
        }

        private void otherkbtn_Click(object sender, EventArgs e)
        {
            // Opens FrmSubOpt modally on the same project object. Its dialog result is not read
            // here.
            FrmSubOpt frm = new FrmSubOpt(project);
            frm.ShowDialog();
        }


        private void BindUnitLabel()
        {
            // Load calls this after UintSetting has set the global unit flags, and every
            // temperature suffix label gets the same symbol.
            string tmpUnt = GarsaLin.Common.UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);
            this.lbl_InDBT_Cool.Text = tmpUnt;
            this.lbl_InWBT_Cool.Text = tmpUnt;
            this.lbl_OutDBT_Cool.Text = tmpUnt;
            this.lbl_InDBT_Heat.Text = tmpUnt;
            this.lbl_OutDBT_Heat.Text = tmpUnt;
            this.lbl_OutWBT_Heat.Text = tmpUnt;
        }


        private void BindFunType()
        {
            string filter = string.Empty;
            // Turns the FunType enum into a table with Key and Val columns. The filter then drops
            // every row whose Val is 4 before binding.
            DataTable dt = Utiltity.EnumToDataTable(typeof(FunType), "Key", "Val");
            filter = "Val <> 4";
            int areaInt = Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);

            dt = Utiltity.FilterDataTable(dt, filter, null);
            cmbFunType.DataSource = dt;
            cmbFunType.ValueMember = "Val";
            // Chinese uses the Description column; every other language shows the enum Key.
            cmbFunType.DisplayMember = LocalSetting.SettingPar.Language == "lang-zh" ? "Description" : "Key";
        }

        private void BindMainSeries()
        {
            // With no AREA setting, nothing is bound. SelectedItem then stays empty, and setE and
            // btnOk_Click leave Frequency, MainSeries and Voltage unchanged.
            if (!string.IsNullOrEmpty(VALVAFEN.Common.LocalSetting.SettingPar.AREA))
            {

                // Finds the area whose Area_ID equals the trimmed AREA setting. If there is no
                // match, item is null and the combo stays unbound.
                var item = AreaHelper.GetAreaList().Find(p => p.Area_ID == Convert.ToInt32(VALVAFEN.Common.LocalSetting.SettingPar.AREA.Trim()));

                SeriesTableAdapter SeriesTA = new SeriesTableAdapter();
                db5DataSet.SeriesDataTable SeriesT = SeriesTA.GetData();
                string lnum = LocalSetting.SettingPar.Language == "lang-zh" ? "Name_Chinese" : "Name_English";

                #region 根据UA物理库的地域默认机组。
                if (item != null)
                {
                    // Series_Default is split on both ',' and '|' with empty parts dropped. For
                    // example, "3,7|9" gives the ids 3, 7 and 9.
                    string[] strSeriesDefault = item.Series_Default.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);//前台用  隔开。中间逗号分隔的是SeriesId。
                    string queryString = "";
                    for (int i = 0; i < strSeriesDefault.Length; i++)
                    {
                        // Builds an OR filter. For the ids above it gives "Series_ID=3 or
                        // Series_ID=7 or Series_ID=9 or ", and the Substring below cuts the last
                        // three characters to leave "... Series_ID=9 ".
                        queryString += "Series_ID=" + strSeriesDefault[i] + " or ";
                    }
                    if (queryString.Length > 0)
                    {
                        queryString = queryString.Substring(0, queryString.Length - 3);

                        DataTable dtNew = Utiltity.FilterDataTable(SeriesT, queryString, null);
                        // The ID column is the value that InitData selects by (MainSeries
                        // converted to int) and that btnOk_Click stores back from the row.
                        cbMainSeries.ValueMember = "ID";
                        cbMainSeries.DisplayMember = lnum;
                        cbMainSeries.DataSource = dtNew;
                    }
                }
                #endregion
            }
        }
        private void BindBuildingType()
        {
            BuildingTypeTableAdapter BuildingTypeTA = new BuildingTypeTableAdapter();
            db5DataSet.BuildingTypeDataTable BuildingTypeT = BuildingTypeTA.GetData();
            // If the table is empty, the combo is left unbound. SelectedItem then stays null and
            // setE keeps the existing BuildingFunctionType.
            if (BuildingTypeT.Rows.Count > 0)
            {
                kcb_BuildingType.DataSource = BuildingTypeT;
                // BuildingType_ID is the value setE stores in BuildingFunctionType, and InitData
                // selects it again by that value.
                kcb_BuildingType.ValueMember = "BuildingType_ID";
                if (LocalSetting.SettingPar.Language == "lang-zh")
                {
                    kcb_BuildingType.DisplayMember = "BuildingType_Ch";
                }
                else
                {
                    kcb_BuildingType.DisplayMember = "BuildingType_En";
                }
            }

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (IsEdit)
            {
                // Any user change to a condition or to the load mode shows this message. It does
                // not stop Finish.
                if (tfResetValue)
                {
                    MessageBox.Show(Localization.GetShonMsg("6026"));
                }

                // A changed load mode clears the cooling, heating and combined model selections of
                // every indoor unit view in every room, so models chosen under the old mode are
                // not kept.
                if (iHeatingCool != project.HeatingCool)
                {

                    foreach (Floor f in project.AllFloor)
                    {
                        foreach (RoomUnit r in f.AllRoomUnit)
                        {
                            foreach (VALVAFEN.ModelView.View_IDUS v_idus in r.ListViewIDUS)
                            {
                                v_idus.SelectedModelItem.Clear();
                                v_idus.SelectedModelItem_C.Clear();
                                v_idus.SelectedModelItem_H.Clear();
                            }

                        }
                    }

                }

            }



            // AREA parsed as an integer. RClass becomes "U" for area 2 and "R" for every other
            // value, including an unparsable setting.
            int areaInt = Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);

            project.IsMetric = project.IsMetric;
            // Copies the global unit flags set by UintSetting into the project, so the project
            // records which units it was created with.
            project.m_bCapacityKw = GarsaLin.Common.UnitConversion.m_bCapacityKw;
            project.m_bDimensionsMm = GarsaLin.Common.UnitConversion.m_bDimensionsMm;
            project.m_bLengthM = GarsaLin.Common.UnitConversion.m_bLengthM;
            project.m_bPressurePa = GarsaLin.Common.UnitConversion.m_bPressurePa;
            project.m_bTemperatureC = GarsaLin.Common.UnitConversion.m_bTemperatureC;
            project.m_bWeightKg = GarsaLin.Common.UnitConversion.m_bWeightKg;

            project.WaterHeaterType = WaterType;

            project.RClass = areaInt == 2 ? "U" : "R";
            db5DataSet.areaRow area = AreaHelper.GetAreaInfoByID(areaInt);

            int floorNum = 1;
            if (this.project == null) this.project = new ProjectInfo();
            DataRow dr;
            // The series row supplies frequency, series id and voltage together. If no row is
            // selected, all three keep their previous values.
            dr = (this.cbMainSeries.SelectedItem is DataRowView) ? (this.cbMainSeries.SelectedItem as DataRowView).Row : null;
            if (dr != null)
            {
                project.Frequency = dr["Freq"].ToString();
                project.MainSeries = dr["ID"].ToString();
                project.Voltage = dr["Volt"].ToString();
            }

            //自定义设计者信息和客户信息
            project.CustomInf.Name = this.cmbExp_Cus.Text;
            project.CustomInf.Position = this.txt_C_Position.Text;
            project.CustomInf.Company = this.txt_C_Company.Text;
            project.CustomInf.Address = this.txt_C_Address.Text;
            project.CustomInf.Telephone = this.txt_C_Tel.Text;
            project.CustomInf.Fax = this.txt_C_Fax.Text;


            project.ThePerson.Name = this.cmbExp_Designer.Text;
            project.ThePerson.Position = this.txt_D_Position.Text;
            project.ThePerson.Company = this.txt_D_Company.Text;
            project.ThePerson.Address = this.txt_D_Address.Text;
            project.ThePerson.Telephone = this.txt_D_Tel.Text;
            project.ThePerson.Fax = this.txt_D_Fax.Text;

            project.Remark = txt_dec.Text;

            project.ProjectName = txtProjectName.Text;
            project.DateCreate = txtDateCreate.Value;
            project.OwnerRoomNum = txtOwnerRoomNum.Text;
            project.OwnerAddr = txtOwnerAddr.Text;

            project.Corporation = ReserveInfo.ConfigInfoManager.GetSellCorpName();//出貨公司
            project.corpDeclare = ReserveInfo.ConfigInfoManager.GetDeclare();//申报单位
            project.PowerMode = ReserveInfo.ConfigInfoManager.GetPowerType();//供电方式
            project.TemperatureNeed = ReserveInfo.ConfigInfoManager.GetTempNeed();//极端气象
            // The sync index is reset to zero on every Finish, for new and edited projects alike.
            project.SyncIndex = 0.0f;

            // Same rule as in setE. It matters here because the room loop below creates RoomNumber
            // rooms per floor.
            if (!string.IsNullOrEmpty(txt_RoomNumber.Text.Trim()))
            {
                project.RoomNumber = Convert.ToInt32(txt_RoomNumber.Text.Trim());
            }

            // Floors are added only when the caller did not mark the dialog as editing. With
            // floorNum = 1 this is one floor named "System1" with Num 1, outer walls 250 and inner
            // walls 150.
            if (!IsEdit)
            {
                for (int i = 0; i < floorNum; i++)
                {
                    Floor fff = new Floor();
                    int fnum = i + 1;
                    fff.FloorName = "System" + fnum.ToString();
                    fff.Num = fnum;
                    fff.OutWallThickness = 250;
                    fff.InWallThickness = 150;
                    project.AllFloor.Add(fff);
                }
            }

            project.IsDrawProject = this.rbtIsprofessional.Checked;

            // Recomputed from the buttons, so the value stays right even if no CheckedChanged
            // event has fired since page 3.
            if (rbtCool.Checked)
            {
                project.HeatingCool = 0;
            }
            if (rbtHeat.Checked)
            {
                project.HeatingCool = 1;
            }
            if (rbt_CoolHeat.Checked)
            {
                project.HeatingCool = 2;
            }



            // Only the conditions of the chosen mode are written again. setE already stored all
            // eight when page 3 was entered, so the values not written here keep what setE stored.
            if (project.HeatingCool == 0)
            {

                project.InDBT_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.InWBT_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutDBT_C = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.RelativeHumidity_C = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);
            }
            else if (project.HeatingCool == 1)
            {
                project.InDBT_H = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutWBT_H = Utiltity.ConvertDouble(txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutDBT_H = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.RelativeHumidity_H = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
            }
            else if (project.HeatingCool == 2)
            {
                project.InDBT_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.InWBT_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutDBT_C = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.RelativeHumidity_C = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);

                project.InDBT_H = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutWBT_H = Utiltity.ConvertDouble(txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.OutDBT_H = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                project.RelativeHumidity_H = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
            }


            //新建项目时导入默认配置
            if (IsNew)
            {
                // Called before the floor loop, which reads ACSysMag.acGroupList to find indoor
                // series for the recommended units.
                frmMain.LoadACResolutions(project.IsHeatPump);

                for (int i = 0; i < project.AllFloor.Count; i++)
                {
                    Floor floor = project.AllFloor[i];//当前楼层
                    int varFloorNum = i + 1;
                    #region 初始化外机
                    ODACUnit odus = new ODACUnit();
                    // Each floor gets one outdoor unit at (106, 65) with Num 1, so on floor
                    // "System1" its SystemNum is "System1_1".
                    odus.ID = 1;
                    odus.Serial = cbMainSeries.Text;
                    odus.ImgName = "ouds_Min";
                    odus.ImgFileName = "odus.png";
                    odus.Level = "odus";

                    odus.Origin = new Point(106, 65);
                    odus.Num = 1;
                    odus.SystemNum = floor.FloorName + "_" + odus.Num.ToString();
                    odus.floorNum = floor.Num;
                    // Connection points are computed from the unit's origin, so Origin must be set
                    // before this call.
                    DrawConnectLines.GetODACConnectPoints(ref odus);
                    odus.IsOnTheInside = false;
                    floor.ODACUnitList.Add(odus);
                    floor.ViewODUSList.Add(new VALVAFEN.ModelView.View_ODUS(odus, this.project, floor));

                    #endregion




                    #region 初始化室内机
                    // Rooms are stacked in one column at x = 810, starting at y = 180. Each next
                    // top is the previous top plus the room's lengthA plus 5. For example, a
                    // 56-high room at 180 puts the next one at 241.
                    int roomTop = 180;
                    // The first row of this list supplies the type name and id for every default
                    // room.
                    List<db5DataSet.RoomRow> roomList = RoomHelper.GetRoomList();
                    int newLenA = floor.OdusSeries;
                    // 56 is the starting room height, kept when no recommended indoor unit is
                    // found for the room.
                    int newLenC = 56;
                    for (int j = 0; j < project.RoomNumber; j++)
                    {
                        RoomUnit room = new RoomUnit();
                        room.lengthA = newLenC;
                        room.RoomUnitId = Guid.NewGuid();
                        Point pt = new Point(810, roomTop);
                        room.Origin = pt;
                        room.RoomType = RoomTypeEnum.Rectangle;
                        room.FloorId = floor.FloorId;
                        // Rooms are named per floor, for example "System1_Room_2" for the second
                        // room.
                        room.strRoomDIYName = floor.FloorName + "_Room_" + (j + 1);//init room name

                        // If the room list is empty, the name stays empty. The recommendation
                        // block below is then skipped and the room gets no indoor unit.
                        if (roomList.Count > 0)
                        {
                            if (Localization.Lang == "lang-en")
                            {
                                room.strRoomName = roomList[0].Type_English;
                            }
                            else
                            {
                                room.strRoomName = roomList[0].Type_Chinese;
                            }


                            room.RoomNameID = roomList[0].RoomId;
                        }

                        if (floor != null)
                        {
                            room.FloorNum = floor.Num;

                            // The floor's room counter advances first, so room numbers start at 1
                            // and keep counting across everything already on the floor.
                            floor.RoomNum += 1;
                            room.Num = floor.RoomNum;

                            if (!string.IsNullOrEmpty(room.strRoomName))//所属房间名称
                            {
                                // The recommendation table is loaded on the first room that needs
                                // it and reused for the rest.
                                if (dtIdusRecommend == null)
                                {
                                    dtIdusRecommend = AlteVan.IdusRecommendHelper.GetIdusRecommend();
                                }
                                int HeightTmp = 12;
                                DataRow[] drs = null;
                                // Selects the recommendations for the current area and the default
                                // room type, ordered by the DisPlay column. They are tried in that
                                // order, and the first one whose IndoorSerialId matches an indoor
                                // series of any resolution wins.
                                drs = dtIdusRecommend.Select("AreaId = " + LocalSetting.SettingPar.AREA + " and RoomId = " + roomList[0].RoomId + "", "DisPlay");
                                bool tfMatched = false;
                                foreach (DataRow drTmp in drs)
                                {
                                    foreach (Resolution r in ACSysMag.acGroupList)
                                    {
                                        if (r.IndoorSorts != null)
                                        {
                                            foreach (IndoorSerial item1 in r.IndoorSorts)
                                            {
                                                // IDs are compared as trimmed strings, so a numeric
                                                // id and its text form in the table match.
                                                if (item1.ID.ToString().Trim() == drTmp["IndoorSerialId"].ToString().Trim())
                                                {
                                                    IDACUnit idus = new IDACUnit();
                                                    idus.IDACUnitId = Guid.NewGuid();
                                                    idus.ID = item1.ID;
                                                    idus.Serial = item1.Serial;
                                                    idus.SubSerial = item1.SubSerial;
                                                    idus.SubSerialEN = item1.SubSerialEN;
                                                    idus.ImgName = item1.ImgName;
                                                    idus.Generation = item1.Generation;
                                                    idus.Level = r.Level;
                                                    // The unit sits 7 to the right of the room's left
                                                    // edge. Its top is the room top plus 12 plus
                                                    // (odus.Length + 12) times i, where i is the floor
                                                    // index. On the first floor a room at 180 puts the
                                                    // unit at 192.
                                                    idus.Origin = new Point(room.Origin.X + 7, room.Origin.Y + HeightTmp + (odus.Length + HeightTmp) * i);
                                                    // The room height is fitted to the unit: on the
                                                    // first floor it becomes the unit's Length plus 12,
                                                    // which then feeds the roomTop step below.
                                                    room.lengthA = idus.Length * (i + 1) + 12;

                                                    idus.IsWindIDUS = item1.Serial == "NewWind" ? true : false;

                                                    // Both wall distances and connection points depend
                                                    // on the unit's origin and the room geometry, so
                                                    // they are computed only after both are set.
                                                    DrawACUtil.GetDistanceToWall(idus, room);
                                                    idus.floorNum = room.FloorNum;
                                                    DrawConnectLines.GetIDACConnectPoints(ref idus, room);

                                                    // The number is one more than the units already in
                                                    // the room, 1 for the first unit. It gives SystemNum
                                                    // values such as "System1_Room_1_IDU_1".
                                                    idus.Num = room.IDACUnitList.Count + 1;
                                                    idus.SystemNum = room.strRoomDIYName + "_" + "IDU" + "_" + idus.Num;
                                                    room.IDACUnitList.Add(idus);

                                                    VALVAFEN.ModelView.View_IDUS v_idus = new VALVAFEN.ModelView.View_IDUS(idus, this.project, floor, room);
                                                    room.ListViewIDUS.Add(v_idus);

                                                    // tfMatched makes the three loops stop after the
                                                    // first match, so each default room gets at most one
                                                    // indoor unit.
                                                    tfMatched = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (tfMatched)
                                        {
                                            break;
                                        }
                                    }
                                    if (tfMatched)
                                    {
                                        break;
                                    }
                                }

                            }


                            VALVAFEN.Room.DrawRoomUnit.NewDrawRoom(room, "矩形房间");

                            // Room initialisation and the view set-up run before the room is added
                            // to the floor, so the floor only ever holds rooms that are fully set
                            // up.
                            room.Init();
                            VALVAFEN.ModelView.View_Common.InitUnitRoom(room);
                            floor.AllRoomUnit.Add(room);
                        }

                        // The next room starts below this one, whether lengthA kept 56 or was
                        // resized to fit an indoor unit.
                        roomTop += room.lengthA + 5;//当前房间宽度+5
                    }
                    #endregion

                    // Publishes the project and floor globally. After the loop, CurrentFloor is
                    // the last floor processed.
                    if (this.project != null) VALVAFEN.ModelView.View_Common.CurProjectInfo = this.project;
                    if (floor != null) VALVAFEN.ModelView.View_Common.CurrentFloor = floor;

                }
            }
            else
            {
                #region 在进入壁挂位置布置界面此处需要给室内机冠名制冷制热工况
                // For each project-wide condition that differs from its value when the dialog opened,
                // rooms that did not set their own value take the new one. Rooms flagged as
                // changed keep their own value.
                bool tfInDBT_C = (dTmpInDBT_C == project.InDBT_C) ? false : true;
                // Exact double comparison: any difference from the value captured in the
                // constructor counts as a change.
                bool tfInWBT_C = (dTmpInWBT_C == project.InWBT_C) ? false : true;
                bool tfRelativeHumidity_C = (dTmpRelativeHumidity_C == project.RelativeHumidity_C) ? false : true;

                bool tfInDBT_H = (dTmpInDBT_H == project.InDBT_H) ? false : true;

                // Rooms are visited only when at least one of the four values changed. Each
                // changed value overwrites only the rooms whose matching Changed flag is false.
                if (tfInDBT_C || tfInWBT_C || tfRelativeHumidity_C || tfInDBT_H)
                {
                    foreach (Floor f in project.AllFloor)
                    {
                        foreach (RoomUnit r in f.AllRoomUnit)
                        {
                            if (tfInDBT_C)
                            {
                                if (!r.ChangedInDBT_C)
                                {
                                    r.InDBT_C = project.InDBT_C;
                                }

                            }
                            if (tfInWBT_C)
                            {
                                if (!r.ChangedInWBT_C)
                                {
                                    r.InWBT_C = project.InWBT_C;
                                }
                            }
                            if (tfRelativeHumidity_C)
                            {
                                if (!r.ChangedRelativeHumidity_C)
                                {
                                    r.RelativeHumidity_C = project.RelativeHumidity_C;
                                }
                            }
                            if (tfInDBT_H)
                            {
                                if (!r.ChangedInDBT_H)
                                {
                                    r.InDBT_H = project.InDBT_H;
                                }
                            }
                        }
                    }
                }


                #endregion
            }

            // The layout is refreshed only when a current floor exists. Piping data is refreshed
            // for the whole project in every case.
            if (VALVAFEN.ModelView.View_Common.CurrentFloor != null)
            {
                LocationHelper.RefleshLayout(project, VALVAFEN.ModelView.View_Common.CurrentFloor);
            }
            PipingHelper.RefleshDataSource(project);

            // OK tells the caller that the project was committed. The Close call follows directly.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shared by all three load-mode buttons. It fires for the button being unchecked and for
        /// the one being checked, and both calls end with the same code in project.HeatingCool.
        /// </summary>
        private void rbtCool_CheckedChanged(object sender, EventArgs e)
        {
            if (!tfLoadingData)
            {
                tfResetValue = true;
            }

            // Writing the mode immediately matters because CheckIsData on page 2 reads
            // project.HeatingCool, not the buttons, to pick which ranges to check.
            if (rbtCool.Checked)
            {
                project.HeatingCool = 0;
            }
            else if (rbtHeat.Checked)
            {
                project.HeatingCool = 1;
            }
            else if (rbt_CoolHeat.Checked)
            {
                project.HeatingCool = 2;
            }
        }

        /// <summary>
        /// Every numeric input is re-checked whichever control raised the event. Text that fails
        /// IsNumber is cleared, so the empty-field checks in CheckData report it on the next Next.
        /// </summary>
        private void CheckIsNumber()
        {

            if (!string.IsNullOrEmpty(txtInDBT_Cool.Text))
            {
                if (!txtInDBT_Cool.Text.IsNumber())
                {
                    txtInDBT_Cool.Text = string.Empty;
                }
            }
            if (!string.IsNullOrEmpty(txtInWBT_Cool.Text))
            {
                if (!txtInWBT_Cool.Text.IsNumber())
                {
                    txtInWBT_Cool.Text = string.Empty;
                }
            }
            if (!string.IsNullOrEmpty(txtOutDBT_Cool.Text))
            {
                if (!txtOutDBT_Cool.Text.IsNumber())
                {
                    txtOutDBT_Cool.Text = string.Empty;
                }
            }
            if (!string.IsNullOrEmpty(txtInDBT_Heat.Text))
            {
                if (!txtInDBT_Heat.Text.IsNumber())
                {
                    txtInDBT_Heat.Text = string.Empty;
                }
            }
            if (!string.IsNullOrEmpty(txtOutDBT_Heat.Text))
            {
                if (!txtOutDBT_Heat.Text.IsNumber())
                {
                    txtOutDBT_Heat.Text = string.Empty;
                }
            }
            if (!string.IsNullOrEmpty(txtOutWBT_Heat.Text))
            {
                if (!txtOutWBT_Heat.Text.IsNumber())
                {
                    txtOutWBT_Heat.Text = string.Empty;
                }
            }

            if (!string.IsNullOrEmpty(txt_AllocationRate.Text))
            {
                if (!txt_AllocationRate.Text.IsNumber())
                {
                    txt_AllocationRate.Text = string.Empty;
                }
            }

            // Unlike the other inputs, the room count falls back to "1", its designer default,
            // instead of being cleared.
            if (!string.IsNullOrEmpty(txt_RoomNumber.Text))
            {
                if (!txt_RoomNumber.Text.IsNumber())
                {
                    txt_RoomNumber.Text = "1";
                }
            }
        }

        private bool CheckIsData()
        {
            // outTerm is the selected function-type value, or 0 when nothing is selected. inTerm
            // is the current load mode from the project.
            int outTerm = 0;
            int inTerm = 0;
            if (cmbFunType.SelectedValue != null)
            {
                outTerm = Utiltity.ConvertInt(cmbFunType.SelectedValue);
            }
            inTerm = project.HeatingCool;
            // For both-modes, the cooling and heating checks both run before their results are
            // combined, so both can fail and each shows its own message.
            if (inTerm == 2)
            {
                bool tfCoolingChecked = CheckIsData(outTerm, 0);//制冷参数检查
                bool tfHeatingChecked = CheckIsData(outTerm, 1);//制热参数检查
                if (tfCoolingChecked && tfHeatingChecked)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return CheckIsData(outTerm, inTerm);
            }
        }

        /// <summary>
        /// Checks the visible conditions against the first design-condition row for this function
        /// type and mode (IsCool 0 for cooling, 1 for heating). With no rows it returns false
        /// without a message, and the user stays on page 2.
        /// </summary>
        private bool CheckIsData(int IsHeatPump, int IsCool)
        {
            try
            {
                int errTerm = 0;

                char[] cSplit = new char[] { ',', ';' };

                List<db5DataSet.DesignConditionRow> lists = DesignConditionHelper.Getdata(IsHeatPump, IsCool);

                if (lists.Count == 0)
                {
                    return false;
                }

                // Each range column holds "min,max" or "min;max". For example, "16;32" gives min
                // 16 and max 32. A column with fewer than two parts throws, and the catch below
                // rethrows it.
                double inMixHU = Utiltity.ConvertDouble(lists[0].InRelativeHumidity.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[0]);
                double inMaxHU = Utiltity.ConvertDouble(lists[0].InRelativeHumidity.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[1]);

                double inMinDBT = Utiltity.ConvertDouble(lists[0].InDBT.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[0]);
                double inMaxDBT = Utiltity.ConvertDouble(lists[0].InDBT.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[1]);

                double OutMinDBT = Utiltity.ConvertDouble(lists[0].OutDBT.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[0]);
                double OutMaxDBT = Utiltity.ConvertDouble(lists[0].OutDBT.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[1]);

                double OutMinRH = Utiltity.ConvertDouble(lists[0].OutRelativeHumidity.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[0]);
                double OutMaxRH = Utiltity.ConvertDouble(lists[0].OutRelativeHumidity.Split(cSplit, StringSplitOptions.RemoveEmptyEntries)[1]);

                double dTmp;

                // Temperatures are compared in the stored unit after ToInputUnit. An out-of-range
                // temperature box is cleared as well as counted.
                if (!string.IsNullOrEmpty(txtInDBT_Cool.Text) && IsCool == 0)
                {
                    dTmp = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                    if (dTmp > inMaxDBT || dTmp < inMinDBT)
                    {
                        txtInDBT_Cool.Text = "";
                        errTerm++;
                    }
                }

                // Humidity is compared as the shown percentage. When it is out of range it is
                // counted, but the box keeps its value.
                if (!string.IsNullOrEmpty(txtInRelativeHumidity.Text) && IsCool == 0)
                {
                    dTmp = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);
                    if (dTmp > inMaxHU || dTmp < inMixHU)
                    {
                        errTerm++;
                    }
                }

                if (!string.IsNullOrEmpty(txtOutDBT_Cool.Text) && IsCool == 0)
                {
                    dTmp = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit);
                    if (dTmp > OutMaxDBT || dTmp < OutMinDBT)
                    {
                        txtOutDBT_Cool.Text = "";
                        errTerm++;
                    }
                }

                // Heating checks outdoor humidity and the heating dry bulbs. Wet bulbs are never
                // range-checked here, only against dry bulb in CheckVolidTemp.
                if (!string.IsNullOrEmpty(txtOutRelativeHumidity.Text) && IsCool == 1)
                {
                    dTmp = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
                    if (dTmp > OutMaxRH || dTmp < OutMinRH)
                    {
                        errTerm++;
                    }
                }

                if (!string.IsNullOrEmpty(txtInDBT_Heat.Text) && IsCool == 1)
                {
                    dTmp = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                    if (dTmp > inMaxDBT || dTmp < inMinDBT)
                    {
                        txtInDBT_Heat.Text = "";
                        errTerm++;
                    }
                }

                if (!string.IsNullOrEmpty(txtOutDBT_Heat.Text) && IsCool == 1)
                {
                    dTmp = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit);
                    if (dTmp > OutMaxDBT || dTmp < OutMinDBT)
                    {
                        txtOutDBT_Heat.Text = "";
                        errTerm++;
                    }
                }

                // One message covers any number of failures.
                if (errTerm > 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("6000"));
                    return false;
                }


            }
            catch (Exception)
            {

                throw;
            }
            return true;

        }

        private string CheckData()
        {
            StringBuilder strData = new StringBuilder();

            int errTerm = 0;
            // Page 1 requires only a project name.
            if (pageIndex == 1)
            {
                if (string.IsNullOrEmpty(txtProjectName.Text))
                {
                    errTerm++;
                    strData.Append(Localization.GetShonMsg("6002"));
                }
            }

            if (pageIndex == 2)
            {
                // Only cooling mode checks the cooling boxes. Heating and both-modes check only
                // the heating boxes here, and both-modes gets its cooling checks from CheckIsData.
                if (rbtCool.Checked)
                {

                    if (string.IsNullOrEmpty(txtInDBT_Cool.Text))
                    {
                        errTerm++;
                        // Each empty box appends the same message again, so two empty boxes show
                        // it twice. The result depends only on the builder's text, not on errTerm.
                        strData.Append(Localization.GetShonMsg("6004"));
                    }
                    if (string.IsNullOrEmpty(txtInWBT_Cool.Text))
                    {
                        errTerm++;
                        strData.Append(Localization.GetShonMsg("6004"));
                    }

                    if (string.IsNullOrEmpty(txtOutDBT_Cool.Text))
                    {
                        errTerm++;
                        strData.Append(Localization.GetShonMsg("6004"));
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtInDBT_Heat.Text))
                    {
                        errTerm++;
                        strData.Append(Localization.GetShonMsg("6004"));
                    }
                    if (string.IsNullOrEmpty(txtOutDBT_Heat.Text))
                    {
                        errTerm++;
                        strData.Append(Localization.GetShonMsg("6004"));
                    }

                    if (string.IsNullOrEmpty(txtOutWBT_Heat.Text))
                    {
                        errTerm++;
                        strData.Append(Localization.GetShonMsg("6004"));
                    }
                }

            }
            if (strData.ToString() != string.Empty)
            {
                return strData.ToString();
            }
            return string.Empty;
        }

        private void txtInDBT_Cool_TextChanged(object sender, EventArgs e)
        {

            CheckIsNumber();

            double indl_C;
            double wbt_C;

            if (!string.IsNullOrEmpty(txtInDBT_Cool.Text) && !string.IsNullOrEmpty(txtInWBT_Cool.Text))
            {
                indl_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text);
                wbt_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text);

                // The calculated relative humidity is a fraction, shown as a percentage with two
                // decimals. For example, 0.5 is shown as "50.00". Here the displayed numbers are
                // passed as they are.
                this.txtInRelativeHumidity.Text = (new SelectorLogic().CalRelativeHumidity(indl_C, wbt_C) * 100).ToString("f2");
            }
        }


        private void txtOutDBT_Heat_TextChanged(object sender, EventArgs e)
        {

            CheckIsNumber();

            double indl_C;
            double wbt_C;

            if (!string.IsNullOrEmpty(txtOutDBT_Heat.Text) && !string.IsNullOrEmpty(txtOutWBT_Heat.Text))
            {
                indl_C = Utiltity.ConvertDouble(txtOutDBT_Heat.Text);
                wbt_C = Utiltity.ConvertDouble(txtOutWBT_Heat.Text);

                // Same calculation for the outdoor heating pair, filling the outdoor humidity box.
                this.txtOutRelativeHumidity.Text = (new SelectorLogic().CalRelativeHumidity(indl_C, wbt_C) * 100).ToString("f2");
            }
        }

        private void txtOutDBT_Cool_TextChanged(object sender, EventArgs e)
        {

            // A user edit marks the conditions as changed. Edits made while InitData runs do not.
            if (!tfLoadingData)
            {
                tfResetValue = true;
            }

            CheckIsNumber();

        }

        private void txtInDBT_Heat_TextChanged(object sender, EventArgs e)
        {

            CheckIsNumber();
        }

        private void txtInRelativeHumidity_TextChanged(object sender, EventArgs e)
        {

        }

        private void FrmProjectSetting_Shown(object sender, EventArgs e)
        {
            // Runs on Shown, after Load, and loads the saved customer and designer lists into both
            // combo boxes.
            cmbExp_Cus.ComboBox_Load();
            cmbExp_Designer.ComboBox_Load();
        }

        private void txt_RoomNumber_TextChanged(object sender, EventArgs e)
        {
            CheckIsNumber();
        }

        private void txtOutRelativeHumidity_TextChanged(object sender, EventArgs e)
        {
            CheckIsNumber();
        }

        private void txt_AllocationRate_TextChanged(object sender, EventArgs e)
        {
            CheckIsNumber();
        }

        private void cmbExp_Cus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the saved entry by the trimmed name. With no match, the other fields keep
            // what the user typed.
            DataRow dr = ComboBoxBase.GetInfoByName(cmbExp_Cus.ComboBoxType, cmbExp_Cus.Text.Trim());
            if (dr != null)
            {
                txt_C_Position.Text = dr["POSITION"].ToString();
                txt_C_Company.Text = dr["COMPANY"].ToString();
                txt_C_Address.Text = dr["ADDRESS"].ToString();
                txt_C_Tel.Text = dr["TEL"].ToString();
                txt_C_Fax.Text = dr["FAX"].ToString();
            }
        }

        private void cmbExp_Designer_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Same lookup for the designer group.
            DataRow dr = ComboBoxBase.GetInfoByName(cmbExp_Designer.ComboBoxType, cmbExp_Designer.Text.Trim());
            if (dr != null)
            {
                txt_D_Position.Text = dr["POSITION"].ToString();
                txt_D_Company.Text = dr["COMPANY"].ToString();
                txt_D_Address.Text = dr["ADDRESS"].ToString();
                txt_D_Tel.Text = dr["TEL"].ToString();
                txt_D_Fax.Text = dr["FAX"].ToString();
            }
        }

        private void InitNewData()
        {

            // For a new project, each designer default (cooling 27/19/35, heating 20 indoor,
            // outdoor 7 dry and 6 wet) is passed through ToOutputUnit, so the boxes show the
            // defaults in the unit chosen by UintSetting. In Celsius they stay unchanged.
            txtInDBT_Cool.Text = txtInDBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
            txtInWBT_Cool.Text = txtInWBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
            txtOutDBT_Cool.Text = txtOutDBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
            // Humidity needs no unit conversion. The designer values 45.77 and 85.36 are written
            // back as they are.
            txtInRelativeHumidity.Text = txtInRelativeHumidity.Text.ToString();

            txtInDBT_Heat.Text = txtInDBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
            txtOutWBT_Heat.Text = txtOutWBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit).ToString();

            txtOutDBT_Heat.Text = txtOutDBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit).ToString();
            txtOutRelativeHumidity.Text = txtOutRelativeHumidity.Text.ToString();

        }

        /// <summary>
        /// Wired to both the indoor cooling dry-bulb and wet-bulb boxes, so changing either one
        /// recomputes the indoor humidity from the pair.
        /// </summary>
        private void txtInDBT_C_ValueChanged(object sender, EventArgs e)
        {
            if (!tfLoadingData)
            {
                tfResetValue = true;
            }
            CheckIsNumber();

            double indl_C;
            double wbt_C;

            if (!string.IsNullOrEmpty(txtInDBT_Cool.Text) && !string.IsNullOrEmpty(txtInWBT_Cool.Text))
            {
                // Values are converted to the stored unit before the humidity calculation, which
                // gets both inputs in the same unit as the stored project values.
                indl_C = Utiltity.ConvertDouble(txtInDBT_Cool.Value).ToInputUnit(UnitCode.TemperatureUnit);
                wbt_C = Utiltity.ConvertDouble(txtInWBT_Cool.Value).ToInputUnit(UnitCode.TemperatureUnit);

                this.txtInRelativeHumidity.Text = (new SelectorLogic().CalRelativeHumidity(indl_C, wbt_C) * 100).ToString("f2");
            }
        }

        /// <summary>
        /// The indoor heating dry bulb has no wet-bulb partner, so only the change flag and the
        /// number check run.
        /// </summary>
        private void txtInDBT_H_ValueChanged(object sender, EventArgs e)
        {
            if (!tfLoadingData)
            {
                tfResetValue = true;
            }
            CheckIsNumber();
        }

        /// <summary>
        /// Wired to both outdoor heating boxes. Either change recomputes outdoor humidity from the
        /// converted dry-bulb and wet-bulb values.
        /// </summary>
        private void txtOutDBT_H_ValueChanged(object sender, EventArgs e)
        {

            if (!tfLoadingData)
            {
                tfResetValue = true;
            }
            CheckIsNumber();

            double indl_C;
            double wbt_C;

            if (!string.IsNullOrEmpty(txtOutDBT_Heat.Text) && !string.IsNullOrEmpty(txtOutWBT_Heat.Text))
            {
                indl_C = Utiltity.ConvertDouble(txtOutDBT_Heat.Value).ToInputUnit(UnitCode.TemperatureUnit);
                wbt_C = Utiltity.ConvertDouble(txtOutWBT_Heat.Value).ToInputUnit(UnitCode.TemperatureUnit);

                this.txtOutRelativeHumidity.Text = (new SelectorLogic().CalRelativeHumidity(indl_C, wbt_C) * 100).ToString("f2");
            }
        }

        /// <summary>
        /// Called from Load for existing projects only.
        /// </summary>
        private void ISEnlable()
        {
            cbMainSeries.Enabled = true;
        }

        private void UintSetting()
        {
            // An area with Unit_Default 1 forces imperial units. Otherwise the user's saved
            // settings decide, and an empty setting falls back to metric.
            db5DataSet.areaRow area = AreaHelper.GetAreaInfoByID(Utiltity.ConvertInt(LocalSetting.SettingPar.AREA));
            if (area != null && area.Unit_Default == 1)
            {
                project.IsMetric = false;
                VALVAFEN.ModelView.View_Common.CurProjectInfo = project;
                GarsaLin.Common.UnitConversion.m_bCapacityKw = false;
                GarsaLin.Common.UnitConversion.m_bDimensionsMm = false;
                GarsaLin.Common.UnitConversion.m_bLengthM = false;
                GarsaLin.Common.UnitConversion.m_bTemperatureC = false;
                GarsaLin.Common.UnitConversion.m_bWeightKg = false;
                GarsaLin.Common.UnitConversion.m_bPressurePa = false;

            }
            else
            {

                Dictionary<string, string> d = new Dictionary<string, string>();
                d = ReserveInfo.ConfigHelperManager.GetUserInfo();
                // With no saved user info, the method returns and the global unit flags and
                // project.IsMetric keep their current values.
                if (d == null)
                {
                    return;
                }

                if (d.Count > 0)
                {
                    bool tfIsMetric = false;
                    // A non-blank "Metric" entry means each unit flag is read from its own key
                    // with Convert.ToBoolean, so the values must be "True" or "False" text.
                    if (!string.IsNullOrWhiteSpace(d["Metric"]))
                    {
                        tfIsMetric = Convert.ToBoolean(d["Metric"]);
                        project.IsMetric = tfIsMetric;
                        VALVAFEN.ModelView.View_Common.CurProjectInfo = project;
                        GarsaLin.Common.UnitConversion.m_bCapacityKw = Convert.ToBoolean(d["Capaticy"]);
                        GarsaLin.Common.UnitConversion.m_bDimensionsMm = Convert.ToBoolean(d["Dimensions"]);
                        GarsaLin.Common.UnitConversion.m_bLengthM = Convert.ToBoolean(d["Length"]);
                        GarsaLin.Common.UnitConversion.m_bTemperatureC = Convert.ToBoolean(d["Temperature"]);
                        GarsaLin.Common.UnitConversion.m_bWeightKg = Convert.ToBoolean(d["Weight"]);
                        GarsaLin.Common.UnitConversion.m_bPressurePa = Convert.ToBoolean(d["PressurePa"]);
                    }
                    else
                    {
                        // A blank "Metric" entry falls back to all-metric, the same result as an
                        // empty dictionary below.
                        project.IsMetric = true;
                        VALVAFEN.ModelView.View_Common.CurProjectInfo = project;
                        GarsaLin.Common.UnitConversion.m_bCapacityKw = true;
                        GarsaLin.Common.UnitConversion.m_bDimensionsMm = true;
                        GarsaLin.Common.UnitConversion.m_bLengthM = true;
                        GarsaLin.Common.UnitConversion.m_bTemperatureC = true;
                        GarsaLin.Common.UnitConversion.m_bWeightKg = true;
                        GarsaLin.Common.UnitConversion.m_bPressurePa = true;
                    }
                }
                else
                {
                    project.IsMetric = true;
                    VALVAFEN.ModelView.View_Common.CurProjectInfo = project;
                    GarsaLin.Common.UnitConversion.m_bCapacityKw = true;
                    GarsaLin.Common.UnitConversion.m_bDimensionsMm = true;
                    GarsaLin.Common.UnitConversion.m_bLengthM = true;
                    GarsaLin.Common.UnitConversion.m_bTemperatureC = true;
                    GarsaLin.Common.UnitConversion.m_bWeightKg = true;
                    GarsaLin.Common.UnitConversion.m_bPressurePa = true;
                }
            }
        }

        private void FrmProjectSetting_Load(object sender, EventArgs e)
        {
            // The order matters: unit flags are set before the unit labels are drawn and before
            // temperatures are converted for display, and the combo boxes are bound before
            // InitData selects values in them.
            BindFunType();

            this.UintSetting();

            BindMainSeries();

            BindBuildingType();

            BindUnitLabel();

            if (!IsNew)
            {
                // Existing project: load every control from it. A new project instead converts the
                // designer defaults into the chosen unit.
                InitData(project);

                ISEnlable();
            }
            else
            {
                InitNewData();
            }
            // Relabels every control for the current language after the data has been filled in.
            Localization.RefreshLanguage(this);
        }

        private void cmbExp_Cus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same lookup as picking an item from the list, then a Tab is sent
                // so focus moves on to the next field.
                DataRow dr = ComboBoxBase.GetInfoByName(cmbExp_Cus.ComboBoxType, cmbExp_Cus.Text.Trim());
                if (dr != null)
                {
                    txt_C_Position.Text = dr["POSITION"].ToString();
                    txt_C_Company.Text = dr["COMPANY"].ToString();
                    txt_C_Address.Text = dr["ADDRESS"].ToString();
                    txt_C_Tel.Text = dr["TEL"].ToString();
                    txt_C_Fax.Text = dr["FAX"].ToString();
                }
                SendKeys.Send("{Tab}");
            }
        }

        private void cmbExp_Designer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same Enter handling for the designer name.
                DataRow dr = ComboBoxBase.GetInfoByName(cmbExp_Designer.ComboBoxType, cmbExp_Designer.Text.Trim());
                if (dr != null)
                {
                    txt_D_Position.Text = dr["POSITION"].ToString();
                    txt_D_Company.Text = dr["COMPANY"].ToString();
                    txt_D_Address.Text = dr["ADDRESS"].ToString();
                    txt_D_Tel.Text = dr["TEL"].ToString();
                    txt_D_Fax.Text = dr["FAX"].ToString();
                }
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// 选择外机功能类型时弹出选择是否为热水机窗口，逻辑判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFunType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Also fires when BindFunType binds the data source and when InitData selects a value,
            // not only on a user choice.
            if (cmbFunType.SelectedValue != null)
            {
                int val = Utiltity.ConvertInt(cmbFunType.SelectedValue);

                if (val == 4)
                {
                    // The water-type dialog is modal, and its WaterType is stored once it closes.
                    FrmWaterType frmWaterType = new FrmWaterType();
                    frmWaterType.ShowDialog();
                    WaterType = frmWaterType.WaterType;
                }
            }
        }

        private void txtOutDBT_Cool_ValueChanged(object sender, EventArgs e)
        {
            // Outdoor cooling dry bulb has no partner box, so only the change flag and the number
            // check apply.
            if (!tfLoadingData)
            {
                tfResetValue = true;
            }
            CheckIsNumber();
        }
    }
}
