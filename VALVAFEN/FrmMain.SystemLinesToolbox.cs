/*
 * Draws red dimension marks for the air-conditioning units of the current floor, paints a floor's
 * connecting pipe lines, and builds the room toolbox. PaintACTickMark measures each unit's WidthX
 * and LengthY offsets with tick marks, a double-arrow line and a millimetre label.
 * PaintSystemConnectLines first has DrawConnectLines reset and repaint the pipe network, then adds
 * blue highlights for selected line groups and red strokes for error lines. ToolBox_LoadRoom
 * clears the shared lookup tables, adds one RoomButton per group name, and stacks the panels built
 * by CreatePanelRoom under them. Those panels hold the drag-source ListViews filled by
 * RoomBindLVSelect and TempletBindLVSelect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Drawing2D;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using VALVAFEN.Project;
using VALVAFEN.Comm;
using VALVAFEN.UndoSupport;

namespace VALVAFEN
{
    /// <summary>
    /// 空调选型软件主界面
    /// </summary>
    public partial class FrmMain : Form, IUndoHandler
    {
        #region PaintFunPart
        /// <summary>
        /// 绘制空调标尺
        /// </summary>
        /// <param name="g"></param>
        private void PaintACTickMark(Graphics g)
        {
            try
            {
                // ElementLine draws the short perpendicular tick marks at each end of a
                // measurement, and ArrowLine draws the line between them with arrowheads at both
                // ends.
                Pen ElementLine = new Pen(Color.Red, 1);

                Pen ArrowLine = new Pen(Color.Red, 1);
                ArrowLine.StartCap = LineCap.ArrowAnchor;
                ArrowLine.EndCap = LineCap.ArrowAnchor;

                Font DrawFont = new Font("Arial", 8);
                SolidBrush DrawBrush = new SolidBrush(Color.Red);

                //绘制户内空调单元距外墙距离
                List<RoomUnit> lstUnit = currChooseFloor.AllRoomUnit;
                // Each room's indoor units are measured first, then that room's own outdoor units,
                // using the same geometry. Floor-level outdoor units are handled in the separate
                // loop below.
                foreach (RoomUnit item in lstUnit)
                {
                    foreach (IDACUnit AC in item.IDACUnitList)
                    {
                        // Horizontal offsets of room units run leftward from Origin.X. For Origin
                        // (300,200) and WidthX 80, 20 px ticks are drawn at x=300 and x=220 (y 190
                        // to 210), with the arrow between them along y=200. A zero or negative
                        // WidthX draws nothing.
                        if (AC.WidthX > 0)
                        {
                            g.DrawLine(ElementLine, AC.Origin.X, AC.Origin.Y + 10, AC.Origin.X, AC.Origin.Y - 10);

                            g.DrawLine(ElementLine, AC.Origin.X - AC.WidthX, AC.Origin.Y + 10, AC.Origin.X - AC.WidthX, AC.Origin.Y - 10);

                            g.DrawLine(ArrowLine, AC.Origin.X, AC.Origin.Y, AC.Origin.X - AC.WidthX, AC.Origin.Y);

                            // The label is centred over the arrow, shifted 15 px left and up. With
                            // the numbers above, it lands at (300-40-15, 185) = (245,185).
                            // ConversionPlainToMM turns the plan distance into millimetres.
                            g.DrawString(CalcUtil.ConversionPlainToMM(AC.WidthX).ToString(), DrawFont, DrawBrush, new Point(AC.Origin.X - AC.WidthX / 2 - 15, AC.Origin.Y - 15));//距离上方15个像素
                        }

                        // Vertical offsets run downward from Origin.Y. For Origin.Y 200 and
                        // LengthY 50, horizontal ticks are drawn at y=200 and y=250, and the arrow
                        // runs between them along x=Origin.X.
                        if (AC.LengthY > 0)
                        {
                            g.DrawLine(ElementLine, AC.Origin.X - 10, AC.Origin.Y, AC.Origin.X + 10, AC.Origin.Y);

                            g.DrawLine(ElementLine, AC.Origin.X - 10, AC.Origin.Y + AC.LengthY, AC.Origin.X + 10, AC.Origin.Y + AC.LengthY);

                            g.DrawLine(ArrowLine, AC.Origin.X, AC.Origin.Y, AC.Origin.X, AC.Origin.Y + AC.LengthY);

                            // DirectionVertical draws the millimetre text rotated along the
                            // vertical arrow. The text starts 15 px left of the arrow, near its
                            // midpoint.
                            StringFormat sf = new StringFormat();
                            sf.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
                            g.DrawString(CalcUtil.ConversionPlainToMM(AC.LengthY).ToString(), DrawFont, DrawBrush, new Point(AC.Origin.X - 15, AC.Origin.Y + AC.LengthY / 2 - 15), sf);//向左移动15个像素
                        }
                    }

                    //绘制户内空调单元组距外墙距离
                    foreach (ODACUnit ODUnit in item.ODACUnitList)
                    {
                        // Room-level outdoor units use exactly the indoor-unit geometry: leftward
                        // from Origin for WidthX and downward for LengthY. Only positive offsets
                        // are drawn.
                        if (ODUnit.WidthX > 0)
                        {
                            g.DrawLine(ElementLine, ODUnit.Origin.X, ODUnit.Origin.Y + 10, ODUnit.Origin.X, ODUnit.Origin.Y - 10);

                            g.DrawLine(ElementLine, ODUnit.Origin.X - ODUnit.WidthX, ODUnit.Origin.Y + 10, ODUnit.Origin.X - ODUnit.WidthX, ODUnit.Origin.Y - 10);

                            g.DrawLine(ArrowLine, ODUnit.Origin.X, ODUnit.Origin.Y, ODUnit.Origin.X - ODUnit.WidthX, ODUnit.Origin.Y);

                            g.DrawString(CalcUtil.ConversionPlainToMM(ODUnit.WidthX).ToString(), DrawFont, DrawBrush, new Point(ODUnit.Origin.X - ODUnit.WidthX / 2 - 15, ODUnit.Origin.Y - 15));//距离上方15个像素
                        }

                        if (ODUnit.LengthY > 0)
                        {
                            g.DrawLine(ElementLine, ODUnit.Origin.X - 10, ODUnit.Origin.Y, ODUnit.Origin.X + 10, ODUnit.Origin.Y);

                            g.DrawLine(ElementLine, ODUnit.Origin.X - 10, ODUnit.Origin.Y + ODUnit.LengthY, ODUnit.Origin.X + 10, ODUnit.Origin.Y + ODUnit.LengthY);

                            g.DrawLine(ArrowLine, ODUnit.Origin.X, ODUnit.Origin.Y, ODUnit.Origin.X, ODUnit.Origin.Y + ODUnit.LengthY);

                            StringFormat sf = new StringFormat();
                            sf.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
                            g.DrawString(CalcUtil.ConversionPlainToMM(ODUnit.LengthY).ToString(), DrawFont, DrawBrush, new Point(ODUnit.Origin.X - 15, ODUnit.Origin.Y + ODUnit.LengthY / 2 - 15), sf);//向左移动15个像素
                        }
                    }
                }

                //绘制户外空调单元距外墙距离
                foreach (ODACUnit ODUnit in currChooseFloor.ODACUnitList)
                {
                    // Floor-level outdoor units can carry a signed offset. The sign decides which
                    // edge of the unit the measurement starts from, and Math.Abs keeps the label
                    // positive.
                    if (ODUnit.WidthX != 0)
                    {

                        // A positive WidthX is measured rightward from the unit's right edge,
                        // Origin.X + Width. For Origin.X 100, Width 40 and WidthX 60, ticks sit at
                        // x=140 and x=200, and the label starts at x=140+30-15=155.
                        if(ODUnit.WidthX>0)
                        {
                            g.DrawLine(ElementLine, ODUnit.Origin.X + ODUnit.Width, ODUnit.Origin.Y + 10, ODUnit.Origin.X + ODUnit.Width, ODUnit.Origin.Y - 10);

                            g.DrawLine(ElementLine, ODUnit.Origin.X + ODUnit.Width + ODUnit.WidthX, ODUnit.Origin.Y + 10, ODUnit.Origin.X + ODUnit.Width + ODUnit.WidthX, ODUnit.Origin.Y - 10);

                            g.DrawLine(ArrowLine, ODUnit.Origin.X + ODUnit.Width, ODUnit.Origin.Y, ODUnit.Origin.X + ODUnit.Width + ODUnit.WidthX, ODUnit.Origin.Y);

                            g.DrawString(CalcUtil.ConversionPlainToMM(Math.Abs(ODUnit.WidthX)).ToString(), DrawFont, DrawBrush, new Point(ODUnit.Origin.X + ODUnit.Width + ODUnit.WidthX / 2 - 15, ODUnit.Origin.Y - 15));//距离上方15个像素
                        }
                        else if(ODUnit.WidthX<0)
                        {
                            // A negative WidthX is measured leftward from the left edge, Origin.X.
                            // For Origin.X 100 and WidthX -60, ticks sit at x=100 and x=40, and
                            // the label starts at x=100-30-15=55.
                            g.DrawLine(ElementLine, ODUnit.Origin.X, ODUnit.Origin.Y + 10, ODUnit.Origin.X, ODUnit.Origin.Y - 10);
                            g.DrawLine(ElementLine, ODUnit.Origin.X + ODUnit.WidthX, ODUnit.Origin.Y + 10, ODUnit.Origin.X + ODUnit.WidthX, ODUnit.Origin.Y - 10);
                            g.DrawLine(ArrowLine, ODUnit.Origin.X, ODUnit.Origin.Y, ODUnit.Origin.X + ODUnit.WidthX, ODUnit.Origin.Y);
                            g.DrawString(CalcUtil.ConversionPlainToMM(Math.Abs(ODUnit.WidthX)).ToString(), DrawFont, DrawBrush, new Point(ODUnit.Origin.X + ODUnit.WidthX / 2 - 15, ODUnit.Origin.Y - 15));
                        }
                    }

                    // One vertical StringFormat serves both signs of LengthY. A zero LengthY skips
                    // this whole block.
                    if (ODUnit.LengthY != 0)
                    {
                        StringFormat sf = new StringFormat();
                        sf.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;

                        // A positive LengthY is measured downward from the unit's bottom edge,
                        // Origin.Y + Length. For Origin.Y 50, Length 30 and LengthY 40, ticks sit
                        // at y=80 and y=120.
                        if (ODUnit.LengthY > 0)
                        {
                            g.DrawLine(ElementLine, ODUnit.Origin.X - 10, ODUnit.Origin.Y + ODUnit.Length, ODUnit.Origin.X + 10, ODUnit.Origin.Y + ODUnit.Length);

                            g.DrawLine(ElementLine, ODUnit.Origin.X - 10, ODUnit.Origin.Y + ODUnit.Length + ODUnit.LengthY, ODUnit.Origin.X + 10, ODUnit.Origin.Y + ODUnit.Length + ODUnit.LengthY);

                            g.DrawLine(ArrowLine, ODUnit.Origin.X, ODUnit.Origin.Y + ODUnit.Length, ODUnit.Origin.X, ODUnit.Origin.Y + ODUnit.Length + ODUnit.LengthY);

                            g.DrawString(CalcUtil.ConversionPlainToMM(Math.Abs(ODUnit.LengthY)).ToString(), DrawFont, DrawBrush, new Point(ODUnit.Origin.X - 15, ODUnit.Origin.Y + ODUnit.Length + ODUnit.LengthY / 2 - 15), sf);//向左移动15个像素
                        }
                        else if(ODUnit.LengthY<0)
                        {
                            // A negative LengthY is measured upward from the top edge, Origin.Y.
                            // For Origin.Y 50 and LengthY -40, ticks sit at y=50 and y=10.
                            g.DrawLine(ElementLine, ODUnit.Origin.X - 10, ODUnit.Origin.Y, ODUnit.Origin.X + 10, ODUnit.Origin.Y);
                            g.DrawLine(ElementLine, ODUnit.Origin.X - 10, ODUnit.Origin.Y + ODUnit.LengthY, ODUnit.Origin.X + 10, ODUnit.Origin.Y + ODUnit.LengthY);
                            g.DrawLine(ArrowLine, ODUnit.Origin.X, ODUnit.Origin.Y, ODUnit.Origin.X, ODUnit.Origin.Y + ODUnit.LengthY);
                            g.DrawString(CalcUtil.ConversionPlainToMM(Math.Abs(ODUnit.LengthY)).ToString(), DrawFont, DrawBrush, new Point(ODUnit.Origin.X - 15, ODUnit.Origin.Y + ODUnit.LengthY / 2 - 15), sf);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining marks for this paint. The user sees a
                // localized message, and the exception text is written to the log.
                MessageBox.Show(Localization.GetShonMsg("3005"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制空调刻度线时出现问题,PaintACTickMark()." + ex.ToString());
            }
        }

        /// <summary>
        /// 绘制RDGVOrderSystem.Rows选择的整个系统的连管（选择时）；一系列连管（绘制时）
        /// </summary>
        /// <param name="g"></param>
        private void PaintSystemConnectLines(System.Drawing.Graphics g, Floor floor, bool tfPaintAll)
        {
            try
            {
                // With no floor there is nothing to paint, and the method returns before touching
                // the line list.
                if (floor == null)
                    return;

                // The floor's connect-line list is reset before any painting. The paint calls
                // below then work from a fresh state on every pass.
                DrawConnectLines.ReSetConnnectLines(floor.conLineList);

                foreach (BranchUnit bran in floor.Brand)
                {
                    foreach (ConnectPoint cp in bran.connectPointList)
                    {
                        // A connect point whose tail unit has an empty tailPoint has no end
                        // position yet, so no line is painted from it.
                        if (cp.tailUnit.tailPoint.IsEmpty) continue;
                        DrawConnectLines.PaintLines(g, cp, cp.tailUnit, currProject, floor, this.panel1.Size, true);
                    }
                }
                // Units in MulLink get the same per-connect-point painting as the branches in
                // Brand, with the same empty-tail skip.
                foreach (ODACUnit od in floor.MulLink)
                {
                    foreach (ConnectPoint cp in od.connectPointList)
                    {
                        if (cp.tailUnit.tailPoint.IsEmpty) continue;

                        DrawConnectLines.PaintLines(g, cp, cp.tailUnit, currProject, floor, this.panel1.Size, true);
                    }
                }

                // Painting of unit info and unit connect lines runs inside thisLock, so this
                // section does not overlap other code that locks the same object.
                lock (thisLock)
                {
                    // The checkbox is read once, so every unit in this pass is painted with the
                    // same hasK setting.
                    bool hasK = ModelkChkBox.Checked;
                    foreach (ODACUnit od in floor.ODACUnitList)
                    {
                        // For each unit, its related info is painted before its connect lines.
                        // Floor-level outdoor units, branches and mode converters come before the
                        // per-room units.
                        DrawConnectLines.PaintODACRelatedInfo(g, od, hasK);
                        DrawConnectLines.PaintODACConnectLines(g, od, currProject, floor, hasK, this.panel1.Size, tfPaintAll);
                    }
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        DrawConnectLines.PaintBranchRelatedInfo(g, branch, hasK);
                        DrawConnectLines.PaintBranchConnectLines(g, branch, currProject, floor, hasK, this.panel1.Size, tfPaintAll);
                    }
                    foreach (ModeConvertUnit modeConvert in floor.ModeConvertUnitList)
                    {
                        DrawConnectLines.PaintModeConvertRelatedInfo(g, modeConvert, hasK);
                        DrawConnectLines.PaintModeConvertConnectLines(g, modeConvert, currProject, floor, hasK, this.panel1.Size, tfPaintAll);
                    }

                    // Units held inside rooms get the same two calls per unit. The order is
                    // branches, mode converters, outdoor units, then indoor units.
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        foreach (BranchUnit branch in room.BranchUnitList)
                        {
                            DrawConnectLines.PaintBranchRelatedInfo(g, branch, hasK);
                            DrawConnectLines.PaintBranchConnectLines(g, branch, currProject, floor, hasK, this.panel1.Size, tfPaintAll);
                        }
                        foreach (ModeConvertUnit modeConvert in room.ModeConvertList)
                        {
                            DrawConnectLines.PaintModeConvertRelatedInfo(g, modeConvert, hasK);
                            DrawConnectLines.PaintModeConvertConnectLines(g, modeConvert, currProject, floor, hasK, this.panel1.Size, tfPaintAll);
                        }
                        foreach (ODACUnit od in room.ODACUnitList)
                        {
                            DrawConnectLines.PaintODACRelatedInfo(g, od, hasK);
                            DrawConnectLines.PaintODACConnectLines(g, od, currProject, floor, hasK, this.panel1.Size, tfPaintAll);
                        }

                        foreach (IDACUnit id in room.IDACUnitList)
                        {
                            DrawConnectLines.PaintIDACRelatedInfo(g, id, hasK);
                            DrawConnectLines.PaintIDACConnectLines(g, id, currProject, floor, hasK, this.panel1.Size, tfPaintAll);
                        }
                    }

                    // isGetConLineAgain is cleared after a full pass over all units, so a request
                    // for re-collecting lines applies to one pass only.
                    if (DrawConnectLines.isGetConLineAgain)
                    {
                        DrawConnectLines.isGetConLineAgain = false;
                    }
                }

                // lstAdded records each LineType already highlighted. Several selected lines of
                // one type therefore draw that group once.
                List<Guid> lstAdded = new List<Guid>();
                // The highlight and error passes read currChooseFloor, not the floor argument. The
                // floor argument only steers the painting above this point.
                foreach (ConnectLine line in currChooseFloor.conLineList.FindAll(x => x.isSelected == true))
                {
                    if (!lstAdded.Contains(line.LineType))
                    {
                        List<ConnectLine> lstLine = currChooseFloor.conLineList.Where(srl => srl.LineType == line.LineType).ToList();
                        if (lstLine.Count > 0)
                        {
                            foreach (ConnectLine l in lstLine)
                            {
                                if (!tfPaintAll)
                                {
                                    // When tfPaintAll is false, a line with both ends outside the
                                    // panel is a candidate for skipping. A line with one end
                                    // inside is always drawn.
                                    if ((l.headPoint.X < 0 || l.headPoint.X > panel1.Width || l.headPoint.Y < 0 || l.headPoint.Y > panel1.Height)
                                    && (l.tailPoint.X < 0 || l.tailPoint.X > panel1.Width || l.tailPoint.Y < 0 || l.tailPoint.Y > panel1.Height))
                                    {
                                        // A vertical line with both ends outside is kept only if
                                        // it crosses the panel from top to bottom. A diagonal line
                                        // with both ends outside passes both tests and is drawn.
                                        if (l.headPoint.X == l.tailPoint.X)
                                        {
                                            if (l.headPoint.Y > l.tailPoint.Y)
                                            {
                                                // With a panel 600 px high, a vertical line from
                                                // y=-50 to y=900 passes this test and is drawn. One
                                                // from y=-50 to y=-10 is skipped.
                                                if (l.tailPoint.Y <= 0 && l.headPoint.Y >= panel1.Height)
                                                { }
                                                else
                                                    continue;
                                            }
                                            else
                                            {
                                                if (l.headPoint.Y <= 0 && l.tailPoint.Y >= panel1.Height)
                                                { }
                                                else
                                                    continue;
                                            }
                                        }
                                        else if (l.headPoint.Y == l.tailPoint.Y)
                                        {
                                            // Horizontal lines follow the same rule across the
                                            // panel width. Both ends must lie at or beyond
                                            // opposite edges for the line to be drawn.
                                            if (l.headPoint.X > l.tailPoint.X)
                                            {
                                                if (l.tailPoint.X <= 0 && l.headPoint.X >= panel1.Width)
                                                { }
                                                else
                                                    continue;
                                            }
                                            else
                                            {
                                                if (l.headPoint.X <= 0 && l.tailPoint.X >= panel1.Width)
                                                { }
                                                else
                                                    continue;
                                            }
                                        }
                                    }
                                }

                                // Selected lines that are in error get no blue stroke. They are
                                // drawn in red by the error pass below.
                                if (!l.isError)
                                {
                                    Pen p = new Pen(Color.Blue, 5);
                                    g.DrawLine(p, l.headPoint, l.tailPoint);
                                }
                            }
                        }
                        else
                        {
                            if (!currConnectLine.isError)
                            {
                                Pen p = new Pen(Color.Blue, 5);
                                g.DrawLine(p, currConnectLine.headPoint, currConnectLine.tailPoint);
                            }
                        }

                        lstAdded.Add(line.LineType);
                    }
                }

                // Error lines are drawn after the blue highlights, so red appears on top wherever
                // both would cover the same pixels.
                Pen pError = new Pen(Color.Red, 5);
                List<ConnectLine> lstErr = currChooseFloor.conLineList.FindAll(l => l.isError == true);

                foreach (ConnectLine errl in lstErr)
                {
                    // Error lines use the off-panel test without the full-span exception. Any
                    // error line with both ends outside the panel is skipped.
                    if (!tfPaintAll)
                    {
                        if ((errl.headPoint.X < 0 || errl.headPoint.X > panel1.Width || errl.headPoint.Y < 0 || errl.headPoint.Y > panel1.Height)
                        && (errl.tailPoint.X < 0 || errl.tailPoint.X > panel1.Width || errl.tailPoint.Y < 0 || errl.tailPoint.Y > panel1.Height))
                        {
                            continue;
                        }
                    }

                    g.DrawLine(pError, errl.headPoint, errl.tailPoint);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("3006"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制连管时出现错误,PaintSystemConnectLines()." + ex.ToString());
            }
        }

        #endregion

        #region RoomOperationPart*******************************

        /// <summary>
        /// 返回房间区区域父面板
        /// </summary>
        public Panel RoomPanel
        {
            // Returns the panel that holds the room group buttons and their list panels.
            get { return this.pnl_Room; }
        }

        /// <summary>
        /// 载入房间信息
        /// </summary>
        private void ToolBox_LoadRoom()
        {
            try
            {
                // All four lookup tables and the panel's controls are cleared first, so calling
                // this again rebuilds the toolbox instead of adding duplicate buttons and panels.
                nameArrRoom.Clear();
                panelHashRoom.Clear();
                btnHashRoom.Clear();
                name_IndexRoom.Clear();
                this.pnl_Room.Controls.Clear();

                nameArrRoom.Add("我的户型");
                nameArrRoom.Add("建筑结构");
                // Buttons are numbered from 1. That number becomes the button's key value and the
                // group's index, and it later sets the panel's position and visibility.
                for (int i = 1; i < nameArrRoom.Count + 1; i++)
                {
                    RoomButton b = new RoomButton((string)nameArrRoom[i - 1], this, i);
                    this.pnl_Room.Controls.Add(b);

                    // btnHashRoom maps each button to its number, and name_IndexRoom maps each
                    // group name to its number. strCurrChooseRoomGroup ends up as the last name
                    // added.
                    if (!btnHashRoom.ContainsKey(b))
                    {
                        btnHashRoom.Add(b, i);//放入编号以便查询
                        name_IndexRoom.Add((string)nameArrRoom[i - 1], i);
                        //默认选中显示第一个标题下控件
                        strCurrChooseRoomGroup = (string)nameArrRoom[i - 1];
                    }
                }

                // CreatePanelRoom returns null on failure. Iterating over null then throws, and
                // the catch below reports it.
                panelHashRoom = CreatePanelRoom();
                foreach (DictionaryEntry pnl in panelHashRoom)
                {
                    Panel p = (Panel)pnl.Value;

                    string name = (string)pnl.Key;
                    // Each panel key must match a name added above. Otherwise the lookup returns
                    // null, the int cast throws, and loading stops at the catch below.
                    int index = (int)name_IndexRoom[name];

                    int bCount = name_IndexRoom.Count;

                    // The height leaves 30 px per button. With a client height of 600 and two
                    // buttons, each panel is 540 px high.
                    int pHeight = this.pnl_Room.ClientSize.Height - bCount * 30;//所有按钮加起来的长度刚好和显示区域长度一样

                    p.Size = new Size(208, pHeight);
                    // A panel is placed 30 px per index down from the top: index 1 at y=30, index
                    // 2 at y=60. The Bottom anchor lets it stretch with pnl_Room.
                    int pY = index * 30;
                    p.Location = new Point(0, pY);
                    p.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

                    // Only the panel with the highest index stays visible. That is the last group,
                    // which matches strCurrChooseRoomGroup set above.
                    if (index < name_IndexRoom.Count)
                    {
                        p.Visible = false;
                    }

                    this.pnl_Room.Controls.Add(p);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4000"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中初始化样板间列表视图时出现问题,ToolBox_LoadRoom()." + ex.ToString());
            }
        }

        /// <summary>
        ///  创建装载列表的面板集
        /// </summary>
        /// <returns>装载列表的面板集</returns>
        private Hashtable CreatePanelRoom()
        {
            try
            {
                // Keys are the group names, which ToolBox_LoadRoom looks up in name_IndexRoom.
                Hashtable hashPanel = new Hashtable();

                  Panel pnlContainer = new Panel();
                  ListView lvSelect = RoomBindLVSelect();
                  pnlContainer.Controls.Add(lvSelect);
                  lvSelect.Dock = DockStyle.Fill;

                  hashPanel.Add("建筑结构", pnlContainer);

                  Panel pnlTemplet = new Panel();
                  // The template ListView is not docked here, because TempletBindLVSelect already
                  // sets it to DockStyle.Fill.
                  pnlTemplet.Controls.Add(TempletBindLVSelect());
                  hashPanel.Add("我的户型", pnlTemplet);

                return hashPanel;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4000"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中初始化样板间列表视图时出现问题,CreatePanelRoom()." + ex.ToString());
                // A null return tells the caller the panels could not be built. The user has
                // already been shown the message.
                return null;
            }
        }

        
        /// <summary>
        /// 设置每个分类标签栏的ListView
        /// </summary>
        /// <returns></returns>
        private ListView RoomBindLVSelect()
        {
            try
            {
                // ilSelect is cleared first, so the hard-coded ImageIndex values below start from
                // 0 on every rebuild.
                ilSelect.Images.Clear();

                ListView lv = new ListView();
                lv.View = View.LargeIcon;
                lv.Dock = DockStyle.Fill;
                lv.Scrollable = true;
                lv.LargeImageList = this.ilSelect;
                lv.MultiSelect = false;
                lv.ShowItemToolTips = true;
                lv.ForeColor = Color.FromArgb(98, 98, 98);
                lv.Font = new System.Drawing.Font("微软雅黑", 9F);
                
                // Items in this list can be dragged. The template list attaches the same
                // lvSelect_ItemDrag handler.
                lv.ItemDrag += new ItemDragEventHandler(lvSelect_ItemDrag);
 
                #region 载入样式图片，并命名显示名

                //门
                ListViewItem lmHitch;
                Image itemImageHitch = ImgUtil.GetDoorImg();
                ilSelect.Images.Add(itemImageHitch);
                lmHitch = new ListViewItem();
                // Each ImageIndex must match the order of images added to ilSelect: door 0, window
                // 1, rectangle 2, L-shapes 3 to 6, triangles 7 to 10.
                lmHitch.ImageIndex = 0;
                lmHitch.Text = "门";
                lmHitch.ToolTipText = lmHitch.Text;
                lv.Items.Add(lmHitch);

                //窗
                ListViewItem lmWindow;
                Image itemImageWindow = ImgUtil.GetWindowImg();
                ilSelect.Images.Add(itemImageWindow);
                lmWindow = new ListViewItem();
                lmWindow.ImageIndex = 1;
                lmWindow.Text = "窗";
                lmWindow.ToolTipText = lmWindow.Text;
                lv.Items.Add(lmWindow);

                //矩形房间
                ListViewItem lmRectangle;
                Image itemImageRectangle = ImgUtil.GetImgByRoomType(RoomTypeEnum.Rectangle, 0);
                ilSelect.Images.Add(itemImageRectangle);
                lmRectangle = new ListViewItem();
                lmRectangle.ImageIndex = 2;
                lmRectangle.Text = "矩形房间";
                lmRectangle.ToolTipText = lmRectangle.Text;
                lv.Items.Add(lmRectangle);

                //L型房间
                for (int i = 0; i < 4; i++)
                {
                    ListViewItem lmLForm;
                    // The four L-shape variants use variant numbers 1 to 4 and image slots i+3,
                    // which are 3 to 6.
                    Image itemImageLForm = ImgUtil.GetImgByRoomType(RoomTypeEnum.LForm, i + 1);
                    ilSelect.Images.Add(itemImageLForm);
                    lmLForm = new ListViewItem();
                    lmLForm.ImageIndex = i + 3;
                    lmLForm.Text = "L形房间" + (i + 1).ToString();
                    lmLForm.ToolTipText = lmLForm.Text;
                    lv.Items.Add(lmLForm);
                }

                //三角形房间
                for (int i = 0; i < 4; i++)
                {
                    ListViewItem lmTriangle;
                    // The four triangle variants use variant numbers 1 to 4 and image slots i+7,
                    // which are 7 to 10.
                    Image itemImageTriangle = ImgUtil.GetImgByRoomType(RoomTypeEnum.Triangle, i + 1);
                    ilSelect.Images.Add(itemImageTriangle);
                    lmTriangle = new ListViewItem();
                    lmTriangle.ImageIndex = i + 7;
                    lmTriangle.Text = "三角形房间" + (i + 1).ToString();
                    lmTriangle.ToolTipText = lmTriangle.Text;
                    lv.Items.Add(lmTriangle);
                }

                #endregion

                return lv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4001"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中初始化房间模块时出现问题,RoomBindLVSelect()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 设置每个分类标签栏的ListView
        /// </summary>
        /// <returns></returns>
        private ListView TempletBindLVSelect()
        {
            try
            {
                // Each call gets its own 50x50 image list. Rebuilding the template list never
                // touches ilSelect.
                ImageList iL = new ImageList();
                iL.Images.Clear();
                iL.ImageSize = new Size(50, 50);
                // One item is made per file that FileMag reports. If it reports none, an empty
                // list is returned.
                List<string> lstTempletFiles = FileMag.GetTempletFiles();
                
                ListView lv = new ListView();
                lv.Clear();
                lv.View = View.LargeIcon;
                lv.Dock = DockStyle.Fill;
                lv.Scrollable = true;
                lv.LargeImageList = iL;
                lv.MultiSelect = false;
                lv.ShowItemToolTips = true;
                lv.ForeColor = Color.FromArgb(98, 98, 98);
                lv.Font = new System.Drawing.Font("微软雅黑", 9F);

                lv.ItemDrag += new ItemDragEventHandler(lvSelect_ItemDrag);

                // Only the template list gets the delete context menu and the MouseDown handler.
                lv.ContextMenuStrip = this.kcmDelTemplet;
                lv.MouseDown += new MouseEventHandler(lvSelect_MouseDown);

                #region 载入样式图片，并命名显示名

                for (int i = 0; i < lstTempletFiles.Count; i++)
                {
                    // The last five characters of each file name are dropped to get the template
                    // name. A name shorter than five characters throws, and then the whole list
                    // comes back null.
                    string imgName = lstTempletFiles[i].Remove(lstTempletFiles[i].Length - 5);
                    Image itemImage = FileMag.GetImgByTemplet(imgName);
                    // Templates without an image are skipped. ImageIndex is taken from the current
                    // image count, so item indices stay aligned with only the images actually
                    // added.
                    if (itemImage != null)
                    {
                        iL.Images.Add(itemImage);

                        ListViewItem lmHitch = new ListViewItem();
                        lmHitch.ImageIndex = iL.Images.Count - 1;
                        lmHitch.Text = imgName;
                        lmHitch.ToolTipText = lmHitch.Text;
                        lv.Items.Add(lmHitch);
                    }
                }
                #endregion

                return lv;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("4002"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中显示区域绑定样板间时出现问题,TempletBindLVSelect()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 绘制选择中的房间
        /// </summary>
        /// <param name="g"></param>
        private void PaintRoom(Graphics g, bool tfPaintAll = true)
        {
            // Paints the rooms of currChooseFloor through the overload that takes a floor.
            // tfPaintAll defaults to true.
            PaintRoom(this.currChooseFloor, g, tfPaintAll);
        }
        #endregion
    }
}
