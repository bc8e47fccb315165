/*
 * Keeps the links between a mode-convert unit's connect points and other units' connect points
 * consistent, and draws the markers for those points. A click is handled as a two-step pairing.
 * While the caller's isMatching flag is false, a hit point is recorded in the shared static
 * correspUnit as the pending initiator. While it is true, a hit on this unit is checked by
 * IsModeConvertLinkingTo and the branch checks, then both ends get link records, system numbers
 * are unified, and this unit's record is handed to ReverseSetRelatedUnitConnectPoint for the
 * initiator's side. When a click links nothing, the method can pick an open point itself, either
 * to start a pairing or to finish a pending one. RelocationModeConvertRelatedConnectPoints brings
 * the far end's stored coordinates back in step after a point moves, and
 * PaintModeConvertRelatedInfo renders the selection, highlight and label state that the pairing
 * code sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VALVAFEN.ModelView;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using GarsaLin.Common;
using VALVAFEN.Project;
using VALVAFEN.Common;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 绘制管线类，包括选配过程中绘制的所有管线
    /// </summary>
    public partial class DrawConnectLines
    {
        #region 修改分歧管项目

        /// <summary>
        /// 修改分歧管连接点所对应的管线坐标
        /// </summary>
        /// <param name="unit">分歧管</param>
        /// <param name="connectPoint">分歧管连接点</param>
        /// <param name="floor">层</param>
        /// <param name="project">工程</param>
        public static void RelocationModeConvertRelatedConnectPoints(ModeConvertUnit unit, ConnectPoint connectPoint, Floor floor, ProjectInfo project)
        {
            // The far end of the link is found through connectPoint.tailUnit.tailPoint.
            // Point.IsEmpty is true for (0,0), so an unlinked point, or one holding only a
            // placeholder record at the origin, changes nothing. Only the first matching far-end
            // connect point is updated, and the method then returns.
            if (connectPoint.tailUnit == null || connectPoint.tailUnit.tailPoint.IsEmpty)
            {
                return;
            }
            // The floor number is captured before the loop because the floor parameter is
            // reassigned to each scanned floor in turn. The floor tests below must compare against
            // the caller's floor, not the floor being scanned.
            int currFloor = floor.Num;
            // Every floor is searched, because the far end may sit on another floor. The order is
            // the floor's branch, mode-convert and ODAC units, then each room's branch,
            // mode-convert, ODAC and IDAC units.
            foreach (Floor fl in project.AllFloor)
            {
                floor = fl;
                #region BranchUnit
                foreach (BranchUnit bu in floor.BranchUnitList)
                {
                    BranchUnit branchUnit = bu;
                    // Units without connect points, or whose IsChoose rejects the far end's
                    // coordinates, are skipped before their points are compared.
                    if (branchUnit.connectPointList.Count == 0 || !branchUnit.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y)) { continue; }
                    foreach (ConnectPoint c in branchUnit.connectPointList)
                    {
                        ConnectPoint conPoint = c;
                        if (conPoint.tailUnit == null) { continue; }
                        // A candidate matches when its head lies exactly on the far-end
                        // coordinates and either the owning unit or the record it holds belongs to
                        // the caller's floor. Example: a branch on floor 2 linked to a mode
                        // convert on floor 1 still matches when currFloor is 1, because
                        // conPoint.tailUnit.floorNum is 1.
                        if (conPoint.headPoint.X == connectPoint.tailUnit.tailPoint.X 
                        && conPoint.headPoint.Y == connectPoint.tailUnit.tailPoint.Y
                        && (branchUnit.floorNum == currFloor
                        || conPoint.tailUnit.floorNum == currFloor))
                        {
                            // The far end's record of this link is rewritten to the mode convert
                            // point's current head position and direction. The line kept on that
                            // side then ends at the moved point.
                            conPoint.tailUnit.tailPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y);
                            conPoint.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                            // Returning here ends the search across all remaining floors and unit
                            // kinds.
                            return;
                        }
                    }
                }
                #endregion

                #region ModeConvert
                foreach (ModeConvertUnit mu in floor.ModeConvertUnitList)
                {
                    ModeConvertUnit modeconvertUnit = mu;
                    // The unit passed in is skipped, so only other mode-convert units can supply
                    // the far end. The same exclusion is applied to mode converts inside rooms.
                    if (modeconvertUnit == unit
                        || modeconvertUnit.connectPointList.Count == 0
                        || !modeconvertUnit.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                    {
                        continue;
                    }
                    foreach (ConnectPoint c in modeconvertUnit.connectPointList)
                    {
                        ConnectPoint conPoint = c;
                        if (conPoint.tailUnit == null) { continue; }
                        if (conPoint.headPoint.X == connectPoint.tailUnit.tailPoint.X
                        && conPoint.headPoint.Y == connectPoint.tailUnit.tailPoint.Y
                        && (modeconvertUnit.floorNum == currFloor
                        || conPoint.tailUnit.floorNum == currFloor))
                        {
                            conPoint.tailUnit.tailPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y);
                            conPoint.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                            return;
                        }
                    }
                }
                #endregion

                #region ODACUnit
                // ODAC units are matched with the same head-position and floor rule as the branch
                // and mode-convert lists above.
                foreach (ODACUnit od in floor.ODACUnitList)
                {
                    ODACUnit odacUnit = od;
                    if (odacUnit.connectPointList.Count == 0
                        || !odacUnit.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                    {
                        continue;
                    }
                    foreach (ConnectPoint c in odacUnit.connectPointList)
                    {
                        ConnectPoint conPoint = c;
                        if (conPoint.tailUnit == null) { continue; }
                        if (conPoint.headPoint.X == connectPoint.tailUnit.tailPoint.X
                        && conPoint.headPoint.Y == connectPoint.tailUnit.tailPoint.Y
                        && (odacUnit.floorNum == currFloor
                        || conPoint.tailUnit.floorNum == currFloor))
                        {
                            conPoint.tailUnit.tailPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y);
                            conPoint.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                            return;
                        }
                    }
                }
                #endregion

                #region 房间部件
                // Units placed inside rooms are kept in per-room lists, so each room of the floor
                // is searched with the same rule. Only this part covers IDAC units.
                foreach (RoomUnit r in floor.AllRoomUnit)
                {
                    #region BranchUnit
                    // Room branch units are matched like the floor's own branches. No
                    // self-exclusion is needed, because the unit passed in is a mode convert.
                    foreach (BranchUnit bu in r.BranchUnitList)
                    {
                        BranchUnit modeconvertUnit = bu;
                        if (modeconvertUnit.connectPointList.Count == 0
                            || !modeconvertUnit.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        foreach (ConnectPoint c in modeconvertUnit.connectPointList)
                        {
                            ConnectPoint conPoint = c;
                            if (conPoint.tailUnit == null) { continue; }
                            if (conPoint.headPoint.X == connectPoint.tailUnit.tailPoint.X
                            && conPoint.headPoint.Y == connectPoint.tailUnit.tailPoint.Y
                            && (modeconvertUnit.floorNum == currFloor
                            || conPoint.tailUnit.floorNum == currFloor))
                            {
                                conPoint.tailUnit.tailPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y);
                                conPoint.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }
                    #endregion

                    #region ModeConvert
                    // Mode converts inside rooms also skip the unit being relocated.
                    foreach (ModeConvertUnit mu in r.ModeConvertList)
                    {
                        ModeConvertUnit modeconvertUnit = mu;
                        if (modeconvertUnit == unit
                            || modeconvertUnit.connectPointList.Count == 0
                            || !modeconvertUnit.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        foreach (ConnectPoint c in modeconvertUnit.connectPointList)
                        {
                            ConnectPoint conPoint = c;
                            if (conPoint.tailUnit == null) { continue; }
                            if (conPoint.headPoint.X == connectPoint.tailUnit.tailPoint.X
                            && conPoint.headPoint.Y == connectPoint.tailUnit.tailPoint.Y
                            && (modeconvertUnit.floorNum == currFloor
                            || conPoint.tailUnit.floorNum == currFloor))
                            {
                                conPoint.tailUnit.tailPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y);
                                conPoint.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }
                    #endregion

                    #region ODACUnit
                    foreach (ODACUnit o in r.ODACUnitList)
                    {
                        ODACUnit odacUnit = o;
                        if (odacUnit.connectPointList.Count == 0
                            || !odacUnit.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        foreach (ConnectPoint c in odacUnit.connectPointList)
                        {
                            ConnectPoint conPoint = c;
                            if (conPoint.tailUnit == null) { continue; }
                            if (conPoint.headPoint.X == connectPoint.tailUnit.tailPoint.X
                            && conPoint.headPoint.Y == connectPoint.tailUnit.tailPoint.Y
                            && (odacUnit.floorNum == currFloor
                            || conPoint.tailUnit.floorNum == currFloor))
                            {
                                conPoint.tailUnit.tailPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y);
                                conPoint.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }
                    #endregion

                    #region IDACUnit
                    // IDAC units are only looked up inside rooms. A match here rewrites the IDAC
                    // point's stored record of its link.
                    foreach (IDACUnit i in r.IDACUnitList)
                    {
                        IDACUnit idacUnit = i;
                        if (idacUnit.connectPointList.Count == 0
                            || !idacUnit.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        foreach (ConnectPoint c in idacUnit.connectPointList)
                        {
                            ConnectPoint conPoint = c;
                            if (conPoint.tailUnit == null) { continue; }
                            if (conPoint.headPoint.X == connectPoint.tailUnit.tailPoint.X
                            && conPoint.headPoint.Y == connectPoint.tailUnit.tailPoint.Y
                            && (idacUnit.floorNum == currFloor
                            || conPoint.tailUnit.floorNum == currFloor))
                            {
                                conPoint.tailUnit.tailPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y);
                                conPoint.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
        }

        /// <summary>
        /// Processes one click at (X, Y) against this mode convert's connect points. isMatching is
        /// read as "a pairing is pending in correspUnit" and is updated for the caller. Depending
        /// on the state, the click starts a pairing, cancels it or completes it; when nothing is
        /// hit, the method may pick an open point itself. currChooseRoom may be null, and then no
        /// room number is copied into the records.
        /// </summary>
        public static void IsSelectModeConvertConnectPoint(int X, int Y, ProjectInfo project,
            Floor currChooseFloor, RoomUnit currChooseRoom, ModeConvertUnit unit, ref bool isMatching)
        {
            // The incoming state is kept because the automatic completion at the end runs only
            // when a pairing was already pending on entry.
            bool oriState = isMatching;
            bool SameDirection = false;

            #region 修改
            // When the pending initiator is one of this unit's own connect points, clicking the
            // same mode convert again returns at once without changing anything, so a unit is
            // never paired with itself. The initiator is recognised by an exact match of its
            // recorded position against one of this unit's head points.
            if (correspUnit.conUnitName != null && correspUnit.conUnitName == "modeconvert")
            {
                if (isMatching == true)
                {
                    foreach (var cp in unit.connectPointList)
                    {
                        if (cp.headPoint == correspUnit.tailPoint)
                        {
                            SameDirection = true;
                            break;
                        }
                    }
                    if (SameDirection)
                        return;
                }
            }
            #endregion
            // Set once a link has been made. The automatic steps test it so that they do not act
            // after a completed pairing.
            bool isSelectChange = false;
            // These flags become true when at least one point is still open: Up for any
            // non-entrance point, Down for the entrance. A point is open when it has no tailUnit
            // or when its tailUnit still sits at (0,0).
            bool isAllMatchFinished_Up = false;
            bool isAllMatchFinished_Down = false;
            foreach (var cp in unit.connectPointList)
            {
                if (cp.Position != "entrance")
                {
                    if (cp.tailUnit == null)
                        isAllMatchFinished_Up = true;
                    else
                    {
                        // A record at (0,0) counts as open, just like a missing one. Selected but
                        // unlinked points are given a fresh CorrespondUnit as a placeholder.
                        if (cp.tailUnit.tailPoint == new Point(0, 0))
                            isAllMatchFinished_Up = true;
                    }
                }
                else
                {
                    if (cp.tailUnit == null)
                        isAllMatchFinished_Down = true;
                    else
                    {
                        if (cp.tailUnit.tailPoint == new Point(0, 0))
                            isAllMatchFinished_Down = true;
                    }
                }
            }
            // At most one connect point is acted on per click. The loop returns or breaks as soon
            // as the click falls inside a point's hit area.
            foreach (ConnectPoint c in unit.connectPointList)
            {
                ConnectPoint conPoint = c;
                // The hit area is a box centred on the head and laid along the axis the point
                // faces: 13 pixels either side along that axis and 3 across it. Example: a point
                // at (100, 50) facing left or right accepts X 87..113 and Y 47..53; facing up or
                // down it accepts X 97..103 and Y 37..63. A point with any other direction string
                // can never be hit.
                if (!(conPoint.conUnitTowards == "left" && X <= conPoint.headPoint.X + 13 && X >= conPoint.headPoint.X - 13 && Y <= conPoint.headPoint.Y + 3 && Y >= conPoint.headPoint.Y - 3
                   || conPoint.conUnitTowards == "right" && X >= conPoint.headPoint.X - 13 && X <= conPoint.headPoint.X + 13 && Y <= conPoint.headPoint.Y + 3 && Y >= conPoint.headPoint.Y - 3
                   || conPoint.conUnitTowards == "up" && X <= conPoint.headPoint.X + 3 && X >= conPoint.headPoint.X - 3 && Y <= conPoint.headPoint.Y + 13 && Y >= conPoint.headPoint.Y - 13
                   || conPoint.conUnitTowards == "down" && X <= conPoint.headPoint.X + 3 && X >= conPoint.headPoint.X - 3 && Y >= conPoint.headPoint.Y - 13 && Y <= conPoint.headPoint.Y + 13))
                {
                    continue;
                }

                // Clicking a point that is already linked ends the hit test without touching the
                // pairing state. The automatic steps below are then evaluated.
                if (conPoint.isMatch)
                {
                    break;
                }

                // An unselected point either starts a new pairing or completes the pending one. An
                // already selected point is handled in the else branch as a cancel.
                if (!conPoint.isSelected)
                {
                    // With no pairing pending, this point becomes the initiator. correspUnit takes
                    // this unit's identity and the point's position, direction, name and ID. Its
                    // tailPoint holds the head, so the other side can find this point by its
                    // coordinates.
                    if (!isMatching)
                    {
                        correspUnit = new CorrespondUnit();
                        correspUnit.Num = unit.Num;
                        correspUnit.subSerial = unit.Sort;
                        correspUnit.floorNum = currChooseFloor.Num;
                        correspUnit.Generation = unit.Generation;
                        correspUnit.Level = unit.Level;
                        correspUnit.subSeriesID = unit.ID;
                        if (currChooseRoom != null)
                        {
                            correspUnit.roomNum = currChooseRoom.Num;
                        }
                        correspUnit.Position = conPoint.Position;
                        correspUnit.conUnitName = conPoint.conUnitName;
                        correspUnit.conUnitTowards = conPoint.conUnitTowards;
                        correspUnit.tailPoint = new Point(conPoint.headPoint.X, conPoint.headPoint.Y);

                        // Without a system number, correspUnit.SystemNum stays unset. This later
                        // decides which way the system number is propagated.
                        if (unit.SystemNum != null)
                        {
                            correspUnit.SystemNum = unit.SystemNum;
                        }
                        correspUnit.conUnitGUID = conPoint.ConnectPointID;
                    }
                    else
                    {
                        #region 各种错误提示
                        // isMatch was already ruled out by the check above, so this block always
                        // runs on the pending-pairing path, and every way out of it returns.
                        if (!conPoint.isMatch)
                        {
                            // The generation mismatch message is shown first. The same mismatch
                            // also makes the link invalid further down.
                            if (correspUnit.Generation != unit.Generation)
                            {
                                string errInfo = "注意：通讯方式不同，不可进行搭配，请选择相同通讯方式内/外机.";
                                MessageBox.Show(errInfo, "提示");
                            }

                            #region 判断分歧管不能连接分歧管
                            // The flag is true when the link is rejected. The branch checks below
                            // can only add to it.
                            bool flagModeConvert = IsModeConvertLinkingTo(conPoint, correspUnit);
                            #endregion

                            #region 判断分歧管前一个分歧管是否是分歧管
                            // For a branch initiator, the branch on the current floor that owns
                            // the initiator's recorded point is found by head coordinates.
                            // FloorCalculator then checks it: CheckModeConvertOfBranch when this
                            // unit's entrance was clicked, CheckModeConvertOfBranchDownStream
                            // otherwise. A true result rejects the link. Only the floor's own
                            // BranchUnitList is searched, not branches inside rooms.
                            if (!flagModeConvert)
                            {
                                if (correspUnit.conUnitName == "branch")
                                {
                                    if (conPoint.Position == "entrance")
                                    {
                                        foreach (var b in currChooseFloor.BranchUnitList)
                                        {
                                            foreach (var cp in b.connectPointList)
                                            {
                                                if (cp.headPoint == correspUnit.tailPoint)
                                                {
                                                    if (FloorCalculator.CheckModeConvertOfBranch(currChooseFloor, b))
                                                    {
                                                        flagModeConvert = true;
                                                        // goto leaves both nested loops as soon as one
                                                        // branch check rejects the link.
                                                        goto flagend;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (var b in currChooseFloor.BranchUnitList)
                                        {
                                            foreach (var cp in b.connectPointList)
                                            {
                                                if (cp.headPoint == correspUnit.tailPoint)
                                                {
                                                    if (FloorCalculator.CheckModeConvertOfBranchDownStream(currChooseFloor, b))
                                                    {
                                                        flagModeConvert = true;
                                                        goto flagend;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        // Empty labelled statement, used only as the jump target for the nested
                        // search above.
                        flagend: ;
                            #endregion

                            // An invalid pairing is abandoned, and the clicked point becomes the
                            // new initiator instead. ReleaseMactchingConnectPoint is called,
                            // correspUnit is rebuilt from this point, and isMatching is left true,
                            // so the next click completes a pairing from here.
                            if (correspUnit.Generation != unit.Generation || flagModeConvert == true || SameDirection == true)
                            {
                                ShowInvalidLink();
                                bool hasDraged = false;
                                // hasDraged is only a required ref argument; its value is not read
                                // afterwards.
                                ReleaseMactchingConnectPoint(project, ref hasDraged);

                                correspUnit = new CorrespondUnit();
                                correspUnit.Num = unit.Num;
                                correspUnit.subSerial = unit.Sort;
                                correspUnit.floorNum = currChooseFloor.Num;
                                correspUnit.Generation = unit.Generation;
                                correspUnit.Level = unit.Level;
                                correspUnit.subSeriesID = unit.ID;
                                if (currChooseRoom != null)
                                {
                                    correspUnit.roomNum = currChooseRoom.Num;
                                }
                                correspUnit.Position = conPoint.Position;
                                correspUnit.conUnitName = conPoint.conUnitName;
                                correspUnit.conUnitTowards = conPoint.conUnitTowards;
                                correspUnit.tailPoint = new Point(conPoint.headPoint.X, conPoint.headPoint.Y);

                                if (unit.SystemNum != null)
                                {
                                    correspUnit.SystemNum = unit.SystemNum;
                                }
                                correspUnit.conUnitGUID = conPoint.ConnectPointID;

                                // The point is marked selected and given an empty placeholder
                                // record. The open-point tests treat it as unlinked while its
                                // tailPoint stays at (0,0).
                                conPoint.isSelected = true;
                                conPoint.tailUnit = new CorrespondUnit();
                                return;
                            }
                            // Valid pairing: this point stores the initiator's record as its far
                            // end and takes over its room number. isMatch also makes later clicks
                            // on this point end the hit test.
                            conPoint.isMatch = true;
                            conPoint.roomNum = correspUnit.roomNum;
                            conPoint.tailUnit = correspUnit;

                            #region 同步
                            // System numbers are unified across the new link. If the initiator has
                            // one, it wins: it is copied to this unit and into every far-end
                            // record of the unit's points, and each of those records is passed to
                            // ResetRelatedUnitsSystemNum. Only when the initiator has none does
                            // this unit's number flow the other way.
                            if (correspUnit.SystemNum != null)
                            {
                                unit.SystemNum = correspUnit.SystemNum;
                                // This overwrites the system number in every far-end record of
                                // this unit, including links made earlier to other units.
                                ResetModeConvertConnectPointCorrespondUnitSystemNum(unit);
                                foreach (ConnectPoint cp in unit.connectPointList)
                                {
                                    if (cp.tailUnit == null || cp.tailUnit.SystemNum == null)
                                    { continue; }
                                    ResetRelatedUnitsSystemNum(project, currChooseFloor, cp.tailUnit);
                                }
                            }
                            else if (unit.SystemNum != null)
                            {
                                // Runs when the initiator has no system number but this unit has
                                // one. The initiator's record takes this unit's number before it
                                // is handed on.
                                correspUnit.SystemNum = unit.SystemNum;
                                ResetRelatedUnitsSystemNum(project, currChooseFloor, correspUnit);
                            }
                            #endregion

                            // A record describing this point is built for the initiator's side of
                            // the link. It carries the same identity fields as the initiator
                            // record, except Num.
                            CorrespondUnit myCorrsUnit = new CorrespondUnit();
                            myCorrsUnit.subSerial = unit.Sort;
                            myCorrsUnit.floorNum = currChooseFloor.Num;
                            myCorrsUnit.isDrawConLine = false;
                            myCorrsUnit.Position = conPoint.Position;
                            myCorrsUnit.conUnitName = conPoint.conUnitName;
                            myCorrsUnit.conUnitTowards = conPoint.conUnitTowards;
                            myCorrsUnit.tailPoint = new Point(conPoint.headPoint.X, conPoint.headPoint.Y);
                            myCorrsUnit.Generation = unit.Generation;
                            myCorrsUnit.Level = unit.Level;
                            myCorrsUnit.subSeriesID = unit.ID;
                            if (currChooseRoom != null)
                            {
                                myCorrsUnit.roomNum = currChooseRoom.Num;
                            }
                            if (unit.SystemNum != null)
                            {
                                myCorrsUnit.SystemNum = unit.SystemNum;
                            }
                            myCorrsUnit.conUnitGUID = conPoint.ConnectPointID;
                            // The initiator's tailPoint equals the head position of its connect
                            // point, so it serves as the key for the other side.
                            ReverseSetRelatedUnitConnectPoint(project, currChooseFloor, correspUnit.tailPoint, myCorrsUnit);

                            // For an IDAC initiator, the matching View_IDUS entry gets default
                            // piping values where none are set (BranchLength 5, CurveNum 2). Its
                            // first point's link record gets the modeconvert name, and
                            // FloorCalculator.CheckModeConvertPoint runs for this unit and point.
                            if (correspUnit.conUnitName == "idac")
                            {
                                // Without a chosen room, every room on the floor is searched. A
                                // room qualifies only if exactly one of its IDAC units has its
                                // first connect point at the initiator's position.
                                if (currChooseRoom == null)
                                {
                                    foreach (var r in currChooseFloor.AllRoomUnit)
                                    {
                                        List<IDACUnit> idac = r.IDACUnitList.FindAll((p) => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                                        if (idac.Count == 1)
                                        {
                                            View_IDUS ctl = r.ListViewIDUS.Find
                                                ((p) => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                            if (ctl != null)
                                            {
                                                // Zero is treated as unset; any non-zero value is
                                                // kept.
                                                if (ctl.BranchLength == 0)
                                                {
                                                    ctl.BranchLength = 5;
                                                }
                                                if (ctl.CurveNum == 0)
                                                {
                                                    ctl.CurveNum = 2;
                                                }
                                                ctl.IN_Unit.connectPointList[0].tailUnit.conUnitName = "modeconvert";
                                                FloorCalculator.CheckModeConvertPoint(currChooseFloor, project, unit, conPoint);
                                            }
                                            // The search stops at the first qualifying room, even
                                            // when no View_IDUS entry is found there.
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // With a room chosen, only that room's View_IDUS list is
                                    // searched, matching on the first connect point of each
                                    // entry's IN_Unit.
                                    View_IDUS ctl = currChooseRoom.ListViewIDUS.Find
                                        ((p) => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                    if (ctl != null)
                                    {
                                        if (ctl.BranchLength == 0)
                                        {
                                            ctl.BranchLength = 5;
                                        }
                                        if (ctl.CurveNum == 0)
                                        {
                                            ctl.CurveNum = 2;
                                        }
                                        ctl.IN_Unit.connectPointList[0].tailUnit.conUnitName = "modeconvert";
                                        FloorCalculator.CheckModeConvertPoint(currChooseFloor, project, unit, conPoint);
                                    }
                                }
                            }
                            else if (correspUnit.conUnitName == "branch")
                            {
                                // When a branch initiator is linked to one of this unit's
                                // non-entrance points, the branch whose entrance lies at the
                                // initiator's position gets PipingLength 3 and ElbowPipe 2 where
                                // these are zero. Only the first such branch on the current floor
                                // is changed.
                                if (conPoint.Position != "entrance")
                                {
                                    foreach (var b in currChooseFloor.BranchUnitList)
                                    {
                                        if (b.connectPointList.FindAll
                                            ((p) => p.Position == "entrance" && correspUnit.tailPoint == p.headPoint).Count > 0)
                                        {
                                            if (b.PipingLength == 0)
                                            {
                                                b.PipingLength = 3;
                                            }

                                            if (b.ElbowPipe == 0)
                                            {
                                                b.ElbowPipe = 2;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }

                            // The pairing is complete. isMatching tells the caller that nothing is
                            // pending, and the return skips the automatic steps.
                            isMatching = false;
                            isSelectChange = true;
                            return;
                        }
                        #endregion
                    }
                }
                else
                {
                    // Clicking the already selected point cancels. Its selection and the pending
                    // flag are both flipped back, and the method returns without any automatic
                    // step.
                    conPoint.isSelected = !conPoint.isSelected;
                    isMatching = !isMatching;
                    return;
                }
                // Reached only right after a pairing was started above. The point becomes selected
                // and isMatching turns true.
                conPoint.isSelected = !conPoint.isSelected;
                if (conPoint.isSelected)
                {
                    isMatching = !isMatching;
                }
                break;
            }

            #region 自动匹配
            // When no pairing is pending after the click and no link was made, an open
            // non-entrance point is chosen automatically as the new initiator. Points are tried
            // from the smallest head Y, which is the topmost on screen. Example: open exits at Y
            // 40 and Y 70 mean the one at Y 40 is selected.
            if (isMatching == false && isAllMatchFinished_Up == true && isSelectChange != true)
            {
                foreach (var cp in unit.connectPointList.OrderBy(o => o.headPoint.Y).ToList())
                {
                    if (cp.Position == "entrance")
                        continue;
                    // Points with a real far end are skipped; a placeholder at (0,0) counts as
                    // open.
                    if (cp.tailUnit != null && cp.tailUnit.tailPoint != new Point(0, 0))
                        continue;

                    bool hasDraged = false;
                    ReleaseMactchingConnectPoint(project, ref hasDraged);
                    correspUnit = new CorrespondUnit();
                    correspUnit.Num = unit.Num;
                    correspUnit.subSerial = unit.Sort;
                    correspUnit.floorNum = currChooseFloor.Num;
                    correspUnit.Generation = unit.Generation;
                    correspUnit.Level = unit.Level;
                    correspUnit.subSeriesID = unit.ID;
                    if (currChooseRoom != null)
                    {
                        correspUnit.roomNum = currChooseRoom.Num;
                    }
                    correspUnit.Position = cp.Position;
                    correspUnit.conUnitName = cp.conUnitName;
                    correspUnit.conUnitTowards = cp.conUnitTowards;
                    correspUnit.tailPoint = new Point(cp.headPoint.X, cp.headPoint.Y);

                    if (unit.SystemNum != null)
                    {
                        correspUnit.SystemNum = unit.SystemNum;
                    }
                    correspUnit.conUnitGUID = cp.ConnectPointID;

                    cp.isSelected = true;
                    // The point gets the same state a manual first click produces: selected, with
                    // an empty placeholder record. isMatching then tells the caller that a pairing
                    // is pending.
                    cp.tailUnit = new CorrespondUnit();
                    isMatching = true;

                    break;
                }
            }
            else if (isMatching == false && isAllMatchFinished_Down == true && isSelectChange != true)
            {
                // Reached only when every non-entrance point is linked; the entrance is then
                // chosen if it is open. The loop stops at the first entrance point, so if that
                // entrance is already linked, nothing is selected.
                foreach (var cp in unit.connectPointList)
                {
                    if (cp.Position == "entrance")
                    {
                        if (cp.tailUnit != null && cp.tailUnit.tailPoint != new Point(0, 0))
                            break;

                        bool hasDraged = false;
                        ReleaseMactchingConnectPoint(project, ref hasDraged);
                        correspUnit = new CorrespondUnit();
                        correspUnit.Num = unit.Num;
                        correspUnit.subSerial = unit.Sort;
                        correspUnit.floorNum = currChooseFloor.Num;
                        correspUnit.Generation = unit.Generation;
                        correspUnit.Level = unit.Level;
                        correspUnit.subSeriesID = unit.ID;
                        if (currChooseRoom != null)
                        {
                            correspUnit.roomNum = currChooseRoom.Num;
                        }
                        correspUnit.Position = cp.Position;
                        correspUnit.conUnitName = cp.conUnitName;
                        correspUnit.conUnitTowards = cp.conUnitTowards;
                        correspUnit.tailPoint = new Point(cp.headPoint.X, cp.headPoint.Y);

                        if (unit.SystemNum != null)
                        {
                            correspUnit.SystemNum = unit.SystemNum;
                        }
                        correspUnit.conUnitGUID = cp.ConnectPointID;

                        cp.isSelected = true;
                        cp.tailUnit = new CorrespondUnit();
                        isMatching = true;
                        break;
                    }
                }
            }
            #endregion

            #region 自动搭配
            // Automatic completion runs only when a pairing was already pending on entry, the
            // click did not complete it, and this unit still has an open point. It tries to link
            // the pending initiator to one of this unit's open points without a direct hit.
            if (!(isSelectChange == false && oriState == true
                && (isAllMatchFinished_Up == true || isAllMatchFinished_Down == true)))
                return;

            // Points are tried in list order, entrance included. The first one that passes the
            // same validity checks as a manual second click is linked, and the rest are left
            // alone.
            foreach (var cp in unit.connectPointList)
            {
                // A point counts as open when it has no record or its record still sits at (0,0).
                if (cp.tailUnit != null)
                {
                    if (cp.tailUnit.tailPoint != new Point(0, 0))
                        continue;
                }

                // This message is shown for each open point examined while the generations differ.
                // Each such point is then skipped as invalid.
                if (correspUnit.Generation != unit.Generation)
                {
                    string errInfo = "注意：通讯方式不同，不可进行搭配，请选择相同通讯方式内/外机.";
                    MessageBox.Show(errInfo, "提示");
                }

                #region 判断分歧管不能连接分歧管
                // The same rejection rules as on the manual pairing path, evaluated against each
                // candidate point in turn.
                bool flagModeConvert = IsModeConvertLinkingTo(cp, correspUnit);
                #endregion

                #region 判断分歧管前一个分歧管是否是分歧管
                if (!flagModeConvert)
                {
                    if (correspUnit.conUnitName == "branch")
                    {
                        if (cp.Position == "entrance")
                        {
                            foreach (var b in currChooseFloor.BranchUnitList)
                            {
                                foreach (var c in b.connectPointList)
                                {
                                    if (c.headPoint == correspUnit.tailPoint)
                                    {
                                        if (FloorCalculator.CheckModeConvertOfBranch(currChooseFloor, b))
                                        {
                                            flagModeConvert = true;
                                            goto flagend;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (var b in currChooseFloor.BranchUnitList)
                            {
                                foreach (var c in b.connectPointList)
                                {
                                    if (c.headPoint == correspUnit.tailPoint)
                                    {
                                        if (FloorCalculator.CheckModeConvertOfBranchDownStream(currChooseFloor, b))
                                        {
                                            flagModeConvert = true;
                                            goto flagend;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            // Jump target for leaving the nested branch search. It lies in a block separate from
            // the first flagend label, so the two names do not clash.
            flagend: ;
                #endregion

                if (correspUnit.Generation != unit.Generation || flagModeConvert == true || SameDirection == true)
                {
                    // An invalid candidate is passed over, and unlike on the manual path, the
                    // pending initiator is kept. If no candidate passes, isMatching stays true.
                    continue;
                }

                // From here the link is recorded as on the manual path: far-end record, room
                // number, system number sync, reverse record, and the IDAC or branch defaults.
                cp.isMatch = true;
                cp.roomNum = correspUnit.roomNum;
                cp.tailUnit = correspUnit;

                #region 同步
                if (correspUnit.SystemNum != null)
                {
                    unit.SystemNum = correspUnit.SystemNum;
                    ResetModeConvertConnectPointCorrespondUnitSystemNum(unit);
                    foreach (ConnectPoint conPoint in unit.connectPointList)
                    {
                        if (conPoint.tailUnit == null || conPoint.tailUnit.SystemNum == null)
                        { continue; }
                        ResetRelatedUnitsSystemNum(project, currChooseFloor, conPoint.tailUnit);
                    }
                }
                else if (unit.SystemNum != null)
                {
                    correspUnit.SystemNum = unit.SystemNum;
                    ResetRelatedUnitsSystemNum(project, currChooseFloor, correspUnit);
                }
                #endregion

                CorrespondUnit myCorrsUnit = new CorrespondUnit();
                myCorrsUnit.subSerial = unit.Sort;
                myCorrsUnit.floorNum = currChooseFloor.Num;
                myCorrsUnit.isDrawConLine = false;
                myCorrsUnit.Position = cp.Position;
                myCorrsUnit.conUnitName = cp.conUnitName;
                myCorrsUnit.conUnitTowards = cp.conUnitTowards;
                myCorrsUnit.tailPoint = new Point(cp.headPoint.X, cp.headPoint.Y);
                myCorrsUnit.Generation = unit.Generation;
                myCorrsUnit.Level = unit.Level;
                myCorrsUnit.subSeriesID = unit.ID;
                if (currChooseRoom != null)
                {
                    myCorrsUnit.roomNum = currChooseRoom.Num;
                }
                if (unit.SystemNum != null)
                {
                    myCorrsUnit.SystemNum = unit.SystemNum;
                }
                myCorrsUnit.conUnitGUID = cp.ConnectPointID;
                ReverseSetRelatedUnitConnectPoint(project, currChooseFloor, correspUnit.tailPoint, myCorrsUnit);

                // IDAC and branch initiators get the same default piping values and
                // FloorCalculator check as on the manual path, here for the automatically chosen
                // point cp.
                if (correspUnit.conUnitName == "idac")
                {
                    if (currChooseRoom == null)
                    {
                        foreach (var r in currChooseFloor.AllRoomUnit)
                        {
                            List<IDACUnit> idac = r.IDACUnitList.FindAll((p) => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                            if (idac.Count == 1)
                            {
                                View_IDUS ctl = r.ListViewIDUS.Find
                                    ((p) => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                if (ctl != null)
                                {
                                    if (ctl.BranchLength == 0)
                                    {
                                        ctl.BranchLength = 5;
                                    }
                                    if (ctl.CurveNum == 0)
                                    {
                                        ctl.CurveNum = 2;
                                    }
                                    ctl.IN_Unit.connectPointList[0].tailUnit.conUnitName = "modeconvert";
                                    FloorCalculator.CheckModeConvertPoint(currChooseFloor, project, unit, cp);
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        View_IDUS ctl = currChooseRoom.ListViewIDUS.Find
                            ((p) => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                        if (ctl != null)
                        {
                            if (ctl.BranchLength == 0)
                            {
                                ctl.BranchLength = 5;
                            }
                            if (ctl.CurveNum == 0)
                            {
                                ctl.CurveNum = 2;
                            }
                            ctl.IN_Unit.connectPointList[0].tailUnit.conUnitName = "modeconvert";
                            FloorCalculator.CheckModeConvertPoint(currChooseFloor, project, unit, cp);
                        }
                    }
                }
                else if (correspUnit.conUnitName == "branch")
                {
                    if (cp.Position != "entrance")
                    {
                        foreach (var b in currChooseFloor.BranchUnitList)
                        {
                            if (b.connectPointList.FindAll
                                ((p) => p.Position == "entrance" && correspUnit.tailPoint == p.headPoint).Count > 0)
                            {
                                if (b.PipingLength == 0)
                                {
                                    b.PipingLength = 3;
                                }

                                if (b.ElbowPipe == 0)
                                {
                                    b.ElbowPipe = 2;
                                }
                                break;
                            }
                        }
                    }
                }

                // At most one automatic link is made per call. Clearing isMatching tells the
                // caller that no pairing is pending any more.
                isMatching = false;
                isSelectChange = true;
                break;
            }
            #endregion
        }

        private static void ShowInvalidLink()
        {
        }

        /// <summary>
        /// 判断分歧管不能连接分歧管
        /// </summary>
        /// <param name="cp">对接连接点</param>
        /// <param name="correspUnit">发起搭配连接点所含有的基本信息</param>
        /// <returns>bool</returns>
        private static bool IsModeConvertLinkingTo(ConnectPoint cp, CorrespondUnit correspUnit)
        {
            // Returns true when the initiator described by correspUnit must not be linked to this
            // unit's point cp. Any mode-convert initiator is rejected. An odac initiator is
            // rejected outright for subSeriesID 5 to 8, and for IDs 1 to 4, 9 and 10 only when cp
            // is not the entrance; other IDs pass. Example: subSeriesID 3 gives true for an exit
            // and false for the entrance. A non-entrance branch point may not meet a non-entrance
            // cp.
            if ((correspUnit.conUnitName == "odac"
                && (correspUnit.subSeriesID == 7
                || correspUnit.subSeriesID == 6
                || correspUnit.subSeriesID == 8
                || correspUnit.subSeriesID == 5
                || (correspUnit.subSeriesID == 1
                && cp.Position != "entrance")
                || (correspUnit.subSeriesID == 2
                && cp.Position != "entrance")
                || (correspUnit.subSeriesID == 3
                && cp.Position != "entrance")
                || (correspUnit.subSeriesID == 4
                && cp.Position != "entrance")
                || (correspUnit.subSeriesID == 9
                && cp.Position != "entrance")
                || (correspUnit.subSeriesID == 10
                 && cp.Position != "entrance")))
            || (correspUnit.conUnitName == "branch"
                && correspUnit.Position != "entrance"
                && cp.Position != "entrance")
            || (cp.conUnitName == "branch"
                && correspUnit.conUnitName == "branch"
                && cp.Position == "entrance"
                && correspUnit.Position == "entrance")
            || correspUnit.conUnitName == "modeconvert")
            {
                return true;
            }
            else if (correspUnit.conUnitName == "branch"
                && correspUnit.Position == "entrance"
                && cp.Position == "entrance")
            {
                // A branch entrance may not meet this unit's entrance.
                return true;
            }
            else if (correspUnit.conUnitName == "idac" && cp.Position == "entrance")
            {
                // An IDAC initiator may only be linked to this unit's non-entrance points.
                return true;
            }
            // Every other combination is allowed, including initiator names not listed here.
            return false;
        }

        /// <summary>
        /// 重新设定分歧管连接点对应部件的系统号
        /// </summary>
        /// <param name="unit">分歧管</param>
        private static void ResetModeConvertConnectPointCorrespondUnitSystemNum(ModeConvertUnit unit)
        {
            // Copies the unit's system number, null included, onto the far-end record of every
            // linked point. Points without a record are skipped, and any exception is logged
            // rather than passed to the caller.
            try
            {
                foreach (ConnectPoint conPoint in unit.connectPointList)
                {
                    if (conPoint.tailUnit == null) { continue; }
                    // This overwrites whatever number the far-end record held before.
                    conPoint.tailUnit.SystemNum = unit.SystemNum;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设定分歧管连接点对应部件的系统号有异常;ResetBranchConnectPointCorrespondUnitSystemNum()." + ex.ToString());
            }
        }
        #endregion

        #region 绘制
        /// <summary>
        /// 绘制连接分歧管的连接点对应管线的冷媒管径、系统号
        /// </summary>
        /// <param name="g">绘图区域</param>
        /// <param name="unit">分歧管</param>
        /// <param name="isShown">是否显示阀门内容</param>
        public static void PaintModeConvertRelatedInfo(Graphics g, ModeConvertUnit unit, bool isShown)
        {
            try
            {
                // Selected points get a small blue dot, highlighted points that are still unlinked
                // get a red circle, and linked points with a known pipe diameter get a numCorresp
                // label beside the exit. Any exception is logged, and drawing of this unit stops
                // there.
                Pen myPen2 = new Pen(Color.Blue, 2);
                Font myFont = new Font("Arial", 8);
                SolidBrush myBrush3 = new SolidBrush(Color.Blue);
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.isSelected)
                    {
                        // A 1-by-1 ellipse drawn with a 2-pixel pen shows as a dot just below and
                        // to the right of the head.
                        g.DrawEllipse(myPen2, cp.headPoint.X, cp.headPoint.Y, 1, 1);
                    }

                    if (cp.isHighlight && !cp.isMatch)
                    {
                        Pen redPen2 = new Pen(Color.Red, 4);
                        // The 3-pixel box starts 3 pixels up and to the left of the head, so the
                        // thick red circle ends at the head point.
                        g.DrawEllipse(redPen2, cp.headPoint.X - 3, cp.headPoint.Y - 3, 3, 3);
                    }

                    #region 绘制与连接点匹配的阀门资讯
                    // The label is skipped while both the gas and liquid diameters are zero.
                    if (isShown && cp.isMatch && !(cp.GasTubeDiameter == 0.0f && cp.LiquidTubeDiameter == 0.0f))
                    {
                        // Only the two exits named with numEn[0] and numEn[1] get a label; the
                        // entrance and any other position draw none. The first label sits 12
                        // pixels right of and 15 above the head.
                        if (cp.Position == "exit_" + numEn[0])
                        {
                            g.DrawString(cp.numCorresp, myFont, myBrush3, new Point(cp.headPoint.X + 12, cp.headPoint.Y - 15));
                        }
                        else if (cp.Position == "exit_" + numEn[1])
                        {
                            // The second exit's label sits 10 pixels right of and 1 pixel below
                            // the head.
                            g.DrawString(cp.numCorresp, myFont, myBrush3, new Point(cp.headPoint.X + 10, cp.headPoint.Y + 1));
                        }
                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，绘制分歧管相关信息有异常;PaintBranchRelatedInfo()." + ex.ToString());
            }
        }
        #endregion
    }
}
