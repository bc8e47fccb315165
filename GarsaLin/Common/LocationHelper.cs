/*
 * Lays out a floor's converters, branches, rooms and indoor units on a grid, then links free
 * piping ports between them. RefleshLayout stacks each room's indoor units and resizes the room.
 * It then reserves the first outdoor unit's cells in the static ExistArea table and snaps
 * converters, branches and rooms to cells counted from pLocation, taking them in order of current
 * Y and stepping past reserved cells. ConnectBranch links branches that share exactly the same X,
 * and ConnectIdac links a branch's middle port to an indoor unit in a vertically overlapping room.
 * QuickLinkLine takes the sorted objects with free ports from GetLineObjects and lets ConnBranch
 * or ConnModeConvert pair each source's outlets with entrances of objects still in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using System.Drawing;
using VALVAFEN.ModelView;
using System.Data;

namespace GarsaLin.Common
{
    /// <summary>
    /// 自动定位同行
    /// </summary>
    public class LocationHelper
    {
        #region Field
        //对象摆放间距
        public static int iHeight = 18;
        /// <summary>
        /// These are the grid cell width and height that all snapped positions are multiples of,
        /// counted from pLocation.
        /// </summary>
        public static int iWidth = 60;
        //摆放区域起始坐标
        private static Point _pLocation = new Point(0, 0);
        //已存在的摆放区域
        private static DataTable _existArea = null;
        #endregion

        #region Pro
        /// <summary>
        /// Grid origin; all snapping is done relative to this point and the offset is added back to
        /// the final origins.
        /// </summary>
        public static Point pLocation
        {
            // Reads go straight to the static field shared by every caller, so the origin set by
            // one layout stays in force for the next call on any floor.
            get { return LocationHelper._pLocation; }
            // Setting the origin moves nothing by itself. Only the next RefleshLayout snaps
            // against it, and that call also clears ExistArea, so no reserved cells remain from
            // the old origin.
            set { LocationHelper._pLocation = value; }
        }

        /// <summary>
        /// Holds one row per occupied grid cell. X and Y are offsets from pLocation rather than
        /// absolute coordinates, because the placement loops store posX and posY before adding
        /// pLocation back, and they test occupancy with DataTable.Select on exact X and Y values.
        /// </summary>
        public static DataTable ExistArea
        {
            get
            {
                // The table is created on first use with integer X, Y and TYPE columns;
                // RefleshLayout clears it at the start of each layout.
                if (LocationHelper._existArea == null)
                    IniExistArea();
                // After the null check the field is always set, so callers can use Rows, Select
                // and Clear on the result without a null test of their own.
                return LocationHelper._existArea;
            }
            // Assigning null makes the next read build a fresh empty table through IniExistArea.
            // Any other table assigned here must have X, Y and TYPE columns, since the placement
            // code writes and filters by those names.
            set { LocationHelper._existArea = value; }
        }

        /// <summary>
        /// Replaces the backing field with a new table. It is reached only from the getter, and
        /// only when the field is null.
        /// </summary>
        private static void IniExistArea()
        {
            LocationHelper._existArea = new DataTable();
            // Integer column types make the X and Y filters in the free-cell searches compare as
            // numbers against the formatted int values.
            LocationHelper._existArea.Columns.Add("X", typeof(int));
            LocationHelper._existArea.Columns.Add("Y", typeof(int));
            // TYPE marks what holds a cell: 1 mode converter, 2 branch, 3 room and 4 outdoor unit.
            LocationHelper._existArea.Columns.Add("TYPE", typeof(int));
        }
        #endregion

        #region Function
        /// <summary>
        /// 重排版
        /// </summary>
        public static void RefleshLayout(ProjectInfo project, Floor floor)
        {
            // Nothing is cleared or moved when either argument is null. Otherwise ExistArea is
            // emptied just below, so each call rebuilds occupancy from scratch instead of adding
            // to cells left by a previous layout.
            if (project == null || floor == null)
                return;
            //清空已存在的摆放区域
            ExistArea.Clear();
            //IDAC间距
            int iIdac_Pitch = 12;

            // This first pass rearranges the contents and size of every room before any grid
            // snapping, so the room pass further down reserves cells from the new lengthA.
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                //获取房间中所有的内机组
                int offset = 0;
                // Units are reordered by their current Y, so their relative top to bottom order in
                // the room is kept.
                foreach (IDACUnit idac in room.IDACUnitList.OrderBy(o => o.Origin.Y))
                {
                    // pre holds the position before stacking, so the comparison below can tell
                    // whether this unit needs its lines rebuilt.
                    Point pre = new Point(idac.Origin.X, idac.Origin.Y);
                    // Indoor units are stacked in one column 7 units right of the room origin,
                    // each slot Length plus 12 tall with a 6 unit top gap; for example, with
                    // Length 30 the second unit sits at room Y plus 6 plus 42, which is room Y
                    // plus 48.
                    Point now = new Point(room.Origin.X + 7, room.Origin.Y + iIdac_Pitch / 2 + (idac.Length + iIdac_Pitch) * offset);
                    // offset is the unit's index in the sorted order. With two units of Length 30,
                    // the column spans (30 plus 12) times 2, which is 84, and that is the value
                    // lengthA receives after the loop.
                    offset++;

                    // Connect lines are rebuilt only for units that actually moved, so an
                    // unchanged layout does not clear existing pipe links.
                    if (pre.X != now.X || now.Y != pre.Y)
                    {
                        // The new origin is assigned first, and the calls below are handed the
                        // unit itself, so they receive it already in its stacked position.
                        idac.Origin = now;

                        DrawConnectLines.RemoveIDACConnectLine(idac, floor, project);

                        // isGetConLineAgain is a shared static flag. It is set only when some unit
                        // actually moved, so a room whose units are already stacked requests no
                        // line recalculation from this pass.
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.IsIDACFanDirection(project, floor, idac);

                        // The reset is issued per moved unit for that unit's SystemNum, so several
                        // moved units in one system reset it several times.
                        DrawConnectLines.ResetSystemMaxDisAndFall(idac.SystemNum, floor, project);
                    }

                }

                //计算实际长度
                if (room.IDACUnitList.Count > 0)
                    room.lengthA = (room.IDACUnitList[0].Length + iIdac_Pitch) * room.IDACUnitList.Count;
                else
                    room.lengthA = room.lengthB;
                //重画边框
                DrawRoomUnit.NewDrawRoom(room, "");

                //取房间最下方的墙~移动到房间下方
                WallUnit bottom = room.AllIWall.Where(p => p.WallForm == DirectionEnum.Bottom).FirstOrDefault();
                // The inner bottom wall is preferred; the outer one is used only when no inner
                // bottom wall exists.
                if (bottom == null)
                    bottom = room.AllOWall.Where(p => p.WallForm == DirectionEnum.Bottom).FirstOrDefault();
                // This call receives a null wall when the room has neither an inner nor an outer
                // bottom wall.
                DrawRoomUnit.ZoomRoomByWall(floor, bottom, new Point(room.Origin.X, room.Origin.Y + room.lengthA));
            }
            // Both revise values are never reassigned in this method, and the converter, branch
            // and room blocks below all add them to origins.
            int revise_Height = 0;
            int revise_Width = 0;

            //计算OD机位置
            if (floor.ODACUnitList.Count > 0)
            {
                //ODAC的左下角坐标
                ODACUnit od = floor.ODACUnitList.First();
                // Only the first outdoor unit reserves cells. Further entries in ODACUnitList are
                // ignored here, and no outdoor unit is ever moved; its cells only block the items
                // placed later.
                Point top = od.Origin;
                int left = top.X - _pLocation.X;
                // width holds the vertical offset from pLocation, not a size. The converter,
                // branch and room blocks below reuse the same name for the same meaning.
                int width = top.Y - _pLocation.Y;

                // Coordinates are snapped to the nearest grid cell of iWidth by iHeight, rounding
                // up only when the remainder is over half a cell; for example, with left 95 and
                // iWidth 60 the remainder 35 is over 30, so posX becomes 60 plus 60, which is 120.
                int posX = left / iWidth * iWidth;
                // With a vertical offset of 47 and iHeight 18, 47 divided by 18 is 2, so posY
                // starts at 36 before the rounding step below.
                int posY = width / iHeight * iHeight;

                // Only positive offsets are handled here; a negative remainder is never over half
                // a cell, so negative positions round toward zero.
                if (left % iWidth > iWidth / 2)
                    posX += iWidth;
                // iHeight / 2 is 9 in integer division, so a remainder of exactly 9 rounds down.
                // Continuing the offset of 47, the remainder 11 exceeds 9, and posY moves from 36
                // to 54.
                if (width % iHeight > iHeight / 2)
                    posY += iHeight;

                // The outdoor unit reserves Width/iWidth+1 by Length/iHeight+1 cells marked as
                // type 4, which the later placement loops must step around.
                for (int i = 0; i < od.Width / iWidth + 1; i++)
                {
                    // The loop bounds add one even on exact multiples. An outdoor unit with Width
                    // 60 and Length 40 reserves 60/60+1 = 2 columns and 40/18+1 = 3 rows, which is
                    // six cells.
                    for (int j = 0; j < od.Length / iHeight + 1; j++)
                    {
                        // Rows are created from ExistArea itself so they carry its X, Y and TYPE
                        // columns.
                        DataRow dr = ExistArea.NewRow();
                        dr["X"] = posX + i * iWidth;
                        dr["Y"] = posY + j * iHeight;
                        dr["TYPE"] = 4;

                        ExistArea.Rows.Add(dr);
                    }
                }
            }
            //加入所有节点
            DataTable dt = new DataTable();
            // dt is a scratch list of every placeable item, keyed by the text of its id and
            // carrying only its current Y, which is used for ordering.
            dt.Columns.Add("GUID");
            // POINT_Y is typed int so the sort is numeric. A string column would sort "100" before
            // "20".
            dt.Columns.Add("POINT_Y",typeof(int));

            // Converters, branches and rooms are listed. Indoor units and the outdoor unit are
            // not, so they get no grid placement of their own here.
            foreach (ModeConvertUnit mode in floor.ModeConvertUnitList)
            {
                DataRow dr = dt.NewRow();
                dr["GUID"] = mode.ModeConvertUnitId.ToString();
                dr["POINT_Y"] = mode.Origin.Y;
                dt.Rows.Add(dr);
            }
            foreach (BranchUnit branch in floor.BranchUnitList)
            {
                DataRow dr = dt.NewRow();
                dr["GUID"] = branch.BranchUnitId.ToString();
                dr["POINT_Y"] = branch.Origin.Y;
                dt.Rows.Add(dr);
            }

            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                DataRow dr = dt.NewRow();
                dr["GUID"] = room.RoomUnitId.ToString();
                dr["POINT_Y"] = room.Origin.Y;
                dt.Rows.Add(dr);
            }
            // Sorting the DefaultView and copying it out with ToTable produces a new table in
            // sorted order. Iterating the original dt would keep insertion order instead.
            DataView dv = dt.DefaultView;
            // All placeable items are laid out in order of their current Y, so higher items claim
            // free cells first.
            dv.Sort = "POINT_Y";
            dt = dv.ToTable();
            //摆放
            foreach (DataRow row in dt.Rows)
            {
                // model_plus_x is zero, so converters snap horizontally on their own origin. Only
                // the vertical shift is nonzero.
                int model_plus_x = 0;
                // Mode converters are snapped 12 units above their origin and the 12 is added back
                // to the final origin, so the reserved cells start 12 above the drawn unit.
                int model_plus_y = 12;

                #region Model
                //Model
                ModeConvertUnit unit = floor.ModeConvertUnitList.Find(p => p.ModeConvertUnitId.ToString() == row["GUID"].ToString());
                // A row is matched against converters first, then branches, then rooms, comparing
                // id strings. A row that matches none of the three lists is skipped.
                if (unit != null)
                {
                    // revise_Width and revise_Height are always zero here, so now is the unit's
                    // current origin.
                    Point now = new Point(unit.Origin.X + revise_Width, unit.Origin.Y + revise_Height);
                    // pre is the position before snapping, compared with the final origin further
                    // down.
                    Point pre = new Point(unit.Origin.X, unit.Origin.Y);
                    int left = now.X - _pLocation.X + model_plus_x;
                    // A converter at Y 100 with pLocation Y 0 gives width 88. That snaps to 90, so
                    // its origin becomes 102, and a second run keeps 102 because 102 minus 12 is
                    // 90, already on the grid.
                    int width = now.Y - _pLocation.Y - model_plus_y;

                    // Integer division truncates toward zero, so these values are the cell
                    // boundary on the zero side of the offset before rounding.
                    int posX = left / iWidth * iWidth;
                    int posY = width / iHeight * iHeight;

                    //校正左边
                    if (left > 0)
                    {
                        // Ties round down. For example, left 150 gives posX 120 and remainder 30,
                        // which is not over 30, so posX stays at 120.
                        if (left % iWidth > iWidth / 2)
                            posX += iWidth;
                    }
                    else
                    {
                        // C# % keeps the sign of the dividend. left -95 gives posX -60 and
                        // remainder -35, whose magnitude exceeds 30, so posX becomes -120;
                        // rounding is therefore symmetric about zero, and left 0 lands here
                        // harmlessly.
                        if (Math.Abs(left % iWidth) > iWidth / 2)
                            posX -= iWidth;
                    }
                    //校正下边
                    if (width > 0)
                    {
                        // Vertical rounding follows the horizontal rule with iHeight. A remainder
                        // of exactly 9 stays on the lower cell.
                        if (width % iHeight > iHeight / 2)
                            posY += iHeight;
                    }
                    else
                    {
                        // For width -10, posY starts at 0 and the remainder -10 has magnitude over
                        // 9, so posY becomes -18.
                        if (Math.Abs(width % iHeight) > iHeight / 2)
                            posY -= iHeight;
                    }

                    //如果位置不合法，就向上寻找空位
                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", posX, posY)).Count() > 0)
                    {
                        // Only the cell at posX and posY is tested. Each step adds iHeight, and
                        // the loop stops at the first Y whose cell at this X has no row of any
                        // TYPE.
                        posY += iHeight;
                    }

                    //占位并标记为节点
                    for (int i = 0; i < unit.Width / iWidth + 1; i++)
                    {
                        // The reserved height includes the 12 unit shift, so the cells cover the
                        // gap above the converter as well.
                        for (int j = 0; j < (unit.Length + model_plus_y) / iHeight + 1; j++)
                        {
                            // A converter with Width 60 and Length 30 reserves 2 columns and (30
                            // plus 12)/18+1 = 3 rows, so six rows of TYPE 1 are added here.
                            DataRow dr = ExistArea.NewRow();
                            dr["X"] = posX + i * iWidth;
                            dr["Y"] = posY + j * iHeight;
                            // TYPE 1 rows block later converters, branches and rooms, because
                            // their horizontal and vertical free-cell searches test every TYPE.
                            dr["TYPE"] = 1;

                            ExistArea.Rows.Add(dr);
                        }
                    }

                    //设置mode最终位置
                    unit.Origin = new Point(posX + _pLocation.X + model_plus_x, posY + _pLocation.Y + model_plus_y);
                    // now2 reads back the origin just assigned, so comparing it with pre tells
                    // whether snapping actually moved the converter.
                    Point now2 = new Point(unit.Origin.X, unit.Origin.Y);
                    // Connect points are moved only when the snapped origin differs from the old
                    // one.
                    if (pre.X != now2.X || now2.Y != pre.Y)
                    {
                        // For a moved converter, its old line is removed first, then its connect
                        // points are relocated to the new origin, and the system reset for its
                        // SystemNum runs last.
                        DrawConnectLines.RemoveModeConvertConnectLine(unit, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationModeConvertConnectPoints(unit, floor, project);

                        DrawConnectLines.ResetSystemMaxDisAndFall(unit.SystemNum, floor, project);
                    }
                }
                #endregion

                #region Branch
                else
                {
                    // Like the converter, the branch gets no horizontal shift. Only the vertical
                    // value below differs.
                    int branch_plus_x = 0;
                    // The 4 is added before snapping and added again afterwards. A branch at Y 50
                    // gives width 54, which stays in cell 54, so it ends at 58; a second run keeps
                    // 58, since 62 snaps back to 54.
                    int branch_plus_y = 4;

                    //Branch
                    BranchUnit branch = floor.BranchUnitList.Find(p => p.BranchUnitId.ToString() == row["GUID"].ToString());
                    // Reached only when no converter matched this row's id.
                    if (branch != null)
                    {
                        Point now = new Point(branch.Origin.X + revise_Width, branch.Origin.Y + revise_Height);
                        Point pre = new Point(branch.Origin.X, branch.Origin.Y);
                        int left = now.X - _pLocation.X + branch_plus_x;
                        int width = now.Y - _pLocation.Y + branch_plus_y;

                        // Snapping and rounding repeat the converter block exactly. Only the
                        // vertical shift, the TYPE value and the connect line calls differ, so a
                        // change to the rounding rule has to be made in all three blocks.
                        int posX = left / iWidth * iWidth;
                        int posY = width / iHeight * iHeight;

                        //校正左边
                        if (left > 0)
                        {
                            if (left % iWidth > iWidth / 2)
                                posX += iWidth;
                        }
                        else
                        {
                            if (Math.Abs(left % iWidth) > iWidth / 2)
                                posX -= iWidth;
                        }
                        //校正下边
                        if (width > 0)
                        {
                            if (width % iHeight > iHeight / 2)
                                posY += iHeight;
                        }
                        else
                        {
                            if (Math.Abs(width % iHeight) > iHeight / 2)
                                posY -= iHeight;
                        }

                        //如果位置不合法，就向上寻找空位
                        while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", posX, posY)).Count() > 0)
                        {
                            // As with converters, the search tests one cell at this X and moves by
                            // iHeight until that cell has no row.
                            posY += iHeight;
                        }

                        //占位并标记为节点
                        for (int i = 0; i < branch.Width / iWidth + 1; i++)
                        {
                            // The reserved height adds only the 4 unit shift. A branch with Width
                            // 40 and Length 20 reserves 40/60+1 = 1 column and 24/18+1 = 2 rows.
                            for (int j = 0; j < (branch.Length + branch_plus_y) / iHeight + 1; j++)
                            {
                                DataRow dr = ExistArea.NewRow();
                                dr["X"] = posX + i * iWidth;
                                dr["Y"] = posY + j * iHeight;
                                // TYPE 2 rows block later items in the same way TYPE 1 rows do.
                                dr["TYPE"] = 2;

                                ExistArea.Rows.Add(dr);
                            }
                        }

                        //设置mode最终位置
                        branch.Origin = new Point(posX + _pLocation.X + branch_plus_x, posY + _pLocation.Y + branch_plus_y);
                        Point now2 = new Point(branch.Origin.X, branch.Origin.Y);
                        // The branch's lines and connect points are touched only when the snapped
                        // origin differs from the old one.
                        if (pre.X != now2.X || now2.Y != pre.Y)
                        {
                            // This mirrors the converter block, calling the branch variants to
                            // remove the line and relocate the points, and then resetting the
                            // branch's system.
                            DrawConnectLines.RemoveBranchConnectLine(branch, floor, project);
                            DrawConnectLines.isGetConLineAgain = true;
                            DrawConnectLines.RelocationBranchConnectPoints(branch, floor, project);

                            DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, floor, project);
                        }
                    }
                    #endregion

                    #region Room&IDAC
                    else
                    {
                        // Both shifts are zero, so rooms snap on their own origin, and the final
                        // position is the snapped cell plus pLocation.
                        int idac_plus_x = 0;
                        int idac_plus_y = 0;

                        //Room
                        RoomUnit ru = floor.AllRoomUnit.Find(p => p.RoomUnitId.ToString() == row["GUID"].ToString());
                        // Reached only when the row matched neither a converter nor a branch.
                        if (ru != null)
                        {
                            Point pNow = new Point(ru.Origin.X + revise_Width, ru.Origin.Y + revise_Height);
                            int left = pNow.X - _pLocation.X + idac_plus_x;
                            int width = pNow.Y - _pLocation.Y + idac_plus_y;

                            int posX = left / iWidth * iWidth;
                            int posY = width / iHeight * iHeight;

                            //校正左边
                            if (left > 0)
                            {
                                if (left % iWidth > iWidth / 2)
                                    posX += iWidth;
                            }
                            else
                            {
                                if (Math.Abs(left % iWidth) > iWidth / 2)
                                    posX -= iWidth;
                            }
                            //校正下边
                            if (width > 0)
                            {
                                if (width % iHeight > iHeight / 2)
                                    posY += iHeight;
                            }
                            else
                            {
                                if (Math.Abs(width % iHeight) > iHeight / 2)
                                    posY -= iHeight;
                            }

                            //下边是否已经有节点
                            DataTable tmp = ExistArea.Clone();
                            // tmp gets the schema through Clone, then only the rows of TYPE 3, so
                            // the first search below sees only cells already claimed by rooms.
                            foreach (DataRow item in ExistArea.Select("TYPE = 3"))
                            {
                                tmp.ImportRow(item);
                            }
                            // This search matches on Y alone, at any X. posY moves by iHeight
                            // until no earlier room covers that grid row, so a room never starts
                            // in a row that another room's footprint already spans.
                            while (tmp.Select(string.Format(" Y = {0}", posY)).Count() > 0)
                            {
                                // tmp is not refreshed inside the loop, which is fine because
                                // nothing is added to it there.
                                posY += iHeight;
                            }

                            //横向找最外侧可用位置
                            while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", posX, posY)).Count() > 0)
                            {
                                // The second search moves right through cells of any TYPE at the
                                // chosen Y. If X 0 and X 60 are taken in that row, the room starts
                                // at X 120.
                                posX += iWidth;
                            }

                            //布局占位并标记为房间
                            for (int i = 0; i < ru.lengthB / iWidth + 1; i++)
                            {
                                // Columns come from lengthB and rows from lengthA, which the first
                                // pass set from the stacked indoor units. A room with lengthB 100
                                // and lengthA 84 reserves 2 columns by 5 rows.
                                for (int j = 0; j < (ru.lengthA + idac_plus_y) / iHeight + 1; j++)
                                {
                                    DataRow dr = ExistArea.NewRow();
                                    dr["X"] = posX + i * iWidth;
                                    dr["Y"] = posY + j * iHeight;
                                    // TYPE 3 rows are the only ones the Y-only search above reads,
                                    // so only rooms push later rooms down by whole rows.
                                    dr["TYPE"] = 3;

                                    ExistArea.Rows.Add(dr);
                                }
                            }

                            //设置room最终位置
                            Point dist = new Point(posX + _pLocation.X + idac_plus_x, posY + _pLocation.Y + idac_plus_y);
                            // dist is the snapped absolute origin. width2 and height2 are the
                            // offsets from the current origin to it, because the room is moved by
                            // offset and not by setting its origin.
                            Point pFrom = ru.Origin;
                            int width2 = dist.X - pFrom.X;
                            int height2 = dist.Y - pFrom.Y;
                            // Rooms are moved by offset through UpdateDrawBase, which also carries
                            // their contents, and only when the snapped position differs.
                            if (width2 != 0 || height2 != 0)
                            {
                                // The move is applied only for a nonzero offset, so a room already
                                // on its cell is left alone.
                                DrawRoomUnit.UpdateDrawBase(project, floor, ru, width2, height2);
                                // The wall check runs right after the move, on the room just
                                // shifted, and never for a room that stayed put.
                                DrawRoomUnit.InspectAllRoomOutsideWall(floor, ru, true);
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 连接支管
        /// </summary>
        public static void ConnectBranch(ProjectInfo project, Floor floor)
        {
            // Returns before touching isGetConLineAgain when either argument is null.
            if (project == null || floor == null)
                return;

            //获取各列支管
            List<int> lX = new List<int>();
            // lX collects each distinct branch X once. Branches link only to others at exactly the
            // same X, so a branch offset by even one unit starts a column of its own.
            foreach (BranchUnit branch in floor.BranchUnitList)
            {
                if (!lX.Contains(branch.Origin.X))
                    lX.Add(branch.Origin.X);
            }
            // Each column is handled on its own, so no link is ever made across columns.
            foreach (int iX in lX)
            {
                //上下根据Y排序
                List<BranchUnit> lBranch = floor.BranchUnitList.FindAll(p => p.Origin.X == iX).OrderBy(o => o.Origin.Y).ToList();
                // Neighbours in sorted order are paired. In a column of three branches the links
                // run top to middle and middle to bottom, and a pair skipped below does not make
                // the upper branch try one further down.
                for (int i = 0; i < lBranch.Count - 1; i++)
                {
                    BranchUnit up = lBranch[i];
                    // up and down are adjacent branches in the sorted column, up having the
                    // smaller Y.
                    BranchUnit down = lBranch[i + 1];

                    // Only branches with exactly three ports are linked; index 0 is taken as the
                    // entrance, index 2 as the outlet to the next branch and index 1 as the one
                    // used by ConnectIdac.
                    if (up.connectPointList.Count != 3 || down.connectPointList.Count != 3)
                        continue;

                    bool flag_up = false;
                    bool flag_down = false;

                    // A null tailUnit and an empty tailPoint both count as free. A set tailPoint
                    // means the outlet is already wired and the pair is skipped.
                    if (up.connectPointList[2].tailUnit == null)
                        flag_up = true;
                    else
                        if (up.connectPointList[2].tailUnit.tailPoint.IsEmpty)
                            flag_up = true;
                    // The lower branch is judged by its entrance at index 0, using the same free
                    // test.
                    if (down.connectPointList[0].tailUnit == null)
                        flag_down = true;
                    else
                        if (down.connectPointList[0].tailUnit.tailPoint.IsEmpty)
                            flag_down = true;

                    // A pair is linked only when both the upper outlet and the lower entrance are
                    // still free, so existing links are never overwritten.
                    if (!flag_down || !flag_up)
                        continue;

                    // cu_d describes the lower branch's entrance as seen from the upper outlet.
                    // Its tailPoint is that entrance's headPoint, and the upper outlet stores it
                    // as its tail.
                    CorrespondUnit cu_d = new CorrespondUnit();
                    cu_d.Num = down.Num;
                    cu_d.subSerial = down.Sort;
                    cu_d.floorNum = floor.Num;
                    cu_d.Generation = down.Generation;
                    cu_d.Level = down.Level;
                    cu_d.subSeriesID = down.ID;
                    cu_d.roomNum = down.RoomNum;
                    cu_d.Position = down.connectPointList[0].Position;
                    cu_d.conUnitName = down.connectPointList[0].conUnitName;
                    cu_d.conUnitTowards = down.connectPointList[0].conUnitTowards;
                    cu_d.tailPoint = down.connectPointList[0].headPoint;
                    // SystemNum is copied only when it is non-null, so otherwise the record keeps
                    // whatever default CorrespondUnit has.
                    if (down.SystemNum != null)
                    {
                        cu_d.SystemNum = down.SystemNum;
                    }
                    // conUnitGUID names the entrance port itself, letting the link identify the
                    // exact port rather than only the unit.
                    cu_d.conUnitGUID = down.connectPointList[0].ConnectPointID;

                    //被连接的一方
                    up.connectPointList[2].isMatch = true;
                    up.connectPointList[2].isSelected = false;
                    up.connectPointList[2].roomNum = cu_d.roomNum;
                    up.connectPointList[2].tailUnit = cu_d;

                    // cu_u mirrors cu_d in the other direction. Unlike cu_d it sets isDrawConLine
                    // to false and leaves Num unset.
                    CorrespondUnit cu_u = new CorrespondUnit();
                    cu_u.subSerial = up.Sort;
                    cu_u.floorNum = floor.Num;
                    cu_u.isDrawConLine = false;
                    cu_u.Position = up.connectPointList[2].Position;
                    cu_u.conUnitName = up.connectPointList[2].conUnitName;
                    cu_u.conUnitTowards = up.connectPointList[2].conUnitTowards;
                    cu_u.tailPoint = up.connectPointList[2].headPoint;
                    cu_u.Generation = up.Generation;
                    cu_u.Level = up.Level;
                    cu_u.subSeriesID = up.ID;
                    cu_u.roomNum = up.RoomNum;
                    if (up.SystemNum != null)
                    {
                        cu_u.SystemNum = up.SystemNum;
                    }
                    // This is the outlet's port id, stored on the lower entrance to point back up.
                    cu_u.conUnitGUID = up.connectPointList[2].ConnectPointID;

                    //连接方
                    down.connectPointList[0].tailUnit = cu_u;
                    // Both ends are marked as matched and unselected, so the two records describe
                    // one link from each side.
                    down.connectPointList[0].isMatch = true;
                    down.connectPointList[0].isSelected = false;

                    //设置管长
                    down.PipingLength = 5;
                    // The length of 5 and the elbow count of 2 are written to the lower branch
                    // unconditionally, overwriting any value already there, while the quick link
                    // methods below fill only zeros.
                    down.ElbowPipe = 2;
                }
            }

            // Set once after every column, even when no pair was linked.
            DrawConnectLines.isGetConLineAgain = true;
        }

        /// <summary>
        /// 连接内机组
        /// </summary>
        public static void ConnectIdac(ProjectInfo project, Floor floor)
        {
            // Returns without requesting a line recalculation when either argument is null.
            if (project == null || floor == null)
                return;

            // Branches are processed top to bottom, so higher branches take indoor units first.
            foreach (BranchUnit branch in floor.BranchUnitList.OrderBy(o => o.Origin.Y))
            {
                // flag_branch records whether the middle port is free, using the same null or
                // empty tail test as the other methods.
                bool flag_branch = false;

                // Branches with any other port count are skipped, since this method reads port 1
                // directly.
                if (branch.connectPointList.Count != 3)
                    continue;

                //连接口未连接
                if (branch.connectPointList[1].tailUnit == null)
                    flag_branch = true;
                else
                    if (branch.connectPointList[1].tailUnit.tailPoint.IsEmpty)
                        flag_branch = true;

                // A branch whose middle port is already wired gets no indoor unit.
                if (!flag_branch)
                    continue;

                // A room counts as beside the branch when the branch Y lies within the room's
                // vertical span widened by iHeight on each side, for example a room at Y 100 with
                // lengthA 60 matches a branch with Y strictly between 82 and 178.
                List<RoomUnit> lRoom = floor.AllRoomUnit.FindAll(p => ((p.Origin.Y - iHeight < branch.Origin.Y) && (p.Origin.Y + p.lengthA + iHeight > branch.Origin.Y)));
                // linked ends the room loop once a unit is attached, so each branch receives at
                // most one indoor unit per call.
                bool linked = false;
                // Rooms are tried in AllRoomUnit order, not by distance. A matching room whose
                // units are all wired is passed over for the next matching room.
                foreach (RoomUnit room in lRoom)
                {
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        // Only port 0 of an indoor unit is checked, and a unit with no connect
                        // points is never linked.
                        bool flag_idac = false;

                        //连接口未连接
                        if (idac.connectPointList.Count > 0)
                        {
                            if (idac.connectPointList[0].tailUnit == null)
                                flag_idac = true;
                            else
                                if (idac.connectPointList[0].tailUnit.tailPoint.IsEmpty)
                                    flag_idac = true;
                        }

                        // Only the first free indoor unit in the first matching room is linked;
                        // the two breaks end the search for this branch.
                        if (flag_idac)
                        {
                            // cu_i takes its roomNum from the room being scanned rather than from
                            // the unit.
                            CorrespondUnit cu_i = new CorrespondUnit();
                            cu_i.Num = idac.Num;
                            cu_i.subSerial = idac.SubSerial;
                            cu_i.floorNum = floor.Num;
                            cu_i.Generation = idac.Generation;
                            cu_i.Level = idac.Level;
                            cu_i.subSeriesID = idac.ID;
                            // The room's Num is used here and on the branch port, so both ends
                            // record the indoor unit's room.
                            cu_i.roomNum = room.Num;
                            cu_i.Position = idac.connectPointList[0].Position;
                            cu_i.conUnitName = idac.connectPointList[0].conUnitName;
                            cu_i.conUnitTowards = idac.connectPointList[0].conUnitTowards;
                            cu_i.tailPoint = idac.connectPointList[0].headPoint;
                            if (idac.SystemNum != null)
                            {
                                cu_i.SystemNum = idac.SystemNum;
                            }
                            cu_i.conUnitGUID = idac.connectPointList[0].ConnectPointID;

                            //被连接的一方
                            branch.connectPointList[1].isMatch = true;
                            // As in ConnectBranch, the source port is marked matched and
                            // unselected, and it gets the target record as its tail.
                            branch.connectPointList[1].isSelected = false;
                            branch.connectPointList[1].roomNum = cu_i.roomNum;
                            branch.connectPointList[1].tailUnit = cu_i;

                            // cu_b describes the branch's middle port, with isDrawConLine false,
                            // and is stored on the indoor unit's port 0.
                            CorrespondUnit cu_b = new CorrespondUnit();
                            cu_b.subSerial = branch.Sort;
                            cu_b.floorNum = floor.Num;
                            cu_b.isDrawConLine = false;
                            cu_b.Position = branch.connectPointList[1].Position;
                            cu_b.conUnitName = branch.connectPointList[1].conUnitName;
                            cu_b.conUnitTowards = branch.connectPointList[1].conUnitTowards;
                            cu_b.tailPoint = branch.connectPointList[1].headPoint;
                            cu_b.Generation = branch.Generation;
                            cu_b.Level = branch.Level;
                            cu_b.subSeriesID = branch.ID;
                            // The branch side also records the indoor unit's room, not the
                            // branch's RoomNum.
                            cu_b.roomNum = room.Num;
                            if (branch.SystemNum != null)
                            {
                                cu_b.SystemNum = branch.SystemNum;
                            }
                            cu_b.conUnitGUID = branch.connectPointList[1].ConnectPointID;

                            //连接方
                            idac.connectPointList[0].tailUnit = cu_b;
                            // Marking the indoor port matched makes later runs see it as wired,
                            // since its tailPoint is now the branch port's headPoint.
                            idac.connectPointList[0].isMatch = true;
                            idac.connectPointList[0].isSelected = false;

                            //设置管长
                            View_IDUS vi = room.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == idac.IDACUnitId);
                            // If the room has no view row for this unit, the link still stands but
                            // no piping length is written.
                            if (vi != null)
                            {
                                // The defaults are written even if the view row already had
                                // values, unlike the quick link methods which fill only zeros.
                                vi.BranchLength = 5;
                                vi.CurveNum = 2;
                                // IN_Unit is set to the floor's unit object that the row was
                                // matched to by id.
                                vi.IN_Unit = idac;
                            }
                            // linked is set before the break so the outer room loop stops as well.
                            linked = true;
                            break;
                        }
                    }
                    if (linked)
                        break;
                }
            }

            // Set once after all branches, even when nothing was linked.
            DrawConnectLines.isGetConLineAgain = true;
        }

        /// <summary>
        /// 快速连线
        /// </summary>
        public static void QuickLinkLine(Floor floor)
        {
            // Only the floor is needed. On null, nothing is linked and no recalculation is
            // requested.
            if (floor == null)
                return;

            // Objects without free ports are excluded, and the rest come sorted by Y then X.
            List<LineObject> lObj = GetLineObjects(floor);

            // isFirst is cleared after the first iteration whatever that item's type was.
            bool isFirst = true;
            // Each iteration handles one item and then removes it, so the loop ends when the list
            // is empty.
            for (int i = 0; i < lObj.Count; i++)
            {
                // After the removal below, item is always the first remaining object, the highest
                // and then leftmost one left.
                LineObject item = lObj[i];
                if (item.LineObjectType == LineObjectType.Branch)
                {
                    // Only the very first list item, whatever its type, gets tfFirstBranch; if
                    // that item is a mode converter no branch is ever treated as first.
                    if (isFirst)
                        ConnBranch(floor, lObj, item, true);
                    else
                        ConnBranch(floor, lObj, item);
                }
                else if (item.LineObjectType == LineObjectType.ModeConvert)
                {
                    // ConnModeConvert returns at once when this converter has no free outlets
                    // left.
                    ConnModeConvert(floor,lObj,item);
                }
                else if (item.LineObjectType == LineObjectType.Idac)
                {

                }

                // Cleared before the removal so only the first processed item can ever pass true.
                isFirst = false;
                // The processed item is removed and the index stepped back, so the loop always
                // handles lObj[0]; later ConnBranch and ConnModeConvert calls search only the
                // objects still in the list, which are never above the current one in sort order.
                lObj.Remove(item);
                i--;
            }
            // Set once after all objects are processed, even if no link was made.
            DrawConnectLines.isGetConLineAgain = true;
        }

        /// <summary>
        /// 有支管连接支管
        /// </summary>
        private static void ConnBranch(Floor floor, List<LineObject> lineObjs, LineObject lineObj,bool tfFirstBranch=false)
        {
            // DownStream starts as the free outlet count from GetLineObjects and is lowered by
            // each link made here. Zero or below means nothing remains to link.
            if (lineObj.DownStream <= 0)
                return;

            // The branch is looked up by comparing Guid values directly, unlike RefleshLayout,
            // which compares their strings.
            BranchUnit branch = floor.BranchUnitList.Find(p => p.BranchUnitId == lineObj.objGUID);
            if (branch != null)
            {
                //可连接点
                foreach (ConnectPoint point in branch.connectPointList)
                {
                    // Any port not named entrance is treated as an outlet, regardless of its
                    // index, which differs from ConnectBranch's fixed indexes.
                    if (point.Position == "entrance")
                        continue;

                    bool flag = false;

                    //连接口未连接
                    if (point.tailUnit == null)
                        flag = true;
                    else
                        if (point.tailUnit.tailPoint.IsEmpty)
                            flag = true;

                    // Each free outlet searches independently, so one branch with two free outlets
                    // may link to two different objects.
                    if (flag)
                    {
                        // Find takes the first remaining object with a free entrance, so the list
                        // order from GetLineObjects decides the pairing; the same object can be
                        // chosen again for a later port while its UpStream stays above zero.
                        LineObject nLineObj = lineObjs.Find(p => p.objGUID != lineObj.objGUID && p.UpStream > 0);
                        if (nLineObj != null)
                        {
                            // The target's type decides which unit list is searched and which
                            // piping defaults are applied.
                            if (nLineObj.LineObjectType == LineObjectType.Branch)
                            {
                                BranchUnit next = floor.BranchUnitList.Find(p => p.BranchUnitId == nLineObj.objGUID);
                                // If the listed branch is no longer on the floor, this outlet
                                // stays unlinked for this pass.
                                if (next != null)
                                {
                                    foreach (ConnectPoint np in next.connectPointList)
                                    {
                                        if (np.Position == "entrance")
                                        {
                                            bool flag2 = false;

                                            //连接口未连接
                                            if (np.tailUnit == null)
                                                flag2 = true;
                                            else
                                                if (np.tailUnit.tailPoint.IsEmpty)
                                                    flag2 = true;

                                            if (flag2)
                                            {
                                                // cu_i describes the target entrance and is stored
                                                // on this branch's outlet, while cu_b describes the
                                                // outlet and is stored on the target entrance, so
                                                // the link is recorded from both sides.
                                                CorrespondUnit cu_i = new CorrespondUnit();
                                                cu_i.Num = next.Num;
                                                cu_i.subSerial = next.Sort;
                                                cu_i.floorNum = floor.Num;
                                                cu_i.Generation = next.Generation;
                                                cu_i.Level = next.Level;
                                                cu_i.subSeriesID = next.ID;
                                                cu_i.roomNum = next.RoomNum;
                                                cu_i.Position = np.Position;
                                                cu_i.conUnitName = np.conUnitName;
                                                cu_i.conUnitTowards = np.conUnitTowards;
                                                cu_i.tailPoint = np.headPoint;
                                                if (next.SystemNum != null)
                                                {
                                                    cu_i.SystemNum = next.SystemNum;
                                                }
                                                cu_i.conUnitGUID = np.ConnectPointID;

                                                //被连接的一方
                                                point.isMatch = true;
                                                point.isSelected = false;
                                                point.roomNum = cu_i.roomNum;
                                                point.tailUnit = cu_i;

                                                // cu_b uses the source branch's own RoomNum and sets
                                                // isDrawConLine to false, matching the upper record
                                                // in ConnectBranch.
                                                CorrespondUnit cu_b = new CorrespondUnit();
                                                cu_b.subSerial = branch.Sort;
                                                cu_b.floorNum = floor.Num;
                                                cu_b.isDrawConLine = false;
                                                cu_b.Position = point.Position;
                                                cu_b.conUnitName = point.conUnitName;
                                                cu_b.conUnitTowards = point.conUnitTowards;
                                                cu_b.tailPoint = point.headPoint;
                                                cu_b.Generation = branch.Generation;
                                                cu_b.Level = branch.Level;
                                                cu_b.subSeriesID = branch.ID;
                                                cu_b.roomNum = branch.RoomNum;
                                                if (branch.SystemNum != null)
                                                {
                                                    cu_b.SystemNum = branch.SystemNum;
                                                }
                                                cu_b.conUnitGUID = point.ConnectPointID;

                                                //连接方
                                                np.tailUnit = cu_b;
                                                np.isMatch = true;
                                                np.isSelected = false;

                                                //设置管长
                                                if (!tfFirstBranch)
                                                {
                                                    // When tfFirstBranch is true, the source branch's
                                                    // own length and elbow defaults are skipped, so the
                                                    // first branch keeps whatever values it had.
                                                    if (branch.PipingLength == 0)
                                                        branch.PipingLength = 5;
                                                    if (branch.ElbowPipe == 0)
                                                        branch.ElbowPipe = 2;
                                                }
                                                // The target branch receives 5 and 2 only where its
                                                // values are still zero, so lengths already entered
                                                // survive a quick link.
                                                if (next.PipingLength == 0)
                                                    next.PipingLength = 5;
                                                if (next.ElbowPipe == 0)
                                                    next.ElbowPipe = 2;

                                                // Both counters are decremented so later searches
                                                // skip objects whose free ports are used up;
                                                // ConnBranch returns at once when DownStream is
                                                // already zero or below.
                                                lineObj.DownStream--;
                                                // Lowering UpStream takes the target out of later
                                                // Find calls once its last free entrance is used.
                                                nLineObj.UpStream--;
                                            }
                                            // The break follows the first entrance port even when
                                            // it is already linked; in that case nothing changes
                                            // and the counters are not decremented, and the outer
                                            // loop tries the next free port against the same
                                            // candidate.
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (nLineObj.LineObjectType == LineObjectType.Idac)
                            {
                                // Both the unit and its view row are needed, since the piping
                                // defaults for an indoor unit are written on the view row.
                                IDACUnit idac = null;
                                View_IDUS vi = null;

                                // The indoor unit is found by scanning every room, because
                                // LineObject keeps no room reference. The inner break and this
                                // outer check stop at the first match.
                                foreach (RoomUnit room in floor.AllRoomUnit)
                                {
                                    foreach (IDACUnit item in room.IDACUnitList)
                                    {
                                        if (item.IDACUnitId == nLineObj.objGUID)
                                        {
                                            idac = item;
                                            // vi is searched only in the room that holds the
                                            // matched indoor unit; if it is not found, the pair is
                                            // skipped and the counters stay unchanged.
                                            vi = room.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == item.IDACUnitId);
                                            break;
                                        }
                                    }
                                    if (idac != null)
                                        break;
                                }
                                // Without a view row, the pair is not linked and neither counter
                                // changes, so the next outlet may pick the same indoor unit again.
                                if (idac != null && vi != null)
                                {
                                    //可连接点
                                    foreach (ConnectPoint ip in idac.connectPointList)
                                    {
                                        if (ip.Position == "entrance")
                                        {
                                            bool flag2 = false;

                                            //连接口未连接
                                            if (ip.tailUnit == null)
                                                flag2 = true;
                                            else
                                                if (ip.tailUnit.tailPoint.IsEmpty)
                                                    flag2 = true;

                                            if (flag2)
                                            {
                                                // The indoor unit's Num and SubSerial fill the
                                                // record, the same fields ConnectIdac uses.
                                                CorrespondUnit cu_i = new CorrespondUnit();
                                                cu_i.Num = idac.Num;
                                                cu_i.subSerial = idac.SubSerial;
                                                cu_i.floorNum = floor.Num;
                                                cu_i.Generation = idac.Generation;
                                                cu_i.Level = idac.Level;
                                                cu_i.subSeriesID = idac.ID;
                                                cu_i.Position = ip.Position;
                                                cu_i.conUnitName = ip.conUnitName;
                                                cu_i.conUnitTowards = ip.conUnitTowards;
                                                cu_i.tailPoint = ip.headPoint;
                                                if (idac.SystemNum != null)
                                                {
                                                    cu_i.SystemNum = idac.SystemNum;
                                                }
                                                cu_i.conUnitGUID = ip.ConnectPointID;

                                                //被连接的一方
                                                point.isMatch = true;
                                                point.isSelected = false;
                                                // cu_i.roomNum is never set in this block, so the
                                                // port takes whatever default CorrespondUnit holds.
                                                point.roomNum = cu_i.roomNum;
                                                point.tailUnit = cu_i;

                                                CorrespondUnit cu_b = new CorrespondUnit();
                                                cu_b.subSerial = branch.Sort;
                                                cu_b.floorNum = floor.Num;
                                                cu_b.isDrawConLine = false;
                                                cu_b.Position = point.Position;
                                                cu_b.conUnitName = point.conUnitName;
                                                cu_b.conUnitTowards = point.conUnitTowards;
                                                cu_b.tailPoint = point.headPoint;
                                                cu_b.Generation = branch.Generation;
                                                cu_b.Level = branch.Level;
                                                cu_b.subSeriesID = branch.ID;
                                                cu_b.roomNum = branch.RoomNum;
                                                if (branch.SystemNum != null)
                                                {
                                                    cu_b.SystemNum = branch.SystemNum;
                                                }
                                                cu_b.conUnitGUID = point.ConnectPointID;

                                                //连接方
                                                ip.tailUnit = cu_b;
                                                ip.isMatch = true;
                                                ip.isSelected = false;

                                                //设置管长
                                                if (!tfFirstBranch)
                                                {
                                                    if (branch.PipingLength == 0)
                                                        branch.PipingLength = 5;
                                                    if (branch.ElbowPipe == 0)
                                                        branch.ElbowPipe = 2;
                                                }
                                                // The indoor unit's defaults go on its view row
                                                // rather than on the unit. Like the branch defaults,
                                                // they are written only where the value is still
                                                // zero.
                                                if (vi.BranchLength == 0)
                                                    vi.BranchLength = 5;
                                                if (vi.CurveNum == 0)
                                                    vi.CurveNum = 2;

                                                lineObj.DownStream--;
                                                nLineObj.UpStream--;
                                            }
                                            // As for branch targets, only the first entrance port
                                            // of the indoor unit is ever considered.
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (nLineObj.LineObjectType == LineObjectType.ModeConvert)
                            {
                                ModeConvertUnit mode = floor.ModeConvertUnitList.Find(p => p.ModeConvertUnitId == nLineObj.objGUID);
                                // A converter missing from the floor list leaves this outlet
                                // unlinked.
                                if (mode != null)
                                {
                                    //可连接点
                                    foreach (ConnectPoint mp in mode.connectPointList)
                                    {
                                        if (mp.Position == "entrance")
                                        {
                                            bool flag2 = false;

                                            //连接口未连接
                                            if (mp.tailUnit == null)
                                                flag2 = true;
                                            else
                                                if (mp.tailUnit.tailPoint.IsEmpty)
                                                    flag2 = true;

                                            if (flag2)
                                            {
                                                CorrespondUnit cu_i = new CorrespondUnit();
                                                cu_i.Num = mode.Num;
                                                cu_i.subSerial = mode.Sort;
                                                cu_i.floorNum = floor.Num;
                                                cu_i.Generation = mode.Generation;
                                                cu_i.Level = mode.Level;
                                                cu_i.subSeriesID = mode.ID;
                                                cu_i.roomNum = mode.RoomNum;
                                                cu_i.Position = mp.Position;
                                                cu_i.conUnitName = mp.conUnitName;
                                                cu_i.conUnitTowards = mp.conUnitTowards;
                                                cu_i.tailPoint = mp.headPoint;
                                                if (mode.SystemNum != null)
                                                {
                                                    cu_i.SystemNum = mode.SystemNum;
                                                }
                                                cu_i.conUnitGUID = mp.ConnectPointID;

                                                //被连接的一方
                                                point.isMatch = true;
                                                point.isSelected = false;
                                                // The branch outlet takes the converter's RoomNum
                                                // through cu_i.
                                                point.roomNum = cu_i.roomNum;
                                                point.tailUnit = cu_i;

                                                CorrespondUnit cu_b = new CorrespondUnit();
                                                cu_b.subSerial = branch.Sort;
                                                cu_b.floorNum = floor.Num;
                                                cu_b.isDrawConLine = false;
                                                cu_b.Position = point.Position;
                                                cu_b.conUnitName = point.conUnitName;
                                                cu_b.conUnitTowards = point.conUnitTowards;
                                                cu_b.tailPoint = point.headPoint;
                                                cu_b.Generation = branch.Generation;
                                                cu_b.Level = branch.Level;
                                                cu_b.subSeriesID = branch.ID;
                                                cu_b.roomNum = branch.RoomNum;
                                                if (branch.SystemNum != null)
                                                {
                                                    cu_b.SystemNum = branch.SystemNum;
                                                }
                                                cu_b.conUnitGUID = point.ConnectPointID;

                                                //连接方
                                                mp.tailUnit = cu_b;
                                                mp.isMatch = true;
                                                mp.isSelected = false;

                                                //设置管长
                                                if (!tfFirstBranch)
                                                {
                                                    // The same first-branch exemption applies to the
                                                    // source branch when the target is a converter.
                                                    if (branch.PipingLength == 0)
                                                        branch.PipingLength = 5;
                                                    if (branch.ElbowPipe == 0)
                                                        branch.ElbowPipe = 2;
                                                }
                                                // A mode converter fed by a branch gets a default
                                                // length of 3, not the 5 used for branches.
                                                if (mode.PipingLength == 0)
                                                    mode.PipingLength = 3;
                                                if (mode.ElbowPipe == 0)
                                                    mode.ElbowPipe = 2;

                                                // Each successful link lowers both counters by one,
                                                // exactly as for the other target types.
                                                lineObj.DownStream--;
                                                nLineObj.UpStream--;
                                            }
                                            // The break follows the first entrance port, whether
                                            // it was free or already wired.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 有ModeConvert连接支管或IDAC
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="lineObjs"></param>
        /// <param name="lineObj"></param>
        private static void ConnModeConvert(Floor floor, List<LineObject> lineObjs, LineObject lineObj)
        {
            // Same guard as ConnBranch: a converter with no free outlets left is skipped.
            if (lineObj.DownStream <= 0)
                return;

            // The converter is looked up by Guid, and a missing one makes the method return with
            // nothing linked.
            ModeConvertUnit mode = floor.ModeConvertUnitList.Find(p => p.ModeConvertUnitId == lineObj.objGUID);
            if (mode != null)
            {
                //可连接点
                foreach (ConnectPoint point in mode.connectPointList)
                {
                    // Any port not named entrance counts as an outlet of the converter.
                    if (point.Position == "entrance")
                        continue;

                    bool flag = false;

                    //连接口未连接
                    if (point.tailUnit == null)
                        flag = true;
                    else
                        if (point.tailUnit.tailPoint.IsEmpty)
                            flag = true;

                    if (flag)
                    {
                        // Mode converters are never chosen as the downstream side here, so a
                        // converter can feed only branches and indoor units.
                        LineObject nLineObj = lineObjs.Find(p => p.objGUID != lineObj.objGUID && p.UpStream > 0 && p.LineObjectType != LineObjectType.ModeConvert);
                        // With no free branch or indoor unit left in the list, this outlet stays
                        // unlinked.
                        if (nLineObj != null)
                        {
                            if (nLineObj.LineObjectType == LineObjectType.Branch)
                            {
                                // If the listed branch is no longer on the floor, nothing is
                                // linked for this outlet.
                                BranchUnit next = floor.BranchUnitList.Find(p => p.BranchUnitId == nLineObj.objGUID);
                                if (next != null)
                                {
                                    foreach (ConnectPoint np in next.connectPointList)
                                    {
                                        if (np.Position == "entrance")
                                        {
                                            bool flag2 = false;

                                            //连接口未连接
                                            if (np.tailUnit == null)
                                                flag2 = true;
                                            else
                                                if (np.tailUnit.tailPoint.IsEmpty)
                                                    flag2 = true;

                                            if (flag2)
                                            {
                                                // The record pair mirrors ConnBranch, with the
                                                // converter's Sort, Generation, Level, ID and
                                                // RoomNum on the source side.
                                                CorrespondUnit cu_i = new CorrespondUnit();
                                                cu_i.Num = next.Num;
                                                cu_i.subSerial = next.Sort;
                                                cu_i.floorNum = floor.Num;
                                                cu_i.Generation = next.Generation;
                                                cu_i.Level = next.Level;
                                                cu_i.subSeriesID = next.ID;
                                                cu_i.roomNum = next.RoomNum;
                                                cu_i.Position = np.Position;
                                                cu_i.conUnitName = np.conUnitName;
                                                cu_i.conUnitTowards = np.conUnitTowards;
                                                cu_i.tailPoint = np.headPoint;
                                                if (next.SystemNum != null)
                                                {
                                                    cu_i.SystemNum = next.SystemNum;
                                                }
                                                cu_i.conUnitGUID = np.ConnectPointID;

                                                //被连接的一方
                                                point.isMatch = true;
                                                point.isSelected = false;
                                                point.roomNum = cu_i.roomNum;
                                                point.tailUnit = cu_i;

                                                CorrespondUnit cu_b = new CorrespondUnit();
                                                cu_b.subSerial = mode.Sort;
                                                cu_b.floorNum = floor.Num;
                                                cu_b.isDrawConLine = false;
                                                cu_b.Position = point.Position;
                                                cu_b.conUnitName = point.conUnitName;
                                                cu_b.conUnitTowards = point.conUnitTowards;
                                                cu_b.tailPoint = point.headPoint;
                                                cu_b.Generation = mode.Generation;
                                                cu_b.Level = mode.Level;
                                                cu_b.subSeriesID = mode.ID;
                                                cu_b.roomNum = mode.RoomNum;
                                                if (mode.SystemNum != null)
                                                {
                                                    cu_b.SystemNum = mode.SystemNum;
                                                }
                                                cu_b.conUnitGUID = point.ConnectPointID;

                                                //连接方
                                                np.tailUnit = cu_b;
                                                np.isMatch = true;
                                                np.isSelected = false;

                                                //设置管长
                                                if (mode.PipingLength == 0)
                                                    mode.PipingLength = 3;
                                                if (mode.ElbowPipe == 0)
                                                    mode.ElbowPipe = 2;
                                                // A branch fed by a mode converter defaults to 3 for
                                                // its own piping length, unlike the 5 a branch gets
                                                // when fed by another branch.
                                                if (next.PipingLength == 0)
                                                    next.PipingLength = 3;
                                                if (next.ElbowPipe == 0)
                                                    next.ElbowPipe = 2;

                                                lineObj.DownStream--;
                                                // The counter updates match ConnBranch, so a target
                                                // used up here is also unavailable to later sources.
                                                nLineObj.UpStream--;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (nLineObj.LineObjectType == LineObjectType.Idac)
                            {
                                // The lookup runs the same room scan as in ConnBranch, stopping at
                                // the first unit with a matching id.
                                IDACUnit idac = null;
                                View_IDUS vi = null;

                                foreach (RoomUnit room in floor.AllRoomUnit)
                                {
                                    foreach (IDACUnit item in room.IDACUnitList)
                                    {
                                        if (item.IDACUnitId == nLineObj.objGUID)
                                        {
                                            idac = item;
                                            // The view row is searched only in the room that holds
                                            // the matched unit.
                                            vi = room.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == item.IDACUnitId);
                                            break;
                                        }
                                    }
                                    if (idac != null)
                                        break;
                                }
                                // As in ConnBranch, a missing view row leaves the pair unlinked
                                // and both counters unchanged.
                                if (idac != null && vi != null)
                                {
                                    //可连接点
                                    foreach (ConnectPoint ip in idac.connectPointList)
                                    {
                                        if (ip.Position == "entrance")
                                        {
                                            bool flag2 = false;

                                            //连接口未连接
                                            if (ip.tailUnit == null)
                                                flag2 = true;
                                            else
                                                if (ip.tailUnit.tailPoint.IsEmpty)
                                                    flag2 = true;

                                            if (flag2)
                                            {
                                                CorrespondUnit cu_i = new CorrespondUnit();
                                                cu_i.Num = idac.Num;
                                                cu_i.subSerial = idac.SubSerial;
                                                cu_i.floorNum = floor.Num;
                                                cu_i.Generation = idac.Generation;
                                                cu_i.Level = idac.Level;
                                                cu_i.subSeriesID = idac.ID;
                                                cu_i.Position = ip.Position;
                                                cu_i.conUnitName = ip.conUnitName;
                                                cu_i.conUnitTowards = ip.conUnitTowards;
                                                cu_i.tailPoint = ip.headPoint;
                                                if (idac.SystemNum != null)
                                                {
                                                    cu_i.SystemNum = idac.SystemNum;
                                                }
                                                cu_i.conUnitGUID = ip.ConnectPointID;

                                                //被连接的一方
                                                point.isMatch = true;
                                                point.isSelected = false;
                                                point.roomNum = cu_i.roomNum;
                                                point.tailUnit = cu_i;

                                                CorrespondUnit cu_b = new CorrespondUnit();
                                                cu_b.subSerial = mode.Sort;
                                                cu_b.floorNum = floor.Num;
                                                cu_b.isDrawConLine = false;
                                                cu_b.Position = point.Position;
                                                cu_b.conUnitName = point.conUnitName;
                                                cu_b.conUnitTowards = point.conUnitTowards;
                                                cu_b.tailPoint = point.headPoint;
                                                cu_b.Generation = mode.Generation;
                                                cu_b.Level = mode.Level;
                                                cu_b.subSeriesID = mode.ID;
                                                cu_b.roomNum = mode.RoomNum;
                                                if (mode.SystemNum != null)
                                                {
                                                    cu_b.SystemNum = mode.SystemNum;
                                                }
                                                cu_b.conUnitGUID = point.ConnectPointID;

                                                //连接方
                                                ip.tailUnit = cu_b;
                                                ip.isMatch = true;
                                                ip.isSelected = false;

                                                //设置管长
                                                if (mode.PipingLength == 0)
                                                    mode.PipingLength = 3;
                                                if (mode.ElbowPipe == 0)
                                                    mode.ElbowPipe = 2;
                                                // An indoor unit fed by a converter gets 5 and 2 on
                                                // its view row, the same defaults as when it is fed
                                                // by a branch, while the converter itself takes 3.
                                                if (vi.BranchLength == 0)
                                                    vi.BranchLength = 5;
                                                if (vi.CurveNum == 0)
                                                    vi.CurveNum = 2;

                                                lineObj.DownStream--;
                                                nLineObj.UpStream--;
                                            }
                                            // The break follows the indoor unit's first entrance,
                                            // whether it was free or not.
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (nLineObj.LineObjectType == LineObjectType.ModeConvert)
                            {
                                //拼接暂无此情况
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取连接对象
        /// </summary>
        private static List<LineObject> GetLineObjects(Floor floor)
        {
            // Objects are appended branches first, then converters, then indoor units. The final
            // sort uses OrderBy, which is stable, so objects at an identical location keep that
            // append order.
            List<LineObject> lineList = new List<LineObject>();

            foreach (BranchUnit item in floor.BranchUnitList)
            {
                LineObject lineObj = new LineObject();
                lineObj.LineObjectType = LineObjectType.Branch;
                lineObj.objGUID = item.BranchUnitId;
                // Point is a struct, so Location is a copy of the origin at this moment and later
                // moves do not update it.
                lineObj.Location = item.Origin;
                lineObj.UpStream = 0;
                lineObj.DownStream = 0;
                // Every port is counted once, either as UpStream or as DownStream, according to
                // its Position text.
                foreach (ConnectPoint cp in item.connectPointList)
                {
                    if (cp.Position == "entrance")
                    {
                        // A port counts as free when it has no tail unit or its tail point is
                        // empty; entrance ports add to UpStream and all others add to DownStream.
                        if (cp.tailUnit == null)
                            lineObj.UpStream += 1;
                        else
                            if (cp.tailUnit.tailPoint.IsEmpty)
                                lineObj.UpStream += 1;
                    }
                    else
                    {
                        // Non-entrance ports that are free add to DownStream, which is what lets a
                        // branch act as a source in QuickLinkLine.
                        if (cp.tailUnit == null)
                            lineObj.DownStream += 1;
                        else
                            if (cp.tailUnit.tailPoint.IsEmpty)
                                lineObj.DownStream += 1;
                    }
                }
                // Objects with no free ports are left out, so fully wired units never enter the
                // quick link pass.
                if (lineObj.UpStream > 0 || lineObj.DownStream > 0)
                    lineList.Add(lineObj);
            }
            // Converters are counted with exactly the same rules as branches.
            foreach (ModeConvertUnit item in floor.ModeConvertUnitList)
            {
                LineObject lineObj = new LineObject();
                lineObj.LineObjectType = LineObjectType.ModeConvert;
                lineObj.objGUID = item.ModeConvertUnitId;
                lineObj.Location = item.Origin;
                lineObj.UpStream = 0;
                lineObj.DownStream = 0;
                foreach (ConnectPoint cp in item.connectPointList)
                {
                    // A converter's free entrance makes it a possible target for ConnBranch,
                    // though ConnModeConvert never selects it.
                    if (cp.Position == "entrance")
                    {
                        if (cp.tailUnit == null)
                            lineObj.UpStream += 1;
                        else
                            if (cp.tailUnit.tailPoint.IsEmpty)
                                lineObj.UpStream += 1;
                    }
                    else
                    {
                        if (cp.tailUnit == null)
                            lineObj.DownStream += 1;
                        else
                            if (cp.tailUnit.tailPoint.IsEmpty)
                                lineObj.DownStream += 1;
                    }
                }
                if (lineObj.UpStream > 0 || lineObj.DownStream > 0)
                    lineList.Add(lineObj);
            }
            // Indoor units are gathered room by room. Their free entrances add to UpStream, so
            // they serve as targets, and QuickLinkLine's Idac case links nothing from them as a
            // source.
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                foreach (IDACUnit idac in room.IDACUnitList)
                {
                    LineObject lineObj = new LineObject();
                    lineObj.LineObjectType = LineObjectType.Idac;
                    lineObj.objGUID = idac.IDACUnitId;
                    lineObj.Location = idac.Origin;
                    lineObj.UpStream = 0;
                    lineObj.DownStream = 0;
                    foreach (ConnectPoint cp in idac.connectPointList)
                    {
                        if (cp.Position == "entrance")
                        {
                            if (cp.tailUnit == null)
                                lineObj.UpStream += 1;
                            else
                                if (cp.tailUnit.tailPoint.IsEmpty)
                                    lineObj.UpStream += 1;
                        }
                        else
                        {
                            if (cp.tailUnit == null)
                                lineObj.DownStream += 1;
                            else
                                if (cp.tailUnit.tailPoint.IsEmpty)
                                    lineObj.DownStream += 1;
                        }
                    }
                    // An indoor unit whose ports are all wired, or that has no ports, is left out
                    // of the list.
                    if (lineObj.UpStream > 0 || lineObj.DownStream > 0)
                        lineList.Add(lineObj);
                }
            }

            // Objects are returned top to bottom, then left to right, so QuickLinkLine links each
            // item to the first free object further down the list; changing this order changes
            // which ports get paired.
            List<LineObject> tmp = lineList.OrderBy(o => o.Location.Y).ThenBy(o => o.Location.X).ToList();
            // The list is a new sorted copy, so QuickLinkLine can remove items from it without
            // touching the floor's own lists.
            return tmp;
        }
        #endregion

        #region Class
        /// <summary>
        /// QuickLinkLine and the two connect methods choose their handling by these three values,
        /// and only Branch and ModeConvert items ever act as sources.
        /// </summary>
        public enum LineObjectType
        {
            Branch,//支管
            Idac,//内机
            ModeConvert//模块转换器
        }

        /// <summary>
        /// 连接对象
        /// </summary>
        protected class LineObject
        {
            /// <summary>
            /// The type selects which floor list the connect methods search for objGUID.
            /// </summary>
            private LineObjectType _lineObjectType;
            /// <summary>
            /// 类型
            /// </summary>
            public LineObjectType LineObjectType
            {
                get { return _lineObjectType; }
                set { _lineObjectType = value; }
            }

            /// <summary>
            /// objGUID is matched against BranchUnitId, ModeConvertUnitId or IDACUnitId, depending
            /// on LineObjectType.
            /// </summary>
            private Guid _objGUID;
            /// <summary>
            /// 对象GUID
            /// </summary>
            public Guid objGUID
            {
                get { return _objGUID; }
                set { _objGUID = value; }
            }

            /// <summary>
            /// Location is read only by the sort in GetLineObjects. Linking never uses it
            /// afterwards.
            /// </summary>
            private Point _location;
            /// <summary>
            /// 所在位置
            /// </summary>
            public Point Location
            {
                get { return _location; }
                set { _location = value; }
            }

            /// <summary>
            /// UpStream counts free entrance ports. The connect methods lower it with each link
            /// made, and Find skips any object at zero.
            /// </summary>
            private int _upStream;
            /// <summary>
            /// 可连接上游点数
            /// </summary>
            public int UpStream
            {
                get { return _upStream; }
                set { _upStream = value; }
            }

            /// <summary>
            /// DownStream counts free non-entrance ports. Once it reaches zero, ConnBranch and
            /// ConnModeConvert return immediately for this object.
            /// </summary>
            private int _downStream;
            /// <summary>
            /// 可连接下游点数
            /// </summary>
            public int DownStream
            {
                get { return _downStream; }
                set { _downStream = value; }
            }
        }
        #endregion
    }
}
