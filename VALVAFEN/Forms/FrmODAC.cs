using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using AlteVan;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 外机详情
    /// Shows the outdoor unit of a system with the indoor capacity it serves, and lets the user
    /// choose its model from the series of the system, name it and give the elbow count of its
    /// pipe. A chosen model is applied the way FloorCalculator applies a larger model.
    /// </summary>
    public partial class FrmODAC : MyForm
    {
        private Floor CurrentFloor;
        private View_ODUS odusView;
        /// <summary>
        /// 可选的外机型号
        /// </summary>
        private List<db5DataSet.odusRow> odusList = new List<db5DataSet.odusRow>();
        /// <summary>
        /// 系统内室内机的能力合计(按项目的制冷/制热)
        /// </summary>
        private double idusCap = 0;
        private bool tfLoadingData = false;
        /// <summary>
        /// 用户选择了型号
        /// </summary>
        private bool tfSetModel = false;

        public FrmODAC(Floor floor, View_ODUS odus)
        {
            try
            {
                InitializeComponent();
                CurrentFloor = floor;
                odusView = odus;
                InitData();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmODAC,初始化外机界面信息时出现问题,FrmODAC()." + ex.ToString());
            }
        }

        private void InitData()
        {
            tfLoadingData = true;

            #region 显示单位
            lbl_CoolUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            lbl_HeatUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            lbl_IdusCapUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            #endregion

            txtSystemNum.Text = odusView.OUT_Unit.SystemNum;
            // An empty custom name falls back to the system number, as for indoor units.
            txtSystemName.Text = string.IsNullOrEmpty(odusView.strSystemDIYName) ? odusView.OUT_Unit.SystemNum : odusView.strSystemDIYName;
            txtCurveNum.Text = odusView.CurveNum.ToString();

            idusCap = View_Common.GetAllIDUSCap(CurrentFloor, (HeatingCool)View_Common.CurProjectInfo.HeatingCool);
            txtIdusCap.Text = idusCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

            // The models of the outdoor series of the current system.
            odusList = odusView.GetList() as List<db5DataSet.odusRow>;
            if (odusList == null)
            {
                odusList = new List<db5DataSet.odusRow>();
            }
            cmbModel.DisplayMember = "NameCustomer";
            cmbModel.ValueMember = "ID";
            cmbModel.DataSource = odusList;
            db5DataSet.odusRow current = View_Common.GetOdusRow(odusView.SelectedModelItem);
            cmbModel.SelectedIndex = current == null ? -1 : odusList.FindIndex(o => o.ID == current.ID);
            ShowModel();

            tfLoadingData = false;
        }

        /// <summary>
        /// 显示所选型号的额定能力和配比
        /// </summary>
        private void ShowModel()
        {
            db5DataSet.odusRow row = cmbModel.SelectedItem as db5DataSet.odusRow;
            if (row == null)
            {
                txtCool.Text = "";
                txtHeat.Text = "";
                txtPercent.Text = "";
                return;
            }
            txtCool.Text = row.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
            txtHeat.Text = row.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
            // The ratio is the indoor total over the outdoor cooling capacity, as in the system
            // capacity sheet of the report: 28 against 25 gives 112%.
            txtPercent.Text = row.CoolCap != 0 ? (idusCap / row.CoolCap * 100).ToString("F0") + "%" : "";
        }

        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!tfLoadingData)
            {
                tfSetModel = true;
            }
            ShowModel();
        }

        /// <summary>
        /// 设置外机型号
        /// The selected row, the unit's model name and picture, the module rows of a combined unit
        /// and the branch kits between its modules are set as FloorCalculator.AutoAdjustOdusDt
        /// does when it changes the model.
        /// </summary>
        private void SetOdusModel(db5DataSet.odusRow sel_odusRow)
        {
            odusView.SelectedModelItem.Rows.Clear();
            odusView.SelectedModelItem.ImportRow(sel_odusRow);

            // A name of "-" means the model is identified by NameCN.
            if (sel_odusRow.Name.Equals("-"))
            {
                odusView.OUT_Unit.Model = sel_odusRow.NameCN;
            }
            else
            {
                odusView.OUT_Unit.Model = sel_odusRow.Name;
            }
            odusView.OUT_Unit.ImgFileName = sel_odusRow.Pic_Name;

            odusView.ImgItemsList.Rows.Clear();
            odusView.BranchsOfOdus.Clear();

            // Components lists the module models of a combined unit, separated by commas. Each
            // module found in the list gets a row and a branch, and the last branch is removed, so
            // n modules are joined by n - 1 branches.
            if (sel_odusRow.Components != "-" && !string.IsNullOrEmpty(sel_odusRow.Components))
            {
                string[] itemComs = sel_odusRow.Components.Split(',');
                int i = 0; //非分歧的行数
                for (int j = 0; j < itemComs.Length; j++)
                {
                    string strCom = itemComs[j];
                    db5DataSet.odusRow itemRowBuffer = odusList.Find(o => o.Name == strCom);
                    if (itemRowBuffer != null)
                    {
                        db5DataSet.odusRow rowBuffer = odusView.ImgItemsList.NewodusRow();
                        rowBuffer.ItemArray = itemRowBuffer.ItemArray;
                        rowBuffer.ID = i;
                        odusView.ImgItemsList.Rows.Add(rowBuffer);
                        i++;
                        odusView.BranchsOfOdus.Add(new BranchUnit());
                    }
                }
                if (i > 0)
                {
                    odusView.BranchsOfOdus.RemoveAt(i - 1);
                }
            }

            bool tfThreePiping = View_Common.CurProjectInfo.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery); //热回收
            foreach (BranchUnit bu in odusView.BranchsOfOdus)
            {
                bu.Model = FloorCalculator.GetBranchModel(0, tfThreePiping, true);
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                odusView.strSystemDIYName = txtSystemName.Text.Trim();
                odusView.CurveNum = Utiltity.ConvertInt(txtCurveNum.Text);

                db5DataSet.odusRow row = cmbModel.SelectedItem as db5DataSet.odusRow;
                if (tfSetModel && row != null)
                {
                    SetOdusModel(row);
                    //手动选型
                    odusView.IsHandChoose = true;
                }
                // The piping data depends on the outdoor model and the elbow count.
                PipingHelper.RefleshDataSource(View_Common.CurProjectInfo);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmODAC,确定外机界面信息时出现问题,kbOK_Click()." + ex.ToString());
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
