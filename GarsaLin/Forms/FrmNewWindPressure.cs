/*
 * Edits per-area model rows (model, static pressure range, parameter string, hidden type,
 * recommend flag) held by NewWindPressureHelper. On load the grid is filled for area 1, the area
 * column gets its lookup list, and then the area combo is bound; selecting an area sets areaId and
 * refills the grid. Grid edits build up as row states in the bound DataTable until OK sends added,
 * modified and deleted rows to the helper. Delete instead removes the checked rows by ID at once.
 * Both paths reload the grid from the helper afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using AlteVan;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    public partial class FrmNewWindPressure : MyForm
    {
        /// <summary>
        /// Area whose rows BindData shows; starts at 1 and is replaced by the Area_ID of whatever
        /// the area combo selects.
        /// </summary>
        int areaId = 1;
        public FrmNewWindPressure()
        {
            InitializeComponent();
            // Turning off column generation keeps the grid to the designer columns, so hidden
            // fields such as ID and Type stay hidden.
            this.dgvNewWind.AutoGenerateColumns = false;
            // An empty handler absorbs grid data errors, for example an AreaId that is not in the
            // combo column's list, so no default error dialog appears.
            this.dgvNewWind.DataError += new DataGridViewDataErrorEventHandler((sender,e)=>{});
        }

        private void FrmNewWindPressure_Load(object sender, EventArgs e)
        {
            // BindData runs first with the default areaId; binding the combo last selects its
            // first area, and that selection event rebinds the grid for it.
            BindData();
            BindArea();
            BindcmbArea();
        }
        /// <summary>
        /// 绑定区域选择
        /// </summary>
        private void BindcmbArea()
        {
            // English names are used only for lang-en; every other language shows Chinese names.
            // DisplayMember and ValueMember are set before DataSource so the binding uses them.
            string displayName = LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            cmbArea.DisplayMember = displayName;
            cmbArea.ValueMember = "Area_ID";
            List<db5DataSet.areaRow> list = AreaHelper.GetAreaList();
            if (list != null)
            {
                this.cmbArea.DataSource = list;
            }
            this.cmbArea.SelectedIndex = 0;
        }
        private void BindData()
        {
            DataTable dtAll = NewWindPressureHelper.Get();
            // The clone has the same columns but no rows, so the grid's table holds only the
            // current area. Its row states are what kbOK_Click reads through GetChanges.
            DataTable dt = dtAll.Clone();
            if (dtAll != null)
            {
                // Filter example: with areaId 3 the expression is "AreaId=3", and each matching
                // row is copied into dt by ImportRow.
                DataRow[] rows = dtAll.Select(string.Format("AreaId={0}", areaId));
                foreach (DataRow row in rows)
                {
                    dt.ImportRow(row);
                }
                this.dgvNewWind.DataSource = dt;
            }
        }
        /// <summary>
        /// 区域列表显示中文或英文
        /// </summary>
        private void BindArea()
        {
            // The grid's area column shows names but stores Area_ID, which matches the integer
            // AreaId in each row.
            string displayName = LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            dccolAreaId.DisplayMember = displayName;
            dccolAreaId.ValueMember = "Area_ID";
            List<db5DataSet.areaRow> list = AreaHelper.GetAreaList();
            if (list != null && list.Count > 0)
            {
                dccolAreaId.DataSource = list;
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool isSuccess = false;

            if (dr == DialogResult.OK)
            {
                // Each value is taken as a row ID; a value that fails conversion, or a delete that
                // throws, is skipped silently.
                List<string> vals = this.dgvNewWind.SelectedVales;
                if (vals.Count > 0)
                {
                    foreach (string v in vals)
                    {
                        try
                        {
                            // v是个ID
                            int vid = Convert.ToInt32(v);
                            if (NewWindPressureHelper.Delete(vid))
                            {
                                // The flag is overwritten by each delete in turn, so the message
                                // follows the last ID handled.
                                isSuccess = true;
                            }
                            else
                            {
                                isSuccess = false;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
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
            // The grid is reloaded whether or not the user confirmed.
            BindData();
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            int count = 0;
            DataTable odt = this.dgvNewWind.DataSource as DataTable;
            // GetChanges gives null when nothing was edited; then no save, no message and no
            // reload happen.
            DataTable chanDT = odt.GetChanges();
            try
            {
                if (chanDT != null)
                {
                    bool isSuccess = true;
                    foreach (DataRow row in chanDT.Rows)
                    {
                        // A deleted row has no current values, so it is removed by its original ID
                        // before any field is read.
                        if (row.RowState == DataRowState.Deleted)// 删除
                        {
                            isSuccess &= NewWindPressureHelper.Delete(int.Parse(row["ID", DataRowVersion.Original].ToString()));
                            continue;
                        }
                        string model = row["Model"].ToString();
                        int area = Utiltity.ConvertInt(row["AreaId"].ToString());
                        string pressureOption = row["Pressure_Optional"].ToString();
                        string parameter = row["Parameter"].ToString();
                        int type = Utiltity.ConvertInt(row["Type"].ToString());
                        bool isRecommend = Utiltity.ConvertBool(row["IsRecommend"]);
                        // Added rows are inserted from their fields, and modified rows are passed
                        // whole to Update.
                        if (row.RowState == DataRowState.Added)// 插入
                        {
                            // The flags are combined with &=, so one failure makes the total
                            // false. Example: delete ok, add fails, update ok gives true & false &
                            // true = false and message 5004.
                            isSuccess &= NewWindPressureHelper.Add(model, area, pressureOption, parameter, type, isRecommend);
                        }
                        else if (row.RowState == DataRowState.Modified)// 更新
                        {
                            isSuccess &= NewWindPressureHelper.Update(row);
                        }
                    }
                    // The success message is shown only when every changed row was saved. The
                    // grid is rebound either way, so rows already saved are not added again.
                    count++;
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
                // Any exception in the loop, such as int.Parse failing on an ID, stops the save
                // here; count stays 0, so the grid is not reloaded and unsaved edits remain.
                MessageBox.Show(Localization.GetShonMsg("1032"));//值填写不正确！
            }
            if (count > 0)
            {
                BindData();
            }
        }
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends the form when it is shown with ShowDialog.
            DialogResult = DialogResult.Cancel;
        }

        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while nothing is selected, and that case leaves areaId and the
            // grid unchanged.
            if (this.cmbArea.SelectedIndex > -1)
            {
                // SelectedValue is the Area_ID, because ValueMember is set to it.
                areaId = Utiltity.ConvertInt(this.cmbArea.SelectedValue);
                BindData();
            }
        }
    }
}
