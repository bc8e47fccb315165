/*
 * Edits the breaker capacity rows of one area at a time through IdusCapacityHelper. Loading fills
 * the area combo, then the grid; each area change refilters a fresh GetAll copy into the grid.
 * Delete removes the checked rows at once, while OK walks the grid table's pending changes and
 * sends each added, modified or deleted row to the helper. Both actions end by rebinding the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using AlteVan;

namespace GarsaLin.Forms
{
    public partial class FrmBreaker : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// Area filter for the grid; starts at 1 until the combo reports a valid selection.
        /// </summary>
        private int areaId = 1;

        public FrmBreaker()
        {
            InitializeComponent();
            // Only the designer columns are shown, bound through their DataPropertyName values.
            dgvBreaker.AutoGenerateColumns = false;
        }

        private void FrmBreaker_Load(object sender, EventArgs e)
        {
            BindArea();
            BindBreaker();
        }

        /// <summary>
        /// 绑定区域
        /// </summary>
        private void BindArea()
        {
            // The display column follows the UI language: Area_English for "lang-en", Area_Chinese
            // for anything else; the value is always Area_ID.
            string AreaName = LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            cmbArea.DisplayMember = AreaName;
            cmbArea.ValueMember = "Area_ID";
            List<db5DataSet.areaRow> data = AreaHelper.GetAreaList();
            if (data != null)
            {
                cmbArea.DataSource = data;
            }
            cmbArea.SelectedIndex = 0;
        }

        /// <summary>
        /// 绑定断路器
        /// </summary>
        private void BindBreaker()
        {
            DataTable data = IdusCapacityHelper.GetAll();
            // Clone copies only the schema, so the grid gets its own table holding just this
            // area's rows.
            DataTable result = data.Clone();
            if (data != null)
            {
                // With areaId 2 the filter is "Area_ID=2". ImportRow keeps each row's state, so
                // GetChanges in kbOK_Click later sees only the user's edits.
                DataRow[] rows = data.Select(string.Format("Area_ID={0}", areaId));
                foreach (DataRow row in rows)
                {
                    result.ImportRow(row);
                }

                dgvBreaker.DataSource = result;
            }
        }
        /// <summary>
        /// 区域onchange事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, and then the current filter is left as is.
            if (cmbArea.SelectedIndex > -1)
            {
                areaId = Utiltity.ConvertInt(cmbArea.SelectedValue);
                BindBreaker();
            }
        }

        //删除数据
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool b = false;
            if (result == DialogResult.OK)
            {
                // A value that fails to parse, or a helper call that throws, shows the exception
                // text and the loop goes on to the next value.
                List<string> list = dgvBreaker.SelectedVales;
                foreach (String value in list)
                {
                    try
                    {
                        int id = Convert.ToInt32(value);
                        if (IdusCapacityHelper.Delete(id))
                        {
                            b = true;
                        }
                        else
                        {
                            // b ends up holding the outcome of the last delete that completed
                            // without an exception, and that alone picks the message below.
                            b = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }

                if (b)
                {
                    MessageBox.Show(Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("1031"));
                }

                BindBreaker();
            }
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = dgvBreaker.DataSource as DataTable;
                // GetChanges returns null when nothing was added, edited or deleted, and then no
                // message is shown; any exception in this block, a null grid table included, lands
                // in the catch.
                DataTable dt = table.GetChanges();
                if (dt != null)
                {
                    bool flag = true;
                    foreach (DataRow row in dt.Rows)
                    {
                        // 添加 修改 删除 
                        int Area_ID = Utiltity.ConvertInt(areaId);//区域
                        DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                        double MaxCapacity = Utiltity.ConvertDouble(row["MaxCapacity", version].ToString());//最大电流
                        double IdusCapacity = Utiltity.ConvertDouble(row["IdusCapacity", version].ToString());//额定容量
                        double MinCapacity = Utiltity.ConvertDouble(row["MinCapacity", version].ToString());//最小电流
                        double ConductingSectional = Utiltity.ConvertDouble(row["ConductingSectional", version].ToString());
                        double GroundSectional = Utiltity.ConvertDouble(row["GroundSectional", version].ToString());
                        double Type = 1;//类型
                        if (row.RowState == DataRowState.Added)
                        {

                            // flag &= still calls the helper for every row after a failure, so one
                            // false result makes the whole save report failure while the remaining
                            // rows are still attempted.
                            flag &= IdusCapacityHelper.Add(Area_ID, MaxCapacity, IdusCapacity, MinCapacity, ConductingSectional, GroundSectional, Type);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            flag &= IdusCapacityHelper.Update(row);
                        }
                        else if (row.RowState == DataRowState.Deleted)
                        {
                            // A Deleted row has no current version, so its original values are read.
                            int id = int.Parse(row["ID", DataRowVersion.Original].ToString());
                            flag &= IdusCapacityHelper.Delete(id);
                        }
                    }

                    // The success message is shown only when every changed row was saved.
                    if (flag)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003"));//保存成功！
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));//保存失败！
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));//没有修改任何内容！
            }
            // Rebinding reloads from GetAll and replaces the grid's table, dropping any edits that
            // were not saved.
            BindBreaker();
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
