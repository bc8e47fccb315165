/*
 * Handles the main window's keyboard shortcuts, toolbar buttons and menu commands for the floor
 * drawing. Ctrl+Z and Ctrl+Y drive the undo manager in m_undoManager. Delete either removes the
 * selected connection lines or, after a confirmation, removes the frame-selected rooms, outdoor
 * units, branch units and mode converters with their connection points and lines, then replaces
 * the undo manager and sets tfNeedPaint. Toolbar buttons are enabled from the current floor's unit
 * contents and the signed-in user's permissions. Other handlers fill the project tree, send client
 * details to the service, scroll a notice label on a timer, export the drawing as a JPEG, and open
 * owned modal dialogs, mostly catching and logging exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.UndoSupport;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using DranoRen.ServiceEntity;
using System.ServiceModel;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 键盘对应操作

        /// <summary>
        /// Chooses the action from the key: Ctrl+Z undoes, Ctrl+Y redoes, Delete deletes, and any
        /// other key does nothing. One try block covers every branch. If an exception is thrown
        /// partway through a delete, the removals already made stay in place, and the error is
        /// reported through the message box and the log.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.Z)
                {
                    //撤销
                    if (m_undoManager != null)
                    {
                        // A null m_undoManager makes Ctrl+Z do nothing. UpdateUndoType runs right
                        // after Undo so that any state it reads from the manager matches the new
                        // position.
                        m_undoManager.Undo();
                        UpdateUndoType();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.Y)
                {
                    //重做
                    if (m_undoManager != null)
                    {
                        // Redo follows the same pattern as undo and also skips the call when no
                        // manager exists.
                        m_undoManager.Redo();
                        UpdateUndoType();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    //删除
                    if (!IsFrameRoomACChoose())
                    {
                        // When no unit is frame-selected, Delete acts on connection lines. The
                        // selected lines are collapsed to their distinct LineType Guids so that
                        // each type is processed once. Example: three selected lines share type A
                        // and one has type B, so lstGuid ends as [A, B] and the deletion below
                        // runs twice.
                        List<Guid> lstGuid = new List<Guid>();
                        foreach (ConnectLine conline in currChooseFloor.conLineList.FindAll(p => p.isSelected == true))
                        {
                            if (!lstGuid.Contains(conline.LineType))
                            {
                                lstGuid.Add(conline.LineType);
                            }
                        }
                        foreach (Guid guid in lstGuid)
                        {
                            // Find returns the first line in the whole list with this LineType,
                            // whether or not that line is selected. Its primeHeadPoint and
                            // primeTailPoint then decide which connected lines
                            // DeleteConnectedConLine removes.
                            ConnectLine line = currChooseFloor.conLineList.Find(p => p.LineType == guid);
                            if (line != null)
                            {
                                //删除冷凝水连接线
                                DrawConnectLines.DeleteConnectLine(line, currChooseFloor, currProject);

                                //删除连接至点连接线(包括冷凝水连接线)
                                DrawConnectLines.DeleteConnectedConLine(line.primeHeadPoint, line.primeTailPoint, currChooseFloor, currProject);
                            }
                        }
                        // The connection-line path returns here. It skips the confirmation dialog
                        // and does not reach the undo reset, UpdateToolStates or tfNeedPaint at
                        // the end of the unit branch.
                        return;
                    }
                    //确认是否删除
                    if (!IsEnsureDelete())
                    {
                        // If the user answers No, or the dialog fails, nothing on the floor is
                        // changed.
                        return;
                    }
                    // Rooms are removed while the list is being walked by index. The i-- after
                    // Remove makes the element that shifts into slot i get checked on the next
                    // pass. Example: rooms [A, B, C] with B selected at i=1; C moves to index 1, i
                    // becomes 0 and then 1 again, so C is still checked.
                    List<RoomUnit> lstAllRoom = currChooseFloor.AllRoomUnit;
                    //删除对应的室内机以及管道
                    for (int i = 0; i < lstAllRoom.Count; i++)
                    {
                        RoomUnit rm = lstAllRoom[i];
                        if (rm.IsFrameChoose)
                        {
                            lstAllRoom.Remove(rm);
                            i--;
                            //判断是否是匹配
                            bool product = false;
                            // product is true when the removed room held at least one branch,
                            // outdoor or indoor unit. Only then is isGetConLineAgain set, which
                            // marks the connection lines for recomputation.
                            if (rm.BranchUnitList.Count > 0
                                || rm.ODACUnitList.Count > 0
                                || rm.IDACUnitList.Count > 0)
                            {
                                product = true;
                            }
                            // For each unit inside the room, its related connection points are
                            // deleted first and then its connection lines. isMatching is passed by
                            // ref, so each of these calls can change the form's matching flag.
                            foreach (BranchUnit branch in rm.BranchUnitList)
                            {
                                DrawConnectLines.DeleteBranchRelatedConnectPoint(currProject, currChooseFloor, branch, ref isMatching);
                                DrawConnectLines.RemoveBranchConnectLine(branch, currChooseFloor, currProject);
                            }
                            foreach (ODACUnit odac in rm.ODACUnitList)
                            {
                                DrawConnectLines.DeleteODACRelatedConnectPoints(currProject, currChooseFloor, odac, ref isMatching);
                                DrawConnectLines.RemoveODACConnectLine(odac, currChooseFloor, currProject);
                            }
                            foreach (IDACUnit idac in rm.IDACUnitList)
                            {
                                DrawConnectLines.DeleteIDACRelatedConnectPoints(currProject, currChooseFloor, idac, ref isMatching);
                                DrawConnectLines.RemoveIDACConnectLine(idac, currChooseFloor, currProject);
                            }
                            if (product)
                            {
                                DrawConnectLines.isGetConLineAgain = true;//删除空调后重新获取管线
                            }
                        }
                    }
                    // Frame-selected outdoor units stay in ODACUnitList and are reset in place.
                    // Their view data is cleared, their model is blanked, and their connection
                    // points are detached.
                    List<ODACUnit> lstOdac = currChooseFloor.ODACUnitList;
                    //删除对应的管道
                    for (int i = 0; i < lstOdac.Count; i++)
                    {
                        ODACUnit odac = lstOdac[i];
                        if (odac.IsFrameChoose)
                        {
                            // The view is paired with the unit by position: ViewODUSList[i] is
                            // taken to belong to ODACUnitList[i]. The Count check skips clearing
                            // the view when the view list has no entry at that index.
                            if (currChooseFloor.ViewODUSList.Count > i)
                            {
                                View_ODUS viewodus = currChooseFloor.ViewODUSList[i];
                                viewodus.BranchsOfOdus.Clear();
                                viewodus.SelectedModelItem.Clear();
                                viewodus.ImgItemsList.Clear();
                            }
                            View_ODUS.ResetOdus(odac);
                            DrawConnectLines.DeleteODACRelatedConnectPoints(currProject, currChooseFloor, odac, ref isMatching);
                            DrawConnectLines.RemoveODACConnectLine(odac, currChooseFloor, currProject);

                            DrawConnectLines.isGetConLineAgain = true;//删除ODAC且重置ODAC后，重新计算连接线

                            // Each connection point gets a new CorrespondUnit as its tail, and its
                            // match and selection flags are cleared. After this the point no
                            // longer refers to the unit it was connected to before.
                            for (int j = 0; j < odac.connectPointList.Count; j++)
                            {
                                odac.connectPointList[j].tailUnit = new CorrespondUnit();
                                odac.connectPointList[j].isMatch = false;
                                odac.connectPointList[j].isSelected = false;
                            }
                            odac.Model = "";
                            // Clearing IsFrameChoose keeps the reset unit from counting as
                            // selected again, for example in IsFrameRoomACChoose on the next
                            // Delete.
                            odac.IsFrameChoose = false;
                        }
                    }
                    // Branch units use the same remove-then-decrement walk as rooms. Each branch
                    // leaves the list before its connection points and lines are deleted.
                    List<BranchUnit> lstBranch = currChooseFloor.BranchUnitList;
                    //删除对应的管道
                    for (int i = 0; i < lstBranch.Count; i++)
                    {
                        BranchUnit branch = lstBranch[i];
                        if (branch.IsFrameChoose)
                        {
                            lstBranch.Remove(branch);
                            i--;
                            DrawConnectLines.DeleteBranchRelatedConnectPoint(currProject, currChooseFloor, branch, ref isMatching);
                            DrawConnectLines.RemoveBranchConnectLine(branch, currChooseFloor, currProject);
                            DrawConnectLines.isGetConLineAgain = true;//删除机组连接线
                        }
                    }
                    // Mode converters use the same walk. They also set isGetConLineAgain so the
                    // connection lines are rebuilt after the removal.
                    List<ModeConvertUnit> lstModeConvert = currChooseFloor.ModeConvertUnitList;
                    //删除对应的集中模式转换器管道
                    for (int i = 0; i < lstModeConvert.Count; i++)
                    {
                        ModeConvertUnit convert = lstModeConvert[i];
                        if (convert.IsFrameChoose)
                        {
                            lstModeConvert.Remove(convert);
                            i--;
                            DrawConnectLines.DeleteModeConvertRelatedConnectPoint(currProject, currChooseFloor, convert, ref isMatching);
                            DrawConnectLines.RemoveModeConvertConnectLine(convert, currChooseFloor, currProject);
                            DrawConnectLines.isGetConLineAgain = true;//删除机组连接线
                        }
                    }
                    // After a unit deletion, a fresh UndoManager replaces the current one, so
                    // earlier steps can no longer be undone. Unlike picDelete_Click, this manager
                    // is not stored in dicUndoMan under the floor's Num.
                    m_undoManager = new UndoManager();
                    UpdateUndoType();
                    // The toolbar is refreshed because the floor may now hold no units, in which
                    // case CheckIsExistedACBranch disables the delete button.
                    UpdateToolStates();
                    tfNeedPaint = true;
                }
            }
            catch (Exception ex)
            {
                // The user sees a generic message, while the full exception text goes to the log.
                MessageBox.Show("键盘按键操作出错.", "提示");
                Logger.Write("FrmMain类中键盘按键操作出现问题,FrmMain_KeyDown()." + ex.ToString());
            }
        }

        /// <summary>
        /// Returns true as soon as any branch unit, outdoor unit, room or mode converter on the
        /// current floor has IsFrameChoose set, checking them in that order. It returns false when
        /// there is no project, no floor, nothing selected, or an exception occurs.
        /// </summary>
        private bool IsFrameRoomACChoose()
        {
            try
            {
                // The project and floor null checks come first so the list accesses below never
                // dereference null.
                if (currProject == null)
                {
                    return false;
                }
                if (currChooseFloor == null)
                {
                    return false;
                }
                //判断界面是否有对象选中
                if (currChooseFloor.BranchUnitList.Count > 0)
                {
                    foreach (BranchUnit branch in currChooseFloor.BranchUnitList)
                    {
                        if (branch.IsFrameChoose)
                        {
                            return true;
                        }
                    }
                }
                if (currChooseFloor.ODACUnitList.Count > 0)
                {
                    foreach (ODACUnit odac in currChooseFloor.ODACUnitList)
                    {
                        if (odac.IsFrameChoose)
                        {
                            return true;
                        }
                    }
                }
                if (currChooseFloor.AllRoomUnit.Count > 0)
                {
                    foreach (RoomUnit item in currChooseFloor.AllRoomUnit)
                    {
                        if (item.IsFrameChoose)
                        {
                            return true;
                        }
                    }
                }
                if (currChooseFloor.ModeConvertUnitList.Count > 0)
                {
                    foreach (ModeConvertUnit item in currChooseFloor.ModeConvertUnitList)
                    {
                        if (item.IsFrameChoose)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中检查界面是否有对象被框选中时异常,IsFrameRoomACChoose()." + ex.ToString());
                // An exception counts as "nothing selected", so in FrmMain_KeyDown the Delete key
                // then goes down the connection-line path.
                return false;
            }
        }

        #endregion

        #region  鼠标点击菜单选项

        /// <summary>
        /// 撤销
        /// </summary>
        private void picUndo_Click(object sender, EventArgs e)
        {
            // Toolbar undo does the same thing as Ctrl+Z, but shows its own error message when it
            // fails.
            try
            {
                if (m_undoManager != null)
                {
                    m_undoManager.Undo();
                    UpdateUndoType();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("【工具栏】中撤销时出错.", "提示");
                Logger.Write("FrmMain类中工具条中撤销时出现问题,picUndo_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 重做
        /// </summary>
        private void picRedo_Click(object sender, EventArgs e)
        {
            // Toolbar redo mirrors Ctrl+Y and does nothing when no undo manager exists.
            try
            {
                if (m_undoManager != null)
                {
                    m_undoManager.Redo();
                    UpdateUndoType();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("【工具栏】重做时出错.", "提示");
                Logger.Write("FrmMain类中[工具栏]重做时出现问题,picRedo_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void picDelete_Click(object sender, EventArgs e)
        {
            // Removes every air-conditioning system on the current floor through DeleteFloorAllAC
            // once the user confirms. It then gives that floor a fresh undo manager. With no
            // current floor, or a No answer, nothing happens.
            try
            {
                if (currChooseFloor != null)
                {
                    if (IsEnsureDelete())
                    {
                        DrawConnectLines.DeleteFloorAllAC(currProject, currChooseFloor, ref isMatching);
                        // When dicUndoMan is null, the floor is still cleared, but m_undoManager
                        // is not replaced and UpdateUndoType is not called.
                        if (dicUndoMan != null)
                        {
                            //当前撤销重做对象
                            m_undoManager = new UndoManager();
                            // Remove followed by Add replaces an existing entry for this floor
                            // number. Calling Add alone on a key that is already present would
                            // throw ArgumentException.
                            if (dicUndoMan.Keys.Contains(currChooseFloor.Num))
                            {
                                dicUndoMan.Remove(currChooseFloor.Num);//若包含当前楼层键，表明已绘制过图形且进行过撤销重做操作，（替换）重置对应的撤销重做对象
                                dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                            }
                            else
                            {
                                dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                            }
                            UpdateUndoType();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("【工具栏】删除所有空调系统有问题.", "提示");
                Logger.Write("FrmMain类中[工具栏]删除空调系统时异常,picDelete_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 检查选中楼层是否存在至少一台室内机
        /// </summary>
        private bool CheckIsExistedACBranch()
        {
            // Returns true when the floor directly holds any outdoor or branch unit, or when any
            // room holds indoor, branch or outdoor units. Example: both floor lists are empty but
            // one room has one indoor unit, so the room loop returns true. It returns false for a
            // null floor, an empty floor or an exception.
            try
            {
                //判断当前是否有室内机
                if (currChooseFloor != null)
                {
                    if (currChooseFloor.ODACUnitList.Count > 0)
                    {
                        return true;
                    }
                    if (currChooseFloor.BranchUnitList.Count > 0)
                    {
                        return true;
                    }
                    if (currChooseFloor.AllRoomUnit.Count > 0)
                    {
                        foreach (RoomUnit item in currChooseFloor.AllRoomUnit)
                        {
                            if (item.IDACUnitList.Count > 0)
                            {
                                return true;
                            }
                            else if (item.BranchUnitList.Count > 0)
                            {
                                return true;
                            }
                            else if (item.ODACUnitList.Count > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中[工具栏]检查是否存在空调系统时异常,CheckIsExistedACBranch()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 更新工具栏状态
        /// </summary>
        public void UpdateToolStates()
        {
            // The delete button follows CheckIsExistedACBranch. The download button and both
            // review buttons follow the current user's Potency flags. Each enabled or disabled
            // state loads a matching image from the skin folder under the startup path; the
            // disabled image is the same name with an "f" added.
            try
            {
                //删除
                if (CheckIsExistedACBranch())
                {
                    picDelete.Enabled = true;
                    // Image.FromFile throws when the file is missing. The catch below logs the
                    // error, and the buttons handled after that point keep their previous state.
                    picDelete.Image = Image.FromFile(Application.StartupPath + "/skin/delete.png");
                }
                else
                {
                    picDelete.Enabled = false;
                    picDelete.Image = Image.FromFile(Application.StartupPath + "/skin/deletef.png");
                }
                //下载上传样板间
                if (DranoRen.ServiceFacade.UserBase.User.Potency.CanDownloadExportFile)
                {
                    picDownProject.Enabled = true;
                    picDownProject.Image = Image.FromFile(Application.StartupPath + "/skin/Down.png");
                }
                else
                {
                    picDownProject.Enabled = false;
                    picDownProject.Image = Image.FromFile(Application.StartupPath + "/skin/Downf.png");
                }
                //审核方案
                if (DranoRen.ServiceFacade.UserBase.User.Potency.CanCheckupTempletProject)
                {
                    picCheckOk.Enabled = true;
                    picCheckNo.Enabled = true;
                    picCheckOk.Image = Image.FromFile(Application.StartupPath + "/skin/checkok.png");
                    picCheckNo.Image = Image.FromFile(Application.StartupPath + "/skin/checkno.png");
                }
                else
                {
                    picCheckOk.Enabled = false;
                    picCheckNo.Enabled = false;
                    picCheckOk.Image = Image.FromFile(Application.StartupPath + "/skin/checkokf.png");
                    picCheckNo.Image = Image.FromFile(Application.StartupPath + "/skin/checknof.png");
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中[工具栏]更新删除图标状态时异常,UpdateToolDelete()." + ex.ToString());
            }
        }

        /// <summary>
        /// 显示提示框是否确定删除
        /// </summary>
        /// <returns>是/否</returns>
        private bool IsEnsureDelete()
        {
            // Shows a Yes/No question box. Its text and caption come from the localization lookup
            // by message id. The method returns true only for Yes.
            try
            {
                string strText = VALVAFEN.Comm.Localization.GetShonMsg("23005");
                string strCaption = VALVAFEN.Comm.Localization.GetShonMsg("2000");
                MessageBoxButtons enButton = MessageBoxButtons.YesNo;
                MessageBoxIcon enIcon = MessageBoxIcon.Question;
                DialogResult resule = MessageBox.Show(strText, strCaption, enButton, enIcon);
                if (resule == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示删除提示对话框出错.", "提示");
                Logger.Write("FrmMain类中删除用提示对话框时异常,IsEnsureDelete()." + ex.ToString());
                // A failure to show the dialog counts as a refusal, so the caller cancels the
                // delete.
                return false;
            }
        }

        /// <summary>
        /// 更新同开率
        /// </summary>
        private void UpdateSyncIndex()
        {
            try
            {
                if (currProject != null)
                {
                    // The range check is inclusive at both ends. For example, a SyncIndex of 30 or
                    // 100 takes the first branch and 29 takes the else branch.
                    if ((currProject.SyncIndex >= 30) && (currProject.SyncIndex <= 100))
                    {
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中更新同开率时出现问题,UpdateSyncIndex()." + ex.ToString());
            }
        }

        #endregion

        #region 工具栏

        #region 下载、上传过程

        /// <summary>
        /// 工具栏下载方案（样板间）
        /// </summary>
        private void picDownProject_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("点击【工具栏】下载方案时有问题.", "提示");
                Logger.Write("FrmMain类中点击工具栏上传样板间按钮时出现问题,picTemplet_Click()." + ex.ToString());
            }
        }

        #endregion

        #region 修改审核状态

        /// <summary>
        ///工具栏审核方案通过
        /// </summary>
        private void picCheckOk_Click(object sender, EventArgs e)
        {
            // EndpointNotFoundException is caught before the general Exception. An unreachable
            // service endpoint therefore shows a network message, while other errors are only
            // logged.
            try
            {
            }
            catch (EndpointNotFoundException ex)
            {
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核方案通过连接服务器异常:" + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中点击工具栏审核方案通过按钮时有问题,picCheckOk_Click()." + ex.ToString());
            }
        }

        /// <summary>
        ///工具栏审核方案不通过
        /// </summary>
        private void picCheckNo_Click(object sender, EventArgs e)
        {
            // Uses the same catch order as the approve handler: the network message appears only
            // for EndpointNotFoundException.
            try
            {
            }
            catch (EndpointNotFoundException ex)
            {
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核方案不通过连接服务器异常:" + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中点击工具栏审核方案不通过按钮时有问题,picCheckNo_Click()." + ex.ToString());
            }
        }

        #endregion


        #endregion

        #region 左边树菜单


        /// <summary>
        /// 更新TreeView视图
        /// </summary>
        /// <param name="Work">工作区</param>
        public void BindListLogin(HomeWork Work)
        {
            // Stores the work area and clears the tree. It then appends one node per project, with
            // trailing spaces added to the name, and inserts one node per floor. UpdateListPanel
            // runs whether or not a work area was given.
            try
            {
                currWork = Work;
                TreeClear();//清空项目树视图
                if (currWork != null)
                {
                    Dictionary<string, ProjectInfo>.ValueCollection lProject = currWork.AllProject.Values;
                    foreach (ProjectInfo proInfo in lProject)
                    {
                        TreeAppend(proInfo.ProjectName + "        ");
                        foreach (Floor floor in proInfo.AllFloor)
                        {
                            TreeInser(floor.FloorName + "       ");
                            // After the loops, currChooseFloor holds the last floor enumerated and
                            // currProject the last project enumerated. With a null work area, both
                            // keep their previous values.
                            currChooseFloor = floor;
                        }
                        currProject = proInfo;
                    }
                }
                UpdateListPanel();//更新buttonnav
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新项目树视图时出错.", "提示");
                Logger.Write("FrmMain类中更新项目树视图时出现问题,ProjectTree()." + ex.ToString());
            }
        }
        #endregion

        #region 获取人数

        /// <summary>
        /// 获取用户人数
        /// </summary>
        private void InitPeopleCount()
        {
            // Caches the current service user in myUser and then uploads the client details. The
            // bool returned by UploadUserSoftwareInfo is not checked here.
            try
            {
                myUser = DranoRen.ServiceFacade.UserBase.User;
                UploadUserSoftwareInfo();
            }
            catch (EndpointNotFoundException ex)
            {
                Logger.Write("获取主界面上方滚动通知信息出错,ShowMessagesTitle()." + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }

        /// <summary>
        /// 上传软件信息（IP地址、所在地区、版本信息、注册号）
        /// </summary>
        private bool UploadUserSoftwareInfo()
        {
            // Collects the client IP and a location label, plus the local version and registration
            // number, and sends them in two service calls under the current user's name. It
            // returns true only when both calls finish. It returns false on any exception, and
            // shows a message box only when the endpoint cannot be found.
            try
            {
                ////获取本地IP地址
                string strLocalIP = "";
                string strLocalIPLocation = "";
                // When NetworkStyle is 1, the code first tries a web lookup for the IP and its
                // location. If that fails, it falls back to the local address with a fixed "not
                // obtained" label. Any other NetworkStyle uses the local address with the
                // head-office LAN label.
                if (DranoRen.NetManager.NetworkStyle == 1)
                {
                    ////获取本地IP地址
                    if (!CommonInfo.GetRealIPByWeb(out strLocalIP, out strLocalIPLocation))
                    {
                        strLocalIP = CommonInfo.GetLocalIPAddress();
                        strLocalIPLocation = "未能成功获取";
                    }
                }
                else//只适用于总部局域网的IP地址
                {
                    strLocalIP = CommonInfo.GetLocalIPAddress();
                    strLocalIPLocation = "总部局域网";
                }             
                string version = CommonInfo.GetLocalVersion();//版本
                string registerNum = CommonInfo.GetLocalRegisteredNum(); ;//注册号
                // The first call sends the version, registration number and IP. The second sends
                // only the location label. If the first call throws, the second never runs.
                DranoRen.ServiceFacade.ServiceBase.Face.UpdateSoftwareInfo(DranoRen.ServiceFacade.UserBase.User.UserName, version, registerNum, strLocalIP);
                DranoRen.ServiceFacade.ServiceBase.Face.UpdateSoftwareInfoForIPAddr(DranoRen.ServiceFacade.UserBase.User.UserName, strLocalIPLocation);
                return true;
            }
            catch (EndpointNotFoundException ex)
            {
                MessageBox.Show("获取服务器上数据失败,请检查网络连接!", "提示");
                Logger.Write("获取软件版本信息写入服务器数据库出错,GetUserSoftwareInfo()." + ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("获取软件版本信息写入服务器数据库的过程出错,GetUserSoftwareInfo()." + ex.ToString());
                return false;
            }
        }

        #endregion

        #region 获取主界面消息

        /// <summary>
        /// 获取消息内容
        /// </summary>
        private void GetMsgContent()
        {
            try
            {
                // Turns on the scroll timer at a 120 ms interval and reads the notice text into
                // strMsg from a new ServiceData. timerMsg_Tick calls this method on every tick, so
                // the text is fetched again each time.
                timerMsg.Enabled = true;
                timerMsg.Interval = 120;
                ServiceData serData = new ServiceData();
                strMsg = serData.sData;
            }
            catch (EndpointNotFoundException ex)
            {
                Logger.Write("获取主界面上方滚动通知信息出错,ShowMessagesTitle()." + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }

        /// <summary>
        /// 显示消息主题
        /// </summary>
        private void ShowMessagesTitle()
        {
            try
            {
                // Each call moves the label 8 pixels left. Once its right edge is less than 100,
                // the label jumps to the right edge of kryptonPanel3. Example: Left 40 and width
                // 150 give Right 190, and the wrap happens once Right drops below 100. At 120 ms
                // per tick, the label moves about 67 pixels per second.
                kblMsgTitle.Text = strMsg;
                kblMsgTitle.Left = kblMsgTitle.Left - 8;
                if (kblMsgTitle.Right - 100 < 0)
                {
                    kblMsgTitle.Left = kryptonPanel3.Width;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }

        /// <summary>
        /// 滚动定时器
        /// </summary>
        private void timerMsg_Tick(object sender, EventArgs e)
        {
            // The label is drawn before the text is fetched again, so each tick shows the strMsg
            // read on the previous tick.
            ShowMessagesTitle();
            GetMsgContent();
        }

        /// <summary>
        /// 关闭定时
        /// </summary>
        private void kchbNotes_CheckedChanged(object sender, EventArgs e)
        {
            // The toggle follows the timer's own Enabled state, not the checkbox's Checked value.
            // Turning the timer off also blanks the label.
            if (timerMsg.Enabled)
            {
                kblMsgTitle.Text = "";
                timerMsg.Enabled = false;
            }
            else
            {
                timerMsg.Enabled = true;
            }
        }
        #endregion
        #region 其他菜单事件
        #region 左边菜单二级菜单
        /// <summary>
        /// 室内机细节修正
        /// </summary>
        private void btnRoomEdit_Click(object sender, EventArgs e)
        {
            // Like the other maintenance dialogs below, this one opens modally with this form as
            // its owner, and an OK result triggers no further action here.
            FrmRoomEdit frmRoomEdit = new FrmRoomEdit();
            frmRoomEdit.Owner = this;
            DialogResult result = frmRoomEdit.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        #endregion
        #region 顶部二级菜单
        /// <summary>
        /// 界面语言设置
        /// </summary>        
        private void kcmToolInterfaceSet_Click(object sender, EventArgs e)
        {
            FrmInterfaceSet frm = new FrmInterfaceSet();
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// 方案管理点击事件
        /// </summary>       
        private void lblProject_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 项目管理菜单
        /// </summary>
        private void TdbProject_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region 中部菜单
        private void tsProject_MouseEnter(object sender, EventArgs e)
        {
            // The tsProject hover handlers recolor tsmiProjectManager, not the control named in
            // the handler. Text turns black on enter and back to white on leave.
            tsmiProjectManager.ForeColor = Color.Black;
        }

        private void tsProject_MouseLeave(object sender, EventArgs e)
        {
            tsmiProjectManager.ForeColor = Color.White;
        }

        private void tstbSelectCalc_MouseEnter(object sender, EventArgs e)
        {
            tstbSelectCalc.ForeColor = Color.Black;
        }
        private void tstbSelectCalc_MouseLeave(object sender, EventArgs e)
        {
            tstbSelectCalc.ForeColor = Color.White;
        }
        private void tsBtnTempleKu_MouseEnter(object sender, EventArgs e)
        {
            tsBtnTempleKu.ForeColor = Color.Black;
        }

        private void tsBtnTempleKu_MouseLeave(object sender, EventArgs e)
        {
            tsBtnTempleKu.ForeColor = Color.White;
        }

        private void tsMateriakBtn_MouseEnter(object sender, EventArgs e)
        {
            tsMateriakBtn.ForeColor = Color.Black;
        }

        private void tsMateriakBtn_MouseLeave(object sender, EventArgs e)
        {
            tsMateriakBtn.ForeColor = Color.White;
        }
        private void tsbtnReportExport_MouseEnter(object sender, EventArgs e)
        {
            tsbtnReportExport.ForeColor = Color.Black;
        }

        private void tsbtnReportExport_MouseLeave(object sender, EventArgs e)
        {
            tsbtnReportExport.ForeColor = Color.White;
        }
        private void tsBtnOrders_MouseEnter(object sender, EventArgs e)
        {
            // The tsBtnOrders hover handlers recolor tsmiCentralControl, and the tsbtnSetting and
            // tsbtnAbout handlers below recolor tsmiSystem and tsmiAbout.
            tsmiCentralControl.ForeColor = Color.Black;
        }
        private void tsBtnOrders_MouseLeave(object sender, EventArgs e)
        {
            tsmiCentralControl.ForeColor = Color.White;
        }

        private void tsbtnSetting_MouseEnter(object sender, EventArgs e)
        {
            tsmiSystem.ForeColor = Color.Black;
        }

        private void tsbtnSetting_MouseLeave(object sender, EventArgs e)
        {
            tsmiSystem.ForeColor = Color.White;
        }

        private void tsbtnAbout_MouseEnter(object sender, EventArgs e)
        {
            tsmiAbout.ForeColor = Color.Black;
        }
        private void tsbtnAbout_MouseLeave(object sender, EventArgs e)
        {
            tsmiAbout.ForeColor = Color.White;
        }
        #endregion
        #region 菜单
        #region 系统
        /// <summary>
        /// 出图
        /// </summary>        
        private void 测试出图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region Panel计算比较重要  不清楚的千万别修改
            #region 先计算 矩形工作区右下角的点落在panel中的位置
            // The export size is the visible panel plus 25 pixels for each unit of the scroll
            // bar's Maximum on each axis. Example: an 800x600 panel with hScrollBar1.Maximum 10
            // and vScrollBar1.Maximum 4 gives 1050x700.
            Int32 nPanelWidth = panel1.Width + hScrollBar1.Maximum * 25;
            Int32 nPanelHeight = panel1.Height + vScrollBar1.Maximum * 25;
            #endregion
            #endregion;

            SaveFileDialog dog = new SaveFileDialog();

            dog.Filter = "*.jpeg|*.jpeg";

            if (dog.ShowDialog() == DialogResult.OK)
            {
                //创建一个绘图区域
                Image imag = new Bitmap(nPanelWidth, nPanelHeight);

                //从Bitmap对象创建Graphics对象
                Graphics graph = Graphics.FromImage(imag);
                //平滑曲线
                graph.SmoothingMode = SmoothingMode.AntiAlias;

                //绘制图形
                Image imgCopy = Image.FromFile(Application.StartupPath + "/skin/5.png");
                // The skin background is stretched over the whole bitmap first. PaintRoom and the
                // frame-choose rectangle are then drawn on top, and the layers appear in that
                // order.
                graph.DrawImage(imgCopy, new Rectangle(new Point(0, 0), new Size(nPanelWidth, nPanelHeight)), new Rectangle(0, 0, imgCopy.Width, imgCopy.Height), GraphicsUnit.Pixel);
                PaintRoom(graph, true);
                DrawingFrameChooseRect(graph);

                // The file is written in JPEG format to whatever path the dialog returned.
                imag.Save(dog.FileName, ImageFormat.Jpeg);
            }
        }
        private void 区域维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAREAEdit frmAREAEdit = new FrmAREAEdit();
            frmAREAEdit.Owner = this;
            DialogResult result = frmAREAEdit.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        private void 参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FrmODACEdit frmODACEdit = new FrmODACEdit();
            frmODACEdit.Owner = this;
            DialogResult result = frmODACEdit.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        private void tsmiClose_Click(object sender, EventArgs e)
        {
            // Both Yes and No from IsSave close the work area. Cancel leaves everything open.
            DialogResult result = IsSave();
            if (result == DialogResult.Yes || result == DialogResult.No)
                CloseWork();
            else if (result == DialogResult.Cancel)
            { }

        }
        public void CloseWork()
        {
            // Drops the work area and project references and empties pnl_Button before Init runs.
            // panel1.Refresh then redraws the panel straight away.
            currWork = null;
            currProject = null;
            pnl_Button.Controls.Clear();
            Init();

            panel1.Refresh();//重绘
        }
        #endregion
        #region 设置
        private void 系列静压维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void AttibuteSetingToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FrmODACEdit frmODACEdit = new FrmODACEdit();
            frmODACEdit.Owner = this;
            DialogResult result = frmODACEdit.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }

        #endregion
        #region 关于
        private void tsmiSpec_Click(object sender, EventArgs e)
        {
            if (currProject == null)
            {
                // Without a project, the method shows a localized message and returns, ignoring
                // the user's OK/Cancel choice. Otherwise FrmSpec opens for the current project.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23014"), VALVAFEN.Comm.Localization.GetShonMsg("2000")
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            //项目信息
            FrmSpec frmSpec = new FrmSpec(currProject);
            frmSpec.Owner = this;
            DialogResult result = frmSpec.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        #endregion
        #region 系统管理
        private void tsmiSetting_Click(object sender, EventArgs e)
        {

        }

        private void 外机静压维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmOdusPressure odp = new FrmOdusPressure();
            odp.Owner = this;
            DialogResult result = odp.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        #endregion
        #region 集中管理
        private void tsmiCentralControl_Click(object sender, EventArgs e)
        {
            // With no work area, the handler returns silently. With no project, it shows a message
            // first. FrmTempForm receives both the current floor and the project.
            if (currWork == null)
            {
                return;
            }
            if (currProject == null)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23013"), VALVAFEN.Comm.Localization.GetShonMsg("2000")
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            FrmTempForm frmTempFrom = new FrmTempForm(currChooseFloor, currProject);
            frmTempFrom.Owner = this;
            DialogResult result = frmTempFrom.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        private void 配件清单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currProject == null)
            {
                // The parts list needs a project. Without one, a localized message is shown and no
                // dialog opens.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23012"), VALVAFEN.Comm.Localization.GetShonMsg("2000")
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            FrmPartsList frmPartsList = new FrmPartsList(currProject);
            frmPartsList.Owner = this;
            DialogResult result = frmPartsList.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        #endregion
        #endregion
        #endregion

        #region 刷新
        private void kcmFloor_Popup(object sender, EventArgs e)
        {
        }

        private void IdacControllerList(object sender, EventArgs e)
        {            
            GarsaLin.Forms.FrmIdacControllerList frmIdacController = new GarsaLin.Forms.FrmIdacControllerList();
            frmIdacController.Owner = this;
            DialogResult result = frmIdacController.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// 外机结霜参数
        /// </summary>        
        private void tsmiFrostingCoefficient_Click(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmFrostingCoefficient frmAddNris = new GarsaLin.Forms.FrmFrostingCoefficient();
            frmAddNris.Owner = this;
            DialogResult result = frmAddNris.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }
        #endregion

        private void tsmiHeatingMatchCoefficient(object sender, EventArgs e)
        {
            GarsaLin.Forms.FrmHeatingMatchCoefficient frmAddNris = new GarsaLin.Forms.FrmHeatingMatchCoefficient();
            frmAddNris.Owner = this;
            DialogResult result = frmAddNris.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }

        private void 修正系数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.FrmEcelxImport frmAddNris = new Forms.FrmEcelxImport();
            frmAddNris.Owner = this;
            DialogResult result = frmAddNris.ShowDialog();
            if (result == DialogResult.OK)
            {
            }
        }

        private void btnopenError_Click(object sender, EventArgs e)
        {
            // FrmError receives the current floor, which may be null, and opens modally without an
            // owner being set.
            GarsaLin.Forms.FrmError errorlist = new GarsaLin.Forms.FrmError(currChooseFloor);
            if (DialogResult.OK == errorlist.ShowDialog())
            {

            }
        }

        #region 
        private void 内机修正系数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the indoor-unit coefficient dialog modally, and an OK result triggers no
            // further action.
            Forms.FrmCoolingHeatingCoefficient fr = new Forms.FrmCoolingHeatingCoefficient();
            if (DialogResult.OK == fr.ShowDialog())
            {

            }
        }
        #endregion
        #region
        private void panel1_MouseEnter(object sender, EventArgs e)
        {
        }
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion

        private void tsmiNewWind_Click(object sender, EventArgs e)
        {
            // The fresh-air pressure dialog follows the same modal pattern, with no owner set.
            GarsaLin.Forms.FrmNewWindPressure fr = new GarsaLin.Forms.FrmNewWindPressure();
            if (DialogResult.OK == fr.ShowDialog())
            {

            }

        }

        private void 内机静压高低顺序维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The indoor static-pressure order dialog opens modally, and its result is not used.
            Forms.FrmidusPressEdit fr = new Forms.FrmidusPressEdit();
            if (DialogResult.OK == fr.ShowDialog())
            {

            }
        }

        private void tsmiFrmlangeuage_Click(object sender, EventArgs e)
        {
            // The language dialog opens modally, and nothing is reapplied here after OK.
            GarsaLin.Forms.FrmLangeuage fr = new GarsaLin.Forms.FrmLangeuage();
            if (DialogResult.OK == fr.ShowDialog())
            {

            }
        }
    }
}
