/*
 * Loads the outdoor-model import parameters into the grid and saves them back to the database in
 * two ways. Delete removes the checked rows at once. OK walks the table's pending added, modified
 * and deleted rows and sends each one to OdusImportParameterHelper. Both handlers end with
 * BindData, so the grid is reloaded from the database and any unsaved edits are dropped.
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
    /// 外机导入参数
    /// Edits the OdusImportParameter table: the picture name that FrmParameterImport gives each
    /// outdoor model it imports.
    /// </summary>
    public partial class FrmodusImparameter : MyForm
    {
        public FrmodusImparameter()
        {
            InitializeComponent();
            // Column auto-generation is off, so only the three designer columns show, bound
            // through their DataPropertyName to ID, OdusName and PictureName.
            this.dgvParameter.AutoGenerateColumns = false;
        }

        private void FrmodusImparameter_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            // Each call sets a new table as the DataSource, which discards the row states that
            // kbOK_Click reads.
            this.dgvParameter.DataSource = OdusImportParameterHelper.GetData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool isSuccess = false;
            // BindData still runs when the user cancels, which wipes unsaved grid edits.
            if (dr == DialogResult.OK)
            {
                List<string> vals = this.dgvParameter.SelectedVales;
                // With nothing selected, no message is shown and the grid is just rebound.
                if (vals.Count > 0)
                {
                    foreach (string v in vals)
                    {
                        isSuccess = OdusImportParameterHelper.deleteByID(Utiltity.ConvertInt(v));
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
            BindData();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            DataTable odt = this.dgvParameter.DataSource as DataTable;
            // GetChanges returns null when nothing was added, edited or deleted.
            DataTable chanDT = odt.GetChanges();
            try
            {
                if (chanDT != null)
                {
                    // Starts true and is combined with &=, which always runs the right side, so
                    // every row is attempted and one failure shows message 5004.
                    bool isSuccess = true;
                    foreach (DataRow row in chanDT.Rows)
                    {
                        if (row.RowState == DataRowState.Added)// 插入
                        {
                            isSuccess &= OdusImportParameterHelper.AddToDB(row["OdusName"].ToString(), row["PictureName"].ToString());
                        }
                        else if (row.RowState == DataRowState.Modified)// 更新
                        {
                            isSuccess &= OdusImportParameterHelper.Updata(row);
                        }
                        else if (row.RowState == DataRowState.Deleted)// 删除
                        {
                            // A deleted row has no current values, so the ID has to come from the
                            // Original version.
                            isSuccess &= OdusImportParameterHelper.deleteByID(Utiltity.ConvertInt(row["ID", DataRowVersion.Original]));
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
                // Rows after the failing one are skipped, but rows already written stay in the
                // database.
                MessageBox.Show(Localization.GetShonMsg("1032"));//值填写不正确！
            }
            // Reloaded from the database, so the grid shows what was stored.
            BindData();
        }
    }
}
