/*
 * Inserts a branch unit (Sort "Branch-Y") into a floor's piping drawing so that two IDAC units
 * share one connection point, and works out each unit's actual load and fan power against the
 * outdoor row's capacity. AddNewBranchForIdacUnit finds or builds the branch and rewires the
 * two-way CorrespondUnit links between the upstream point, the branch and both IDAC units. It then
 * has DrawConnectLines remove, re-place and recompute lines for every unit it touched, and may
 * widen the room drawing. AdjustIdusDt turns capacity ratios into coefficients through
 * GetMatchCoefficientCoefficient, writes the results onto each view and adds room error messages
 * when totals fall short. Both methods change the passed floor, room and unit objects in place;
 * only the out values are returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        #region Burthen

        /// <summary>
        /// Splits the connection at cpValue: a new branch takes its place, with point 0 linked back
        /// to cpValue's owner, point 1 to idacUnitOldTmp and point 2 to idacUnitNewTmp.
        /// objBranchOrModeConvert is the unit that owns cpValue and must be a BranchUnit,
        /// ModeConvertUnit or ODACUnit. flag records which one (0, 1 or 2) so that later steps read
        /// the matching local. The branch needs at least three connect points and each IDAC unit at
        /// least one, since those indexes are read without checks.
        /// </summary>
        public static void AddNewBranchForIdacUnit(Floor currChooseFloor, ProjectInfo project, RoomUnit room, IDACUnit idacUnitOldTmp, IDACUnit idacUnitNewTmp, View_IDUS idacViewOldTmp, View_IDUS idacViewNewTmp, object objBranchOrModeConvert, ConnectPoint cpValue)
        {
            BranchUnit branchTemp = null;
            ModeConvertUnit modeConvertUnit = null;
            BranchUnit newBranch = null;
            ODACUnit odacUnit = null;
            int flag = 0;
            // The type is picked by matching the string from ToString against full type names. A
            // value that matches none of the three returns at the final else before any object is
            // touched.
            if (objBranchOrModeConvert.ToString() == "VALVAFEN.ACSystem.BranchUnit")
            {
                branchTemp = (BranchUnit)objBranchOrModeConvert;
                // The branch goes 100 to the right of the source and 2 above the old IDAC unit's
                // origin. For example, a source at X 300 with the unit at Y 500 gives (400, 498).
                // The unit used is whatever GetBranchUnitCopy returns for that origin.
                Point copyBranchTopOriginTmp = new Point(branchTemp.Origin.X + 100, idacViewOldTmp.IN_Unit.Origin.Y - 2);
                newBranch = DrawACUtil.GetBranchUnitCopy(currChooseFloor, branchTemp, copyBranchTopOriginTmp);
                flag = 0;
            }
            else if (objBranchOrModeConvert.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
            {
                modeConvertUnit = (ModeConvertUnit)objBranchOrModeConvert;
                Point copyModeConvertTopOriginTmp = new Point(modeConvertUnit.Origin.X + 100, idacViewOldTmp.IN_Unit.Origin.Y - 2);
                // With no branch yet on the floor, one is built from scratch, taking ID,
                // Generation, Level and floorNum from the mode convert unit. Otherwise the floor's
                // first branch is passed to GetBranchUnitCopy as the template.
                if (currChooseFloor.BranchUnitList.Count == 0)
                {
                    BranchUnit newBranchTmp = new BranchUnit();
                    newBranchTmp.ID = modeConvertUnit.ID;
                    newBranchTmp.Sort = "Branch-Y";
                    newBranchTmp.Generation = modeConvertUnit.Generation;
                    newBranchTmp.Level = modeConvertUnit.Level;
                    newBranchTmp.Origin = copyModeConvertTopOriginTmp;
                    newBranchTmp.HandMove = true;
                    newBranchTmp.ImageName = "Branch-Y";
                    newBranchTmp.floorNum = modeConvertUnit.floorNum;
                    // GetBranchConnectPoints fills in the connect points before the shared code
                    // below indexes connectPointList[0] to [2].
                    DrawConnectLines.GetBranchConnectPoints(ref newBranchTmp, null);
                    newBranchTmp.IsOnTheInside = false;


                    if (currChooseFloor.BranchUnitList.Count == 0)
                    {
                        newBranchTmp.Num = 1;
                    }
                    else
                    {
                        int num = 0;
                        foreach (BranchUnit op in currChooseFloor.BranchUnitList)
                        {
                            BranchUnit modelTmp = op;
                            if (num < modelTmp.Num)
                            {
                                num = modelTmp.Num;
                            }
                        }
                        newBranchTmp.Num = num + 1;
                    }
                    // Branch number 1 gets the longer default run, PipingLength 20 and ElbowPipe
                    // 10; any later number gets 5 and 2.
                    if (newBranchTmp.Num == 1)
                    {
                        newBranchTmp.PipingLength = 20d;
                        newBranchTmp.ElbowPipe = 10;
                    }
                    else
                    {
                        newBranchTmp.PipingLength = 5d;
                        newBranchTmp.ElbowPipe = 2;
                    }
                    // BranchFlag joins the floor name and the number; for example, floor "F1" with
                    // Num 1 gives "F1_Branch1". Adding the branch to the floor list means the next
                    // call on this floor takes the GetBranchUnitCopy path.
                    newBranchTmp.BranchFlag = currChooseFloor.FloorName + "_Branch" + newBranchTmp.Num.ToString();
                    currChooseFloor.BranchUnitList.Add(newBranchTmp);
                    newBranch = newBranchTmp;
                }
                else
                {
                    // The floor's first branch serves as the template whatever its position or
                    // number.
                    newBranch = DrawACUtil.GetBranchUnitCopy(currChooseFloor, currChooseFloor.BranchUnitList[0], copyModeConvertTopOriginTmp);
                }

                flag = 1;
            }
            else if (objBranchOrModeConvert.ToString() == "VALVAFEN.ACSystem.ODACUnit")
            {
                odacUnit = (ODACUnit)objBranchOrModeConvert;
                // For an ODAC unit the offset starts from its right edge: Origin.X plus Width plus
                // 100. For example, X 200 and Width 80 give 380, with Y again 2 above the old IDAC
                // unit.
                Point copyODACTopOriginTmp = new Point(odacUnit.Origin.X + odacUnit.Width + 100, idacViewOldTmp.IN_Unit.Origin.Y - 2);
                if (currChooseFloor.BranchUnitList.Count == 0)
                {
                    // Built the same way as in the mode convert case, but with ID, Generation,
                    // Level and floorNum taken from the ODAC unit.
                    BranchUnit newBranchTmp = new BranchUnit();
                    newBranchTmp.ID = odacUnit.ID;
                    newBranchTmp.Sort = "Branch-Y";
                    newBranchTmp.Generation = odacUnit.Generation;
                    newBranchTmp.Level = odacUnit.Level;
                    newBranchTmp.Origin = copyODACTopOriginTmp;
                    newBranchTmp.HandMove = true;
                    newBranchTmp.ImageName = "Branch-Y";
                    newBranchTmp.floorNum = odacUnit.floorNum;
                    DrawConnectLines.GetBranchConnectPoints(ref newBranchTmp, null);
                    newBranchTmp.IsOnTheInside = false;


                    if (currChooseFloor.BranchUnitList.Count == 0)
                    {
                        newBranchTmp.Num = 1;
                    }
                    else
                    {
                        int num = 0;
                        foreach (BranchUnit op in currChooseFloor.BranchUnitList)
                        {
                            BranchUnit modelTmp = op;
                            if (num < modelTmp.Num)
                            {
                                num = modelTmp.Num;
                            }
                        }
                        newBranchTmp.Num = num + 1;
                    }
                    if (newBranchTmp.Num == 1)
                    {
                        newBranchTmp.PipingLength = 20d;
                        newBranchTmp.ElbowPipe = 10;
                    }
                    else
                    {
                        newBranchTmp.PipingLength = 5d;
                        newBranchTmp.ElbowPipe = 2;
                    }
                    newBranchTmp.BranchFlag = currChooseFloor.FloorName + "_Branch" + newBranchTmp.Num.ToString();
                    currChooseFloor.BranchUnitList.Add(newBranchTmp);
                    newBranch = newBranchTmp;
                }
                else
                {
                    // As in the mode convert case, the floor's first branch is the template when
                    // any branch exists.
                    newBranch = DrawACUtil.GetBranchUnitCopy(currChooseFloor, currChooseFloor.BranchUnitList[0], copyODACTopOriginTmp);
                }

                flag = 2;
            }
            else
            {
                return;
            }
            // The line on cpValue is removed while cpValue still carries its old match, before its
            // tailUnit is replaced below.
            DrawConnectLines.DeleteConnectLineByConnectPoint(currChooseFloor, project, cpValue);
            newBranch.HandMove = true;
            // Each link is stored twice: the point on each side gets a CorrespondUnit describing
            // the point opposite it. This first record describes branch point 0 and is attached to
            // cpValue, so cpValue now leads to the new branch instead of its earlier target.
            CorrespondUnit tailUnitForBranch = new CorrespondUnit();
            tailUnitForBranch.Num = newBranch.Num;
            tailUnitForBranch.subSerial = newBranch.Sort;
            tailUnitForBranch.floorNum = currChooseFloor.Num;
            tailUnitForBranch.Generation = newBranch.Generation;
            tailUnitForBranch.Level = newBranch.Level;
            tailUnitForBranch.subSeriesID = newBranch.ID;
            tailUnitForBranch.roomNum = room.Num;
            tailUnitForBranch.Position = newBranch.connectPointList[0].Position;
            tailUnitForBranch.conUnitName = newBranch.connectPointList[0].conUnitName;
            tailUnitForBranch.conUnitTowards = newBranch.connectPointList[0].conUnitTowards;
            tailUnitForBranch.tailPoint = newBranch.connectPointList[0].headPoint;
            // SystemNum is copied only when set, leaving the CorrespondUnit default otherwise; the
            // same guard repeats for every record below.
            if (newBranch.SystemNum != null)
            {
                tailUnitForBranch.SystemNum = newBranch.SystemNum;
            }
            tailUnitForBranch.conUnitGUID = newBranch.connectPointList[0].ConnectPointID;

            cpValue.isMatch = true;
            cpValue.isSelected = false;
            cpValue.roomNum = tailUnitForBranch.roomNum;
            cpValue.tailUnit = tailUnitForBranch;

            // This is the reverse record for branch point 0: it describes cpValue and its owner,
            // filled from whichever local the flag selected. isDrawConLine is false here, as it is
            // on the two branch-side records built for the IDAC units further down.
            CorrespondUnit tailUnitForBranchOrModeConvertOrODAC = new CorrespondUnit();
            if (flag == 0)
            {
                tailUnitForBranchOrModeConvertOrODAC.subSerial = branchTemp.Sort;
                tailUnitForBranchOrModeConvertOrODAC.floorNum = currChooseFloor.Num;
                tailUnitForBranchOrModeConvertOrODAC.isDrawConLine = false;
                tailUnitForBranchOrModeConvertOrODAC.Position = cpValue.Position;
                tailUnitForBranchOrModeConvertOrODAC.conUnitName = cpValue.conUnitName;
                tailUnitForBranchOrModeConvertOrODAC.conUnitTowards = cpValue.conUnitTowards;
                tailUnitForBranchOrModeConvertOrODAC.tailPoint = cpValue.headPoint;
                tailUnitForBranchOrModeConvertOrODAC.Generation = branchTemp.Generation;
                tailUnitForBranchOrModeConvertOrODAC.Level = branchTemp.Level;
                tailUnitForBranchOrModeConvertOrODAC.subSeriesID = branchTemp.ID;
                tailUnitForBranchOrModeConvertOrODAC.roomNum = room.Num;
                if (branchTemp.SystemNum != null)
                {
                    tailUnitForBranchOrModeConvertOrODAC.SystemNum = branchTemp.SystemNum;
                }
                tailUnitForBranchOrModeConvertOrODAC.conUnitGUID = cpValue.ConnectPointID;
            }
            else if (flag == 1)
            {
                tailUnitForBranchOrModeConvertOrODAC.subSerial = modeConvertUnit.Sort;
                tailUnitForBranchOrModeConvertOrODAC.floorNum = currChooseFloor.Num;
                tailUnitForBranchOrModeConvertOrODAC.isDrawConLine = false;
                tailUnitForBranchOrModeConvertOrODAC.Position = cpValue.Position;
                tailUnitForBranchOrModeConvertOrODAC.conUnitName = cpValue.conUnitName;
                tailUnitForBranchOrModeConvertOrODAC.conUnitTowards = cpValue.conUnitTowards;
                tailUnitForBranchOrModeConvertOrODAC.tailPoint = cpValue.headPoint;
                tailUnitForBranchOrModeConvertOrODAC.Generation = modeConvertUnit.Generation;
                tailUnitForBranchOrModeConvertOrODAC.Level = modeConvertUnit.Level;
                tailUnitForBranchOrModeConvertOrODAC.subSeriesID = modeConvertUnit.ID;
                tailUnitForBranchOrModeConvertOrODAC.roomNum = room.Num;
                if (modeConvertUnit.SystemNum != null)
                {
                    tailUnitForBranchOrModeConvertOrODAC.SystemNum = modeConvertUnit.SystemNum;
                }
                tailUnitForBranchOrModeConvertOrODAC.conUnitGUID = cpValue.ConnectPointID;
            }
            else if (flag == 2)
            {
                // The ODAC case takes subSerial from Serial, where the branch and mode convert
                // cases use Sort.
                tailUnitForBranchOrModeConvertOrODAC.subSerial = odacUnit.Serial;
                tailUnitForBranchOrModeConvertOrODAC.floorNum = currChooseFloor.Num;
                tailUnitForBranchOrModeConvertOrODAC.isDrawConLine = false;
                tailUnitForBranchOrModeConvertOrODAC.Position = cpValue.Position;
                tailUnitForBranchOrModeConvertOrODAC.conUnitName = cpValue.conUnitName;
                tailUnitForBranchOrModeConvertOrODAC.conUnitTowards = cpValue.conUnitTowards;
                tailUnitForBranchOrModeConvertOrODAC.tailPoint = cpValue.headPoint;
                tailUnitForBranchOrModeConvertOrODAC.Generation = odacUnit.Generation;
                tailUnitForBranchOrModeConvertOrODAC.Level = odacUnit.Level;
                tailUnitForBranchOrModeConvertOrODAC.subSeriesID = odacUnit.ID;
                tailUnitForBranchOrModeConvertOrODAC.roomNum = room.Num;
                if (odacUnit.SystemNum != null)
                {
                    tailUnitForBranchOrModeConvertOrODAC.SystemNum = odacUnit.SystemNum;
                }
                tailUnitForBranchOrModeConvertOrODAC.conUnitGUID = cpValue.ConnectPointID;
            }

            // Marking point 0 matched and unselected completes the first pair; cpValue got the
            // same flags above.
            newBranch.connectPointList[0].tailUnit = tailUnitForBranchOrModeConvertOrODAC;
            newBranch.connectPointList[0].isMatch = true;
            newBranch.connectPointList[0].isSelected = false;

            // Branch point 1 gets a record of idacUnitOldTmp's point 0, including its Num,
            // SubSerial and ConnectPointID.
            CorrespondUnit tailUnitForIDAC1 = new CorrespondUnit();
            tailUnitForIDAC1.Num = idacUnitOldTmp.Num;
            tailUnitForIDAC1.subSerial = idacUnitOldTmp.SubSerial;
            tailUnitForIDAC1.floorNum = currChooseFloor.Num;
            tailUnitForIDAC1.Generation = idacUnitOldTmp.Generation;
            tailUnitForIDAC1.Level = idacUnitOldTmp.Level;
            tailUnitForIDAC1.subSeriesID = idacUnitOldTmp.ID;
            tailUnitForIDAC1.roomNum = room.Num;
            tailUnitForIDAC1.Position = idacUnitOldTmp.connectPointList[0].Position;
            tailUnitForIDAC1.conUnitName = idacUnitOldTmp.connectPointList[0].conUnitName;
            tailUnitForIDAC1.conUnitTowards = idacUnitOldTmp.connectPointList[0].conUnitTowards;
            tailUnitForIDAC1.tailPoint = idacUnitOldTmp.connectPointList[0].headPoint;
            if (idacUnitOldTmp.SystemNum != null)
            {
                tailUnitForIDAC1.SystemNum = idacUnitOldTmp.SystemNum;
            }
            tailUnitForIDAC1.conUnitGUID = idacUnitOldTmp.connectPointList[0].ConnectPointID;

            newBranch.connectPointList[1].isMatch = true;
            newBranch.connectPointList[1].isSelected = false;
            newBranch.connectPointList[1].roomNum = tailUnitForIDAC1.roomNum;
            newBranch.connectPointList[1].tailUnit = tailUnitForIDAC1;

            // The back link gives idacUnitOldTmp's point 0 a record of branch point 1, with
            // conUnitName "branch". The unit is then assigned back to its view's IN_Unit.
            CorrespondUnit tailUnitForIDAC1Parent = new CorrespondUnit();
            tailUnitForIDAC1Parent.subSerial = newBranch.Sort;
            tailUnitForIDAC1Parent.floorNum = currChooseFloor.Num;
            tailUnitForIDAC1Parent.isDrawConLine = false;
            tailUnitForIDAC1Parent.Position = newBranch.connectPointList[1].Position;
            tailUnitForIDAC1Parent.conUnitName = "branch";
            tailUnitForIDAC1Parent.conUnitTowards = newBranch.connectPointList[1].conUnitTowards;
            tailUnitForIDAC1Parent.tailPoint = newBranch.connectPointList[1].headPoint;
            tailUnitForIDAC1Parent.Generation = newBranch.Generation;
            tailUnitForIDAC1Parent.Level = newBranch.Level;
            tailUnitForIDAC1Parent.subSeriesID = newBranch.ID;
            tailUnitForIDAC1Parent.roomNum = room.Num;
            if (newBranch.SystemNum != null)
            {
                tailUnitForIDAC1Parent.SystemNum = newBranch.SystemNum;
            }
            tailUnitForIDAC1Parent.conUnitGUID = newBranch.connectPointList[1].ConnectPointID;
            idacUnitOldTmp.connectPointList[0].tailUnit = tailUnitForIDAC1Parent;
            idacUnitOldTmp.connectPointList[0].isMatch = true;
            idacUnitOldTmp.connectPointList[0].isSelected = false;
            idacViewOldTmp.IN_Unit = idacUnitOldTmp;

            // The same pair of records is built for idacUnitNewTmp and tied to branch point 2.
            CorrespondUnit tailUnitForIDAC2 = new CorrespondUnit();
            tailUnitForIDAC2.Num = idacUnitNewTmp.Num;
            tailUnitForIDAC2.subSerial = idacUnitNewTmp.SubSerial;
            tailUnitForIDAC2.floorNum = currChooseFloor.Num;
            tailUnitForIDAC2.Generation = idacUnitNewTmp.Generation;
            tailUnitForIDAC2.Level = idacUnitNewTmp.Level;
            tailUnitForIDAC2.subSeriesID = idacUnitNewTmp.ID;
            tailUnitForIDAC2.roomNum = room.Num;
            tailUnitForIDAC2.Position = idacUnitNewTmp.connectPointList[0].Position;
            tailUnitForIDAC2.conUnitName = idacUnitNewTmp.connectPointList[0].conUnitName;
            tailUnitForIDAC2.conUnitTowards = idacUnitNewTmp.connectPointList[0].conUnitTowards;
            tailUnitForIDAC2.tailPoint = idacUnitNewTmp.connectPointList[0].headPoint;
            if (idacUnitNewTmp.SystemNum != null)
            {
                tailUnitForIDAC2.SystemNum = idacUnitNewTmp.SystemNum;
            }
            tailUnitForIDAC2.conUnitGUID = idacUnitNewTmp.connectPointList[0].ConnectPointID;

            newBranch.connectPointList[2].isMatch = true;
            newBranch.connectPointList[2].isSelected = false;
            newBranch.connectPointList[2].roomNum = tailUnitForIDAC2.roomNum;
            newBranch.connectPointList[2].tailUnit = tailUnitForIDAC2;

            CorrespondUnit tailUnitForIDAC2Parent = new CorrespondUnit();
            tailUnitForIDAC2Parent.subSerial = newBranch.Sort;
            tailUnitForIDAC2Parent.floorNum = currChooseFloor.Num;
            tailUnitForIDAC2Parent.isDrawConLine = false;
            tailUnitForIDAC2Parent.Position = newBranch.connectPointList[2].Position;
            tailUnitForIDAC2Parent.conUnitName = "branch";
            tailUnitForIDAC2Parent.conUnitTowards = newBranch.connectPointList[2].conUnitTowards;
            tailUnitForIDAC2Parent.tailPoint = newBranch.connectPointList[2].headPoint;
            tailUnitForIDAC2Parent.Generation = newBranch.Generation;
            tailUnitForIDAC2Parent.Level = newBranch.Level;
            tailUnitForIDAC2Parent.subSeriesID = newBranch.ID;
            tailUnitForIDAC2Parent.roomNum = room.Num;
            if (newBranch.SystemNum != null)
            {
                tailUnitForIDAC2Parent.SystemNum = newBranch.SystemNum;
            }
            tailUnitForIDAC2Parent.conUnitGUID = newBranch.connectPointList[2].ConnectPointID;
            idacUnitNewTmp.connectPointList[0].tailUnit = tailUnitForIDAC2Parent;
            idacUnitNewTmp.connectPointList[0].isMatch = true;
            idacUnitNewTmp.connectPointList[0].isSelected = false;
            idacViewNewTmp.IN_Unit = idacUnitNewTmp;
            // In the source unit's list, the first point whose headPoint equals cpValue's is
            // replaced by cpValue itself; if none matches, the list is left as it is. The unit's
            // lines are then removed, isGetConLineAgain is set, and its points are re-placed and
            // system figures reset.
            if (flag == 0)
            {
                for (int i = 0; i < branchTemp.connectPointList.Count; i++)
                {
                    if (branchTemp.connectPointList[i].headPoint == cpValue.headPoint)
                    {
                        branchTemp.connectPointList[i] = cpValue;
                        break;
                    }
                }
                DrawConnectLines.RemoveBranchConnectLine(branchTemp, currChooseFloor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationBranchConnectPoints(branchTemp, currChooseFloor, project);
                DrawConnectLines.ResetSystemMaxDisAndFall(branchTemp.SystemNum, currChooseFloor, project);
            }
            else if (flag == 1)
            {
                for (int i = 0; i < modeConvertUnit.connectPointList.Count; i++)
                {
                    if (modeConvertUnit.connectPointList[i].headPoint == cpValue.headPoint)
                    {
                        modeConvertUnit.connectPointList[i] = cpValue;
                        break;
                    }
                }
                DrawConnectLines.RemoveModeConvertConnectLine(modeConvertUnit, currChooseFloor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationModeConvertConnectPoints(modeConvertUnit, currChooseFloor, project);
                DrawConnectLines.ResetSystemMaxDisAndFall(modeConvertUnit.SystemNum, currChooseFloor, project);
            }
            else if (flag == 2)
            {
                // The ODAC path calls IsODACFanDirection instead of relocating points and does not
                // call ResetSystemMaxDisAndFall for the ODAC unit's system.
                for (int i = 0; i < odacUnit.connectPointList.Count; i++)
                {
                    if (odacUnit.connectPointList[i].headPoint == cpValue.headPoint)
                    {
                        odacUnit.connectPointList[i] = cpValue;
                        break;
                    }
                }
                DrawConnectLines.RemoveODACConnectLine(odacUnit, currChooseFloor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.IsODACFanDirection(project, currChooseFloor, odacUnit, null);
            }

            // Each touched unit goes through the same sequence: remove its lines, set the static
            // isGetConLineAgain flag, and re-place its points (or set fan direction for IDAC
            // units). Then its system figures are recomputed by SystemNum. The flag is set again
            // before every unit rather than once.
            DrawConnectLines.RemoveBranchConnectLine(newBranch, currChooseFloor, project);
            DrawConnectLines.isGetConLineAgain = true;
            DrawConnectLines.RelocationBranchConnectPoints(newBranch, currChooseFloor, project);
            DrawConnectLines.ResetSystemMaxDisAndFall(newBranch.SystemNum, currChooseFloor, project);

            // The old and new IDAC units are handled after the branch, each with its own SystemNum
            // passed to the reset.
            DrawConnectLines.RemoveIDACConnectLine(idacUnitOldTmp, currChooseFloor, project);
            DrawConnectLines.isGetConLineAgain = true;
            DrawConnectLines.IsIDACFanDirection(project, currChooseFloor, idacUnitOldTmp);
            DrawConnectLines.ResetSystemMaxDisAndFall(idacUnitOldTmp.SystemNum, currChooseFloor, project);

            DrawConnectLines.RemoveIDACConnectLine(idacUnitNewTmp, currChooseFloor, project);
            DrawConnectLines.isGetConLineAgain = true;
            DrawConnectLines.IsIDACFanDirection(project, currChooseFloor, idacUnitNewTmp);
            DrawConnectLines.ResetSystemMaxDisAndFall(idacUnitNewTmp.SystemNum, currChooseFloor, project);

            // If the source's right side plus 150 passes the room's left edge, the room drawing is
            // updated with a 100 offset in X and its outside walls are checked. For example, a
            // branch at X 300 and a room at X 420 give 450 > 420, so the update runs. The ODAC
            // test adds Width, as its origin did above.
            if (flag == 0)
            {
                if (branchTemp.Origin.X + 100 + 50 > room.Origin.X)
                {
                    DrawRoomUnit.UpdateDrawBase(project, currChooseFloor, room, 100, 0);
                    DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, room, true);
                }
            }
            else if (flag == 1)
            {
                if (modeConvertUnit.Origin.X + 100 + 50 > room.Origin.X)
                {
                    DrawRoomUnit.UpdateDrawBase(project, currChooseFloor, room, 100, 0);
                    DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, room, true);
                }
            }
            else if (flag == 2)
            {
                if (odacUnit.Origin.X + odacUnit.Width + 100 + 50 > room.Origin.X)
                {
                    DrawRoomUnit.UpdateDrawBase(project, currChooseFloor, room, 100, 0);
                    DrawRoomUnit.InspectAllRoomOutsideWall(currChooseFloor, room, true);
                }
            }
        }


        /// <summary>
        /// Computes each view's actual load and fan power for cooling and heating and sums the
        /// loads into the two out values. It adds a room error message when the sum for the chosen
        /// mode is below the room's required load. heatingCool selects 0 for cooling, 1 for heating
        /// and 2 for both; other values add no message.
        /// </summary>
        public static void AdjustIdusDt(Floor currChooseFloor, ProjectInfo project, RoomUnit room, int heatingCool, View_ODUS odus, AlteVan.db5DataSet.odusRow odusRow,
            double modifyB_C, double modifyB_H, double modifyC_C, double modifyC_H, out double oRoomBurthenCooling, out double oRoomBurthenHeating)
        {
            // The outs are set first, so a null room returns with both totals at 0.
            oRoomBurthenCooling = 0;
            oRoomBurthenHeating = 0;
            if (room == null)
            {
                return;
            }
            // The load ratio is the sum of the floor's IDUS capacities divided by the outdoor
            // row's capacity; for example, 22.4 over 28.0 gives 0.8. These are double divisions,
            // so a zero outdoor capacity gives Infinity or NaN rather than an exception. Both
            // ratios are also stored on odus.
            double indoorSumCap_C = View_Common.GetAllIDUSCap(currChooseFloor, HeatingCool.Cool);
            double indoorSumCap_H = View_Common.GetAllIDUSCap(currChooseFloor, HeatingCool.Heating);
            double outdoorSumCap_C = odusRow.CoolCap;
            double outdoorSumCap_H = odusRow.HeatCap;
            odus.CurCapacityPercent = indoorSumCap_C / outdoorSumCap_C;
            odus.CurCapacityPercent_H = indoorSumCap_H / outdoorSumCap_H;
            double indoorSumCapPercent_C = odus.CurCapacityPercent;
            double indoorSumCapPercent_H = odus.CurCapacityPercent_H;
            double outDBT_C = project.OutDBT_C;
            double inDBT_C = room.InDBT_C;
            double inWBT_C = room.InWBT_C;
            double relativeHumdity_C = room.RelativeHumidity_C;
            double outDBT_H = project.OutDBT_H;
            double outWet_H = project.OutWBT_H;
            double inDBT_H = room.InDBT_H;
            double RelativeHumdity_H = project.RelativeHumidity_H;
            // Four coefficients come from GetMatchCoefficientCoefficient. The first argument is 1
            // for cooling and 2 for heating. The last argument is 1 for the factor that scales
            // capacity into load (cb) and 2 for the one that scales Fan_Power (cp). The cooling
            // calls pass 0 where the heating calls pass the outdoor wet bulb.
            double cbChangeRatio_C = GetMatchCoefficientCoefficient(1, indoorSumCapPercent_C, outDBT_C, 0, inWBT_C, 1);
            double cbChangeRatio_H = GetMatchCoefficientCoefficient(2, indoorSumCapPercent_H, outDBT_H, outWet_H, inDBT_H, 1);
            double cpChangeRatio_C = GetMatchCoefficientCoefficient(1, indoorSumCapPercent_C, outDBT_C, 0, inWBT_C, 2);
            double cpChangeRatio_H = GetMatchCoefficientCoefficient(2, indoorSumCapPercent_H, outDBT_H, outWet_H, inDBT_H, 2);
            double roomBurthenSum_C = 0;
            double roomBurthenSum_H = 0;
            // Views are walked in ascending IN_Unit.CoolCap order; each total is a plain sum over
            // all of them.
            List<View_IDUS> oViewIDUSListTmp = room.ListViewIDUS.OrderBy(o => o.IN_Unit.CoolCap).ToList();
            foreach (View_IDUS o in oViewIDUSListTmp)
            {
                // Fan power is rescaled only when a selected model row exists; for example,
                // Fan_Power 50 with cp 1.1 gives ActualPI 55. Without a row, ActualPI and
                // ActualPI_H keep their previous values.
                AlteVan.db5DataSet.idusRow idusRowTmp = o.GetSelectModelItem();
                if (idusRowTmp != null)
                {
                    double dt11 = Utiltity.ConvertDouble(idusRowTmp.Fan_Power) * cpChangeRatio_C;
                    o.ActualPI = dt11;
                    double dt21 = Utiltity.ConvertDouble(idusRowTmp.Fan_Power) * cpChangeRatio_H;
                    o.ActualPI_H = dt21;
                }
                // Both units' error lists are cleared on every pass, so messages from an earlier
                // run are not carried into this one.
                if (o.IN_Unit != null) o.IN_Unit.ErrorMsg.Clear();
                if (o.IN_Unit_H != null) o.IN_Unit_H.ErrorMsg.Clear();
                double idusCap_C = o.IN_Unit.CoolCap;
                double idusCap_H = o.IN_Unit.HeatCap;
                // Load is capacity times coefficient times both modifiers. For example, CoolCap
                // 5.6, cb 0.9, modifyB_C 1.0 and modifyC_C 0.95 give 4.788, which is stored on the
                // view and added to the room total.
                double rb_C = idusCap_C * cbChangeRatio_C * modifyB_C * modifyC_C;
                o.ActualBurthen = rb_C;
                double rb_H = idusCap_H * cbChangeRatio_H * modifyB_H * modifyC_H;
                o.ActualBurthenH = rb_H;
                roomBurthenSum_C += rb_C;
                roomBurthenSum_H += rb_H;
            }
            // The out values are set before the checks, so callers get the totals even when a
            // message is added.
            oRoomBurthenCooling = roomBurthenSum_C;
            oRoomBurthenHeating = roomBurthenSum_H;
            // The room's own ErrorMsg is not cleared in this method, so each shortfall appends
            // another entry to whatever it already holds.
            if (heatingCool == 0)
            {
                if (roomBurthenSum_C < room.RoomBurthen)
                {
                    // The localized text is appended directly after the room's display name, with
                    // nothing in between.
                    string str = Localization.GetShonMsg("24004");
                    room.ErrorMsg.Add(room.strRoomDIYName + str);
                }
            }
            else if (heatingCool == 1)
            {
                if (roomBurthenSum_H < room.RoomBurthenH)
                {
                    string str = Localization.GetShonMsg("24005");
                    room.ErrorMsg.Add(room.strRoomDIYName + str);
                }
            }
            else if (heatingCool == 2)
            {
                // In mode 2 the message is added when either cooling or heating falls short.
                if (roomBurthenSum_C < room.RoomBurthen || roomBurthenSum_H < room.RoomBurthenH)
                {
                    string str = Localization.GetShonMsg("24006");
                    room.ErrorMsg.Add(room.strRoomDIYName + str);
                }
            }
        }
        #endregion
    }
}
