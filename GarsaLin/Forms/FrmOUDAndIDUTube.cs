/*
 * Keeps the tube-size tables for outdoor and indoor units in two grids, one per tab, each showing
 * only rows matching the Type and Areaid fields chosen in the two combo boxes. The Bind methods
 * read the full table from a helper, copy matching rows into a clone and bind that copy, so edits
 * stay in the copy until kbOK_Click replays its row changes through the helper's Add, Update and
 * Delete. Changes to the tab or either combo box rebind the visible grid and its combo columns.
 * Each handler checks the selected tab, so the buttons act on whichever grid is showing.
 */
using VALVAFEN.Common;
using AlteVan;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室内机、室外机 对应的连接管
    /// </summary>
    public partial class FrmOUDAndIDUTube : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// 当前语言
        /// </summary>
        string member = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en" ? "Area_English" : "Area_Chinese";


        #region 构造函数

        public FrmOUDAndIDUTube()
        {
            InitializeComponent();
          
            // With generation off, only the designer's columns appear, each filled through its
            // DataPropertyName from the bound table.
            dgvODU.AutoGenerateColumns = false;
            dgvIDU.AutoGenerateColumns = false;

            // The empty handlers swallow the grid's data errors, for example a combo cell whose
            // value is not in its column's list, so the default error dialog never appears.
            dgvODU.DataError += new DataGridViewDataErrorEventHandler(delegate(object sender, DataGridViewDataErrorEventArgs e) { });
            dgvIDU.DataError += new DataGridViewDataErrorEventHandler(delegate(object sender, DataGridViewDataErrorEventArgs e) { });

        }

        #endregion

        #region Load

        private void FrmOUDAndIDUTube_Load(object sender, EventArgs e)
        {
            // The grids are first filled with the field defaults (Type 1, Areaid 1). The combo
            // bindings below can change the selection, which runs the SelectedIndexChanged
            // handlers and rebinds with the chosen values.
            BindODUTube();
            BindIDUTube();
            BindcmbArea();
            BindTpyeCmb();
            // BindArea and BindTpye fill only the combo columns of the tab that is selected, which
            // is the outdoor tab at load; the indoor columns are filled when that tab is opened.
            BindArea();
            BindTpye();
         
        }
        #endregion

        #region 绑定

        /// <summary>
        /// 绑定ODUTube
        /// </summary>
        private void BindODUTube()
        {
            DataTable dt = OdusTubeTieHelper.GetOdusTubeTie();
            // The clone has the same columns but no rows, so the grid gets only the filtered rows
            // and a table of the same shape.
            DataTable newdt = dt.Clone();
            if (dt != null)
            {
               
                // With Type 2 and Areaid 3 the filter is "Type=2  and AreaId = 3". ImportRow
                // copies each match into newdt, so grid edits and their row states belong to newdt
                // and not to the helper's table.
                DataRow[] dts = dt.Select(string.Format("Type={0}  and AreaId = {1}",Type,Areaid));
                foreach(DataRow dr in dts)
                {
                    newdt.ImportRow(dr);
                }
                // Binding a new table drops any unsaved edits in the old one; the save and delete
                // handlers call this after finishing so the grid shows the stored data again.
                dgvODU.DataSource = newdt;
            }
             
        }
        /// <summary>
        /// 绑定IDUTube
        /// </summary>
        private void BindIDUTube()
        {
            DataTable dtIds = IdusBranchTubeTieHelper.GetIdusBranchTubeTie();
            DataTable newdt = dtIds.Clone();
            if (dtIds != null)
            {
                // Same filter-and-copy steps as BindODUTube, applied to the indoor table and grid.
                DataRow[] dts = dtIds.Select(string.Format("Type={0} and AreaId = {1}", Type, Areaid));
                foreach (DataRow dr in dts)
                {
                    newdt.ImportRow(dr);
                }
                dgvIDU.DataSource = newdt;
            }
        }

         /// <summary>
        /// 绑定区域
        /// </summary>
        private void BindcmbArea()
        {
            try
            {
                // Clearing the source before setting the members lets the new DisplayMember and
                // ValueMember apply when the list is bound again.
                cmbAreaid.DataSource = null;
                cmbAreaid.DisplayMember = member;
                cmbAreaid.ValueMember = "Area_ID";
                List<AlteVan.db5DataSet.areaRow> list = AreaHelper.GetAreaList();
                if (list != null && list.Count > 0)
                {
                    cmbAreaid.DataSource = list;
                }
                // With an empty or null list nothing is bound, so selecting index 0 throws; the
                // catch below shows that message. With items, the change runs
                // cmbAreaid_SelectedIndexChanged, which stores the first area's ID in Areaid and
                // rebinds.
                cmbAreaid.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
          
        }

        /// <summary>
        /// 绑定区域
        /// </summary>
        private void BindArea()
        {
            // Each call reads the area list from the helper again and binds it to the combo column
            // of the visible grid only, so AreaId cells show area names for stored IDs.
            if (tabControl1.SelectedTab.Equals(PageODU))
            {
                AreaId_ODU.DisplayMember = member;
                AreaId_ODU.ValueMember = "Area_ID";
                List<AlteVan.db5DataSet.areaRow> listODU = AreaHelper.GetAreaList();
                if (listODU != null && listODU.Count > 0)
                {
                    AreaId_ODU.DataSource = listODU;
                }
            }
            else
            {
                AreaId_IDU.DisplayMember = member;
                AreaId_IDU.ValueMember = "Area_ID";
                List<AlteVan.db5DataSet.areaRow> listIDU = AreaHelper.GetAreaList();
                if (listIDU != null && listIDU.Count > 0)
                {
                    AreaId_IDU.DataSource = listIDU;
                }
            }
           
        }
        /// <summary>
        /// 绑定DataGridView中的类型
        /// </summary>
        private void BindTpye()
        {

            // Type cells are stored as ints; this column shows them as enum descriptions through a
            // Key/Value table from GetStatus, using ODUTube for the outdoor grid and IDUTBanchTube
            // for the indoor one.
            if (tabControl1.SelectedTab.Equals(PageODU))
            {
                Type_ODU.DataSource = null;
                Type_ODU.DisplayMember = "Value";
                Type_ODU.ValueMember = "Key";
                DataTable dt = GetStatus(typeof(ODUTube));
                if (dt != null)
                {
                    Type_ODU.DataSource = dt;
                }
            }
            else
            {
                Type_IDU.DataSource = null;
                Type_IDU.DisplayMember = "Value";
                Type_IDU.ValueMember = "Key";
                DataTable dt1 = GetStatus(typeof(IDUTBanchTube));
                if (dt1 != null)
                {
                    Type_IDU.DataSource = dt1;
                }
                
            }
        }
        /// <summary>
        /// 绑定类型
        /// </summary>
        private void BindTpyeCmb()
        {
            cmbType.DisplayMember = "Value";
            cmbType.ValueMember = "Key";
            // The filter list follows the visible tab. Selecting index 0 can raise
            // cmbType_SelectedIndexChanged, which stores the first key in Type, so switching tabs
            // resets the type filter to the first enum member.
            if (tabControl1.SelectedTab.Equals(PageODU))
            {
                DataTable dt = GetStatus(typeof(ODUTube));
                if (dt != null)
                {
                    cmbType.DataSource = dt;
                    cmbType.SelectedIndex = 0;
                }

            }
            else
            {
                DataTable dt1 = GetStatus(typeof(IDUTBanchTube));
                if (dt1 != null)
                {
                    cmbType.DataSource = dt1;
                    cmbType.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// 获取枚举数据
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataTable GetStatus(Type type)
        {
            // Builds one row per enum member: Key holds its int value, Value holds its Description
            // attribute text or, when the attribute is absent, the member name. A member Large = 2
            // with Description "L" gives Key 2, Value "L".
            DataTable dt = new DataTable();
            dt.Columns.Add("Value");
            dt.Columns.Add("Key", typeof(int));
            List<string[]> stringList = new List<string[]>();
            System.Reflection.FieldInfo[] fields = type.GetFields();

            // Starts at 1, skipping the first field returned; for an enum GetFields also returns
            // the instance field value__, which is not a member and cannot be parsed by
            // Enum.Parse.
            for (int i = 1; i < fields.Length; i++)
            {
                string[] strings = new string[3];
                System.Reflection.FieldInfo field = fields[i];

                strings[1] = ((int)Enum.Parse(type, field.Name)).ToString();//获取表中对应的数值
                strings[2] = field.Name;//获取字段名
                object[] objs = field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if (objs == null || objs.Length == 0)
                {
                    strings[0] = field.Name;
                }
                else
                {
                    DescriptionAttribute da = (DescriptionAttribute)objs[0];
                    strings[0] = da.Description;//获得描述
                }

                DataRow drOne = dt.NewRow();
                drOne["Key"] = Utiltity.ConvertInt(strings[1]);
                drOne["Value"] = strings[0];
                dt.Rows.Add(drOne);

            }
            return dt;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers OK in the confirmation box.
            DialogResult result = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool ret = false;
            if (result == DialogResult.OK)
            {
                if (tabControl1.SelectedTab.Equals(PageODU))
                {
                    // Each selected value is parsed as an ID and deleted at once through the
                    // helper, not through the grid's table.
                    List<string> vales = dgvODU.SelectedVales;
                    foreach (string val in vales)
                    {
                        string _id = val;
                        try
                        {
                            // A value that is not a number throws here; the catch shows the error
                            // and the loop moves on to the next value.
                            int id = Convert.ToInt32(_id);
                            if (OdusTubeTieHelper.Delete(id))
                            {
                                ret = true;
                            }
                            else 
                            {
                                ret = false;
                            }
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.ToString());
                        }
                    }

                    // ret holds the result of the last Delete that returned, so the message
                    // reflects only that ID; with nothing selected ret stays false and the failure
                    // text is shown.
                    if (ret)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    }
                    BindODUTube();
                }
                else
                {
                    List<string> vales = dgvIDU.SelectedVales;
                    foreach (string val in vales)
                    {
                        string _id = val;
                        try
                        {
                            int id = Convert.ToInt32(_id);
                            if (IdusBranchTubeTieHelper.Delete(id))
                            {
                                ret = true;
                            }
                            else
                            {
                                ret = false;
                            }
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.ToString());
                        }
                    }

                    if (ret)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    }
                    BindIDUTube();
                }
                
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Equals(PageODU))
            {
                try
                {
                    DataTable dt = dgvODU.DataSource as DataTable;
                    // GetChanges returns only Added, Modified and Deleted rows, or null when there
                    // are none, in which case no message is shown and the grid is just reloaded.
                    DataTable delta = dt.GetChanges();

                    if (delta != null)
                    {
                        // The success message is shown only when every changed row was saved.
                        bool boo = true;
                        foreach (DataRow dr in delta.Rows)
                        {
                            // Deleted rows are read through their Original version; every other
                            // row is read through its Current values.
                            DataRowVersion ver = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                            string OutdoorModel = dr["OutdoorModel", ver].ToString();
                            string LTubeDiameter = dr["LTubeDiameter", ver].ToString();
                            string GTubeDiameter1 = dr["GTubeDiameter1", ver].ToString();
                            string GTubeDiameter2 = dr["GTubeDiameter2", ver].ToString();
                            // A Deleted row is read through its Original version (ver), since
                            // reading its current values throws.
                            int areaid = int.Parse(dr["AreaId", ver].ToString());
                            // An empty AreaId or Type cell makes int.Parse throw, which jumps to
                            // the catch; rows already sent to the helper stay saved, later rows
                            // are not sent.
                            int type = int.Parse(dr["Type", ver].ToString());

                            if (dr.RowState == DataRowState.Added)
                            {
                                // &= does not short-circuit, so every changed row is still sent
                                // after one fails: true, false, true leaves boo false.
                                boo &= OdusTubeTieHelper.Add(OutdoorModel, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, areaid, type);
                            }
                            else if (dr.RowState == System.Data.DataRowState.Modified)
                            {
                                boo &= OdusTubeTieHelper.Update(dr);
                            }
                            else if (dr.RowState == System.Data.DataRowState.Deleted)
                            {
                                int id = int.Parse(dr["ID", ver].ToString());
                                boo &= OdusTubeTieHelper.Delete(id);
                            }
                        }

                        if (boo)
                        {
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                        }
                        else
                        {
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                        }

                    }
                }
                catch (Exception exc )
                {
                    // Any exception, including a grid source that is not a DataTable, ends in the
                    // generic 1032 message.
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
                }
                // Reloads the filtered rows from the helper, dropping edits that were not saved.
                BindODUTube();
            }
            else
            {
                try
                {
                    DataTable dt = dgvIDU.DataSource as DataTable;
                    DataTable delta = dt.GetChanges();

                    if (delta != null)
                    {
                        bool boo = true;
                        foreach (DataRow dr in delta.Rows)
                        {
                            DataRowVersion ver = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                            // Unlike the outdoor branch, which passes the cells as strings, the
                            // indoor numbers are converted to float before Add.
                            float MinEnergy = Utiltity.ConvertFloat(dr["MinEnergy", ver].ToString());
                            float MaxEnergy = Utiltity.ConvertFloat(dr["MaxEnergy", ver].ToString());
                            float LTubeDiameter = Utiltity.ConvertFloat(dr["LTubeDiameter", ver].ToString());
                            float GTubeDiameter1 = Utiltity.ConvertFloat(dr["GTubeDiameter1", ver].ToString());
                            float GTubeDiameter2 = Utiltity.ConvertFloat(dr["GTubeDiameter2", ver].ToString());
                            int areaid = int.Parse(dr["AreaId", ver].ToString());
                            int type = int.Parse(dr["Type", ver].ToString());

                            if (dr.RowState == DataRowState.Added)
                            {
                                boo &= IdusBranchTubeTieHelper.Add(MinEnergy,MaxEnergy, LTubeDiameter, GTubeDiameter1, GTubeDiameter2, areaid, type);
                            }
                            else if (dr.RowState == System.Data.DataRowState.Modified)
                            {
                                boo &= IdusBranchTubeTieHelper.Update(dr);
                            }
                            else if (dr.RowState == System.Data.DataRowState.Deleted)
                            {
                                int id = int.Parse(dr["ID", ver].ToString());
                                boo &= IdusBranchTubeTieHelper.Delete(id);
                            }
                        }

                        if (boo)
                        {
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                        }
                        else
                        {
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                        }

                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
                }
                BindIDUTube();
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // The button also has DialogResult Cancel in the designer; setting the form's
            // DialogResult closes the form when it was shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the grid of the new tab with the current filters, then rebuilds the area
            // column, the type list and the type column for that tab; the type list can then reset
            // Type and rebind.
            if (tabControl1.SelectedTab.Equals(PageODU))
            {
                BindODUTube();
            }
            else
            {
                BindIDUTube();
            }

            BindArea();
            BindTpyeCmb();
            BindTpye();
        }

        /// <summary>
        /// Filter values shared by both grids and read by both Bind methods; they change only in
        /// the two combo handlers below.
        /// </summary>
        int Areaid = 1;
        int Type = 1;
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the Key column of the GetStatus table, the enum's int value.
            Type = VALVAFEN.Common.Utiltity.ConvertInt(cmbType.SelectedValue);
            if (tabControl1.SelectedTab.Equals(PageODU))
            {
                BindODUTube();
            }
            else
            {
                BindIDUTube();
            }

            BindArea();
            BindTpye();
        }

        private void cmbAreaid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the Area_ID of the chosen area row; if nothing is selected it is
            // null and ToString throws.
            Areaid = VALVAFEN.Common.Utiltity.ConvertInt(cmbAreaid.SelectedValue.ToString());
            if (tabControl1.SelectedTab.Equals(PageODU))
            {
                BindODUTube();
            }
            else
            {
                BindIDUTube();
            }

            BindArea();
            BindTpye();
        }
        #endregion

    }
}
