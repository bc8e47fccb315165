/*
 * Turns clicks on the connection ports of branch units and outdoor units into links between pairs
 * of ports. A link takes two calls. The first click stores the chosen port in the shared static
 * correspUnit and sets the caller's isMatching flag. The next click on another port checks that
 * the two ends are compatible and, if so, writes the pair into both ends through
 * ReverseSetRelatedUnitConnectPoint, spreads system numbers with the Reset helpers and fills in
 * default pipe lengths and bend counts where they are still zero. For branches, two further passes
 * then pick the next free port and may link it at once, so one click can do more than one step,
 * while the outdoor-unit method does at most one step per click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;

using GarsaLin.Common;


namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 判断是否选中分歧管连接点
        /// </summary>
        public static void IsSelectBranchConnectPoint(int X, int Y, VALVAFEN.Project.ProjectInfo project, Floor currChooseFloor, RoomUnit currChooseRoom, BranchUnit unit, ref bool isMatching)
        {
            // Snapshot of the caller's matching state on entry; the final pass compares it with
            // the value after the hit test to detect that this click started a new pending link.
            bool isMatchingTemp = isMatching;

            // X and Y are the click, in the same coordinates as the ports' head points.
            // currChooseRoom may be null, in which case roomNum is left unset on every
            // CorrespondUnit built here and the idac follow-up searches the whole floor.
            // isMatching is both read and written, so the caller must pass the same variable on
            // every click for the two-click sequence to work.
            try
            {
                bool flag = false;

                // correspUnit is the pending end held across clicks. flag is set when that pending
                // end is a branch port lying on this same branch, so a branch can never be linked
                // to itself.
                if (correspUnit.conUnitName != null)
                {
                    // The check runs only when the pending end is itself a branch port. Its
                    // tailPoint holds that port's position, so matching it against this branch's
                    // head points shows whether the pending port belongs to this branch. Example:
                    // the pending tailPoint is (40,80) and this branch has a port whose headPoint
                    // is (40,80), so flag becomes true.
                    if (correspUnit.conUnitName == "branch")
                    {
                        foreach (ConnectPoint conPoint in unit.connectPointList)
                        {
                            // Point equality compares X and Y by value, so two ports count as the
                            // same only when their coordinates are exactly equal.
                            if (conPoint.headPoint == correspUnit.tailPoint)
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                }

                // flag1 records that a link was completed during this call. flag2 and flagEntrance
                // record that some outlet or entrance port of this branch is still free.
                bool flag1 = false;
                bool flag2 = false;
                bool flagEntrance = false;

                // A port counts as free when it has no tail unit, or when its tail unit still
                // holds the placeholder point (0,0). That placeholder is what selecting a port
                // without finishing the link leaves behind.
                foreach (ConnectPoint conPoint1 in unit.connectPointList)
                {
                    // Any Position other than "entrance" is treated as an outlet here, including a
                    // Position that is null.
                    if (conPoint1.Position != "entrance")
                    {
                        if (conPoint1.tailUnit == null)
                        {
                            flag2 = true;
                        }

                        else if (conPoint1.tailUnit.tailPoint == (new Point(0, 0)))
                        {
                            flag2 = true;
                        }
                    }

                    else
                    {
                        if (conPoint1.tailUnit == null)
                        {
                            flagEntrance = true;
                        }

                        else if (conPoint1.tailUnit.tailPoint == (new Point(0, 0)))
                        {
                            flagEntrance = true;
                        }

                    }
                }

                // Hit test around each port centre. For ports facing left or right the box is 27
                // px wide and 7 px high, and for up or down it is 7 by 27. For example, a port at
                // (100,50) facing left accepts X from 87 to 113 and Y from 47 to 53.
                foreach (ConnectPoint conPoint in unit.connectPointList)
                {
                    // Both boxes are centred on the head point and their bounds are inclusive. A
                    // port whose conUnitTowards is none of the four strings never matches. Every
                    // path after a hit ends in break or return, so when two boxes overlap the
                    // first port in connectPointList wins. Example: a port at (100,50) facing up
                    // accepts X from 97 to 103 and Y from 37 to 63.
                    if (((conPoint.conUnitTowards == "left" || conPoint.conUnitTowards == "right") &&
                        X <= conPoint.headPoint.X + 13 && X >= conPoint.headPoint.X - 13 && Y <= conPoint.headPoint.Y + 3 && Y >= conPoint.headPoint.Y - 3) ||
                        ((conPoint.conUnitTowards == "up" || conPoint.conUnitTowards == "down") &&
                        X <= conPoint.headPoint.X + 3 && X >= conPoint.headPoint.X - 3 && Y <= conPoint.headPoint.Y + 13 && Y >= conPoint.headPoint.Y - 13))
                    {
                        // A click on an already linked port ends the scan with nothing changed, so
                        // existing links cannot be overwritten here.
                        if (conPoint.isMatch)
                        {
                            break;
                        }
                        else
                        {

                            // Only an unselected port can start or finish a link. A selected port
                            // is the pending end itself and is handled by the else branch further
                            // down.
                            if (conPoint.isSelected == false)
                            {
                                // With nothing pending, this port becomes the first end of a new
                                // link. Only correspUnit is filled here; the selection flags are
                                // toggled after this if-block.
                                if (isMatching == false)
                                {
                                    // A new CorrespondUnit is created rather than the old one
                                    // being edited. Ports that already hold the previous pending
                                    // object as their tailUnit therefore keep its values. roomNum
                                    // is filled only when a room is chosen, so with no room it
                                    // keeps the new object's default.
                                    correspUnit = new CorrespondUnit();
                                    // For a branch, subSerial is filled from Sort. The
                                    // outdoor-unit method fills the same field from SubSerial, so
                                    // its meaning depends on the kind of unit that made the
                                    // pending end.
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

                                    // These three values are taken from the port, not the unit.
                                    // Later code compares correspUnit.conUnitName with "branch",
                                    // "idac", "odac" and "modeconvert" to tell what kind of unit
                                    // the pending end belongs to. tailPoint is the port's head
                                    // point, and the rest of this file finds the pending port
                                    // again by that point.
                                    correspUnit.Position = conPoint.Position;
                                    correspUnit.conUnitName = conPoint.conUnitName;
                                    correspUnit.conUnitTowards = conPoint.conUnitTowards;
                                    correspUnit.tailPoint = conPoint.headPoint;

                                    // SystemNum is copied only when it is set. A branch without a
                                    // number therefore leaves the new pending end with its default
                                    // SystemNum.
                                    if (unit.SystemNum != null)
                                    {
                                        correspUnit.SystemNum = unit.SystemNum;
                                    }

                                    correspUnit.conUnitGUID = conPoint.ConnectPointID;
                                }

                                else
                                {
                                    // Second end of a link. The mismatch message is shown before
                                    // the topology check, but the link is refused further down
                                    // whatever that check finds.
                                    if (conPoint.isMatch == false)//匹配的另一端
                                    {
                                        if (correspUnit.Generation != unit.Generation)
                                        {
                                            string msg = "注意：通讯方式不同，不可进行搭配，请选择相同通讯方式内/外机.";
                                            System.Windows.Forms.MessageBox.Show(msg, "提示");
                                        }

                                        // A true result means the topology is not allowed. It is
                                        // then widened by the mode-converter checks: an outlet may
                                        // not take one when CheckModeConvertOfBranch fails, and an
                                        // entrance may not when the downstream check fails.
                                        bool isLinkedBranchPort = IsBranchLinkingTo(currChooseFloor, unit, conPoint, correspUnit);

                                        //模块自己-->判断模块上下游类型限制
                                        if (!isLinkedBranchPort)
                                        {
                                            // These checks run only when IsBranchLinkingTo has
                                            // already allowed the link, so they can refuse a link
                                            // but never allow one. Example: the pending end is a
                                            // modeconvert port, the clicked port is an outlet and
                                            // CheckModeConvertOfBranch returns true, so
                                            // isLinkedBranchPort becomes true and the link is
                                            // refused.
                                            if (correspUnit.conUnitName == "modeconvert")
                                            {
                                                if (conPoint.Position != "entrance")
                                                {
                                                    if (FloorCalculator.CheckModeConvertOfBranch(currChooseFloor, unit))
                                                    {
                                                        isLinkedBranchPort = true;
                                                    }

                                                }
                                                else
                                                {
                                                    if (FloorCalculator.CheckModeConvertOfBranchDownStream(currChooseFloor, unit))
                                                    {
                                                        isLinkedBranchPort = true;
                                                    }
                                                }
                                            }
                                        }

                                        // The link is committed only when the communication type
                                        // matches, the topology is allowed, and the pending end is
                                        // not a port of this same branch.
                                        if (correspUnit.Generation == unit.Generation && !isLinkedBranchPort && !flag)
                                        {
                                            // Only this branch's port is marked here. The
                                            // partner's port gets its link through
                                            // ReverseSetRelatedUnitConnectPoint further down,
                                            // using corrunitBack. tailUnit becomes the pending
                                            // object itself, not a copy, so later changes to
                                            // correspUnit during this call also show through this
                                            // port.
                                            conPoint.isMatch = true;
                                            conPoint.roomNum = correspUnit.roomNum;
                                            conPoint.tailUnit = correspUnit;

                                            // System numbers spread in one direction only. If the
                                            // pending end has a number, the branch adopts it and
                                            // passes it to every unit already linked to it.
                                            // Otherwise the pending end takes the branch's number.
                                            if (correspUnit.SystemNum != null)
                                            {
                                                unit.SystemNum = correspUnit.SystemNum;

                                                //判断分歧管是否有连接管件待设置的系统号
                                                ResetBranchConnectPointCorrespondUnitSystemNum(unit);

                                                // The loop also reaches the partner that was just
                                                // linked, because its tailUnit is now correspUnit
                                                // and carries a non-null SystemNum.
                                                // ResetRelatedUnitsSystemNum therefore runs for
                                                // every linked neighbour that has a number, the new
                                                // one included.
                                                foreach (var conPointBranch in unit.connectPointList)
                                                {
                                                    if (conPointBranch.tailUnit != null && conPointBranch.tailUnit.SystemNum != null)
                                                    {
                                                        ResetRelatedUnitsSystemNum(project, currChooseFloor, conPointBranch.tailUnit);
                                                    }
                                                }
                                            }
                                            else if (unit.SystemNum != null)
                                            {
                                                // correspUnit is the same object that was stored in
                                                // conPoint.tailUnit above. This assignment therefore
                                                // also gives the new link's tail the branch's number
                                                // before ResetRelatedUnitsSystemNum spreads it from
                                                // the partner's side.
                                                correspUnit.SystemNum = unit.SystemNum;
                                                ResetRelatedUnitsSystemNum(project, currChooseFloor, correspUnit);
                                            }

                                            //赋值临时变量并反向设置关联的连接管件的连接情况
                                            CorrespondUnit corrunitBack = new CorrespondUnit();

                                            // corrunitBack describes this branch port as the
                                            // partner sees it. It mirrors the fields of the
                                            // pending end but leaves Num unset, and isDrawConLine
                                            // is set to false on it explicitly.
                                            corrunitBack.subSerial = unit.Sort;
                                            corrunitBack.floorNum = currChooseFloor.Num;
                                            corrunitBack.isDrawConLine = false;

                                            corrunitBack.Position = conPoint.Position;
                                            corrunitBack.conUnitName = conPoint.conUnitName;
                                            corrunitBack.conUnitTowards = conPoint.conUnitTowards;
                                            corrunitBack.tailPoint = conPoint.headPoint;
                                            corrunitBack.Generation = unit.Generation;
                                            corrunitBack.Level = unit.Level;
                                            corrunitBack.subSeriesID = unit.ID;

                                            if (currChooseRoom != null)
                                            {
                                                corrunitBack.roomNum = currChooseRoom.Num;
                                            }

                                            // corrunitBack is built after the system-number step,
                                            // so it carries whatever number the branch holds after
                                            // possibly taking the pending end's number.
                                            if (unit.SystemNum != null)
                                            {
                                                corrunitBack.SystemNum = unit.SystemNum;
                                            }

                                            corrunitBack.conUnitGUID = conPoint.ConnectPointID;

                                            //设置关联管件的连接情况
                                            ReverseSetRelatedUnitConnectPoint(project, currChooseFloor, correspUnit.tailPoint, corrunitBack);

                                            // An indoor unit can be reached without a room
                                            // selected, so every room on the floor is searched.
                                            // The first room with exactly one indoor unit at that
                                            // point wins, and its view row gets default values in
                                            // place of zeros.
                                            if (correspUnit.conUnitName == "idac")
                                            {
                                                if (currChooseRoom == null)
                                                {
                                                    foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                                                    {
                                                        // Only the first port of each idac is compared with
                                                        // the pending point. Rooms with no match or with
                                                        // several matches fail the count test below and are
                                                        // passed over.
                                                        List<IDACUnit> idac = room.IDACUnitList.FindAll(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);

                                                        if (idac.Count == 1)
                                                        {
                                                            // The view row is matched by the same point through
                                                            // its IN_Unit. The break below sits outside the null
                                                            // check, so a room with one matching idac but no
                                                            // matching row still ends the search, with no
                                                            // defaults written.
                                                            View_IDUS idus = room.ListViewIDUS.Find(p => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                            if (idus != null)
                                                            {
                                                                //默认值异常时重新初始化; 20210902
                                                                if (idus.BranchLength == 0)
                                                                {
                                                                    // Defaults apply only where the value is still 0, so
                                                                    // lengths the user has entered are never
                                                                    // overwritten: 5 for branch length and 2 for bends.
                                                                    idus.BranchLength = 5;
                                                                }

                                                                if (idus.CurveNum == 0)
                                                                {
                                                                    idus.CurveNum = 2;
                                                                }

                                                                // Records on the indoor unit's own port that its
                                                                // partner is a branch. This relies on that port's
                                                                // tailUnit already having been set by the
                                                                // reverse-set call above.
                                                                idus.IN_Unit.connectPointList[0].tailUnit.conUnitName = "branch";
                                                            }

                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With a room chosen, only that room's view rows are
                                                    // searched and the idac count is not checked. Find
                                                    // returns the first row whose unit's first port lies
                                                    // at the pending point.
                                                    View_IDUS idus = currChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                    if (idus != null)
                                                    {
                                                        //默认值异常时重新初始化; 20210902
                                                        if (idus.BranchLength == 0)
                                                        {
                                                            idus.BranchLength = 5;
                                                        }

                                                        if (idus.CurveNum == 0)
                                                        {
                                                            idus.CurveNum = 2;
                                                        }

                                                        idus.IN_Unit.connectPointList[0].tailUnit.conUnitName = "branch";
                                                    }
                                                }

                                            }

                                            //20181212新增：如遇模块，默认分歧管与模块间配管长度为3m
                                            if (correspUnit.conUnitName == "odac")
                                            {
                                                // When the pending end is an odac port, this
                                                // branch's own PipingLength and ElbowPipe are set to
                                                // 20 and 10 where still zero, whichever port of the
                                                // branch was clicked. Example: PipingLength 0 and
                                                // ElbowPipe 4 become 20 and 4.
                                                if (unit.PipingLength == 0)
                                                {
                                                    unit.PipingLength = 20;
                                                }

                                                if (unit.ElbowPipe == 0)
                                                {
                                                    unit.ElbowPipe = 10;
                                                }
                                            }
                                            else if (correspUnit.conUnitName == "modeconvert")
                                            {
                                                // For a modeconvert pending end, defaults apply only
                                                // when the clicked port is this branch's entrance,
                                                // giving 3 and 2. Linking an outlet to a mode
                                                // converter leaves both values as they were.
                                                if (conPoint.Position == "entrance")
                                                {
                                                    if (unit.PipingLength == 0)
                                                    {
                                                        unit.PipingLength = 3;
                                                    }

                                                    if (unit.ElbowPipe == 0)
                                                    {
                                                        unit.ElbowPipe = 2;
                                                    }
                                                }
                                            }
                                            else if (correspUnit.conUnitName == "branch")
                                            {
                                                // For a branch pending end, the run is recorded on
                                                // the downstream side. A click on this branch's
                                                // entrance gives this branch 5 and 2, while a click
                                                // on an outlet gives them to the other branch.
                                                if (conPoint.Position == "entrance")
                                                {
                                                    if (unit.PipingLength == 0)
                                                    {
                                                        unit.PipingLength = 5;
                                                    }

                                                    if (unit.ElbowPipe == 0)
                                                    {
                                                        unit.ElbowPipe = 2;
                                                    }
                                                }
                                                else
                                                {
                                                    // The other branch is found as the one whose first
                                                    // port lies at the pending point. If the pending
                                                    // port is not the first port of its branch, branch
                                                    // is null and no defaults are written.
                                                    BranchUnit branch = currChooseFloor.BranchUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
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
                                            }

                                            // Clears the pending state and leaves the hit test,
                                            // so this port is not selected again below. flag1
                                            // then makes the auto-select pass pick the next free
                                            // outlet.
                                            isMatching = false;
                                            flag1 = true;
                                            break;
                                        }

                                        else
                                        {
                                            // Refused link. The old pending end is released and
                                            // this port becomes the new pending end, left selected
                                            // with a placeholder tail, so the user can go on from
                                            // here.
                                            ShowInvalidLink();

                                            // temp1 only fills the ref parameter and is never read
                                            // afterwards, so the release leaves the caller's
                                            // isMatching alone. isMatching stays true because a
                                            // new pending end takes the old one's place.
                                            bool temp1 = false;
                                            ReleaseMactchingConnectPoint(project, ref temp1);

                                            // The fields are the same as on the first-click path,
                                            // so a port chosen after a refused link behaves just
                                            // like one chosen from scratch.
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
                                            correspUnit.tailPoint = conPoint.headPoint;

                                            if (unit.SystemNum != null)
                                            {
                                                correspUnit.SystemNum = unit.SystemNum;
                                            }

                                            correspUnit.conUnitGUID = conPoint.ConnectPointID;

                                            // Unlike the first-click path, the selection is set
                                            // directly here and the method returns at once. The
                                            // auto-select and auto-link passes therefore do not
                                            // run after a refused link. The new empty tailUnit
                                            // makes the free-port tests treat this port as free.
                                            conPoint.isSelected = true;
                                            conPoint.tailUnit = new CorrespondUnit();
                                            return;
                                        }
                                    }

                                    else
                                    {
                                        break;
                                    }
                                }
                            }

                            else
                            {
                                // Clicking a port that is already selected cancels the selection
                                // and flips the caller's matching state back.
                                conPoint.isSelected = !conPoint.isSelected;
                                // Example: this port is the pending end and isMatching is true. A
                                // second click sets isSelected and isMatching both to false. The
                                // method returns here, so the passes below cannot select it again
                                // on the same click.
                                isMatching = !isMatching;
                                return;
                            }

                            // Reached only after a new pending end was set. It selects the port
                            // and turns matching on; a deselect here would leave matching
                            // unchanged.
                            conPoint.isSelected = !conPoint.isSelected;

                            if (conPoint.isSelected)
                            {
                                isMatching = !isMatching;
                            }

                            break;
                        }
                    }
                }

                // Auto-select. After a completed link, or when nothing is pending and an outlet is
                // free, the first free outlet is made the next pending end. The pending end that
                // existed before is released first, so only one port is pending at a time.
                if (isMatching == false && flag2 != false || flag1 == true)
                {
                    // Because && binds tighter than ||, the condition reads as (not matching and
                    // an outlet free) or a link completed. flag2 reflects the ports as they were
                    // before the hit test, not after a link this click made.
                    foreach (ConnectPoint conPoint in unit.connectPointList)
                    {
                        // Entrances are skipped, so this pass picks only outlets, and the first
                        // free one in list order wins.
                        if (conPoint.Position == "entrance")
                        {
                            continue;
                        }

                        else
                        {
                            // Example: outlet A is linked and outlet B has a placeholder tail. A
                            // is passed over and B becomes the pending end, even if B was already
                            // pending, because the release runs first and B is then set up again.
                            if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint == (new Point(0, 0)))
                            {
                                bool temp1 = false;

                                ReleaseMactchingConnectPoint(project, ref temp1);
                                //设置临时性质的对应管件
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
                                correspUnit.tailPoint = conPoint.headPoint;

                                if (unit.SystemNum != null)
                                {
                                    correspUnit.SystemNum = unit.SystemNum;
                                }

                                correspUnit.conUnitGUID = conPoint.ConnectPointID;

                                // The port ends up selected with the placeholder tail and
                                // isMatching set to true, the same state a manual first click
                                // leaves. The next click on another unit can then finish the link
                                // from this outlet.
                                conPoint.isSelected = true;
                                conPoint.tailUnit = new CorrespondUnit();

                                isMatching = true;

                                break;
                            }
                        }
                    }
                }
                else if (isMatching == false && flagEntrance != false || flag1 == true)
                {
                    // This pass runs only when the outlet pass did not. That means no link was
                    // made, matching is off, no outlet was free and an entrance is free. A branch
                    // whose outlets are all taken therefore offers its entrance next.
                    foreach (ConnectPoint conPoint in unit.connectPointList)
                    {
                        if (conPoint.Position == "entrance")
                        {
                            if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint == (new Point(0, 0)))
                            {
                                bool temp1 = false;

                                ReleaseMactchingConnectPoint(project, ref temp1);
                                //设置临时性质的对应管件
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
                                correspUnit.tailPoint = conPoint.headPoint;

                                if (unit.SystemNum != null)
                                {
                                    correspUnit.SystemNum = unit.SystemNum;
                                }

                                correspUnit.conUnitGUID = conPoint.ConnectPointID;

                                // Setting isSelected and the placeholder tail marks the entrance
                                // as pending in the same way the pass above marks an outlet.
                                conPoint.isSelected = true;
                                conPoint.tailUnit = new CorrespondUnit();

                                isMatching = true;

                                break;
                            }

                        }
                    }
                }

                // Auto-link. It runs when this call started a new pending end, or whenever any
                // port on the branch is free. It joins the pending end to the first free port with
                // the same rules as above. flag is worked out again from the pending end as this
                // click left it, so a pending end on this same branch is never joined to it.
                flag = correspUnit.conUnitName == "branch" && unit.connectPointList.Exists(p => p.headPoint == correspUnit.tailPoint);
                // Example: a branch with one free outlet is clicked away from its ports while
                // nothing is pending. The outlet pass makes that outlet the pending end, so flag
                // becomes true and every free port here is refused, and the outlet stays pending
                // for the next click.
                if (isMatchingTemp == false && isMatching != false || flagEntrance != false || flag2 != false)
                {
                    // Unlike the auto-select passes, entrances are not skipped. The first free
                    // port in list order is tried first, whichever kind it is. Example: an idac is
                    // pending and the branch is clicked away from any port, so the pending idac is
                    // offered to the branch's first free port.
                    foreach (ConnectPoint conPoint in unit.connectPointList)
                    {
                        // Uses Equals rather than ==, but for Point the result is the same
                        // placeholder test as above.
                        if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.Equals((new Point(0, 0))))
                        {
                            // A refused port does not end the loop. The scan goes on to the next
                            // free port and repeats this check and message for it.
                            if (correspUnit.Generation != unit.Generation)
                            {
                                string msg = "注意：通讯方式不同，不可进行搭配，请选择相同通讯方式内/外机.";
                                System.Windows.Forms.MessageBox.Show(msg, "提示");
                            }

                            // IsBranchLinkingTo is given the candidate port, so its answer can
                            // differ between ports of the same branch, and each free port gets its
                            // own check.
                            bool isLinkedBranchPort = IsBranchLinkingTo(currChooseFloor, unit, conPoint, correspUnit);

                            //模块自己-->判断模块上下游类型限制
                            if (!isLinkedBranchPort)
                            {
                                if (correspUnit.conUnitName == "modeconvert")
                                {
                                    if (conPoint.Position != "entrance")
                                    {
                                        if (FloorCalculator.CheckModeConvertOfBranch(currChooseFloor, unit))
                                        {
                                            isLinkedBranchPort = true;
                                        }

                                    }
                                    else
                                    {
                                        if (FloorCalculator.CheckModeConvertOfBranchDownStream(currChooseFloor, unit))
                                        {
                                            isLinkedBranchPort = true;
                                        }
                                    }
                                }
                            }



                            // There is no else here. A refused port is passed over with no release
                            // and no new pending end, unlike the hit-test path.
                            if (correspUnit.Generation == unit.Generation && !isLinkedBranchPort && !flag)
                            {
                                conPoint.isMatch = true;
                                conPoint.roomNum = correspUnit.roomNum;
                                conPoint.tailUnit = correspUnit;

                                if (correspUnit.SystemNum != null)
                                {
                                    // Example: the pending idac has a SystemNum and this branch
                                    // has none. The branch takes the idac's number, and every
                                    // neighbour that already has a number is then reset through
                                    // ResetRelatedUnitsSystemNum.
                                    unit.SystemNum = correspUnit.SystemNum;

                                    ResetBranchConnectPointCorrespondUnitSystemNum(unit);

                                    foreach (var conPointBranch in unit.connectPointList)
                                    {
                                        if (conPointBranch.tailUnit != null && conPointBranch.tailUnit.SystemNum != null)
                                        {
                                            ResetRelatedUnitsSystemNum(project, currChooseFloor, conPointBranch.tailUnit);
                                        }
                                    }
                                }

                                else if (unit.SystemNum != null)
                                {
                                    // Example: the pending end has no number and the branch has
                                    // one. correspUnit, which is now also this port's tail, takes
                                    // the branch's number, and ResetRelatedUnitsSystemNum passes
                                    // it on from the pending end's side.
                                    correspUnit.SystemNum = unit.SystemNum;
                                    ResetRelatedUnitsSystemNum(project, currChooseFloor, correspUnit);
                                }

                                //赋值临时变量并反向设置关联的连接管件的连接情况
                                CorrespondUnit corrunitBack = new CorrespondUnit();

                                // corrunitBack is built from the same fields as on the hit-test
                                // path, so a partner linked automatically looks the same as one
                                // linked by a direct click.
                                corrunitBack.subSerial = unit.Sort;
                                corrunitBack.floorNum = currChooseFloor.Num;
                                corrunitBack.isDrawConLine = false;

                                corrunitBack.Position = conPoint.Position;
                                corrunitBack.conUnitName = conPoint.conUnitName;
                                corrunitBack.conUnitTowards = conPoint.conUnitTowards;
                                corrunitBack.tailPoint = conPoint.headPoint;
                                corrunitBack.Generation = unit.Generation;
                                corrunitBack.Level = unit.Level;
                                corrunitBack.subSeriesID = unit.ID;

                                if (currChooseRoom != null)
                                {
                                    corrunitBack.roomNum = currChooseRoom.Num;
                                }

                                if (unit.SystemNum != null)
                                {
                                    corrunitBack.SystemNum = unit.SystemNum;
                                }

                                corrunitBack.conUnitGUID = conPoint.ConnectPointID;

                                //设置关联管件的连接情况
                                ReverseSetRelatedUnitConnectPoint(project, currChooseFloor, correspUnit.tailPoint, corrunitBack);

                                // The idac follow-up works as on the hit-test path. With no room
                                // chosen the whole floor is searched and the first room with
                                // exactly one match wins.
                                if (correspUnit.conUnitName == "idac")
                                {
                                    if (currChooseRoom == null)
                                    {
                                        foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                                        {
                                            List<IDACUnit> idac = room.IDACUnitList.FindAll(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);

                                            if (idac.Count == 1)
                                            {
                                                View_IDUS idus = room.ListViewIDUS.Find(p => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                if (idus != null)
                                                {
                                                    //默认值异常时重新初始化; 20210902
                                                    if (idus.BranchLength == 0)
                                                    {
                                                        idus.BranchLength = 5;
                                                    }

                                                    if (idus.CurveNum == 0)
                                                    {
                                                        idus.CurveNum = 2;
                                                    }

                                                    idus.IN_Unit.connectPointList[0].tailUnit.conUnitName = "branch";
                                                }

                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        View_IDUS idus = currChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                        if (idus != null)
                                        {
                                            //默认值异常时重新初始化; 20210902
                                            if (idus.BranchLength == 0)
                                            {
                                                idus.BranchLength = 5;
                                            }

                                            if (idus.CurveNum == 0)
                                            {
                                                idus.CurveNum = 2;
                                            }

                                            idus.IN_Unit.connectPointList[0].tailUnit.conUnitName = "branch";
                                        }
                                    }

                                }

                                //20181212新增：如遇模块，默认分歧管与模块间配管长度为3m
                                if (correspUnit.conUnitName == "odac")
                                {
                                    if (unit.PipingLength == 0)
                                    {
                                        unit.PipingLength = 20;
                                    }

                                    if (unit.ElbowPipe == 0)
                                    {
                                        unit.ElbowPipe = 10;
                                    }
                                }
                                else if (correspUnit.conUnitName == "modeconvert")
                                {
                                    // Example: a modeconvert is pending and this pass picks a free
                                    // entrance, so PipingLength 0 and ElbowPipe 0 become 3 and 2.
                                    // If the free port picked is an outlet, neither value is set.
                                    if (conPoint.Position == "entrance")
                                    {
                                        if (unit.PipingLength == 0)
                                        {
                                            unit.PipingLength = 3;
                                        }

                                        if (unit.ElbowPipe == 0)
                                        {
                                            unit.ElbowPipe = 2;
                                        }
                                    }
                                }
                                else if (correspUnit.conUnitName == "branch")
                                {
                                    if (conPoint.Position == "entrance")
                                    {
                                        if (unit.PipingLength == 0)
                                        {
                                            unit.PipingLength = 5;
                                        }

                                        if (unit.ElbowPipe == 0)
                                        {
                                            unit.ElbowPipe = 2;
                                        }
                                    }
                                    else
                                    {
                                        // Example: a branch is pending, this pass links one of its
                                        // ports to an outlet here, and the pending port is that
                                        // branch's first port. The other branch then gets
                                        // PipingLength 5 and ElbowPipe 2 where they were zero.
                                        BranchUnit branch = currChooseFloor.BranchUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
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

                                }

                                // isMatching is set to false, so the caller's next click starts a
                                // new link. correspUnit keeps its values, and the flag check at
                                // the start of the next call reads them.
                                isMatching = false;
                                flag1 = true;

                                // Only one port is linked on each pass.
                                break;
                            }
                        }
                    }
                }
            }

            catch (Exception err)
            {
                // Every failure is logged and swallowed, so the click leaves any state changed
                // before the exception as it was.
                Logger.Write("DrawConnectLines类中，判断是否选中分歧管连接点;IsSelectBranchConnectPoint()." + err.ToString());
            }
        }

        /// <summary>
        /// 判断是否选中外机连接点
        /// </summary>
        public static void IsSelectODACConnectPoint(int X, int Y, VALVAFEN.Project.ProjectInfo project, Floor currChooseFloor, RoomUnit currChooseRoom, ODACUnit unit, ref bool isMatching)
        {
            // The whole outdoor unit is the click target. The method walks its ports in list order
            // and acts only on the first one that is not yet linked. There are no auto-select or
            // auto-link passes here, so each click does at most one step of the two-click
            // sequence.
            try
            {
                foreach (ConnectPoint conPoint in unit.connectPointList)
                {

                    // Linked ports are skipped, so the scan acts on the first unlinked port of the
                    // outdoor unit. No hit test is done here; the caller has already decided the
                    // unit was clicked.
                    if (conPoint.isMatch == false)
                    {
                        // An unlinked port that is already selected is the pending end. Clicking
                        // the unit again deselects it through the else branch below.
                        if (conPoint.isSelected == false)
                        {
                            if (isMatching == false)
                            {
                                //设置临时性质的对应管件
                                correspUnit = new CorrespondUnit();
                                // Num, SubSerial, Generation, Level and ID identify the outdoor
                                // unit in the pending end. The SubSerial and Num pair is compared
                                // again later to stop the unit linking to itself.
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

                                correspUnit.Position = conPoint.Position;
                                correspUnit.conUnitName = conPoint.conUnitName;
                                correspUnit.conUnitTowards = conPoint.conUnitTowards;
                                correspUnit.tailPoint = conPoint.headPoint;
                                // For an outdoor unit the system number is copied even when it is
                                // null, unlike the branch code, which only copies a non-null
                                // number.
                                correspUnit.SystemNum = unit.SystemNum;
                                correspUnit.conUnitGUID = conPoint.ConnectPointID;
                            }
                            else
                            {
                                if (conPoint.isMatch == false)
                                {
                                    if (correspUnit.Generation != unit.Generation)
                                    {
                                        string msg = "注意：通讯方式不同，不可进行搭配，请选择相同通讯方式内/外机.";
                                        System.Windows.Forms.MessageBox.Show(msg, "提示");
                                    }

                                    bool isLinkingBranchPort = IsODACLinkingTo(unit, correspUnit);

                                    // Refused when the communication type differs or
                                    // IsODACLinkingTo reports a forbidden partner. This port then
                                    // becomes the new pending end.
                                    if ((correspUnit.Generation != unit.Generation || isLinkingBranchPort))
                                    {
                                        // The previous pending end is released with a temporary
                                        // ref flag that is never read afterwards, so the caller's
                                        // isMatching is not changed by the release.
                                        ShowInvalidLink();

                                        bool temp1 = false;
                                        ReleaseMactchingConnectPoint(project, ref temp1);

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
                                        correspUnit.Position = conPoint.Position;
                                        correspUnit.conUnitName = conPoint.conUnitName;
                                        correspUnit.conUnitTowards = conPoint.conUnitTowards;
                                        correspUnit.tailPoint = conPoint.headPoint;
                                        correspUnit.SystemNum = unit.SystemNum;
                                        correspUnit.conUnitGUID = conPoint.ConnectPointID;

                                        // A return follows, so this port stays selected with the
                                        // placeholder tail and the caller's isMatching stays true,
                                        // ready for the next click.
                                        conPoint.isSelected = true;
                                        conPoint.tailUnit = new CorrespondUnit();
                                        return;
                                    }

                                    else
                                    {
                                        // Blocks linking two ports of the same outdoor unit. The
                                        // link is allowed when the sub-serial differs, or when it
                                        // is equal but the unit number differs.
                                        if (((unit.SubSerial == correspUnit.subSerial && unit.Num != correspUnit.Num) || unit.SubSerial != correspUnit.subSerial))
                                        {

                                            // Example: the pending end came from this same unit,
                                            // with subSerial 2 and Num 5, and the unit also has
                                            // SubSerial 2 and Num 5. The test fails and the else
                                            // branch runs. A pending end with subSerial 2 and Num
                                            // 6 passes.
                                            conPoint.isMatch = true;
                                            conPoint.roomNum = correspUnit.roomNum;
                                            // conPoint.tailUnit holds the same object as
                                            // correspUnit, so setting correspUnit.SystemNum just
                                            // below also updates this port's tail.
                                            conPoint.tailUnit = correspUnit;

                                            // An outdoor unit always owns the system number. The
                                            // partner takes it, even when null, and passes it on
                                            // to units linked further along.
                                            correspUnit.SystemNum = unit.SystemNum;

                                            CorrespondUnit corrunitBack = new CorrespondUnit();

                                            // corrunitBack matches the branch method's version.
                                            // Num is not set, subSerial comes from SubSerial, and
                                            // SystemNum is copied only when it is not null, unlike
                                            // the assignment to correspUnit above.
                                            corrunitBack.subSerial = unit.SubSerial;
                                            corrunitBack.floorNum = currChooseFloor.Num;
                                            corrunitBack.isDrawConLine = false;

                                            corrunitBack.Position = conPoint.Position;
                                            corrunitBack.conUnitName = conPoint.conUnitName;
                                            corrunitBack.conUnitTowards = conPoint.conUnitTowards;
                                            corrunitBack.tailPoint = conPoint.headPoint;
                                            corrunitBack.Generation = unit.Generation;
                                            corrunitBack.Level = unit.Level;
                                            corrunitBack.subSeriesID = unit.ID;

                                            if (currChooseRoom != null)
                                            {
                                                corrunitBack.roomNum = currChooseRoom.Num;
                                            }

                                            if (unit.SystemNum != null)
                                            {
                                                corrunitBack.SystemNum = unit.SystemNum;
                                            }

                                            corrunitBack.conUnitGUID = conPoint.ConnectPointID;

                                            // The partner's port is written back first.
                                            // ResetRelatedUnitsSystemNum then runs from
                                            // correspUnit, which by this point carries the outdoor
                                            // unit's number.
                                            ReverseSetRelatedUnitConnectPoint(project, currChooseFloor, correspUnit.tailPoint, corrunitBack);

                                            ResetRelatedUnitsSystemNum(project, currChooseFloor, correspUnit);

                                            // Default run from the outdoor unit to a branch or an
                                            // indoor unit: 20 length and 10 bends, only where
                                            // still 0. Every room is searched for the indoor unit,
                                            // with no stop at the first match.
                                            if (correspUnit.conUnitName == "branch")
                                            {
                                                // The branch is found as the one whose first port
                                                // lies at the pending point, so nothing changes if
                                                // the pending port is another port of its branch.
                                                // Example: a branch with PipingLength 0 and
                                                // ElbowPipe 3 ends with 20 and 3.
                                                BranchUnit branch = currChooseFloor.BranchUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                if (branch != null)
                                                {
                                                    if (branch.PipingLength == 0)
                                                    {
                                                        branch.PipingLength = 20;
                                                    }

                                                    if (branch.ElbowPipe == 0)
                                                    {
                                                        branch.ElbowPipe = 10;
                                                    }
                                                }

                                            }
                                            else if (correspUnit.conUnitName == "idac")
                                            {
                                                foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                                                {
                                                    // Find returns the first idac in each room whose
                                                    // first port lies at the pending point. Rooms
                                                    // without one are skipped, and every room with one
                                                    // is processed.
                                                    IDACUnit idus = room.IDACUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                    if (idus != null)
                                                    {
                                                        // If the idac is found but no view row matches it,
                                                        // that room is passed over with nothing changed.
                                                        View_IDUS idvus = room.ListViewIDUS.Find(p => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                        if (idvus != null)
                                                        {
                                                            if (idvus.BranchLength == 0)
                                                            {
                                                                idvus.BranchLength = 20;
                                                            }

                                                            if (idvus.CurveNum == 0)
                                                            {
                                                                idvus.CurveNum = 10;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The link is complete. isMatching false ends the
                                            // pending state, and this port, which was unselected,
                                            // stays that way.
                                            isMatching = false;
                                            return;
                                        }

                                        else
                                        {
                                            // Self-link attempt. The pending state is left as it
                                            // was, and the port gets an empty tail unit, which
                                            // marks it free again.
                                            conPoint.tailUnit = new CorrespondUnit();
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        else
                        {
                            // Example: the unit is clicked while its first unlinked port is
                            // pending, with isSelected true and isMatching true. Both become
                            // false, which cancels the pending link.
                            conPoint.isSelected = !conPoint.isSelected;
                            isMatching = !isMatching;
                            return;
                        }

                        // Reached only after a new pending end was set. It selects the port and
                        // turns matching on, then stops so that only one port is handled per
                        // click.
                        conPoint.isSelected = !conPoint.isSelected;

                        if (conPoint.isSelected)
                        {
                            isMatching = !isMatching;
                        }

                        break;
                    }
                }
            }

            catch (Exception err)
            {
                // Failures are logged and swallowed just as in the branch method, so a click that
                // throws changes nothing for the caller beyond what was done before the exception.
                Logger.Write("DrawConnectLines类中，判断是否选中外机连接点有异常;IsSelectODACConnectPoint()." + err.ToString());
            }
        }
    }
}
