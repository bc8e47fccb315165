/*
 * Builds and edits room geometry on a floor plan. Each room is split into rectangle or triangle
 * blocks, the blocks become outer wall segments, and touching collinear segments are merged. When
 * rooms are moved, stretched or merged, the code snaps neighbouring rooms together, turns each
 * shared stretch into a pair of inner walls with one common Num, and cuts the outer walls around
 * them. Static dictionaries carry windows, doors and alignment flags from discarded walls to
 * rebuilt walls with the same Num, so a save step must run before walls are cleared and
 * RevertDoorWin after they are rebuilt. Marquee selection, dragging, scrolling, and door, window
 * and floor-texture drawing all work on the same floor data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using System.Windows.Forms;
using VALVAFEN.Draw;
using VALVAFEN.Project;
using VALVAFEN.UndoSupport;
using GarsaLin.Common;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 绘制系统房间单位
    /// </summary>
    public class DrawRoomUnit
    {
        #region 属性

        /// <summary>
        /// Windows taken from outer walls that are about to be discarded, keyed by the Num of the
        /// old wall. SaveWindowForWall fills it, and RevertDoorWin gives each saved list to the
        /// rebuilt wall that carries the same Num. Being static, it is shared by every room.
        /// NewDrawOutsideWallForRectangle and UpdateOutWall clear it before saving, so it only ever
        /// holds the walls of the latest rebuild.
        /// </summary>
        private static Dictionary<int, List<WindowUnit>> saveWindowForWall = new Dictionary<int, List<WindowUnit>>();
        /// <summary>
        /// Door counterpart of saveWindowForWall. It is filled and read the same way and cleared at
        /// the same two points.
        /// </summary>
        private static Dictionary<int, List<DoorUnit>> saveDoorForWall = new Dictionary<int, List<DoorUnit>>();
        /// <summary>
        /// IsNeat flag of each discarded outer wall, keyed by wall Num. Only
        /// NewDrawOutsideWallForRectangle clears and fills it. UpdateOutWall leaves it untouched,
        /// so the RevertDoorWin call there reapplies the flags recorded by the latest
        /// NewDrawOutsideWallForRectangle run.
        /// </summary>
        private static Dictionary<int, bool> saveWallIsNeat = new Dictionary<int, bool>();
        /// <summary>
        /// Snapshot of the inner walls a room had before it was moved or resized.
        /// SaveRoomInsideWall replaces it. InspectAllRoomOutsideWall reads it and removes from
        /// other rooms every inner wall whose Num appears in it, because the paired inner walls of
        /// two rooms share one Num.
        /// </summary>
        private static List<WallUnit> saveRoomInsideWall = new List<WallUnit>();  //用于合并房间，由另一个房间传来的内墙

        #endregion

        #region 基本图形块操作

        #region 新建

        /// <summary>
        /// 依据房间的类型，创建由矩形或三角形组成的房间图块
        /// </summary>
        /// <param name="room">房间</param>
        /// <param name="name">房间名称</param>
        public static void NewDrawRoom(RoomUnit room, string name = "")
        {
            try
            {
                // The block list is cleared first, so calling this again rebuilds the room's
                // blocks instead of adding to them. Blocks get Num 1 (and 2 for L rooms) in the
                // order they are added, and carry the room's Num in RoomNum, which the walls later
                // copy from them.
                room.AllDrawBase.Clear();

                // A rectangle room is a single block. NewDrawRectangle takes (origin, length,
                // width), and GetLine lays Width along X and Length along Y, so lengthA is the
                // vertical extent and lengthB the horizontal one.
                if (room.RoomType == RoomTypeEnum.Rectangle)  //矩形
                {
                    DrawRectangle fRec = NewDrawRectangle(room.Origin, room.lengthA, room.lengthB);
                    fRec.Num = 1;
                    fRec.RoomNum = room.Num;
                    room.AllDrawBase.Add(fRec);
                }
                else if (room.RoomType == RoomTypeEnum.LForm)  //L型
                {
                    DrawRectangle fRec = null;
                    DrawRectangle sRec = null;
                    // An L room is two rectangles. Which of the four branches runs depends on
                    // comparing lengthA with lengthB and lengthC with lengthD. In every branch the
                    // first block starts at the room origin and the second is placed against it.
                    if (room.lengthA > room.lengthB)
                    {
                        if (room.lengthC > room.lengthD)
                        {
                            fRec = NewDrawRectangle(room.Origin, room.lengthA, room.lengthD);
                            // Example: A=300, B=100, C=200, D=50 gives a first block 300 high and
                            // 50 wide at the origin. The second block is 100 high and 150 wide at
                            // (X+50, Y), so it shares the first block's top line and reaches
                            // X+200.
                            sRec = NewDrawRectangle(new Point(room.Origin.X + room.lengthD, room.Origin.Y), room.lengthB, room.lengthC - room.lengthD);
                        }
                        else
                        {
                            fRec = NewDrawRectangle(room.Origin, room.lengthA, room.lengthC);
                            // Example: A=300, B=100, C=50, D=200 gives a first block 300 high and
                            // 50 wide. The second block is 200 high and 150 wide at (X+50, Y+100),
                            // so it hangs off the first block's right side, lower down.
                            sRec = NewDrawRectangle(new Point(room.Origin.X + room.lengthC, room.Origin.Y + room.lengthB), room.lengthA - room.lengthB, room.lengthD - room.lengthC);
                        }
                    }
                    else
                    {
                        if (room.lengthC < room.lengthD)
                        {
                            fRec = NewDrawRectangle(room.Origin, room.lengthA, room.lengthD - room.lengthC);
                            // The second block's Y is moved up by lengthB - lengthA, so it rises
                            // above the first block. Example: A=100, B=300, C=50, D=200 gives a
                            // first block 100 high and 150 wide, and a second block 300 high and
                            // 50 wide at (X+150, Y-200). Its bottom lines up with the first
                            // block's bottom at Y+100.
                            sRec = NewDrawRectangle(new Point(room.Origin.X + room.lengthD - room.lengthC, room.Origin.Y - (room.lengthB - room.lengthA)), room.lengthB, room.lengthC);
                        }
                        else
                        {
                            fRec = NewDrawRectangle(room.Origin, room.lengthA, room.lengthC - room.lengthD);
                            // Example: A=100, B=300, C=200, D=50 gives a first block 100 high and
                            // 150 wide. The second block is 300 high and 50 wide at (X+150, Y), so
                            // it shares the top line and reaches down to Y+300.
                            sRec = NewDrawRectangle(new Point(room.Origin.X + room.lengthC - room.lengthD, room.Origin.Y), room.lengthB, room.lengthD);
                        }
                    }
                    fRec.Num = 1;
                    fRec.RoomNum = room.Num;
                    room.AllDrawBase.Add(fRec);

                    sRec.Num = 2;
                    sRec.RoomNum = room.Num;
                    room.AllDrawBase.Add(sRec);
                }
                else if (room.RoomType == RoomTypeEnum.Rhombus)  //菱形
                {

                }
                else if (room.RoomType == RoomTypeEnum.Triangle)  //三角形
                {
                    // The room name picks the triangle's orientation through NewDrawTriangle.
                    // lengthA and lengthB become its Length and Width.
                    DrawTriangle fri = NewDrawTriangle(name, room.Origin, room.lengthA, room.lengthB);
                    fri.Num = 1;
                    fri.RoomNum = room.Num;
                    room.AllDrawBase.Add(fri);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure part way leaves AllDrawBase
                // holding only the blocks added before it.
                Logger.Write("DrawRoomUnit类中，新建一个房间中的基本图块信息有异常;NewDrawRoom()." + ex.ToString());
            }
        }

        /// <summary>
        /// 新建一个基本图块矩形
        /// </summary>
        /// <param name="origin">基本图块原点</param>
        /// <param name="length">基本图块长度</param>
        /// <param name="width">基本图块宽度</param>
        /// <returns>基本图块</returns>
        private static DrawRectangle NewDrawRectangle(Point origin, int length, int width)
        {
            // Init runs only after Origin, Length and Width are set, so anything it derives from
            // them sees the final values.
            DrawRectangle rec = new DrawRectangle();
            rec.Origin = origin;
            rec.Length = length;
            rec.Width = width;
            rec.Init();
            return rec;
        }

        /// <summary>
        /// 新建一个基本图块三角形
        /// </summary>
        /// <param name="name">基本图块名称</param>
        /// <param name="origin">基本图块原点</param>
        /// <param name="length">基本图块长度</param>
        /// <param name="width">基本图块宽度</param>
        /// <returns>基本图块</returns>
        private static DrawTriangle NewDrawTriangle(string name, Point origin, int length, int width)
        {
            DrawTriangle tri = new DrawTriangle();
            tri.Origin = origin;
            tri.Length = length;
            tri.Width = width;

            // Only the four exact names listed select a TriangleForm. Any other name leaves
            // TriangleForm as the freshly created DrawTriangle had it when Init runs.
            switch (name)
            {
                case "三角形房间1":
                    tri.TriangleForm = TriangleFormEnum.BR;
                    break;
                case "三角形房间2":
                    tri.TriangleForm = TriangleFormEnum.BL;
                    break;
                case "三角形房间3":
                    tri.TriangleForm = TriangleFormEnum.TR;
                    break;
                case "三角形房间4":
                    tri.TriangleForm = TriangleFormEnum.TL;
                    break;
            }
            tri.Init();
            return tri;
        }

        /// <summary>
        /// 依据房间的图块创建外墙
        /// </summary>
        /// <param name="room">房间</param>
        public static void NewDrawOutsideWallForRectangle(RoomUnit room)
        {
            try
            {
                // The shared stores are cleared, then refilled from the room's current outer
                // walls, keyed by each wall's Num, before those walls are thrown away.
                // RevertDoorWin at the end relies on the rebuilt walls getting the same Num values
                // back.
                saveWindowForWall.Clear();
                saveDoorForWall.Clear();
                saveWallIsNeat.Clear();

                foreach (WallUnit wall in room.AllOWall)
                {
                    SaveWindowForWall(wall.Num, wall.WindowUnitList);
                    SaveDoorForWall(wall.Num, wall.DoorUnitList);
                    SaveWallIsNeat(wall.Num, wall.IsNeat);
                }

                // Inner walls are cleared too. InspectAllRoomOutsideWall (for neighbouring rooms)
                // and DelIndoorWall copy AllIWall before calling this method and put the copy back
                // afterwards, so those rooms keep their inner walls.
                room.AllIWall.Clear();  //重绘之前，先将房间内的内墙清空
                room.AllOWall.Clear();  //重绘之前，先将房间内的外墙清空

                //由图块的大小画线
                foreach (DrawBase item in room.AllDrawBase)
                {
                    // Each block adds walls in a fixed order. A rectangle gives Top, Bottom, Left,
                    // Right; a triangle gives its horizontal leg, vertical leg and slanted side.
                    // The triangle calls pass DirectionEnum.None, which the horizontal and
                    // vertical builders replace with the real side. Wall Num is the list count
                    // plus one, so a single rectangle with no gaps always gets Top=1, Bottom=2,
                    // Left=3, Right=4. This repeatable numbering is what lets saved windows and
                    // doors find the same side after a rebuild.
                    if (item.DrawFormType == DrawFormTypeEnum.Rectangle)
                    {
                        //形成上方的外墙
                        NewHorizontalOWall(item, DirectionEnum.Top, room.AllOWall);
                        //形成下方的外墙
                        NewHorizontalOWall(item, DirectionEnum.Bottom, room.AllOWall);
                        //形成左侧的外墙
                        NewErectOWall(item, DirectionEnum.Left, room.AllOWall);
                        //形成右侧的外墙
                        NewErectOWall(item, DirectionEnum.Right, room.AllOWall);
                    }
                    else if (item.DrawFormType == DrawFormTypeEnum.Triangle)
                    {
                        //形成水平的外墙
                        NewHorizontalOWall(item, DirectionEnum.None, room.AllOWall);
                        //形成竖直的外墙
                        NewErectOWall(item, DirectionEnum.None, room.AllOWall);
                        //形成斜线的外墙
                        NewSkewOWall(item, DirectionEnum.None, room.AllOWall);
                    }
                }

                // Merging runs before RevertDoorWin, so windows and doors are fitted against the
                // end points of the merged walls. A merge keeps the Num of the surviving wall and
                // drops the other, so items saved under a dropped Num are not reattached.
                UniteWall(room);  //合并墙

                RevertDoorWin(room);  //还原之前保存的门窗信息
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，新建一个房间的外墙,需与图块保持Num关系有异常;NewDrawOutsideWallForRectangle()." + ex.ToString());
            }
        }

        /// <summary>
        /// 保存窗户在废弃的外墙上的信息
        /// </summary>
        /// <param name="numWall">废弃的外墙的编号</param>
        /// <param name="saveWindow">废弃的外墙上的窗户信息</param>
        private static void SaveWindowForWall(int numWall, List<WindowUnit> saveWindow)
        {
            // Null or empty lists are skipped. The store therefore only has keys for walls that
            // actually carried windows, and RevertDoorWin's ContainsKey check fails for the rest.
            if (saveWindow == null)
            {
                return;
            }
            if (saveWindow.Count < 1)
            {
                return;
            }

            // A new list is made that holds the same WindowUnit objects, so later changes to the
            // wall's own list object do not change what was saved.
            List<WindowUnit> tempSaveWindow = new List<WindowUnit>(saveWindow.ToArray());  //防止safeWindow被清空
            try
            {
                // Dictionary.Add throws on a key that is already present. The empty catch swallows
                // that, so when two walls share a Num, the first list saved under it is kept and
                // the second is dropped.
                saveWindowForWall.Add(numWall, tempSaveWindow);  //保存废弃的外墙上的窗户
            }
            catch
            {

            }
        }

        /// <summary>
        /// 保存门在废弃的外墙上的信息
        /// </summary>
        /// <param name="numWall">废弃的外墙的编号</param>
        /// <param name="saveDoor">废弃的外墙上的门的信息</param>
        private static void SaveDoorForWall(int numWall, List<DoorUnit> saveDoor)
        {
            if (saveDoor == null)
            {
                return;
            }
            if (saveDoor.Count < 1)
            {
                return;
            }

            // Same copying as for windows: a new list holding the same DoorUnit objects.
            List<DoorUnit> tempSaveDoor = new List<DoorUnit>(saveDoor.ToArray());  //防止safeWindow被清空
            try
            {
                // A duplicate Num makes Add throw, and the catch keeps the first door list saved
                // under that Num.
                saveDoorForWall.Add(numWall, tempSaveDoor);  //保存废弃的外墙上的门
            }
            catch
            {

            }
        }

        /// <summary>
        /// 保存墙在废弃的外墙上的与相邻的墙是否对齐的信息
        /// </summary>
        /// <param name="numWall">废弃的外墙的编号</param>
        /// <param name="isNeat">废弃的外墙与相邻的墙是否对齐的信息</param>
        private static void SaveWallIsNeat(int numWall, bool isNeat)
        {
            try
            {
                // No null check is needed for a bool. A duplicate Num makes Add throw, and the
                // catch keeps the first flag stored.
                saveWallIsNeat.Add(numWall, isNeat);  //保存废弃的外墙与相邻的墙是否对齐的信息
            }
            catch
            {

            }
        }

        /// <summary>
        /// 依据图块新建横向的外墙
        /// </summary>
        /// <param name="rec">基本图块</param>
        /// <param name="type">基本图块的哪条边</param>
        /// <param name="AllWall">所有外墙</param>
        private static void NewHorizontalOWall(DrawBase rec, DirectionEnum type, List<WallUnit> AllWall)
        {
            try
            {
                Point[] cline = null;

                // A rectangle's side comes straight from GetLine with the requested direction,
                // already ordered left to right.
                if (rec.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    cline = GetLine(rec, type);
                }
                else if (rec.DrawFormType == DrawFormTypeEnum.Triangle)
                {
                    // For a triangle, the horizontal leg joins vertices 0 and 1. They are ordered
                    // by X so the segment runs left to right, which both the Length calculation
                    // below and the cutting in GetHorizontalOWallPoint assume.
                    if (rec.AllPoint[0].X < rec.AllPoint[1].X)
                    {
                        cline = new Point[] { rec.AllPoint[0], rec.AllPoint[1] };
                    }
                    else
                    {
                        cline = new Point[] { rec.AllPoint[1], rec.AllPoint[0] };
                    }
                    // The third vertex decides the side. If its Y is smaller than vertex 1's, it
                    // lies above on screen, so the horizontal leg is the triangle's Bottom;
                    // otherwise it is the Top. This replaces the None the caller passed.
                    if (rec.AllPoint[2].Y < rec.AllPoint[1].Y)
                    {
                        type = DirectionEnum.Bottom;
                    }
                    else
                    {
                        type = DirectionEnum.Top;
                    }
                }

                // The edge is cut by the block's BlankWallLine segments, which are the stretches
                // DrawBaseHang found shared with an adjoining block. Each remaining piece becomes
                // its own wall; with no gaps, the list holds just the whole edge.
                List<Point[]> lineList = GetHorizontalOWallPoint(cline, rec.BlankWallLine);

                foreach (Point[] item in lineList)
                {
                    WallUnit wall = new WallUnit();
                    wall.WallForm = type;
                    wall.Origin = new Point(item[0].X, item[0].Y);
                    // Length is the X span of the piece. It is positive because pieces keep the
                    // left-to-right order of the edge.
                    wall.Length = item[1].X - item[0].X;
                    wall.WLine = item;
                    // The wall keeps a reference to its block. UniteWall later appends the blocks
                    // of walls merged into it, and ZoomRoomByWall resizes every block in this
                    // list.
                    wall.DrawBaseList.Add(rec);
                    wall.RoomNum = rec.RoomNum;
                    // Num is the count of walls already in the room's list plus one, so numbering
                    // follows creation order across all blocks and sides.
                    wall.Num = AllWall.Count + 1;
                    wall.WallType = WallTypeEnum.OW;
                    // Every outer wall built here gets Thickness 8. OutsideWallHang and
                    // OutsideWallNeat use Thickness as the distance within which walls snap
                    // together.
                    wall.Thickness = 8;
                    AllWall.Add(wall);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，新建横向的外墙有异常;NewHorizontalOWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 依据图块新建竖向的外墙
        /// </summary>
        /// <param name="rec">基本图块</param>
        /// <param name="type">基本图块的哪条边</param>
        /// <param name="AllWall">所有外墙</param>
        private static void NewErectOWall(DrawBase rec, DirectionEnum type, List<WallUnit> AllWall)
        {
            try
            {
                Point[] cline = null;

                if (rec.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    cline = GetLine(rec, type);
                }
                else if (rec.DrawFormType == DrawFormTypeEnum.Triangle)
                {
                    // The vertical leg joins vertices 1 and 2, ordered so the smaller Y comes
                    // first and the segment runs top to bottom, as GetErectOWallPoint and the
                    // Length below expect.
                    if (rec.AllPoint[2].Y < rec.AllPoint[1].Y)
                    {
                        cline = new Point[] { rec.AllPoint[2], rec.AllPoint[1] };
                    }
                    else
                    {
                        cline = new Point[] { rec.AllPoint[1], rec.AllPoint[2] };
                    }
                    // If vertex 0 lies left of vertex 1, the vertical leg is on the triangle's
                    // right; otherwise it is on its left.
                    if (rec.AllPoint[0].X < rec.AllPoint[1].X)
                    {
                        type = DirectionEnum.Right;
                    }
                    else
                    {
                        type = DirectionEnum.Left;
                    }
                }

                // Gaps recorded in BlankWallLine split the edge into pieces along Y. Each piece
                // becomes one wall, numbered after the walls already present.
                List<Point[]> lineList = GetErectOWallPoint(cline, rec.BlankWallLine);
                int saveI = 0;
                foreach (Point[] item in lineList)
                {
                    WallUnit wall = new WallUnit();
                    wall.WallForm = type;
                    wall.Origin = new Point(item[0].X - saveI, item[0].Y);
                    // Length is the Y span, positive because pieces run top to bottom.
                    wall.Length = item[1].Y - item[0].Y;
                    wall.WLine = item;
                    wall.DrawBaseList.Add(rec);
                    wall.RoomNum = rec.RoomNum;
                    wall.Num = AllWall.Count + 1;
                    wall.WallType = WallTypeEnum.OW;
                    wall.Thickness = 8;
                    AllWall.Add(wall);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，新建竖向的外墙有异常;NewErectOWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 依据图块新建斜向的外墙
        /// </summary>
        /// <param name="rec">基本图块</param>
        /// <param name="type">基本图块的哪条边</param>
        /// <param name="AllWall">所有外墙</param>
        private static void NewSkewOWall(DrawBase rec, DirectionEnum type, List<WallUnit> AllWall)
        {
            try
            {
                Point[] cline = null;

                // Only triangles have a slanted side, which joins vertices 0 and 2; vertex 0 comes
                // first when it lies left of vertex 1. For any other block form, cline stays null,
                // the indexing below throws, and the catch logs it without adding a wall. The only
                // caller in this class passes triangles.
                if (rec.DrawFormType == DrawFormTypeEnum.Triangle)
                {
                    if (rec.AllPoint[0].X < rec.AllPoint[1].X)
                    {
                        cline = new Point[] { rec.AllPoint[0], rec.AllPoint[2] };
                    }
                    else
                    {
                        cline = new Point[] { rec.AllPoint[2], rec.AllPoint[0] };
                    }
                }

                WallUnit wall = new WallUnit();
                // The slanted wall keeps the WallForm it was given, DirectionEnum.None. As a
                // result, UniteWall never merges it, UpdateOutWall keeps it whole through its
                // default branch, and OutsideWallHang and GetInWall never pair it.
                wall.WallForm = type;
                wall.Origin = new Point(cline[0].X, cline[0].Y);
                // Length is the value DrawUtil.GetLenghtByTwoPoint returns for the two end points,
                // cast to int, which drops any fractional part.
                wall.Length = (int)DrawUtil.GetLenghtByTwoPoint(cline[0], cline[1]);
                wall.WLine = cline;
                wall.RoomNum = rec.RoomNum;
                wall.Num = AllWall.Count + 1;
                wall.WallType = WallTypeEnum.OW;
                wall.Thickness = 8;
                AllWall.Add(wall);
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，新建斜向的外墙有异常;NewSkewOWall()." + ex.ToString());
            }
        }

        #endregion

        #region 吸附

        /// <summary>
        /// 内侧基本块对接，重新形成墙
        /// </summary>
        /// <param name="rec">基本图块</param>
        /// <param name="recOther">相邻的基本图块</param>
        public static void DrawBaseHang(DrawBase rec, DrawBase recOther)
        {
            // Each side of rec is compared with the facing side of recOther: Top with Bottom,
            // Bottom with Top, Left with Right, Right with Left. Where two lines lie within 20
            // units and their ranges overlap, the overlapping stretch is appended to
            // rec.BlankWallLine, and the wall builders later leave that stretch out of rec's outer
            // walls. Only rec is changed; recOther's gaps are recorded only when it is passed as
            // rec.
            try
            {
                Point p1 = new Point(0, 0);
                Point p2 = new Point(0, 0);

                #region 横

                #region 上面

                Point[] line1_1 = GetLine(rec, DirectionEnum.Top);
                Point[] line1_2 = GetLine(recOther, DirectionEnum.Bottom);
                // GetLine returns null for a triangle side that does not exist in the requested
                // direction, and on failure, so such pairs are skipped.
                if (line1_1 != null && line1_2 != null)
                {
                    // Lines closer than 20 on Y count as touching, so blocks drawn slightly apart
                    // still join. The comparison is strict, so a gap of exactly 20 does not count.
                    if (Math.Abs(line1_1[0].Y - line1_2[0].Y) < 20)
                    {
                        // The four cases are: rec starts left and ends inside; rec covers the
                        // other; rec lies inside the other; rec starts inside and ends to the
                        // right. Together they hold whenever the two X ranges intersect, touching
                        // ends included.
                        if ((line1_1[0].X <= line1_2[0].X && line1_1[1].X <= line1_2[1].X && line1_1[1].X >= line1_2[0].X)
                        || (line1_1[0].X <= line1_2[0].X && line1_1[1].X >= line1_2[1].X)
                        || (line1_1[0].X >= line1_2[0].X && line1_1[1].X <= line1_2[1].X)
                        || (line1_1[0].X >= line1_2[0].X && line1_1[1].X >= line1_2[1].X && line1_1[0].X <= line1_2[1].X))
                        {
                            int cY1 = 0;
                            cY1 = line1_2[0].Y;
                            // Each end of the gap is the inner of the two ends: the larger start
                            // and the smaller end. Example: rec's top from X 0 to 300 and the
                            // other's bottom from 100 to 200 give the gap (100,y)–(200,y), taken
                            // from the other line. Each end point keeps the Y of the line it was
                            // taken from.
                            if (line1_1[0].X < line1_2[0].X)
                            {
                                if (line1_1[1].X > line1_2[1].X)
                                {
                                    p1 = line1_2[0];
                                    p2 = line1_2[1];
                                }
                                else
                                {
                                    p1 = line1_2[0];
                                    p2 = line1_1[1];
                                }
                            }
                            else
                            {
                                if (line1_1[1].X > line1_2[1].X)
                                {
                                    p1 = line1_1[0];
                                    p2 = line1_2[1];
                                }
                                else
                                {
                                    p1 = line1_1[0];
                                    p2 = line1_1[1];
                                }
                            }

                            Point[] line = new Point[] { p1, p2 };
                            // This method only appends to BlankWallLine, so calling it twice for
                            // the same pair records the same gap twice.
                            rec.BlankWallLine.Add(line);
                        }
                    }
                }

                #endregion

                #region 下面

                // Bottom of rec against top of recOther, using the same 20-unit tolerance and
                // intersection rule as the top case. The four overlap tests are the same cases
                // written in mirrored order.
                Point[] line2_1 = GetLine(rec, DirectionEnum.Bottom);
                Point[] line2_2 = GetLine(recOther, DirectionEnum.Top);
                if (line2_1 != null && line2_2 != null)
                {
                    if (Math.Abs(line2_1[0].Y - line2_2[0].Y) < 20)
                    {
                        if ((line2_1[0].X >= line2_2[0].X && line2_1[1].X >= line2_2[1].X && line2_1[0].X <= line2_2[1].X)
                        || (line2_1[0].X >= line2_2[0].X && line2_1[1].X <= line2_2[1].X)
                        || (line2_1[0].X <= line2_2[0].X && line2_1[1].X >= line2_2[1].X)
                        || (line2_1[0].X <= line2_2[0].X && line2_1[1].X <= line2_2[1].X && line2_1[1].X >= line2_2[0].X))
                        {
                            int cY2 = 0;
                            cY2 = rec.Length;
                            // As above, the gap runs from the larger start to the smaller end of
                            // the two lines.
                            if (line2_1[0].X < line2_2[0].X)
                            {
                                if (line2_1[1].X > line2_2[1].X)
                                {
                                    p1 = line2_2[0];
                                    p2 = line2_2[1];
                                }
                                else
                                {
                                    p1 = line2_2[0];
                                    p2 = line2_1[1];
                                }
                            }
                            else
                            {
                                if (line2_1[1].X > line2_2[1].X)
                                {
                                    p1 = line2_1[0];
                                    p2 = line2_2[1];
                                }
                                else
                                {
                                    p1 = line2_1[0];
                                    p2 = line2_1[1];
                                }
                            }

                            Point[] line = new Point[] { p1, p2 };
                            rec.BlankWallLine.Add(line);
                        }
                    }
                }

                #endregion

                #endregion

                #region 竖

                #region 左面

                // Vertical sides: rec's left edge against recOther's right edge. The 20-unit
                // tolerance is now on X, and overlap is tested on Y.
                Point[] line3_1 = GetLine(rec, DirectionEnum.Left);
                Point[] line3_2 = GetLine(recOther, DirectionEnum.Right);
                if (line3_1 != null && line3_2 != null)
                {
                    if (Math.Abs(line3_1[0].X - line3_2[0].X) < 20)
                    {
                        if ((line3_1[0].Y <= line3_2[0].Y && line3_1[1].Y <= line3_2[1].Y && line3_1[1].Y >= line3_2[0].Y)
                        || (line3_1[0].Y <= line3_2[0].Y && line3_1[1].Y >= line3_2[1].Y)
                        || (line3_1[0].Y >= line3_2[0].Y && line3_1[1].Y <= line3_2[1].Y)
                        || (line3_1[0].Y >= line3_2[0].Y && line3_1[1].Y >= line3_2[1].Y && line3_1[0].Y <= line3_2[1].Y))
                        {
                            // The gap spans from the larger top Y to the smaller bottom Y of the
                            // two edges. Example: rec's left edge from Y 0 to 200 and the other's
                            // right edge from 50 to 300 give a gap from Y 50 (taken from the other
                            // edge) to Y 200 (taken from rec's edge).
                            if (line3_1[0].Y < line3_2[0].Y)
                            {
                                if (line3_1[1].Y > line3_2[1].Y)
                                {
                                    p1 = line3_2[0];
                                    p2 = line3_2[1];
                                }
                                else
                                {
                                    p1 = line3_2[0];
                                    p2 = line3_1[1];
                                }
                            }
                            else
                            {
                                if (line3_1[1].Y > line3_2[1].Y)
                                {
                                    p1 = line3_1[0];
                                    p2 = line3_2[1];
                                }
                                else
                                {
                                    p1 = line3_1[0];
                                    p2 = line3_1[1];
                                }
                            }

                            Point[] line = new Point[] { p1, p2 };
                            rec.BlankWallLine.Add(line);
                        }
                    }
                }

                #endregion

                #region 右面

                // Right edge of rec against the left edge of recOther, mirrored from the left-side
                // case.
                Point[] line4_1 = GetLine(rec, DirectionEnum.Right);
                Point[] line4_2 = GetLine(recOther, DirectionEnum.Left);
                if (line4_1 != null && line4_2 != null)
                {
                    if (Math.Abs(line4_1[0].X - line4_2[0].X) < 20)
                    {
                        if ((line4_1[0].Y >= line4_2[0].Y && line4_1[1].Y >= line4_2[1].Y && line4_1[0].Y <= line4_2[1].Y)
                        || (line4_1[0].Y >= line4_2[0].Y && line4_1[1].Y <= line4_2[1].Y)
                        || (line4_1[0].Y <= line4_2[0].Y && line4_1[1].Y >= line4_2[1].Y)
                        || (line4_1[0].Y <= line4_2[0].Y && line4_1[1].Y <= line4_2[1].Y && line4_1[1].Y >= line4_2[0].Y))
                        {
                            if (line4_1[0].Y < line4_2[0].Y)
                            {
                                if (line4_1[1].Y > line4_2[1].Y)
                                {
                                    p1 = line4_2[0];
                                    p2 = line4_2[1];
                                }
                                else
                                {
                                    p1 = line4_2[0];
                                    p2 = line4_1[1];
                                }
                            }
                            else
                            {
                                if (line4_1[1].Y > line4_2[1].Y)
                                {
                                    p1 = line4_1[0];
                                    p2 = line4_2[1];
                                }
                                else
                                {
                                    p1 = line4_1[0];
                                    p2 = line4_1[1];
                                }
                            }

                            Point[] line = new Point[] { p1, p2 };
                            rec.BlankWallLine.Add(line);
                        }
                    }
                }

                #endregion

                #endregion

            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，房间图块对接，并计算出空出的部分有异常;DrawBaseHang()." + ex.ToString());
            }
        }

        /// <summary>
        /// 返回某矩形图块的某条线的两端点
        /// </summary>
        /// <param name="room">所操作的矩形图块</param>
        /// <param name="type">指定的是图块的哪条边</param>
        /// <returns>两端点</returns>
        private static Point[] GetLine(DrawBase room, DirectionEnum type)
        {
            // For a rectangle, the four sides come from Origin, with Width along X and Length
            // along Y, each ordered with the smaller coordinate first. Example: Origin (10,20),
            // Width 100, Length 50 gives Top (10,20)–(110,20), Bottom (10,70)–(110,70), Left
            // (10,20)–(10,70) and Right (110,20)–(110,70).
            try
            {
                if (room.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    Point p1 = new Point(0, 0);
                    Point p2 = new Point(0, 0);

                    switch (type)
                    {
                        case DirectionEnum.Top:
                            p1 = room.Origin;
                            p2 = new Point(room.Origin.X + room.Width, room.Origin.Y);
                            break;
                        case DirectionEnum.Bottom:
                            p1 = new Point(room.Origin.X, room.Origin.Y + room.Length);
                            p2 = new Point(room.Origin.X + room.Width, room.Origin.Y + room.Length);
                            break;
                        case DirectionEnum.Left:
                            p1 = room.Origin;
                            p2 = new Point(room.Origin.X, room.Origin.Y + room.Length);
                            break;
                        case DirectionEnum.Right:
                            p1 = new Point(room.Origin.X + room.Width, room.Origin.Y);
                            p2 = new Point(room.Origin.X + room.Width, room.Origin.Y + room.Length);
                            break;
                        // Any other direction, such as None, leaves both points at (0,0) and
                        // returns that degenerate line rather than null.
                        default:
                            break;
                    }
                    Point[] cLine = new Point[] { p1, p2 };
                    return cLine;
                }
                else if (room.DrawFormType == DrawFormTypeEnum.Triangle)
                {
                    // A triangle only has the sides its legs face. The horizontal leg (vertices 0
                    // and 1) is the Top when vertex 2 lies lower (larger Y) and the Bottom when it
                    // lies higher. It is returned left to right.
                    if ((room.AllPoint[2].Y > room.AllPoint[1].Y && type == DirectionEnum.Top) || (room.AllPoint[2].Y < room.AllPoint[1].Y && type == DirectionEnum.Bottom))
                    {
                        if (room.AllPoint[0].X < room.AllPoint[1].X)
                        {
                            Point[] cLine = new Point[] { room.AllPoint[0], room.AllPoint[1] };
                            return cLine;
                        }
                        else
                        {
                            Point[] cLine = new Point[] { room.AllPoint[1], room.AllPoint[0] };
                            return cLine;
                        }
                    }
                    // The vertical leg (vertices 1 and 2) is the Right when vertex 0 lies left of
                    // vertex 1, and the Left otherwise. It is returned top to bottom. Asking for a
                    // side the triangle lacks falls through to null.
                    if ((room.AllPoint[0].X < room.AllPoint[1].X && type == DirectionEnum.Right) || (room.AllPoint[0].X > room.AllPoint[1].X && type == DirectionEnum.Left))
                    {
                        if (room.AllPoint[1].Y < room.AllPoint[2].Y)
                        {
                            Point[] cLine = new Point[] { room.AllPoint[1], room.AllPoint[2] };
                            return cLine;
                        }
                        else
                        {
                            Point[] cLine = new Point[] { room.AllPoint[2], room.AllPoint[1] };
                            return cLine;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，返回某矩形图块的某条线的两端点有异常;GetLine()." + ex.ToString());
            }
            // Null means there is no such side, the block form is not handled, or an exception was
            // logged. DrawBaseHang skips the comparison when it gets null.
            return null;
        }

        #endregion

        #region 属性设置菜单

        /// <summary>
        /// 移动绘制的图形
        /// </summary>
        /// <param name="project">当前工程</param>
        /// <param name="floor">当前楼层</param>
        /// <param name="room">移动的房间</param>
        /// <param name="moveX">横向移动量</param>
        /// <param name="moveY">竖向移动量</param>
        public static void UpdateDrawBase(ProjectInfo project, Floor floor, RoomUnit room, int moveX, int moveY)
        {
            // Shifts every part of the room by (moveX, moveY): blocks with their gap lines and
            // vertices, the room origin, outer and inner walls, and the indoor units, outdoor
            // units and branches it holds. For each unit, the old connection lines are removed
            // first, then the connect points are relocated, and for indoor units and branches
            // ResetSystemMaxDisAndFall runs for its SystemNum.
            try
            {
                foreach (DrawBase item in room.AllDrawBase)
                {
                    item.Origin = new Point(item.Origin.X + moveX, item.Origin.Y + moveY);

                    foreach (Point[] blankWall in item.BlankWallLine)
                    {
                        // The gap arrays are edited in place, while the wall lines below get new
                        // arrays.
                        blankWall[0] = new Point(blankWall[0].X + moveX, blankWall[0].Y + moveY);
                        blankWall[1] = new Point(blankWall[1].X + moveX, blankWall[1].Y + moveY);
                    }
                    for (int j = 0; j < item.AllPoint.Count; j++)
                    {
                        item.AllPoint[j] = new Point(item.AllPoint[j].X + moveX, item.AllPoint[j].Y + moveY);
                    }
                }

                // The room origin follows the first block. An empty AllDrawBase makes this index
                // throw; the catch logs it, and the walls and units are then left unmoved.
                room.Origin = room.AllDrawBase[0].Origin;

                WallUnit tWall;
                Point pFirst;
                Point pLast;
                Point[] WLine;

                // Each wall gets a new WLine array instead of an edited one. GetInWall gives the
                // paired inner walls of two rooms the very same array, so editing it in place
                // would also move the neighbouring room's inner wall.
                foreach (WallUnit wall in room.AllOWall)
                {
                    tWall = wall;
                    tWall.Origin = new Point(tWall.Origin.X + moveX, tWall.Origin.Y + moveY);
                    pFirst = new Point(tWall.WLine[0].X + moveX, tWall.WLine[0].Y + moveY);
                    pLast = new Point(tWall.WLine[1].X + moveX, tWall.WLine[1].Y + moveY);
                    WLine = new Point[] { pFirst, pLast };
                    tWall.WLine = WLine;
                }
                foreach (WallUnit wall in room.AllIWall)
                {
                    tWall = wall;
                    tWall.Origin = new Point(tWall.Origin.X + moveX, tWall.Origin.Y + moveY);
                    pFirst = new Point(tWall.WLine[0].X + moveX, tWall.WLine[0].Y + moveY);
                    pLast = new Point(tWall.WLine[1].X + moveX, tWall.WLine[1].Y + moveY);
                    WLine = new Point[] { pFirst, pLast };
                    tWall.WLine = WLine;
                }

                // Becomes true as soon as one unit's connection lines are removed. Only then is
                // DrawConnectLines.isGetConLineAgain raised at the end.
                bool conLineHadNotDelete = false;  //false 正常值
                foreach (IDACUnit iu in room.IDACUnitList)
                {
                    iu.Origin = new Point(iu.Origin.X + moveX, iu.Origin.Y + moveY);

                    // The steps run in this order: remove lines, relocate connect points for the
                    // new origin, then run ResetSystemMaxDisAndFall for the unit's system. Each
                    // step sees the already moved Origin.
                    DrawConnectLines.RemoveIDACConnectLine(iu, floor, project);
                    conLineHadNotDelete = true;
                    DrawConnectLines.RelocationIDACConnectPoints(iu, floor, project);  //针对当前室内机

                    DrawConnectLines.ResetSystemMaxDisAndFall(iu.SystemNum, floor, project);  //针对室内机对应的系统
                }

                foreach (View_IDUS view_Idac in room.ListViewIDUS)
                {
                    // Each view entry takes the origin of the moved indoor unit with the same
                    // IDACUnitId, so every entry needs such a unit. Otherwise Find returns null,
                    // the member access throws, and the catch stops the remaining outdoor units
                    // and branches from moving.
                    view_Idac.IN_Unit.Origin = room.IDACUnitList.Find(p => p.IDACUnitId == view_Idac.IN_Unit.IDACUnitId).Origin;
                }

                foreach (ODACUnit odac in room.ODACUnitList)
                {
                    // Outdoor units get no ResetSystemMaxDisAndFall call here, unlike indoor units
                    // and branches. Their isSetHeight and isSetlength flags are cleared after each
                    // move.
                    odac.Origin = new Point(odac.Origin.X + moveX, odac.Origin.Y + moveY);

                    DrawConnectLines.RemoveODACConnectLine(odac, floor, project);
                    conLineHadNotDelete = true;
                    DrawConnectLines.RelocationODACConnectPoints(odac, floor, project);

                    odac.isSetHeight = false;
                    odac.isSetlength = false;
                }

                foreach (BranchUnit branch in room.BranchUnitList)
                {
                    branch.Origin = new Point(branch.Origin.X + moveX, branch.Origin.Y + moveY);

                    DrawConnectLines.RemoveBranchConnectLine(branch, floor, project);
                    conLineHadNotDelete = true;
                    DrawConnectLines.RelocationBranchConnectPoints(branch, floor, project);

                    DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, floor, project);
                }

                if (conLineHadNotDelete)
                {
                    DrawConnectLines.isGetConLineAgain = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，平移房间有异常;UpdateDrawBase()." + ex.ToString());
            }
        }

        /// <summary>
        /// 移动绘制的图形，但不删除已经存在的连接线
        /// </summary>
        /// <param name="project">当前工程</param>
        /// <param name="floor">当前楼层</param>
        /// <param name="room">移动的房间</param>
        /// <param name="moveX">横向移动量</param>
        /// <param name="moveY">竖向移动量</param>
        public static void UpdateDrawBaseWithNonDeleteLine(ProjectInfo project, Floor floor, RoomUnit room, int moveX, int moveY)
        {
            // Performs the same shift as UpdateDrawBase but never removes connection lines and
            // never raises isGetConLineAgain. The scroll variant of UpdateFrameChoose uses it
            // because that method shifts the connection lines itself.
            try
            {
                foreach (DrawBase item in room.AllDrawBase)
                {
                    item.Origin = new Point(item.Origin.X + moveX, item.Origin.Y + moveY);

                    foreach (Point[] blankWall in item.BlankWallLine)
                    {
                        blankWall[0] = new Point(blankWall[0].X + moveX, blankWall[0].Y + moveY);
                        blankWall[1] = new Point(blankWall[1].X + moveX, blankWall[1].Y + moveY);
                    }
                    for (int j = 0; j < item.AllPoint.Count; j++)
                    {
                        item.AllPoint[j] = new Point(item.AllPoint[j].X + moveX, item.AllPoint[j].Y + moveY);
                    }
                }

                room.Origin = room.AllDrawBase[0].Origin;

                WallUnit tWall;
                Point pFirst;
                Point pLast;
                Point[] WLine;

                foreach (WallUnit wall in room.AllOWall)
                {
                    tWall = wall;
                    tWall.Origin = new Point(tWall.Origin.X + moveX, tWall.Origin.Y + moveY);
                    pFirst = new Point(tWall.WLine[0].X + moveX, tWall.WLine[0].Y + moveY);
                    pLast = new Point(tWall.WLine[1].X + moveX, tWall.WLine[1].Y + moveY);
                    WLine = new Point[] { pFirst, pLast };
                    tWall.WLine = WLine;
                }
                foreach (WallUnit wall in room.AllIWall)
                {
                    tWall = wall;
                    tWall.Origin = new Point(tWall.Origin.X + moveX, tWall.Origin.Y + moveY);
                    pFirst = new Point(tWall.WLine[0].X + moveX, tWall.WLine[0].Y + moveY);
                    pLast = new Point(tWall.WLine[1].X + moveX, tWall.WLine[1].Y + moveY);
                    WLine = new Point[] { pFirst, pLast };
                    tWall.WLine = WLine;
                }

                foreach (IDACUnit iu in room.IDACUnitList)
                {
                    iu.Origin = new Point(iu.Origin.X + moveX, iu.Origin.Y + moveY);

                    DrawConnectLines.RelocationIDACConnectPoints(iu, floor, project);

                    DrawConnectLines.ResetSystemMaxDisAndFall(iu.SystemNum, floor, project);
                }

                foreach (View_IDUS view_Idac in room.ListViewIDUS)
                {
                    // Same lookup as in UpdateDrawBase: each view entry must have an indoor unit
                    // with the same IDACUnitId.
                    view_Idac.IN_Unit.Origin = room.IDACUnitList.Find(p => p.IDACUnitId == view_Idac.IN_Unit.IDACUnitId).Origin;
                }

                foreach (ODACUnit odac in room.ODACUnitList)
                {
                    odac.Origin = new Point(odac.Origin.X + moveX, odac.Origin.Y + moveY);

                    DrawConnectLines.RelocationODACConnectPoints(odac, floor, project);

                    odac.isSetHeight = false;
                    odac.isSetlength = false;
                }

                foreach (BranchUnit branch in room.BranchUnitList)
                {
                    branch.Origin = new Point(branch.Origin.X + moveX, branch.Origin.Y + moveY);

                    DrawConnectLines.RelocationBranchConnectPoints(branch, floor, project);

                    DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, floor, project);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，平移房间有异常;UpdateDrawBase()." + ex.ToString());
            }
        }

        /// <summary>
        /// 通过外墙缩放房间的大小
        /// </summary>
        /// <param name="floor">当前楼层</param>
        /// <param name="wall">外墙的抽象</param>
        /// <param name="e">外墙的屏幕坐标</param>
        public static void ZoomRoomByWall(Floor floor, WallUnit wall, Point e)
        {
            // The drag point e is first clamped so the dragged side stays at least 20 units from
            // the far side of the wall's rectangle blocks. Then a neighbouring block of the same
            // room is adjusted, each of the wall's blocks is resized, and finally the size fields
            // and the room are refreshed. The walls themselves are not rebuilt here.
            try
            {
                if (wall == null)
                {
                    return;
                }

                // The room is found through the wall's RoomNum. If none matches, the null result
                // throws on isLocked and the catch logs it. A locked room is left unchanged.
                RoomUnit currChooseRoom = GetRoomByOWall(floor, wall);
                if (currChooseRoom.isLocked)
                {
                    return;
                }

                // The room's inner walls are stored before any resize in saveRoomInsideWall, which
                // InspectAllRoomOutsideWall reads to drop the matching inner walls of neighbouring
                // rooms.
                SaveRoomInsideWall(currChooseRoom.AllIWall);

                if (wall.WallForm == DirectionEnum.Top)
                {
                    // Dragging the Top is capped at 20 above AllPoint[1].Y of every rectangle
                    // block in the wall's list; the other three sides use the matching helpers.
                    // Triangle blocks take no part in the clamp.
                    e = GetDownmostWall(wall.DrawBaseList, e);
                }
                else if (wall.WallForm == DirectionEnum.Bottom)
                {
                    e = GetUppermostWall(wall.DrawBaseList, e);
                }
                else if (wall.WallForm == DirectionEnum.Left)
                {
                    e = GetRightmostWall(wall.DrawBaseList, e);
                }
                else if (wall.WallForm == DirectionEnum.Right)
                {
                    e = GetLeftmostWall(wall.DrawBaseList, e);
                }

                DrawBase otherDrawBase = null;
                List<DrawBase> otherAll = new List<DrawBase>();
                // For a Right drag, the neighbour is the room block whose Origin.X lies right of a
                // wall block by the smallest amount. e.X is capped 20 left of that block's
                // AllPoint[2].X. A rectangle neighbour has its left edge moved to e.X and its
                // Width grown by the shift, so its right edge stays put. Example: neighbour
                // Origin.X 200, Width 100, e.X 180 becomes Origin.X 180, Width 120, still ending
                // at 300.
                if (IsDrawBaseByRight(currChooseRoom, wall.DrawBaseList, ref otherDrawBase, ref otherAll) && wall.WallForm == DirectionEnum.Right)
                {
                    if (e.X > otherDrawBase.AllPoint[2].X - 20)
                    {
                        e.X = otherDrawBase.AllPoint[2].X - 20;
                    }

                    if (otherDrawBase.DrawFormType == DrawFormTypeEnum.Rectangle)
                    {
                        otherDrawBase.Width += otherDrawBase.Origin.X - e.X;
                        otherDrawBase.Origin = new Point(e.X, otherDrawBase.Origin.Y);
                    }
                    else if (otherDrawBase.DrawFormType == DrawFormTypeEnum.Triangle)
                    {

                    }
                }
                // Both results are reset because the search helpers only append to otherAll, and
                // otherDrawBase must not carry over from the Right search.
                otherDrawBase = null;
                otherAll.Clear();
                // For a Left drag, the neighbour is the nearest block starting to the left. e.X is
                // kept at least 20 right of its AllPoint[0].X, and a rectangle neighbour's Width
                // changes by e.X minus its AllPoint[2].X while its Origin stays.
                if (IsDrawBaseByLeft(currChooseRoom, wall.DrawBaseList, ref otherDrawBase, ref otherAll) && wall.WallForm == DirectionEnum.Left)
                {
                    if (e.X < otherDrawBase.AllPoint[0].X + 20)
                    {
                        e.X = otherDrawBase.AllPoint[0].X + 20;
                    }

                    if (otherDrawBase.DrawFormType == DrawFormTypeEnum.Rectangle)
                    {
                        otherDrawBase.Width += e.X - otherDrawBase.AllPoint[2].X;
                    }
                    else if (otherDrawBase.DrawFormType == DrawFormTypeEnum.Triangle)
                    {

                    }
                }

                // Each block the wall was built from is resized according to its form.
                // Triangle-form blocks are cast to DrawTriangle, which is what NewDrawTriangle
                // creates.
                foreach (DrawBase drawBase in wall.DrawBaseList)
                {
                    if (drawBase.DrawFormType == DrawFormTypeEnum.Rectangle)
                    {
                        ZoomRectangleRoom(drawBase, wall.WallForm, e);
                    }
                    else if (drawBase.DrawFormType == DrawFormTypeEnum.Triangle)
                    {
                        ZoomTriangleRoom((DrawTriangle)drawBase, wall.WallForm, e);
                    }
                }

                // The ForSize fields are refreshed from CalcUtil.ConversionPlainToMM of the new
                // sizes only when they differ by 25 or more; smaller differences keep the stored
                // value. Example: a stored 3000 with a converted 3010 is kept, but with 3030 it
                // becomes 3030.
                foreach (DrawBase item in currChooseRoom.AllDrawBase)
                {
                    if (!(Math.Abs(item.LengthForSize - CalcUtil.ConversionPlainToMM(item.Length)) < 25))
                    {
                        item.LengthForSize = CalcUtil.ConversionPlainToMM(item.Length);
                    }
                    if (!(Math.Abs(item.WidthForSize - CalcUtil.ConversionPlainToMM(item.Width)) < 25))
                    {
                        item.WidthForSize = CalcUtil.ConversionPlainToMM(item.Width);
                    }
                }
                // Init runs last, once every block has its new size and origin.
                currChooseRoom.Init();
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，通过外墙拉伸图块有异常;ZoomRoomByWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// Returns e with its Y capped at 20 above AllPoint[1].Y of each rectangle block, keeping
        /// the smallest cap, and its X unchanged. Example: e.Y 500 with blocks giving 400 and 450
        /// becomes 380.
        /// </summary>
        private static Point GetDownmostWall(List<DrawBase> drawBaseList, Point e)
        {
            int cY = e.Y;
            foreach (DrawBase item in drawBaseList)
            {
                if (item.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    if (item.AllPoint[1].Y - 20 < cY)
                    {
                        cY = item.AllPoint[1].Y - 20;
                    }
                }
            }
            return new Point(e.X, cY);
        }

        /// <summary>
        /// Returns e with its Y raised to at least AllPoint[0].Y + 20 of each rectangle block, with
        /// the largest bound winning. Example: e.Y 50 with AllPoint[0].Y 100 becomes 120.
        /// </summary>
        private static Point GetUppermostWall(List<DrawBase> drawBaseList, Point e)
        {
            int cY = e.Y;
            foreach (DrawBase item in drawBaseList)
            {
                if (item.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    if (item.AllPoint[0].Y + 20 > cY)
                    {
                        cY = item.AllPoint[0].Y + 20;
                    }
                }
            }
            return new Point(e.X, cY);
        }

        /// <summary>
        /// Caps e.X at AllPoint[2].X - 20 for every rectangle block, keeping the smallest value. Y
        /// is unchanged.
        /// </summary>
        private static Point GetRightmostWall(List<DrawBase> drawBaseList, Point e)
        {
            int cX = e.X;
            foreach (DrawBase item in drawBaseList)
            {
                if (item.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    if (item.AllPoint[2].X - 20 < cX)
                    {
                        cX = item.AllPoint[2].X - 20;
                    }
                }
            }
            return new Point(cX, e.Y);
        }

        /// <summary>
        /// Raises e.X to at least AllPoint[0].X + 20 for every rectangle block, keeping the largest
        /// value. Y is unchanged.
        /// </summary>
        private static Point GetLeftmostWall(List<DrawBase> drawBaseList, Point e)
        {
            int cX = e.X;
            foreach (DrawBase item in drawBaseList)
            {
                if (item.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    if (item.AllPoint[0].X + 20 > cX)
                    {
                        cX = item.AllPoint[0].X + 20;
                    }
                }
            }
            return new Point(cX, e.Y);
        }

        /// <summary>
        /// Checks every room block against every block in drawBaseList and returns true if any room
        /// block has a larger Origin.X. otherDrawBase ends as the block with the smallest such gap;
        /// because the test is strict, ties keep the first found. otherAll gains one entry per
        /// matching pair, so a block can appear more than once, and the caller's list is appended
        /// to, not replaced.
        /// </summary>
        private static bool IsDrawBaseByRight(RoomUnit room, List<DrawBase> drawBaseList, ref DrawBase otherDrawBase, ref List<DrawBase> otherAll)
        {
            bool isOtherDrawBase = false;
            // min starts at 65535, so a gap that large or larger never sets otherDrawBase,
            // although the method still returns true.
            int min = 65535;

            foreach (DrawBase item1 in room.AllDrawBase)
            {
                foreach (DrawBase item2 in drawBaseList)
                {
                    if (item1.Origin.X > item2.Origin.X)
                    {
                        isOtherDrawBase = true;
                        int distance = item1.Origin.X - item2.Origin.X;
                        if (min > distance)
                        {
                            min = distance;
                            otherDrawBase = item1;
                        }
                        otherAll.Add(item1);
                    }
                }
            }
            return isOtherDrawBase;
        }

        /// <summary>
        /// Mirror of IsDrawBaseByRight for room blocks with a smaller Origin.X. The nearest one by
        /// X gap becomes otherDrawBase, with ties keeping the first found.
        /// </summary>
        private static bool IsDrawBaseByLeft(RoomUnit room, List<DrawBase> drawBaseList, ref DrawBase otherDrawBase, ref List<DrawBase> otherAll)
        {
            bool isOtherDrawBase = false;
            int min = 65535;

            foreach (DrawBase item1 in room.AllDrawBase)
            {
                foreach (DrawBase item2 in drawBaseList)
                {
                    if (item1.Origin.X < item2.Origin.X)
                    {
                        isOtherDrawBase = true;
                        int distance = item2.Origin.X - item1.Origin.X;
                        if (min > distance)
                        {
                            min = distance;
                            otherDrawBase = item1;
                        }
                        otherAll.Add(item1);
                    }
                }
            }
            return isOtherDrawBase;
        }

        /// <summary>
        /// Compares Origin.Y: room blocks starting above a block of the list qualify. The &gt;=
        /// test means that among equal gaps the last one found wins, unlike in the X searches.
        /// </summary>
        private static bool IsDrawBaseByTop(RoomUnit room, List<DrawBase> drawBaseList, ref DrawBase otherDrawBase, ref List<DrawBase> otherAll)
        {
            bool isOtherDrawBase = false;
            int min = 65535;

            foreach (DrawBase item1 in room.AllDrawBase)
            {
                foreach (DrawBase item2 in drawBaseList)
                {
                    if (item1.Origin.Y < item2.Origin.Y)
                    {
                        isOtherDrawBase = true;
                        int distance = item2.Origin.Y - item1.Origin.Y;
                        if (min >= distance)
                        {
                            min = distance;
                            otherDrawBase = item1;
                        }
                        otherAll.Add(item1);
                    }
                }
            }
            return isOtherDrawBase;
        }

        /// <summary>
        /// Room blocks starting below a block of the list qualify. As in IsDrawBaseByTop, equal
        /// gaps go to the last one found.
        /// </summary>
        private static bool IsDrawBaseByBottom(RoomUnit room, List<DrawBase> drawBaseList, ref DrawBase otherDrawBase, ref List<DrawBase> otherAll)
        {
            bool isOtherDrawBase = false;
            int min = 65535;

            foreach (DrawBase item1 in room.AllDrawBase)
            {
                foreach (DrawBase item2 in drawBaseList)
                {
                    if (item1.Origin.Y > item2.Origin.Y)
                    {
                        isOtherDrawBase = true;
                        int distance = item1.Origin.Y - item2.Origin.Y;
                        if (min >= distance)
                        {
                            min = distance;
                            otherDrawBase = item1;
                        }
                        otherAll.Add(item1);
                    }
                }
            }
            return isOtherDrawBase;
        }

        /// <summary>
        /// 通过外墙缩放矩形房间的大小
        /// </summary>
        /// <param name="currChooseRoom">选中的房间</param>
        /// <param name="currWallForm">选中的外墙</param>
        /// <param name="e">外墙的屏幕坐标</param>
        private static void ZoomRectangleRoom(DrawBase currChooseRoom, DirectionEnum currWallForm, Point e)
        {
            // A Top drag moves the top edge to e.Y while the bottom stays fixed, and Length never
            // drops below 20. Example with Origin.Y 100 and Length 200: e.Y 150 gives Length 150
            // and Origin.Y 150. e.Y 290 gives Length 20 and Origin.Y capped at 100+200-20 = 280,
            // so the bottom stays at 300.
            try
            {
                int newY = 0;
                switch (currWallForm)
                {
                    case DirectionEnum.Top:
                        int cL = currChooseRoom.Length;
                        int min = Math.Abs(e.Y - currChooseRoom.Origin.Y);
                        if (e.Y < currChooseRoom.Origin.Y)
                        {
                            currChooseRoom.Length += min;
                        }
                        else
                        {
                            if (currChooseRoom.Length - min < 20)
                            {
                                currChooseRoom.Length = 20;
                            }
                            else
                            {
                                currChooseRoom.Length -= min;
                            }
                        }
                        // newY is capped using cL, the Length saved before the change, so the
                        // clamped origin and the 20 minimum meet at the same bottom edge.
                        if (e.Y > currChooseRoom.Origin.Y + cL - 20)
                        {
                            newY = currChooseRoom.Origin.Y + cL - 20;
                        }
                        else
                        {
                            newY = e.Y;
                        }
                        currChooseRoom.Origin = new Point(currChooseRoom.Origin.X, newY);
                        break;
                    case DirectionEnum.Bottom:
                        // A Bottom drag keeps the origin and sets Length to the distance from it
                        // to e.Y, at least 20.
                        int tempyTT = e.Y - currChooseRoom.Origin.Y;
                        if (tempyTT < 20) { tempyTT = 20; }
                        currChooseRoom.Length = tempyTT;
                        break;
                    case DirectionEnum.Left:
                        // A Left drag works like Top on the X axis. Width grows or shrinks by the
                        // distance to e.X but never drops below 20, and the new origin X, held in
                        // newY, is capped at the old right edge minus 20.
                        int cW = currChooseRoom.Width;
                        int cX = Math.Abs(e.X - currChooseRoom.Origin.X);
                        if (e.X < currChooseRoom.Origin.X)
                        {
                            currChooseRoom.Width += cX;
                        }
                        else
                        {
                            if (currChooseRoom.Width - cX < 20)
                            {
                                currChooseRoom.Width = 20;
                            }
                            else
                            {
                                currChooseRoom.Width -= cX;
                            }
                        }

                        if (e.X > currChooseRoom.Origin.X + cW - 20)
                        {
                            newY = currChooseRoom.Origin.X + cW - 20;
                        }
                        else
                        {
                            newY = e.X;
                        }
                        currChooseRoom.Origin = new Point(newY, currChooseRoom.Origin.Y);
                        break;
                    case DirectionEnum.Right:
                        // A Right drag sets Width to e.X minus the origin X, at least 20.
                        int cWWWW = e.X - currChooseRoom.Origin.X;
                        if (cWWWW < 20) { cWWWW = 20; }
                        currChooseRoom.Width = cWWWW;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，进行矩形房间的缩放的操作;ZoomRectangleRoom()." + ex.ToString());
            }
        }

        /// <summary>
        /// 通过外墙缩放三角形房间的大小
        /// </summary>
        /// <param name="currChooseRoom">选中的房间</param>
        /// <param name="currWallForm">选中的外墙</param>
        /// <param name="e">外墙的屏幕坐标</param>
        private static void ZoomTriangleRoom(DrawTriangle currChooseRoom, DirectionEnum currWallForm, Point e)
        {
            try
            {
                int newY = 0;
                switch (currWallForm)
                {
                    // The triangle Top case works the same as the rectangle one.
                    case DirectionEnum.Top:
                        int cL = currChooseRoom.Length;
                        int min = Math.Abs(e.Y - currChooseRoom.Origin.Y);
                        if (e.Y < currChooseRoom.Origin.Y)
                        {
                            currChooseRoom.Length += min;
                        }
                        else
                        {
                            if (currChooseRoom.Length - min < 20)
                            {
                                currChooseRoom.Length = 20;
                            }
                            else
                            {
                                currChooseRoom.Length -= min;
                            }
                        }
                        if (e.Y > currChooseRoom.Origin.Y + cL - 20)
                        {
                            newY = currChooseRoom.Origin.Y + cL - 20;
                        }
                        else
                        {
                            newY = e.Y;
                        }
                        currChooseRoom.Origin = new Point(currChooseRoom.Origin.X, newY);
                        break;
                    case DirectionEnum.Bottom:
                        // For Bottom, a drag above the origin shrinks Length (not below 20) and a
                        // drag below grows it by the distance to the origin. Origin.Y then moves
                        // to e.Y, unless Length ended at exactly 20, in which case it stays.
                        cL = currChooseRoom.Length;
                        min = Math.Abs(e.Y - currChooseRoom.Origin.Y);
                        if (e.Y < currChooseRoom.Origin.Y)
                        {
                            if (currChooseRoom.Length - min < 20)
                            {
                                currChooseRoom.Length = 20;
                            }
                            else
                            {
                                currChooseRoom.Length -= min;
                            }
                        }
                        else
                        {
                            currChooseRoom.Length += min;
                        }
                        if (currChooseRoom.Length == 20)
                        {
                            newY = currChooseRoom.Origin.Y;
                        }
                        else
                        {
                            newY = e.Y;
                        }
                        currChooseRoom.Origin = new Point(currChooseRoom.Origin.X, newY);
                        break;
                    case DirectionEnum.Left:
                        int cW = currChooseRoom.Width;
                        // For Left, Width becomes the distance between Origin.X and e.X rather
                        // than a change to the old width, or 20 when the old Width minus that
                        // distance is under 20. Origin is not moved. Example: Origin.X 100, Width
                        // 200, e.X 40 gives Width 60.
                        int cX = Math.Abs(currChooseRoom.Origin.X - e.X);
                        if (e.X < currChooseRoom.Origin.X)
                        {
                            currChooseRoom.Width = cX;
                        }
                        else
                        {
                            if (currChooseRoom.Width - cX < 20)
                            {
                                currChooseRoom.Width = 20;
                            }
                            else
                            {
                                currChooseRoom.Width = cX;
                            }
                        }
                        break;
                    case DirectionEnum.Right:
                        // Right sets Width to e.X minus the origin X, at least 20, as for
                        // rectangles.
                        int e1 = e.X - currChooseRoom.Origin.X;
                        if (e1 < 20)
                        {
                            e1 = 20;
                        }
                        currChooseRoom.Width = e1;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，进行三角形房间的缩放的操作异常;ZoomTriangleRoom()." + ex.ToString());
            }
        }

        /// <summary>
        /// 房间之间外墙对齐
        /// </summary>
        /// <param name="project">当前工程</param>
        /// <param name="floor">当前楼层</param>
        /// <param name="room">一个房间</param>
        /// <param name="roomOther">另一个房间</param>
        /// <param name="isConcern">内部是否已经进行了对齐判断</param>
        /// <param name="isErect">内部已经对齐的方向，true竖向，fasle横向</param>
        private static void OutsideWallNeat(ProjectInfo project, Floor floor, RoomUnit room, RoomUnit roomOther, bool isConcern, bool isErect)
        {
            // Checks every pair of outer walls with the same WallForm. If a wall of room lies
            // within its Thickness of the other wall's line but not on it, and meets that wall end
            // to end, the whole room moves by the difference through UpdateDrawBase. Example:
            // first wall at (300,102), other wall at (100,100) with Length 200, Thickness 8: the Y
            // gap is 2 and 300 = 100+200, so room moves by (0,-2). Later pairs are checked against
            // the already moved room.
            try
            {
                foreach (WallUnit firstWall in room.AllOWall)
                {
                    foreach (WallUnit otherWall in roomOther.AllOWall)
                    {
                        if (firstWall.WallForm == otherWall.WallForm)
                        {
                            // The horizontal check runs unless a horizontal butt joint was already
                            // made (isConcern true and isErect false). The vertical check below
                            // runs unless a vertical joint was made.
                            if (!isConcern || (isConcern && isErect))  //内部还没有横向对齐
                            {
                                if (Math.Abs(firstWall.Origin.Y - otherWall.Origin.Y) <= firstWall.Thickness && firstWall.Origin.Y != otherWall.Origin.Y && (firstWall.Origin.X == otherWall.Origin.X + otherWall.Length || firstWall.Origin.X + firstWall.Length == otherWall.Origin.X))
                                {
                                    int cX = 0;
                                    // The shift is the other wall's Y minus this wall's Y, so the
                                    // room lands exactly on the other line.
                                    int cY = otherWall.Origin.Y - firstWall.Origin.Y;
                                    UpdateDrawBase(project, floor, room, cX, cY);
                                }
                            }
                            if (!isConcern || (isConcern && !isErect))  //内部还没有竖向对齐
                            {
                                // Vertical alignment follows the same rule on X, with Y ranges
                                // meeting end to end.
                                if (Math.Abs(firstWall.Origin.X - otherWall.Origin.X) <= firstWall.Thickness && firstWall.Origin.X != otherWall.Origin.X && (firstWall.Origin.Y == otherWall.Origin.Y + otherWall.Length || firstWall.Origin.Y + firstWall.Length == otherWall.Origin.Y))
                                {
                                    int cX = otherWall.Origin.X - firstWall.Origin.X;
                                    int cY = 0;
                                    UpdateDrawBase(project, floor, room, cX, cY);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，房间外墙对齐异常;OutsideWallNeat()." + ex.ToString());
            }
        }

        /// <summary>
        /// 房间之间外墙对接
        /// </summary>
        /// <param name="project">当前工程</param>
        /// <param name="floor">当前楼层</param>
        /// <param name="room">一个房间</param>
        /// <param name="roomOther">另一个房间</param>
        /// <param name="isConcern">内部是否已经进行了对齐判断</param>
        /// <param name="isErect">内部已经对齐的方向，true竖向，fasle横向</param>
        private static void OutsideWallHang(ProjectInfo project, Floor floor, RoomUnit room, RoomUnit roomOther, ref bool isConcern, ref bool isErect)
        {
            // Looks for facing wall pairs, Bottom against Top or Left against Right, whose lines
            // are within the first wall's Thickness and whose ranges overlap or touch, then moves
            // room so the two lines coincide. Example: room's Bottom at Y 296 and the other room's
            // Top at Y 300 with overlapping X ranges move room by (0,4). The flags are set even
            // when the walls already coincide, and the last matching pair decides isErect.
            try
            {
                foreach (WallUnit firstWall in room.AllOWall)
                {
                    foreach (WallUnit otherWall in roomOther.AllOWall)
                    {
                        if ((firstWall.WallForm == DirectionEnum.Bottom && otherWall.WallForm == DirectionEnum.Top) || (firstWall.WallForm == DirectionEnum.Top && otherWall.WallForm == DirectionEnum.Bottom))
                        {
                            // The range test negates disjointness: the pair qualifies unless one
                            // wall ends before the other starts, so walls that only touch at an
                            // end still count.
                            if (Math.Abs(firstWall.Origin.Y - otherWall.Origin.Y) <= firstWall.Thickness && !((firstWall.Origin.X + firstWall.Length < otherWall.Origin.X) || (firstWall.Origin.X > otherWall.Origin.X + otherWall.Length)))
                            {
                                int cX = 0;
                                int cY = otherWall.Origin.Y - firstWall.Origin.Y;
                                if (cY != 0)  //如果不为在一起
                                {
                                    UpdateDrawBase(project, floor, room, cX, cY);
                                }
                                // isConcern marks that a butt joint happened, and isErect records
                                // its axis: false for horizontal, true for vertical.
                                // AllRoomOutsideWallHang passes both on to OutsideWallNeat.
                                isConcern = true;
                                isErect = false;
                            }
                        }
                        else if ((firstWall.WallForm == DirectionEnum.Left && otherWall.WallForm == DirectionEnum.Right) || (firstWall.WallForm == DirectionEnum.Right && otherWall.WallForm == DirectionEnum.Left))
                        {
                            if (Math.Abs(firstWall.Origin.X - otherWall.Origin.X) <= firstWall.Thickness && !((firstWall.Origin.Y + firstWall.Length < otherWall.Origin.Y) || (firstWall.Origin.Y > otherWall.Origin.Y + otherWall.Length)))
                            {
                                int cX = otherWall.Origin.X - firstWall.Origin.X;
                                int cY = 0;
                                if (cX != 0)  //如果不为在一起
                                {
                                    UpdateDrawBase(project, floor, room, cX, cY);
                                }
                                isConcern = true;
                                isErect = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，房间外墙对接，先合并异常;OutsideWallHang()." + ex.ToString());
            }
        }

        /// <summary>
        /// 由两个房间的相交的外墙，求得内墙，并建立关联
        /// </summary>
        /// <param name="room">一个房间</param>
        /// <param name="roomOther">另一个房间</param>
        /// <param name="IWallNum">内墙的 Num</param>
        private static void GetInWall(RoomUnit room, RoomUnit roomOther, ref int IWallNum)
        {
            // For facing outer wall pairs that now lie exactly on one line, as OutsideWallHang
            // leaves them, the overlap becomes two inner walls, one added to each room. Both get
            // the same Num, which InspectAllRoomOutsideWall and DelIndoorWall use to find the
            // partner in the other room, and both share one cross array as WLine. The two outer
            // walls are marked IsUnite.
            try
            {
                foreach (WallUnit firstWall in room.AllOWall)
                {
                    foreach (WallUnit otherWall in roomOther.AllOWall)
                    {
                        if ((firstWall.WallForm == DirectionEnum.Bottom && otherWall.WallForm == DirectionEnum.Top) || (firstWall.WallForm == DirectionEnum.Top && otherWall.WallForm == DirectionEnum.Bottom))
                        {
                            if (Math.Abs(firstWall.Origin.Y - otherWall.Origin.Y) == 0)
                            {
                                // No overlap gives null, and the pair is skipped without using up
                                // a Num.
                                Point[] cross = GetHorizontalCrossLine(firstWall, otherWall);
                                if (cross == null)
                                {
                                    continue;
                                }
                                // The counter is advanced before use, so on a floor whose counter
                                // is 0, the first inner wall pair gets Num 1.
                                IWallNum += 1;
                                WallUnit w1 = new WallUnit();
                                w1.WallType = WallTypeEnum.IW;
                                w1.WallForm = firstWall.WallForm;
                                w1.Thickness = 2;
                                w1.RoomNum = firstWall.RoomNum;
                                w1.WLine = cross;
                                w1.Origin = cross[0];
                                // Length is the X span of the overlap. It is zero when the walls
                                // only touch at an end.
                                w1.Length = cross[1].X - cross[0].X;
                                w1.Num = IWallNum;
                                room.AllIWall.Add(w1);

                                WallUnit w2 = new WallUnit();
                                w2.WallType = WallTypeEnum.IW;
                                w2.WallForm = otherWall.WallForm;
                                w2.Thickness = 8;
                                w2.RoomNum = otherWall.RoomNum;
                                w2.WLine = cross;
                                w2.Origin = cross[0];
                                w2.Length = cross[1].X - cross[0].X;
                                w2.Num = w1.Num;
                                roomOther.AllIWall.Add(w2);

                                // UpdateOutWall copies IsUnite onto the pieces it makes from these
                                // walls, and the flag stops their windows and doors from being
                                // carried over there.
                                firstWall.IsUnite = true;
                                otherWall.IsUnite = true;
                            }
                        }
                        else if ((firstWall.WallForm == DirectionEnum.Left && otherWall.WallForm == DirectionEnum.Right) || (firstWall.WallForm == DirectionEnum.Right && otherWall.WallForm == DirectionEnum.Left))
                        {
                            if (Math.Abs(firstWall.Origin.X - otherWall.Origin.X) == 0)
                            {
                                // Vertical case: the overlap is measured on Y and placed on the
                                // other wall's X.
                                Point[] cross = GetErectCrossLine(firstWall, otherWall);
                                if (cross == null)
                                {
                                    continue;
                                }
                                IWallNum += 1;
                                WallUnit w1 = new WallUnit();
                                w1.WallType = WallTypeEnum.IW;
                                w1.WallForm = firstWall.WallForm;
                                w1.Thickness = 8;
                                w1.RoomNum = firstWall.RoomNum;
                                w1.WLine = cross;
                                w1.Origin = cross[0];
                                w1.Length = cross[1].Y - cross[0].Y;
                                w1.Num = IWallNum;
                                room.AllIWall.Add(w1);

                                WallUnit w2 = new WallUnit();
                                w2.WallType = WallTypeEnum.IW;
                                w2.WallForm = otherWall.WallForm;
                                w2.Thickness = 8;
                                w2.RoomNum = otherWall.RoomNum;
                                w2.WLine = cross;
                                w2.Origin = cross[0];
                                w2.Length = cross[1].Y - cross[0].Y;
                                w2.Num = w1.Num;
                                roomOther.AllIWall.Add(w2);

                                firstWall.IsUnite = true;
                                otherWall.IsUnite = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，合并完成后求内墙异常;GetInWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// Returns the overlap of the two walls' X ranges, from the larger start to the smaller
        /// end, on wallOther's Y, or null when they are apart. Example: wall from 0 with Length 300
        /// and wallOther from 100 with Length 200 give (100,y)–(300,y). Ranges that only touch,
        /// such as 0–100 and 100–200, give a zero-length line at X 100 rather than null.
        /// </summary>
        private static Point[] GetHorizontalCrossLine(WallUnit wall, WallUnit wallOther)
        {
            Point p1 = new Point(0, 0);
            Point p2 = new Point(0, 0);
            if ((wall.Origin.X + wall.Length < wallOther.Origin.X) || (wall.Origin.X > wallOther.Origin.X + wallOther.Length))
            {
                return null;
            }
            else
            {
                if (wall.Origin.X < wallOther.Origin.X)
                {
                    p1 = new Point(wallOther.Origin.X, wallOther.Origin.Y);
                }
                else
                {
                    p1 = new Point(wall.Origin.X, wallOther.Origin.Y);
                }
                if ((wall.Origin.X + wall.Length) >= (wallOther.Origin.X + wallOther.Length))
                {
                    p2 = new Point(wallOther.Origin.X + wallOther.Length, wallOther.Origin.Y);
                }
                else
                {
                    p2 = new Point(wall.Origin.X + wall.Length, wallOther.Origin.Y);
                }
                Point[] cross = new Point[] { p1, p2 };
                return cross;
            }
        }

        /// <summary>
        /// Same as GetHorizontalCrossLine on the Y axis, with both points on wallOther's X.
        /// </summary>
        private static Point[] GetErectCrossLine(WallUnit wall, WallUnit wallOther)
        {
            Point p1 = new Point(0, 0);
            Point p2 = new Point(0, 0);
            if (wall.Origin.Y + wall.Length < wallOther.Origin.Y || wall.Origin.Y > wallOther.Origin.Y + wallOther.Length)
            {
                return null;
            }
            else
            {
                if (wall.Origin.Y < wallOther.Origin.Y)
                {
                    p1 = new Point(wallOther.Origin.X, wallOther.Origin.Y);
                }
                else
                {
                    p1 = new Point(wallOther.Origin.X, wall.Origin.Y);
                }
                if ((wall.Origin.Y + wall.Length) >= (wallOther.Origin.Y + wallOther.Length))
                {
                    p2 = new Point(wallOther.Origin.X, wallOther.Origin.Y + wallOther.Length);
                }
                else
                {
                    p2 = new Point(wallOther.Origin.X, wall.Origin.Y + wall.Length);
                }
                Point[] cross = new Point[] { p1, p2 };
                return cross;
            }
        }

        /// <summary>
        /// 根据内墙重新设置外墙
        /// </summary>
        /// <param name="room">相关的房间</param>
        public static void UpdateOutWall(RoomUnit room)
        {
            // Rebuilds the outer wall list so that no outer wall covers a stretch already taken by
            // one of the room's inner walls. A room with no inner walls is left as it is.
            try
            {
                if (room.AllIWall.Count < 1)
                {
                    return;
                }

                List<Point[]> pointsForWall = new List<Point[]>();
                List<WallUnit> secondWall = new List<WallUnit>();

                //房间所有的内墙构成一个List<Point[]>
                List<Point[]> oIns = new List<Point[]>();
                // All inner wall lines are collected once and used as cutters for every outer
                // wall.
                foreach (WallUnit roomIn in room.AllIWall)
                {
                    oIns.Add(roomIn.WLine);
                }

                //根据内墙的位置 划分出新的外墙
                WallUnit sWall;
                // Each outer wall is cut by the inner walls on its line. Every piece copies the
                // parent's form, type, thickness, blocks, RoomNum, Num and IsUnite, so one Num can
                // now belong to several pieces. Example: a Top wall (0,0)–(400,0) with an inner
                // wall (100,0)–(250,0) yields (0,0)–(100,0) and (250,0)–(400,0), both with the
                // parent's Num.
                foreach (WallUnit firstWall in room.AllOWall)
                {
                    switch (firstWall.WallForm)
                    {
                        case DirectionEnum.Top:
                        case DirectionEnum.Bottom:
                            pointsForWall = GetHorizontalOWallPoint(firstWall.WLine, oIns);
                            break;
                        case DirectionEnum.Left:
                        case DirectionEnum.Right:
                            pointsForWall = GetErectOWallPoint(firstWall.WLine, oIns);
                            break;
                        // Walls with any other form, such as the slanted side of a triangle, are
                        // kept whole.
                        default:
                            pointsForWall.Clear();
                            pointsForWall.Add(firstWall.WLine);
                            break;
                    }
                    foreach (Point[] item in pointsForWall)
                    {
                        sWall = new WallUnit();
                        sWall.WallForm = firstWall.WallForm;
                        sWall.WallType = firstWall.WallType;
                        sWall.Thickness = firstWall.Thickness;
                        sWall.WLine = item;
                        sWall.Origin = item[0];
                        if (sWall.WallForm == DirectionEnum.Top || sWall.WallForm == DirectionEnum.Bottom)
                        {
                            sWall.Length = item[1].X - item[0].X;
                        }
                        else
                        {
                            sWall.Length = item[1].Y - item[0].Y;
                        }
                        sWall.DrawBaseList.AddRange(firstWall.DrawBaseList);
                        sWall.RoomNum = firstWall.RoomNum;
                        sWall.Num = firstWall.Num;
                        sWall.IsUnite = firstWall.IsUnite;
                        secondWall.Add(sWall);
                    }
                }

                // Only windows and doors are reset here. The IsNeat flags saved by the last
                // NewDrawOutsideWallForRectangle run stay in place for RevertDoorWin.
                saveWindowForWall.Clear();
                saveDoorForWall.Clear();

                //移交窗口
                foreach (WallUnit wall in room.AllOWall)
                {
                    sWall = wall;

                    // Walls marked IsUnite by GetInWall are skipped, so their windows and doors
                    // are not saved and do not reach the new pieces.
                    if (sWall.IsUnite)
                    { continue; }

                    SaveWindowForWall(sWall.Num, sWall.WindowUnitList);  //保存废弃的外墙上的窗户
                    SaveDoorForWall(sWall.Num, sWall.DoorUnitList);  //保存废弃的外墙上的门
                }

                // The old list object is emptied before being replaced, so any other holder of
                // that list sees it empty.
                room.AllOWall.Clear();
                room.AllOWall = secondWall;

                // The pieces are merged where they meet end to end, then saved windows and doors
                // go to the walls with the same Num. When several pieces share a Num, each piece
                // whose end point allows it gets the same item, so one window can land on more
                // than one piece.
                UniteWall(room);  //合并外墙

                RevertDoorWin(room);  //还原之前保存的门窗信息
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，根据内墙重新设置外墙;UpdateOutWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 合并墙
        /// </summary>
        /// <param name="project">当前工程</param>
        /// <param name="currChooseFloor">当前楼层</param>
        /// <param name="currChooseRoom">当前选中的房间</param>
        public static void AllRoomOutsideWallHang(ProjectInfo project, Floor currChooseFloor, RoomUnit currChooseRoom)
        {
            // Works in two passes. The first snaps the chosen room to every other room
            // (OutsideWallHang, then OutsideWallNeat) and remembers the rooms it butted against.
            // The second builds inner walls with each remembered room and recuts the outer walls
            // of both rooms. The floor's IWallNum counter is passed in and written back each time,
            // so each new inner wall pair gets a Num above the counter's previous value.
            try
            {
                List<RoomUnit> AllRoom = currChooseFloor.AllRoomUnit;
                List<RoomUnit> SaveAllRoom = new List<RoomUnit>();

                bool isForAllWall = false;
                foreach (RoomUnit roomOther in AllRoom)
                {
                    RoomUnit tempRoomOther = roomOther;
                    if (tempRoomOther == currChooseRoom)  //当前选中的房间取反
                    {
                        continue;
                    }
                    //针对当前选中的房间
                    bool isConcern = false;
                    bool isErect = false;
                    OutsideWallHang(project, currChooseFloor, currChooseRoom, tempRoomOther, ref isConcern, ref isErect); //外墙对接，先合并
                    // isForAllWall is never reset inside the loop. After the first butt joint,
                    // every later OutsideWallNeat call is told a joint was made, together with the
                    // current room's isErect.
                    if (isConcern) //如果进行了横向对接，后面的找对齐，则内部忽略横向对齐
                    {
                        isForAllWall = true;
                    }
                    // OutsideWallNeat moves the chosen room again if one of its walls lies within
                    // Thickness of a same-side wall of this room and meets it end to end.
                    OutsideWallNeat(project, currChooseFloor, currChooseRoom, tempRoomOther, isForAllWall, isErect); //外墙对齐
                    if (isConcern) //如果进行了横向对接，不进行房间的内墙处理
                    {
                        // Only rooms that were butted get inner walls in the second pass.
                        SaveAllRoom.Add(tempRoomOther);
                    }
                }
                //针对那些进行了对接的其他房间
                foreach (RoomUnit item in SaveAllRoom)
                {
                    RoomUnit tempRoomOther = item;
                    if (tempRoomOther == currChooseRoom)  //当前选中的房间取反
                    {
                        continue;
                    }

                    int tempIWallNum = currChooseFloor.IWallNum; //指定块中内墙图块的个数
                    GetInWall(currChooseRoom, tempRoomOther, ref tempIWallNum); //根据交叉的外墙把房间变成内墙
                    // The chosen room is recut once per remembered room, each time with all the
                    // inner walls it has collected so far.
                    UpdateOutWall(currChooseRoom);
                    UpdateOutWall(tempRoomOther); //合并后的外墙删除新成的内墙部分的空间，重新分配出新的外墙
                    currChooseFloor.IWallNum = tempIWallNum;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，重新设置所有房间的外墙异常;AllRoomOutsideWallHang()." + ex.ToString());
            }
        }

        /// <summary>
        /// 保存变化的房间移动前的内墙
        /// </summary>
        /// <param name="insideWallLine"></param>
        public static void SaveRoomInsideWall(List<WallUnit> insideWallLine)
        {
            try
            {
                // A null list keeps the earlier snapshot. Otherwise the snapshot becomes a new
                // list holding the same WallUnit objects, so later clearing of the room's
                // AllIWall, as NewDrawOutsideWallForRectangle does, leaves it intact.
                if (insideWallLine == null)
                {
                    return;
                }
                saveRoomInsideWall.Clear();
                saveRoomInsideWall = new List<WallUnit>(insideWallLine.ToArray());
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，保存变化的房间移动前的内墙异常;SaveRoomInsideWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 更新其他的房间，显示所有的外墙情况
        /// </summary>
        /// <param name="currChooseFloor">当前楼层</param>
        /// <param name="currChooseRoom">当前选中的房间</param>
        /// <param name="isSave">是否保存当前房间的内墙</param>
        public static void InspectAllRoomOutsideWall(Floor currChooseFloor, RoomUnit currChooseRoom, bool isSave = true)
        {
            try
            {
                // A locked room is left alone. ChangeWallForBalcony unlocks a room around the call
                // when it needs this method to run.
                if (currChooseRoom.isLocked)
                {
                    return;
                }

                if (isSave)
                {
                    SaveRoomInsideWall(currChooseRoom.AllIWall);
                }

                // Rebuilding clears the room's inner walls and does not restore them, so
                // afterwards this room has only outer walls.
                DrawRoomUnit.NewDrawOutsideWallForRectangle(currChooseRoom);

                List<WallUnit> sinWall = saveRoomInsideWall;
                // With no saved inner walls, nothing is shared with other rooms, so they are left
                // untouched.
                if (sinWall.Count < 1) { return; }

                // Example: if the room shared inner wall Num 7 with another room, that room loses
                // its Num 7 inner wall here. Its outer walls are rebuilt, it keeps its other inner
                // walls, and it is recut around them, so the stretch that was Num 7 becomes outer
                // wall again.
                foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                {
                    if (room == currChooseRoom)
                    {
                        continue;
                    }
                    bool isNew = false;
                    foreach (WallUnit wall in sinWall)
                    {
                        for (int i = 0; i < room.AllIWall.Count; i++)
                        {
                            if (wall.Num == room.AllIWall[i].Num)
                            {
                                // RemoveAt shifts later items down, so i is stepped back to check
                                // the item that moved into this slot.
                                room.AllIWall.RemoveAt(i);
                                i--;
                                isNew = true;
                            }
                        }
                    }
                    if (isNew)  //除合并的那个房间，重新画外墙
                    {
                        // NewDrawOutsideWallForRectangle clears AllIWall, so the remaining inner
                        // walls are copied first and put back before UpdateOutWall cuts the new
                        // outer walls around them.
                        List<WallUnit> cinWall = new List<WallUnit>(room.AllIWall.ToArray());
                        DrawRoomUnit.NewDrawOutsideWallForRectangle(room);
                        room.AllIWall = cinWall;
                        UpdateOutWall(room);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，显示所有房间的外墙异常;InspectAllRoomOutsideWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 根据内墙准确切割横向所有外墙
        /// </summary>
        /// <param name="line">外墙</param>
        /// <param name="lineList">内墙集合</param>
        private static List<Point[]> GetHorizontalOWallPoint(Point[] line, List<Point[]> lineList)
        {
            // Cuts line by every cutter in lineList and returns the pieces left. Cutters that are
            // not horizontal or not on the line's Y pass through, as do pieces they do not reach.
            // Example: (0,0)–(300,0) cut by (100,0)–(200,0) gives (0,0)–(100,0) and
            // (200,0)–(300,0). Both line and cutters are expected to run left to right.
            List<Point[]> sub = new List<Point[]>();
            sub.Add(line);
            foreach (Point[] cline in lineList)
            {
                List<Point[]> newSub = new List<Point[]>();
                foreach (Point[] item in sub)
                {
                    if (cline[0].Y != cline[1].Y)
                    {
                        newSub.Add(item);
                        continue;
                    }
                    if (cline[0].Y != item[0].Y)
                    {
                        newSub.Add(item);
                        continue;
                    }
                    // Touching counts as overlap. A piece ending exactly at the cutter's start
                    // falls into the partial case below and comes out unchanged, as the piece from
                    // its start to the cutter's start.
                    if (item[0].X > cline[1].X || item[1].X < cline[0].X)
                    {
                        newSub.Add(item);
                        continue;
                    }
                    // A piece lying wholly within the cutter is removed from sub, and the scan for
                    // this cutter stops. If it was the only piece, sub is left empty and no wall
                    // is built from that edge.
                    if (item[0].X >= cline[0].X && item[1].X <= cline[1].X)
                    {
                        sub.Remove(item);
                        break;
                    }
                    // Partial overlaps keep the part outside the cutter, and a cutter strictly
                    // inside the piece splits it in two.
                    if (item[0].X < cline[0].X && item[1].X <= cline[1].X)
                    {
                        Point[] temp = new Point[] { item[0], cline[0] };
                        newSub.Add(temp);
                    }
                    if (item[0].X >= cline[0].X && item[1].X > cline[1].X)
                    {
                        Point[] temp = new Point[] { cline[1], item[1] };
                        newSub.Add(temp);
                    }
                    if (item[0].X < cline[0].X && item[1].X > cline[1].X)
                    {
                        Point[] temp = new Point[] { item[0], cline[0] };
                        newSub.Add(temp);
                        Point[] temp1 = new Point[] { cline[1], item[1] };
                        newSub.Add(temp1);
                    }
                }
                // sub is only replaced when at least one piece survived into newSub.
                if (newSub.Count > 0)
                {
                    sub.Clear();
                    sub.AddRange(newSub.ToArray());
                }
            }
            return sub;
        }

        /// <summary>
        /// Same cutting as GetHorizontalOWallPoint along Y. Only vertical cutters on the line's X
        /// take part, and line and cutters are expected to run top to bottom.
        /// </summary>
        private static List<Point[]> GetErectOWallPoint(Point[] line, List<Point[]> lineList)
        {
            List<Point[]> sub = new List<Point[]>();
            sub.Add(line);
            foreach (Point[] cline in lineList)
            {
                List<Point[]> newSub = new List<Point[]>();
                foreach (Point[] item in sub)
                {
                    if (cline[0].X != cline[1].X)
                    {
                        newSub.Add(item);
                        continue;
                    }
                    if (cline[0].X != item[0].X)
                    {
                        newSub.Add(item);
                        continue;
                    }
                    if (item[0].Y > cline[1].Y || item[1].Y < cline[0].Y)
                    {
                        newSub.Add(item);
                        continue;
                    }
                    if (item[0].Y >= cline[0].Y && item[1].Y <= cline[1].Y)
                    {
                        sub.Remove(item);
                        break;
                    }
                    if (item[0].Y < cline[0].Y && item[1].Y <= cline[1].Y)
                    {
                        Point[] temp = new Point[] { item[0], cline[0] };
                        newSub.Add(temp);
                    }
                    if (item[0].Y >= cline[0].Y && item[1].Y > cline[1].Y)
                    {
                        Point[] temp = new Point[] { cline[1], item[1] };
                        newSub.Add(temp);
                    }
                    if (item[0].Y < cline[0].Y && item[1].Y > cline[1].Y)
                    {
                        Point[] temp = new Point[] { item[0], cline[0] };
                        newSub.Add(temp);
                        Point[] temp1 = new Point[] { cline[1], item[1] };
                        newSub.Add(temp1);
                    }
                }
                if (newSub.Count > 0)
                {
                    sub.Clear();
                    sub.AddRange(newSub.ToArray());
                }
            }
            return sub;
        }

        /// <summary>
        /// 合并房间中删除内墙
        /// </summary>
        /// <param name="project">当前工程</param>
        /// <param name="floor">当前楼层</param>
        /// <param name="wall">删除的墙</param>
        /// <param name="isMatching">在删除内墙时，是否删除连接线</param>
        public static void DelIndoorWall(ProjectInfo project, Floor floor, WallUnit wall, ref bool isMatching)
        {
            try
            {
                // Finds the rooms holding an inner wall with the deleted wall's Num. The paired
                // copies made by GetInWall share that Num, so normally two rooms are found.
                List<RoomUnit> willUniteRoom = new List<RoomUnit>();  //两个要进行合并的房间
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    RoomUnit tRoom = room;
                    foreach (WallUnit w in tRoom.AllIWall)
                    {
                        if (w.Num == wall.Num)
                        {
                            willUniteRoom.Add(tRoom);
                        }
                    }
                }

                // Fewer than two rooms means there is no pair to merge, and nothing changes.
                if (willUniteRoom.Count < 2)
                {
                    return;
                }

                #region 合并成功后的新房间

                // The merged room takes the next room number from the floor counter, plus the
                // origin and named properties of the first room. Only the first two rooms found
                // are merged; any further match stays on the floor.
                RoomUnit newRoom = new RoomUnit();  //合并墙，创建新房间
                newRoom.FloorNum = floor.Num;
                // floor.RoomNum is raised first, so the new room's Num is one more than the
                // previous counter value.
                floor.RoomNum += 1;
                newRoom.Num = floor.RoomNum;
                newRoom.Origin = willUniteRoom[0].Origin;

                //两个房间的图块
                int num = 0;
                foreach (RoomUnit room in willUniteRoom)
                {
                    RoomUnit tRoom = room;
                    // The block objects themselves move into the new room. They are renumbered 1,
                    // 2, ... in order and pointed at the new room's Num, so walls built from them
                    // later carry that RoomNum.
                    foreach (DrawBase drawBase in tRoom.AllDrawBase)
                    {
                        drawBase.RoomNum = newRoom.Num;
                        num++;
                        drawBase.Num = num;
                        newRoom.AllDrawBase.Add(drawBase);
                    }
                }
                newRoom.strRoomName = willUniteRoom[0].strRoomName;
                newRoom.strRoomDIYName = willUniteRoom[0].strRoomDIYName;
                newRoom.Underground = willUniteRoom[0].Underground;
                newRoom.WallHeight = willUniteRoom[0].WallHeight;
                newRoom.IsOpenKitchen = willUniteRoom[0].IsOpenKitchen;
                newRoom.IsSouthward = willUniteRoom[0].IsSouthward;
                newRoom.HasDoorLight = willUniteRoom[0].HasDoorLight;
                newRoom.Top = willUniteRoom[0].Top;
                // Init runs after the blocks and copied properties are in place.
                newRoom.Init();

                //两个房间的内墙
                List<WallUnit> saveRoomInWall = new List<WallUnit>();
                // All inner walls of both rooms, including the deleted pair, are kept so that
                // their partners in other rooms can be found by Num below.
                saveRoomInWall.AddRange(willUniteRoom[0].AllIWall.ToArray());
                saveRoomInWall.AddRange(willUniteRoom[1].AllIWall.ToArray());

                //在房间合并的操作中，将连接线全部去除
                foreach (RoomUnit room in willUniteRoom)
                {
                    // Only indoor units have their connection data removed. isMatching is passed
                    // by reference to DeleteIDACRelatedConnectPoints, and isGetConLineAgain is set
                    // for each unit.
                    if (room.IDACUnitList != null)
                    {
                        for (int i = 0; i < room.IDACUnitList.Count; i++)
                        {
                            IDACUnit item = room.IDACUnitList[i];
                            DrawConnectLines.DeleteIDACRelatedConnectPoints(project, floor, item, ref isMatching);

                            DrawConnectLines.RemoveIDACConnectLine(item, floor, project);
                            DrawConnectLines.isGetConLineAgain = true;
                        }
                    }
                }

                // The two source rooms are replaced by the merged one in the floor list.
                floor.AllRoomUnit.Remove(willUniteRoom[0]);
                floor.AllRoomUnit.Remove(willUniteRoom[1]);
                floor.AllRoomUnit.Add(newRoom);
                if (saveRoomInWall.Count < 1)
                {
                    return;
                }

                // Every other room that shared an inner wall with either source room loses that
                // inner wall. Its outer walls are then rebuilt and recut around the inner walls it
                // still has, the same steps InspectAllRoomOutsideWall uses.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    RoomUnit tempRoomOther = room;
                    if (tempRoomOther == newRoom)  //当前选中的房间取反
                    {
                        continue;
                    }

                    bool isNew = false;
                    foreach (WallUnit inWall in saveRoomInWall)
                    {
                        for (int i = 0; i < tempRoomOther.AllIWall.Count; i++)
                        {
                            if (inWall.Num == tempRoomOther.AllIWall[i].Num)
                            {
                                tempRoomOther.AllIWall.RemoveAt(i);
                                i--;
                                isNew = true;
                            }
                        }
                    }
                    if (isNew)  //除合并的那个房间，重新画外墙
                    {
                        // The remaining inner walls are copied first because
                        // NewDrawOutsideWallForRectangle clears AllIWall.
                        List<WallUnit> sinWall = new List<WallUnit>(tempRoomOther.AllIWall.ToArray());
                        DrawRoomUnit.NewDrawOutsideWallForRectangle(tempRoomOther);
                        tempRoomOther.AllIWall = sinWall;
                        UpdateOutWall(tempRoomOther);
                    }
                }

                #endregion

                // Finally, the merged room is snapped to its neighbours, and new inner walls are
                // built with the rooms it touches.
                DrawRoomUnit.AllRoomOutsideWallHang(project, floor, newRoom);
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，合并房间中删除内墙异常;DelIndoorWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 通过房间的外墙求房间
        /// </summary>
        /// <param name="floor">当前楼层的抽象</param>
        /// <param name="wall">当前房间的外墙</param>
        /// <returns>映射了外墙的房间</returns>
        public static RoomUnit GetRoomByOWall(Floor floor, WallUnit wall)
        {
            // Returns the first room that has an outer wall with the same RoomNum as wall. Rooms
            // with no outer walls never match, and null means none did.
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                foreach (WallUnit roomWall in room.AllOWall)
                {
                    if (roomWall.RoomNum == wall.RoomNum)
                    {
                        return room;
                    }
                }
            }
            return null;
        }

        #region 门窗

        /// <summary>
        /// 绘制窗
        /// </summary>
        /// <param name="g">绘制操作类</param>
        /// <param name="wall">相应的墙</param>
        public static void PaintWindow(Graphics g, WallUnit wall)
        {
            // Each window's Origin is recomputed from the wall and written back before drawing;
            // RevertDoorWin later compares that stored Origin with a rebuilt wall's end point.
            // Windows on Top or Bottom sit Lenght along X from the wall origin, centred across the
            // thickness; others sit Lenght down along Y. Example: wall origin (100,200), Thickness
            // 8, Lenght 40 gives a horizontal window at (140,196).
            try
            {
                Image oWindow;
                foreach (WindowUnit window in wall.WindowUnitList)
                {
                    if (window.MyWindowForm == DirectionEnum.Top || window.MyWindowForm == DirectionEnum.Bottom)
                    {
                        window.Origin = new Point(wall.Origin.X + window.Lenght, wall.Origin.Y - wall.Thickness / 2);
                        // The image is loaded from disk for every window and disposed right after
                        // drawing, so no file stays open between paints.
                        oWindow = Image.FromFile(Application.StartupPath + "/images/WindowH.PNG");
                        g.DrawImage(oWindow, new Rectangle(window.Origin, new Size(window.Width, window.Thickness)));
                        oWindow.Dispose();
                    }
                    else
                    {
                        window.Origin = new Point(wall.Origin.X - wall.Thickness / 2, wall.Origin.Y + window.Lenght);
                        oWindow = Image.FromFile(Application.StartupPath + "/images/WindowE.PNG");
                        g.DrawImage(oWindow, new Rectangle(window.Origin, new Size(window.Thickness, window.Width)));
                        oWindow.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，绘制窗户异常;PaintWindow()." + ex.ToString());
            }
        }

        /// <summary>
        /// 绘制门
        /// </summary>
        /// <param name="g">绘制操作类</param>
        /// <param name="wall">相应的墙</param>
        public static void PaintDoor(Graphics g, WallUnit wall)
        {
            try
            {
                Image oWindow;
                foreach (DoorUnit door in wall.DoorUnitList)
                {
                    if (door.MyDoorForm == DirectionEnum.Top)
                    {
                        // Door images are 28 units taller or wider than the door thickness. A Top
                        // door starts 28 further up and a Left door 28 further left, so the extra
                        // 28 lies above or to the left of the wall. Bottom and Right doors start
                        // at the wall, so the extra lies below or to the right. Any other
                        // MyDoorForm is not drawn.
                        door.Origin = new Point(wall.Origin.X + door.Lenght, wall.Origin.Y - wall.Thickness / 2 - 28);
                        oWindow = Image.FromFile(Application.StartupPath + "/images/DoorTop.PNG");
                        g.DrawImage(oWindow, new Rectangle(door.Origin, new Size(door.Width, door.Thickness + 28)));
                        oWindow.Dispose();
                    }
                    else if (door.MyDoorForm == DirectionEnum.Bottom)
                    {
                        door.Origin = new Point(wall.Origin.X + door.Lenght, wall.Origin.Y - wall.Thickness / 2);
                        oWindow = Image.FromFile(Application.StartupPath + "/images/DoorB.PNG");
                        g.DrawImage(oWindow, new Rectangle(door.Origin, new Size(door.Width, door.Thickness + 28)));
                        oWindow.Dispose();
                    }
                    else if (door.MyDoorForm == DirectionEnum.Left)
                    {
                        door.Origin = new Point(wall.Origin.X - wall.Thickness / 2 - 28, wall.Origin.Y + door.Lenght);
                        oWindow = Image.FromFile(Application.StartupPath + "/images/DoorLeft.PNG");
                        g.DrawImage(oWindow, new Rectangle(door.Origin, new Size(door.Thickness + 28, door.Width)));
                        oWindow.Dispose();
                    }
                    else if (door.MyDoorForm == DirectionEnum.Right)
                    {
                        door.Origin = new Point(wall.Origin.X - wall.Thickness / 2, wall.Origin.Y + door.Lenght);
                        oWindow = Image.FromFile(Application.StartupPath + "/images/DoorRight.PNG");
                        g.DrawImage(oWindow, new Rectangle(door.Origin, new Size(door.Thickness + 28, door.Width)));
                        oWindow.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，绘制门异常;PaintDoor()." + ex.ToString());
            }
        }

        #endregion

        #endregion

        #endregion

        #region 框选与拖动功能

        /// <summary>
        /// 判断是否有连接线或室内机被框选中
        /// </summary>
        /// <param name="floor">当前楼层</param>
        /// <param name="start">框选窗口起始点</param>
        /// <param name="end">框选窗口终点</param>
        public static void JudgeFrameChoose(Floor floor, Point start, Point end)
        {
            try
            {
                Rectangle rec;
                // The selection box is built from whichever corners the drag produced, so dragging
                // in any direction gives the same box. Example: start (50,80) and end (10,20) give
                // X 10, Y 20, Width 40, Height 60.
                if (start.X < end.X)
                {
                    if (start.Y < end.Y)
                    {
                        rec = new Rectangle(start.X, start.Y, Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                    else
                    {
                        rec = new Rectangle(start.X, end.Y, Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                }
                else
                {
                    if (start.Y < end.Y)
                    {
                        rec = new Rectangle(end.X, start.Y, Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                    else
                    {
                        rec = new Rectangle(end.X, end.Y, Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                }

                foreach (ConnectLine cl in floor.conLineList)
                {
                    // Every line is deselected first, so the result reflects only the current box.
                    // Rectangle.Contains counts the left and top borders but not the right and
                    // bottom ones.
                    cl.isSelected = false;
                    if (rec.Contains(cl.headPoint) || rec.Contains(cl.tailPoint))
                    {
                        cl.isSelected = true;
                    }
                    else
                    {
                        // A vertical line with both ends outside is still selected when its X lies
                        // within the box and its Y span reaches the box. Lines that are neither
                        // vertical nor horizontal are selected only through their end points.
                        if (cl.headPoint.X == cl.tailPoint.X)
                        {
                            if (cl.headPoint.X >= rec.X && cl.headPoint.X < rec.X + rec.Width)
                            {
                                if (cl.headPoint.Y > cl.tailPoint.Y)
                                {
                                    if (cl.headPoint.Y < rec.Y || cl.tailPoint.Y > rec.Y + rec.Height)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        cl.isSelected = true;
                                    }
                                }
                                else
                                {
                                    if (cl.tailPoint.Y < rec.Y || cl.headPoint.Y > rec.Y + rec.Height)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        cl.isSelected = true;
                                    }
                                }
                            }
                        }
                        else if (cl.headPoint.Y == cl.tailPoint.Y)
                        {
                            // Horizontal counterpart: Y within the box and the X span reaching it.
                            if (cl.headPoint.Y >= rec.Y && cl.headPoint.Y < rec.Y + rec.Height)
                            {
                                if (cl.headPoint.X > cl.tailPoint.X)
                                {
                                    if (cl.headPoint.X < rec.X || cl.tailPoint.X > rec.X + rec.Width)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        cl.isSelected = true;
                                    }
                                }
                                else
                                {
                                    if (cl.tailPoint.X < rec.X || cl.headPoint.X > rec.X + rec.Width)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        cl.isSelected = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // Rooms, outdoor units, branches and mode converters are chosen by whether their
                // Origin lies in the box. Indoor units are not marked here.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    room.IsFrameChoose = false;

                    if (rec.Contains(room.Origin))
                    {
                        room.IsFrameChoose = true;
                    }
                }

                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    odac.IsFrameChoose = false;
                    if (rec.Contains(odac.Origin))
                    {
                        odac.IsFrameChoose = true;
                    }
                }

                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    branch.IsFrameChoose = false;
                    if (rec.Contains(branch.Origin))
                    {
                        branch.IsFrameChoose = true;
                    }
                }

                foreach (ModeConvertUnit modeConvert in floor.ModeConvertUnitList)
                {
                    modeConvert.IsFrameChoose = false;
                    if (rec.Contains(modeConvert.Origin))
                    {
                        modeConvert.IsFrameChoose = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，判断是否被框选中异常;JudgeFrameChoose()." + ex.ToString());
            }
        }

        /// <summary>
        /// 移动当前被框选的对象
        /// </summary>
        /// <param name="project">当前工程</param>
        /// <param name="floor">当前楼层</param>
        /// <param name="pOldMouse">鼠标PictureBox类的源点</param>
        /// <param name="pNewMouse">鼠标PictureBox类的终点</param>
        public static void UpdateFrameChoose(ProjectInfo project, Floor floor, Point pOldMouse, Point pNewMouse)
        {
            try
            {
                int tempMoveX, tempMoveY;
                Point pTemp;
                Point pTemp2;
                int moveX;
                int moveY;
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    if (room.IsFrameChoose)
                    {
                        // The shift equals the mouse movement: Origin minus (old minus new), then
                        // minus Origin, reduces to new minus old. Example: old (100,100) and new
                        // (110,95) move each chosen room by (10,-5).
                        tempMoveX = room.Origin.X - (pOldMouse.X - pNewMouse.X);
                        tempMoveY = room.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        pTemp = new Point(tempMoveX, tempMoveY);
                        pTemp2 = room.Origin;
                        moveX = pTemp.X - pTemp2.X;
                        moveY = pTemp.Y - pTemp2.Y;
                        // HandMove is set once a room moves more than 5 units in either axis
                        // during one call. Smaller moves do not clear it.
                        if ((Math.Abs(moveX) > 5 || Math.Abs(moveY) > 5))
                        {
                            room.HandMove = true;
                        }

                        // UpdateDrawBase removes and relocates the room's connection lines as it
                        // goes.
                        UpdateDrawBase(project, floor, room, moveX, moveY);
                    }
                }

                bool conLineHadNotDelete = false;  //false 正常值
                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    if (odac.IsFrameChoose)
                    {
                        tempMoveX = odac.Origin.X - (pOldMouse.X - pNewMouse.X);
                        tempMoveY = odac.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        // Outdoor units are moved directly. Their distance to walls is updated,
                        // then the old lines are removed and IsODACFanDirection runs for the new
                        // spot.
                        odac.Origin = new Point(tempMoveX, tempMoveY);
                        DrawACUtil.UpdateDistanceToWallForODAC(odac, floor);  //更新外机到房间墙壁的距离

                        DrawConnectLines.RemoveODACConnectLine(odac, floor, project);
                        conLineHadNotDelete = true;
                        DrawConnectLines.IsODACFanDirection(project, floor, odac, null);

                        odac.isSetHeight = false;
                        odac.isSetlength = false;
                    }
                }

                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    if (branch.IsFrameChoose)
                    {
                        tempMoveX = branch.Origin.X - (pOldMouse.X - pNewMouse.X);
                        tempMoveY = branch.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        if ((Math.Abs(tempMoveX) > 5 || Math.Abs(tempMoveY) > 5))
                        {
                            branch.HandMove = true;
                        }

                        branch.Origin = new Point(tempMoveX, tempMoveY);

                        DrawConnectLines.RemoveBranchConnectLine(branch, floor, project);
                        conLineHadNotDelete = true;
                        DrawConnectLines.RelocationBranchConnectPoints(branch, floor, project);

                        DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, floor, project);
                    }
                }

                foreach (ModeConvertUnit modeConvert in floor.ModeConvertUnitList)
                {
                    if (modeConvert.IsFrameChoose)
                    {
                        tempMoveX = modeConvert.Origin.X - (pOldMouse.X - pNewMouse.X);
                        tempMoveY = modeConvert.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        if ((Math.Abs(tempMoveX) > 5 || Math.Abs(tempMoveY) > 5))
                        {
                            modeConvert.HandMove = true;
                        }

                        modeConvert.Origin = new Point(tempMoveX, tempMoveY);

                        DrawConnectLines.RemoveModeConvertConnectLine(modeConvert, floor, project);
                        conLineHadNotDelete = true;
                        DrawConnectLines.RelocationModeConvertConnectPoints(modeConvert, floor, project);

                        DrawConnectLines.ResetSystemMaxDisAndFall(modeConvert.SystemNum, floor, project);
                    }
                }

                // The flag is raised only if some outdoor unit, branch or mode converter had its
                // lines removed. Rooms moved above raise it themselves inside UpdateDrawBase.
                if (conLineHadNotDelete)
                {
                    DrawConnectLines.isGetConLineAgain = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，移动当前被框选的对象时异常;UpdateFrameChoose()." + ex.ToString());
            }
        }

        /// <summary>
        /// 清除当前所框选的对象
        /// </summary>
        /// <param name="floor">当前楼层</param>
        public static void ClearFrameChoose(Floor floor)
        {
            try
            {
                // A null floor is ignored. Unlike JudgeFrameChoose, this also clears the flag on
                // the indoor units inside each room.
                if (floor != null)
                {
                    foreach (ConnectLine cl in floor.conLineList)
                    {
                        if (cl.isSelected)
                        {
                            cl.isSelected = false;
                        }
                    }
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        room.IsFrameChoose = false;

                        foreach (IDACUnit iu in room.IDACUnitList)
                        {
                            iu.IsFrameChoose = false;
                        }
                    }
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        odac.IsFrameChoose = false;
                    }

                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        branch.IsFrameChoose = false;
                    }

                    foreach (ModeConvertUnit modeConvert in floor.ModeConvertUnitList)
                    {
                        modeConvert.IsFrameChoose = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，清除当前所框选的对象时异常;ClearFrameChoose()." + ex.ToString());
            }
        }

        /// <summary>
        /// 根据房间的名称获得相应的刷子，填充显示效果
        /// </summary>
        /// <param name="strRoomType">房间的名称</param>
        /// <returns>绘制显示的画笔刷</returns>
        public static TextureBrush GetBrushForGround(string strRoomType)
        {
            try
            {
                Image BackGroundImage = null;

                // Room names select one of five textures; any unlisted name gets the same texture
                // as the group checked third. A missing file makes FromFile throw, and the catch
                // returns null, so callers receive a null brush in that case.
                if (strRoomType == "卧室" || strRoomType == "主卧" || strRoomType == "次卧" || strRoomType == "客房" || strRoomType == "工人房")
                {
                    BackGroundImage = Image.FromFile(Application.StartupPath + "/skin/woshi.jpg");
                }
                else if (strRoomType == "卫生间")
                {
                    BackGroundImage = Image.FromFile(Application.StartupPath + "/skin/weishengjian.jpg");
                }
                else if (strRoomType == "客厅" || strRoomType == "餐厅" || strRoomType == "阳台" || strRoomType == "酒窖" || strRoomType == "过道" || strRoomType == "健身室" || strRoomType == "娱乐室")
                {
                    BackGroundImage = Image.FromFile(Application.StartupPath + "/skin/keting.jpg");
                }
                else if (strRoomType == "厨房")
                {
                    BackGroundImage = Image.FromFile(Application.StartupPath + "/skin/cufang.jpg");
                }
                else if (strRoomType == "书房")
                {
                    BackGroundImage = Image.FromFile(Application.StartupPath + "/skin/shufang.jpg");
                }
                else
                {
                    BackGroundImage = Image.FromFile(Application.StartupPath + "/skin/keting.jpg");
                }

                // The loaded image is copied into a Bitmap and disposed at once, which releases
                // the file that Image.FromFile keeps open. The caller owns the returned brush.
                Bitmap Texture = new Bitmap(BackGroundImage);
                BackGroundImage.Dispose();
                TextureBrush tbGround = new TextureBrush(Texture);
                Texture.Dispose();

                return tbGround;
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，获取地板画笔的对象时异常;GetBrushForGround()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 重新设定窗户距离原点的距离
        /// </summary>
        /// <param name="window">画这个窗户</param>
        /// <param name="OriginX">鼠标放下操作的X</param>
        /// <param name="OriginY">鼠标放下操作的Y</param>
        /// <param name="wall">这个窗户在这面墙上</param>
        public static void ResetWindowLength(ref WindowUnit window, int OriginX, int OriginY, WallUnit wall)
        {
            try
            {
                // Lenght becomes the offset of the mouse point from the wall origin along the
                // wall: X for Top and Bottom windows, Y otherwise.
                if (window.MyWindowForm == DirectionEnum.Top || window.MyWindowForm == DirectionEnum.Bottom)
                {
                    window.Lenght = OriginX - wall.Origin.X;
                }
                else
                {
                    window.Lenght = OriginY - wall.Origin.Y;
                }

                // The offset is then clamped to at least half the wall thickness and so that the
                // window ends within the wall length. Example: wall origin X 100, Length 300,
                // Thickness 8, window Width 80. A click at X 102 gives 4, and a click at X 380
                // gives 220.
                if (window.Lenght < wall.Thickness / 2)
                {
                    window.Lenght = wall.Thickness / 2;
                }
                else if ((window.Lenght + window.Width) > wall.Length)
                {
                    window.Lenght = (wall.Length - window.Width);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，重新设定窗户距离原点的距离时异常;ResetWindowLength()." + ex.ToString());
            }
        }

        /// <summary>
        /// 重新设定门距离原点的距离
        /// </summary>
        /// <param name="door">画这个门</param>
        /// <param name="OriginX">鼠标放下操作的X</param>
        /// <param name="OriginY">鼠标放下操作的Y</param>
        /// <param name="wall">这个门在这面墙上</param>
        public static void ResetDoorLength(ref DoorUnit door, int OriginX, int OriginY, WallUnit wall)
        {
            try
            {
                // Same rule as ResetWindowLength: the offset along the wall, clamped between half
                // the thickness and the wall length minus the door width.
                if (door.MyDoorForm == DirectionEnum.Top || door.MyDoorForm == DirectionEnum.Bottom)
                {
                    door.Lenght = OriginX - wall.Origin.X;
                }
                else
                {
                    door.Lenght = OriginY - wall.Origin.Y;
                }

                if (door.Lenght < wall.Thickness / 2)
                {
                    door.Lenght = wall.Thickness / 2;
                }
                else if ((door.Lenght + door.Width) > wall.Length)
                {
                    door.Lenght = (wall.Length - door.Width);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中,重新设定门距离原点的距离时异常;ResetDoorLength()." + ex.ToString());
            }
        }

        #endregion

        #region 特色 墙的合并

        /// <summary>
        /// 合并墙
        /// </summary>
        /// <param name="room">一个房间</param>
        public static void UniteWall(RoomUnit room)
        {
            // Merges outer walls of the same side that lie on one line and meet end to end. The
            // left or upper wall absorbs the other: its Length grows, its end point becomes the
            // other's end point, it takes the other's blocks, and it keeps its own Num. After
            // every merge the scan restarts from the first wall (i = -1 becomes 0 after the loop
            // step), so chains of pieces collapse into one wall. The loop ends because each merge
            // removes a wall.
            try
            {
                for (int i = 0; i < room.AllOWall.Count; i++)
                {
                    for (int j = 0; j < room.AllOWall.Count; j++)
                    {
                        if (room.AllOWall[i] == room.AllOWall[j])
                        {
                            continue;
                        }
                        if ((room.AllOWall[i].WallForm == DirectionEnum.Bottom || room.AllOWall[i].WallForm == DirectionEnum.Top) && (room.AllOWall[j].WallForm == DirectionEnum.Bottom || room.AllOWall[j].WallForm == DirectionEnum.Top) && room.AllOWall[i].WallForm == room.AllOWall[j].WallForm)
                        {
                            // Example: Top walls Num 1 at (0,0) with Length 100 and Num 5 at
                            // (100,0) with Length 200 become one wall, Num 1, of Length 300 ending
                            // at (300,0). Num 5 disappears, so items saved under 5 are not
                            // restored.
                            if (room.AllOWall[i].Origin.Y == room.AllOWall[j].Origin.Y)
                            {
                                if (room.AllOWall[i].Origin.X + room.AllOWall[i].Length == room.AllOWall[j].Origin.X)
                                {
                                    room.AllOWall[i].Length += room.AllOWall[j].Length;
                                    // WLine[1] is written in place, so the surviving wall's own
                                    // line array changes.
                                    room.AllOWall[i].WLine[1] = room.AllOWall[j].WLine[1];
                                    room.AllOWall[i].DrawBaseList.AddRange(room.AllOWall[j].DrawBaseList);
                                    room.AllOWall.RemoveAt(j);
                                    i = -1;
                                    break;
                                }
                                else if (room.AllOWall[i].Origin.X == room.AllOWall[j].Origin.X + room.AllOWall[j].Length)
                                {
                                    room.AllOWall[j].Length += room.AllOWall[i].Length;
                                    room.AllOWall[j].WLine[1] = room.AllOWall[i].WLine[1];
                                    room.AllOWall[j].DrawBaseList.AddRange(room.AllOWall[i].DrawBaseList);
                                    room.AllOWall.RemoveAt(i);
                                    i = -1;
                                    break;
                                }
                            }
                        }
                        else if ((room.AllOWall[i].WallForm == DirectionEnum.Left || room.AllOWall[i].WallForm == DirectionEnum.Right) && (room.AllOWall[j].WallForm == DirectionEnum.Left || room.AllOWall[j].WallForm == DirectionEnum.Right) && room.AllOWall[i].WallForm == room.AllOWall[j].WallForm)
                        {
                            // Vertical walls merge the same way, on one X with Y ranges meeting
                            // end to end.
                            if (room.AllOWall[i].Origin.X == room.AllOWall[j].Origin.X)
                            {
                                if (room.AllOWall[i].Origin.Y + room.AllOWall[i].Length == room.AllOWall[j].Origin.Y)
                                {
                                    room.AllOWall[i].Length += room.AllOWall[j].Length;
                                    room.AllOWall[i].WLine[1] = room.AllOWall[j].WLine[1];
                                    room.AllOWall[i].DrawBaseList.AddRange(room.AllOWall[j].DrawBaseList);
                                    room.AllOWall.RemoveAt(j);
                                    i = -1;
                                    break;
                                }
                                else if (room.AllOWall[i].Origin.Y == room.AllOWall[j].Origin.Y + room.AllOWall[j].Length)
                                {
                                    room.AllOWall[j].Length += room.AllOWall[i].Length;
                                    room.AllOWall[j].WLine[1] = room.AllOWall[i].WLine[1];
                                    room.AllOWall[j].DrawBaseList.AddRange(room.AllOWall[i].DrawBaseList);
                                    room.AllOWall.RemoveAt(i);
                                    i = -1;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中,合并墙时异常;UniteWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// For each rebuilt wall, saved windows and doors under the same Num are added back if
        /// their stored Origin plus Width does not pass the wall's end point; items that no longer
        /// fit are dropped. Example: for a wall ending at X 300, a window at X 250 with Width 80
        /// reaches 330 and is not restored. IsNeat is copied back by Num. A failure on one wall is
        /// swallowed, and the loop continues.
        /// </summary>
        private static void RevertDoorWin(RoomUnit room)
        {
            foreach (WallUnit rooms in room.AllOWall)
            {
                try
                {
                    if (saveWindowForWall.Count > 0)
                    {
                        if (saveWindowForWall.ContainsKey(rooms.Num))
                        {
                            foreach (WindowUnit item in saveWindowForWall[rooms.Num])
                            {
                                if (item.MyWindowForm == DirectionEnum.Top || item.MyWindowForm == DirectionEnum.Bottom)
                                {
                                    if (item.Origin.X + item.Width <= rooms.WLine[1].X)
                                    {
                                        rooms.WindowUnitList.Add(item);
                                    }
                                }
                                else
                                {
                                    if (item.Origin.Y + item.Width <= rooms.WLine[1].Y)
                                    {
                                        rooms.WindowUnitList.Add(item);
                                    }
                                }
                            }
                        }
                    }

                    if (saveDoorForWall.Count > 0)
                    {
                        if (saveDoorForWall.ContainsKey(rooms.Num))
                        {
                            foreach (DoorUnit item in saveDoorForWall[rooms.Num])
                            {
                                if (item.MyDoorForm == DirectionEnum.Top || item.MyDoorForm == DirectionEnum.Bottom)
                                {
                                    if (item.Origin.X + item.Width <= rooms.WLine[1].X)
                                    {
                                        rooms.DoorUnitList.Add(item);
                                    }
                                }
                                else
                                {
                                    if (item.Origin.Y + item.Width <= rooms.WLine[1].Y)
                                    {
                                        rooms.DoorUnitList.Add(item);
                                    }
                                }
                            }
                        }
                    }

                    if (saveWallIsNeat.Count > 0)
                    {
                        if (saveWallIsNeat.ContainsKey(rooms.Num))
                        {
                            rooms.IsNeat = saveWallIsNeat[rooms.Num];
                        }
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 检测两外墙是否可以对齐
        /// </summary>
        /// <param name="currChooseFloor">当前楼层</param>
        /// <param name="wall">选中操作的外墙</param>
        /// <returns>可以对齐的外墙</returns>
        public static WallUnit JudgeWallNeat(Floor currChooseFloor, WallUnit wall)
        {
            // Returns the first outer wall on the floor that has the same WallForm, lies on the
            // same line as wall and meets it end to end, or null if there is none. Rooms are
            // searched in floor order, including wall's own room.
            try
            {
                foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                {
                    foreach (WallUnit wallOther in room.AllOWall)
                    {
                        if (wall.WallForm == wallOther.WallForm)
                        {
                            if (Math.Abs(wall.Origin.Y - wallOther.Origin.Y) == 0 && (wall.Origin.X == wallOther.Origin.X + wallOther.Length || wall.Origin.X + wall.Length == wallOther.Origin.X))
                            {
                                return wallOther;
                            }
                            else if (Math.Abs(wall.Origin.X - wallOther.Origin.X) == 0 && (wall.Origin.Y == wallOther.Origin.Y + wallOther.Length || wall.Origin.Y + wall.Length == wallOther.Origin.Y))
                            {
                                return wallOther;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中,检测两外墙是否可以对齐时异常;JudgeWallNeat()." + ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// 求得当前系统中房间与外机图形所占范围的最大坐标值
        /// </summary>
        public static void GetMaxLocationPoint(Floor currChooseFloor)
        {
            // Computes the range covered by all room blocks, outdoor units, branches and mode
            // converters, taking right edges from Origin.X + Width and bottom edges from Origin.Y
            // + Length. The result is stored as four points, each carrying one value: [0] max X,
            // [1] min X, [2] max Y, [3] min Y, with the other coordinate 0. A floor with none of
            // these items stores int.MinValue and int.MaxValue; a null floor leaves FarPoint
            // unchanged.
            try
            {
                Point[] pQ = new Point[4];
                if (currChooseFloor != null)
                {
                    int tempXMax = int.MinValue;
                    int tempYMax = int.MinValue;

                    int tempXMin = int.MaxValue;
                    int tempYMin = int.MaxValue;
                    int xMax;
                    int yMax;
                    int xMin;
                    int yMin;

                    foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                    {
                        foreach (DrawBase item in room.AllDrawBase)
                        {
                            xMax = item.Origin.X + item.Width;
                            yMax = item.Origin.Y + item.Length;
                            if (xMax > tempXMax)
                            {
                                tempXMax = xMax;
                            }
                            if (yMax > tempYMax)
                            {
                                tempYMax = yMax;
                            }

                            xMin = item.Origin.X;
                            yMin = item.Origin.Y;
                            if (xMin < tempXMin)
                            {
                                tempXMin = xMin;
                            }
                            if (yMin < tempYMin)
                            {
                                tempYMin = yMin;
                            }
                        }
                    }

                    foreach (ODACUnit odac in currChooseFloor.ODACUnitList)
                    {
                        xMax = odac.Origin.X + odac.Width;
                        yMax = odac.Origin.Y + odac.Length;
                        if (xMax > tempXMax)
                        {
                            tempXMax = xMax;
                        }
                        if (yMax > tempYMax)
                        {
                            tempYMax = yMax;
                        }

                        xMin = odac.Origin.X;
                        yMin = odac.Origin.Y;
                        if (xMin < tempXMin)
                        {
                            tempXMin = xMin;
                        }
                        if (yMin < tempYMin)
                        {
                            tempYMin = yMin;
                        }
                    }

                    foreach (BranchUnit branch in currChooseFloor.BranchUnitList)
                    {
                        xMax = branch.Origin.X + branch.Width;
                        yMax = branch.Origin.Y + branch.Length;
                        if (xMax > tempXMax)
                        {
                            tempXMax = xMax;
                        }
                        if (yMax > tempYMax)
                        {
                            tempYMax = yMax;
                        }

                        xMin = branch.Origin.X;
                        yMin = branch.Origin.Y;
                        if (xMin < tempXMin)
                        {
                            tempXMin = xMin;
                        }
                        if (yMin < tempYMin)
                        {
                            tempYMin = yMin;
                        }
                    }

                    foreach (ModeConvertUnit modeConvert in currChooseFloor.ModeConvertUnitList)
                    {
                        xMax = modeConvert.Origin.X + modeConvert.Width;
                        yMax = modeConvert.Origin.Y + modeConvert.Length;
                        if (xMax > tempXMax)
                        {
                            tempXMax = xMax;
                        }
                        if (yMax > tempYMax)
                        {
                            tempYMax = yMax;
                        }

                        xMin = modeConvert.Origin.X;
                        yMin = modeConvert.Origin.Y;
                        if (xMin < tempXMin)
                        {
                            tempXMin = xMin;
                        }
                        if (yMin < tempYMin)
                        {
                            tempYMin = yMin;
                        }
                    }

                    pQ[0] = new Point(tempXMax, 0);
                    pQ[1] = new Point(tempXMin, 0);
                    pQ[2] = new Point(0, tempYMax);
                    pQ[3] = new Point(0, tempYMin);

                    currChooseFloor.FarPoint = pQ;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中,求当前系统中房间与外机图形所占范围的最大坐标值时异常;GetMaxLocationPoint()." + ex.ToString());
            }
        }

        /// <summary>
        /// 使用两个滚动条 进行系统内容整体移动
        /// </summary>
        /// <param name="project">工程文件</param>
        /// <param name="floor">楼层文件</param>
        /// <param name="xValue">横向移动的数值</param>
        /// <param name="yValue">竖向移动的数值</param>
        /// <param name="undoMag">可撤销文件</param>
        public static void UpdateFrameChoose(ProjectInfo project, Floor floor, int xValue, int yValue, UndoManager undoMag)
        {
            // Shifts the whole floor by (-xValue, -yValue). This covers rooms, outdoor units,
            // branches, mode converters, connection lines and LocationHelper's point, plus the
            // objects held by undo and redo commands, so objects restored by undo or redo get the
            // same shift. A zero shift returns at once. Example: xValue 30, yValue 0 moves
            // everything 30 units left.
            try
            {
                if (xValue == 0 && yValue == 0)
                {
                    return;
                }

                int tempMoveX;
                int tempMoveY;
                Point pTemp;
                Point pTemp2;
                int moveX;
                int moveY;

                if (undoMag != null)
                {
                    // DeleteCommand entries in UndoList and AddCommand entries in RedoStack hold
                    // their own room, branch and mode converter objects, and these are shifted by
                    // the same amount. Their rooms go through UpdateDrawBaseWithNonDeleteLine,
                    // which also relocates connect points against the current floor.
                    foreach (object item in undoMag.UndoList)
                    {
                        UndoInfo undoInfo = (UndoInfo)item;

                        if (undoInfo.m_undoCommand is DeleteCommand)
                        {
                            DeleteCommand command = (DeleteCommand)undoInfo.m_undoCommand;

                            RoomUnit room = command.GetBeforeRoom();
                            if (room != null)
                            {
                                tempMoveX = room.Origin.X - xValue;
                                tempMoveY = room.Origin.Y - yValue;
                                pTemp = new Point(tempMoveX, tempMoveY);
                                pTemp2 = room.Origin;
                                // moveX and moveY reduce to -xValue and -yValue.
                                moveX = pTemp.X - pTemp2.X;
                                moveY = pTemp.Y - pTemp2.Y;

                                UpdateDrawBaseWithNonDeleteLine(project, floor, room, moveX, moveY); //目标不会删除连接线，以为它会重新绘制出来
                            }

                            BranchUnit branch = command.GetBeforeBranch();
                            if (branch != null)
                            {
                                tempMoveX = branch.Origin.X - xValue;
                                tempMoveY = branch.Origin.Y - yValue;

                                branch.Origin = new Point(tempMoveX, tempMoveY);
                            }

                            ModeConvertUnit modeConvert = command.GetBeforeModeConvert();
                            if (modeConvert != null)
                            {
                                tempMoveX = modeConvert.Origin.X - xValue;
                                tempMoveY = modeConvert.Origin.Y - yValue;

                                modeConvert.Origin = new Point(tempMoveX, tempMoveY);
                            }
                        }
                    }

                    foreach (object item in undoMag.RedoStack)
                    {
                        UndoInfo undoInfo = (UndoInfo)item;
                        if (undoInfo.m_undoCommand is AddCommand)
                        {
                            AddCommand command = (AddCommand)undoInfo.m_undoCommand;

                            RoomUnit room = command.GetBeforeRoom();
                            if (room != null)
                            {
                                tempMoveX = room.Origin.X - xValue;
                                tempMoveY = room.Origin.Y - yValue;
                                pTemp = new Point(tempMoveX, tempMoveY);
                                pTemp2 = room.Origin;
                                moveX = pTemp.X - pTemp2.X;
                                moveY = pTemp.Y - pTemp2.Y;

                                UpdateDrawBaseWithNonDeleteLine(project, floor, room, moveX, moveY); //目标不会删除连接线，以为它会重新绘制出来
                            }

                            BranchUnit branch = command.GetBeforeBranch();
                            if (branch != null)
                            {
                                tempMoveX = branch.Origin.X - xValue;
                                tempMoveY = branch.Origin.Y - yValue;

                                branch.Origin = new Point(tempMoveX, tempMoveY);
                            }

                            ModeConvertUnit modeConvert = command.GetBeforeModeConvert();
                            if (modeConvert != null)
                            {
                                tempMoveX = modeConvert.Origin.X - xValue;
                                tempMoveY = modeConvert.Origin.Y - yValue;

                                modeConvert.Origin = new Point(tempMoveX, tempMoveY);
                            }
                        }
                    }
                }

                //辅助器的位置比较特殊
                Point pLocation = LocationHelper.pLocation;
                // This point belongs to no floor object, so it is shifted here directly.
                LocationHelper.pLocation = new Point(pLocation.X - xValue, pLocation.Y - yValue);
                //可显示房间外墙和图块
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    tempMoveX = room.Origin.X - xValue;
                    tempMoveY = room.Origin.Y - yValue;
                    pTemp = new Point(tempMoveX, tempMoveY);
                    pTemp2 = room.Origin;
                    moveX = pTemp.X - pTemp2.X;
                    moveY = pTemp.Y - pTemp2.Y;

                    UpdateDrawBaseWithNonDeleteLine(project, floor, room, moveX, moveY); //目标不会删除连接线，以为它会重新绘制出来
                }

                #region 仅限外机、分歧管、模式转换器

                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    tempMoveX = odac.Origin.X - xValue;
                    tempMoveY = odac.Origin.Y - yValue;
                    odac.Origin = new Point(tempMoveX, tempMoveY);
                    // Outdoor units keep their lines. The distance update and IsODACFanDirection
                    // run for the new position.
                    DrawACUtil.UpdateDistanceToWallForODAC(odac, floor);  //更新外机到房间墙壁的距离

                    DrawConnectLines.IsODACFanDirection(project, floor, odac, null);

                    odac.isSetHeight = false;
                    odac.isSetlength = false;
                }

                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    tempMoveX = branch.Origin.X - xValue;
                    tempMoveY = branch.Origin.Y - yValue;
                    branch.Origin = new Point(tempMoveX, tempMoveY);

                    // Branches and mode converters have their connect points relocated and their
                    // system reset, but no lines are removed.
                    DrawConnectLines.RelocationBranchConnectPoints(branch, floor, project);

                    DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, floor, project);
                }

                foreach (ModeConvertUnit modeConvert in floor.ModeConvertUnitList)
                {
                    tempMoveX = modeConvert.Origin.X - xValue;
                    tempMoveY = modeConvert.Origin.Y - yValue;
                    modeConvert.Origin = new Point(tempMoveX, tempMoveY);

                    DrawConnectLines.RelocationModeConvertConnectPoints(modeConvert, floor, project);

                    DrawConnectLines.ResetSystemMaxDisAndFall(modeConvert.SystemNum, floor, project);
                }

                #endregion

                // The flag is cleared because this path moves the existing lines itself instead of
                // removing and rebuilding them.
                DrawConnectLines.isGetConLineAgain = false;  //移动不删除线操作和删除线操作，对线的操作步不一样

                foreach (ConnectLine value in floor.conLineList)
                {
                    // Both the current and the prime end points of every line are shifted by the
                    // same amount.
                    value.headPoint = new Point(value.headPoint.X - xValue, value.headPoint.Y - yValue);
                    value.tailPoint = new Point(value.tailPoint.X - xValue, value.tailPoint.Y - yValue);

                    value.primeHeadPoint = new Point(value.primeHeadPoint.X - xValue, value.primeHeadPoint.Y - yValue);
                    value.primeTailPoint = new Point(value.primeTailPoint.X - xValue, value.primeTailPoint.Y - yValue);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中,使用两个滚动条 进行系统内容整体移动时异常;UpdateFrameChoose()." + ex.ToString());
            }
        }

        /// <summary>
        /// 若有阳台，则阳台的所有墙与其他相邻的墙均处理做外墙
        /// </summary>
        /// <param name="floor">楼层</param>
        public static void ChangeWallForBalcony(Floor floor)
        {
            // Runs InspectAllRoomOutsideWall for every room whose strRoomName equals the literal
            // checked. Each call saves that room's inner walls first.
            try
            {
                if (floor != null)
                {
                    if (floor.AllRoomUnit.Count > 0)
                    {
                        foreach (RoomUnit room in floor.AllRoomUnit)
                        {
                            if (room.strRoomName == "阳台")
                            {
                                if (!room.isLocked)
                                {
                                    DrawRoomUnit.InspectAllRoomOutsideWall(floor, room);
                                }
                                else
                                {
                                    // InspectAllRoomOutsideWall returns early for a locked room,
                                    // so the lock is turned off for the call and turned back on
                                    // after. Because that method catches its own exceptions, the
                                    // second flip always runs.
                                    room.isLocked = !room.isLocked;
                                    DrawRoomUnit.InspectAllRoomOutsideWall(floor, room);
                                    room.isLocked = !room.isLocked;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中,若有阳台，则阳台的所有墙与其他相邻的墙均处理做外墙;ChangeWallForBalcony()." + ex.ToString());
            }
        }

        #endregion
    }
}
