/*
 * Shows the design conditions from DesignConditionHelper in an editable grid and writes the user's
 * edits back. On load the grid is bound to the helper's table, and the two combo columns get small
 * lookup tables that map stored integer codes to display text. OK walks only the changed rows of
 * the bound table and deletes, adds or updates each one through the helper. Delete removes the
 * selected IDs after the user confirms. Both paths finish with BindData, so the grid is reloaded
 * and any pending edits are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AlteVan;

namespace GarsaLin.Forms
{
    public partial class FrmDesignCondition : VALVAFEN.UIUtil.BaseForm
    {
        public FrmDesignCondition()
        {
            InitializeComponent();
            // Only the designer columns are shown, each filled by its DataPropertyName; any other
            // columns of the loaded table stay out of the grid.
            dgvDesignCon.AutoGenerateColumns = false;
            // The empty handler swallows the grid's data errors, such as a cell value that is not
            // in a combo column's list, so the default error dialog never appears.
            dgvDesignCon.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { };
        }

        #region [ 事件 ]

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDesignCondition_Load(object sender, EventArgs e)
        {
            BindData();
            BindCool();
            BindFuncTpye();
        }

        private void BindData()
        {
            DataTable dt= DesignConditionHelper.Get();
            // On a null result the grid keeps its previous DataSource, so a failed reload after a
            // save leaves the old rows on screen.
            if (dt!=null)
            {
                dgvDesignCon.DataSource = dt;
            }
        }

        /// <summary>
        /// 绑定是否制冷
        /// </summary>
        private void BindCool()
        {
            // The grid's IsCooling cells hold the ID values 0, 1 and 2. Each one is shown as the
            // HeatingCool text in the IsCool column, in the order Cool, Heating, CoolHeating.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID",typeof(int));
            dt.Columns.Add("IsCool");
            DataRow dr0 = dt.NewRow();
            dr0["ID"] = 0;
            dr0["IsCool"] = VALVAFEN.Common.HeatingCool.Cool;
            dt.Rows.Add(dr0);
            DataRow dr1 = dt.NewRow();
            dr1["ID"] = 1;
            dr1["IsCool"] = VALVAFEN.Common.HeatingCool.Heating;
            dt.Rows.Add(dr1);
            DataRow dr2 = dt.NewRow();
            dr2["ID"] = 2;
            dr2["IsCool"] = VALVAFEN.Common.HeatingCool.CoolHeating;
            dt.Rows.Add(dr2);
            IsCooling.DataSource = null;
            IsCooling.ValueMember = "ID";//(表内容)
            IsCooling.DisplayMember = "IsCool";//(表内容显示)
            
            IsCooling.DataSource = dt;//将表示绑给ComboBox
        }
        private void BindFuncTpye()
        {
            // Only the codes 1, 3 and 4 are offered. A row that holds any other code, such as 2,
            // has no matching item, and the cell error it raises is absorbed by the empty
            // DataError handler.
            DataTable dt = new DataTable();
            dt.Columns.Add("Type", typeof(int));
            dt.Columns.Add("Typevalue");
            DataRow dr0 = dt.NewRow();
            dr0["Type"] = 1;
            dr0["Typevalue"] = VALVAFEN.Common.FunType.HeatPump;
            dt.Rows.Add(dr0);
            DataRow dr1 = dt.NewRow();
            dr1["Type"] = 3;
            dr1["Typevalue"] = VALVAFEN.Common.FunType.HeatRecovery;
            dt.Rows.Add(dr1);
            DataRow dr2 = dt.NewRow();
            dr2["Type"] = 4;
            dr2["Typevalue"] =VALVAFEN.Common.FunType.VRFWaterHeater;
            dt.Rows.Add(dr2);
            FuncType.DataSource = null;
            FuncType.ValueMember = "Type";//(表内容)
            FuncType.DisplayMember = "Typevalue";//(表内容显示)

            FuncType.DataSource = dt;//将表示绑给ComboBox
        }

        /// <summary>
        /// 确认事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // GetChanges returns only added, modified and deleted rows, or null when nothing
                // changed; in that case no message is shown. A DataSource that is not a DataTable
                // leaves dt null, and the exception that follows ends in message 1032.
                DataTable dt = dgvDesignCon.DataSource as DataTable;
                DataTable dt1 = dt.GetChanges();
                if (dt1 != null)
                {
                    bool message = true;
                    foreach (DataRow dr in dt1.Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            // The current values of a deleted row can no longer be read, so its ID
                            // is taken from the Original version.
                            int id = int.Parse(dr["ID", DataRowVersion.Original].ToString());
                            message &= DesignConditionHelper.Delete(id);
                            continue;
                        }

                        // The success message is shown only when every changed row was saved.
                        int isCooling = VALVAFEN.Common.Utiltity.ConvertInt(dr["IsCooling"].ToString());
                        string outDbt = dr["OutDBT"].ToString();
                        string outWbt = dr["OutWBT"].ToString();
                        string Indbt = dr["InDBT"].ToString();
                        string InWbt = dr["InWBT"].ToString();
                        string InRelativeHumidity = dr["InRelativeHumidity"].ToString();
                        // The direct cast throws when the FuncType cell is DBNull. That jumps to
                        // the catch, and helper calls already made for earlier rows are not undone
                        // here.
                        int FunType = (int)dr["FuncType"];
                        string OutRelativeHumidity = dr["OutRelativeHumidity"].ToString();
                        // Add is given the individual field values, while Update is given the
                        // whole row.
                        if (dr.RowState == DataRowState.Added)
                        {
                            message &= DesignConditionHelper.Add(isCooling, outDbt, outWbt, Indbt, InWbt, InRelativeHumidity, FunType, OutRelativeHumidity);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            message &= DesignConditionHelper.Update(dr);
                        }
                    }
                    if (message)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                    }
                }               
            }
            catch(System.Exception)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
            }
            // The rebind runs even after an error. It replaces the table, so unsaved edits are
            // discarded and row states start clean.
            BindData();
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }



        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dResult =
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool tag = false;
            if (dResult == DialogResult.OK)
            {
                List<string> vales = dgvDesignCon.SelectedVales;
                // Each string in the selection is parsed as an ID. tag is overwritten for every
                // ID, so the final message reports only the last delete attempted. With nothing
                // selected, tag stays false and message 1031 is shown. A value that fails to parse
                // shows its exception text and leaves tag unchanged.
                foreach (string item in vales)
                {
                    try
                    {
                        int id = Convert.ToInt32(item);
                        if (DesignConditionHelper.Delete(id))
                        {
                            tag = true;
                        }
                        else
                        {
                            tag = false;
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.ToString());
                    }
                }
                if (tag)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                }
                // The reload happens only after the user confirms; on Cancel the grid is left as
                // it is.
                BindData();
            }
        }
        #endregion
    }
}
