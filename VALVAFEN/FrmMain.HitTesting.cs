/*
 * Hit-tests mouse coordinates against the current floor's walls, windows, doors, indoor and
 * outdoor units, branch pipes, mode converters and connect lines, and stores each hit in a
 * form-level currChoose... field that other handlers then read. The unit tests call IsChooseRoom
 * first and scan currChooseRoom's lists before the floor-level lists. On a left click they pass
 * the hit unit to DrawConnectLines, which may change isMatching by ref; a change from true to
 * false sets DrawConnectLines.isGetConLineAgain. The ruler edit runs in order: IsChooseTickMark
 * picks a shape and fills tbTickMark, then Enter in that box calls SetNewTickMark to apply the
 * size. Context-menu handlers delete, edit, lock, copy and paste rooms and record undo commands;
 * every method except copyMenu_Click reports exceptions in a message box and the log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VALVAFEN.Common;
using VALVAFEN.Draw;
using VALVAFEN.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.UndoSupport;


using IxdaRa;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 11 选中可编辑项
        #region 11.1 选中属性
        #region 11.1.1 判断鼠标点击位置是否在外墙上
        /// <summary>
        /// Scans the outer walls of every room on the current floor and stores a hit in
        /// currChooseOutWall. The break leaves only the inner wall loop, so later rooms are still
        /// scanned, and a later room whose outer wall also contains the point replaces the stored
        /// wall. On a miss, currChooseOutWall keeps whatever value it had before.
        /// </summary>
        private bool IsChooseOutWall(int X, int Y)
        {
            try
            {
                // With no floor chosen there is nothing to test, and the stored wall is left
                // untouched.
                if (this.currChooseFloor == null)
                {
                    return false;
                }
                bool flag = false;
                List<RoomUnit> roomList = currChooseFloor.AllRoomUnit;
                foreach (RoomUnit r in roomList)
                {
                    foreach (WallUnit w in r.AllOWall)
                    {
                        if (w.IsChoose(X, Y))
                        {
                            currChooseOutWall = w;
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The user sees a short notice and the full exception text goes to the log.
                // Returning false makes callers treat a failure the same as a miss.
                MessageBox.Show("选中外墙操作有问题.", "提示");
                Logger.Write("FrmMain类中选中外墙操作中出现有问题,IsChooseOutWall()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.2 判断鼠标点击位置是否在内墙上
        /// <summary>
        /// Unlike the outer-wall test, this returns on the first inner wall that contains the point
        /// and sets currChooseIndoorWall to null on a miss. Callers can therefore trust the field
        /// to match the result.
        /// </summary>
        private bool IsChooseIndoorWall(int X, int Y)
        {
            try
            {
                if (this.currChooseFloor == null)
                {
                    return false;
                }
                List<RoomUnit> roomList = currChooseFloor.AllRoomUnit;
                foreach (RoomUnit r in roomList)
                {
                    foreach (WallUnit w in r.AllIWall)
                    {
                        if (w.IsChoose(X, Y))
                        {
                            currChooseIndoorWall = w;
                            return true;
                        }
                    }
                }
                currChooseIndoorWall = null;
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中内墙操作有问题.", "提示");
                Logger.Write("FrmMain类中选中内墙操作中出现有问题,IsChooseIndoorWall()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.3 判断鼠标点击位置是否在室内机上
        /// <summary>
        /// Only units in the room under the point are tested, because IsChooseRoom has to succeed
        /// first and it supplies currChooseRoom. If the point lies outside every room, or inside a
        /// room but on no unit, currChooseIDACUnit is cleared.
        /// </summary>
        private bool IsChooseIDAC(int X, int Y)
        {
            try
            {
                if (this.IsChooseRoom(X, Y))
                {
                    foreach (IDACUnit unit in currChooseRoom.IDACUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                // The value of isMatching from before the call is kept, so the
                                // code can tell whether the connect-point selection below ended a
                                // pending match.
                                bool old_isMatching = false;
                                if (this.isMatching)
                                {
                                    old_isMatching = true;
                                }
                                // On a left click the connect-point logic may start, complete or
                                // release a match, and it reports the new state through the ref
                                // isMatching.
                                DrawConnectLines.IsSelectIDACConnectPoint(X, Y, currProject, currChooseFloor, currChooseRoom, unit, ref isMatching);

                                ModelView.View_IDUS v = currChooseRoom.ListViewIDUS.Find(v_idus => v_idus.IN_Unit == unit);
                                if (v != null)
                                    v.IN_Unit = unit;
                                // Only a change from true to false requests a rebuild of the
                                // connect lines. For example, true before and false after sets
                                // isGetConLineAgain; false before, or true after, leaves it alone.
                                if (!isMatching && old_isMatching)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseIDACUnit = unit;
                            return true;
                        }
                    }
                }
                currChooseIDACUnit = null;
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中室内机操作有问题.", "提示");
                Logger.Write("FrmMain类中选中室内机操作中出现有问题,IsChooseIDAC()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.4 判断鼠标点击位置是否在室外机上
        /// <summary>
        /// Searches the outdoor units of the room under the point first, then the floor's own
        /// outdoor-unit list. A point inside a room but on none of its units still reaches the
        /// floor list. The first hit is stored in currChooseODACUnit and returns true; otherwise
        /// the field is cleared.
        /// </summary>
        private bool IsChooseODAC(int X, int Y)
        {
            try
            {
                if (this.IsChooseRoom(X, Y))
                {
                    ODACUnit unit = null;
                    foreach (ODACUnit u in currChooseRoom.ODACUnitList)
                    {
                        unit = u;
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool old_isMatching = false;
                                if (this.isMatching)
                                {
                                    old_isMatching = true;
                                }
                                // The current room is passed so the connect-point logic knows the
                                // unit belongs to that room.
                                DrawConnectLines.IsSelectODACConnectPoint(X, Y, currProject, currChooseFloor, currChooseRoom, unit, ref isMatching);
                                if (!isMatching && old_isMatching)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseODACUnit = unit;
                            return true;
                        }
                    }
                }
                // Floor-level outdoor units are not inside any room, so they are tested even when
                // IsChooseRoom found nothing.
                if (currChooseFloor != null)
                {
                    ODACUnit unit = null;
                    foreach (ODACUnit u in currChooseFloor.ODACUnitList)
                    {
                        unit = u;
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool old_isMatching = false;
                                if (this.isMatching)
                                {
                                    old_isMatching = true;
                                }
                                // A null room argument marks this unit as placed on the floor
                                // rather than in a room.
                                DrawConnectLines.IsSelectODACConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                if (!isMatching && old_isMatching)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseODACUnit = unit;
                            return true;
                        }
                    }
                }
                currChooseODACUnit = null;
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中室外机操作有问题.", "提示");
                Logger.Write("FrmMain类中选中室外机操作中出现有问题,IsChooseODAC()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.5 判断鼠标点击位置是否在选管上
        /// <summary>
        /// The coordinates are not used here. The result depends only on the isSelected flags
        /// already set on the floor's connect lines, and the first flagged line is stored in
        /// currChooseline. On a miss, currChooseline keeps its old value.
        /// </summary>
        private bool IsChooseLine(int X, int Y)
        {
            try
            {
                if (currChooseFloor == null)
                {
                    return false;
                }
                List<ConnectLine> conLineList = currChooseFloor.conLineList;
                foreach (ConnectLine cl in conLineList)
                {
                    if (cl.isSelected)
                    {
                        currChooseline = cl;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中管操作有问题.", "提示");
                Logger.Write("FrmMain类中选中房间操作中出现有问题,IsChooseLine()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.6 判断鼠标点击位置是否在分歧管上
        /// <summary>
        /// Follows the same two-stage search as the outdoor-unit test, covering room branches first
        /// and floor branches after. The left-click matching handling is the same, and
        /// currChooseBranchUnit is cleared when nothing is hit.
        /// </summary>
        private bool IsChooseBranch(int X, int Y)
        {
            try
            {
                BranchUnit unit = null;
                if (this.IsChooseRoom(X, Y))
                {
                    foreach (BranchUnit u in currChooseRoom.BranchUnitList)
                    {
                        unit = u;
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool old_isMatching = false;
                                if (this.isMatching)
                                {
                                    old_isMatching = true;
                                }
                                DrawConnectLines.IsSelectBranchConnectPoint(X, Y, currProject, currChooseFloor, currChooseRoom, unit, ref isMatching);
                                if (!isMatching && old_isMatching)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseBranchUnit = unit;
                            return true;
                        }
                    }
                }

                if (currChooseFloor != null)
                {
                    foreach (BranchUnit u in currChooseFloor.BranchUnitList)
                    {
                        unit = u;
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool old_isMatching = false;
                                if (this.isMatching)
                                {
                                    old_isMatching = true;
                                }
                                DrawConnectLines.IsSelectBranchConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                if (!isMatching && old_isMatching)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseBranchUnit = unit;
                            return true;
                        }
                    }
                }
                currChooseBranchUnit = null;
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中分歧管操作有问题.", "提示");
                Logger.Write("FrmMain类中选中分歧管操作中出现有问题,IsChooseBranch()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.7 高亮显示鼠标点击位置的输出口
        /// <summary>
        /// Runs on mouse movement over the drawing and updates hover feedback: it clears old
        /// highlights, lets DrawConnectLines highlight the connect point under the cursor on
        /// branches and mode converters, and sets a hand cursor over any unit. The cursor is only
        /// ever set to Hand here, never reset.
        /// </summary>
        private void IsHighlightConnectPoint(int X, int Y)
        {
            try
            {
                // This clears the highlights of the room that was current before this call. The
                // room the mouse has just left therefore loses its highlights before IsChooseRoom
                // below may switch currChooseRoom.
                if (currChooseRoom != null)
                {
                    foreach (BranchUnit u in currChooseRoom.BranchUnitList)
                    {
                        BranchUnit unit = u;
                        foreach(ConnectPoint cu in unit.connectPointList)
                        {
                            ConnectPoint cp = cu;
                            cp.isHighlight = false;
                        }
                    }
                    foreach (ModeConvertUnit mu in currChooseRoom.ModeConvertList)
                    {
                        ModeConvertUnit unit = mu;
                        foreach (ConnectPoint cu in unit.connectPointList)
                        {
                            ConnectPoint cp = cu;
                            cp.isHighlight = false;
                        }
                    }
                }

                // Room-level hits change the cursor and the highlights but do not set tfNeedPaint;
                // only the floor-level hits further down request a repaint.
                if (IsChooseRoom(X, Y))
                {
                    foreach (BranchUnit u in currChooseRoom.BranchUnitList)
                    {
                        BranchUnit unit = u;
                        if (unit.IsChoose(X, Y))
                        {
                            this.Cursor = Cursors.Hand;
                            DrawConnectLines.IsHighlightBranchConnectPoint(X, Y, unit);
                        }
                    }
                    foreach (ModeConvertUnit mu in currChooseRoom.ModeConvertList)
                    {
                        ModeConvertUnit unit = mu;
                        if (unit.IsChoose(X, Y))
                        {
                            this.Cursor = Cursors.Hand;
                            DrawConnectLines.IsHightlightModeConvertConnectPoint(X, Y, unit);
                        }
                    }
                    foreach (ODACUnit u in currChooseRoom.ODACUnitList)
                    {
                        ODACUnit unit = u;
                        if (unit.IsChoose(X, Y))
                        {
                            this.Cursor = Cursors.Hand;
                        }
                    }
                    foreach (IDACUnit u in currChooseRoom.IDACUnitList)
                    {
                        if (u.IsChoose(X, Y))
                        {
                            this.Cursor = Cursors.Hand;
                        }
                    }
                }
                // For floor-level branches and mode converters, clearing and re-testing happen in
                // the same loop. As a result, each unit ends up highlighted only if it is under
                // the point on this call.
                if (currChooseFloor != null)
                {
                    foreach (BranchUnit u in currChooseFloor.BranchUnitList)
                    {
                        BranchUnit unit = u;
                        foreach (ConnectPoint cu in unit.connectPointList)
                        {
                            ConnectPoint cp = cu;
                            cp.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            this.Cursor = Cursors.Hand;
                            DrawConnectLines.IsHighlightBranchConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }
                    foreach (ModeConvertUnit mu in currChooseFloor.ModeConvertUnitList)
                    {
                        ModeConvertUnit unit = mu;
                        foreach (ConnectPoint cu in unit.connectPointList)
                        {
                            ConnectPoint cp = cu;
                            cp.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            this.Cursor = Cursors.Hand;
                            DrawConnectLines.IsHightlightModeConvertConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }
                    foreach (ODACUnit u in currChooseFloor.ODACUnitList)
                    {
                        ODACUnit unit = u;
                        if (unit.IsChoose(X, Y))
                        {
                            this.Cursor = Cursors.Hand;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("高亮显示连接点有问题.", "提示");
                Logger.Write("FrmMain类中高亮显示连接点时出现有问题,IsHighlightConnectPoint()." + ex.ToString());
            }
        }
        #endregion

        #region 11.1.8 判断鼠标点击位置是否在模式转换器上
        /// <summary>
        /// Tests only the floor-level mode converter list, stores the first converter that contains
        /// the point and shows a hand cursor. isChoose holds false after a full loop with no hit or
        /// an empty list, and currChooseModeConvertUnit is then left unchanged.
        /// </summary>
        private bool IsChooseModeConvertUnit(int X, int Y)
        {
            bool isChoose = false;
            try
            {
                if (this.currChooseFloor == null)
                {
                    return false;
                }
                foreach (ModeConvertUnit mu in currChooseFloor.ModeConvertUnitList)
                {
                    isChoose = mu.IsChoose(X, Y);
                    if (isChoose)
                    {
                        this.currChooseModeConvertUnit = mu;
                        this.Cursor = Cursors.Hand;
                        break;
                    }
                }
                return isChoose;
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示选中模式转换器有问题.", "提示");
                Logger.Write("FrmMain显示选中模式转换器有问题,IsChooseModeConvertUnit()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.9 选中需要匹配的连接管
        /// <summary>
        /// Clears the isSelected flag on every connect line of the floor first, so selections from
        /// earlier clicks do not survive. DrawConnectLines then reports a hit through the ref flag
        /// and ref currConnectLine.
        /// </summary>
        private bool IsChooseConnectLine(int X, int Y)
        {
            try
            {
                if (currChooseFloor == null)
                {
                    return false;
                }
                foreach (ConnectLine c in currChooseFloor.conLineList)
                {
                    c.isSelected = false;
                }
                bool isCsChooseConnectLine = false;
                DrawConnectLines.IsChooseConnectLine(currChooseFloor.conLineList, X, Y, ref isCsChooseConnectLine, ref currConnectLine);
                if (isCsChooseConnectLine)
                {
                    this.Cursor = Cursors.Hand;
                }
                return isCsChooseConnectLine;
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示选中连接管有问题.", "提示");
                Logger.Write("FrmMain类中显示选中连接管时出现有问题,IsChooseConnectLine()." + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 11.1.10 判断鼠标点击位置是否在窗户上
        /// <summary>
        /// Windows are only searched on outer walls. A hit stores both the window and its wall in
        /// currChooseOutWall, so later edits know which wall owns it. A miss clears only
        /// currChooseWindowUnit.
        /// </summary>
        private bool IsChooseWindow(int X, int Y)
        {
            try
            {
                if (this.currChooseFloor == null)
                {
                    return false;
                }
                List<RoomUnit> roomList = currChooseFloor.AllRoomUnit;
                foreach (RoomUnit r in roomList)
                {
                    foreach (WallUnit w in r.AllOWall)
                    {
                        foreach (WindowUnit wu in w.WindowUnitList)
                        {
                            if (wu.IsChoose(X, Y))
                            {
                                currChooseWindowUnit = wu;
                                currChooseOutWall = w;
                                return true;
                            }
                        }
                    }
                }
                currChooseWindowUnit = null;
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中窗户有问题.", "提示");
                Logger.Write("FrmMain类中选中窗户时出现有问题,IsChooseWindow()." + ex.ToString());
                return false;
            }
        }

        #endregion

        #region 11.1.11 判断鼠标点击位置是否在门上
        /// <summary>
        /// Within each room, doors on outer walls are checked before doors on inner walls. A hit
        /// records the owning wall in the field for its wall kind and nulls the other field, so
        /// exactly one wall field points at the door's wall. A miss clears only currChooseDoorUnit.
        /// </summary>
        private bool IsChooseDoor(int X, int Y)
        {
            try
            {
                if (this.currChooseFloor == null)
                {
                    return false;
                }
                List<RoomUnit> roomList = currChooseFloor.AllRoomUnit;
                WallUnit w;
                DoorUnit du;
                foreach (RoomUnit r in roomList)
                {
                    foreach (WallUnit wu in r.AllOWall)
                    {
                        w = wu;
                        foreach (DoorUnit d in w.DoorUnitList)
                        {
                            du = d;
                            if (du.IsChoose(X, Y))
                            {
                                currChooseDoorUnit = du;
                                currChooseOutWall = w;
                                currChooseIndoorWall = null;
                                return true;
                            }
                        }
                    }
                    foreach (WallUnit wu in r.AllIWall)
                    {
                        w = wu;
                        foreach (DoorUnit d in w.DoorUnitList)
                        {
                            du = d;
                            if (du.IsChoose(X, Y))
                            {
                                currChooseDoorUnit = du;
                                currChooseIndoorWall = w;
                                currChooseOutWall = null;
                                return true;
                            }
                        }
                    }
                }
                currChooseDoorUnit = null;
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中门有问题.", "提示");
                Logger.Write("FrmMain类中选中门时出现有问题,IsChooseDoor()." + ex.ToString());
                return false;
            }
        }
        #endregion
        #endregion

        #region 11.2 显示编辑刻度尺标框
        #region 11.2.1 显示编辑刻度尺标框
        /// <summary>
        /// Looks for a click on a shape's size ruler and, on a hit, loads the size into tbTickMark
        /// and records the shape in dbTickMark and the room in roomTickMark, ready for
        /// SetNewTickMark. dbTickMark is cleared first, so a miss leaves no edit pending.
        /// </summary>
        private bool IsChooseTickMark(int X, int Y)
        {
            try
            {
                dbTickMark = null;
                if (this.currChooseFloor == null)
                {
                    return false;
                }
                // The wall mark mode is read once before scanning. It decides whether the
                // displayed size is measured at the wall centre, outside or inside.
                DrawWallMarkEnum type = WallMarkType.GetWallLineType();
                foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                {
                    foreach (DrawBase d in r.AllDrawBase)
                    {
                        #region 11.2.1.1 宽度标尺
                        // The width ruler hotspot is 30 units wide and 15 tall, centred above the
                        // shape. For example, with Origin (100,200) and Width 80, X must be 125 to
                        // 155 and Y 165 to 180.
                        if (X >= d.Origin.X + d.Width / 2 - 15 && X <= d.Origin.X + d.Width / 2 + 15 && Y >= d.Origin.Y - 35 && Y <= d.Origin.Y - 20)
                        {
                            // The first hotspot hit in a locked room ends the search with false,
                            // even if another room's ruler also covers the point.
                            if (r.isLocked)
                            {
                                return false;
                            }
                            dbTickMark = d;
                            roomTickMark = r;
                            isWidthTickMark = true;
                            if (type == DrawWallMarkEnum.Middle)
                            {
                                // With WidthForSize 3000, the box shows 3000 in Middle mode, 3008
                                // in Outside mode and 2992 in Inside mode. Any other mode leaves
                                // the box text unchanged but still returns true.
                                tbTickMark.Text = d.WidthForSize.ToString();
                            }
                            else if (type == DrawWallMarkEnum.Outside)
                            {
                                tbTickMark.Text = (d.WidthForSize + 8).ToString();
                            }
                            else if (type == DrawWallMarkEnum.Inside)
                            {
                                tbTickMark.Text = (d.WidthForSize - 8).ToString();
                            }
                            return true;
                        }
                        #endregion

                        #region 11.2.1.2 长度标尺
                        // The length ruler hotspot sits to the left of the shape: X from
                        // Origin.X-35 to Origin.X-20, and Y within 15 of the vertical middle,
                        // Origin.Y+Length/2.
                        if (X >= d.Origin.X - 35 && X <= d.Origin.X - 20 && Y >= d.Origin.Y + d.Length / 2 - 15 && Y <= d.Origin.Y + d.Length / 2 + 15)
                        {
                            if (r.isLocked)
                            {
                                return false;
                            }
                            dbTickMark = d;
                            roomTickMark = r;
                            isWidthTickMark = false;
                            if (type == DrawWallMarkEnum.Middle)
                            {
                                tbTickMark.Text = d.LengthForSize.ToString();
                            }
                            else if (type == DrawWallMarkEnum.Outside)
                            {
                                tbTickMark.Text = (d.LengthForSize + 8).ToString();
                            }
                            else if (type == DrawWallMarkEnum.Inside)
                            {
                                tbTickMark.Text = (d.LengthForSize - 8).ToString();
                            }
                            return true;
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开刻度编辑框有问题.", "提示");
                Logger.Write("FrmMain类中打开刻度编辑框时出现有问题,IsChooseTickMark()." + ex.ToString());
            }
            // Reached when no ruler hotspot matched or after an exception, so the caller does not
            // open the edit box.
            return false;
        }
        #endregion

        #region 11.2.2 设置新的刻度值
        /// <summary>
        /// Applies the value typed in tbTickMark to the shape chosen by IsChooseTickMark, then
        /// rebuilds the room's walls. It does nothing unless dbTickMark is set.
        /// </summary>
        private void SetNewTickMark()
        {
            try
            {
                if (dbTickMark != null)
                {
                    // The edit box is taken off the panel before parsing. If Convert.ToInt32
                    // throws on non-numeric text, the catch reports it, and dbTickMark stays set
                    // because the reset further down is skipped.
                    this.panel1.Controls.Remove(tbTickMark);

                    int increaseWidth = 0;
                    int increaseLength = 0;
                    if (!isWidthTickMark)
                    {
                        // Empty text means keep the current size; the box is refilled with it so
                        // the parse below succeeds.
                        if (tbTickMark.Text == "")
                        {
                            tbTickMark.Text = dbTickMark.LengthForSize.ToString();
                        }
                        dbTickMark.LengthForSize = Convert.ToInt32(tbTickMark.Text);
                        // increaseLength is the current length in drawing units minus the new size
                        // converted from millimetres. Subtracting it below makes Length equal the
                        // converted value. For example, Length 100 and a new size converting to 80
                        // gives 20, and Length becomes 80.
                        increaseLength = dbTickMark.Length - CalcUtil.ConversionMMToPlain(dbTickMark.LengthForSize);
                    }
                    else
                    {
                        if (tbTickMark.Text == "")
                        {
                            tbTickMark.Text = dbTickMark.WidthForSize.ToString();
                        }
                        dbTickMark.WidthForSize = Convert.ToInt32(tbTickMark.Text);
                        increaseWidth = dbTickMark.Width - CalcUtil.ConversionMMToPlain(dbTickMark.WidthForSize);
                    }
                    // Only one of the two differences is non-zero, so only the edited dimension
                    // changes.
                    dbTickMark.Length -= increaseLength;
                    dbTickMark.Width -= increaseWidth;

                    // Shapes from index dbTickMark.Num onward in the room move left by
                    // increaseWidth. A length edit has increaseWidth 0, so nothing moves; a width
                    // cut of 20 shifts each of those shapes 20 units to the left.
                    for (int i = dbTickMark.Num; i < roomTickMark.AllDrawBase.Count; i++)
                    {
                        roomTickMark.AllDrawBase[i].Origin = new Point(roomTickMark.AllDrawBase[i].Origin.X - increaseWidth, roomTickMark.AllDrawBase[i].Origin.Y);
                    }
                    // After the geometry changes, the room's outer walls are re-inspected, the
                    // room is re-initialised, and the floor-wide wall hanging and balcony passes
                    // run against the new sizes.
                    DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, roomTickMark, true);
                    roomTickMark.Init();
                    DrawRoomUnit.AllRoomOutsideWallHang(currProject, currChooseFloor, roomTickMark);
                    DrawRoomUnit.ChangeWallForBalcony(currChooseFloor);
                    // Clearing dbTickMark ends the edit, so a second Enter does nothing until a
                    // new ruler is chosen.
                    dbTickMark = null;
                    UpdateTwoScroll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置刻度编辑框有问题.", "提示");
                Logger.Write("FrmMain类中设置刻度编辑框时出现有问题,SetNewTickMark()." + ex.ToString());
            }
        }
        #endregion

        #region 11.2.3 回车使用刻度尺标
        /// <summary>
        /// Enter commits the ruler edit only while one is pending; other keys pass through to the
        /// text box.
        /// </summary>
        private void tbTickMark_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dbTickMark != null)
                    {
                        SetNewTickMark();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("使用刻度尺标有问题.", "提示");
                Logger.Write("FrmMain类中使用刻度尺标有问题,tbTickMark_KeyDown()." + ex.ToString());
            }
        }
        #endregion
        #endregion
        #endregion

        #region 12 区域不选中操作
        #region 12.1 右键菜单删除/批量删除
        /// <summary>
        /// After the user confirms, this deletes the chosen room. If that room is frame-selected,
        /// it deletes every frame-selected room on the floor instead. Each deleted room's branches,
        /// outdoor units and indoor units have their connect points and connect lines removed as
        /// well.
        /// </summary>
        private void deleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseRoom != null)
                {
                    if (IsEnsureDelete())
                    {
                        if (currChooseRoom.IsFrameChoose)
                        {
                            List<RoomUnit> roomList = currChooseFloor.AllRoomUnit;
                            RoomUnit r;
                            bool isMixLines;

                            // The loop index is stepped back after each removal so the room that
                            // moves into the freed slot is not skipped.
                            for (int i = 0; i < roomList.Count; i++)
                            {
                                r = roomList[i];

                                if (r.IsFrameChoose)
                                {
                                    // If a deleted room is the pending copy source, the copy state
                                    // is dropped so a later paste cannot use a room that is no
                                    // longer on the floor.
                                    if (isNeedRoomForCopy)
                                    {
                                        if (currNeedCopyRoom != null)
                                        {
                                            if (currNeedCopyRoom.RoomUnitId == r.RoomUnitId)
                                            {
                                                currNeedCopyRoom = null;
                                                isNeedRoomForCopy = false;
                                            }
                                        }
                                    }
                                    roomList.Remove(r);
                                    i--;

                                    isMixLines = false;
                                    // isMixLines is recorded before the unit loops run, so the
                                    // connect-line rebuild is requested whenever the room had any
                                    // piped unit.
                                    if (r.BranchUnitList.Count > 0 || r.ODACUnitList.Count > 0 || r.IDACUnitList.Count > 0)
                                    {
                                        isMixLines = true;
                                    }
                                    foreach (BranchUnit b in r.BranchUnitList)
                                    {
                                        BranchUnit branch = b;
                                        DrawConnectLines.DeleteBranchRelatedConnectPoint(currProject, currChooseFloor, branch, ref isMatching);
                                        DrawConnectLines.RemoveBranchConnectLine(branch, currChooseFloor, currProject);
                                    }
                                    foreach (ODACUnit o in r.ODACUnitList)
                                    {
                                        ODACUnit odac = o;
                                        DrawConnectLines.DeleteODACRelatedConnectPoints(currProject, currChooseFloor, odac, ref isMatching);
                                        DrawConnectLines.RemoveODACConnectLine(odac, currChooseFloor, currProject);
                                    }
                                    foreach (IDACUnit id in r.IDACUnitList)
                                    {
                                        IDACUnit idac = id;
                                        DrawConnectLines.DeleteIDACRelatedConnectPoints(currProject, currChooseFloor, idac, ref isMatching);
                                        DrawConnectLines.RemoveIDACConnectLine(idac, currChooseFloor, currProject);
                                    }
                                    if (isMixLines)
                                    {
                                        DrawConnectLines.isGetConLineAgain = true;
                                    }
                                }
                            }
                            // The bulk path adds no undo command and replaces the undo manager
                            // with a new one. The earlier undo history is dropped, and the bulk
                            // delete itself cannot be undone.
                            this.m_undoManager = new UndoManager();
                            this.UpdateUndoType();
                            this.UpdateToolStates();
                        }
                        else
                        {
                            // The single-room path re-inspects the floor's outer walls with the
                            // room still present, removes the room, and then records a
                            // DeleteCommand so the removal can be undone.
                            DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, currChooseRoom, true);
                            this.currChooseFloor.AllRoomUnit.Remove(this.currChooseRoom);
                            DeleteCommand DC = new DeleteCommand(currChooseRoom);
                            this.m_undoManager.AddUndoCommand(DC, this);

                            if (isNeedRoomForCopy)
                            {
                                if (currNeedCopyRoom != null)
                                {
                                    if (currNeedCopyRoom.RoomUnitId == currChooseRoom.RoomUnitId)
                                    {
                                        currNeedCopyRoom = null;
                                        isNeedRoomForCopy = false;
                                    }
                                }
                            }

                            bool isMixLines = false;
                            if (currChooseRoom.BranchUnitList.Count > 0 || currChooseRoom.ODACUnitList.Count > 0 || currChooseRoom.IDACUnitList.Count > 0)
                            {
                                isMixLines = true;
                            }
                            foreach (BranchUnit b in currChooseRoom.BranchUnitList)
                            {
                                BranchUnit branch = b;
                                DrawConnectLines.DeleteBranchRelatedConnectPoint(currProject, currChooseFloor, branch, ref isMatching);
                                DrawConnectLines.RemoveBranchConnectLine(branch, currChooseFloor, currProject);
                            }
                            foreach (ODACUnit o in currChooseRoom.ODACUnitList)
                            {
                                ODACUnit odac = o;
                                DrawConnectLines.DeleteODACRelatedConnectPoints(currProject, currChooseFloor, odac, ref isMatching);
                                DrawConnectLines.RemoveODACConnectLine(odac, currChooseFloor, currProject);
                            }
                            foreach (IDACUnit id in currChooseRoom.IDACUnitList)
                            {
                                IDACUnit idac = id;
                                DrawConnectLines.DeleteIDACRelatedConnectPoints(currProject, currChooseFloor, idac, ref isMatching);
                                DrawConnectLines.RemoveIDACConnectLine(idac, currChooseFloor, currProject);
                            }
                            if (isMixLines)
                            {
                                DrawConnectLines.isGetConLineAgain = true;
                            }
                        }
                        tfNeedPaint = true;
                    }
                }
                // Tool states are refreshed even when nothing was deleted, for example when no
                // room is chosen or the user declines.
                this.UpdateToolStates();
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除房间时有问题.", "提示");
                Logger.Write("FrmMain类中删除房间时有问题,deleteMenu_Click()." + ex.ToString());
            }
        }
        #endregion

        #region 12.2 右键菜单 房间属性
        /// <summary>
        /// Opens the room properties dialog. If the room has indoor units, the dialog gets the
        /// first unit and each Resolution whose Level equals strCurrChooseACGroup, one dialog per
        /// match, so no match opens nothing. An empty room uses the two-argument form. OK from any
        /// dialog requests a repaint.
        /// </summary>
        private void detailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseRoom != null)
                {
                    if (currChooseRoom.IDACUnitList.Count > 0)
                    {
                        foreach (Resolution resolution in this.acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                FrmIDAC frm = new FrmIDAC(currChooseFloor, currChooseRoom, currChooseRoom.IDACUnitList[0], resolution, this.currProject);

                                if (DialogResult.OK == frm.ShowDialog())
                                {
                                    tfNeedPaint = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        FrmIDAC frm = new FrmIDAC(currChooseFloor, currChooseRoom);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("编辑房间时有问题.", "提示");
                Logger.Write("FrmMain类中编辑房间时有问题,detailMenu_Click()." + ex.ToString());
            }
        }
        #endregion

        #region 12.3 右键菜单 房间锁定
        /// <summary>
        /// Flips the room's lock flag and records a MixCommand for undo. While a room is locked,
        /// IsChooseTickMark refuses to start ruler edits on it.
        /// </summary>
        private void roomLockMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseRoom != null)
                {
                    currChooseRoom.isLocked = !currChooseRoom.isLocked;
                    MixCommand BC = new MixCommand(currChooseRoom);
                    this.m_undoManager.AddUndoCommand(BC, this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("房间锁定时出现问题.", "提示");
                Logger.Write("FrmMain类中房间锁定时出现问题,roomLockMenu_Click()." + ex.ToString());
            }
        }
        #endregion

        #region 右键菜单 复制房间
        /// <summary>
        /// Copy only remembers the room reference; the actual copy is made at paste time. The
        /// pasted room therefore reflects the source as it is when Paste is chosen. With no room
        /// chosen, currNeedCopyRoom becomes null and Paste does nothing.
        /// </summary>
        private void copyMenu_Click(object sender, EventArgs e)
        {
            isNeedRoomForCopy = true;
            currNeedCopyRoom = currChooseRoom;
        }
        #endregion

        #region 12.4 区域不选中操作菜单 粘贴
        /// <summary>
        /// Pastes a copy of the remembered room at the mouse position on the current floor. It
        /// gives the copy a new number and name, resets its indoor units' connections, drops its
        /// outdoor units, branches and inner walls, unlocks it and records an AddCommand for undo.
        /// </summary>
        private void pasteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseFloor != null && currNeedCopyRoom != null)
                {
                    isNeedRoomForCopy = false;
                    // Pasting onto another floor is refused. isNeedRoomForCopy has already been
                    // cleared, but currNeedCopyRoom is kept.
                    if (currNeedCopyRoom.FloorId != currChooseFloor.FloorId)
                    {
                        return;
                    }
                    // Any half-finished connect-point match is released before the copy is made,
                    // so the new room does not join a pending match.
                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                    RoomUnit newRoom = FileMag.CopyRoom(currNeedCopyRoom);
                    // The floor's room counter is incremented before use, so the copy takes the
                    // next free number and the counter stays ahead of it.
                    currChooseFloor.RoomNum += 1;
                    newRoom.Num = currChooseFloor.RoomNum;
                    newRoom.strRoomDIYName = currChooseFloor.FloorName + "_Room_" + (currChooseFloor == null ? 1 : currChooseFloor.RoomNum);//Room编号
                    newRoom.ODACUnitList.Clear();
                    // The copied indoor units keep their positions but lose their connections:
                    // each connect point gets an empty tail, cleared flags and a fresh ID, so it
                    // cannot be confused with the source's points.
                    foreach (IDACUnit idu in newRoom.IDACUnitList)
                    {
                        foreach (ConnectPoint p in idu.connectPointList)
                        {
                            p.tailUnit = new CorrespondUnit();
                            p.isSelected = false;
                            p.isMatch = false;
                            p.ConnectPointID = Guid.NewGuid(); //new id
                        }
                        idu.SystemNum = newRoom.strRoomDIYName + "_IDU_" + idu.Num;

                        idu.RoomUnitId = idu.RoomUnitId;

                        // Looks up the first non-slave view entry in the copied room with the same
                        // model number. When found, the unit gets a new IDACUnitId and the view is
                        // pointed at the copied unit.
                        ModelView.View_IDUS V = newRoom.ListViewIDUS.Find(v_idus =>
                            (!v_idus.Slave) &&
                            v_idus.IN_ModelNum == idu.strModelNum
                        );

                        if (V != null)
                        {
                            idu.IDACUnitId = Guid.NewGuid();

                            V.IN_Unit = idu;
                        }
                    }
                    newRoom.BranchUnitList.Clear();
                    newRoom.AllIWall.Clear();
                    foreach (DrawBase d in newRoom.AllDrawBase)
                    {
                        d.RoomNum = newRoom.Num;
                    }
                    newRoom.isLocked = false;
                    currChooseFloor.AllRoomUnit.Add(newRoom);
                    // The offset is the mouse position in panel1 client coordinates minus the room
                    // origin. For example, mouse (400,300) and origin (120,80) give an offset of
                    // (280,220), which UpdateDrawBase applies to the room.
                    Point cp = panel1.PointToClient(Control.MousePosition);
                    Point o = newRoom.Origin;
                    int xPoor = cp.X - o.X;
                    int yPoor = cp.Y - o.Y;
                    DrawRoomUnit.UpdateDrawBase(currProject, currChooseFloor, newRoom, xPoor, yPoor);
                    DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, newRoom, true);
                    // The undo command is recorded only after the room is in the floor list and
                    // placed.
                    AddCommand AC = new AddCommand(newRoom);
                    this.m_undoManager.AddUndoCommand(AC, this);
                    currChooseRoom = newRoom;
                    // Clearing the source after a successful paste means each Copy allows one
                    // Paste.
                    currNeedCopyRoom = null;
                    this.RefleshAfterPaste();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("粘贴房间时有问题.", "提示");
                Logger.Write("FrmMain类中粘贴房间时有问题,pasteMenu_Click()." + ex.ToString());
            }
        }

        #endregion
        #endregion
    }
}
