/*
 * Loads the stored rows into the grid when the form opens and again after every delete or save,
 * replacing whatever the grid held. Delete sends one helper call per selected key value after a
 * confirmation. OK walks the pending changes of the bound DataTable and sends each added, edited
 * or deleted row to the matching helper call. The results are combined, so a single failure shows
 * the failure message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 外机结霜修正系数
    /// Edits the FrostingCoefficient table (outdoor dry bulb → factor) that FloorCalculator reads
    /// for heating.
    /// </summary>
    public partial class FrmFrostingCoefficient : MyForm
    {
        public FrmFrostingCoefficient()
        {
            InitializeComponent();
            // Only the three designer columns are shown, matched to the table by their
            // DataPropertyName values ID, OutDBT and Coefficient.
            this.dgvFrosting.AutoGenerateColumns = false;
        }

        private void FrmFrostingCoefficient_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            this.dgvFrosting.DataSource = FrostingCoefficientHelper.GetFrostingCoefficient();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool isSuccess = false;
            if (dr == DialogResult.OK)
            {
                List<string> vals = this.dgvFrosting.SelectedVales;
                // With nothing selected, neither message appears, but the grid is still rebound
                // below.
                if (vals.Count > 0)
                {
                    foreach (string v in vals)
                    {
                        // v是个ID
                        isSuccess = FrostingCoefficientHelper.DeleteFrostingCoefficient(Utiltity.ConvertInt(v));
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
            // This runs even after Cancel, so unsaved edits in the grid are discarded.
            BindData();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            DataTable odt = this.dgvFrosting.DataSource as DataTable;
            // GetChanges returns null when nothing was added, edited or deleted.
            DataTable chanDT = odt.GetChanges();
            // If a conversion or helper call throws, calls already made for earlier rows are not
            // undone here.
            try
            {
                if (chanDT != null)
                {
                    // Starts true, and &= does not short-circuit, so every row is still attempted;
                    // results true, false, true give false.
                    bool isSuccess = true;
                    foreach (DataRow row in chanDT.Rows)
                    {
                        if (row.RowState == DataRowState.Added)// 插入
                        {
                            // Only the two values are passed for an added row; the ID column is
                            // not sent.
                            isSuccess &= FrostingCoefficientHelper.AddFrostingCoefficient(Utiltity.ConvertDouble(row["OutDBT"]), Utiltity.ConvertDouble(row["Coefficient"]));
                        }
                        else if (row.RowState == DataRowState.Modified)// 更新
                        {
                            isSuccess &= FrostingCoefficientHelper.UpdateFrostingCoefficient(row);
                        }
                        else if (row.RowState == DataRowState.Deleted)// 删除
                        {
                            // A deleted row's current values cannot be read, so the ID comes from
                            // its Original version.
                            isSuccess &= FrostingCoefficientHelper.DeleteFrostingCoefficient(Utiltity.ConvertInt(row["ID", DataRowVersion.Original]));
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
                MessageBox.Show(Localization.GetShonMsg("1032"));//值填写不正确！
            }
            // Reloaded from the database, so the grid shows what was stored.
            BindData();
        }
    }
}
