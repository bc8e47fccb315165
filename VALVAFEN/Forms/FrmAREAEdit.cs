/*
 * Lets the user pick one area, edit its default unit and its default series and outdoor
 * selections, then write the row back through AreaHelper.UpdateArea. When the form is shown,
 * binding the area combo fires its change events. SelectedValueChanged rebuilds both check-box
 * trees from the Series and Outdoor tables and ticks each node whose Tag appears in the row's
 * stored lists. SelectedIndexChanged sets the unit radio buttons. CheckedValue keeps the selected
 * row in areaRow, and the save handler later fills that row from the ticked nodes and the radio
 * buttons, joining tags with commas or storing "-" when nothing is ticked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
namespace VALVAFEN.Forms
{
    /// <summary>
    /// Edits one area row: its default unit system, and its comma-separated default Series_ID and
    /// Outdoor_ID lists.
    /// </summary>
    public class FrmAREAEdit : MyForm
    {

        /// <summary>
        /// Area rows bound to cmb_Area, so the combo's items are these row objects, with ID as the
        /// value.
        /// </summary>
        List<db5DataSet.areaRow> list;
        /// <summary>
        /// Row found by the latest CheckedValue call and the one btn_Save_Click writes. It is null
        /// until an area is matched, and again after a selection that matches no row.
        /// </summary>
        db5DataSet.areaRow areaRow = null;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.ComboBox cmb_Area;
        private System.Windows.Forms.Label lblDefaultUnit;
        private System.Windows.Forms.RadioButton rbt_Unit;
        private System.Windows.Forms.RadioButton rbt_Uint2;
        private System.Windows.Forms.Label lblMasterSeries;
        private System.Windows.Forms.TreeView tvOutdoor;
        private System.Windows.Forms.Label lblpower;
        private System.Windows.Forms.TreeView tvSeries;
        private System.ComponentModel.IContainer components = null;
        public FrmAREAEdit()
        {
            InitializeComponent();
            // The area list is bound in Shown rather than in the constructor. Setting DataSource
            // raises SelectedValueChanged, which rebuilds both trees.
            this.Shown+=new EventHandler(FrmAREAEdit_Shown);
        }
        void FrmAREAEdit_Shown(object sender, EventArgs e)
        {
            try
            {
                // The combo is bound to this list, but CheckedValue makes its own
                // AreaHelper.GetAreaList call for its lookup instead of reading this field.
                list = AreaHelper.GetAreaList();
                cmb_Area.DataSource = list;
                cmb_Area.ValueMember = "ID";
                // DisplayMember is set after DataSource and ValueMember. SelectedValue can
                // therefore still be the row object during the first binding, and CheckedValue
                // handles that case.
                cmb_Area.DisplayMember = Common.LocalSetting.SettingPar.Language == "lang-zh" ? "Area_Chinese" : "Area_English";
            }
            catch (System.Exception)
            {
                throw;
            }
            // Repeats the ticking once DisplayMember is also set. Over trees already ticked for
            // the same area this changes nothing.
            CheckedValue();
        }
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog when it is shown modally. Nothing is written,
            // because only btn_Save_Click calls AreaHelper.UpdateArea.
            DialogResult = DialogResult.Cancel;
        }
        //选中值
        private void CheckedValue()
        {
            // Resolves the selected area ID, then ticks the matching nodes in the trees built by
            // BindSeries and BindOutdoor. It only sets Checked to true and never clears it, so it
            // relies on the trees having just been rebuilt.
            int id = 0;
            // Until ValueMember takes effect, SelectedValue is the whole areaRow rather than its
            // ID.
            if(cmb_Area.SelectedValue is db5DataSet.areaRow)
                id=(cmb_Area.SelectedValue as db5DataSet.areaRow).ID;
            else
                id = Utiltity.ConvertInt(cmb_Area.SelectedValue);
            SeriesTableAdapter stb = new SeriesTableAdapter();
            // The lookup is by ID, matching the combo's ValueMember, so the saved row is the
            // displayed one.
            areaRow=AreaHelper.GetAreaList().Find(p=>p.ID==id);
            // An unknown area leaves every checkbox unticked, and Save then does nothing.
            if (areaRow == null)
                return;
            if (areaRow != null)
            {
                TreeNode NChild;
                // Only top-level nodes are examined, and BindSeries and BindOutdoor add no child
                // nodes.
                foreach (var tnode in tvSeries.Nodes)
                {
                    NChild = (TreeNode)tnode;
                    // Both ',' and '|' count as separators. For example, "3|5,7" yields {3,5,7}.
                    // The "-" written for an empty selection matches no Tag, so nothing is ticked.
                    string[] strSeries = areaRow.Series_Default.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // Matching is an exact string comparison between a node's Tag and an entry in
                    // the stored list.
                    if (strSeries.Contains(NChild.Tag.ToString()))
                    {
                        NChild.Checked = true;
                    }
                }
                foreach (var tnode in tvOutdoor.Nodes)
                {
                    NChild = (TreeNode)tnode;
                    // OutDoor_Default is matched against the Outdoor_ID values that BindOutdoor
                    // puts in each Tag.
                    string[] strSeries = areaRow.OutDoor_Default.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (strSeries.Contains(NChild.Tag.ToString()))
                    {
                        NChild.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// 绑定外机
        /// </summary>
        private void BindOutdoor()
        {
            // Clearing first stops a repeated selection from appending a second copy of every
            // node.
            tvOutdoor.Nodes.Clear();
            // Any language setting other than "lang-zh" shows the English name column.
            string strTxt = (Common.LocalSetting.SettingPar.Language == "lang-zh" ? "Name_Chinese" : "Name_English");
            db5DataSet.OutdoorDataTable data = OutdoorHelper.GetList();
            foreach (var row in data.Rows)
            {
                TreeNode tnode = new TreeNode(((DataRow)row)[strTxt].ToString());
                // The Tag keeps the raw column value. CheckedValue and the save handler both use
                // its ToString form, so a stored entry matches only if it equals that text
                // exactly.
                tnode.Tag = ((DataRow)row)["Outdoor_ID"];
                tvOutdoor.Nodes.Add(tnode);
                 
            }
        }
        /// <summary>
        /// 绑定系列
        /// </summary>
        private void BindSeries()
        {
            tvSeries.Nodes.Clear();

            SeriesTableAdapter seriesTableAdapter = new SeriesTableAdapter();
            db5DataSet.SeriesDataTable dt = seriesTableAdapter.GetData();
            // An empty Series table leaves the tree empty, and saving then stores "-" for the
            // series list.
            if (dt.Rows.Count > 0)
            {
                
              
                TreeNode tmpTreeNode;
                foreach (db5DataSet.SeriesRow row in dt.Rows)
                {
                    tmpTreeNode = new TreeNode();
                    tmpTreeNode.Checked = false;
                    // Name is built from the row's ID, but matching and saving use only the Tag,
                    // which holds Series_ID.
                    tmpTreeNode.Name = "TNode" + row.ID;
                    tmpTreeNode.Tag = row.Series_ID;
                    if (LocalSetting.SettingPar.Language == "lang-zh")
                    {
                        tmpTreeNode.Text = row.Name_Chinese;

                    }
                    else
                    {
                        tmpTreeNode.Text = row.Name_English;
                    }
                    tvSeries.Nodes.Add(tmpTreeNode);
                }                
            }

        }
        /// <summary>
        /// The trees are rebuilt before ticking, so ticks from a previously selected area do not
        /// carry over.
        /// </summary>
        private void cmb_Area_SelectedValueChanged(object sender, EventArgs e)
        {
            BindSeries();
            BindOutdoor();
            CheckedValue();
        }

        /// <summary>
        /// Runs the same save as btn_Save_Click, which the designer wires to kbOK directly.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            btn_Save_Click(sender, e);
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Save uses areaRow, the row captured by the last CheckedValue call, not this id.
            int id = Utiltity.ConvertInt(cmb_Area.SelectedValue);
            // With no matched row nothing is written, not even the unit choice.
            if (areaRow != null)
            {
                if (rbt_Unit.Checked)
                {
                    // Unit_Default is 0 for metric (rbt_Unit) and 1 for imperial (rbt_Uint2).
                    // cmb_Area_SelectedIndexChanged reads it back the same way.
                    areaRow.Unit_Default = 0;
                }
                else
                {
                    areaRow.Unit_Default = 1;
                }
                string str = string.Empty;
                TreeNode child;
                foreach (var tnode in tvSeries.Nodes)
                {
                    child = (TreeNode)tnode;
                    if (child.Checked)
                    {
                        // For example, checked tags 2 and 5 build "2,5," and the trailing comma is
                        // trimmed below.
                        str += child.Tag.ToString()+",";
                    }                    
                }
                if (!string.IsNullOrEmpty(str))
                {
                    areaRow.Series_Default = str.Substring(0,str.Length-1);
                }
                else
                    areaRow.Series_Default = "-";
                // The same buffer is reused for the outdoor list, so it must be reset here.
                // Without the reset, the series tags would be prefixed to the outdoor list.
                str = string.Empty;
                foreach (var tnode in tvOutdoor.Nodes)
                {
                    child = (TreeNode)tnode;
                    if (child.Checked)
                    {
                        str += child.Tag.ToString() + ",";
                    }
                }
                if (!string.IsNullOrEmpty(str))
                {
                    areaRow.OutDoor_Default = str.Substring(0, str.Length - 1);
                }
                else
                    areaRow.OutDoor_Default = "-";
                // The unit and both lists are written together in one call with the whole row.
                AreaHelper.UpdateArea(areaRow);
            }
      
            // The dialog closes with OK even when no area row was found and nothing was saved.
            DialogResult = DialogResult.OK;
        }

        private void cmb_Area_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Accepts the row object as well as a plain ID, as CheckedValue does, because this
            // handler also fires while the combo is first being bound.
            int id = cmb_Area.SelectedValue is db5DataSet.areaRow ? (cmb_Area.SelectedValue as db5DataSet.areaRow).ID : Utiltity.ConvertInt(cmb_Area.SelectedValue);
            db5DataSet.areaRow areaRowInfo = AreaHelper.GetAreaInfoByID(id);
            // If no row is found, the radio buttons keep their current state, which starts with
            // metric checked.
            if (areaRowInfo != null)
            {
                // Any value other than 1 selects metric.
                if (areaRowInfo.Unit_Default == 1)
                {
                    rbt_Uint2.Checked = true;
                }
                else
                { 
                    rbt_Unit.Checked = true;
                }
            }
        }

        /// <summary>
        /// Releases the designer components, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. kbOK is wired to btn_Save_Click and jq to kbCancel_Click. Both combo
        /// selection events are hooked here, so they are live before Shown binds the list. rbt_Unit
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblArea = new System.Windows.Forms.Label();
            this.cmb_Area = new System.Windows.Forms.ComboBox();
            this.lblDefaultUnit = new System.Windows.Forms.Label();
            this.rbt_Unit = new System.Windows.Forms.RadioButton();
            this.rbt_Uint2 = new System.Windows.Forms.RadioButton();
            this.lblMasterSeries = new System.Windows.Forms.Label();
            this.tvOutdoor = new System.Windows.Forms.TreeView();
            this.lblpower = new System.Windows.Forms.Label();
            this.tvSeries = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(340, 424);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(220, 424);
            this.kbOK.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "区域信息维护";
            // 
            // lblArea
            // 
            this.lblArea.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Location = new System.Drawing.Point(15, 41);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(89, 22);
            this.lblArea.TabIndex = 11;
            this.lblArea.Text = "区域名称：";
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_Area
            // 
            this.cmb_Area.DropDownWidth = 175;
            this.cmb_Area.Location = new System.Drawing.Point(112, 40);
            this.cmb_Area.Name = "cmb_Area";
            this.cmb_Area.Size = new System.Drawing.Size(175, 21);
            this.cmb_Area.TabIndex = 12;
            this.cmb_Area.SelectedIndexChanged += new System.EventHandler(this.cmb_Area_SelectedIndexChanged);
            this.cmb_Area.SelectedValueChanged += new System.EventHandler(this.cmb_Area_SelectedValueChanged);
            // 
            // lblDefaultUnit
            // 
            this.lblDefaultUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultUnit.Location = new System.Drawing.Point(15, 70);
            this.lblDefaultUnit.Name = "lblDefaultUnit";
            this.lblDefaultUnit.Size = new System.Drawing.Size(89, 22);
            this.lblDefaultUnit.TabIndex = 11;
            this.lblDefaultUnit.Text = "默认单位：";
            this.lblDefaultUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbt_Unit
            // 
            this.rbt_Unit.AutoSize = true;
            this.rbt_Unit.BackColor = System.Drawing.Color.Transparent;
            this.rbt_Unit.Checked = true;
            this.rbt_Unit.Location = new System.Drawing.Point(122, 75);
            this.rbt_Unit.Name = "rbt_Unit";
            this.rbt_Unit.Size = new System.Drawing.Size(49, 17);
            this.rbt_Unit.TabIndex = 13;
            this.rbt_Unit.TabStop = true;
            this.rbt_Unit.Text = "公制";
            this.rbt_Unit.UseVisualStyleBackColor = false;
            // 
            // rbt_Uint2
            // 
            this.rbt_Uint2.AutoSize = true;
            this.rbt_Uint2.BackColor = System.Drawing.Color.Transparent;
            this.rbt_Uint2.Location = new System.Drawing.Point(220, 75);
            this.rbt_Uint2.Name = "rbt_Uint2";
            this.rbt_Uint2.Size = new System.Drawing.Size(49, 17);
            this.rbt_Uint2.TabIndex = 13;
            this.rbt_Uint2.Text = "英制";
            this.rbt_Uint2.UseVisualStyleBackColor = false;
            // 
            // lblMasterSeries
            // 
            this.lblMasterSeries.BackColor = System.Drawing.Color.Transparent;
            this.lblMasterSeries.Location = new System.Drawing.Point(36, 226);
            this.lblMasterSeries.Name = "lblMasterSeries";
            this.lblMasterSeries.Size = new System.Drawing.Size(93, 22);
            this.lblMasterSeries.TabIndex = 11;
            this.lblMasterSeries.Text = "主  系  列：";
            this.lblMasterSeries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvOutdoor
            // 
            this.tvOutdoor.CheckBoxes = true;
            this.tvOutdoor.ItemHeight = 21;
            this.tvOutdoor.Location = new System.Drawing.Point(31, 252);
            this.tvOutdoor.Name = "tvOutdoor";
            this.tvOutdoor.Size = new System.Drawing.Size(404, 163);
            this.tvOutdoor.TabIndex = 14;
            // 
            // lblpower
            // 
            this.lblpower.BackColor = System.Drawing.Color.Transparent;
            this.lblpower.Location = new System.Drawing.Point(36, 102);
            this.lblpower.Name = "lblpower";
            this.lblpower.Size = new System.Drawing.Size(93, 22);
            this.lblpower.TabIndex = 15;
            this.lblpower.Text = "供电电源：";
            this.lblpower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvSeries
            // 
            this.tvSeries.CheckBoxes = true;
            this.tvSeries.ItemHeight = 21;
            this.tvSeries.Location = new System.Drawing.Point(31, 129);
            this.tvSeries.Name = "tvSeries";
            this.tvSeries.Size = new System.Drawing.Size(403, 94);
            this.tvSeries.TabIndex = 16;
            // 
            // FrmAREAEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 475);
            this.Controls.Add(this.tvSeries);
            this.Controls.Add(this.lblpower);
            this.Controls.Add(this.tvOutdoor);
            this.Controls.Add(this.rbt_Uint2);
            this.Controls.Add(this.rbt_Unit);
            this.Controls.Add(this.cmb_Area);
            this.Controls.Add(this.lblMasterSeries);
            this.Controls.Add(this.lblDefaultUnit);
            this.Controls.Add(this.lblArea);
            this.Name = "FrmAREAEdit";
            this.Text = "FrmAREAEdit";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.lblDefaultUnit, 0);
            this.Controls.SetChildIndex(this.lblMasterSeries, 0);
            this.Controls.SetChildIndex(this.cmb_Area, 0);
            this.Controls.SetChildIndex(this.rbt_Unit, 0);
            this.Controls.SetChildIndex(this.rbt_Uint2, 0);
            this.Controls.SetChildIndex(this.tvOutdoor, 0);
            this.Controls.SetChildIndex(this.lblpower, 0);
            this.Controls.SetChildIndex(this.tvSeries, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


    }
}
