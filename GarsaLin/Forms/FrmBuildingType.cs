/*
 * Shows every building type as a checkable node and pre-checks those whose ids appear in the
 * comma-separated id string passed to the constructor. On OK it turns the checked nodes back into
 * a comma-separated id string and a matching name string. The constructor builds the tree right
 * away, so the nodes exist before Load. Save reads the check states and stores the results in
 * Building_Id and Building_Name, which the caller reads after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GarsaLin.Forms
{
    public partial class FrmBuildingType : VALVAFEN.UIUtil.BaseForm
    {
        List<AlteVan.db5DataSet.BuildingTypeRow> list;
        string _Text;
        public FrmBuildingType(string name)
        {
            InitializeComponent();
            _Text = name;
            Show(_Text);
        }

        private void FrmBuildingType_Load(object sender, EventArgs e)
        {
        }
        private void Show(string text)
        {
            // Sorting by BuildingType_ID fixes the node order, so Save emits ids in ascending
            // order of that key.
            list = AlteVan.BuildingTypeHelper.GetRoomList().OrderBy(p => p.BuildingType_ID).ToList();
            if (list.Count > 0)
            {
                foreach (var row in list)
                {
                    TreeNode node = new TreeNode("Buiding Type");
                    node.Checked = false;
                    node.Name = "TNode" + row.ID;
                    // The tag carries BuildingType_ID, and both the pre-check match and Save read
                    // it; the node text only supplies the display names that go into
                    // Building_Name.
                    node.Tag = row.BuildingType_ID;
                    if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                    {
                        node.Text = row.BuildingType_Ch;
                    }
                    else
                    {
                        node.Text = row.BuildingType_En;
                    }
              
                    treeView1.Nodes.Add(node);
                }
                foreach (TreeNode t in treeView1.Nodes)
                {
                    // Wrapping both sides in commas matches whole ids only: for text "2,15", tag
                    // 15 matches ",2,15," but tags 5 and 1 do not.
                    if ((("," + text + ",").IndexOf("," + t.Tag.ToString() + ",") > -1))
                    {
                        t.Checked = true;
                    }
                    else
                    {
                        t.Checked = false;
                    }
                }
            }
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
          Save();
          // Save runs first so the properties are filled before the modal dialog closes with OK.
          this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            try
            {
                string p = string.Empty;
                string pname = string.Empty;
                foreach (TreeNode t in treeView1.Nodes)
                {
                    if (t.Checked)
                    {
                        p += t.Tag.ToString() + ",";
                        pname +=t.Text.ToString()+",";
                    }
                }
                // This drops the trailing comma: ids 2 and 5 give "2,5". If nothing is checked,
                // both properties become empty strings.
                Building_Id = p.Length > 0 ? p.Substring(0, p.Length - 1) : string.Empty;
                Building_Name = pname.Length > 0 ? pname.Substring(0, pname.Length - 1) : string.Empty;
            }
            catch
            {
            }

        }

        /// <summary>
        /// 建筑功能
        /// </summary>
        public String Building_Name { get; set; }

        /// <summary>
        /// 建筑id
        /// </summary>
        public String Building_Id { get; set; }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
