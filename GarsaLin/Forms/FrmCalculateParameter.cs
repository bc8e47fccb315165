/*
 * Edits the calculate-parameter rows for one parameter type at a time. The Type field holds the
 * type currently shown: BindCalculateParameter filters the full table by it, and choosing a
 * calculation method in cmbCac replaces it and rebinds the grid. Both the grid's ParaType combo
 * column and cmbCac list the CalculateParameter enum, built by GetStatus. OK pushes the grid
 * table's pending changes through CalculateParameterHelper, and the delete button removes the
 * checked rows by ID. Both then rebind from the helper.
 */
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 计算参数
    /// </summary>
    public partial class FrmCalculateParameter : MyForm
    {
        /// <summary>
        /// The filter value is inserted unquoted into a DataTable.Select expression. It stays "1"
        /// until cmbCac supplies a Key.
        /// </summary>
        private string Type = "1";

        public FrmCalculateParameter()
        {
            InitializeComponent();
            this.dgvCalculateParameter.AutoGenerateColumns = false;
            // The empty handler stops the grid from showing its default error dialog when a cell
            // value cannot be shown, such as a ParaType missing from the combo list.
            dgvCalculateParameter.DataError += new DataGridViewDataErrorEventHandler((sender, e) => { });
        }

        private void FrmCalculateParameter_Load(object sender, EventArgs e)
        {
            // The grid is bound before the combo column gets its list. BindCac then selects the
            // first method, which fires cmbCac_SelectedIndexChanged and rebinds the grid with that
            // method's key.
            BindCalculateParameter();
            BindType();
            BindCac();
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindCalculateParameter()
        {

            DataTable dt = CalculateParameterHelper.GetAll();
            // Clone copies only the schema. ImportRow keeps each row's state, so GetChanges in
            // kbOK_Click sees only the edits made in the grid.
            DataTable sourveDt = dt.Clone();
            if (dt != null)
            {
                // With Type "2", the filter is "ParaType=2".
                DataRow[] dataRows = dt.Select(string.Format("ParaType={0}",Type));
                foreach (var dataRow in dataRows)
                {
                    sourveDt.ImportRow(dataRow);
                }
                dgvCalculateParameter.DataSource = sourveDt;
            }
        }
        /// <summary>
        /// 类型绑定
        /// </summary>
        private void BindType()
        {
            // The source is cleared before DisplayMember and ValueMember are set, then replaced
            // with the enum table.
            ParaType.DataSource = null;
            ParaType.DisplayMember = "Value";
            ParaType.ValueMember = "Key";
            DataTable dt = GetStatus(typeof(CalculateParameter));
            if (dt != null)
            {
                ParaType.DataSource = dt;
            }
        }
        /// <summary>
        /// 计算方法绑定
        /// </summary>
        private void BindCac()
        {
            cmbCac.DisplayMember = "Value";
            cmbCac.ValueMember = "Key";
            DataTable dt = GetStatus(typeof(CalculateParameter));
            if (dt != null)
            {
                cmbCac.DataSource = dt;
                // Selecting index 0 fires the selection handler, which sets Type.
                cmbCac.SelectedIndex = 0;
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable a = dgvCalculateParameter.DataSource as DataTable;
                // GetChanges returns null when nothing was edited, so no message is shown.
                DataTable changes = a.GetChanges();

                if (changes != null)
                {
                    // The flag is combined with &=, so a single failed row makes the overall
                    // result a failure. The remaining rows are still sent.
                    bool isSave = true;
                    foreach (DataRow dr in changes.Rows)
                    {
                        // Deleted rows have no current version, so their values must be read from
                        // the Original version.
                        DataRowVersion ver = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                        string ParaValue = dr["ParaValue", ver].ToString();
                        // Added rows always get "-" here. Modified rows are passed whole to
                        // Update.
                        string OtherParaValue = "-";
                        string Min = dr["ParaRangeMin", ver].ToString();
                        string Max = dr["ParaRangeMax", ver].ToString();
                        string OMin = dr["OtherMin", ver].ToString();
                        string OMax = dr["OtherMax", ver].ToString();
                        string CalculateValue = dr["CalculateValue", ver].ToString();
                        string ParaType = dr["ParaType", ver].ToString();
                        if (dr.RowState == DataRowState.Added)
                        {
                            isSave &= CalculateParameterHelper.Add(ParaValue, OtherParaValue, Min, Max, OMin, OMax, ParaType, CalculateValue);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            isSave &= CalculateParameterHelper.Update(dr);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            int id = int.Parse(dr["ID", ver].ToString());
                            isSave &= CalculateParameterHelper.Delete(id);
                        }
                    }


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
                MessageBox.Show(Localization.GetShonMsg("1032"));
            }
            // The grid is rebound whether or not the save succeeded, which discards any unsaved
            // edits.
            BindCalculateParameter();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // After the loop, isD holds only the result of the last delete attempt. For example,
            // if ID 3 succeeds and ID 7 fails, message 1031 is shown. An ID whose conversion
            // throws leaves the flag as it was.
            bool isD = false;
            if (result == DialogResult.OK)
            {
                List<string> vales = dgvCalculateParameter.SelectedVales;
                foreach (string str in vales)
                {
                    try
                    {
                        Int32 delID = Convert.ToInt32(str);
                        if (CalculateParameterHelper.Delete(delID))
                        {
                            isD = true;
                        }
                        else
                        {
                            isD = false;
                        }
                    }
                    catch (Exception s)
                    {
                        MessageBox.Show(s.ToString());
                    }
                }

                if (isD)
                {
                    MessageBox.Show(Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("1031"));
                }
                
                BindCalculateParameter();
            }
        }

        /// <summary>
        /// 转化成枚举类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataTable GetStatus(Type type)
        {

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Value");
            dataTable.Columns.Add("Key", typeof(string));
            List<string[]> vlaues = new List<string[]>();
            FieldInfo[] fis = type.GetFields();

            // The loop starts at 1 to skip index 0, which for an enum type is the instance field
            // value__ rather than a member.
            for (int i = 1; i < fis.Length; i++)
            {
                string[] val = new string[3];
                FieldInfo fi = fis[i];
                // Each member's numeric value becomes the key, and its DescriptionAttribute text,
                // or its name if it has none, becomes the display value.
                val[1] = ((int)System.Enum.Parse(type, fi.Name)).ToString();
                val[2] = fi.Name;

                object[] attrs = fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if (attrs == null || attrs.Length == 0)
                {
                    val[0] = fi.Name;
                }
                else
                {
                    System.ComponentModel.DescriptionAttribute desc =
                        (System.ComponentModel.DescriptionAttribute)attrs[0];
                    val[0] = desc.Description;
                }
                DataRow dr = dataTable.NewRow();
                // The Key column is typed as string, so a member with value 2 is stored as "2".
                // This matches what cmbCac_SelectedIndexChanged copies into Type.
                dr["Key"] = Utiltity.ConvertInt(val[1]);
                dr["Value"] = val[0];
                dataTable.Rows.Add(dr);
            }
            return dataTable;
        }

        private void cmbCac_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and in that case SelectedValue is not
            // read.
            if (cmbCac.SelectedIndex>-1)
            {
                this.Type = cmbCac.SelectedValue.ToString();
                this.BindCalculateParameter();
            }
        }
    }
}
