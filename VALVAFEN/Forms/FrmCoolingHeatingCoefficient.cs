/*
 * Shows the cooling and heating coefficient tables on two grid pages and writes changes back
 * through the matching helper. Load binds both grids from GetData. OK reads only the table of the
 * selected page, collects its pending changes with GetChanges and sends each row to add, update or
 * remove by its row state; Delete removes the checked IDs straight away. Both actions then reload
 * that page, so the grid always shows the stored data and any unsaved edits on it are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using AlteVan;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 内机修正系数
    /// Edits the CoolingCoefficient and HeatingCoefficient tables (humidity and outdoor dry bulb →
    /// factor per indoor dry bulb column) that View_IDUS.GetEnvironmentTempModify reads. Save and
    /// delete work on the table of the visible page.
    /// </summary>
    public partial class FrmCoolingHeatingCoefficient : MyForm
    {
        public FrmCoolingHeatingCoefficient()
        {
            InitializeComponent();
        }

        private void FrmCoolingHeatingCoefficient_Load(object sender, EventArgs e)
        {
            BindCool();
            BindHeat();
        }

        private void BindCool()
        {
            this.dgvCool.DataSource = CoolingCoefficientHelper.GetData();
        }

        private void BindHeat()
        {
            this.dgvHeat.DataSource = HeatingCoefficientHelper.GetData();
        }

        /// <summary>
        /// 取单元格的数值，空白按0
        /// </summary>
        private static double GetValue(DataRow row, string columnName)
        {
            return Utiltity.ConvertDouble(row[columnName]);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool isSuccess = false;
            // The page is chosen before the answer is checked so that the reload at the end
            // applies to the visible page even when the user cancels.
            bool isCool = tabControl1.SelectedTab.Equals(PageCool);
            if (dr == DialogResult.OK)
            {
                // Each selected value is an ID in text form; ConvertInt turns text that is not a
                // number into 0, which is then passed to Remove as is.
                List<string> vals = isCool ? this.dgvCool.SelectedVales : this.dgvHeat.SelectedVales;
                if (vals.Count > 0)
                {
                    foreach (string v in vals)
                    {
                        if (isCool)
                        {
                            isSuccess = CoolingCoefficientHelper.Remove(Utiltity.ConvertInt(v));
                        }
                        else
                        {
                            // Every ID is removed on its own call, so earlier IDs stay deleted
                            // even if a later one fails.
                            isSuccess = HeatingCoefficientHelper.ReMove(Utiltity.ConvertInt(v));
                        }
                    }
                    // Only the result of the last ID decides which message is shown.
                    if (isSuccess)
                    {
                        MessageBox.Show(Localization.GetShonMsg("1030"));//删除成功
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("1031"));//删除失败
                    }
                }
            }
            // This reload runs on Cancel and on an empty selection as well.
            if (isCool)
            {
                BindCool();
            }
            else
            {
                BindHeat();
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            bool isCool = tabControl1.SelectedTab.Equals(PageCool);
            // Only the visible page is saved; edits made on the other page stay pending in its
            // grid until that page is saved.
            DataTable odt = (isCool ? this.dgvCool.DataSource : this.dgvHeat.DataSource) as DataTable;
            // GetChanges returns null when nothing was added, edited or deleted.
            DataTable chanDT = odt.GetChanges();
            try
            {
                if (chanDT != null)
                {
                    bool isSuccess = true;
                    // &= on bool does not short-circuit, so after a failed row the remaining rows
                    // are still sent to the database and the message only says whether all of them
                    // succeeded.
                    foreach (DataRow row in chanDT.Rows)
                    {
                        if (row.RowState == DataRowState.Added)// 插入
                        {
                            if (isCool)
                            {
                                // Cells that are blank or not numeric are saved as 0 through
                                // GetValue instead of raising an error.
                                isSuccess &= CoolingCoefficientHelper.AddData(GetValue(row, "I_RelHumid"), GetValue(row, "Odoor_DBT"),
                                    GetValue(row, "InDBT_20"), GetValue(row, "InDBT_21"), GetValue(row, "InDBT_22"), GetValue(row, "InDBT_23"),
                                    GetValue(row, "InDBT_24"), GetValue(row, "InDBT_25"), GetValue(row, "InDBT_26"), GetValue(row, "InDBT_27"),
                                    GetValue(row, "InDBT_28"), GetValue(row, "InDBT_29"), GetValue(row, "InDBT_30"), GetValue(row, "InDBT_31"),
                                    GetValue(row, "InDBT_32"), GetValue(row, "InDBT_33"), GetValue(row, "InDBT_34"));
                            }
                            else
                            {
                                isSuccess &= HeatingCoefficientHelper.addData(GetValue(row, "O_RelHumid"), GetValue(row, "Odoor_DBT"),
                                    GetValue(row, "InDBT_16"), GetValue(row, "InDBT_17"), GetValue(row, "InDBT_18"), GetValue(row, "InDBT_19"),
                                    GetValue(row, "InDBT_20"), GetValue(row, "InDBT_21"), GetValue(row, "InDBT_22"), GetValue(row, "InDBT_23"),
                                    GetValue(row, "InDBT_24"));
                            }
                        }
                        else if (row.RowState == DataRowState.Modified)// 更新
                        {
                            // The whole changed row is passed to UpData, so the helper reads the
                            // ID and the new values from the row itself.
                            isSuccess &= isCool ? CoolingCoefficientHelper.UpData(row) : HeatingCoefficientHelper.UpData(row);
                        }
                        else if (row.RowState == DataRowState.Deleted)// 删除
                        {
                            // A deleted row throws on access to its current values, so the ID is
                            // read from the Original version.
                            int id = Utiltity.ConvertInt(row["ID", DataRowVersion.Original]);
                            isSuccess &= isCool ? CoolingCoefficientHelper.Remove(id) : HeatingCoefficientHelper.ReMove(id);
                        }
                    }
                    if (isSuccess)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003"));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));
                    }
                }
            }
            catch
            {
                // An exception ends the loop, so rows after the failing one are not sent; the page
                // is still reloaded below.
                MessageBox.Show(Localization.GetShonMsg("1032"));//值填写不正确！
            }
            // The saved page is reloaded from the database.
            if (isCool)
            {
                BindCool();
            }
            else
            {
                BindHeat();
            }
        }
    }
}
