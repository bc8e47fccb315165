/*
 * Pastes a copy of the mode convert unit picked for copying onto the current floor, along with
 * whatever is collected from its non-entrance pipe points, placed below everything already drawn
 * there; the rest of the file holds menu handlers that open modal dialogs and one that uploads the
 * project. The paste fills lstCopyMode and reads lstCopyBranch and lstCopyRoom, computes one
 * vertical offset, then copies rooms with their indoor units, then branches, then mode convert
 * units, shifting every origin and pipe point by that offset. Each copied connect point gets a
 * fresh GUID, recorded in one shared old-to-new map. A final pass uses that map to rewrite pipe
 * links so that copies point at copies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarsaLin.Forms;
using VALVAFEN.Common;
using VALVAFEN.Draw;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;

namespace VALVAFEN
{
    /// <summary>
    /// Functionality of Air Conditioning Selector software mainwindow.
    /// </summary>
    public partial class FrmMain : Form, VALVAFEN.UndoSupport.IUndoHandler
    {
        /// <summary>
        /// Plain holder for a tool entry: name, image, numeric ID, type text and display order,
        /// with ID starting at -1 and Type at an empty string.
        /// </summary>
        public class ToolData
        {
            public string name = null;
            public string image = null;
            public int ID = -1;
            public string Type = string.Empty;
            public int displayOrder = 0;
        }
        
        //分歧和forword表复制
        private void modeConvertPaste_Click(object sender, EventArgs e)
        {
            // Without an open project nothing happens. ClearCopyCache runs before the floor
            // checks, so it runs even when the paste then stops.
            if (currProject == null) return;
            ClearCopyCache();
            // The paste goes ahead only when a mode convert unit is waiting to be copied and a
            // floor is chosen; otherwise the click does nothing.
            if (isNeedModeConvertForCopy && currNeedCopyModeConvert != null && currChooseFloor != null)
            {
                // A unit picked on another floor cannot be pasted here. The pending flag is
                // dropped, so the unit must be picked again, and nothing else changes.
                if (currNeedCopyModeConvert.floorNum != currChooseFloor.Num)
                {
                    isNeedModeConvertForCopy = false;
                    return;
                }

                //释放匹配连接管
                DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);

                // The source unit is added to the mode copy list, and each of its connect points
                // except the entrance goes to AddCopyCache. lstCopyBranch and lstCopyRoom are read
                // below but are not filled in this method, so what AddCopyCache gathers from these
                // points is what gets copied.
                lstCopyMode.Add(currNeedCopyModeConvert);
                foreach (ConnectPoint pt in currNeedCopyModeConvert.connectPointList)
                {
                    if (pt.Position == "entrance") continue;//这里不是确定出入口位置 而是出入口匹配线连接上的设备的管 
                    AddCopyCache(pt);
                }

                // The copy lands below everything on the floor, so the view is scrolled to the
                // bottom where it will appear.
                vScrollBar1.Value = vScrollBar1.Maximum; //滚动条滚到底部
                //求Y范围
                int miny = Int32.MaxValue;
                // miny starts at Int32.MaxValue and maxy at Int32.MinValue, so the first value
                // seen always replaces each of them. lstCopyMode holds at least the source unit,
                // so miny always ends as a real coordinate. miny is the top of the set being
                // copied; maxy is the lowest bottom edge of all units already on the floor.
                int maxy = Int32.MinValue;

                foreach (ModeConvertUnit m in lstCopyMode)
                {
                    if (m.Origin.Y < miny)
                        miny = m.Origin.Y;
                }
                foreach (BranchUnit branch in lstCopyBranch)
                {
                    if (branch.Origin.Y < miny)
                        miny = branch.Origin.Y;
                }
                foreach (VALVAFEN.Room.RoomUnit room in lstCopyRoom)
                {
                    if (room.Origin.Y < miny)
                        miny = room.Origin.Y;
                }

                // The bottom edge is Origin.Y plus Length for outdoor, mode convert and branch
                // units, but Origin.Y plus lengthA for rooms.
                foreach (ODACUnit oduUnit in currChooseFloor.ODACUnitList)
                {
                    if (oduUnit.Origin.Y + oduUnit.Length > maxy)
                        maxy = oduUnit.Origin.Y + oduUnit.Length;
                }
                foreach (ModeConvertUnit m in currChooseFloor.ModeConvertUnitList)
                {
                    if (m.Origin.Y + m.Length > maxy)
                        maxy = m.Origin.Y + m.Length;
                }
                foreach (BranchUnit branch in currChooseFloor.BranchUnitList)
                {
                    if (branch.Origin.Y + branch.Length > maxy)
                        maxy = branch.Origin.Y + branch.Length;
                }
                // yOffset = maxy - miny + iMoveCopyY. Example: copied set top 200, floor content
                // ending at 900, iMoveCopyY 50 gives 900 - 200 + 50 = 750, so the copy's top lands
                // at 950, 50 below the lowest existing unit.
                foreach (VALVAFEN.Room.RoomUnit room in currChooseFloor.AllRoomUnit)
                {
                    if ((room.Origin.Y + room.lengthA) > maxy)
                        maxy = room.Origin.Y + room.lengthA;
                }
                //Y偏移量
                int yOffset = maxy - miny + iMoveCopyY;

                //复制 building和idus、guid的修改中间回过一次面(保证每个Modeconvert连管的正常)
                Dictionary<Guid, Guid> dicConnectPointID = new Dictionary<Guid, Guid>(); //记录connectpointGUID更换
                //复制房间和IDU
                List<VALVAFEN.Room.RoomUnit> listNewRoom = new List<VALVAFEN.Room.RoomUnit>();
                // These lists collect only the new objects, so the relink passes at the end touch
                // copies and never the originals still on the floor. dicConnectPointID maps each
                // original connect point GUID to the GUID given to its copy.
                List<BranchUnit> lstNewBranch = new List<BranchUnit>();
                List<ModeConvertUnit> lstNewMode = new List<ModeConvertUnit>();
                foreach (VALVAFEN.Room.RoomUnit orgRoom in lstCopyRoom)
                {
                    // RoomNum is increased before it is read, so with RoomNum 4 the copy becomes
                    // room 5, named FloorName_Room_5.
                    VALVAFEN.Room.RoomUnit newRoom = FileMag.CopyRoom(orgRoom);
                    if (currChooseFloor != null) currChooseFloor.RoomNum++;
                    newRoom.Num = currChooseFloor.RoomNum;
                    newRoom.strRoomDIYName = currChooseFloor.FloorName + "_Room_" + (currChooseFloor == null ? 1 : currChooseFloor.RoomNum);

                    // Only Y is shifted for rooms and indoor units, so the copy keeps the original
                    // horizontal layout.
                    newRoom.Origin = new Point(newRoom.Origin.X, newRoom.Origin.Y + yOffset);
                    foreach (IDACUnit idac in newRoom.IDACUnitList)
                    {
                        idac.Origin = new Point(idac.Origin.X, idac.Origin.Y + yOffset);
                        //复制IDU
                        bool tailMoved = false;
                        // For each indoor unit pipe point, a new GUID is recorded only the first
                        // time an old GUID is seen, and the head is shifted. The link is kept only
                        // when its tail ends on a unit that is itself being copied.
                        foreach (ConnectPoint cntPnt in idac.connectPointList)
                        {
                            Guid newGUID = Guid.NewGuid();

                            if (!dicConnectPointID.ContainsKey(cntPnt.ConnectPointID))
                            {
                                dicConnectPointID.Add(cntPnt.ConnectPointID, newGUID);
                                cntPnt.ConnectPointID = newGUID;
                            }

                            cntPnt.headPoint = new Point(cntPnt.headPoint.X, cntPnt.headPoint.Y + yOffset);
                            if (cntPnt.tailUnit != null)
                            {
                                // An empty tail point means the pipe ends nowhere, so it falls
                                // through to the reset below.
                                if (!cntPnt.tailUnit.tailPoint.IsEmpty)
                                {
                                    // The tail counts as landing on a copied branch when it equals
                                    // the head point of one of that branch's connect points. Only
                                    // then is it shifted and kept. This comparison runs before the
                                    // branch copies are made further down.
                                    if (cntPnt.tailUnit.conUnitName == "branch")
                                    {
                                        foreach (BranchUnit copyBranch in lstCopyBranch)
                                        {
                                            //分歧分支
                                            foreach (ConnectPoint branchTail in copyBranch.connectPointList)
                                            {
                                                if (branchTail.headPoint == cntPnt.tailUnit.tailPoint)
                                                {
                                                    cntPnt.tailUnit.tailPoint = new Point(cntPnt.tailUnit.tailPoint.X,
                                                        cntPnt.tailUnit.tailPoint.Y + yOffset);
                                                    tailMoved = true;
                                                    break;
                                                }
                                            }
                                            if (tailMoved) break;
                                        }
                                    }
                                    else if (cntPnt.tailUnit.conUnitName == "modeconvert")
                                    {
                                        foreach (ModeConvertUnit copyMode in lstCopyMode)
                                        {
                                            //forwordtable分支
                                            foreach (ConnectPoint modeTail in copyMode.connectPointList)
                                            {
                                                if (modeTail.headPoint == cntPnt.tailUnit.tailPoint)
                                                {
                                                    cntPnt.tailUnit.tailPoint = new Point(cntPnt.tailUnit.tailPoint.X,
                                                        cntPnt.tailUnit.tailPoint.Y + yOffset);
                                                    tailMoved = true;
                                                    break;
                                                }
                                            }
                                            if (tailMoved) break;
                                        }
                                    }
                                }
                            }
                            // When a pipe of this indoor unit is kept, its link is left as it is
                            // and the next point of that unit is handled.
                            if (tailMoved) { tailMoved = false; continue; }
                            //重置管
                            cntPnt.tailUnit = new CorrespondUnit();
                            // A link that was not kept is detached: it gets a new empty
                            // CorrespondUnit and its selection and match flags are cleared, so the
                            // copy stays free of the originals.
                            cntPnt.isSelected = false;
                            cntPnt.isMatch = false;
                        }
                        // The system name is rebuilt from the new room name, for example
                        // FloorName_Room_5_IDU_2 for unit Num 2. The unit is also tied to the new
                        // room's ID.
                        idac.SystemNum = newRoom.strRoomDIYName + "_IDU_" + idac.Num;
                        idac.RoomUnitId = newRoom.RoomUnitId;
                        // The view entry is looked up by the old IDACUnitId before a new one is
                        // assigned; assigning first would make this lookup miss. The unit gets a
                        // fresh ID only when an entry exists, and the entry then takes its name
                        // and points at this unit.
                        View_IDUS viewIdu = newRoom.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == idac.IDACUnitId);
                        if (viewIdu != null)
                        {
                            idac.IDACUnitId = Guid.NewGuid();
                            viewIdu.strSystemDIYName = idac.SystemNum;
                            viewIdu.IN_Unit = idac;
                        }
                    }
                    // Every drawing element of the copied room takes the new room number.
                    foreach (DrawBase db in newRoom.AllDrawBase)
                    {
                        db.RoomNum = newRoom.Num;
                    }
                    // The copy is always unlocked and joins the floor straight away.
                    newRoom.isLocked = false;
                    currChooseFloor.AllRoomUnit.Add(newRoom);
                    listNewRoom.Add(newRoom);
                }
                //复制branchUnit
                foreach (BranchUnit orgBranch in lstCopyBranch)
                {
                    BranchUnit newBranch = FileMag.CopyBranch(orgBranch);

                    newBranch.Origin = new Point(newBranch.Origin.X, newBranch.Origin.Y + yOffset);
                    // Numbering: an empty list gives 1, otherwise one past the largest Num, so {1,
                    // 3} gives 4 and gaps are not reused. Each copy joins the list before the next
                    // copy is numbered, so successive copies get consecutive numbers.
                    if (currChooseFloor.BranchUnitList.Count == 0) newBranch.Num = 1;
                    else
                    {
                        int max = 0;
                        foreach (BranchUnit mode in currChooseFloor.BranchUnitList)
                        {
                            if (max < mode.Num)
                                max = mode.Num;
                        }
                        newBranch.Num = max + 1;
                    }
                    newBranch.BranchFlag = currChooseFloor.FloorName + "_Branch" + newBranch.Num.ToString();
                    // Every copied branch gets the system name FloorName_1, whatever its source
                    // had.
                    newBranch.SystemNum = currChooseFloor.FloorName + "_1";
                    // Unlike indoor unit pipes, branch pipe links are kept, and any non-empty tail
                    // point simply moves down by yOffset.
                    foreach (ConnectPoint cntPnt in newBranch.connectPointList)
                    {
                        Guid newGUID = Guid.NewGuid();

                        if (!dicConnectPointID.ContainsKey(cntPnt.ConnectPointID))
                        {
                            dicConnectPointID.Add(cntPnt.ConnectPointID, newGUID);
                            cntPnt.ConnectPointID = newGUID;
                        }
                        cntPnt.headPoint = new Point(cntPnt.headPoint.X, cntPnt.headPoint.Y + yOffset);
                        if (cntPnt.tailUnit != null)
                        {
                            if (!cntPnt.tailUnit.tailPoint.IsEmpty)
                            {
                                cntPnt.tailUnit.tailPoint = new Point(cntPnt.tailUnit.tailPoint.X, cntPnt.tailUnit.tailPoint.Y + yOffset);
                            }
                        }
                    }
                    currChooseFloor.BranchUnitList.Add(newBranch);
                    lstNewBranch.Add(newBranch);
                }
                //复制forwordTow
                foreach (ModeConvertUnit orgMode in lstCopyMode)
                {
                    ModeConvertUnit newMode = FileMag.CopyModeConvert(orgMode);
                    // Only the unit picked for copying has its entrance pipes detached. Entrance
                    // points were skipped when collecting, so their upstream side is not part of
                    // the copy.
                    if (orgMode.ModeConvertUnitId == currNeedCopyModeConvert.ModeConvertUnitId)
                    {
                        //复制出入口，当出入口连接空闲点
                        foreach (ConnectPoint cntPnt in newMode.connectPointList)
                        {
                            if (cntPnt.Position == "entrance")
                            {
                                //重置管
                                cntPnt.tailUnit = new CorrespondUnit();
                                cntPnt.isSelected = false;
                                cntPnt.isMatch = false;
                            }
                        }
                    }
                    newMode.Origin = new Point(newMode.Origin.X, newMode.Origin.Y + yOffset);
                    // Same numbering scheme as branches: 1 on an empty list, otherwise the largest
                    // Num plus 1.
                    if (currChooseFloor.ModeConvertUnitList.Count == 0) newMode.Num = 1;
                    else
                    {
                        int max = 0;
                        foreach (ModeConvertUnit mode in currChooseFloor.ModeConvertUnitList)
                        {
                            if (max < mode.Num)
                                max = mode.Num;
                        }
                        newMode.Num = max + 1;
                    }
                    // The flag follows FloorName_ModeN, for example FloorName_Mode3 when the new
                    // Num is 3.
                    newMode.ModeConvertFlag = currChooseFloor.FloorName + "_Mode" + newMode.Num.ToString();
                    foreach (ConnectPoint cntPnt in newMode.connectPointList)
                    {
                        Guid newGUID = Guid.NewGuid();

                        if (!dicConnectPointID.ContainsKey(cntPnt.ConnectPointID))
                        {
                            dicConnectPointID.Add(cntPnt.ConnectPointID, newGUID);
                            cntPnt.ConnectPointID = newGUID;
                        }
                        cntPnt.headPoint = new Point(cntPnt.headPoint.X, cntPnt.headPoint.Y + yOffset);
                        if (cntPnt.tailUnit != null)
                        {
                            if (!cntPnt.tailUnit.tailPoint.IsEmpty)
                            {
                                cntPnt.tailUnit.tailPoint = new Point(cntPnt.tailUnit.tailPoint.X, cntPnt.tailUnit.tailPoint.Y + yOffset);
                            }
                        }
                    }
                    currChooseFloor.ModeConvertUnitList.Add(newMode);
                    lstNewMode.Add(newMode);
                }
                //重新确认idu的管
                foreach (VALVAFEN.Room.RoomUnit tr in listNewRoom)
                {
                    // Relinking runs only after all three kinds are copied, because a link may
                    // point at a unit copied later. A conUnitGUID found in the map is switched to
                    // the copy's GUID; any other link is left unchanged.
                    foreach (IDACUnit idac in tr.IDACUnitList)
                    {
                        foreach (ConnectPoint cnp in idac.connectPointList)
                        {
                            if (cnp.tailUnit != null)
                            {
                                if (dicConnectPointID.ContainsKey(cnp.tailUnit.conUnitGUID))
                                {
                                    cnp.tailUnit.conUnitGUID = dicConnectPointID[cnp.tailUnit.conUnitGUID];
                                }
                            }
                        }
                        // This lookup uses the unit's current ID, which may be the one assigned
                        // above, and points the entry at this unit object.
                        View_IDUS viewIdu = tr.ListViewIDUS.Find(o => o.IN_Unit.IDACUnitId == idac.IDACUnitId);
                        if (viewIdu != null) viewIdu.IN_Unit = idac;
                    }
                }

                //重新确认Branch的管
                foreach (BranchUnit newBranch in lstNewBranch)
                {
                    // Branch links are switched to the copies' GUIDs through the same map.
                    foreach (ConnectPoint cntPnt in newBranch.connectPointList)
                    {
                        if (cntPnt.tailUnit != null)
                        {
                            if (dicConnectPointID.ContainsKey(cntPnt.tailUnit.conUnitGUID))
                            {
                                cntPnt.tailUnit.conUnitGUID = dicConnectPointID[cntPnt.tailUnit.conUnitGUID];
                            }
                        }
                    }
                }

                //重新确认ModeConvert的管
                foreach (ModeConvertUnit newMode in lstNewMode)
                {
                    // Mode convert links are switched the same way; together with the passes
                    // above, every copied point that targets a copied point now refers to the
                    // copy.
                    foreach (ConnectPoint cntPnt in newMode.connectPointList)
                    {
                        if (cntPnt.tailUnit != null)
                        {
                            if (dicConnectPointID.ContainsKey(cntPnt.tailUnit.conUnitGUID))
                            {
                                cntPnt.tailUnit.conUnitGUID = dicConnectPointID[cntPnt.tailUnit.conUnitGUID];
                            }
                        }
                    }
                }

                // The pending copy is cleared after a finished paste, so another click does
                // nothing until a unit is picked again; RefleshAfterPaste then runs.
                isNeedModeConvertForCopy = false;
                currNeedCopyModeConvert = null;
                RefleshAfterPaste();
            }
        }
        /// <summary>
        /// Opens the room indoor unit dialog modally. The OK result is tested but nothing follows
        /// from it, and the same holds for the dialog handlers below.
        /// </summary>
        private void tsmiRecommendIdu_Click(object sender, EventArgs e)
        {
            FrmRoomIdus frmRoomIdus = new FrmRoomIdus();
            if (System.Windows.Forms.DialogResult.OK == frmRoomIdus.ShowDialog())
            {
            }
        }

        /// <summary>
        /// Opens the design condition dialog modally.
        /// </summary>
        private void tsmiFrmDesignCondition_Click(object sender, EventArgs e)
        {
            FrmDesignCondition frmDesignCondition = new FrmDesignCondition();
            if (System.Windows.Forms.DialogResult.OK == frmDesignCondition.ShowDialog())
            {
            }
        }

        /// <summary>
        /// Opens the building dialog modally.
        /// </summary>
        private void tsmiFrmBuilding_Click(object sender, EventArgs e)
        {
            FrmBuilding frmBuilding = new FrmBuilding();
            if (System.Windows.Forms.DialogResult.OK == frmBuilding.ShowDialog())
            {
            }
        }

        /// <summary>
        /// Opens the outdoor and indoor unit tube dialog modally.
        /// </summary>
        private void tsmiFrmOUDAndIDUTube_Click(object sender, EventArgs e)
        {
            FrmOUDAndIDUTube frmOUDAndIDUTube = new FrmOUDAndIDUTube();
            if (System.Windows.Forms.DialogResult.OK == frmOUDAndIDUTube.ShowDialog())
            {
            }
        }

        /// <summary>
        /// Opens the branch model dialog modally.
        /// </summary>
        private void tsmiFrmBranchModel_Click(object sender, EventArgs e)
        {
            FrmBranchModel frmBranchModel = new FrmBranchModel();
            if (System.Windows.Forms.DialogResult.OK == frmBranchModel.ShowDialog())
            {
            }
        }

        /// <summary>
        /// Opens the breaker dialog modally.
        /// </summary>
        private void tsmiFrmBreaker_Click(object sender, EventArgs e)
        {
            FrmBreaker frmBreaker = new FrmBreaker();
            if (System.Windows.Forms.DialogResult.OK == frmBreaker.ShowDialog())
            {
            }
        }

        private void kryptonPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void UploadProjectFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
                 // The upload is refused with a localized message while NetworkManager.isCheckOK
                 // is false. Otherwise FileMag.UpdateProject is called with no further check here.
                 if (!NetworkManager.isCheckOK)
                {
                    MessageBox.Show(Localization.GetShonMsg("23037"));
                    return;
                }
               FileMag.UpdateProject();
        }

        private void tsmiFrmCalculateParameter_Click(object sender, EventArgs e)
        {
            // Opens the calculation parameter dialog modally.
            FrmCalculateParameter frmCalculateParameter = new FrmCalculateParameter();
            if (System.Windows.Forms.DialogResult.OK == frmCalculateParameter.ShowDialog())
            {
            }
        }

        private void tsMetricToIntch_Click(object sender, EventArgs e)
        {
            // Opens the imperial unit dialog modally.
            FrmImperialUnit frmImperialUnit = new FrmImperialUnit();
            if (System.Windows.Forms.DialogResult.OK == frmImperialUnit.ShowDialog())
            {
            }
        }
    }
}
