/*
 * Shows a grid of the given indoor-unit models, with cooling and heating capacity and air volume
 * converted to the current output units. The chosen row's model is returned through SelectItem
 * together with DialogResult.OK, and double-clicking a data row works like pressing OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using AlteVan;
using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 手动选型：其他室内机型号
    /// Lists the models FrmIDAC passes in; the chosen row is returned in SelectItem.
    /// </summary>
    public partial class FrmIDACExp : MyForm
    {
        private List<db5DataSet.idusRow> idusRows;

        public FrmIDACExp(List<db5DataSet.idusRow> rows)
        {
            InitializeComponent();
            idusRows = rows;

            // The unit symbol is appended to the designer's header text, so the headers always
            // match the units the values below are converted to.
            colCoolCap.HeaderText += "(" + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + ")";
            colHeatCap.HeaderText += "(" + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + ")";
            colWindVol.HeaderText += "(" + UnitConversion.GetUnitSymbol(UnitCode.WindVol) + ")";
            // One grid row per model, in list order, so the row index is the list index.
            foreach (db5DataSet.idusRow row in idusRows)
            {
                dgvIdus.Rows.Add(row.NameCustomer,
                    row.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2"),
                    row.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2"),
                    row.WindVol.ToOutputUnit(UnitCode.WindVol).ToString());
            }
        }

        /// <summary>
        /// 选中的室内机型号
        /// </summary>
        public db5DataSet.idusRow SelectItem { get; private set; }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // With no current row, for example when the list is empty, a prompt is shown and
            // DialogResult stays unset, so the dialog remains open.
            if (dgvIdus.CurrentRow == null)
            {
                MessageBox.Show("请选择室内机型号!", "提示");
                return;
            }
            SelectItem = idusRows[dgvIdus.CurrentRow.Index];
            // Setting DialogResult closes a modal dialog and hands control back to the caller.
            this.DialogResult = DialogResult.OK;
        }

        //双击选中
        private void dgvIdus_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives a RowIndex of -1, so only real rows select
            // a model.
            if (e.RowIndex >= 0)
            {
                kbOK_Click(sender, e);
            }
        }
    }
}
