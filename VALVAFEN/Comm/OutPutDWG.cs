/*
 * Produces an AutoCAD system diagram for one floor. Drawodus lays out the outdoor units in a row,
 * then walks the piping tree downstream through PipingHelper, recursing via drawBranch and
 * DrawModeCovert into DrawIdus. Along the way it records every unit position and pipe segment in
 * the instance's dictionaries and lists, while addX acts as a shared horizontal cursor that moves
 * right. Indoor units are first parked at the placeholder height TopY, because their common row is
 * known only once the deepest one is reached; ConvertidusY holds that row. DrawDwg then swaps the
 * placeholder for the real row and inserts the blocks, pipes, wiring, fuse and table through
 * AutoCadHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using GarsaLin.Common;
using AlteVan;
using VALVAFEN.CAD;
using VALVAFEN.ModelView;
using VALVAFEN.Common;

namespace VALVAFEN.Comm
{
    /// <summary>
    /// Layout state lives in instance fields that are only added to and never cleared. A second
    /// Drawodus on the same instance re-adds the same ODU points, and Dictionary.Add throws, so one
    /// instance serves one drawing.
    /// </summary>
    public class OutPutDWG
    {
        /// <summary>
        /// Block drawings are read from the dwg\CHS folder under the application's startup folder;
        /// DrawDwg appends a file name such as IDU.dwg.
        /// </summary>
        static string path = Application.StartupPath + "\\dwg\\" + "CHS" + "\\";
     	/// <summary>
     	/// Placeholder Y for the indoor-unit row and for line ends that reach it. Layout starts at
     	/// Y 500 and only moves down, so no real position equals 1000. That is what lets the
     	/// GetTrue* methods find it and replace it with ConvertidusY.
     	/// </summary>
     	static int TopY = 1000;
        /// <summary>
        /// Lowest Y ever passed to DrawIdus, starting at 500, and later the single row all indoor
        /// units share. Example: an IDU under a mode converter under the system gets Y 400 - 150 =
        /// 250, so every IDU is drawn at 250.
        /// </summary>
        int ConvertidusY = 500;
        /// <summary>
        /// Horizontal cursor added to each unit's X. DrawIdus advances it by 150 and a direct IDU
        /// child of the system by another 80, so units reached later sit further right.
        /// </summary>
        int addX = 0;
        /// <summary>
        /// Counts the ODU and IDU blocks inserted in DrawDwg and becomes the table's row count, so
        /// it is complete only after both loops.
        /// </summary>
        int unitCount = 0;
        /// <summary>
        /// Outdoor unit position mapped to the model text shown on its block; positions are
        /// distinct because their X values differ by 100.
        /// </summary>
        Dictionary<Point, string> oduspoint = new Dictionary<Point, string>();
        Dictionary<BranchUnit, Point> branchpoint = new Dictionary<BranchUnit, Point>();
        Dictionary<ModeConvertUnit, Point> modelConvertpoint = new Dictionary<ModeConvertUnit, Point>();
        Dictionary<IDACUnit, Point> iduspoint = new Dictionary<IDACUnit, Point>();
        /// <summary>
        /// Pipe segments, start point to end point. Because a segment is keyed by its start, each
        /// segment needs a distinct start point or Add throws.
        /// </summary>
        Dictionary<Point, Point> connectpoint = new Dictionary<Point, Point>();
        /// <summary>
        /// Written by GettrueContral when its flag is true; DrawDwg places the fuse block relative
        /// to it.
        /// </summary>
        Point BreakerPoint = new Point();
        Point odusBreaker = new Point();
        /// <summary>
        /// One control-wiring point per indoor unit, 18 left of it, held at TopY until
        /// GettrueContral moves it to the final row.
        /// </summary>
        List<Point> listcontralpoint = new List<Point>();
        /// <summary>
        /// One wiring point per indoor unit, 20 left of it, joined into the chain that ends at the
        /// breaker.
        /// </summary>
        List<Point> listiduselect = new List<Point>();
          
        /// <summary>
        /// Renders what Drawodus collected and is called at its end. The order of steps matters.
        /// GetTrueidus and GetTrueIdusPoint need ConvertidusY to be final. GettrueContral with flag
        /// true must set BreakerPoint before the fuse is inserted. unitCount is complete only after
        /// the ODU and IDU loops, just before the table is built.
        /// </summary>
        public void DrawDwg(Floor floor)
        {
            Autodesk.AutoCAD.Interop.Common.AcadAttributeReference currInfo;
            AutoCadHelper help = new AutoCadHelper();

            help.LoadLine();

            foreach (var value in modelConvertpoint)
            {
                Point point = value.Value;
                help.GetBlocksFromDwg(path + "ModuleConvert_8.dwg", 3);
                Autodesk.AutoCAD.Interop.Common.AcadBlockReference reference = help.InsertBlock(point.X, point.Y, "ModelConVert", 1, 1, 1, 0) as Autodesk.AutoCAD.Interop.Common.AcadBlockReference;
                help.SetEntityColor(reference, 1);
                help.AddText(point.X, point.Y - 10, 12, value.Key.Model);
            }           
            foreach (var value in oduspoint)
            {
                Point point = value.Key;
                help.GetBlocksFromDwg(path + "ODU_Mod.dwg", 3);
                // The block for each ODU or component is inserted at scale 1, and each insert
                // counts toward the table rows.
                Autodesk.AutoCAD.Interop.Common.AcadBlockReference reference = help.InsertBlock(point.X, point.Y, "ODUS", 1, 1, 1, 0) as Autodesk.AutoCAD.Interop.Common.AcadBlockReference;
                unitCount++;
                if (reference != null)
                {
                    if (reference.HasAttributes)
                    {
                        var atts1 = reference.GetAttributes();
                        foreach (var att1 in atts1)
                        {
                            currInfo = att1 as Autodesk.AutoCAD.Interop.Common.AcadAttributeReference;
                            string temp1 = currInfo.TextString;//原文
                            // Only the MODEL attribute is replaced with the model or component
                            // name; other attributes keep the block's text.
                            if (currInfo.TagString == "MODEL")
                            {
                                currInfo.TextString = value.Value;
                            }
                        }
                    }
                }
            }
            // Frame around the ODU row, drawn in colour 2.
            Dictionary<Point, Point> oduscon = Getoudsconnect(oduspoint);
            foreach (KeyValuePair<Point, Point> kv in oduscon)
            {
                Point beginpoint = kv.Key;
                Point endpoint = kv.Value;
                object obj = help.AddLine2(beginpoint.X, beginpoint.Y, endpoint.X, endpoint.Y);
                help.SetEntityColor(obj, 2);
            }
            foreach (var value in branchpoint)
            {
                Point point = value.Value;
                help.GetBlocksFromDwg(path + "FQG-2.dwg", 3);
                // Branch blocks go in at double scale; the ID attribute takes the branch flag and
                // FQ takes the branch model.
                Autodesk.AutoCAD.Interop.Common.AcadBlockReference block = help.InsertBlock(point.X, point.Y, "Branch", 2, 2, 1, 0) as Autodesk.AutoCAD.Interop.Common.AcadBlockReference;
                if (block != null)
                {
                    if (block.HasAttributes)
                    {
                        var atts1 = block.GetAttributes();
                        foreach (var att1 in atts1)
                        {
                            currInfo = att1 as Autodesk.AutoCAD.Interop.Common.AcadAttributeReference;
                            string temp1 = currInfo.TextString;//原文
                            if (currInfo.TagString == "ID")
                            {
                                currInfo.TextString = value.Key.BranchFlag;
                            }
                            if (currInfo.TagString == "FQ")
                            {
                                currInfo.TextString = value.Key.Model;
                            }
                        }
                    }
                }
            }
            // Moves every IDU from the TopY placeholder to the common row with X unchanged.
            // Reassigning the field means GetContralconnet later also sees the final positions.
            iduspoint = GetTrueidus(iduspoint);
            double isHotIDU = Utiltity.ConvertDouble(View_Common.CurProjectInfo.Frequency);
            double IsHeatPump = Utiltity.ConvertDouble(View_Common.CurProjectInfo.IsHeatPump);
            foreach (var value in iduspoint)
            {
                Point point = value.Value;
                // 选定的型号在房间里该室内机的视图中（同 Excel、Word、PDF 报表）
                db5DataSet.idusRow list = null;
                // Every room is searched and the loop does not stop at a match. If several views
                // hold this IDU id, the last room's selection is used; with no match list stays
                // null.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    View_IDUS view = room.ListViewIDUS.Find(v => v.IN_Unit.IDACUnitId == value.Key.IDACUnitId);
                    if (view != null)
                        list = view.GetSelectModelItem();
                }
                help.GetBlocksFromDwg(path + "IDU.dwg", 3);
                Autodesk.AutoCAD.Interop.Common.AcadBlockReference reference = help.InsertBlock(point.X, point.Y, "IDUS", 2, 2, 1, 0) as Autodesk.AutoCAD.Interop.Common.AcadBlockReference;
                unitCount++;
                if (reference != null)
                {
                    if (reference.HasAttributes)
                    {
                        var atts1 = reference.GetAttributes();
                        foreach (var att1 in atts1)
                        {
                            currInfo = att1 as Autodesk.AutoCAD.Interop.Common.AcadAttributeReference;
                            string temp1 = currInfo.TextString;//原文
                            // IDUs without a model keep the block's default attribute text.
                            if (list != null)
                            {
                                // The selected model's pipe diameter, pipe count, customer name
                                // and breaker rating fill the XJ, XS, ROOMNO and FUSECAP
                                // attributes.
                                if (currInfo.TagString == "XJ")
                                {
                                    currInfo.TextString = list.PLineDia.ToString();
                                }
                                if (currInfo.TagString == "XS")
                                {
                                    currInfo.TextString = list.PLineCount.ToString();
                                }
                                if (currInfo.TagString == "ROOMNO")
                                {
                                    currInfo.TextString = list.NameCustomer.ToString();
                                }
                                if (currInfo.TagString == "FUSECAP")
                                {
                                    currInfo.TextString = list.Breaker;
                                }
                            }
                           
                        }
                    }
                }
            }
            // Pipe segments that end at TopY are redirected to the final IDU row; their start
            // points are left as they are.
            connectpoint = GetTrueIdusPoint(connectpoint);
            foreach (KeyValuePair<Point, Point> kv in connectpoint)
            {
                Point beginpoint = kv.Key;
                Point endpoint = kv.Value;
                object obj = help.AddOneHidenLine(beginpoint.X, beginpoint.Y, endpoint.X, endpoint.Y);
                help.SetEntityColor(obj, 1);
            }

            // Moves the points to the final row and appends BreakerPoint, which this same call
            // sets. The chain therefore ends at the breaker, left of the leftmost IDU.
            listiduselect = GettrueContral(listiduselect, true);
            for (int i = 0; i < listiduselect.Count - 1; i++)
            {
                // Consecutive points are joined 50 above the row. With n IDUs plus the breaker
                // this draws n segments, the last running from the last IDU drawn back to the
                // breaker.
                object obj = help.AddLine2(listiduselect[i].X, listiduselect[i].Y + 50, listiduselect[i + 1].X, listiduselect[i + 1].Y + 50);
                help.SetEntityColor(obj, 7);
            }

            help.GetBlocksFromDwg(path + "FUSE.dwg", 3);
            // The fuse block sits 90 left of and 30 above BreakerPoint, so the GettrueContral call
            // above must come first.
            Autodesk.AutoCAD.Interop.Common.AcadBlockReference refere = help.InsertBlock(BreakerPoint.X - 90, BreakerPoint.Y+30, "Breaker", 4, 4, 1, 0) as Autodesk.AutoCAD.Interop.Common.AcadBlockReference;
           
            // With flag false the points are only moved to the row; no breaker point is appended
            // and BreakerPoint is left as set above.
            listcontralpoint = GettrueContral(listcontralpoint, false);
            for (int i = 0; i < listcontralpoint.Count - 1; i++)
            {
                // Control wiring is joined 50 below the row, in colour 5 like its link to the ODUs
                // drawn next.
                object obj = help.AddLine2(listcontralpoint[i].X, listcontralpoint[i].Y - 50, listcontralpoint[i + 1].X, listcontralpoint[i + 1].Y - 50);
                help.SetEntityColor(obj, 5);
            }
            Dictionary<Point, Point> dic = GetContralconnet(iduspoint, oduspoint);
            foreach (KeyValuePair<Point, Point> kv in dic)
            {
                Point beginpoint = kv.Key;
                Point endpoint = kv.Value;
                object obj = help.AddLine2(beginpoint.X, beginpoint.Y, endpoint.X, endpoint.Y);
                help.SetEntityColor(obj, 5);
            }
            //建立一个table
            object table = help.AddTable(-120, 500, unitCount, 2, 15, 40, true);
            help.SetEntityColor(table, 5);
            //为table添加内容
            help.TableCellsText(table, 0, 0, 9, floor.FloorName);
        }
        /// <summary>
        /// 输出室外机
        /// </summary>
        public void Drawodus(Floor floor)
        {
            try
            {
                // Expands each outdoor unit into the models actually drawn. A Components value of
                // "-" means the unit itself; otherwise each comma-separated component gets its own
                // block.
                List<string> odulist = new List<string>();
                foreach(var item in floor.ODACUnitList)
                {
                    var odus = ODUSHelper.GetODUSByName(item.Model);
                    if (odus.Components=="-")
                    {
                        odulist.Add(item.Model);
                    }
                    else
                    {
                        string[] list = odus.Components.Split(new char[] { ',' });
                        foreach (var a in list)
                        {
                            string b = a;
                            odulist.Add(b);
                        }
                    }
                }
                // ODUs go left to right on Y 500 from X 200, 100 apart, because i grows by 100 and
                // is multiplied by 1: 200, 300, 400.
                int x = 200;
                int y = 500;
                int i = 0;
                foreach (var item in odulist)
                {
                    var m = item;
                    Point point = new Point();
                    point.X = x + i * 1;
                    point.Y = y;
                    oduspoint.Add(point, m);
                    i = i + 100;
                }
                // The first outdoor unit's system number is the root of the downstream walk; an
                // empty ODACUnitList makes this index throw.
                string sysno = floor.ODACUnitList[0].SystemNum;
                List<object> obj = PipingHelper.GetDownStreamObjByID(sysno);
                foreach (var item2 in obj)
                {
                    BranchUnit branch = new BranchUnit();
                    ModeConvertUnit modeconvert = new ModeConvertUnit();
                    IDACUnit idus = new IDACUnit();
                    
                    // Children are told apart by comparing ToString with full type names. Anything
                    // matching neither name is handled as an indoor unit.
                    if (item2.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                    {
                        Point beginpoint = new Point();
                        Point endpoint = new Point();
                        // Each child of the system gets a drop from just under the ODUs at its own
                        // column, x plus the current addX, so each start point is distinct.
                        beginpoint.X = x + addX;
                        beginpoint.Y = y-10;
                        endpoint.X = x + addX;
                        // Drops from the ODU row are 95 long for a branch, 145 for a mode
                        // converter and 90 for an IDU.
                        endpoint.Y = beginpoint.Y - 95;
                        connectpoint.Add(beginpoint, endpoint);
                        
                        branch = item2 as BranchUnit;
                        // Children are laid out one level lower, at Y 400; the callee adds addX to
                        // X itself.
                        drawBranch(branch, x , y - 100);
                    }
                    else if (item2.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
                    {
                        Point beginpoint = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = x + addX;
                        beginpoint.Y = y - 10;
                        endpoint.X = x + addX;
                        endpoint.Y = beginpoint.Y - 145;
                        connectpoint.Add(beginpoint, endpoint);
                        modeconvert = item2 as ModeConvertUnit;
                        DrawModeCovert(modeconvert, x, y - 100);
                    }
                    else
                    {
                        Point beginpoint = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = x + addX;
                        beginpoint.Y = y - 10;
                        endpoint.X = x + addX;
                        endpoint.Y = beginpoint.Y - 90;
                        connectpoint.Add(beginpoint, endpoint);
                        idus = item2 as IDACUnit;
                        DrawIdus(idus, x, y - 100);
                        // A direct IDU child moves the cursor 80 beyond the 150 that DrawIdus
                        // already added, 230 in total.
                        addX += 80;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Drawing starts only after the whole tree is walked, since the IDU row and the
            // breaker position depend on every unit.
            DrawDwg(floor);
        }

        /// <summary>
        /// Records a branch at X plus the cursor and walks its children, with i counting those
        /// already handled. The first child hangs straight below the branch. Later ones leave 8 to
        /// the right and run across to wherever the cursor now stands, because earlier children
        /// moved addX. Example: a branch at X 200 with addX 0 and two IDU children. The first drops
        /// from (200, Y-30) and takes X 200, and addX becomes 150. The second runs across at Y-50
        /// from 208 to 350 before dropping.
        /// </summary>
        private void drawBranch(BranchUnit branch,int X,int Y)
        {
            int i=0;
            Point point = new Point();
            point.X = X+(addX);
            point.Y = Y;
            branchpoint.Add(branch, point);
            string BranchId = branch.BranchUnitId.ToString();
            List<object> obj= PipingHelper.GetDownStreamObjByID(BranchId);
            foreach (var item3 in obj)
            {
                BranchUnit branch1 = new BranchUnit();
                ModeConvertUnit modeconvert1 = new ModeConvertUnit();
                IDACUnit idus1 = new IDACUnit();
                if (item3.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                {
                    if (i == 0)
                    {
                        Point beginpoint = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = point.X;
                        beginpoint.Y = Y - 40;
                        endpoint.X = point.X;
                        endpoint.Y = Y - 95;
                        connectpoint.Add(beginpoint, endpoint);
                    }
                    else
                    {
                        Point beginpoint = new Point();
                        Point midpoint = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = point.X+8;
                        beginpoint.Y = Y - 40;
                        midpoint.X = X + addX;
                        midpoint.Y = Y - 40;
                        endpoint.X = X + addX;
                        endpoint.Y = Y - 95;
                        connectpoint.Add(beginpoint, midpoint);
                        connectpoint.Add(midpoint, endpoint);
                    }
                    branch1 = item3 as BranchUnit;
                    i++;
                    // Sub-branches recurse with the same X and 100 lower. Nesting depth therefore
                    // sets how low IDUs end up, which ConvertidusY records.
                    drawBranch(branch1, X, Y - 100);
                }
                else if (item3.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
                {
                    if (i == 0)
                    {
                        Point beginpoint = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = point.X;
                        beginpoint.Y = Y - 40;
                        endpoint.X = point.X;
                        endpoint.Y = Y - 92;
                        connectpoint.Add(beginpoint, endpoint);
                    }
                    else
                    {
                        Point beginpoint = new Point();
                        Point midpoint = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = point.X + 8;
                        beginpoint.Y = Y - 40;
                        midpoint.X = X + addX;
                        midpoint.Y = Y - 40;
                        endpoint.X = X + addX;
                        endpoint.Y = Y - 92;
                        connectpoint.Add(beginpoint, midpoint);
                        connectpoint.Add(midpoint, endpoint);
                    }
                   modeconvert1 = item3 as ModeConvertUnit;
                    // A converter under a branch is shifted 25 left, and DrawModeCovert takes a
                    // further 35 for its own children.
                    DrawModeCovert(modeconvert1, X-25, Y - 100);
                    i++;
                }
                else
                {
                    if (i == 0)
                    {
                        Point beginpoint = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = point.X;
                        beginpoint.Y = Y - 30;
                        endpoint.X = point.X;
                        // IDU pipes end at the TopY placeholder, which DrawDwg replaces with the
                        // real row.
                        endpoint.Y = TopY;
                        connectpoint.Add(beginpoint, endpoint);
                    }
                    else
                    {
                        Point beginpoint = new Point();
                        Point midpoint = new Point();
                        Point pointtemp = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = point.X+8;
                        beginpoint.Y = Y - 40;
                        midpoint.X = beginpoint.X;
                        midpoint.Y = beginpoint.Y - 10;
                        pointtemp.X = X + addX;
                        pointtemp.Y = midpoint.Y;
                        endpoint.X = pointtemp.X;
                        endpoint.Y = TopY;
                        connectpoint.Add(beginpoint, midpoint);
                        connectpoint.Add(midpoint, pointtemp);
                        connectpoint.Add(pointtemp, endpoint);
                    }
                    idus1 = item3 as IDACUnit;
                    DrawIdus(idus1, X, Y - 100);
                    i++;
                }
            }
        }

        /// <summary>
        /// Records a mode converter and fans its children out from its base, 35 left and 150 below
        /// its own X and Y. num is the child count and only divides inside the loop, so a converter
        /// with no children never divides by zero. Each later child starts 18 further right and
        /// turns 10 (branches) or 8 (IDUs) higher, which keeps the runs apart. Example with num 2:
        /// child 0 of the IDU kind starts at point.X-35-5+50 = point.X+10, and child 1 at
        /// point.X+28.
        /// </summary>
        private void DrawModeCovert(ModeConvertUnit modelcovert, int X, int Y)
        {
            int i = 0;
            Point point = new Point();
            point.X = X + (addX);
            point.Y = Y;
            modelConvertpoint.Add(modelcovert, point);
            string modelconvertuuid = modelcovert.ModeConvertUnitId.ToString();
            List<object> obj = PipingHelper.GetDownStreamObjByID(modelconvertuuid);
            int num = obj.Count;
            foreach (var item3 in obj)
            {
                BranchUnit branch1 = new BranchUnit();
                ModeConvertUnit modeconvert1 = new ModeConvertUnit();
                IDACUnit idus1 = new IDACUnit();
                if (item3.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                {
                    if (i == 0)
                    {
                        Point beginpoint = new Point();
                        Point endpoint = new Point();
                        // The first branch child runs from its fan-out point to the column 35 left
                        // of X+addX. The line slants unless 120/num is 0, which needs num over
                        // 120.
                        beginpoint.X = X + addX - 35+120/num;
                        beginpoint.Y = Y - 20;
                        endpoint.X = X + addX -35;
                        endpoint.Y = Y - 95;
                        connectpoint.Add(beginpoint, endpoint);
                    }
                    else
                    {
                        Point beginpoint = new Point();
                        Point midpoint = new Point();
                        Point pointtemp = new Point();
                        Point endpoint = new Point();
                        beginpoint.X = point.X - 35 + 18*i-5+120/num;
                        beginpoint.Y = point.Y - 20;
                        midpoint.X = beginpoint.X;
                        // The turn height is Y-110 plus 10 per index, so later children turn
                        // higher up.
                        midpoint.Y = point.Y - 20-90+10*i;
                        pointtemp.X = X - 35 + addX;
                        pointtemp.Y = midpoint.Y;
                        endpoint.X = pointtemp.X;
                        endpoint.Y = Y - 95;
                        connectpoint.Add(beginpoint, midpoint);
                        connectpoint.Add(midpoint, pointtemp);
                        connectpoint.Add(pointtemp, endpoint);
                    }
                    branch1 = item3 as BranchUnit;
                    drawBranch(branch1, X-35, Y -150);
                    i++;
                }
                else
                {
                    Point beginpoint = new Point();
                    Point midpoint = new Point();
                    Point pointtemp = new Point();
                    Point endpoint = new Point();
                    beginpoint.X = point.X-35 + 18 * i-5 + 100 / num;
                    beginpoint.Y = point.Y-20;
                    midpoint.X = beginpoint.X;
                    midpoint.Y = point.Y - 20 - 75+8*i;
                    pointtemp.X = X - 35 + addX;
                    pointtemp.Y = midpoint.Y;
                    endpoint.X = pointtemp.X;
                    endpoint.Y = TopY;
                    connectpoint.Add(beginpoint, midpoint);
                    connectpoint.Add(midpoint, pointtemp);
                    connectpoint.Add(pointtemp, endpoint);
                    idus1 = item3 as IDACUnit;
                    DrawIdus(idus1, X-35, Y - 150);
                    i++;
                }
            }
        }
        /// <summary>
        /// Places an indoor unit at the cursor on the TopY placeholder row. Both arms store the
        /// same point; only the Y argument differs, lowering ConvertidusY when smaller, so the
        /// deepest level sets the common row. Each call adds 150 to addX and appends one
        /// breaker-chain point and one control point. Both lists therefore keep the order in which
        /// units are drawn.
        /// </summary>
        private void DrawIdus(IDACUnit idus, int X,int Y)
        {

            Point point = new Point();
            if (Y < ConvertidusY)
            {
                ConvertidusY = Y;
                point.X =X+(addX);
                point.Y = TopY;
                iduspoint.Add(idus, point);
            }
            else
            {
                point.X = X + (addX);
                point.Y = TopY;
                iduspoint.Add(idus, point);
            }
            addX += 150;
            Point lineselectpoint = new Point();
            lineselectpoint.X = point.X-20;
            lineselectpoint.Y = TopY;
            listiduselect.Add(lineselectpoint);
            Point linepointcontral = new Point();
            linepointcontral.X = point.X-18;
            linepointcontral.Y = TopY;
            listcontralpoint.Add(linepointcontral);
        }
        /// <summary>
        /// Returns a copy in which ends at TopY take ConvertidusY. Start points are never built at
        /// TopY, so only ends are checked.
        /// </summary>
        private Dictionary<Point, Point> GetTrueIdusPoint(Dictionary<Point, Point> dicTemp)
        {
            Dictionary<Point, Point> dictemp = new Dictionary<Point, Point>();
            foreach (var item in dicTemp)
            {
                if (item.Value.Y == TopY)
                {
                    Point point = new Point();
                    point.X = item.Value.X;
                    point.Y = ConvertidusY;
                    dictemp.Add(item.Key, point);
                }
                else
                {
                    dictemp.Add(item.Key, item.Value);
                }
            }
            return dictemp;
        }
        /// <summary>
        /// Same placeholder swap for IDU positions, keyed by unit; only the row changes.
        /// </summary>
        private Dictionary<IDACUnit, Point> GetTrueidus(Dictionary<IDACUnit, Point> dictemp)
        {
            Dictionary<IDACUnit, Point> newdic = new Dictionary<IDACUnit, Point>();

            foreach (var item in dictemp)
            {
                if (item.Value.Y == TopY)
                {
                    Point point = new Point();
                    point.X = item.Value.X;
                    point.Y = ConvertidusY;
                    newdic.Add(item.Key, point);
                }
                else
                {
                    newdic.Add(item.Key, item.Value);
                }
            }
            return newdic;
        }
        /// <summary>
        /// Moves each wiring point to the final row and finds the leftmost one, with the search
        /// starting at X 1000. With flag true, the breaker point is set 80 left of it on the final
        /// row and appended. If no point lies left of 1000, an empty list included, the breaker
        /// lands at X 920, Y 0.
        /// </summary>
        private List<Point> GettrueContral(List<Point> listtemp, bool flag)
        {
            List<Point> listnewpoint = new List<Point>();
            int X = 1000;
            Point p = new Point();
            int Y = 0;
            foreach (var item in listtemp)
            {
                if (item.Y == TopY)
                {
                    Point point = new Point();
                    point.X = item.X;
                    point.Y = ConvertidusY;
                    listnewpoint.Add(point);
                }
                else
                {
                    listnewpoint.Add(item);
                }


                // The minimum is taken on the original X, which the row swap leaves unchanged.
                if (item.X < X)
                {
                    X = item.X;
                    Y = ConvertidusY;
                    p = item;
                }
            }
            if (flag==true)
            {
                BreakerPoint.X = X - 80;
                BreakerPoint.Y = Y;
                listnewpoint.Add(BreakerPoint);
            }
            
           
            return listnewpoint;
        }

        /// <summary>
        /// Builds a four-segment control line from the leftmost IDU to the leftmost ODU. Both
        /// minimum searches start at 1000, and Y is the last ODU enumerated, which is the shared
        /// row 500 from Drawodus. Example: leftmost IDU at 200 on row 400 and ODUs from X 200 give
        /// (182,377), (152,357), (132,357), (132,502), (185,502).
        /// </summary>
        private Dictionary<Point, Point> GetContralconnet(Dictionary<IDACUnit, Point> dictemp,Dictionary<Point,string> dicodus)
        {
            Dictionary<Point, Point> dic = new Dictionary<Point, Point>();
            int conX = 1000;
            int dusX = 1000;
            int Y = 0;
            foreach (var item in dictemp)
            {
                if (item.Value.X < conX)
                {
                    conX = item.Value.X;
                }
            }

            foreach (var item in dicodus)
            {
                if (item.Key.X < dusX)
                {
                    dusX = item.Key.X;
                }
                Y = item.Key.Y;
            }

            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point p4 = new Point();
            Point p5 = new Point();
            // The start's -18 offset matches the control points DrawIdus records, so this line
            // meets the control chain's left end.
            p1.X = conX-18;
            p1.Y = ConvertidusY-23;
            p2.X = p1.X - 30;
            p2.Y = p1.Y - 20;
            p3.X = p2.X - 20;
            p3.Y = p2.Y;
            p4.X = p3.X;
            p4.Y = Y +2;
            p5.X = dusX - 15;
            p5.Y = Y + 2;
           
            dic.Add(p1, p2);
            dic.Add(p2, p3);
            dic.Add(p3, p4);
            dic.Add(p4, p5);
            
            return dic;
        }
        /// <summary>
        /// Frames the ODU row with a rectangle from 30 left of the leftmost unit to 40 right of the
        /// rightmost, and from 70 above to 20 below the row. Example: ODUs at 200 and 300 on Y 500
        /// give corners at X 170 and 340, Y 570 and 480. With no ODUs the seeds remain, giving X
        /// 970 to 40 at Y 70 and -20.
        /// </summary>
        private Dictionary<Point, Point> Getoudsconnect(Dictionary<Point, string> odus)
        {
            Dictionary<Point, Point> dic = new Dictionary<Point, Point>();
            int conX = 1000;
            int dusX = 0;
            int Y = 0;
            foreach (var item in odus)
            {
                if (item.Key.X < conX)
                {
                    conX = item.Key.X;
                }
                if (item.Key.X > dusX)
                {
                    dusX = item.Key.X;
                }
                Y = item.Key.Y;
            }


            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point p4 = new Point();
            p1.X = conX - 30;
            p1.Y = Y + 70;
            p2.X = dusX + 40;
            p2.Y =  Y + 70;
            p3.X = conX - 30;
            p3.Y = Y - 20;
            p4.X = dusX + 40;
            p4.Y = Y - 20;

            // Top, right, bottom and left edges, each keyed by a different corner so all four can
            // be added.
            dic.Add(p1, p2);
            dic.Add(p2, p4);
            dic.Add(p4, p3);
            dic.Add(p3, p1);

            return dic;
        }
    }
}
