/*
 * Edits the attribute-setting rows for one unit type (0 = IDU, 1 = ODU) and one unit system
 * (metric or imperial). The constructor reads the first IDU and ODU rows, whose table columns
 * become the choices in the parameter-name combo column. BindList filters
 * AttibuteSetingHelper.GetData by _iType and the metric radio button into an empty copy of the
 * table and binds that copy to the grid. OK sends the grid's added, modified and deleted rows to
 * AttibuteSetingHelper. Delete removes the checked IDs directly; both then rebind. Changing the
 * type combo or the radio button also rebinds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;
using AlteVan;
using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmODACEdit : MyForm
    {
        #region 菱变量
        /// <summary>
        /// Current unit type, 0 for IDU and 1 for ODU; it is the Type filter in BindList and the
        /// type stored on inserted rows.
        /// </summary>
        int _iType = 0;

        /// <summary>
        /// Only the Table.Columns of these rows are used, to list the selectable parameter names.
        /// </summary>
        DataRow _rowodusAttribute = null;
        DataRow _rowidusAttribute = null;

        //表前是否加载标记
        Boolean tfLoad = false;

        #endregion

        #region 构造函数
        public FrmODACEdit()
        {
            // Must run first, because every bind call below sets data sources on columns and
            // combos created here.
            InitializeComponent();
            if (_rowodusAttribute == null)
            {
                _rowodusAttribute = ODUSHelper.GetFirstRow();
            }
            if (_rowidusAttribute == null)
            {
                _rowidusAttribute = IDUSHelper.GetFirstRow();
            }
            bindTypeComBox();
            // After binding, the combo selects its first row (ID 0), so type is normally 0 here;
            // _iType is also still 0.
            int type = VALVAFEN.Common.Utiltity.ConvertInt(cmb_Type.SelectedValue);
            BindTransCmb();
            bindComBox(type);
            BindList();
        }
        #endregion
        #region 方法
        //绑定内容
        private void BindList()
        {
            var dtSrc = AttibuteSetingHelper.GetData();
            // Clone copies the schema without rows; ImportRow keeps rows Unchanged, so GetChanges
            // in kbOK_Click sees only grid edits.
            var dtNew = dtSrc.Clone();
            if (rbtMetric.Checked)   //公制
            {
                try
                {
                    if (dtSrc != null)
                    {
                        // With _iType 1 this gives "Type = 1 AND IsMetric = 'True'", sorted by
                        // SortNumber.
                        DataRow[] drs = dtSrc.Select(string.Format("Type = {0} AND IsMetric = '{1}'", _iType, true),"SortNumber");
                        foreach (var dr in drs)
                        {
                            dtNew.ImportRow(dr);
                        }
                    }
                    dgvParams.DataSource = dtNew;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                try
                {
                    if (dtSrc != null)
                    {
                        // Same filter as the metric branch, but with IsMetric = 'False'.
                        DataRow[] drs = dtSrc.Select(string.Format("Type = {0} AND IsMetric = '{1}'", _iType, false), "SortNumber");
                        foreach (var dr in drs)
                        {
                            dtNew.ImportRow(dr);
                        }
                    }
                    dgvParams.DataSource = dtNew;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// 绑定列名
        /// </summary>
        private void bindComBox(int type)
        {
            try
            {
                // Type 0 lists the IDU row's columns, any other value the ODU row's; a null row
                // throws inside the try and the empty catch leaves the combo unchanged.
                if (type == 0)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add(new DataColumn("colName"));
                    foreach (DataColumn item in _rowidusAttribute.Table.Columns)
                    {
                        DataRow dr = dt.NewRow();
                        dr["colName"] = item.ColumnName;
                        dt.Rows.Add(dr);
                    }
                    //控制参数名列只是下拉按钮样式
                    cmbColName.DataSource = null;
                    // The data source is cleared before the members are set, so the new table
                    // binds with the new members.
                    cmbColName.ValueMember = "colName";
                    cmbColName.DisplayMember = "colName";
                    cmbColName.DataSource = dt;
                }
                else
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add(new DataColumn("colName"));
                    foreach (DataColumn item in _rowodusAttribute.Table.Columns)
                    {
                        DataRow dr = dt.NewRow();
                        dr["colName"] = item.ColumnName;
                        dt.Rows.Add(dr);
                    }
                    //控制参数名列只是下拉按钮样式
                    cmbColName.DataSource = null;
                    cmbColName.ValueMember = "colName";
                    cmbColName.DisplayMember = "colName";
                    cmbColName.DataSource = dt;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 绑定单位类型控件
        /// </summary>
        private void BindTransCmb()
        {
            // The row inserted at position 0 has Val 0 and a blank Description, so rows whose
            // TransType is 0 show an empty choice instead of a missing value.
            DataTable dt = Utiltity.EnumToDataTable(typeof(UnitCode), "Key", "Val");
            DataRow dr = dt.NewRow();
            dr["Description"] = " ";
            dr["Val"] = 0;
            dt.Rows.InsertAt(dr, 0);
            cmbColTrans.DataSource = dt;
            cmbColTrans.ValueMember = "Val";
            cmbColTrans.DisplayMember = "Description";
        }

        /// <summary>
        /// 绑定类型下拉框
        /// </summary>
        private void bindTypeComBox()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("NAME");
            DataRow dr = dt.NewRow();
            dr["ID"] = 0;
            dr["NAME"] = "IDU";
            dt.Rows.Add(dr);

            DataRow dr1 = dt.NewRow();
            dr1["ID"] = 1;
            dr1["NAME"] = "ODU";
            dt.Rows.Add(dr1);
            cmb_Type.DataSource = null;
            cmb_Type.ValueMember = "ID";
            cmb_Type.DisplayMember = "NAME";

            // The flag is set while DataSource is assigned, so the SelectedIndexChanged raised by
            // binding returns early and does not rebind before the other combos are ready.
            tfLoad = true;
            cmb_Type.DataSource = dt;
            tfLoad = false;

        }
        #endregion

        #region 事件

        //加载
        private void FrmODACEdit_Load(object sender, EventArgs e)
        {
        }

        //关闭
        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //确认
        private void kbOK_Click(object sender, EventArgs e)
        {
            // GetChanges returns only added, modified and deleted rows, or null when nothing
            // changed; null takes the else branch and nothing is saved.
            DataTable dt = dgvParams.DataSource as DataTable;
            DataTable dt_change = dt.GetChanges();
            int colNum = 0;
            try
            {
                if (dt_change != null)
                {
                    foreach (DataRow dr in dt_change.Rows)
                    {
                        // A deleted row's Current version cannot be read, so its Original values
                        // are used.
                        DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        string attributeName = dr["AttributeName", version].ToString();
                        string attributeZH = dr["AttributeZH", version].ToString();
                        string attributeEN = dr["AttributeEN", version].ToString();
                        double type = _iType;
                        // An empty or non-numeric SortNumber throws here and jumps to the catch,
                        // which shows message 1032; rows handled before it stay saved.
                        int strIndex = int.Parse(dr["SortNumber", version].ToString());
                        int transType = Common.Utiltity.ConvertInt(dr["TransType", version].ToString());
                        string splitString = dr["SplitString", version].ToString();
                        bool result = false;
                        if (dr.RowState == DataRowState.Added)
                        {
                            // IsMetric comes from the radio button, which matches the filter that
                            // loaded the grid.
                            result = AttibuteSetingHelper.InsertName(attributeName, attributeZH, attributeEN, type, rbtMetric.Checked, strIndex, transType, splitString);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            result = AttibuteSetingHelper.updateName(dr);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            int id = int.Parse(dr["ID", version].ToString());
                            result= AttibuteSetingHelper.deleteName(id);
                        }
                        // Counts successful operations; the success message and reload below
                        // happen only when at least one row was saved.
                        if (result) colNum++;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("保存成功！");
                }
            }
            catch
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));
            }
            if (colNum > 0)
            {
                MessageBox.Show("保存成功！");
                // Rebinding replaces the grid table, so the saved changes are no longer pending.
                BindList();
            }
        }

        //取消
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //删除
        private void krybntDelete_Click(object sender, EventArgs e)
        {
            // Each entry is later passed to Convert.ToInt32, so it must be an integer string.
            if (dgvParams.SelectedVales.Count == 0)
            {
                MessageBox.Show(Localization.GetShonMsg("1099"));
            }
            else
            {
                DialogResult aa = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (aa == DialogResult.OK)
                    try
                    {
                        List<string> selectId = dgvParams.SelectedVales;
                        bool result = false;
                        foreach (string id in selectId)
                        {
                            int lngId = Convert.ToInt32(id);
                            // result is overwritten on every pass, so the message reflects only
                            // the last ID. For example, with IDs 3 and 5, if 3 fails and 5
                            // succeeds, message 1030 is shown.
                            if (AlteVan.AttibuteSetingHelper.deleteName(lngId))
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        if (result)
                        {
                            MessageBox.Show(Localization.GetShonMsg("1030"));
                        }
                        else
                        {
                            MessageBox.Show(Localization.GetShonMsg("1031"));
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
            }
            // Runs even after Cancel or an empty selection, so unsaved grid edits are discarded.
            BindList();
        }

        //选中项改变
        private void cmb_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tfLoad)
            {
                return;
            }
            // SelectedValue is the ID column of the type table, 0 or 1.
            _iType = Convert.ToInt32(cmb_Type.SelectedValue.ToString());
            switch (_iType)
            {
                case 0:
                    _rowidusAttribute = IDUSHelper.GetFirstRow();
                    break;
                case 1:
                    _rowodusAttribute = ODUSHelper.GetFirstRow();
                    break;
            }
            bindComBox(_iType);
            BindTransCmb();
            BindList();
        }
        // 限制只能输入数字
        private void dgvParams_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Removing before adding keeps a reused editing control from getting the handler
            // twice.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);

        }
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ColumnIndex refers to the designer's column order, not the display order, so index 5
            // is Type; only there are keys limited to digits and backspace (char 8).
            if (dgvParams.CurrentCell.ColumnIndex == 5)
            {
                bool b = (e.KeyChar == (Char)8 || Char.IsDigit(e.KeyChar));
                if (!b)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Having any handler stops the grid's default error dialog, for example when a bound value
        /// is not in a combo column's list.
        /// </summary>
        private void dgvParams_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// CheckedChanged fires both when the metric button is checked and when it is unchecked, so
        /// choosing imperial also rebinds.
        /// </summary>
        private void rbtMetric_CheckedChanged(object sender, EventArgs e)
        {
            BindList();
        }

        #endregion
    }
}
