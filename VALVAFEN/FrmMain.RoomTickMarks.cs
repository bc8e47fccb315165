/*
 * Draws red dimension marks over every rectangle and triangle of every room on the chosen floor,
 * using the Graphics of the current paint: two short tick lines, a double-headed arrow between
 * them, and a size label. Before drawing, any item that has no millimetre size yet is given one,
 * so a paint also writes data back to the room model. The wall-mark mode decides whether marks sit
 * on the shape's edges, 4 px outside them or 4 px inside them, and the label shows the stored
 * size, that size plus 8, or that size minus 8. Rectangles are placed from Origin, Width and
 * Length. Triangles use their first three points, and the relative positions of those points
 * choose the side each mark goes on. Any failure is caught, shown to the user and logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VALVAFEN.Common;
using VALVAFEN.Draw;
using VALVAFEN.UndoSupport;


namespace VALVAFEN
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 楼盘的点击事件

        /// <summary>
        /// 绘制房间刻度线
        /// </summary>
        private void PaintTickMark(System.Drawing.Graphics g)
        {
            // Any exception stops dimensioning for the rest of this paint. Rooms already drawn
            // stay on the canvas, a localized message is shown, and the error is logged.
            try
            {
                // pen draws the plain tick lines, while pen1 draws the double-headed dimension
                // arrows.
                Pen pen = new Pen(Color.Red, 1);
                // Both pens are red and 1 px wide. Only pen1 gets arrow caps, so the tick lines
                // stay plain.
                Pen pen1 = new Pen(Color.Red, 1);
                // Anchor caps are drawn at the exact endpoints of each arrow line, so every arrow
                // starts and ends on the x or y of its tick pair.
                pen1.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                // Every label in the method uses this 8-point Arial face. The fixed pixel offsets
                // used to place labels do not scale with it.
                Font drawFont = new Font("Arial", 8);
                // The brush colour matches the pens, so labels and lines share one colour.
                SolidBrush drawBrush = new SolidBrush(Color.Red);
                // sf is passed only to the length labels. Width labels are drawn with the default
                // horizontal layout.
                StringFormat sf = new StringFormat();
                // DirectionVertical turns the text through 90 degrees, so a length label reads
                // down the page beside its vertical arrow.
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
                // The wall-marking mode is read once per paint and applies to every room on the
                // current floor. If it matches none of Middle, Outside or Inside, no dimensions
                // are drawn, although the missing millimetre sizes are still filled in.
                DrawWallMarkEnum dwme = WallMarkType.GetWallLineType();
                // Only rooms on the currently chosen floor are dimensioned.
                List<VALVAFEN.Room.RoomUnit> allRoom = currChooseFloor.AllRoomUnit;
                // An empty room list draws nothing. A null currChooseFloor or a null AllRoomUnit
                // throws here, and the catch below handles it.
                foreach (VALVAFEN.Room.RoomUnit ru in allRoom)
                {
                    // Items are drawn in list order, so marks for later items are painted over
                    // marks for earlier ones where they overlap.
                    foreach (DrawBase item in ru.AllDrawBase)
                    {
                        // A negative size means no millimetre value has been stored yet. It is
                        // derived once from the plan length, saved on the item, and then reused on
                        // later paints.
                        if (item.LengthForSize < 0)
                            item.LengthForSize = VALVAFEN.Room.CalcUtil.ConversionPlainToMM(item.Length);
                        // Width and length are checked on their own, so an item that has a stored
                        // length still gets its width filled in. A stored zero counts as present
                        // because the test is strictly below zero.
                        if (item.WidthForSize < 0)
                            item.WidthForSize = VALVAFEN.Room.CalcUtil.ConversionPlainToMM(item.Width);

                        // Only Rectangle and Triangle shapes get dimensions. Any other
                        // DrawFormType is skipped without drawing anything.
                        if (item.DrawFormType == DrawFormTypeEnum.Rectangle)
                        {
                            // Middle measures along the wall centre line: ticks sit exactly at
                            // Origin and Origin plus Width or Length, and the label shows the
                            // stored size unchanged.
                            if (dwme == DrawWallMarkEnum.Middle)
                            {
                                //横标记线
                                g.DrawLine(pen, item.Origin.X, item.Origin.Y, item.Origin.X, item.Origin.Y - 30);
                                // Example: Origin (100,200) and Width 80 put the ticks at x=100
                                // and x=180, each running from y=200 up to y=170, since screen Y
                                // grows downward.
                                g.DrawLine(pen, item.Origin.X + item.Width, item.Origin.Y, item.Origin.X + item.Width, item.Origin.Y - 30);
                                // Arrowheads on both ends come from pen1's anchor caps. The arrow
                                // sits 20 px out, inside the 30 px tick lines, so it meets the
                                // ticks rather than running past them.
                                g.DrawLine(pen1, item.Origin.X, item.Origin.Y - 20, item.Origin.X + item.Width, item.Origin.Y - 20);
                                // The text is placed about 15 px left of the midpoint and 35 px
                                // above Origin, just beyond the tick ends. The offset is fixed in
                                // pixels and does not change with the text length.
                                g.DrawString(item.WidthForSize.ToString(), drawFont, drawBrush, new Point(item.Origin.X + item.Width / 2 - 15, item.Origin.Y - 35));
                                //竖标记线
                                g.DrawLine(pen, item.Origin.X - 30, item.Origin.Y, item.Origin.X, item.Origin.Y);
                                // The length ticks run horizontally from Origin.X-30 to Origin.X.
                                // With Length 60 they sit at y=200 and y=260.
                                g.DrawLine(pen, item.Origin.X - 30, item.Origin.Y + item.Length, item.Origin.X, item.Origin.Y + item.Length);
                                // In the example this arrow runs down x=80 from y=200 to y=260, 20
                                // px left of the shape.
                                g.DrawLine(pen1, item.Origin.X - 20, item.Origin.Y, item.Origin.X - 20, item.Origin.Y + item.Length);
                                // The vertical-direction StringFormat rotates the length label so
                                // it runs along the left-hand dimension line.
                                g.DrawString(item.LengthForSize.ToString(), drawFont, drawBrush, new Point(item.Origin.X - 35, item.Origin.Y + item.Length / 2 - 15), sf);
                            }
                            else if (dwme == DrawWallMarkEnum.Outside)
                            {
                                //横标记线
                                g.DrawLine(pen, item.Origin.X - 4, item.Origin.Y, item.Origin.X - 4, item.Origin.Y - 30);
                                // Outside mode moves each end 4 px away from the shape. In the
                                // example the ticks sit at x=96 and x=184.
                                g.DrawLine(pen, item.Origin.X + item.Width + 4, item.Origin.Y, item.Origin.X + item.Width + 4, item.Origin.Y - 30);
                                // The arrow covers Width+8 px, 88 px in the example, and meets
                                // both shifted ticks.
                                g.DrawLine(pen1, item.Origin.X - 4, item.Origin.Y - 20, item.Origin.X + item.Width + 4, item.Origin.Y - 20);
                                // The label adds a fixed 8 to the stored size, so 3000 is shown as
                                // 3008. Its position is the same as in Middle mode.
                                g.DrawString((item.WidthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.Origin.X + item.Width / 2 - 15, item.Origin.Y - 35));
                                //竖标记线 
                                g.DrawLine(pen, item.Origin.X - 30, item.Origin.Y - 4, item.Origin.X, item.Origin.Y - 4);
                                // The vertical ticks move 4 px up and down, to y=196 and y=264 in
                                // the example.
                                g.DrawLine(pen, item.Origin.X - 30, item.Origin.Y + item.Length + 4, item.Origin.X, item.Origin.Y + item.Length + 4);
                                // The arrow runs from Origin.Y-4 to Origin.Y+Length+4, so its
                                // anchors meet the shifted ticks.
                                g.DrawLine(pen1, item.Origin.X - 20, item.Origin.Y - 4, item.Origin.X - 20, item.Origin.Y + item.Length + 4);
                                // As with the width, only the text changes: LengthForSize+8, at
                                // the same rotated position used in Middle mode.
                                g.DrawString((item.LengthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.Origin.X - 35, item.Origin.Y + item.Length / 2 - 15), sf);
                            }
                            else if (dwme == DrawWallMarkEnum.Inside)
                            {
                                //横标记线
                                g.DrawLine(pen, item.Origin.X + 4, item.Origin.Y, item.Origin.X + 4, item.Origin.Y - 30);
                                // Inside mode moves each end 4 px toward the other. In the example
                                // the ticks sit at x=104 and x=176.
                                g.DrawLine(pen, item.Origin.X + item.Width - 4, item.Origin.Y, item.Origin.X + item.Width - 4, item.Origin.Y - 30);
                                // The arrow shrinks to Width-8 px, 72 px for Width 80.
                                g.DrawLine(pen1, item.Origin.X + 4, item.Origin.Y - 20, item.Origin.X + item.Width - 4, item.Origin.Y - 20);
                                // The label subtracts 8, so 3000 is shown as 2992. Nothing clamps
                                // the result, so a stored size below 8 prints as a negative
                                // number.
                                g.DrawString((item.WidthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.Origin.X + item.Width / 2 - 15, item.Origin.Y - 35));
                                //竖标记线 
                                g.DrawLine(pen, item.Origin.X - 30, item.Origin.Y + 4, item.Origin.X, item.Origin.Y + 4);
                                // The vertical ticks move inward to Origin.Y+4 and
                                // Origin.Y+Length-4.
                                g.DrawLine(pen, item.Origin.X - 30, item.Origin.Y + item.Length - 4, item.Origin.X, item.Origin.Y + item.Length - 4);
                                // The arrow spans only the inner gap between the two shifted
                                // length ticks.
                                g.DrawLine(pen1, item.Origin.X - 20, item.Origin.Y + 4, item.Origin.X - 20, item.Origin.Y + item.Length - 4);
                                // LengthForSize-8 is printed at the Middle-mode position. The same
                                // unclamped subtraction applies.
                                g.DrawString((item.LengthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.Origin.X - 35, item.Origin.Y + item.Length / 2 - 15), sf);
                            }
                        }
                        else if (item.DrawFormType == DrawFormTypeEnum.Triangle)
                        {
                            // Triangle branch: AllPoint must hold at least three points, and
                            // indices 0, 1 and 2 are read directly. Comparing the Y of point 1
                            // with point 2 picks which side gets the horizontal dimension: when
                            // point 1 is lower on screen, ticks go downward (+30) from points 0
                            // and 1, otherwise upward (-30).
                            if (item.AllPoint[1].Y > item.AllPoint[2].Y)
                            {
                                // Example for this branch: points (100,300), (200,300), (100,200).
                                // Point 1 at y=300 lies below point 2 at y=200, so the base
                                // through points 0 and 1 gets its ticks hanging down to y=330.
                                if (dwme == DrawWallMarkEnum.Middle)
                                {
                                    //横标记线
                                    g.DrawLine(pen, item.AllPoint[0].X, item.AllPoint[0].Y, item.AllPoint[0].X, item.AllPoint[0].Y + 30);
                                    // The tick under point 1 drops 30 px from that point's own Y,
                                    // so both ticks follow their points even when the base is not
                                    // level.
                                    g.DrawLine(pen, item.AllPoint[1].X, item.AllPoint[1].Y, item.AllPoint[1].X, item.AllPoint[1].Y + 30);
                                    // The arrow joins the two tick feet at +20 px. If points 0 and
                                    // 1 differ in Y, the arrow slants with the base.
                                    g.DrawLine(pen1, item.AllPoint[0].X, item.AllPoint[0].Y + 20, item.AllPoint[1].X, item.AllPoint[1].Y + 20);
                                    // The label is anchored at whichever of points 0 and 1 has the
                                    // smaller X, then moved right by half of Width. This centres
                                    // the text over the base, whichever way the base runs.
                                    if (item.AllPoint[0].X > item.AllPoint[1].X)
                                    {
                                        // Point 1 is on the left here. With point 1 at (100,300)
                                        // and Width 100, the text begins at (135,320), on the
                                        // arrow's level.
                                        g.DrawString(item.WidthForSize.ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + item.Width / 2 - 15, item.AllPoint[1].Y + 20));
                                    }
                                    else
                                    {
                                        // Point 0 is the left point, or the X values are equal. An
                                        // equal X also ends up in this branch.
                                        g.DrawString(item.WidthForSize.ToString(), drawFont, drawBrush, new Point(item.AllPoint[0].X + item.Width / 2 - 15, item.AllPoint[0].Y + 20));
                                    }

                                }
                                else if (dwme == DrawWallMarkEnum.Outside)
                                {
                                    // In Outside mode, each end of the base moves 4 px further
                                    // out. The sign of the offset on points 0 and 1 follows which
                                    // of the two is on the right.
                                    if (item.AllPoint[0].X > item.AllPoint[1].X)
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X + 4, item.AllPoint[0].Y, item.AllPoint[0].X + 4, item.AllPoint[0].Y + 30);
                                        // Point 0 is on the right, so its tick moves +4 and point
                                        // 1's tick moves -4, both away from the base.
                                        g.DrawLine(pen, item.AllPoint[1].X - 4, item.AllPoint[1].Y, item.AllPoint[1].X - 4, item.AllPoint[1].Y + 30);
                                        // The arrow joins the shifted tick feet, making it 8 px
                                        // longer than the base.
                                        g.DrawLine(pen1, item.AllPoint[0].X + 4, item.AllPoint[0].Y + 20, item.AllPoint[1].X - 4, item.AllPoint[1].Y + 20);
                                        // The label anchor stays point 1, the left point, with no
                                        // 4 px shift. Only the text changes, to WidthForSize+8.
                                        g.DrawString((item.WidthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + item.Width / 2 - 15, item.AllPoint[1].Y + 20));
                                    }
                                    else
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X - 4, item.AllPoint[0].Y, item.AllPoint[0].X - 4, item.AllPoint[0].Y + 30);
                                        // Point 0 is on the left, or the X values are equal, so
                                        // the signs flip: point 0 moves -4 and point 1 moves +4.
                                        g.DrawLine(pen, item.AllPoint[1].X + 4, item.AllPoint[1].Y, item.AllPoint[1].X + 4, item.AllPoint[1].Y + 30);
                                        // The arrow uses the same shifted endpoints as the ticks
                                        // above it.
                                        g.DrawLine(pen1, item.AllPoint[0].X - 4, item.AllPoint[0].Y + 20, item.AllPoint[1].X + 4, item.AllPoint[1].Y + 20);
                                        // The label anchors on point 0, the left point in this
                                        // branch, and shows WidthForSize+8.
                                        g.DrawString((item.WidthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[0].X + item.Width / 2 - 15, item.AllPoint[0].Y + 20));
                                    }
                                }
                                else if (dwme == DrawWallMarkEnum.Inside)
                                {
                                    // In Inside mode, each end of the base moves 4 px toward the
                                    // other, the reverse of Outside.
                                    if (item.AllPoint[0].X > item.AllPoint[1].X)
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X - 4, item.AllPoint[0].Y, item.AllPoint[0].X - 4, item.AllPoint[0].Y + 30);
                                        // Point 0 is on the right, so it moves 4 px left and point
                                        // 1 moves 4 px right, pulling both ticks in toward each
                                        // other.
                                        g.DrawLine(pen, item.AllPoint[1].X + 4, item.AllPoint[1].Y, item.AllPoint[1].X + 4, item.AllPoint[1].Y + 30);
                                        // The arrow is 8 px shorter than the base and ends on the
                                        // inner ticks.
                                        g.DrawLine(pen1, item.AllPoint[0].X - 4, item.AllPoint[0].Y + 20, item.AllPoint[1].X + 4, item.AllPoint[1].Y + 20);
                                        // WidthForSize-8 is printed from the left point, point 1,
                                        // at the same offset as the other modes.
                                        g.DrawString((item.WidthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + item.Width / 2 - 15, item.AllPoint[1].Y + 20));
                                    }
                                    else
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X + 4, item.AllPoint[0].Y, item.AllPoint[0].X + 4, item.AllPoint[0].Y + 30);
                                        // Point 0 is on the left, so it moves +4 and point 1 moves
                                        // -4, toward each other.
                                        g.DrawLine(pen, item.AllPoint[1].X - 4, item.AllPoint[1].Y, item.AllPoint[1].X - 4, item.AllPoint[1].Y + 30);
                                        // The arrow spans only the gap between the inner ticks.
                                        g.DrawLine(pen1, item.AllPoint[0].X + 4, item.AllPoint[0].Y + 20, item.AllPoint[1].X - 4, item.AllPoint[1].Y + 20);
                                        // Anchored on point 0, the left point here. Nothing clamps
                                        // the result, so a stored size below 8 prints negative.
                                        g.DrawString((item.WidthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[0].X + item.Width / 2 - 15, item.AllPoint[0].Y + 20));
                                    }
                                }
                            }
                            else
                            {
                                // Point 1 is level with or above point 2. A tie falls here too, so
                                // the base marks go upward, on the same side as a rectangle's
                                // width marks.
                                if (dwme == DrawWallMarkEnum.Middle)
                                {
                                    //横标记线
                                    g.DrawLine(pen, item.AllPoint[0].X, item.AllPoint[0].Y, item.AllPoint[0].X, item.AllPoint[0].Y - 30);
                                    // Both ticks rise 30 px from their own points, mirroring the
                                    // downward branch above.
                                    g.DrawLine(pen, item.AllPoint[1].X, item.AllPoint[1].Y, item.AllPoint[1].X, item.AllPoint[1].Y - 30);
                                    // The arrow runs 20 px above each base point and slants if the
                                    // base does.
                                    g.DrawLine(pen1, item.AllPoint[0].X, item.AllPoint[0].Y - 20, item.AllPoint[1].X, item.AllPoint[1].Y - 20);
                                    // The label again picks the left of points 0 and 1 as its
                                    // anchor. A tie on X uses point 0.
                                    if (item.AllPoint[0].X > item.AllPoint[1].X)
                                    {
                                        // The text sits 35 px above point 1, beyond the tick tops,
                                        // as on rectangles. For the downward branch it sits at +20
                                        // instead.
                                        g.DrawString(item.WidthForSize.ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + item.Width / 2 - 15, item.AllPoint[1].Y - 35));
                                    }
                                    else
                                    {
                                        // Same placement, anchored on point 0.
                                        g.DrawString(item.WidthForSize.ToString(), drawFont, drawBrush, new Point(item.AllPoint[0].X + item.Width / 2 - 15, item.AllPoint[0].Y - 35));
                                    }

                                }
                                else if (dwme == DrawWallMarkEnum.Outside)
                                {
                                    // The same left/right test as in the downward branch decides
                                    // the sign of each 4 px outward shift.
                                    if (item.AllPoint[0].X > item.AllPoint[1].X)
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X + 4, item.AllPoint[0].Y, item.AllPoint[0].X + 4, item.AllPoint[0].Y - 30);
                                        // Point 1 is on the left, so its tick moves 4 px further
                                        // left.
                                        g.DrawLine(pen, item.AllPoint[1].X - 4, item.AllPoint[1].Y, item.AllPoint[1].X - 4, item.AllPoint[1].Y - 30);
                                        // The arrow reaches both shifted ticks at 20 px above the
                                        // base.
                                        g.DrawLine(pen1, item.AllPoint[0].X + 4, item.AllPoint[0].Y - 20, item.AllPoint[1].X - 4, item.AllPoint[1].Y - 20);
                                        // The label shows WidthForSize+8 and uses the unshifted X
                                        // of point 1 as its anchor.
                                        g.DrawString((item.WidthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + item.Width / 2 - 15, item.AllPoint[1].Y - 35));
                                    }
                                    else
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X - 4, item.AllPoint[0].Y, item.AllPoint[0].X - 4, item.AllPoint[0].Y - 30);
                                        // Point 0 is on the left here, so it moves -4 and point 1
                                        // moves +4.
                                        g.DrawLine(pen, item.AllPoint[1].X + 4, item.AllPoint[1].Y, item.AllPoint[1].X + 4, item.AllPoint[1].Y - 30);
                                        // The arrow joins the two outward-shifted tick lines.
                                        g.DrawLine(pen1, item.AllPoint[0].X - 4, item.AllPoint[0].Y - 20, item.AllPoint[1].X + 4, item.AllPoint[1].Y - 20);
                                        // The label is anchored on point 0 and shows
                                        // WidthForSize+8.
                                        g.DrawString((item.WidthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[0].X + item.Width / 2 - 15, item.AllPoint[0].Y - 35));
                                    }
                                }
                                else if (dwme == DrawWallMarkEnum.Inside)
                                {
                                    // Inside mode reverses the Outside shifts: the right point
                                    // moves left and the left point moves right.
                                    if (item.AllPoint[0].X > item.AllPoint[1].X)
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X - 4, item.AllPoint[0].Y, item.AllPoint[0].X - 4, item.AllPoint[0].Y - 30);
                                        // Point 1 is on the left, so it moves 4 px right, toward
                                        // point 0.
                                        g.DrawLine(pen, item.AllPoint[1].X + 4, item.AllPoint[1].Y, item.AllPoint[1].X + 4, item.AllPoint[1].Y - 30);
                                        // The arrow is 8 px shorter than the base.
                                        g.DrawLine(pen1, item.AllPoint[0].X - 4, item.AllPoint[0].Y - 20, item.AllPoint[1].X + 4, item.AllPoint[1].Y - 20);
                                        // WidthForSize-8 is printed from point 1, 35 px above it.
                                        g.DrawString((item.WidthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + item.Width / 2 - 15, item.AllPoint[1].Y - 35));
                                    }
                                    else
                                    {
                                        //横标记线
                                        g.DrawLine(pen, item.AllPoint[0].X + 4, item.AllPoint[0].Y, item.AllPoint[0].X + 4, item.AllPoint[0].Y - 30);
                                        // Point 0 is on the left, so it moves +4 and point 1 moves
                                        // -4, toward each other.
                                        g.DrawLine(pen, item.AllPoint[1].X - 4, item.AllPoint[1].Y, item.AllPoint[1].X - 4, item.AllPoint[1].Y - 30);
                                        // The arrow spans only the inner gap between the ticks.
                                        g.DrawLine(pen1, item.AllPoint[0].X + 4, item.AllPoint[0].Y - 20, item.AllPoint[1].X - 4, item.AllPoint[1].Y - 20);
                                        // The label is anchored on point 0. The subtraction is
                                        // unclamped, as in the other Inside branches.
                                        g.DrawString((item.WidthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[0].X + item.Width / 2 - 15, item.AllPoint[0].Y - 35));
                                    }
                                }
                            }

                            // The vertical dimension is drawn along the edge from point 1 to point
                            // 2. When point 0 lies to the right of point 1, that edge is on the
                            // left, so ticks extend left (-30). Otherwise they extend right (+30)
                            // so the marks stay outside the shape.
                            if (item.AllPoint[0].X > item.AllPoint[1].X)
                            {
                                // The Middle vertical marks sit exactly on points 1 and 2, with
                                // ticks running 30 px to their left.
                                if (dwme == DrawWallMarkEnum.Middle)
                                {
                                    //竖标记线
                                    g.DrawLine(pen, item.AllPoint[1].X - 30, item.AllPoint[1].Y, item.AllPoint[1].X, item.AllPoint[1].Y);
                                    // The tick at point 2 uses point 2's own X, so a slanted edge
                                    // gives ticks that are horizontally offset from each other.
                                    g.DrawLine(pen, item.AllPoint[2].X - 30, item.AllPoint[2].Y, item.AllPoint[2].X, item.AllPoint[2].Y);
                                    // The arrow runs parallel to the edge from point 1 to point 2,
                                    // 20 px to its left.
                                    g.DrawLine(pen1, item.AllPoint[1].X - 20, item.AllPoint[1].Y, item.AllPoint[2].X - 20, item.AllPoint[2].Y);
                                    // The label starts at the upper of points 1 and 2 (the smaller
                                    // Y) and moves down by half of Length, so it sits at the
                                    // midpoint of the vertical edge.
                                    if (item.AllPoint[1].Y > item.AllPoint[2].Y)
                                    {
                                        // Point 2 is the upper point here. Example: point 2 at
                                        // (100,200) with Length 100 puts the rotated text at
                                        // (65,235).
                                        g.DrawString(item.LengthForSize.ToString(), drawFont, drawBrush,
                                        new Point(item.AllPoint[2].X - 35, item.AllPoint[2].Y + item.Length / 2 - 15), sf);
                                    }
                                    else
                                    {
                                        // Point 1 is the upper point, or the two are level, so the
                                        // text starts from point 1.
                                        g.DrawString(item.LengthForSize.ToString(), drawFont, drawBrush,
                                        new Point(item.AllPoint[1].X - 35, item.AllPoint[1].Y + item.Length / 2 - 15), sf);
                                    }
                                }
                                else if (dwme == DrawWallMarkEnum.Outside)
                                {
                                    // Outside mode pushes each tick 4 px away from the edge's
                                    // midpoint. The lower point moves down and the upper point
                                    // moves up, so which of points 1 and 2 gets +4 depends on
                                    // their vertical order.
                                    if (item.AllPoint[1].Y > item.AllPoint[2].Y)
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X - 30, item.AllPoint[1].Y + 4, item.AllPoint[1].X, item.AllPoint[1].Y + 4);
                                        // Point 1 is lower, so its tick moves down 4 px and point
                                        // 2's tick moves up 4 px.
                                        g.DrawLine(pen, item.AllPoint[2].X - 30, item.AllPoint[2].Y - 4, item.AllPoint[2].X, item.AllPoint[2].Y - 4);

                                        // The arrow joins the shifted ticks, making it 8 px longer
                                        // than the edge.
                                        g.DrawLine(pen1, item.AllPoint[1].X - 20, item.AllPoint[1].Y + 4, item.AllPoint[2].X - 20, item.AllPoint[2].Y - 4);
                                        // The label shows LengthForSize+8 and starts from point 2,
                                        // the upper point, with no 4 px shift.
                                        g.DrawString((item.LengthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[2].X - 35, item.AllPoint[2].Y + item.Length / 2 - 15), sf);
                                    }
                                    else
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X - 30, item.AllPoint[1].Y - 4, item.AllPoint[1].X, item.AllPoint[1].Y - 4);
                                        // Point 1 is the upper point, or the two are level, so it
                                        // moves up 4 px and point 2 moves down.
                                        g.DrawLine(pen, item.AllPoint[2].X - 30, item.AllPoint[2].Y + 4, item.AllPoint[2].X, item.AllPoint[2].Y + 4);
                                        // The arrow endpoints match the shifted tick Y values.
                                        g.DrawLine(pen1, item.AllPoint[1].X - 20, item.AllPoint[1].Y - 4, item.AllPoint[2].X - 20, item.AllPoint[2].Y + 4);
                                        // The label starts from point 1, the upper point here, and
                                        // shows LengthForSize+8.
                                        g.DrawString((item.LengthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X - 35, item.AllPoint[1].Y + item.Length / 2 - 15), sf);
                                    }
                                }
                                else if (dwme == DrawWallMarkEnum.Inside)
                                {
                                    // Inside mode mirrors Outside: the lower point moves up 4 px
                                    // and the upper point moves down, which shortens the arrow by
                                    // 8 px in total.
                                    if (item.AllPoint[1].Y > item.AllPoint[2].Y)
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X - 30, item.AllPoint[1].Y - 4, item.AllPoint[1].X, item.AllPoint[1].Y - 4);
                                        // Point 1 is lower, so it moves up 4 px and point 2 moves
                                        // down, drawing the ticks together.
                                        g.DrawLine(pen, item.AllPoint[2].X - 30, item.AllPoint[2].Y + 4, item.AllPoint[2].X, item.AllPoint[2].Y + 4);
                                        // The arrow spans only the inner gap, 8 px shorter than
                                        // the edge.
                                        g.DrawLine(pen1, item.AllPoint[1].X - 20, item.AllPoint[1].Y - 4, item.AllPoint[2].X - 20, item.AllPoint[2].Y + 4);
                                        // LengthForSize-8 is printed from point 2, the upper
                                        // point.
                                        g.DrawString((item.LengthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[2].X - 35, item.AllPoint[2].Y + item.Length / 2 - 15), sf);
                                    }
                                    else
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X - 30, item.AllPoint[1].Y + 4, item.AllPoint[1].X, item.AllPoint[1].Y + 4);
                                        // Point 1 is upper or level, so it moves down 4 px and
                                        // point 2 moves up 4 px.
                                        g.DrawLine(pen, item.AllPoint[2].X - 30, item.AllPoint[2].Y - 4, item.AllPoint[2].X, item.AllPoint[2].Y - 4);
                                        // The arrow joins the two inward-shifted ticks.
                                        g.DrawLine(pen1, item.AllPoint[1].X - 20, item.AllPoint[1].Y + 4, item.AllPoint[2].X - 20, item.AllPoint[2].Y - 4);
                                        // The label starts from point 1 and shows LengthForSize-8,
                                        // unclamped.
                                        g.DrawString((item.LengthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X - 35, item.AllPoint[1].Y + item.Length / 2 - 15), sf);
                                    }
                                }
                            }
                            else
                            {
                                // Point 0 is left of point 1, or the X values are equal, so the
                                // vertical marks go to the right of the edge: ticks run 30 px
                                // right and the arrow sits at +20.
                                if (dwme == DrawWallMarkEnum.Middle)
                                {
                                    //竖标记线
                                    g.DrawLine(pen, item.AllPoint[1].X + 30, item.AllPoint[1].Y, item.AllPoint[1].X, item.AllPoint[1].Y);
                                    // The tick is drawn from X+30 back to the point, the same line
                                    // as left to right.
                                    g.DrawLine(pen, item.AllPoint[2].X + 30, item.AllPoint[2].Y, item.AllPoint[2].X, item.AllPoint[2].Y);
                                    // The arrow runs 20 px right of the edge from point 1 to point
                                    // 2.
                                    g.DrawLine(pen1, item.AllPoint[1].X + 20, item.AllPoint[1].Y, item.AllPoint[2].X + 20, item.AllPoint[2].Y);
                                    // The same upper-point test as on the left side chooses the
                                    // label anchor.
                                    if (item.AllPoint[1].Y > item.AllPoint[2].Y)
                                    {
                                        // The rotated text starts at X+20, on the arrow's x rather
                                        // than beyond the ticks as on the left side.
                                        g.DrawString(item.LengthForSize.ToString(), drawFont, drawBrush,
                                       new Point(item.AllPoint[2].X + 20, item.AllPoint[2].Y + item.Length / 2 - 15), sf);
                                    }
                                    else
                                    {
                                        // Point 1 is the upper point, or the two are level, so its
                                        // X+20 and Y start the label.
                                        g.DrawString(item.LengthForSize.ToString(), drawFont, drawBrush,
                                       new Point(item.AllPoint[1].X + 20, item.AllPoint[1].Y + item.Length / 2 - 15), sf);
                                    }

                                }
                                else if (dwme == DrawWallMarkEnum.Outside)
                                {
                                    // The outward 4 px shifts follow the same vertical-order rule
                                    // as on the left side, mirrored to the right.
                                    if (item.AllPoint[1].Y > item.AllPoint[2].Y)
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X + 30, item.AllPoint[1].Y + 4, item.AllPoint[1].X, item.AllPoint[1].Y + 4);
                                        // Point 2 is upper here, so its tick moves up 4 px.
                                        g.DrawLine(pen, item.AllPoint[2].X + 30, item.AllPoint[2].Y - 4, item.AllPoint[2].X, item.AllPoint[2].Y - 4);
                                        // The arrow joins the shifted ticks and is 8 px longer
                                        // than the edge.
                                        g.DrawLine(pen1, item.AllPoint[1].X + 20, item.AllPoint[1].Y + 4, item.AllPoint[2].X + 20, item.AllPoint[2].Y - 4);
                                        // LengthForSize+8 is printed from point 2 at X+20.
                                        g.DrawString((item.LengthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[2].X + 20, item.AllPoint[2].Y + item.Length / 2 - 15), sf);
                                    }
                                    else
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X + 30, item.AllPoint[1].Y - 4, item.AllPoint[1].X, item.AllPoint[1].Y - 4);
                                        // Point 1 is upper or level, so it moves up 4 px and point
                                        // 2 moves down.
                                        g.DrawLine(pen, item.AllPoint[2].X + 30, item.AllPoint[2].Y + 4, item.AllPoint[2].X, item.AllPoint[2].Y + 4);
                                        // The arrow endpoints match the shifted ticks.
                                        g.DrawLine(pen1, item.AllPoint[1].X + 20, item.AllPoint[1].Y - 4, item.AllPoint[2].X + 20, item.AllPoint[2].Y + 4);
                                        // The label starts from point 1 at X+20 and shows
                                        // LengthForSize+8.
                                        g.DrawString((item.LengthForSize + 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + 20, item.AllPoint[1].Y + item.Length / 2 - 15), sf);
                                    }
                                }
                                else if (dwme == DrawWallMarkEnum.Inside)
                                {
                                    // The inward shifts on the right side mirror those of the
                                    // Inside branch on the left side.
                                    if (item.AllPoint[1].Y > item.AllPoint[2].Y)
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X + 30, item.AllPoint[1].Y - 4, item.AllPoint[1].X, item.AllPoint[1].Y - 4);
                                        // Point 2 is upper here, so it moves down 4 px toward
                                        // point 1.
                                        g.DrawLine(pen, item.AllPoint[2].X + 30, item.AllPoint[2].Y + 4, item.AllPoint[2].X, item.AllPoint[2].Y + 4);
                                        // The arrow covers only the inner gap between the ticks.
                                        g.DrawLine(pen1, item.AllPoint[1].X + 20, item.AllPoint[1].Y - 4, item.AllPoint[2].X + 20, item.AllPoint[2].Y + 4);
                                        // LengthForSize-8 is printed from point 2 at X+20.
                                        g.DrawString((item.LengthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[2].X + 20, item.AllPoint[2].Y + item.Length / 2 - 15), sf);
                                    }
                                    else
                                    {
                                        //竖标记线
                                        g.DrawLine(pen, item.AllPoint[1].X + 30, item.AllPoint[1].Y + 4, item.AllPoint[1].X, item.AllPoint[1].Y + 4);
                                        // Point 1 is upper or level, so it moves down 4 px and
                                        // point 2 moves up 4 px.
                                        g.DrawLine(pen, item.AllPoint[2].X + 30, item.AllPoint[2].Y - 4, item.AllPoint[2].X, item.AllPoint[2].Y - 4);
                                        // The arrow joins the two inward-shifted ticks.
                                        g.DrawLine(pen1, item.AllPoint[1].X + 20, item.AllPoint[1].Y + 4, item.AllPoint[2].X + 20, item.AllPoint[2].Y - 4);
                                        // The label starts from point 1 and shows LengthForSize-8,
                                        // unclamped.
                                        g.DrawString((item.LengthForSize - 8).ToString(), drawFont, drawBrush, new Point(item.AllPoint[1].X + 20, item.AllPoint[1].Y + item.Length / 2 - 15), sf);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Because this runs during painting, a repeated failure would show this message
                // again on every repaint.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("4006"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                // MessageBox.Show is modal, so this log line is written only after the user closes
                // the message. ex.ToString() records the exception type, message and stack trace.
                Logger.Write("FrmMain类中绘制房间刻度线时出现问题,PaintTickMark()." + ex.ToString());
            }
        }
        #endregion
    }
}
