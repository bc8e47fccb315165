/*
 * Lets the user build groups of units for a project and assign units to them. Changes are made on
 * working copies, which are written back to the project only when OK is pressed. treeIdus shows
 * floors with their units, and treeGroup shows groups with their member units; InitData fills both
 * when the form loads. Add copies the checked units of the selected unit's floor into the selected
 * group, Remove drops checked members, and the group buttons and double-click open FrmAddTemPGoup
 * to create or edit a group. Each change goes to groupList or groupIdusList first, after which
 * BindTreeIdusGroup rebuilds treeGroup from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using VALVAFEN.Comm;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;


namespace VALVAFEN.Forms
{
    public partial class FrmTempForm : MyForm
    {
        #region 变量

        Floor floor;
        ProjectInfo currProject;

        /// <summary>
        /// The initializer runs before the constructor body, which replaces this list with the
        /// project's floors; the list feeds both the full unit tree and the floor combo box.
        /// </summary>
        List<Floor> AllFloor = View_Common.GetAllFloor();

        /// <summary>
        /// Working lists edited by this form: groupList holds the groups and groupIdusList the
        /// memberships, each linking one unit to one group by GroupId and IdusId. treeGroup is
        /// always rebuilt from these lists, never the other way round.
        /// </summary>
        List<GroupIdus> groupIdusList = new List<GroupIdus>();
        List<Group> groupList = new List<Group>();

        #endregion

        #region 页面初始化


        /// <summary>
        /// Only stores its arguments; the trees and combo box are filled later by InitData from the
        /// Load handler.
        /// </summary>
        public FrmTempForm(Floor currFloor,ProjectInfo project)
        {
            InitializeComponent();

            floor = currFloor;

            currProject = project;

            AllFloor = currProject.AllFloor;
        }


        private void TempForm_Load(object sender, EventArgs e)
        {
            InitData(currProject);
        }


        #endregion

        #region treeview 选择节点
         /// <summary>
         /// Returns 1 when the node has child nodes (a floor in treeIdus) and 0 for a leaf (a
         /// unit); callers compare against 1.
         /// </summary>
         private int Node(TreeNode tn)//父子
        {
            try
            {
                if (tn.Nodes.Count == 0)
                {
                    return 0;
                }
                return 1;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// For a floor, every child is set to the opposite of the floor's current Checked value, so
        /// an unchecked floor with three units sets all three checked. For a checked unit, its
        /// floor is unchecked; an unchecked unit stays unchecked.
        /// </summary>
        private void ParentNode(TreeNode tn)
        {
            try
            {
                if (Node(tn) == 1)
                {
                    foreach (TreeNode childtn in tn.Nodes)
                    {
                        if (tn.Checked == true)
                        {
                            childtn.Checked = false;
                        }
                        else
                        {
                            childtn.Checked = true;
                        }
                    }
                }
                else
                {
                    if (tn.Checked)
                    {
                        tn.Checked = true;
                        if (tn.Parent != null)
                        {
                            tn.Parent.Checked = false;
                        }
                    }
                    else
                    {
                        tn.Checked = false;
                    }

                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion

        #region 页面按钮

        /// <summary>
        /// Both trees need a selection, and on the group side it must be a top-level group node,
        /// since a member node's Tag is a GroupIdus and AddIdus casts the selected group's Tag to
        /// Group.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if (treeIdus.SelectedNode == null)
            {

                MessageBox.Show(Localization.GetShonMsg("12000"));//请选择IDUS

                return;
            }
            if (treeGroup.SelectedNode==null||treeGroup.SelectedNode.Parent!=null)
            {
                MessageBox.Show(Localization.GetShonMsg("12001"));//请选择分组

                return;
            }
            AddIdus();//分组添加idus
        }

        /// <summary>
        /// Only a top-level group node is removed, with no confirmation prompt. Its GroupIdus
        /// entries stay in groupIdusList; the rebuilt tree no longer shows them, because members
        /// are listed only under groups present in groupList.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (treeGroup.SelectedNode != null)
            {
                if (treeGroup.SelectedNode.Parent == null)
                {
                    try
                    {
                        Group group = treeGroup.SelectedNode.Tag as Group;
                        groupList.Remove(group);
                        BindTreeIdusGroup();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the node under the pointer, or null on empty space, so a click on any node also
        /// makes it the target of the Add button and of AddIdus.
        /// </summary>
        private void treeIdus_MouseDown_1(object sender, MouseEventArgs e)
        {
            TreeView tv = sender as TreeView;
            if (tv != null)
            {
                treeIdus.SelectedNode = treeIdus.GetNodeAt(e.X, e.Y);
            }
            if (treeIdus.SelectedNode != null)
            {
                ParentNode(treeIdus.SelectedNode);
            }
        }

        /// <summary>
        /// Clicking a member unchecks its group, and clicking a group unchecks all its members, so
        /// a click never leaves a group and its members checked together.
        /// </summary>
        private void treeGroup_MouseDown_1(object sender, MouseEventArgs e)
        {
            TreeView tv = sender as TreeView;
            if (tv != null)
            {
                treeGroup.SelectedNode = treeGroup.GetNodeAt(e.X, e.Y);
                if (treeGroup.SelectedNode != null)
                {
                    if (treeGroup.SelectedNode.Parent != null)
                    {
                        treeGroup.SelectedNode.Parent.Checked = false;
                    }
                    else
                    {
                        foreach (TreeNode childtn in treeGroup.SelectedNode.Nodes)
                        {
                            childtn.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits the group object held in groupList, which InitData copied from the project, so the
        /// project's group changes only when OK writes the lists back. The tree is rebuilt whatever
        /// the dialog returns.
        /// </summary>
        private void treeGroup_DoubleClick(object sender, EventArgs e)
        {
            if (treeGroup.SelectedNode != null && treeGroup.SelectedNode.Parent == null)
            {
                var group = treeGroup.SelectedNode.Tag as Group;

                FrmAddTemPGoup frm = new FrmAddTemPGoup(group, CommValue.ActionType.Edit);

                if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog())
                {
                    group.Control = frm.Control;
                    group.Name = frm.Name;
                }
                BindTreeIdusGroup();
            }
        }

        /// <summary>
        /// A cancelled dialog adds nothing, but the rebuild still runs and clears any check marks
        /// in treeGroup.
        /// </summary>
        private void btnAddroup_Click(object sender, EventArgs e)
        {
            FrmAddTemPGoup frm = new FrmAddTemPGoup(CommValue.ActionType.AddNew);
            if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog())
            {
                groupList.Add(frm._Group);
            }
            BindTreeIdusGroup();
        }

        /// <summary>
        /// Removes the GroupIdus of every checked member node under every group from groupIdusList.
        /// Only the list changes inside the loops, so the node indices stay valid until the tree is
        /// rebuilt afterwards. Any exception is swallowed and the rebuild still runs.
        /// </summary>
        private void butRemove_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < treeGroup.Nodes.Count;i++ )
                {
                    for (int j = 0; j < treeGroup.Nodes[i].Nodes.Count;j++ )
                    {
                        if(treeGroup.Nodes[i].Nodes[j].Checked)
                        {

                            GroupIdus groupidus = treeGroup.Nodes[i].Nodes[j].Tag as GroupIdus;
                            groupIdusList.Remove(groupidus);

                        }
                    }
                }
                
            }
            catch (Exception)
            {
            }
            BindTreeIdusGroup();
        }

        #endregion

        #region cantrol method




        private void kbOK_Click(object sender, EventArgs e)
        {
            try 
            {

                // The project gets the dialog's edited lists; until now it kept its own.
                currProject.groupList = groupList;
                currProject.groupIdusList = groupIdusList;

            }
            catch (Exception)
            {
                throw;
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }


        #endregion

        #region 私有方法


        /// <summary>
        /// 分组添加idus
        /// </summary>
        private void AddIdus()
        {
            try
            {

                TreeNode tn, addtn;
                GroupIdus groupidus;
                // When a unit is selected, the loop runs over all its siblings on the same floor,
                // so every checked unit on that floor is added, not only the selected one.
                // Example: units A, B and C, with A and C checked and A already in the group, adds
                // only C.
                if (treeIdus.SelectedNode.Parent != null)//子节点
                {
                    tn = new TreeNode();
                    tn = treeIdus.SelectedNode.Parent;
                    foreach (var item in tn.Nodes)
                    {
                        addtn = (TreeNode)item;

                        // Skips a unit that already has an entry for this group, so adding twice
                        // creates no duplicate; the same unit may still belong to other groups.
                        if (groupIdusList.Where(o => o.GroupId == ((Group)treeGroup.SelectedNode.Tag).Id
                            && o.IdusId == ((IDACUnit)addtn.Tag).IDACUnitId).ToList().Count == 0)
                        {
                            if (addtn.Checked)
                            {
                                groupidus = new GroupIdus();
                                groupidus.Id = Guid.NewGuid();
                                groupidus.GroupId = ((Group)treeGroup.SelectedNode.Tag).Id;
                                groupidus.IdusId = ((IDACUnit)addtn.Tag).IDACUnitId;
                                groupidus.SystemNum = ((IDACUnit)addtn.Tag).SystemNum;
                                // GroupName is taken from the group's Control value, not from its
                                // Name.
                                groupidus.GroupName = ((Group)treeGroup.SelectedNode.Tag).Control;
                                groupidus.ControlModel = ((Group)treeGroup.SelectedNode.Tag).ControlModel;
                                groupIdusList.Add(groupidus);
                            }
                        }
                    }                    
                }

                else//父节点
                {
                    // For a floor node, its checked units are added. As in the unit branch,
                    // ControlModel is copied here.
                    foreach (var item in treeIdus.SelectedNode.Nodes)
                    {
                        addtn = (TreeNode)item;

                        if (groupIdusList.Where(o => o.GroupId == ((Group)treeGroup.SelectedNode.Tag).Id
                            && o.IdusId == ((IDACUnit)addtn.Tag).IDACUnitId).ToList().Count == 0)
                        {
                            if (addtn.Checked)
                            {
                                groupidus = new GroupIdus();
                                groupidus.Id = Guid.NewGuid();
                                groupidus.GroupId = ((Group)treeGroup.SelectedNode.Tag).Id;
                                groupidus.GroupName = ((Group)treeGroup.SelectedNode.Tag).Control;
                                groupidus.ControlModel = ((Group)treeGroup.SelectedNode.Tag).ControlModel;

                                groupidus.IdusId = ((IDACUnit)addtn.Tag).IDACUnitId;
                                groupidus.SystemNum = ((IDACUnit)addtn.Tag).SystemNum;

                                groupIdusList.Add(groupidus);
                            }
                        }
                    }
                }
                // The rebuild shows the new members and drops all check marks and the selection in
                // treeGroup.
                BindTreeIdusGroup();
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// 是否删除
        /// </summary>
        /// <returns></returns>
        private bool IsEnsureDelete()
        {
            // Returns true only when the user answers Yes; if showing the prompt fails, an error
            // message is shown and false is returned, so nothing is deleted.
            try
            {
                string strMsg = Localization.GetShonMsg("12003");//是否继续删除
                string strCaption = Localization.GetShonMsg("12002");//确认操作
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                
                MessageBoxIcon mIcon = MessageBoxIcon.Question;
                DialogResult dResult = MessageBox.Show(strMsg, strCaption, btn,
                    mIcon);
                if (dResult == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                MessageBox.Show(Localization.GetShonMsg("12004"), Localization.GetShonMsg("2000"));//未获取到数据，删除失败
               
                return false;
            }
        } 


        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="tn"></param>

        private void RemoveNode(TreeNode tn)
        {
            // Works on tree nodes only; neither groupList nor groupIdusList changes, so the next
            // rebuild of the tree brings back anything removed here.
            if (IsEnsureDelete() == false)
            {
                return;
            }
            // A top-level node is removed alone; for a child node, the checked nodes among it and
            // its siblings are removed instead, whether or not tn itself is checked.
            if (tn.Parent == null)
            {
                tn.Remove();
            }
            else
            {
                try
                {
                    TreeNode parenttn = tn.Parent;
                    foreach (TreeNode childtn in parenttn.Nodes)
                    {
                        if (childtn != null)
                        {
                            if (childtn.Checked)
                                childtn.Remove();                      
                        }

                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 获取近门楼层IDUS
        /// </summary>
        private void BindTreeIdus()
        {
            // With no floors, a message is shown and treeIdus keeps its previous content.
            if (AllFloor == null)
            {
                MessageBox.Show(Localization.GetShonMsg("12005"), Localization.GetShonMsg("2000"));//项目没有楼层
                return;
            }
            //获取IDUS
            
            treeIdus.Nodes.Clear();
            // Each floor becomes a top-level node tagged with its Floor. Each unit becomes a child
            // labelled with its SystemNum and tagged with its IN_Unit, which AddIdus casts to
            // IDACUnit. A floor with no units still appears, with no children.
            for (int i = 0; i < AllFloor.Count; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Text = AllFloor[i].FloorName;
                tn.Tag = AllFloor[i];

                List<View_IDUS> list = View_IDUS.GetAllIdus(AllFloor[i]);

                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        TreeNode childtn = new TreeNode();
                        childtn.Text = item.IN_Unit.SystemNum;
                        childtn.Tag = item.IN_Unit;
                        tn.Nodes.Add(childtn);
                    }
                }
                treeIdus.Nodes.Add(tn);
            }
            treeIdus.ExpandAll();
        }
        /// <summary>
        /// Same layout as the parameterless overload, but for the one floor chosen in cbosystem, so
        /// treeIdus then lists only that floor's units.
        /// </summary>
        private void BindTreeIdus(Floor currfloor)
        {


            List<Floor> floor = new List<Floor>();
            floor.Add(currfloor);
            //获取IDUS

            treeIdus.Nodes.Clear();
            for (int i = 0; i < floor.Count; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Text = floor[i].FloorName;
                tn.Tag = floor[i];

                List<View_IDUS> list = View_IDUS.GetAllIdus(floor[i]);

                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        TreeNode childtn = new TreeNode();
                        childtn.Text = item.IN_Unit.SystemNum;
                        childtn.Tag = item.IN_Unit;
                        tn.Nodes.Add(childtn);
                    }
                }
                treeIdus.Nodes.Add(tn);
            }
            treeIdus.ExpandAll();
        }

        /// <summary>
        /// 获取分组
        /// </summary>
        private void BindTreeIdusGroup()
        {
            // One node per group, labelled with its Name and tagged with the Group, with its
            // members as children labelled by SystemNum and tagged with their GroupIdus. Members
            // whose GroupId matches no group in groupList are not shown. If groupList is null, the
            // tree is left as it was.
            if (groupList != null)
            {
                treeGroup.Nodes.Clear();
                foreach (var m_gr in groupList)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = m_gr.Name;
                    tn.Tag = m_gr;

                    if (groupIdusList != null)
                    {
                        List<GroupIdus> gri = groupIdusList.Where(o => o.GroupId == m_gr.Id).ToList();

                        foreach (var item in gri)
                        {
                            TreeNode chiltn = new TreeNode();
                            chiltn.Text = item.SystemNum;
                            chiltn.Tag = item;
                            tn.Nodes.Add(chiltn);
                        }
                    }
                    treeGroup.Nodes.Add(tn);
                }
            }
            treeGroup.ExpandAll();
        }

        private void InitData(ProjectInfo currProject)
        {
            // The project's lists are used only if groupList is set; otherwise this dialog starts
            // with its own empty lists. It edits copies of the lists and of the groups, so closing
            // it without OK leaves the project as it was.
            if (currProject.groupList != null)
            {
                this.groupList = currProject.groupList.Select(g => new Group { Id = g.Id, Name = g.Name, Control = g.Control, ControlModel = g.ControlModel }).ToList();
                // The membership list is a new list holding the same GroupIdus objects; this form
                // only adds and removes entries and never changes one.
                this.groupIdusList = new List<GroupIdus>(currProject.groupIdusList);

                BindTreeIdusGroup();
            }    

            // BindTreeIdus fills treeIdus with every floor before Bindcbosystem binds the combo
            // box; a later floor selection in cbosystem narrows the tree to one floor.
            this.BindTreeIdus();//获取IDUS
            this.Bindcbosystem();
        }

        /// <summary>
        /// 加载项目所有楼层
        /// </summary>
        private void Bindcbosystem()
        {
            try
            {
                if (AllFloor != null)
                {
                    // DataSource is cleared first, so ValueMember and DisplayMember are set before
                    // the floors are bound; the combo box then shows each FloorName.
                    cbosystem.DataSource = null;
                    cbosystem.ValueMember = "ID";
                    cbosystem.DisplayMember = "FloorName";
                    cbosystem.DataSource = AllFloor;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }




        #endregion

        private void treeGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
           

           ToolTip tt = new ToolTip();
            tt.ShowAlways = false;
            // Reads the selection, not the clicked node in e. Only group nodes have a tooltip; a
            // member node's Tag is a GroupIdus.
            Group group = this.treeGroup.SelectedNode.Tag as Group;
            if (group == null) return;

            // The tooltip is attached to the whole treeGroup control, so the group's ControlModel
            // is shown wherever the pointer rests over the tree. A new ToolTip is created on every
            // click.
            tt.SetToolTip(treeGroup, group.ControlModel);
        }

        private void cbosystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is one of the Floor objects from AllFloor bound in Bindcbosystem.
            Floor selected = this.cbosystem.SelectedItem as Floor;

            this.BindTreeIdus(selected);
        }


    }
}
