/*
 * Sets up the connection points of outdoor units, indoor units and Y branches on a floor plan, and
 * pairs an indoor unit's point with a point picked on an earlier click. The Get*ConnectPoints
 * methods append points at fixed offsets from a unit's Origin, and RelocationBranchConnectPoints
 * later rewrites branch points by index, so that append order must hold. A pairing spans two
 * calls: the first stores the point in the shared static correspUnit and sets the caller's
 * isMatching flag, and the second validates it, then either links or restarts. The Is*LinkingTo
 * checks return true for refused combinations, and the Reset methods spread SystemNum over linked
 * records.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using VALVAFEN.Common;
using GarsaLin.Common;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        #region 相关连接点坐标操作
        /// <summary>
        /// 选中内机连接点
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="project"></param>
        /// <param name="currChooseFloor"></param>
        /// <param name="currChooseRoom"></param>
        /// <param name="unit"></param>
        /// <param name="isMatching"></param>
        public static void IsSelectIDACConnectPoint(int X, int Y, ProjectInfo project, Floor currChooseFloor,
            RoomUnit currChooseRoom, IDACUnit unit, ref bool isMatching)
        {
            // An exception is only logged, so any change already made to cp, correspUnit or
            // isMatching before it stays in place and the caller sees a normal return.
            try
            {
                // Every path taken once the unit is hit ends in a break, so only the first connect
                // point is ever acted on; GetIDACConnectPoints gives an indoor unit exactly one
                // point, its entrance.
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    // The hit test is on the whole unit at (X, Y), not on the single point, so a
                    // click anywhere on the unit picks its point; a miss changes nothing, since
                    // the test gives the same answer for every point.
                    if (unit.IsChoose(X, Y))
                    {
                        // A point that is already matched is ignored: control drops to the break
                        // after this block without touching isMatching.
                        if (!cp.isMatch)
                        {
                            // An unselected point either starts a pairing or completes one; a
                            // second click on the selected point is handled by the else below.
                            if (!cp.isSelected)
                            {
                                // With no pending point, this one becomes the pending end: its
                                // data is copied into correspUnit, and the toggle after this
                                // if/else marks it selected and sets isMatching.
                                if (!isMatching)
                                {
                                    // A new record is created instead of editing the old one
                                    // because earlier links still hold the previous correspUnit
                                    // objects through their tailUnit.
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = unit.Num;
                                    correspUnit.subSerial = unit.SubSerial;
                                    correspUnit.floorNum = currChooseFloor.Num;
                                    correspUnit.Generation = unit.Generation;
                                    correspUnit.Level = unit.Level;
                                    correspUnit.subSeriesID = unit.ID;
                                    // roomNum is filled only when a room is chosen; otherwise the
                                    // record keeps its default.
                                    if (currChooseRoom != null)
                                    {
                                        correspUnit.roomNum = currChooseRoom.Num;
                                    }
                                    correspUnit.Position = cp.Position;
                                    correspUnit.conUnitName = cp.conUnitName;
                                    correspUnit.conUnitTowards = cp.conUnitTowards;
                                    // tailPoint holds the pending point's head coordinate; later
                                    // steps find the partner unit by comparing connect point
                                    // headPoint values with it.
                                    correspUnit.tailPoint = cp.headPoint;
                                    if (unit.SystemNum != null)
                                    {
                                        correspUnit.SystemNum = unit.SystemNum;
                                    }
                                    correspUnit.conUnitGUID = cp.ConnectPointID;
                                }
                                else
                                {
                                    if (!cp.isMatch)
                                    {
                                        // Differing Generation values are first reported to the
                                        // user; the test just below then refuses the link for the
                                        // same reason.
                                        if (correspUnit.Generation != unit.Generation)
                                        {
                                            string msg = "注意：通讯方式不同，不可进行搭配，请选择相同通讯方式内/外机.";
                                            MessageBox.Show(msg, "提示");
                                        }

                                        // For an indoor point, IsIDACLinkingTo is true when the
                                        // pending point belongs to an indoor unit or is the
                                        // entrance of a branch or mode converter; true means the
                                        // link is refused.
                                        bool flag = IsIDACLinkingTo(unit, correspUnit);

                                        if (correspUnit.Generation != unit.Generation || flag)
                                        {
                                            //不可以画线,取消动作
                                            ShowInvalidLink();
                                            bool isValidate = false;
                                            // The previously pending point is released before a
                                            // new pending record is built.
                                            ReleaseMactchingConnectPoint(project, ref isValidate);

                                            // After a refusal the clicked point replaces the old
                                            // one as the pending end, filled exactly as at the
                                            // start of a pairing.
                                            correspUnit = new CorrespondUnit();
                                            correspUnit.Num = unit.Num;
                                            correspUnit.subSerial = unit.SubSerial;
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
                                            correspUnit.tailPoint = cp.headPoint;
                                            if (unit.SystemNum != null)
                                            {
                                                correspUnit.SystemNum = unit.SystemNum;
                                            }
                                            correspUnit.conUnitGUID = cp.ConnectPointID;

                                            //重设当前状态
                                            cp.isSelected = true;
                                            // The point is marked selected with an empty tail, and
                                            // the break skips the toggle at the end of the block,
                                            // so isMatching stays true and the next click can pick
                                            // a partner for this point.
                                            cp.tailUnit = new CorrespondUnit();
                                            break;
                                        }

                                        //最后选中内机的连接点，被搭配的部件
                                        if ((unit.SubSerial == correspUnit.subSerial && unit.Num != correspUnit.Num) ||
                                            (unit.SubSerial != correspUnit.subSerial))
                                        {
                                            //风管长度=0，折弯数=0时设定初值
                                            if (correspUnit.conUnitName == "branch" || correspUnit.conUnitName == "modeconvert")
                                            {
                                                // A link is made only when the pending point is on
                                                // another unit: a different SubSerial, or the same
                                                // SubSerial with a different Num. For a branch or
                                                // mode converter partner, the room's view entry
                                                // whose IDU_Name equals this literal gets
                                                // BranchLength 5 and CurveNum 2, each only while
                                                // still 0, so values already entered are kept.
                                                var viewIDUS = currChooseRoom.ListViewIDUS.Find(p => p.IDU_Name == "SG03");
                                                if (viewIDUS != null)
                                                {
                                                    if (viewIDUS.BranchLength == 0)
                                                    {
                                                        viewIDUS.BranchLength = 5;
                                                    }
                                                    if (viewIDUS.CurveNum == 0)
                                                    {
                                                        viewIDUS.CurveNum = 2;
                                                    }
                                                }
                                            }

                                            // The link is recorded on this point with the
                                            // partner's room; tailUnit is the same object as
                                            // correspUnit, so later writes through either
                                            // reference show through both.
                                            cp.isMatch = true;
                                            cp.roomNum = correspUnit.roomNum;
                                            cp.tailUnit = correspUnit;
                                            if (correspUnit.SystemNum != null)
                                            {
                                                // Copies this indoor unit's SystemNum onto the
                                                // tailUnit of each of its points; because
                                                // cp.tailUnit is correspUnit, the partner record
                                                // then carries the indoor unit's number, null
                                                // included. It runs only when the pending record
                                                // already had a SystemNum.
                                                ResetIDACUnitConnectPointCorrespondUnitSystemNum(unit);
                                            }

                                            // neighborUnit describes this indoor point as seen
                                            // from the partner's side, with isDrawConLine false;
                                            // Num is left at its default.
                                            CorrespondUnit neighborUnit = new CorrespondUnit();
                                            neighborUnit.subSerial = unit.SubSerial;
                                            neighborUnit.floorNum = currChooseFloor.Num;
                                            neighborUnit.isDrawConLine = false;
                                            neighborUnit.Position = cp.Position;
                                            neighborUnit.conUnitName = cp.conUnitName;
                                            neighborUnit.conUnitTowards = cp.conUnitTowards;
                                            neighborUnit.tailPoint = cp.headPoint;
                                            neighborUnit.Generation = unit.Generation;
                                            neighborUnit.Level = unit.Level;
                                            neighborUnit.subSeriesID = unit.ID;
                                            if (currChooseRoom != null)
                                            {
                                                neighborUnit.roomNum = currChooseRoom.Num;
                                            }
                                            if (unit.SystemNum != null)
                                            {
                                                neighborUnit.SystemNum = unit.SystemNum;
                                            }
                                            neighborUnit.conUnitGUID = cp.ConnectPointID;

                                            // The partner is found through correspUnit.tailPoint,
                                            // the head coordinate of the pending point, and
                                            // receives neighborUnit as its counterpart.
                                            ReverseSetRelatedUnitConnectPoint(project, currChooseFloor, correspUnit.tailPoint, neighborUnit);

                                            //判断是否是切换器或分歧管
                                            if (correspUnit.conUnitName == "modeconvert")
                                            {
                                                bool found = false;
                                                // The mode converter owning a connect point exactly
                                                // at the pending coordinate is passed with that
                                                // point to FloorCalculator.CheckModeConvertPoint;
                                                // the search stops at the first match on the floor.
                                                foreach (ModeConvertUnit mcUnit in currChooseFloor.ModeConvertUnitList)
                                                {
                                                    foreach (ConnectPoint mcCP in mcUnit.connectPointList)
                                                    {
                                                        if (mcCP.headPoint == correspUnit.tailPoint)
                                                        {
                                                            FloorCalculator.CheckModeConvertPoint(currChooseFloor, project, mcUnit, mcCP);
                                                            found = true;
                                                            break;
                                                        }
                                                    }

                                                    if (found)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (correspUnit.conUnitName == "branch")
                                            {
                                                // Only connectPointList[0], the entrance created by
                                                // GetBranchConnectPoints, is compared, so a link to
                                                // a branch exit finds no branch here and leaves its
                                                // values alone. For a found branch, PipingLength 5
                                                // and ElbowPipe 2 are set only where still 0.
                                                var branch = currChooseFloor.BranchUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                if (branch != null)
                                                {
                                                    if (branch.PipingLength == 0)
                                                    {
                                                        branch.PipingLength = 5;
                                                    }
                                                    if (branch.ElbowPipe == 0)
                                                    {
                                                        branch.ElbowPipe = 2;
                                                    }
                                                }
                                            }
                                            //外机搭配，设定风管长度和弯折数初值
                                            else if (correspUnit.conUnitName == "odac")
                                            {
                                                // An outdoor partner gives the room's view entry
                                                // larger starting values, BranchLength 20 and
                                                // CurveNum 10, again only where they are still 0.
                                                var viewIDUS = currChooseRoom.ListViewIDUS.Find(p => p.IDU_Name == "SG03");
                                                if (viewIDUS != null)
                                                {
                                                    if (viewIDUS.BranchLength == 0)
                                                    {
                                                        viewIDUS.BranchLength = 20;
                                                    }
                                                    if (viewIDUS.CurveNum == 0)
                                                    {
                                                        viewIDUS.CurveNum = 10;
                                                    }
                                                }
                                            }

                                            // The pairing is complete; clearing isMatching makes
                                            // the next click start a new one.
                                            isMatching = false;
                                            break;
                                        }
                                        else//未匹配，可以继续匹配
                                        {
                                            // The pending point is on this same unit, so nothing
                                            // is linked; the tail is cleared and isMatching stays
                                            // true, leaving the earlier point pending.
                                            cp.tailUnit = new CorrespondUnit();
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Clicking the pending point again cancels it: the point is
                                // deselected and isMatching flips.
                                cp.isSelected = !cp.isSelected;
                                isMatching = !isMatching;
                                break;
                            }

                            // Reached only after a pairing is started, since every path of the
                            // matching branch breaks earlier; the point turns selected, so
                            // isMatching goes from false to true.
                            cp.isSelected = !cp.isSelected;
                            if (cp.isSelected)
                            {
                                isMatching = !isMatching;
                            }
                            break;
                        }
                        // A matched point on the hit unit ends the loop with no change.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message names the method so the log shows which step failed.
                Logger.Write("DrawConnectLines类中，判断是否选中内机连接点有异常;IsSelectIDACConnectPoint()." + ex.ToString());
            }
        }

        /// <summary>
        /// 判断当前分歧管是否可以接续于传递过来的部件correspUnit
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="unit"></param>
        /// <param name="cp"></param>
        /// <param name="correspUnit"></param>
        /// <returns></returns>
        private static bool IsBranchLinkingTo(Floor currChooseFloor, BranchUnit unit, ConnectPoint cp, CorrespondUnit correspUnit)
        {
            //室内机和主机不可以搭配
            //相同级别的切换器不可以搭配
            if ((correspUnit.conUnitName == "idac" && cp.Position == "entrance") ||
                (correspUnit.conUnitName == "odac" && (correspUnit.subSeriesID == 7 || correspUnit.subSeriesID == 6 || correspUnit.subSeriesID == 8 || correspUnit.subSeriesID == 5)) ||
                (correspUnit.conUnitName == "odac" && ((correspUnit.subSeriesID == 1 && cp.Position != "entrance") ||
                (correspUnit.subSeriesID == 2 && cp.Position != "entrance") ||
                (correspUnit.subSeriesID == 3 && cp.Position != "entrance") || (correspUnit.subSeriesID == 4 && cp.Position != "entrance")  || (correspUnit.subSeriesID == 9 && cp.Position != "entrance") || (correspUnit.subSeriesID == 10 && cp.Position != "entrance"))) ||
                (correspUnit.conUnitName == "branch" && correspUnit.Position != "entrance" &&
                cp.Position != "entrance") || //分歧管分支口之间不可以接续
                (cp.conUnitName == "branch" && correspUnit.conUnitName == "branch" && cp.Position == "entrance" && correspUnit.Position == "entrance") || //分歧管之间的入口不可以相连
                (correspUnit.conUnitName == "modeconvert" && correspUnit.Position != "entrance" && cp.Position != "entrance") || //切换器之间的分支口不可接续
                (cp.conUnitName == "modeconvert" && correspUnit.conUnitName == "modeconvert" && cp.Position == "entrance" && correspUnit.Position == "entrance")) //切换器之间的入口不可以相连(解决多个同级切换器相连时配管组装引起的系统故障)
            {
                // True when the pending record and this branch point form a pair the inline notes
                // forbid: an indoor point against this branch's entrance; an outdoor point with
                // subSeriesID 5, 6, 7 or 8; an outdoor point with subSeriesID 1, 2, 3, 4, 9 or 10
                // against a branch exit; a pending branch or mode converter exit against an exit;
                // or two entrances of the same kind.
                return true;
            }

            // A mode converter entrance against this point's entrance is refused whatever
            // cp.conUnitName holds, widening the mode converter case above.
            if (correspUnit.conUnitName == "modeconvert" && correspUnit.Position == "entrance" && cp.Position == "entrance")
            {
                return true;
            }

            //已相连的分歧管
            if (correspUnit.conUnitName == "branch")
            {
                BranchUnit parentUnit = null;
                // When the pending point lies on a branch, the floor branch owning a point at
                // correspUnit.tailPoint is taken as parentUnit; an empty tailPoint skips this
                // check.
                if (!correspUnit.tailPoint.IsEmpty)
                {
                    foreach (BranchUnit branchUnit in currChooseFloor.BranchUnitList)
                    {
                        //判断承接管位置
                        bool flag = false;
                        foreach (ConnectPoint branchCP in branchUnit.connectPointList)
                        {
                            if (branchCP.headPoint == correspUnit.tailPoint)
                            {
                                parentUnit = branchUnit;
                                flag = true;
                                break;
                            }
                        }

                        if (flag)
                        {
                            break;
                        }
                    }

                    // The pair is refused if a linked point of parentUnit already ends at one of
                    // this branch's head points, meaning the two are already joined. Example: a
                    // parent exit whose tailUnit.tailPoint is (120,215) and this branch's first
                    // exit at (120,215) return true.
                    if (parentUnit != null)
                    {
                        foreach (ConnectPoint cpoint in parentUnit.connectPointList)
                        {
                            if (cpoint.tailUnit != null)
                            {
                                if (!cpoint.tailUnit.tailPoint.IsEmpty)
                                {
                                    foreach (ConnectPoint cp2 in unit.connectPointList)
                                    {
                                        if (cp2.headPoint == cpoint.tailUnit.tailPoint)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // False means none of the refused combinations applied.
            return false;
        }

        /// <summary>
        /// 判断当前外机的连接点可以接续于传递过来的部件correspUnit
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="correspUnit"></param>
        /// <returns></returns>
        private static bool IsODACLinkingTo(ODACUnit unit, CorrespondUnit correspUnit)
        {
            //室外机之间不可以搭配
            //当管路出口为切换器或分歧管时判断对方是否可以与之相连,与切换器相连的部件不可以是不同级别的切换器
            //与高级外机组连接的管路出口为高级外机组或切换器
            //与主机连接的管路出口为主机或切换器
            //与高级切换器组连接的管路出口为高级切换器组
            //与普通切换器组连接的管路出口为普通切换器组

            if ((correspUnit.conUnitName == "odac") ||
                (correspUnit.conUnitName == "branch" && correspUnit.Position != "entrance") ||
                (correspUnit.conUnitName == "branch" && unit.ID == 7) ||
                (correspUnit.conUnitName == "branch" && unit.ID == 6) ||
                (correspUnit.conUnitName == "branch" && unit.ID == 8) ||
                (correspUnit.conUnitName == "branch" && unit.ID == 5) ||

                (correspUnit.conUnitName == "modeconvert" && correspUnit.Position != "entrance") ||
                (correspUnit.conUnitName == "modeconvert" && unit.ID == 7) ||
                (correspUnit.conUnitName == "modeconvert" && unit.ID == 6) ||
                (correspUnit.conUnitName == "modeconvert" && unit.ID == 8) ||
                (correspUnit.conUnitName == "modeconvert" && unit.ID == 5))
            {
                // True when the pending point is another outdoor unit, a branch or mode converter
                // exit, or any branch or mode converter point while this unit's ID is 5, 6, 7 or
                // 8. For other IDs, a branch or mode converter entrance or an indoor point gives
                // false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断当前内机的连接点可以接续于传递过来的部件correspUnit
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="correspUnit"></param>
        /// <returns></returns>
        private static bool IsIDACLinkingTo(IDACUnit unit, CorrespondUnit correspUnit)
        {
            //MWG-1600-PH1和MWG-1600-PH要求感室内机<=32;
            //直流32 + 副机只要不等于 1600 都可以
            if ((correspUnit.conUnitName == "idac" 
                && (correspUnit.subSeriesID == 1 //MWG-2000
                || correspUnit.subSeriesID == 2 //MWG-2500
                || correspUnit.subSeriesID == 3 //MWG-3000
                || correspUnit.subSeriesID == 4 //MWG-4000
                || correspUnit.subSeriesID == 9 //MWG-4000-PH
                || correspUnit.subSeriesID == 10 //MWG-4500-PH2
                || (correspUnit.subSeriesID == 7 && unit.ID != 14) //MWG-1600-PH
                || (correspUnit.subSeriesID == 6 && unit.ID != 12)  //MWG-1600-PH1
                || (correspUnit.subSeriesID == 8 && unit.ID != 13)  //MWG-1100-PHU
                || (correspUnit.subSeriesID == 5 && unit.ID != 11 && unit.ID !=10)))  //MWG-2200-CR
                || (correspUnit.conUnitName == "branch" && correspUnit.Position == "entrance") ||
                (correspUnit.conUnitName == "modeconvert" && correspUnit.Position == "entrance"))
            {
                // Besides pending indoor points, the entrance of a branch or mode converter also
                // gives true, which IsSelectIDACConnectPoint treats as a refused partner for an
                // indoor point.
                return true;
            }
            if (correspUnit.conUnitName == "idac")
            {
                return true;
            }

            // False leaves branch and mode converter exits, outdoor points and any other kind as
            // acceptable partners for an indoor point.
            return false;
        }
        #endregion

        #region 重定部件系统号
        /// <summary>
        /// 重置相关部件系统号
        /// </summary>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="correspUnit"></param>
        public static void ResetRelatedUnitsSystemNum(ProjectInfo project, Floor floor, CorrespondUnit correspUnit)
        {
            try
            {
                // An empty tailPoint gives no position to look up, so nothing is changed.
                if(correspUnit.tailPoint.IsEmpty)
                {
                    return;
                }

                foreach (Floor flr in project.AllFloor)
                {
                    // Every floor is searched, and the floor parameter is reassigned to each one
                    // in turn and passed on to the recursive calls.
                    floor = flr;

                    //机外管
                    foreach (BranchUnit unit in floor.BranchUnitList)
                    {
                        // The first branch whose area contains tailPoint is taken as the linked
                        // unit; the search ends there even when its SystemNum already matches.
                        if (unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            // Only a branch whose number differs is updated and followed further;
                            // a branch that already has the number stops the walk, which also
                            // keeps recursion from circling a loop of links.
                            if (unit.SystemNum != correspUnit.SystemNum)
                            {
                                unit.SystemNum = correspUnit.SystemNum;
                                ResetBranchConnectPointCorrespondUnitSystemNum(unit);

                                foreach (ConnectPoint cp in unit.connectPointList)
                                {
                                    if (cp.Position != "entrance" && cp.tailUnit != null)
                                    {
                                        // Each exit's tailUnit already carries the new number from
                                        // the call above, so the recursive call compares the next
                                        // branch with it. Example: branch A set to s makes its
                                        // exit records s; the branch found at an exit's tailPoint,
                                        // if at any other value, becomes s and repeats the step.
                                        ResetRelatedUnitsSystemNum(project, floor, cp.tailUnit);
                                    }
                                }
                            }
                            // Returning here ends the search on all remaining floors once one
                            // branch was found.
                            return;
                        }
                    }

                    //室内机的分歧管和切换器
                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                    {
                        // Branches held in each room's own BranchUnitList are searched the same
                        // way after the floor-level ones; no other unit type at tailPoint is
                        // updated.
                        foreach (BranchUnit bUnit in roomUnit.BranchUnitList)
                        {
                            if (bUnit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                            {
                                if (bUnit.SystemNum != correspUnit.SystemNum)
                                {
                                    bUnit.SystemNum = correspUnit.SystemNum;
                                    ResetBranchConnectPointCorrespondUnitSystemNum(bUnit);

                                    foreach (ConnectPoint cp in bUnit.connectPointList)
                                    {
                                        if (cp.Position != "entrance" && cp.tailUnit != null)
                                        {
                                            ResetRelatedUnitsSystemNum(project, floor, cp.tailUnit);
                                        }
                                    }
                                }
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设定相关设备系统号有异常;ResetRelatedUnitsSystemNum()." + ex.ToString());
            }
        }

        /// <summary>
        /// 分歧管所有连接点的连接部件对应系统号
        /// </summary>
        /// <param name="unit"></param>
        private static void ResetBranchConnectPointCorrespondUnitSystemNum(BranchUnit unit)
        {
            try
            {
                // Every point's tailUnit record gets the branch's SystemNum, null included; points
                // with no record are skipped.
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.tailUnit != null)
                    {
                        cp.tailUnit.SystemNum = unit.SystemNum;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设定分歧管连接点对应部件的系统号有异常;ResetBranchConnectPointCorrespondUnitSystemNum()." + ex.ToString());
            }
        }

        /// <summary>
        /// 外机所有连接点对应的连接部件的系统号
        /// </summary>
        /// <param name="unit"></param>
        private static void ResetODACUnitConnectPointCorrespondUnitSystemNum(ODACUnit unit)
        {
            try
            {
                // Same copy for an outdoor unit; GetODACConnectPoints calls it after adding points
                // so the new records take the unit's current SystemNum.
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.tailUnit != null)
                    {
                        cp.tailUnit.SystemNum = unit.SystemNum;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设定外机连接点对应部件的系统号有异常;ResetODACUnitConnectPointCorrespondUnitSystemNum()." + ex.ToString());
            }
        }

        /// <summary>
        /// 内机所有连接点对应的连接部件的系统号
        /// </summary>
        /// <param name="unit"></param>
        private static void ResetIDACUnitConnectPointCorrespondUnitSystemNum(IDACUnit unit)
        {
            try
            {
                // Same copy for an indoor unit; IsSelectIDACConnectPoint calls it right after
                // linking, when one of these records is the shared correspUnit.
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.tailUnit != null)
                    {
                        cp.tailUnit.SystemNum = unit.SystemNum;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设定内机连接点对应部件的系统号有异常;ResetIDACUnitConnectPointCorrespondUnitSystemNum()." + ex.ToString());
            }
        }

        #endregion

        #region 连接点操作
        /// <summary>
        /// 获取分歧管单元的连接点位置
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="currChooseRoom"></param>
        public static void GetBranchConnectPoints(ref BranchUnit unit, RoomUnit currChooseRoom)
        {
            try
            {
                // Only the Branch-Y sort gets points; any other Sort leaves the list as it is.
                // Points are appended, not replaced, so a second call adds a second set.
                if (unit.Sort == "Branch-Y")
                {
                    Point pt = new Point();
                    ConnectPoint cp = new ConnectPoint();
                    CorrespondUnit corUnit = new CorrespondUnit();
                    // dizi is the horizontal inset of the entrance and second exit from the
                    // Origin; RelocationBranchConnectPoints uses the same value and must stay in
                    // step with it.
                    int dizi = 3;

                    cp.Position = "entrance";
                    cp.conUnitName = "branch";
                    cp.conUnitTowards = "left";
                    // Each point's tailUnit starts as a fresh record holding only this branch's
                    // ID, Generation and Level, until a link replaces it.
                    corUnit.subSeriesID = unit.ID;
                    corUnit.Generation = unit.Generation;
                    corUnit.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        cp.roomNum = currChooseRoom.Num;
                    }

                    // Worked example with Origin (100,200), Width 20, Length 30: entrance at
                    // (103,200), first exit at (120,215), second exit at (103,230).
                    pt = unit.Origin;
                    pt.X += dizi;
                    cp.headPoint = pt;
                    cp.tailUnit = corUnit;
                    unit.connectPointList.Add(cp);

                    cp = new ConnectPoint();
                    corUnit = new CorrespondUnit();
                    cp.Position = "exit_first";
                    cp.conUnitName = "branch";
                    cp.conUnitTowards = "right";
                    corUnit.subSeriesID = unit.ID;
                    corUnit.Generation = unit.Generation;
                    corUnit.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        cp.roomNum = currChooseRoom.Num;
                    }

                    pt = unit.Origin;
                    pt.X += unit.Width;
                    // Length / 2 is integer arithmetic, so an odd Length of 31 still gives an
                    // offset of 15.
                    pt.Y += unit.Length / 2;
                    cp.headPoint = pt;
                    cp.tailUnit = corUnit;
                    unit.connectPointList.Add(cp);

                    cp = new ConnectPoint();
                    corUnit = new CorrespondUnit();
                    cp.Position = "exit_second";
                    cp.conUnitName = "branch";
                    cp.conUnitTowards = "right";
                    corUnit.subSeriesID = unit.ID;
                    corUnit.Generation = unit.Generation;
                    corUnit.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        cp.roomNum = currChooseRoom.Num;
                    }

                    pt = unit.Origin;
                    pt.X += dizi;
                    pt.Y += unit.Length;
                    cp.headPoint = pt;
                    cp.tailUnit = corUnit;
                    // The order entrance, exit_first, exit_second is relied on: index 0 is read as
                    // the entrance when an indoor unit is linked, and indices 0 to 2 are rewritten
                    // on relocation.
                    unit.connectPointList.Add(cp);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，获取分歧管的连接点有异常;GetBranchConnectPoints()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取外机单元的连接点位置
        /// </summary>
        /// <param name="unit"></param>
        public static void GetODACConnectPoints(ref ODACUnit unit)
        {
            try
            {
                // The layout is chosen by exact ImgName; an unmatched name adds no points, though
                // the SystemNum copy at the end still runs over any points already present.
                if (unit.ImgName == "ouds_Min")
                {
                    Point pt = new Point();
                    ConnectPoint cp = new ConnectPoint();
                    CorrespondUnit duiy = new CorrespondUnit();

                    //只有一个连接点，位置固定
                    cp.Position = "exit_first";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;

                    pt = unit.Origin;
                    // This layout offsets X by Width and Y by Length, the reverse of the other
                    // layouts here, which offset X by Length and Y by Width.
                    pt.X += unit.Width - 10;
                    pt.Y += unit.Length - 12;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    // fanDirection is set along with the points: Bottom for this and most layouts,
                    // None for the two whose point faces down.
                    unit.fanDirection = DirectionEnum.Bottom;
                }
                //多功能一体机 顶出风 外机
                else if (unit.ImgName == "多功能一体机_顶出风")
                {
                    Point pt = new Point();
                    ConnectPoint cp = new ConnectPoint();
                    CorrespondUnit duiy = new CorrespondUnit();

                    //只有一个连接点，位置固定
                    cp.Position = "exit_first";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "down";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;

                    pt = unit.Origin;
                    pt.X += unit.Length + 2;
                    pt.Y += unit.Width ;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    unit.fanDirection = DirectionEnum.None;
                }
                //VALVAFEN[i] 外机
                else if (unit.ImgName == "VALVAFEN[i]直流变频多联空调机组")
                {
                    Point pt = new Point();
                    ConnectPoint cp = new ConnectPoint();
                    CorrespondUnit duiy = new CorrespondUnit();

                    //只有一个连接点，位置固定
                    cp.Position = "exit";
                    // This layout and two others call their single point exit rather than
                    // exit_first; the linking checks in this class only compare Position with
                    // entrance, so both spellings behave the same there.
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "down";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;

                    pt = unit.Origin;
                    pt.X += unit.Length - 10;
                    pt.Y += unit.Width - 6;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    unit.fanDirection = DirectionEnum.None;
                }
                //家用直流变频多联机组 外机
                else if (unit.ImgName == "家用直流变频多联机组")
                {
                    Point pt = new Point();
                    ConnectPoint cp = new ConnectPoint();
                    CorrespondUnit duiy = new CorrespondUnit();

                    //只有一个连接点，位置固定
                    cp.Position = "exit";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;

                    pt = unit.Origin;
                    pt.X += unit.Length - 10;
                    pt.Y += unit.Width - 5;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    unit.fanDirection = DirectionEnum.Bottom;
                }
                //Free 家用直流变频多联空调机组 外机
                else if (unit.ImgName == "Free家用直流变频多联空调机组")
                {
                    Point pt = new Point();
                    ConnectPoint cp = new ConnectPoint();
                    CorrespondUnit duiy = new CorrespondUnit();

                    //有五个连接点
                    cp.Position = "exit_first";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;
                    pt = unit.Origin;
                    pt.X += unit.Length - 3;
                    // Five exits lie on one vertical line at X offset Length - 3, spaced 4 apart
                    // from Width / 2 - 1; with Width 40 their Y offsets are 19, 23, 27, 31 and 35.
                    pt.Y += unit.Width / 2 - 1;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    cp = new ConnectPoint();
                    duiy = new CorrespondUnit();
                    cp.Position = "exit_second";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;
                    pt = unit.Origin;
                    pt.X += unit.Length - 3;
                    pt.Y += unit.Width / 2 + 3;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    cp = new ConnectPoint();
                    duiy = new CorrespondUnit();
                    cp.Position = "exit_third";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;
                    pt = unit.Origin;
                    pt.X += unit.Length - 3;
                    pt.Y += unit.Width / 2 + 7;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    cp = new ConnectPoint();
                    duiy = new CorrespondUnit();
                    cp.Position = "exit_fourth";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;
                    pt = unit.Origin;
                    pt.X += unit.Length - 3;
                    pt.Y += unit.Width / 2 + 11;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    cp = new ConnectPoint();
                    duiy = new CorrespondUnit();
                    cp.Position = "exit_fifth";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    duiy.subSeriesID = unit.ID;
                    duiy.Generation = unit.Generation;
                    duiy.Level = unit.Level;
                    pt = unit.Origin;
                    pt.X += unit.Length - 3;
                    pt.Y += unit.Width / 2 + 15;
                    cp.headPoint = pt;
                    cp.tailUnit = duiy;
                    unit.connectPointList.Add(cp);

                    unit.fanDirection = DirectionEnum.Bottom;
                }
                //风管机室外机
                else if (unit.ImgName == "风管机室外机")
                {
                    Point pt = new Point();
                    ConnectPoint cp = new ConnectPoint();
                    CorrespondUnit correspUnit = new CorrespondUnit();

                    //有一个连接点
                    cp.Position = "exit";
                    cp.conUnitName = "odac";
                    cp.conUnitTowards = "right";
                    correspUnit.subSeriesID = unit.ID;
                    correspUnit.Generation = unit.Generation;
                    correspUnit.Level = unit.Level;
                    pt = unit.Origin;
                    // The single exit sits on the right edge, 8 below the vertical middle.
                    pt.X += unit.Length;
                    pt.Y += unit.Width / 2 + 8;
                    cp.headPoint = pt;
                    cp.tailUnit = correspUnit;
                    unit.connectPointList.Add(cp);

                    unit.fanDirection = DirectionEnum.Bottom;
                }
                // Runs for every ImgName, giving the new tailUnit records the outdoor unit's
                // SystemNum.
                ResetODACUnitConnectPointCorrespondUnitSystemNum(unit);
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设定内机连接点对应部件的系统号有异常;GetODACConnectPoints()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取内机单元的连接点位置
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="currChooseRoom"></param>
        public static void GetIDACConnectPoints(ref IDACUnit unit, RoomUnit currChooseRoom)
        {
            try
            {
                // Every call appends one entrance point on the unit's left edge, with no check of
                // ImgName or of points already present.
                Point pt = new Point();
                ConnectPoint cp = new ConnectPoint();
                CorrespondUnit correspUnit = new CorrespondUnit();

                cp.Position = "entrance";
                cp.conUnitName = "idac";
                cp.conUnitTowards = "left";
                // Unlike the branch setup, currChooseRoom is read without a null test; a null room
                // throws before the point is added, so the catch logs it and the unit gets no
                // point and no fanDirection.
                cp.roomNum = currChooseRoom.Num;
                correspUnit.subSeriesID = unit.ID;
                correspUnit.Generation = unit.Generation;
                correspUnit.Level = unit.Level;
                pt = unit.Origin;
                // Y offset is Length / 2 - 2; for Origin (50,80) and Length 24 the entrance is at
                // (50,90).
                pt.Y += unit.Length / 2 - 2;
                cp.headPoint = pt;
                cp.tailUnit = correspUnit;
                unit.connectPointList.Add(cp);

                unit.fanDirection = DirectionEnum.Bottom;
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，获取内机的连接点有异常;GetIDACConnectPoints()." + ex.ToString());
            }
        }

        /// <summary>
        /// 重新定位分歧管的连接点的
        /// 连接点坐标
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="floor"></param>
        /// <param name="project"></param>
        public static void RelocationBranchConnectPoints(BranchUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                // Must match GetBranchConnectPoints point for point: indices 0, 1 and 2 are taken
                // as the entrance and two exits, and a shorter list throws and is logged after the
                // earlier points have already moved.
                if (unit.Sort == "Branch-Y")
                {
                    int dizi = 3;
                    Point pt = new Point();
                    pt = unit.Origin;
                    pt.X += dizi;
                    unit.connectPointList[0].headPoint = pt;
                    if (unit.connectPointList[0].isSelected)
                    {
                        // When this point is the pending end of a pairing, the shared correspUnit
                        // follows it, so the coordinate lookups on the next click use the new
                        // position.
                        correspUnit.tailPoint = pt;
                    }
                    // Each point is passed with the floor and project to
                    // RelocationBranchRelatedConnectPoints right after its new headPoint is set,
                    // before the next point moves.
                    RelocationBranchRelatedConnectPoints(unit, unit.connectPointList[0], floor, project);

                    pt = unit.Origin;
                    pt.X += unit.Width;
                    pt.Y += unit.Length / 2;
                    unit.connectPointList[1].headPoint = pt;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = pt;
                    }
                    RelocationBranchRelatedConnectPoints(unit, unit.connectPointList[1], floor, project);

                    pt = unit.Origin;
                    pt.X += dizi;
                    pt.Y += unit.Length;
                    unit.connectPointList[2].headPoint = pt;
                    if (unit.connectPointList[2].isSelected)
                    {
                        correspUnit.tailPoint = pt;
                    }
                    RelocationBranchRelatedConnectPoints(unit, unit.connectPointList[2], floor, project);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新定位分歧管连接点坐标有异常;RelocationBranchConnectPoints()." + ex.ToString());
            }
        }
        #endregion
    }
}
