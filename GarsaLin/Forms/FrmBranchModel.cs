/*
 * Shows the refrigerant branch models of one area in an editable grid and writes the edits back
 * through BranchModelHelper. On load the grid, the branch-type column choices and the area list
 * are bound, and selecting an area sets Area_Id and reloads the grid with only that area's rows.
 * OK walks the table's pending changes and adds, updates or deletes each row. Delete removes the
 * checked rows at once. Both buttons then reload the grid from BranchModelHelper, so any unsaved
 * edits are dropped.
 */
using VALVAFEN.Comm;
using VALVAFEN.Common;
using AlteVan;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
namespace GarsaLin.Forms
{
    /// <summary>
    /// 冷媒分歧管配置
    /// </summary>
    public partial class FrmBranchModel : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// Area whose rows the grid shows and that new rows are saved under;
        /// cmbArea_SelectedIndexChanged replaces it with the selected area's ID.
        /// </summary>
        private int Area_Id = 1;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBranchModel()
        {
            InitializeComponent();

            // Only the designer-defined columns are shown, matched to the table by
            // DataPropertyName.
            this.dgvBranchModel.AutoGenerateColumns = false;
            // The empty handler stops the grid from raising its default error dialog, for example
            // when a Type value has no match in the combo column's list.
            this.dgvBranchModel.DataError += new DataGridViewDataErrorEventHandler(delegate
            {
            });
        }

        private void FrmBranchModel_Load(object sender, EventArgs e)
        {
            // The grid is first filled for the default Area_Id of 1; BindcmbArea then selects the
            // first area, which raises cmbArea_SelectedIndexChanged and reloads the grid for that
            // area's ID.
            BindBranchModel();
            BindListArea();
            BindFuncTpye();
            BindcmbArea();
        }
        private void BindcmbArea()
        {
            // "lang-en" shows the English area name; any other language setting shows the Chinese
            // one.
            string area_type = LocalSetting.SettingPar.Language == "lang-en" ? "Area_English" : "Area_Chinese";
            this.cmbArea.DisplayMember = area_type;
            this.cmbArea.ValueMember = "Area_ID";
            List<db5DataSet.areaRow> tmplist = AreaHelper.GetAreaList();
            if (tmplist != null)
            {
                this.cmbArea.DataSource = tmplist;
            }
            this.cmbArea.SelectedIndex = 0;
        }
        /// <summary>
        /// 绑定压缩机信息
        /// </summary>
        private void BindBranchModel()
        {
            DataTable dt = BranchModelHelper.GetBranchModel();
            // The clone has the same columns but no rows, so only the filtered rows go into the
            // bound table.
            DataTable tmpdt = dt.Clone();
            if (dt != null)
            {
                // Example: with Area_Id 3 the filter is "AreaId=3".
                DataRow[] rows = dt.Select(string.Format("AreaId={0}", Area_Id));
                foreach (DataRow dr in rows)
                {
                    tmpdt.ImportRow(dr);
                }
                // A new table is bound on each call, so GetChanges in kbOK sees only the edits
                // made since this reload.
                this.dgvBranchModel.DataSource = tmpdt;
            }
        }
        private void BindListArea()
        {
            string area_type = LocalSetting.SettingPar.Language == "lang-en" ? "Area_English" : "Area_Chinese";
        }
        /// <summary>
        /// 获取运行方式列表
        /// </summary>
        private void BindFuncTpye()
        {
            this.Type.DataSource = null;
            this.Type.DisplayMember = "Value";
            this.Type.ValueMember = "Key";
            DataTable dtCompMode = GetStatus(typeof(BranchType));
            if (dtCompMode != null)
                this.Type.DataSource = dtCompMode;
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool isOk = false;
            if (dr == DialogResult.OK)
            {
                // SelectedVales holds the key values of the checked rows; each one is parsed as an
                // int ID.
                List<string> vales = dgvBranchModel.SelectedVales;
                foreach (var item in vales)
                {
                    try
                    {
                        int id = Convert.ToInt32(item);
                        if (BranchModelHelper.Delete(id))
                        {
                            isOk = true;
                        }
                        else
                        {
                            isOk = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                // isOk holds the result of the last Delete call; an ID that throws shows the
                // exception and leaves isOk as it was.
                if (isOk)
                {
                    MessageBox.Show(Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("1031"));
                }
                this.BindBranchModel();
            }
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable tbl = dgvBranchModel.DataSource as DataTable;
                DataTable changes = tbl.GetChanges();
                if (changes != null)
                {
                    bool isSave = true;
                    foreach (DataRow dr in changes.Rows)
                    {
                        // A deleted row's current values cannot be read, so its fields come from
                        // the Original version.
                        DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                        int Area_ID = Area_Id;
                        string Branch_Model = dr["BranchModel", version].ToString();
                        string LoadMin = dr["LoadMin", version].ToString();
                        string LoadMax = dr["LoadMax", version].ToString();
                        string Type = dr["Type", version].ToString();
                        if (dr.RowState == DataRowState.Added)
                        {
                            // New rows are saved under the currently selected area, not under an
                            // area read from the row.
                            isSave &= BranchModelHelper.Add(Area_ID, Branch_Model, LoadMin, LoadMax, Type);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            // Update receives the whole row, so the table's AreaId and ID columns
                            // travel with it.
                            isSave &= BranchModelHelper.Update(dr);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            int id = int.Parse(dr["ID", version].ToString());

                            isSave &= BranchModelHelper.Delete(id);
                        }
                    }
                    // The success message is shown only when every changed row was saved.
                    if (isSave)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003"));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the loop stops it, so rows after the failing one are not saved.
                MessageBox.Show(Localization.GetShonMsg("1032"));
            }

            // The reload runs even after a failure, which discards all unsaved edits.
            this.BindBranchModel();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 枚举转换
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataTable GetStatus(Type type)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Value");
            dt.Columns.Add("Key", typeof(string));
            List<string[]> lst = new List<string[]>();
            FieldInfo[] field = type.GetFields();
            // Starts at 1 to skip the enum's instance value__ field, which GetFields returns
            // first; the fields after it are the named constants.
            for (int i = 1; i < field.Length; i++)
            {
                string[] item = new string[3];
                FieldInfo fd = field[i];
                //值
                item[1] = ((int)Enum.Parse(type, fd.Name)).ToString();
                //枚举字段
                item[2] = fd.Name;
                //显示Description
                object[] att = fd.GetCustomAttributes(typeof(DescriptionAttribute), false);
                // A constant without a DescriptionAttribute is shown under its own name.
                if (att == null || att.Length == 0)
                {
                    item[0] = fd.Name;
                }
                else
                {
                    Attribute a = (Attribute)att[0];
                    item[0] = ((DescriptionAttribute)a).Description;
                }
                DataRow row = dt.NewRow();
                // Example: a constant with value 2 and Description "X" becomes a row with Key "2"
                // and Value "X"; the Type combo column shows Value and stores Key.
                row["Key"] = Utiltity.ConvertInt(item[1]);
                row["Value"] = item[0];
                dt.Rows.Add(row);
            }
            return dt;
        }

        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means no area is selected, and in that case Area_Id and the grid are
            // left unchanged.
            if (cmbArea.SelectedIndex > -1)
            {
                Area_Id = Utiltity.ConvertInt(cmbArea.SelectedValue);
                this.BindBranchModel();
            }
        }
    }
}
