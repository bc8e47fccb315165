/*
 * Handles the main form's project commands: part-image popups for the chosen outdoor unit or
 * branch pipe, a two-level project tree (projects at the root, their floors as children), tree
 * selection, and creating, opening, reopening, saving and editing projects. The handlers share
 * form state: currWork holds every open project keyed by name, currProject and currChooseFloor
 * mark the active pair, and View_Common mirrors them for other views. Undo history is kept per
 * floor in dicUndoMan, keyed by floor Num, and per project in ProjectUndo, keyed by the UndoNum
 * drawn from the uProjNum counter. Drawing projects get panels and undo tables; other projects
 * turn the drawing surfaces off and open the fast-select dialog instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;

namespace VALVAFEN
{
    public partial class FrmMain : Form
    {
        // 显示室外机局部效果图
        private void ODACPicMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // With no outdoor unit chosen there is nothing to show, so the handler returns
                // without any message.
                if (currChooseODACUnit == null)
                {
                    return;
                }
                // Permission comes from the logged-in user's Potency flags; without it only a
                // notice is shown.
                if (DranoRen.ServiceFacade.UserBase.User.Potency.CanSeePartImage)
                {
                    // The modal part-image dialog gets a fixed type label plus the unit's Model
                    // and SubSerial, and is centred over this form.
                    new FrmPartImage("室外机", currChooseODACUnit.Model, currChooseODACUnit.SubSerial) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
                }
                else
                {
                    MessageBox.Show("您没有查看局部效果图的权限.", "提示");
                }
            }
            catch (Exception ex)
            {
                // Any failure is reduced to a generic notice for the user, while the full
                // exception text goes to the log.
                MessageBox.Show("显示外机局部效果图有问题.", "提示");
                Logger.Write("FrmMain类中显示外机局部效果图时出现问题,ODACPicMenu_Click()." + ex.ToString());
            }
        }

        // 显示分歧管局部效果图
        private void branchPicMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseBranchUnit == null)
                {
                    return;
                }
                if (DranoRen.ServiceFacade.UserBase.User.Potency.CanSeePartImage)
                {
                    // Same flow as the outdoor-unit handler, except that the third argument is the
                    // branch's Sort value.
                    new FrmPartImage("分歧管", currChooseBranchUnit.Model, currChooseBranchUnit.Sort) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
                }
                else
                {
                    MessageBox.Show("您没有查看局部效果图的权限.", "提示");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示分歧管局部效果图有问题.", "提示");
                Logger.Write("FrmMain类中显示分歧管局部效果图时出现问题,branchDetailMenu_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// Builds a bare tree node; callers pass image index 0 for project roots and 1 for floor
        /// children.
        /// </summary>
        private TreeNode CreateNewItem(string _name, int _index)
        {
            TreeNode node = new TreeNode();
            node.Text = _name;
            node.ImageIndex = _index;
            // Using the same image for the selected state keeps the icon unchanged when the node
            // is highlighted.
            node.SelectedImageIndex = node.ImageIndex;
            return node;
        }

        // 创建项目树根节点
        private void TreeAppend(string _name)
        {
            try
            {
                TreeNode node = CreateNewItem(_name, 0);
                ktvProjectInfo.Nodes.Add(node);
                // Making the new root the form's SelectedNode is what lets the following TreeInser
                // calls hang floors under this project.
                SelectedNode = node;
            }
            catch (Exception ex)
            {
                // Errors are only logged here; no message reaches the user.
                Logger.Write("FrmMain类中创建项目树根节点时出现问题,TreeAppend()." + ex.ToString());
            }
        }

        // 插入项目树子节点
        private void TreeAppendChild(string _name)
        {
            try
            {
                TreeNode node = CreateNewItem(_name, 1);
                // Where the node goes depends on the level of SelectedNode. Trace: after project P
                // is appended, floor F1 sees level 0 and becomes P's child. F1 is then selected,
                // so floor F2 sees level 1 and is added to F1.Parent, which is P. Both floors end
                // up as siblings under P.
                if (SelectedNode.Level == 0)
                {
                    SelectedNode.Nodes.Add(node);
                }
                else if (SelectedNode.Level == 1)
                {
                    SelectedNode.Parent.Nodes.Add(node);
                }
                // Moving the selection to the new floor is what sends the next call into the
                // level-1 branch.
                SelectedNode = node;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中插入项目树子节点时出现问题,TreeAppendChild()." + ex.ToString());
            }
        }

        private void TreeInser(string _name)
        {
            try
            {
                // Without a selected node the name becomes a new root; otherwise it is inserted as
                // a floor under the current project.
                if (SelectedNode != null)
                {
                    TreeAppendChild(_name);
                    // SelectedNode is now the new floor, so its Parent is the project node;
                    // expanding it keeps the floors visible.
                    SelectedNode.Parent.Expand();
                }
                else
                {
                    TreeAppend(_name);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中插入项目树视图节点时出现问题,TreeInser()." + ex.ToString());
            }
        }

        // 更新项目树视图
        public void ProjectTree()
        {
            try
            {
                // The tree is rebuilt from scratch each time. The form's SelectedNode field is not
                // reset here; the first TreeAppend replaces it.
                TreeClear();
                // With no workspace the tree simply stays empty and the list panel is not
                // refreshed.
                if (currWork != null)
                {
                    Dictionary<string, ProjectInfo>.ValueCollection projects = currWork.AllProject.Values;
                    foreach (ProjectInfo project in projects)
                    {
                        // Labels are padded with trailing spaces; the selection handler trims node
                        // text before comparing it with ProjectName and FloorName.
                        TreeAppend(project.ProjectName + "        ");
                        foreach (Floor floor in project.AllFloor)
                        {
                            // TreeAppend has just selected this project's root, so each floor
                            // lands under the right project, in AllFloor order.
                            TreeInser(floor.FloorName + "       ");
                        }
                    }
                    UpdateListPanel();
                }
            }
            catch (Exception ex)
            {
                // Failures show a notice and are logged; the tree may then be partly built.
                MessageBox.Show("更新项目树视图时出错.", "提示");
                Logger.Write("FrmMain类中更新项目树视图时出现问题,ProjectTree()." + ex.ToString());
            }
        }

        private void TreeClear()
        {
            ktvProjectInfo.Nodes.Clear();
        }

        // 选择项目树视图节点
        private void ktvProjectInfo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // A pending connection-point match on the current project is released before
                // anything else. isMatching goes by ref so the helper can clear it.
                if (currProject != null)
                {
                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                }
                // Only mouse selections change the current project or floor. Other selection
                // actions fall through to the final lines, which just re-publish the existing
                // state.
                if (e.Action == TreeViewAction.ByMouse)
                {
                    // Checked nodes are ignored.
                    if (!e.Node.Checked)
                    {
                        // A non-root node is a floor, so the rename, delete and copy commands are
                        // offered.
                        if (e.Node != null && e.Node.Level != 0)
                        {
                            renameSystem.Visible = true;
                            deleteSystem.Visible = true;
                            copySystem.Visible = true;
                            if (ktvProjectInfo.SelectedNode.Level == 1)
                            {
                                if (currWork == null)
                                {
                                    return;
                                }
                                string projectText, floorText;
                                // Linear search over every floor of every project. The first floor
                                // matches when its project name equals the trimmed parent label
                                // and its floor name equals the trimmed node label. Example: node
                                // "F1" padded with spaces under "P" padded with spaces matches
                                // FloorName "F1" of ProjectName "P".
                                foreach (ProjectInfo project in currWork.AllProject.Values)
                                {
                                    foreach (Floor floor in project.AllFloor)
                                    {
                                        // While matching is still active, it is released on each
                                        // project visited, not just the current one.
                                        if (isMatching)
                                        {
                                            DrawConnectLines.ReleaseMactchingConnectPoint(project, ref isMatching);
                                        }
                                        projectText = ktvProjectInfo.SelectedNode.Parent.Text;
                                        if (project.ProjectName == projectText.Trim())
                                        {
                                            floorText = ktvProjectInfo.SelectedNode.Text;
                                            if (floor.FloorName == floorText.Trim())
                                            {
                                                // The matched pair becomes current in both the form
                                                // and View_Common. Setting isGetConLineAgain makes
                                                // the connection lines be recomputed for the new
                                                // floor.
                                                SelectedNode = ktvProjectInfo.SelectedNode;
                                                currProject = project;
                                                View_Common.CurProjectInfo = currProject;
                                                currChooseFloor = floor;
                                                View_Common.CurrentFloor = currChooseFloor;
                                                DrawConnectLines.isGetConLineAgain = true;
                                                UpdateListPanel();
                                                // Looks up the floor's undo manager by Num in
                                                // dicUndoMan. That table belongs to whichever
                                                // project was last chosen at root level, created or
                                                // opened.
                                                foreach (KeyValuePair<int, UndoManager> pair in dicUndoMan)
                                                {
                                                    if (currChooseFloor.Num == pair.Key)
                                                    {
                                                        m_undoManager = pair.Value;
                                                        break;
                                                    }
                                                }
                                                // If no entry matches, a new manager is created for
                                                // this floor and kept in the table.
                                                if (!dicUndoMan.ContainsKey(currChooseFloor.Num))
                                                {
                                                    m_undoManager = new UndoManager();
                                                    dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                                                }
                                                // Refreshes scrollbars, tool states and the sync
                                                // index, then asks for a repaint. Returning here
                                                // skips the final View_Common sync, which has
                                                // already been done.
                                                UpdateTwoScroll();
                                                UpdateToolStates();
                                                UpdateSyncIndex();
                                                tfNeedPaint = true;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (e.Node.Level == 0)
                        {
                            // Selecting a project root hides the floor-only commands.
                            if (ktvProjectInfo.SelectedNode.Level == 0)
                            {
                                renameSystem.Visible = false;
                                deleteSystem.Visible = false;
                                copySystem.Visible = false;
                                if (currWork == null)
                                {
                                    return;
                                }
                                foreach (KeyValuePair<string, ProjectInfo> pair in currWork.AllProject)
                                {
                                    // AllProject is keyed by project name, so the trimmed root
                                    // label is compared directly with each key.
                                    if (pair.Key == ktvProjectInfo.SelectedNode.Text.Trim())
                                    {
                                        SelectedNode = ktvProjectInfo.SelectedNode;
                                        currProject = pair.Value;
                                        // Switches dicUndoMan to this project's per-floor table,
                                        // found by UndoNum in ProjectUndo. If no entry matches,
                                        // the previous table stays in place. The current floor is
                                        // not changed by a root selection.
                                        foreach (KeyValuePair<int, Dictionary<int, UndoManager>> undoPair in ProjectUndo)
                                        {
                                            if (currProject.UndoNum == undoPair.Key)
                                            {
                                                dicUndoMan = undoPair.Value;
                                            }
                                        }
                                        UpdateSyncIndex();
                                        return;
                                    }
                                }
                            }
                        }
                        else if (e.Node == null)
                        {
                            return;
                        }
                    }
                }
                // Paths that did not return re-publish the current project and floor to
                // View_Common, so other views stay aligned.
                if (currProject != null) View_Common.CurProjectInfo = currProject;
                if (currChooseFloor != null) View_Common.CurrentFloor = currChooseFloor;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择项目树视图节点出错.", "提示");
                Logger.Write("FrmMain类中选择项目树视图节点时出现问题,ktvProjectInfo_AfterSelect()." + ex.ToString());
            }
        }

        // 编辑项目设置
        private void kcmProjectEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing needs a current project; otherwise only a message is shown.
                if (currProject == null)
                {
                    MessageBox.Show(Localization.GetShonMsg("23028"));
                    return;
                }
                // The false argument, together with IsEdit = true, opens the settings dialog for
                // editing; the new-project handler passes true instead.
                FrmProjectSetting setting = new FrmProjectSetting(this, currProject, false);
                setting.IsEdit = true;
                if (DialogResult.OK == setting.ShowDialog())
                {
                    if (currProject != null)
                    {
                        // After OK the project is handed to ACSysMag again so the changed settings
                        // take effect.
                        ACSysMag.GetProjectInfo(currProject);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选项界面显示出错.", "提示");
                Logger.Write("FrmMain类中选项界面显示时出现问题,kcmToolOption_Click()." + ex.ToString());
            }
        }

        // 询问是否保存当前所有项目
        public DialogResult IsSave()
        {
            // Starts at Yes, so an empty or missing workspace returns Yes and callers go ahead
            // without any prompt.
            DialogResult result = DialogResult.Yes;
            if (currWork != null && currWork.AllProject.Count > 0)
            {
                string message;
                // Asks once per open project. Each project is made current first so that the save
                // handler writes that project.
                foreach (ProjectInfo project in currWork.AllProject.Values)
                {
                    if (project != null)
                    {
                        currProject = project;
                        message = Localization.GetShonMsg("23017");
                        result = MessageBox.Show(message, Localization.GetShonMsg("2000"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Yes saves the project through the normal save handler, including its
                            // empty-floor check and its error handling.
                            kcmProjectSave_Click(null, null);
                        }
                        else if (result == DialogResult.No)
                        {
                            // No drops the project's floors from memory; the file on disk is left
                            // as it is.
                            currProject.AllFloor.Clear();
                        }
                        else
                        {
                            // Cancel stops the loop at once and is returned, so later projects are
                            // not asked about.
                            break;
                        }
                    }
                }
            }
            // The result is the last answer given. Example: No for project A, then Yes for B,
            // returns Yes. currProject is left on the last project that was asked about.
            return result;
        }

        // 新建项目
        private void kcmProjectNew_Click(object sender, EventArgs e)
        {
            // Callers treat both Yes and No as leave to go on, so either answer closes the current
            // work before the new project is made.
            DialogResult saveResult = IsSave();
            if (saveResult == DialogResult.Yes || saveResult == DialogResult.No) CloseWork();
            else if (saveResult == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                // When dbTickMark is set, tbTickMark is taken off panel1 and dbTickMark is
                // cleared.
                if (dbTickMark != null)
                {
                    panel1.Controls.Remove(tbTickMark);
                    dbTickMark = null;
                }
                // Connection correspondences of the old drawing are released before a new project
                // is set up.
                if (currProject != null)
                {
                    isMatching = false;
                    DrawConnectLines.ReleaseCorrespUnit();
                }
                HomeWork work;
                // The workspace is created lazily the first time a project is made or opened.
                if (currWork == null)
                {
                    work = new HomeWork();
                    currWork = work;
                }
                // At most five projects may be open at once; with five already open a message is
                // shown and nothing is created.
                if (!(currWork.AllProject.Count < 5))
                {
                    MessageBox.Show(Localization.GetShonMsg("23019"), Localization.GetShonMsg("2000"));
                    return;
                }
                ProjectInfo project = new ProjectInfo();
                // Each project gets the next value of uProjNum as its UndoNum, which is its key in
                // ProjectUndo. The counter only grows, even when the dialog is cancelled, so
                // numbers are not reused within a session.
                uProjNum++;
                project.UndoNum = uProjNum;
                // The true argument opens the settings dialog in create mode.
                FrmProjectSetting setting = new FrmProjectSetting(this, project, true);
                if (DialogResult.OK == setting.ShowDialog())
                {
                    // Projects are keyed by name, so a duplicate name is refused here rather than
                    // letting the dictionary Add throw.
                    if (currWork.AllProject != null && currWork.AllProject.Count > 0 && currWork.AllProject.Keys.Contains(project.ProjectName))
                    {
                        MessageBox.Show(Localization.GetShonMsg("23020"), Localization.GetShonMsg("2000"));
                        return;
                    }
                    // Switching between drawing and non-drawing kinds needs confirmation and then
                    // closes every open project. A new project of the same kind is added alongside
                    // the others.
                    if (currProject != null)
                    {
                        if (!currProject.IsDrawProject && project.IsDrawProject)
                        {
                            if (MessageBox.Show(Localization.GetShonMsg("23021"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            currWork.AllProject.Clear();
                        }
                        else if (currProject.IsDrawProject && !project.IsDrawProject)
                        {
                            if (MessageBox.Show(Localization.GetShonMsg("23021"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            currWork.AllProject.Clear();
                        }
                    }
                    currProject = project;
                    View_Common.CurProjectInfo = currProject;
                    ACSysMag.GetProjectInfo(currProject);
                    // Relies on the settings dialog having created at least one floor; with none,
                    // the index throws and the generic error handler runs.
                    currChooseFloor = project.AllFloor[0];
                    View_Common.CurrentFloor = currChooseFloor;
                    DrawConnectLines.isGetConLineAgain = true;
                    // Clears any unit correspondence left over from the previous drawing.
                    DrawConnectLines.ClearCorrespondUnit();
                    isMatching = false;
                    currChooseRoom = null;
                    currWork.AllProject.Add(currProject.ProjectName, currProject);
                    FrmFastSelect fastSelect;
                    if (currProject.IsDrawProject)
                    {
                        // A drawing project gets a fresh undo table with one manager per floor
                        // Num, registered in ProjectUndo under its UndoNum. The drawing timer,
                        // panels and floor save are then enabled.
                        dicUndoMan = new Dictionary<int, UndoManager>();
                        dicUndoMan.Clear();
                        foreach (Floor floor in currProject.AllFloor)
                        {
                            m_undoManager = new UndoManager();
                            dicUndoMan.Add(floor.Num, m_undoManager);
                        }
                        if (!ProjectUndo.Keys.Contains(currProject.UndoNum))
                        {
                            ProjectUndo.Add(currProject.UndoNum, dicUndoMan);
                        }
                        timer1.Enabled = true;
                        panel1.Enabled = true;
                        panel1.Visible = true;
                        panel2.Enabled = true;
                        if (panelShowAll != null)
                        {
                            panelShowAll.Enabled = true;
                        }
                        kcmFloorSave.Enabled = true;
                        if (listViewControl != null)
                        {
                            listViewControl.Enabled = true;
                        }
                        if (listViewControl2 != null)
                        {
                            listViewControl2.Enabled = true;
                        }
                        UpdateTwoScroll();
                        UpdateToolStates();
                    }
                    else
                    {
                        // A non-drawing project switches the drawing timer and panels off and
                        // hides panel1. The fast-select dialog then opens modally for the project.
                        timer1.Enabled = false;
                        panel1.Enabled = false;
                        panel1.Visible = false;
                        panel2.Enabled = false;
                        if (panelShowAll != null)
                        {
                            panelShowAll.Enabled = false;
                        }
                        kcmFloorSave.Enabled = false;
                        if (listViewControl != null)
                        {
                            listViewControl.Enabled = true;
                        }
                        if (listViewControl2 != null)
                        {
                            listViewControl2.Enabled = true;
                        }
                        fastSelect = new FrmFastSelect(currProject);
                        fastSelect.ShowDialog();
                    }
                    // The tree is rebuilt from the workspace, and any remaining connection-point
                    // match is released.
                    ProjectTree();
                    tfNeedPaint = true;
                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                    m_undoManager = new UndoManager();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("新建项目时出错.", "提示");
                Logger.Write("FrmMain类中新建项目时出现问题,kcmProjectNew_Click()." + ex.ToString());
            }
        }

        // 打开项目
        private void kcmProjectOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the workspace lazily, as the new-project handler does.
                HomeWork work;
                if (currWork == null)
                {
                    work = new HomeWork();
                    currWork = work;
                }
                // When isOpenGhs is set, newProject has already been loaded elsewhere and the file
                // dialog is skipped. The flag is cleared only at the end of a successful open.
                if (!isOpenGhs) newProject = FileMag.OpenProject();
                // A cancelled or failed load, or a project with no floors, ends the command
                // silently.
                if (newProject == null || newProject != null && newProject.AllFloor.Count == 0)
                {
                    return;
                }
                // A project may only be opened under the same area setting it was saved with;
                // saving stamps AreaId from this same setting.
                if (!(newProject.AreaId == Utiltity.ConvertInt(LocalSetting.SettingPar.AREA)))
                {
                    MessageBox.Show(Localization.GetShonMsg("23038"));
                    return;
                }
                int index;
                // Relinks each floor's view outdoor units to ODACUnitList by position, and only
                // when both lists exist with equal counts. Example: 3 views and 3 units give
                // view[i].OUT_Unit = unit[i] for i = 0..2. Counts of 3 and 2 leave the links
                // untouched.
                foreach (Floor floor in newProject.AllFloor)
                {
                    if (floor.ViewODUSList != null && floor.ODACUnitList != null)
                    {
                        if (floor.ViewODUSList.Count == floor.ODACUnitList.Count)
                        {
                            for (index = 0; index < floor.ViewODUSList.Count; index++)
                            {
                                floor.ViewODUSList[index].OUT_Unit = floor.ODACUnitList[index];
                            }
                        }
                    }
                }
                // The save prompt for the open projects comes only after the new file has loaded;
                // Cancel throws away the loaded project and keeps the workspace.
                if (IsSave() == DialogResult.Cancel)
                {
                    return;
                }
                // A change of project kind needs confirmation, the same as when creating a
                // project.
                if (currProject != null)
                {
                    if (currProject.IsDrawProject && !newProject.IsDrawProject)
                    {
                        if (MessageBox.Show(Localization.GetShonMsg("23022"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                        currWork.AllProject.Clear();
                    }
                    else if (!currProject.IsDrawProject && newProject.IsDrawProject)
                    {
                        if (MessageBox.Show(Localization.GetShonMsg("23022"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                        currWork.AllProject.Clear();
                    }
                }
                // All open projects are removed regardless of kind, so opening a file replaces the
                // workspace with this one project.
                currWork.AllProject.Clear();
                if (newProject.AllFloor.Count < 1)
                {
                    MessageBox.Show(Localization.GetShonMsg("23023"), Localization.GetShonMsg("2000"));
                    return;
                }
                DialogResult saveResult;
                if (currWork.AllProject.Count > 0)
                {
                    if (currWork.AllProject.Keys.Contains(newProject.ProjectName))
                    {
                        saveResult = IsSave();
                    }
                    if (!(currWork.AllProject.Count < 5))
                    {
                        MessageBox.Show(Localization.GetShonMsg("23019"), Localization.GetShonMsg("2000"));
                        return;
                    }
                }
                uProjNum++;
                // A fresh UndoNum keeps the opened project's undo tables apart from any earlier
                // project's.
                newProject.UndoNum = uProjNum;
                currProject = newProject;
                // The project's six unit flags are copied into the static UnitConversion settings,
                // so display follows the file's units; saving copies them back.
                GarsaLin.Common.UnitConversion.m_bCapacityKw = currProject.m_bCapacityKw;
                GarsaLin.Common.UnitConversion.m_bDimensionsMm = currProject.m_bDimensionsMm;
                GarsaLin.Common.UnitConversion.m_bLengthM = currProject.m_bLengthM;
                GarsaLin.Common.UnitConversion.m_bPressurePa = currProject.m_bPressurePa;
                GarsaLin.Common.UnitConversion.m_bTemperatureC = currProject.m_bTemperatureC;
                GarsaLin.Common.UnitConversion.m_bWeightKg = currProject.m_bWeightKg;
                View_Common.CurProjectInfo = newProject;
                View_Common.CurrentFloor = newProject.AllFloor[0];
                // When the project carries materials, they are loaded into the list view and the
                // calculator's material list is cleared.
                if (currProject.Materias != null)
                {
                    ListViewMag.ChangeTypeReadMaterials(currProject.Materias);
                    BurthenCalc.MaterialList.Clear();
                }
                // AC resolution data is reloaded to match whether the project is heat-pump.
                LoadACResolutions(currProject.IsHeatPump);
                // Any entry with the same name is removed before Add, so the dictionary never sees
                // a duplicate key.
                if (currWork.AllProject.ContainsKey(currProject.ProjectName)) currWork.AllProject.Remove(currProject.ProjectName);
                currWork.AllProject.Add(currProject.ProjectName, currProject);
                isMatching = false;
                DrawConnectLines.ClearCorrespondUnit();
                FrmFastSelect fastSelect;
                if (currProject.IsDrawProject)
                {
                    // An opened drawing project starts with a manager for its first floor only.
                    // Other floors get one the first time they are picked in the tree, where a
                    // missing entry is created.
                    dicUndoMan = new Dictionary<int, UndoManager>();
                    dicUndoMan.Clear();
                    if (currProject.AllFloor.Count > 0)
                    {
                        currChooseFloor = currProject.AllFloor[0];
                        m_undoManager = new UndoManager();
                        dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                        // These checks run against the manager just created.
                        if (m_undoManager.CanUndo())
                        {
                            tsmiUndo.Enabled = true;
                        }
                        if (m_undoManager.CanRedo())
                        {
                            tsmiRedo.Enabled = true;
                        }
                        UpdateToolStates();
                    }
                    if (!ProjectUndo.Keys.Contains(currProject.UndoNum))
                    {
                        ProjectUndo.Add(currProject.UndoNum, dicUndoMan);
                    }
                    timer1.Enabled = true;
                    panel1.Enabled = true;
                    panel1.Visible = true;
                    panel2.Enabled = true;
                    if (panelShowAll != null)
                    {
                        panelShowAll.Enabled = true;
                    }
                    kcmFloorSave.Enabled = true;
                    if (listViewControl != null)
                    {
                        listViewControl.Enabled = true;
                    }
                    if (listViewControl2 != null)
                    {
                        listViewControl2.Enabled = true;
                    }
                }
                else
                {
                    // Unlike new projects, an opened non-drawing project also disables both list
                    // views. The fast-select dialog then opens when a floor exists.
                    timer1.Enabled = false;
                    panel1.Enabled = false;
                    panel1.Visible = false;
                    panel2.Enabled = false;
                    if (panelShowAll != null)
                    {
                        panelShowAll.Enabled = false;
                    }
                    kcmFloorSave.Enabled = false;
                    if (listViewControl != null)
                    {
                        listViewControl.Enabled = false;
                    }
                    if (listViewControl2 != null)
                    {
                        listViewControl2.Enabled = false;
                    }
                    if (currProject.AllFloor.Count > 0)
                    {
                        currChooseFloor = currProject.AllFloor[0];
                        fastSelect = new FrmFastSelect(currProject);
                        fastSelect.ShowDialog();
                    }
                }
                // Rebuilds the tree, refreshes the piping data source and, when a current floor is
                // set, its layout, then repaints.
                ProjectTree();
                GarsaLin.Common.PipingHelper.RefleshDataSource(currProject);
                if (View_Common.CurrentFloor != null)
                {
                    GarsaLin.Common.LocationHelper.RefleshLayout(currProject, View_Common.CurrentFloor);
                }
                tfNeedPaint = true;
                UpdateTwoScroll();
                isOpenGhs = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开项目时出错.", "提示");
                Logger.Write("FrmMain类中打开项目时出现问题,kcmProjectOpen_Click()." + ex.ToString());
            }
        }

        // 保存项目
        private void kcmProjectSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing unless there is both a workspace and a current project.
                if (currWork == null || currProject == null)
                {
                    return;
                }
                // A project with no floors is not written; a message is shown instead.
                if (currProject.AllFloor.Count < 1)
                {
                    MessageBox.Show(Localization.GetShonMsg("23024"), Localization.GetShonMsg("2000"));
                    return;
                }
                // Before writing, the current unit flags, area and language are stamped onto the
                // project. Reopening restores those units, and the area check on open compares
                // against this AreaId.
                currProject.m_bCapacityKw = GarsaLin.Common.UnitConversion.m_bCapacityKw;
                currProject.m_bDimensionsMm = GarsaLin.Common.UnitConversion.m_bDimensionsMm;
                currProject.m_bLengthM = GarsaLin.Common.UnitConversion.m_bLengthM;
                currProject.m_bPressurePa = GarsaLin.Common.UnitConversion.m_bPressurePa;
                currProject.m_bTemperatureC = GarsaLin.Common.UnitConversion.m_bTemperatureC;
                currProject.m_bWeightKg = GarsaLin.Common.UnitConversion.m_bWeightKg;
                currProject.AreaId = Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);
                currProject.Language = LocalSetting.SettingPar.Language;
                FileMag.SaveProject(currProject);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存项目时有问题.", "提示");
                Logger.Write("FrmMain类中保存项目时出现问题,kcmProjectSave_Click()." + ex.ToString());
            }
        }

        // 打开最近使用的项目文件
        private void kcmProjectOpenLast_Click(object sender, EventArgs e)
        {
            try
            {
                HomeWork work;
                if (currWork == null)
                {
                    work = new HomeWork();
                    currWork = work;
                }
                ProjectInfo project = new ProjectInfo();
                string filePath = string.Empty;
                // Recent files come from the stored configuration; with none, the command ends
                // silently.
                List<ReserveInfo.UsedFile> lastFiles = ReserveInfo.ConfigHelperManager.getLastFiles();
                if (lastFiles == null || lastFiles.Count < 1)
                {
                    return;
                }
                FrmOpenLast openLast = new FrmOpenLast(lastFiles);
                if (DialogResult.OK == openLast.ShowDialog())
                {
                    // The path chosen in the recent-files dialog is passed to the loader.
                    filePath = openLast.getFilePath();
                    project = FileMag.OpenLastProject(filePath);
                    // An unreadable file stops here, before the workspace is touched.
                    if (project == null)
                    {
                        return;
                    }
                    // The save prompt runs only when projects are open.
                    if (currWork.AllProject.Count > 0)
                    {
                        // Cancel at the save prompt keeps the open projects and stops.
                        if (IsSave() == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (currProject != null)
                    {
                        // A change of project kind needs confirmation before the open projects are
                        // closed.
                        if (currProject.IsDrawProject && !project.IsDrawProject)
                        {
                            if (MessageBox.Show(Localization.GetShonMsg("23021"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            currWork.AllProject.Clear();
                        }
                        else if (!currProject.IsDrawProject && project.IsDrawProject)
                        {
                            if (MessageBox.Show(Localization.GetShonMsg("23022"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            currWork.AllProject.Clear();
                        }
                    }
                    // Open projects are dropped only once neither prompt was refused.
                    currWork.AllProject.Clear();
                    if (project.AllFloor.Count < 1)
                    {
                        MessageBox.Show(Localization.GetShonMsg("23023"));
                        return;
                    }
                    uProjNum++;
                    // A fresh UndoNum separates this project's undo tables from earlier ones.
                    project.UndoNum = uProjNum;
                    currProject = project;
                    if (currProject == null)
                    {
                        return;
                    }
                    // When the project carries materials, they are loaded into the list view and
                    // the calculator's material list is cleared.
                    if (currProject.Materias != null)
                    {
                        ListViewMag.ChangeTypeReadMaterials(currProject.Materias);
                        BurthenCalc.MaterialList.Clear();
                    }
                    LoadACResolutions(currProject.IsHeatPump);
                    // The workspace was cleared above, so adding under the project name cannot
                    // clash.
                    currWork.AllProject.Add(currProject.ProjectName, currProject);
                    if (currProject.IsDrawProject)
                    {
                        // A drawing project gets an undo table holding only its first floor's
                        // manager, registered under its UndoNum, and the drawing controls are
                        // enabled.
                        dicUndoMan = new Dictionary<int, UndoManager>();
                        dicUndoMan.Clear();
                        if (currProject.AllFloor.Count > 0)
                        {
                            currChooseFloor = currProject.AllFloor[0];
                            m_undoManager = new UndoManager();
                            dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                            if (m_undoManager.CanUndo())
                            {
                                tsmiUndo.Enabled = true;
                            }
                            if (m_undoManager.CanRedo())
                            {
                                tsmiRedo.Enabled = true;
                            }
                            UpdateToolStates();
                        }
                        if (!ProjectUndo.Keys.Contains(currProject.UndoNum))
                        {
                            ProjectUndo.Add(currProject.UndoNum, dicUndoMan);
                        }
                        timer1.Enabled = true;
                        panel1.Enabled = true;
                        panel1.Visible = true;
                        panel2.Enabled = true;
                        if (panelShowAll != null)
                        {
                            panelShowAll.Enabled = true;
                        }
                        kcmFloorSave.Enabled = true;
                        if (listViewControl != null)
                        {
                            listViewControl.Enabled = true;
                        }
                        if (listViewControl2 != null)
                        {
                            listViewControl2.Enabled = true;
                        }
                    }
                    else
                    {
                        if (currProject.AllFloor.Count > 0)
                        {
                            // A non-drawing project opens the fast-select dialog for its first
                            // floor.
                            currChooseFloor = currProject.AllFloor[0];
                            FrmFastSelect fastSelect = new FrmFastSelect(currProject);
                            fastSelect.ShowDialog();
                        }
                    }
                    // Refreshes the piping data source for the loaded project before the tree is
                    // rebuilt.
                    GarsaLin.Common.PipingHelper.RefleshDataSource(currProject);
                    ProjectTree();
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; no message is shown to the user.
                Logger.Write("FrmMain类中打开最近使用的项目文件时出现问题,kcmProjectOpenLast_Click()." + ex.ToString());
            }
        }

        // 打开快速选型工程
        private void kcmProjectFastSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (currProject != null)
                {
                    // Fast select applies only to a non-drawing current project; otherwise the
                    // command does nothing.
                    if (!currProject.IsDrawProject)
                    {
                        FrmFastSelect fastSelect = new FrmFastSelect(currProject);
                        fastSelect.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开快速选型工程时出错.", "提示");
                Logger.Write("FrmMain类打开快速选型工程时出现问题,kcmProjectFastSelect_Click()." + ex.ToString());
            }
        }

        private void kdbFloor_Click(object sender, EventArgs e)
        {
        }

        // 编辑当前系统
        private void kcmFloorEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // Opens the floor dialog on the current floor with mode 1; on OK the tree is
                    // rebuilt so its labels match the edited floor.
                    FrmFloor floorForm = new FrmFloor(currChooseFloor, currProject, 1);
                    if (DialogResult.OK == floorForm.ShowDialog())
                    {
                        ProjectTree();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("编辑当前系统时出错.", "提示");
                Logger.Write("FrmMain类中编辑当前系统时出现问题,kcmFloorEdit_Click()." + ex.ToString());
            }
        }
    }
}
