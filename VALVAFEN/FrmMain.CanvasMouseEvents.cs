/*
 * Mouse input on the drawing panel panel1 (press, move, release and double click) is handled here,
 * along with right presses on the lvSelect list view. MouseDown hit-tests the pointer in a fixed
 * priority order. It records the drag kind in iCurrMoveType, the anchor point in pOldMouse and the
 * starting origin in startMove, and sets flags such as isRoomMove, isRoomZooming or
 * isFrameChooseRect. MouseMove reads that state to move items, resize a room by one wall or draw a
 * selection rectangle, and advances pOldMouse after each step. MouseUp applies wall hanging,
 * records undo commands and resets the drag state. The IsChoose helpers return a hit result and
 * also set the currChoose fields that the handlers read next, so the order of those calls decides
 * which item the handlers work on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.Draw;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Forms;
using IxdaRa;


namespace VALVAFEN
{
    /// <summary>
    /// 主控窗体。
    /// </summary>
    public partial class FrmMain : Form, VALVAFEN.UndoSupport.IUndoHandler
    {
        /// <summary>
        /// Runs on every press on panel1. Any pending single-point tick mark is committed first. A
        /// left press then picks one drag mode in this priority: connect line, wall resize, door,
        /// window, then (if VolidKeepGoingOn allows) ODAC, IDAC, branch, room, mode converter, and
        /// finally an empty-space selection rectangle. A right press only picks the context menu.
        /// Last, an open connect-point match is released when the press hit none of the four
        /// equipment kinds.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                #region > 处理使用单点标尺线的情况。
                // The tick mark is committed for any mouse button, before the press is interpreted
                // in any other way.
                if (dbTickMark != null)
                {
                    SetNewTickMark();
                }
                #endregion

                #region > 处理鼠标按下的情况。
                if (e.Button == MouseButtons.Left)
                {
                    // The previous connect line loses its selection before the new hit test, so a
                    // press on anything else leaves no line selected.
                    if (currConnectLine != null)
                    {
                        currConnectLine.isSelected = false;
                        currConnectLine = null;
                    }
                    // Connect lines are tested before everything else, including the wall resize
                    // below. Type 7 makes MouseMove shift currConnectLine by the pointer delta.
                    // isRoomMove is also set, which lets MouseMove advance pOldMouse after each
                    // step.
                    if (IsChooseConnectLine(e.X, e.Y))
                    {
                        this.Cursor = Cursors.Hand;
                        pOldMouse = e.Location;
                        isRoomMove = true;
                        iCurrMoveType = 7;
                    }
                    else
                    {
                        // isRoomCanZoom is cleared by MouseMove when the pointer is off an outer
                        // wall, or on a window inside one. When it is still set, the press starts
                        // a wall resize instead of a selection.
                        if (isRoomCanZoom)
                        {
                            isRoomZooming = true;

                            // The wall origin is saved as startMove. MouseUp subtracts it from the
                            // final wall origin to build the undo move for the resize.
                            if (currChooseOutWall != null)
                            {
                                startMove = currChooseOutWall.Origin;
                            }
                        }
                        else
                        {
                            // isLeftClick is read by IsChooseModeConvert, which runs
                            // connection-point matching only for left presses.
                            isLeftClick = true;

                            // The check runs before the door and window tests, but its result
                            // gates only the equipment, room and rectangle selections. Doors and
                            // windows stay draggable even when it returns false.
                            bool goOn = VolidKeepGoingOn();

                            // Door drags use type 5 and window drags use type 6. startMove keeps
                            // the origin before the drag, and MouseUp passes it to undoMoveRoom
                            // once a move has happened.
                            if (IsChooseDoor(e.X, e.Y))
                            {
                                this.Cursor = Cursors.Hand;
                                pOldMouse = e.Location;
                                isRoomMove = true;
                                iCurrMoveType = 5;
                                startMove = currChooseDoorUnit.Origin;
                            }
                            else if (IsChooseWindow(e.X, e.Y))
                            {
                                this.Cursor = Cursors.Hand;
                                pOldMouse = e.Location;
                                isRoomMove = true;
                                iCurrMoveType = 6;
                                startMove = currChooseWindowUnit.Origin;
                            }
                            else
                            {
                                if (goOn)
                                {
                                    // ODAC units are tested before IDAC, branch, room and mode
                                    // converter, so an ODAC overlapping a room wins the press.
                                    if (IsChooseODAC(e.X, e.Y))
                                    {
                                        this.Cursor = Cursors.Hand;
                                        pOldMouse = e.Location;
                                        isRoomMove = true;
                                        iCurrMoveType = 2;
                                        startMove = currChooseODACUnit.Origin;
                                        // A unit that is already in the frame selection keeps the
                                        // whole selection, so the drag moves the group. Otherwise
                                        // the floor's selection is replaced by this unit alone. In
                                        // both cases IsFrameChoose ends up true, and that is the
                                        // flag MouseMove checks before using UpdateFrameChoose.
                                        if (currChooseODACUnit != null)
                                        {
                                            if (!currChooseODACUnit.IsFrameChoose)
                                            {
                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor);
                                                currChooseODACUnit.IsFrameChoose = true;
                                            }
                                        }
                                    }
                                    else if (IsChooseIDAC(e.X, e.Y))
                                    {
                                        this.Cursor = Cursors.Hand;
                                        pOldMouse = e.Location;
                                        isRoomMove = true;
                                        // An IDAC press uses type 1, the same value as a room
                                        // press, so MouseMove handles it in the room branch and
                                        // works on currChooseRoom. The IsChooseRoom call just
                                        // below sets that field.
                                        iCurrMoveType = 1;
                                        startMove = currChooseIDACUnit.Origin;
                                        // When the enclosing room is part of the frame selection,
                                        // nothing changes and the group drag applies. Otherwise
                                        // the IDAC unit becomes the only frame-selected item.
                                        if (IsChooseRoom(e.X, e.Y))
                                        {
                                            if (currChooseRoom != null)
                                            {
                                                if (currChooseRoom.IsFrameChoose)
                                                {

                                                }
                                                else
                                                {
                                                    if (currChooseIDACUnit != null)
                                                    {
                                                        if (!currChooseIDACUnit.IsFrameChoose)
                                                        {
                                                            DrawRoomUnit.ClearFrameChoose(currChooseFloor);
                                                            currChooseIDACUnit.IsFrameChoose = true;
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                    else if (IsChooseBranch(e.X, e.Y))
                                    {
                                        this.Cursor = Cursors.Hand;
                                        pOldMouse = e.Location;
                                        isRoomMove = true;
                                        // Branch drags use type 4. The selection rule is the same
                                        // as for ODAC units: the unit joins a fresh single-item
                                        // selection unless it is already selected.
                                        iCurrMoveType = 4;
                                        startMove = currChooseBranchUnit.Origin;
                                        if (currChooseBranchUnit != null)
                                        {
                                            if (!currChooseBranchUnit.IsFrameChoose)
                                            {
                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor);
                                                currChooseBranchUnit.IsFrameChoose = true;
                                            }
                                        }
                                    }
                                    else if (IsChooseRoom(e.X, e.Y))
                                    {
                                        // currChooseRoom was set by the IsChooseRoom call in this
                                        // condition. IsMouseChoose stays true until MouseUp clears
                                        // it.
                                        this.Cursor = Cursors.Hand;
                                        pOldMouse = e.Location;
                                        isRoomMove = true;
                                        iCurrMoveType = 1;
                                        currChooseRoom.IsMouseChoose = true;
                                        startMove = currChooseRoom.Origin;

                                        if (currChooseRoom != null)
                                        {
                                            if (!currChooseRoom.IsFrameChoose)
                                            {
                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor);
                                                currChooseRoom.IsFrameChoose = true;
                                            }
                                        }
                                    }
                                    else if (IsChooseModeConvert(e.X, e.Y))
                                    {
                                        this.Cursor = Cursors.Hand;
                                        pOldMouse = e.Location;
                                        isRoomMove = true;
                                        iCurrMoveType = 8;
                                        startMove = currChooseModeConvertUnit.Origin;
                                        if (currChooseModeConvertUnit != null)
                                        {
                                            if (!currChooseModeConvertUnit.IsFrameChoose)
                                            {
                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor);
                                                currChooseModeConvertUnit.IsFrameChoose = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A press on empty space clears the selection and starts a
                                        // selection rectangle. Start and end are the same point,
                                        // so the rectangle has zero size until MouseMove updates
                                        // the end point.
                                        DrawRoomUnit.ClearFrameChoose(currChooseFloor);

                                        isFrameChooseRect = true;
                                        startFrameChoosePoint = endFrameChoosePoint = e.Location;
                                    }
                                }
                                else
                                {
                                    // When VolidKeepGoingOn fails, the selection is still cleared
                                    // and the points are reset, but isFrameChooseRect stays false.
                                    // No rectangle is dragged out.
                                    DrawRoomUnit.ClearFrameChoose(currChooseFloor);

                                    isFrameChooseRect = false;
                                    startFrameChoosePoint = endFrameChoosePoint = e.Location;
                                }
                            }
                        }
                    }
                    // Set for every left press, whatever was hit.
                    tfNeedPaint = true;
                }
                #endregion

                #region > 处理鼠标右击的情况。
                // A right press picks the menu in this priority: ODAC, branch, connect line, mode
                // converter, IDAC inside a room, room, then the pending-copy flags for room,
                // branch and mode converter, and last the undo/redo menu.
                if (e.Button == MouseButtons.Right)
                {
                    // isLeftClick stays false until the next left press, so IsChooseModeConvert
                    // skips connection-point matching in the meantime.
                    isLeftClick = false;

                    // Clearing isRoomCanZoom stops the next left press from starting a wall resize
                    // until the flag is set again.
                    isRoomCanZoom = false;

                    if (IsChooseODAC(e.X, e.Y))
                    {
                        panel1.ContextMenuStrip = cmODACOp;
                    }
                    else if (IsChooseBranch(e.X, e.Y))
                    {
                        panel1.ContextMenuStrip = cmBranchOp;
                    }
                    else if (IsChooseConnectLine(e.X, e.Y))
                    {
                        panel1.ContextMenuStrip = cmConLineOp;
                    }
                    else if (IsChooseModeConvertUnit(e.X, e.Y))
                    {
                        panel1.ContextMenuStrip = cmModeConvertUnit;
                    }
                    else
                    {
                        // IDAC units are tested only once a room is under the pointer, and the
                        // IDAC menu takes priority over the room menu.
                        if (IsChooseRoom(e.X, e.Y))
                        {
                            if (IsChooseIDAC(e.X, e.Y))
                            {
                                panel1.ContextMenuStrip = cmIDACOp;
                            }
                            else
                            {
                                panel1.ContextMenuStrip = cmRoomOp;
                            }
                        }
                        else
                        {
                            // The copy flags are checked in a fixed order. If several are set,
                            // only the first one (room, then branch, then mode converter) chooses
                            // the menu.
                            if (isNeedRoomForCopy)
                            {
                                panel1.ContextMenuStrip = cmRoomOp2;
                            }
                            else
                            {
                                if (isNeedBranchForCopy)
                                {
                                    panel1.ContextMenuStrip = cmdBranchOp2;
                                }
                                else
                                {
                                    if (isNeedModeConvertForCopy)
                                    {
                                        panel1.ContextMenuStrip = cmdModeConvertOp2;
                                    }
                                    else
                                    {
                                        panel1.ContextMenuStrip = cmUndoRedo;
                                    }

                                }

                            }
                        }
                    }

                    tfNeedPaint = true;

                    // Runs after every right press, once the menu for this press has been
                    // assigned.
                    VALVAFEN.Comm.Localization.RefreshLanguage(this);
                }
                #endregion

                #region > 处理线匹配时的特殊情况。

                // The four fields hold the results of the most recent hit tests. When a match is
                // open and none of them is set, the pending match is released. Passing isMatching
                // by ref lets the call clear the flag itself.
                if ((isMatching) && (currChooseIDACUnit == null) && (currChooseODACUnit == null)
                    && (currChooseBranchUnit == null) && (currChooseModeConvertUnit == null))
                {
                    VALVAFEN.Room.DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                }
                #endregion

                #region > 异常处理。
            }
            catch (Exception ex)
            {
                // Any exception in the handler shows the localized message pair and writes the
                // full exception to the log. The remaining steps of this press are then skipped.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23002"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中点击鼠标时有问题,panel1_MouseDown()." + ex.ToString());
            }
            #endregion
        }

        /// <summary>
        /// Returns whether equipment on the current floor may be selected. Without a floor it
        /// returns true. With a floor, CheckModeConvertWhenConnect runs first, then
        /// CheckModeConvertError decides the result. On failure the FrmError dialog is shown only
        /// once per run of failing checks: KeepGoOn goes false after the dialog and back to true
        /// only when a check passes. For example, three failing presses in a row show the dialog on
        /// the first press only, and all three return false.
        /// </summary>
        private bool VolidKeepGoingOn()
        {
            bool goOn = true;

            if (currChooseFloor != null)
            {
                //重配错误时，在连接管道之前强制重新匹配
                GarsaLin.Common.FloorCalculator.CheckModeConvertWhenConnect(currChooseFloor, currProject);

                //有问题
                if (!GarsaLin.Common.CheckVolidHelper.CheckModeConvertError(currChooseFloor))
                {
                    //弹出提示信息窗口
                    if (KeepGoOn)
                    {
                        GarsaLin.Forms.FrmError frm = new GarsaLin.Forms.FrmError(currChooseFloor);
                        // The dialog result has no effect. OK and any other close lead to the same
                        // path.
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                        }
                        KeepGoOn = false;
                    }

                    return false;
                }
                else
                {

                    KeepGoOn = true;
                }
            }

            // Reached when there is no floor or the check passed, and goOn is true on this path.
            return goOn;
        }

        /// <summary>
        /// 鼠标选中模式转换器
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseModeConvert(int X, int Y)
        {
            // Looks first at the converters of the room under the pointer, then at the floor's own
            // converter list. The first unit whose IsChoose hits wins. On a left press the hit
            // also runs connection-point selection and matching. currChooseModeConvertUnit is set
            // to the hit, or to null when nothing is hit.
            ModeConvertUnit unit;

            // IsChooseRoom also updates currChooseRoom and currChooseDrawBase, or nulls both when
            // no room is hit, so calling this method changes the room selection as a side effect.
            if (IsChooseRoom(X, Y))
            {
                foreach (ModeConvertUnit muint in currChooseRoom.ModeConvertList)
                {
                    unit = muint;

                    if (unit.IsChoose(X, Y))
                    {
                        if (isLeftClick)
                        {
                            // isColorReset records whether a match was open before the call. If
                            // the call closes it, isGetConLineAgain is raised. For example, true
                            // before and false after raises the flag, while false before never
                            // raises it.
                            bool isColorReset = false;  //是否要重置颜色

                            if (isMatching)
                            {
                                isColorReset = true;
                            }

                            //选中并匹配模式转换器连接点
                            VALVAFEN.Room.DrawConnectLines.IsSelectModeConvertConnectPoint(X, //鼠标左
                                                                                Y, //鼠标上
                                                                                currProject, //内存中的工程模块对象
                                                                                currChooseFloor,//当前选中的楼层
                                                                                currChooseRoom,//当前选中的房间
                                                                                unit, //当前选中的模式转换器
                                                                                ref isMatching); //当前是否有匹配

                            if ((!isMatching) && (isColorReset))
                            {
                                isColorReset = false;
                                VALVAFEN.Room.DrawConnectLines.isGetConLineAgain = true;
                            }
                        }

                        currChooseModeConvertUnit = unit;

                        //找到房间模式转换器
                        return true;
                    }
                }
            }

            // Floor-level converters are reached when no room is under the pointer, or when none
            // of that room's converters was hit.
            if (currChooseFloor != null)
            {
                foreach (ModeConvertUnit muint in currChooseFloor.ModeConvertUnitList)
                {
                    unit = muint;

                    if (unit.IsChoose(X, Y))
                    {
                        if (isLeftClick)
                        {
                            bool isColorReset = false;  //是否要重置颜色

                            if (isMatching)
                            {
                                isColorReset = true;
                            }

                            //选中并匹配模式转换器连接点
                            VALVAFEN.Room.DrawConnectLines.IsSelectModeConvertConnectPoint(X, //鼠标左
                                                                                Y, //鼠标上
                                                                                currProject, //内存中的工程模块对象
                                                                                currChooseFloor,//当前选中的楼层
                                                                                null,//当前选中的房间
                                                                                unit, //当前选中的模式转换器
                                                                                ref isMatching); //当前是否有匹配

                            if ((!isMatching) && (isColorReset))
                            {
                                isColorReset = false;
                                VALVAFEN.Room.DrawConnectLines.isGetConLineAgain = true;
                            }
                        }

                        currChooseModeConvertUnit = unit;

                        //找到公共模式转换器
                        return true;
                    }
                }
            }

            // Cleared on a miss, so later checks such as the matching release in MouseDown see no
            // converter chosen.
            currChooseModeConvertUnit = null;

            return false;
        }

        /// <summary>
        /// 当鼠标移动到指定的控件上多会调用该方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Three independent parts run on each move: the selection rectangle, the hover state
            // when nothing is being dragged, and, while the left button is held, the drag step
            // chosen by iCurrMoveType or the wall resize.
            try
            {
                #region > 画框选矩形。
                // The rectangle end follows the pointer, and JudgeFrameChoose recomputes the
                // selected items from the two corners on every move.
                if (isFrameChooseRect)
                {
                    endFrameChoosePoint = e.Location;

                    if (currChooseFloor != null)
                    {
                        DrawRoomUnit.JudgeFrameChoose(currChooseFloor, startFrameChoosePoint, endFrameChoosePoint);
                    }
                    tfNeedPaint = true;
                }
                #endregion

                #region > 设置墙体不能移动标记。
                // Hover handling runs only when no drag or resize is active. isRoomCanZoom is
                // cleared when the pointer is off every outer wall, or on a window inside one.
                // Over a plain outer wall the flag is left as it is.
                if (!isRoomMove)//如果没有移动
                {
                    if (!isRoomZooming)
                    {
                        if (IsChooseOutWall(e.X, e.Y))
                        {
                            if (IsChooseWindow(e.X, e.Y))
                            {
                                isRoomCanZoom = false;
                                this.Cursor = Cursors.Arrow;
                            }
                        }
                        else
                        {
                            isRoomCanZoom = false;
                            this.Cursor = Cursors.Arrow;
                        }
                    }

                    // Connection-point highlighting follows the pointer on each move when nothing
                    // is being dragged.
                    IsHighlightConnectPoint(e.X, e.Y);
                }
                #endregion

                #region > 处理鼠标左键按下的情况。
                // This block runs for every move while the left button is held, whatever the press
                // started. When nothing was hit, iCurrMoveType is 0 and isRoomMove is false, so
                // only the resize check applies.
                if (e.Button == MouseButtons.Left)
                {
                    int distX = 0, distY = 0;

                    // The delta is old minus new, so it is positive when the pointer moves left or
                    // up. For example, pOldMouse (100,50) and pointer (110,45) give distX -10 and
                    // distY 5. pOldMouse is advanced at the end of the isRoomMove block, so each
                    // call passes only the step since the previous event.
                    if (iCurrMoveType == 7)
                    {
                        if (currConnectLine != null)
                        {
                            distX = pOldMouse.X - e.Location.X;
                            distY = pOldMouse.Y - e.Location.Y;

                            DrawConnectLines.MoveSpecialConnectLine(distX, distY, currConnectLine, currChooseFloor.conLineList);

                            tfNeedPaint = true;
                        }
                    }

                    #region > 处理房间移动的情况。
                    // isRoomMoving marks that a drag actually moved. MouseUp reads it to decide on
                    // hanging and on undoMoveRoom.
                    if (isRoomMove)
                    {
                        isRoomMoving = true;

                        #region > 处理移门的移动情况。
                        if (iCurrMoveType == 5)
                        {
                            if (currChooseDoorUnit != null)
                            {
                                // The target origin is the current origin plus the pointer step.
                                // For example, origin (200,300), old pointer (50,50) and new
                                // pointer (53,48) give (203,298). Here distX and distY hold a
                                // position, not a delta.
                                distX = currChooseDoorUnit.Origin.X - (pOldMouse.X - e.Location.X);
                                distY = currChooseDoorUnit.Origin.Y - (pOldMouse.Y - e.Location.Y);

                                // The door is placed against the chosen outer wall. When no outer
                                // wall is chosen, the indoor wall is used instead.
                                if (currChooseOutWall != null)
                                {
                                    DrawRoomUnit.ResetDoorLength(ref currChooseDoorUnit, distX, distY, currChooseOutWall);
                                }
                                else
                                {
                                    DrawRoomUnit.ResetDoorLength(ref currChooseDoorUnit, distX, distY, currChooseIndoorWall);
                                }
                            }
                        }
                        #endregion

                        #region > 处理窗户的移动情况。
                        else if (iCurrMoveType == 6)
                        {
                            if (currChooseWindowUnit != null)
                            {
                                distX = currChooseWindowUnit.Origin.X - (pOldMouse.X - e.Location.X);
                                distY = currChooseWindowUnit.Origin.Y - (pOldMouse.Y - e.Location.Y);

                                // A window is moved only when an outer wall is chosen. With no
                                // outer wall the drag step does nothing.
                                if (currChooseOutWall != null)
                                {
                                    DrawRoomUnit.ResetWindowLength(ref currChooseWindowUnit, distX, distY, currChooseOutWall);
                                }
                            }
                        }
                        #endregion

                        #region > 处理房间的移动情况。
                        else if (iCurrMoveType == 1)
                        {
                            // Unlocked rooms always move. A locked room moves only as part of a
                            // frame selection. A locked, unselected room stays put, but pOldMouse
                            // still advances.
                            if (currChooseRoom != null && (!currChooseRoom.isLocked || currChooseRoom.isLocked && currChooseRoom.IsFrameChoose))
                            {
                                // A frame-selected room moves the whole selection from the old
                                // pointer to the new one. isFrameMove tells MouseUp not to record
                                // undoMoveRoom for this group move.
                                if (currChooseRoom.IsFrameChoose)
                                {
                                    DrawRoomUnit.UpdateFrameChoose(currProject,
                                                                    currChooseFloor,
                                                                    pOldMouse,
                                                                    new Point(e.X, e.Y));
                                    isNeedUpdate = true;
                                    isFrameMove = true;
                                }
                                else
                                {
                                    //获取X、Y坐标移动的差距
                                    int x = currChooseRoom.Origin.X - (pOldMouse.X - e.Location.X);
                                    // xSize and ySize reduce to the pointer step (new minus old).
                                    // For example, origin (100,100), old pointer (40,40) and new
                                    // pointer (47,38) give x 107 and y 98, so xSize is 7 and ySize
                                    // is -2.
                                    int y = currChooseRoom.Origin.Y - (pOldMouse.Y - e.Location.Y);
                                    Point sPoint = new Point(x, y);
                                    Point sParentPoint = currChooseRoom.Origin;
                                    int xSize = sPoint.X - sParentPoint.X;
                                    int ySize = sPoint.Y - sParentPoint.Y;

                                    // HandMove is set once a single event's step exceeds 5 pixels
                                    // on either axis. Several small steps do not add up: three
                                    // 3-pixel steps leave it unchanged. Nothing here clears it.
                                    if ((Math.Abs(xSize) > 5) || (Math.Abs(ySize) > 5))
                                    {
                                        currChooseRoom.HandMove = true;
                                    }

                                    //更新当前选中的房间内所有元素向左侧反向移动指定X距离和向上侧反向移动指定Y距离
                                    DrawRoomUnit.UpdateDrawBase(currProject,
                                                           currChooseFloor,
                                                           currChooseRoom,
                                                           xSize,
                                                           ySize);

                                    // Re-checks the room's outer walls after the shift. The true
                                    // argument differs from the false passed by the resize path.
                                    DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, currChooseRoom, true);
                                }

                                // After any room or group move, every ODAC unit on the floor gets
                                // its distance to the walls recomputed, since walls near it may
                                // have moved.
                                foreach (ODACUnit odac in currChooseFloor.ODACUnitList)
                                {
                                    DrawACUtil.UpdateDistanceToWallForODAC(odac, currChooseFloor);
                                }

                                isNeedUpdate = true;

                                tfNeedPaint = true;
                            }
                        }
                        #endregion

                        #region > 处理室外机的移动情况。
                        else if (iCurrMoveType == 2)
                        {
                            if (currChooseODACUnit != null)
                            {
                                // Marked as needing update on both the group and single-unit
                                // paths.
                                isNeedUpdate = true;
                                if (currChooseODACUnit.IsFrameChoose)
                                {
                                    DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(e.X, e.Y));
                                    isNeedUpdate = true;
                                    isFrameMove = true;
                                }
                                else
                                {
                                    distX = currChooseODACUnit.Origin.X - (pOldMouse.X - e.Location.X);
                                    distY = currChooseODACUnit.Origin.Y - (pOldMouse.Y - e.Location.Y);

                                    // Units flagged IsOnTheInside are limited by
                                    // SetEquipmentMustInRoom using currChooseRoom from the last
                                    // room hit test, the current origin, the target and the unit
                                    // size. Other units take the target origin directly.
                                    if (currChooseODACUnit.IsOnTheInside)
                                    {
                                        currChooseODACUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom,
                                                                                                    currChooseODACUnit.Origin,
                                                                                                    new Point(distX, distY),
                                                                                                    new Size(currChooseODACUnit.Width, currChooseODACUnit.Length));
                                    }
                                    else
                                    {
                                        currChooseODACUnit.Origin = new Point(distX, distY);
                                    }

                                    DrawACUtil.UpdateDistanceToWallForODAC(currChooseODACUnit, currChooseFloor);

                                    // Moving the unit drops its connect lines and raises
                                    // isGetConLineAgain. The fan direction is then checked against
                                    // the floor, and both set flags are cleared so height and
                                    // length are no longer treated as set.
                                    DrawConnectLines.RemoveODACConnectLine(currChooseODACUnit,
                                                                                currChooseFloor,
                                                                                currProject);
                                    DrawConnectLines.isGetConLineAgain = true;

                                    DrawConnectLines.IsODACFanDirection(currProject,
                                                                currChooseFloor,
                                                                currChooseODACUnit,
                                                                null);

                                    currChooseODACUnit.isSetHeight = false;
                                    currChooseODACUnit.isSetlength = false;
                                }
                                tfNeedPaint = true;
                            }
                        }
                        #endregion

                        #region > 处理室内机的移动情况。
                        else if (iCurrMoveType == 3)
                        {
                            if (currChooseIDACUnit != null)
                            {
                                // Target origin computed as for doors. IDAC units are always
                                // limited to the room by SetEquipmentMustInRoom.
                                distX = currChooseIDACUnit.Origin.X - (pOldMouse.X - e.Location.X);
                                distY = currChooseIDACUnit.Origin.Y - (pOldMouse.Y - e.Location.Y);

                                currChooseIDACUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom,
                                                                                                currChooseIDACUnit.Origin,
                                                                                                new Point(distX, distY),
                                                                                                new Size(currChooseIDACUnit.Width, currChooseIDACUnit.Length));

                                DrawACUtil.GetDistanceToWall(currChooseIDACUnit, currChooseRoom);

                                DrawConnectLines.RemoveIDACConnectLine(currChooseIDACUnit,//清室内机连接直线
                                                                        currChooseFloor,
                                                                        currProject);

                                DrawConnectLines.isGetConLineAgain = true;

                                //判断和室内机相邻设备出风面相对室内机的进风面角度不能小于90度
                                DrawConnectLines.IsIDACFanDirection(currProject,
                                                             currChooseFloor,
                                                             currChooseIDACUnit);

                                //重置制冷机系统中最大管长和最大管长对应的落差
                                DrawConnectLines.ResetSystemMaxDisAndFall(currChooseIDACUnit.SystemNum,
                                                                        currChooseFloor,
                                                                        currProject);
                                tfNeedPaint = true;
                            }
                        }
                        #endregion

                        #region > 处理分歧管的移动情况。
                        else if (iCurrMoveType == 4)
                        {
                            if (currChooseBranchUnit != null)
                            {
                                if (currChooseBranchUnit.IsFrameChoose)
                                {
                                    DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(e.X, e.Y));
                                    isNeedUpdate = true;
                                    isFrameMove = true;
                                }
                                else
                                {
                                    // Here distX and distY are the raw pointer step (old minus
                                    // new), used only for the HandMove threshold. x and y hold the
                                    // target origin.
                                    distX = pOldMouse.X - e.Location.X;
                                    distY = pOldMouse.Y - e.Location.Y;

                                    int x = currChooseBranchUnit.Origin.X - (pOldMouse.X - e.Location.X);
                                    int y = currChooseBranchUnit.Origin.Y - (pOldMouse.Y - e.Location.Y);
                                    if (currChooseBranchUnit.IsOnTheInside)
                                    {
                                       
                                        currChooseBranchUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom,
                                                                            currChooseBranchUnit.Origin,
                                                                            new Point(x, y),
                                                                            new Size(currChooseBranchUnit.Width, currChooseBranchUnit.Length));
                                    }
                                    else
                                    {
                                        currChooseBranchUnit.Origin = new Point(x, y);
                                    }
                                    if ((Math.Abs(distX) > 5) || (Math.Abs(distY) > 5))
                                    {
                                        currChooseBranchUnit.HandMove = true;
                                    }
                                    //清分歧管连接直线
                                    DrawConnectLines.RemoveBranchConnectLine(currChooseBranchUnit,
                                                                             currChooseFloor,
                                                                            currProject);

                                    DrawConnectLines.isGetConLineAgain = true;

                                    //重新匹配线接点
                                    DrawConnectLines.RelocationBranchConnectPoints(currChooseBranchUnit,
                                                                                    currChooseFloor,
                                                                                    currProject);

                                    //重置制冷机系统中最大管长和最大管长对应的落差
                                    DrawConnectLines.ResetSystemMaxDisAndFall(currChooseBranchUnit.SystemNum,
                                                                             currChooseFloor,
                                                                             currProject);
                                }
                                tfNeedPaint = true;
                            }
                        }
                        #endregion

                        #region > 处理模式转换器的移动情况。
                        else if (iCurrMoveType == 8)
                        {
                            if (currChooseModeConvertUnit != null)
                            {
                                if (currChooseModeConvertUnit.IsFrameChoose)
                                {
                                    DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(e.X, e.Y));
                                    isNeedUpdate = true;
                                    isFrameMove = true;
                                }
                                else
                                {

                                // Same pattern as the branch drag: the raw step feeds the HandMove
                                // threshold, and x and y are the target origin, limited to the
                                // room when IsOnTheInside is set.
                                distX = pOldMouse.X - e.Location.X;
                                distY = pOldMouse.Y - e.Location.Y;

                                int x = currChooseModeConvertUnit.Origin.X - (pOldMouse.X - e.Location.X);
                                int y = currChooseModeConvertUnit.Origin.Y - (pOldMouse.Y - e.Location.Y);
                                if (currChooseModeConvertUnit.IsOnTheInside)
                                {
                                    currChooseModeConvertUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom,
                                                                        currChooseModeConvertUnit.Origin,
                                                                        new Point(x, y),
                                                                        new Size(currChooseModeConvertUnit.Width, currChooseModeConvertUnit.Length));
                                }
                                else
                                {
                                    currChooseModeConvertUnit.Origin = new Point(x, y);
                                }

                                if ((Math.Abs(distX) > 5) || (Math.Abs(distY) > 5))
                                {
                                    currChooseModeConvertUnit.HandMove = true;
                                }
                                //清模式转换器连接直线
                                DrawConnectLines.RemoveModeConvertConnectLine(currChooseModeConvertUnit,
                                                                         currChooseFloor,
                                                                        currProject);

                                DrawConnectLines.isGetConLineAgain = true;

                                //重新匹配线接点
                                DrawConnectLines.RelocationModeConvertConnectPoints(currChooseModeConvertUnit,
                                                                                currChooseFloor,
                                                                                currProject);

                                //重置制冷机系统中最大管长和最大管长对应的落差
                                DrawConnectLines.ResetSystemMaxDisAndFall(currChooseModeConvertUnit.SystemNum,
                                                                         currChooseFloor,
                                                                         currProject);
                                }
                                tfNeedPaint = true;
                            }
                        }
                        #endregion

                        // The anchor advances after every drag step, so the next event computes
                        // only the step since this one and never the total from the press.
                        pOldMouse = e.Location;
                    }
                    #endregion

                    #region > 处理房间缩放的情况。
                    // A wall resize needs a floor, a chosen outer wall and the room that owns that
                    // wall. Each early return ends the handler for this event without changing
                    // anything.
                    if (isRoomZooming && !isRoomMove)
                    {
                        if (currChooseFloor == null)
                        {
                            return;
                        }

                        if (currChooseOutWall == null)
                        {
                            return;
                        }

                        RoomUnit parentRoom = DrawRoomUnit.GetRoomByOWall(currChooseFloor, currChooseOutWall);

                        if (parentRoom == null)
                        {
                            return;
                        }

                        // Moves the chosen outer wall toward the pointer and resizes the room with
                        // it.
                        DrawRoomUnit.ZoomRoomByWall(currChooseFloor, currChooseOutWall, new Point(e.X, e.Y));

                        #region
                        if (parentRoom != null)
                        {
                            // After the resize, the wall is looked up again by Num and RoomNum in
                            // the room's AllOWall, so later steps use the instance the room now
                            // holds.
                            foreach (WallUnit owall in parentRoom.AllOWall)
                            {
                                if ((owall.Num == currChooseOutWall.Num) && (owall.RoomNum == parentRoom.Num))
                                {
                                    currChooseOutWall = owall;
                                    break;
                                }
                            }
                        }

                        //外墙变化，内边也变化
                        DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, parentRoom, false);
                        #endregion
                        // Tells MouseUp to run the hanging step for this room.
                        isNeedHang = true;

                        //正在缩放的墙体，该墙体若与其它房间匹配则显示高亮
                        WallUnit otherOWall = DrawRoomUnit.JudgeWallNeat(currChooseFloor, currChooseOutWall);
                        if (otherOWall != null)
                        {
                            otherWallNeat = otherOWall;
                            otherWallNeat.IsNeat = true;

                            #region > 若墙体与其他房间匹配而且选中的房间下墙体也和其他房间匹配
                            if (parentRoom != null)
                            {
                                foreach (WallUnit owall in parentRoom.AllOWall)
                                {
                                    if ((owall.Num == currChooseOutWall.Num) && (owall.RoomNum == parentRoom.Num))
                                    {
                                        owall.IsNeat = true;
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // With no match, the previously matched wall loses its flag, and the
                            // resized wall's own IsNeat is set false.
                            if (otherWallNeat != null)
                            {
                                otherWallNeat.IsNeat = false;
                                otherWallNeat = null;
                            }

                            #region > 若墙体与其他房间匹配而且选中的房间下墙体也和其他房间不匹配
                            if (parentRoom != null)
                            {
                                foreach (WallUnit owall in parentRoom.AllOWall)
                                {
                                    if ((owall.Num == currChooseOutWall.Num) && (owall.RoomNum == parentRoom.Num))
                                    {
                                        owall.IsNeat = false;
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
                #endregion

                #region > 异常处理。
            }
            catch (Exception ex)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23002"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中移动鼠标时有问题,panel1_MouseMove()." + ex.ToString());
            }
            #endregion
        }

        /// <summary>
        /// 当鼠标在制定的控件上释放按键后会调用该方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs on release of any button. The room under the release point is hit-tested first,
            // then undo entries are added, and finally all drag state is reset.
            try
            {
                #region 自动回落
                // IsChooseRoom replaces currChooseRoom with the room under the release point, and
                // that room is the one hanging and the resize undo check use.
                if (IsChooseRoom(e.X, e.Y))
                {
                    if (isRoomMoving || isRoomZooming)
                    {
                        //回落，实现自动回落
                        if (!currChooseRoom.isLocked && isNeedHang)
                        {
                            DrawRoomUnit.AllRoomOutsideWallHang(currProject, currChooseFloor, currChooseRoom);

                            //房间进场体嵌入管井后墙长度缩短后要修改房间墙体类型，做窗判断依据
                            DrawRoomUnit.ChangeWallForBalcony(currChooseFloor);
                        }
                    }
                }
                #endregion

                #region
                // Undo is recorded for single-item drags only. Resizes and frame-selection moves
                // are excluded, and startMove gives the origin before the drag.
                if ((isRoomMoving) && (!isRoomZooming) && (!isFrameMove))
                {
                    undoMoveRoom(startMove);
                }
                #endregion

                #region
                // The resize undo move is the wall's final origin minus startMove. For example,
                // (100,200) at press and (130,200) now give (30,0). It is recorded only when the
                // room under the release point exists and is unlocked.
                if ((isRoomZooming) && (!isRoomMoving))
                {
                    if (currChooseOutWall != null)
                    {
                        if ((currChooseRoom != null) && (!currChooseRoom.isLocked))
                        {
                            Point endMove = currChooseOutWall.Origin;
                            Point moveSize = new Point(endMove.X - startMove.X, endMove.Y - startMove.Y);

                            VALVAFEN.UndoSupport.MoveCommand command = new VALVAFEN.UndoSupport.MoveCommand(currChooseOutWall,
                                                                                                    moveSize);
                            this.m_undoManager.AddUndoCommand(command, this);
                        }
                    }
                }
                #endregion

                // The reset comes after the undo steps because those read the flags being cleared.
                // It runs for every button, so a right release also ends any drag state.
                this.Cursor = Cursors.Arrow;

                isRoomMove = false;
                isRoomZooming = false;
                isRoomMoving = false;
                isFrameChooseRect = false;
                iCurrMoveType = 0;
                isFrameMove = false;
                isNeedHang = false;
                if (currChooseRoom != null)
                {
                    currChooseRoom.IsMouseChoose = false;
                }

                //重置墙体是否靠近标志
                if (otherWallNeat != null)
                {
                    otherWallNeat.IsNeat = false;
                    otherWallNeat = null;
                }

                // When an outer wall was chosen, IsNeat is cleared on every outer wall of every
                // room on the floor, not only the two walls flagged during the resize.
                if (currChooseOutWall != null)
                {
                    currChooseOutWall.IsNeat = false;

                    if (currChooseFloor != null)
                    {
                        foreach (RoomUnit rmUnit in currChooseFloor.AllRoomUnit)
                        {
                            foreach (WallUnit wallUnit in rmUnit.AllOWall)
                            {
                                wallUnit.IsNeat = false;
                            }
                        }
                    }
                }

                tfNeedPaint = true;
                // The layout is refreshed for the floor before the two scroll bars are updated.
                GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);

                UpdateTwoScroll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23002"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中释放鼠标有问题,panel1_MouseUp()." + ex.ToString());
            }
        }

        /// <summary>
        /// 鼠标左键双击后，如果附近有模块，即弹出对应的配置对话框。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double click opens the dialog for the first hit in this order: IDAC, branch,
            // ODAC, window, mode converter, line, and otherwise the room under the pointer.
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (IsChooseIDAC(e.X, e.Y))
                    {
                        // A dialog opens for each acGroupList entry whose Level equals
                        // strCurrChooseACGroup. If several entries match, their dialogs open one
                        // after another, and the frame selection is cleared after each.
                        foreach (Resolution resolution in acGroupList)
                        {
                            if ((resolution.Level == strCurrChooseACGroup) && (currChooseRoom != null))
                            {
                                FrmIDAC frmIDAC = new FrmIDAC(currChooseFloor, currChooseRoom, new Point(e.X, e.Y), resolution, currProject);
                                if (DialogResult.OK == frmIDAC.ShowDialog())
                                {
                                    tfNeedPaint = true;
                                }
                                DrawRoomUnit.ClearFrameChoose(currChooseFloor);
                            }
                        }
                    }
                    else if (IsChooseBranch(e.X, e.Y))//如果是分支
                    {
                        FrmBRANCH frmBrancfUnit = new FrmBRANCH(currChooseBranchUnit,
                                                                currChooseFloor,
                                                                currProject);
                        if (DialogResult.OK == frmBrancfUnit.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseODAC(e.X, e.Y))
                    {
                        // The dialog is built from the first entry of the floor's ViewODUSList.
                        // When isMatch rejects its OUT_Unit, message 22021 is shown and the return
                        // also skips UpdateTwoScroll.
                        View_ODUS lastODU = currChooseFloor.ViewODUSList[0];
                        if (!isMatch(lastODU.OUT_Unit))
                        {
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("22021"));
                            return;
                        }
                        FrmODAC frmODAC = new FrmODAC(currChooseFloor, lastODU);
                        if (DialogResult.OK == frmODAC.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseWindow(e.X, e.Y))
                    {
                        // The window dialog needs both the outer wall and the window from the last
                        // hit test. Otherwise the handler returns without updating the scroll
                        // bars.
                        if ((currChooseOutWall == null) || (currChooseWindowUnit == null))
                        {
                            return;
                        }

                        FrmWindow frmWindow = new FrmWindow(currChooseOutWall, currChooseWindowUnit);
                        if (DialogResult.OK == frmWindow.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseModeConvert(e.X, e.Y))
                    {
                        // isLeftClick is still true from the left press before the double click,
                        // so this hit test can run connection-point matching again.
                        GarsaLin.Forms.FrmModeConvert frmMode = new GarsaLin.Forms.FrmModeConvert(currChooseModeConvertUnit
                                                                                                            , currChooseFloor, currProject);
                        if (frmMode.ShowDialog() == DialogResult.OK)
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseLine(e.X, e.Y))
                    {
                        GarsaLin.Forms.FrmLine frmLine = new GarsaLin.Forms.FrmLine(currChooseline,
                                                                                                currChooseFloor);

                        if (frmLine.ShowDialog() == DialogResult.OK)
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else
                    {
                        // By the time this branch runs, IsChooseModeConvert has already called
                        // IsChooseRoom at this point, so currChooseRoom is the room under the
                        // pointer or null.
                        if (currChooseRoom != null)
                        {
                            // A room with IDAC units opens the same per-group dialog as an IDAC
                            // hit. An empty room opens the shorter constructor, which edits only
                            // room properties.
                            if (currChooseRoom.IDACUnitList.Count > 0)
                            {
                                foreach (Resolution resolution in acGroupList)
                                {
                                    if (resolution.Level == strCurrChooseACGroup)
                                    {
                                        FrmIDAC frmIDAC = new FrmIDAC(currChooseFloor, currChooseRoom,new Point(e.X, e.Y), 
                                                                        resolution, currProject);
                                        if (DialogResult.OK == frmIDAC.ShowDialog())
                                        {
                                            tfNeedPaint = true;
                                        }
                                    }
                                }

                            }
                            else  //房间内没有设备的时候
                            {
                                FrmIDAC frmIDAC = new FrmIDAC(currChooseFloor, currChooseRoom); //修改房间属性
                                if (DialogResult.OK == frmIDAC.ShowDialog())
                                {
                                    tfNeedPaint = true;
                                }
                            }
                        }
                    }

                    UpdateTwoScroll();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, the caption here also includes the exception message.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23003"), VALVAFEN.Comm.Localization.GetShonMsg("2000") + ex.Message);
                Logger.Write("FrmMain类中使用刻度尺标有问题,panel1_MouseDoubleClick()." + ex.ToString());
            }

        }

        /// <summary>
        /// On a right press, remembers the text of the focused list item as currChooseTemplet, or
        /// an empty string when no item has focus. Other buttons leave it unchanged.
        /// </summary>
        private void lvSelect_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (((ListView)sender).FocusedItem != null)
                    {
                        currChooseTemplet = ((ListView)sender).FocusedItem.Text.ToString();
                    }
                    else
                    {
                        currChooseTemplet = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23004"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                MessageBox.Show("样板间视图单击鼠标右键有问题.", "提示");
                Logger.Write("FrmMain类中样板间视图,单击鼠标右键出现有问题,lvSelect_MouseDown()." + ex.ToString());
            }

        }

        /// <summary>
        /// Rooms are scanned in floor order, and each room's draw parts in order. The first part
        /// whose IsChoose hits sets currChooseRoom and currChooseDrawBase, so where rooms overlap,
        /// the earlier one in AllRoomUnit wins.
        /// </summary>
        private bool IsChooseRoom(int X, int Y)
        {
            try
            {
                // Without a floor the method returns false and leaves both selection fields as
                // they were.
                if (currChooseFloor == null)
                {
                    return false;
                }

                List<RoomUnit> lstRoomUnit = currChooseFloor.AllRoomUnit;
                foreach (RoomUnit roomUnit in lstRoomUnit)
                {
                    foreach (DrawBase drawBase in roomUnit.AllDrawBase)
                    {
                        if (drawBase.IsChoose(X, Y))
                        {
                            currChooseRoom = roomUnit;
                            currChooseDrawBase = drawBase;

                            return true;
                        }
                    }
                }

                // Both fields are cleared on a miss, so callers that read currChooseRoom after a
                // false result see null.
                currChooseRoom = null;
                currChooseDrawBase = null;

                return false;
            }
            catch (Exception ex)
            {
                // On an exception the method returns false and may leave the fields set from an
                // earlier call.
                MessageBox.Show("选中房间操作有问题.", "提示");
                Logger.Write("FrmMain类中选中房间操作中出现有问题,IsChooseRoom()." + ex.ToString());
                return false;
            }
        }
        
    }
}
