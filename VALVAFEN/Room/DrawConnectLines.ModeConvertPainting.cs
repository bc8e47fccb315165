/*
 * Draws a mode converter's connection lines on a floor plan, labels the pipe leaving its entrance
 * point with the size and length text from PipingHelper, and hit-tests its connection points for
 * highlighting. PaintModeConvertConnectLines first works out whether that label is drawn, handing
 * placement to WritePipingText, then walks every connect point to draw end-cap marks and pass
 * linked points on to PaintConnectLines. WritePipingText picks a spot from the duct lines around
 * the branch point the entrance leads to. PaintLines is a shortcut into PaintConnectLines with
 * isShown forced to true.
 */
using System;
using System.Collections.Generic;
using VALVAFEN.ACSystem;
using System.Drawing;
using GarsaLin.Common;
namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 仅绘制模块转换器等出画界面的连接线，以及空间风管的相关信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="unit"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="isShown"></param>
        public static void PaintModeConvertConnectLines(Graphics g, ACSystem.ModeConvertUnit unit, VALVAFEN.Project.ProjectInfo project, Floor floor, bool isShown, System.Drawing.Size pSize, bool tfPaintAll = true)
        {

            #region 配管标注
            // 判断配管线是否超出了当前绘制范围   如果不在此范围则不标注
            bool pipingRange = true;
            // Only the first point whose Position is "entrance" gets a pipe label; if no such
            // point exists, no label is drawn, but the connection lines below are still painted.
            ConnectPoint cpEntrance = unit.connectPointList.Find(o => o.Position == "entrance");
            if (cpEntrance != null)
            {
                // With tfPaintAll set, the range check is skipped and the label is always
                // attempted.
                if (!tfPaintAll)
                {
                    // The bounds are widened by 40 on the left and 25 at the bottom, so a tail
                    // point at X = -30 still counts as visible because -30 + 40 = 10 is not below
                    // 0.
                    if (cpEntrance.tailUnit == null
                        || cpEntrance.tailUnit.tailPoint.X + 40 < 0
                        || cpEntrance.tailUnit.tailPoint.X > pSize.Width
                        || cpEntrance.tailUnit.tailPoint.Y < 0
                        || cpEntrance.tailUnit.tailPoint.Y - 25 > pSize.Height
                        )
                    {
                        pipingRange = false;
                    }
                }

                if (pipingRange)
                {
                    // The text is looked up by the converter's id on this floor, and an empty or
                    // null result means there is nothing to write.
                    string strText = PipingHelper.GetPipingSizeAndLength(floor, unit.ModeConvertUnitId.ToString());
                    if (!string.IsNullOrEmpty(strText))
                    {
                        WritePipingText(floor, cpEntrance, strText, g);
                    }
                }
            }
            #endregion

            #region 绘制相关连接线
            // Each connect point is handled on its own: union points get an end mark, and any
            // point linked to another unit gets its line drawn, so one point can get both.
            foreach (ConnectPoint cp in unit.connectPointList)
            {
                //绘制端管连接线
                if (cp.UnionPoint)
                {
                    //以连接点为尾点，其他单元的某个连接头点连接绘制该转换器的某个连接线																						
                    Pen TPen = new Pen(Color.Gray, 3);
                    // The two strokes meet at headPoint from 7 pixels to the left, forming a
                    // right-pointing arrowhead; NCHS8B spreads them 8 pixels up and down, NCHS4B
                    // 14, and any other model gets no mark.
                    if (unit.Model == "NCHS8B")
                    {
                        g.DrawLine(TPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y - 8), new Point(cp.headPoint.X, cp.headPoint.Y));
                        g.DrawLine(TPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y + 8), new Point(cp.headPoint.X, cp.headPoint.Y));
                    }
                    else if (unit.Model == "NCHS4B")
                    {
                        g.DrawLine(TPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y - 14), new Point(cp.headPoint.X, cp.headPoint.Y));
                        g.DrawLine(TPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y + 14), new Point(cp.headPoint.X, cp.headPoint.Y));
                    }
                }

                // A line is drawn only when both ends are set: a non-empty head point and a linked
                // unit with a non-empty tail point.
                if (!cp.headPoint.IsEmpty && (cp.tailUnit != null && !(cp.tailUnit.tailPoint.IsEmpty)))
                {
                    PaintConnectLines(g, cp, cp.tailUnit, project, floor, isShown, pSize, tfPaintAll);
                }
            }
            #endregion
        }

        /// <summary>
        /// Places the pipe label near the unit the entrance connects to and returns once it has
        /// drawn it; when that unit is not a branch, or no branch point sits at that spot, the
        /// label goes 15 pixels right of and 13 above the tail point.
        /// </summary>
        static void WritePipingText(Floor floor, ConnectPoint cpEntrance, string strText, Graphics g)
        {
            Font strFont = new Font("Arial", 8);
            SolidBrush strBrush = new SolidBrush(Color.Black);
            if (cpEntrance.tailUnit.conUnitName == "branch")
            {
                foreach (ACSystem.BranchUnit branch in floor.BranchUnitList)
                {
                    int i = 0;
                    foreach (ConnectPoint cp in branch.connectPointList)
                    {
                        // A branch point matches when its head point is exactly the entrance's
                        // tail point; the first match decides the placement.
                        if (cp.headPoint == cpEntrance.tailUnit.tailPoint)
                        {
                            #region 定位空间风管
                            // Collects floor lines whose original (prime) head or tail sits on
                            // that point, then reduces them to the distinct LineType names.
                            List<ConnectLine> lstLine = floor.conLineList.FindAll(p => p.primeHeadPoint == cpEntrance.tailUnit.tailPoint || p.primeTailPoint == cpEntrance.tailUnit.tailPoint);
                            List<string> lstTmp = new List<string>();
                            foreach (ConnectLine item in lstLine)
                            {
                                string line = item.LineType.ToString();
                                if (!lstTmp.Contains(line))
                                {
                                    lstTmp.Add(line);
                                }
                            }
                            //筛选管的类型   当单元连接管为两种及两种以上时，进行空间风管是别查找
                            if (lstTmp.Count > 0)
                            {
                                // With two or more types, the list is rebuilt from every line on
                                // the floor whose type equals the first type found, no longer
                                // limited to lines touching the point.
                                if (lstTmp.Count > 1)
                                {
                                    lstLine = floor.conLineList.FindAll(p => p.LineType.ToString() == lstTmp[0]);
                                }
                            }

                            if (lstLine.Count == 1)
                            {
                                ConnectLine line = lstLine[0];
                                // A single line gets its own placement only when it is vertical;
                                // otherwise it falls through to the default spot below.
                                if (line.headPoint.X == line.tailPoint.X)
                                {
                                    int yPosition = 0;
                                    if (line.headPoint.Y > line.tailPoint.Y)
                                    {
                                        // Centres the text on the vertical line: head Y 300 and
                                        // tail Y 100 give 100 + 200 / 2 - 10 = 190, 5 pixels right
                                        // of the line.
                                        yPosition = line.tailPoint.Y + Math.Abs(line.headPoint.Y - line.tailPoint.Y) / 2 - 10;
                                    }
                                    else
                                    {
                                        yPosition = line.headPoint.Y + Math.Abs(line.headPoint.Y - line.tailPoint.Y) / 2 - 10;
                                    }
                                    g.DrawString(strText, strFont, strBrush, new Point(line.headPoint.X + 5, yPosition));
                                    return;
                                }
                            }
                            else if (lstLine.Count == 3)
                            {
                                // The three-line case is handled only when exactly one segment is
                                // vertical, with line1 a horizontal segment starting at its prime
                                // head and line2 a horizontal segment ending at its prime tail.
                                List<ConnectLine> tmpLine = lstLine.FindAll(p => p.headPoint.X == p.tailPoint.X);
                                if (tmpLine.Count == 1)
                                {
                                    ConnectLine xLine = tmpLine[0];
                                    ConnectLine line1 = lstLine.Find(p => p.headPoint == p.primeHeadPoint && p.headPoint.Y == p.tailPoint.Y);
                                    ConnectLine line2 = lstLine.Find(p => p.tailPoint == p.primeTailPoint && p.headPoint.Y == p.tailPoint.Y);
                                    if (line1 != null && line2 != null)
                                    {
                                        // 150 is the limit on horizontal length and 70 the limit
                                        // on vertical length used to choose which segment carries
                                        // the label.
                                        int disLen = 150;
                                        int disHig = 70;
                                        int line1X = Math.Abs(line1.tailPoint.X - line1.headPoint.X);
                                        int line2X = Math.Abs(line2.tailPoint.X - line2.headPoint.X);
                                        int xLineY = Math.Abs(xLine.tailPoint.Y - xLine.headPoint.Y);
                                        // A short first leg (line1X at most 150) with a tall
                                        // vertical leg (over 70) puts the label beside the middle
                                        // of the vertical leg.
                                        if (line1X <= disLen && xLineY > disHig)
                                        {
                                            int yPosition = 0;
                                            if (xLine.headPoint.Y > xLine.tailPoint.Y)
                                            {
                                                yPosition = xLine.tailPoint.Y + Math.Abs(xLine.headPoint.Y - xLine.tailPoint.Y) / 2 - 10;
                                            }
                                            else
                                            {
                                                yPosition = xLine.headPoint.Y + Math.Abs(xLine.headPoint.Y - xLine.tailPoint.Y) / 2 - 10;
                                            }
                                            g.DrawString(strText, strFont, strBrush, new Point(xLine.headPoint.X + 5, yPosition));
                                            return;
                                        }
                                        else if (line1X <= disLen && line2X > disLen && xLineY <= disHig)
                                        {
                                            g.DrawString(strText, strFont, strBrush, new Point(line2.headPoint.X + 5, line2.headPoint.Y - 13));
                                            return;
                                        }
                                    }
                                }
                            }
                            // Any other shape of matched lines still ends here with the default
                            // offset, and the return stops the search through the remaining
                            // branches.
                            g.DrawString(strText, strFont, strBrush, new Point(cpEntrance.tailUnit.tailPoint.X + 15, cpEntrance.tailUnit.tailPoint.Y - 13));
                            #endregion
                            return;
                        }
                        i++;
                    }
                }
            }
            g.DrawString(strText, strFont, strBrush, new Point(cpEntrance.tailUnit.tailPoint.X + 15, cpEntrance.tailUnit.tailPoint.Y - 13));
        }


        /// <summary>
        /// 使连接到模块转换器的连接点高亮
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="unit"></param>
        public static void IsHightlightModeConvertConnectPoint(int X, int Y, ACSystem.ModeConvertUnit unit)
        {
            // Only sets isHighlight to true and never clears it, so highlights are reset
            // elsewhere, and every point under the cursor is marked, not just the first.
            foreach (ConnectPoint cp in unit.connectPointList)
            {
                if (cp.conUnitTowards == "left" || cp.conUnitTowards == "right")
                {
                    // Points facing left or right are hit in a band 26 wide and 6 tall around
                    // headPoint: with a head at (100, 50), the cursor at (110, 52) hits and (100,
                    // 54) misses.
                    if (X <= cp.headPoint.X + 13 && X >= cp.headPoint.X - 13 && Y <= cp.headPoint.Y + 3 && Y >= cp.headPoint.Y - 3)
                    {
                        // Selected points are left alone so selection is not replaced by
                        // highlight.
                        if (cp.isSelected == false)
                        {
                            cp.isHighlight = true;
                        }
                    }
                }
                else if (cp.conUnitTowards == "up" || cp.conUnitTowards == "down")
                {
                    // Up- or down-facing points swap the band to 6 wide and 26 tall; points with
                    // any other direction value are never highlighted.
                    if (X <= cp.headPoint.X + 3 && X >= cp.headPoint.X - 3 && Y <= cp.headPoint.Y + 13 && Y >= cp.headPoint.Y - 13)
                    {
                        if (cp.isSelected == false)
                        {
                            cp.isHighlight = true;
                        }
                    }
                }
            }
        }

        internal static void PaintLines(Graphics g, ConnectPoint conPoint, CorrespondUnit correspUnit, VALVAFEN.Project.ProjectInfo project, Floor floor, System.Drawing.Size pSize, bool tfPaintAll = true)
        {
            // isShown is always passed as true here, unlike PaintModeConvertConnectLines, which
            // forwards the caller's value.
            PaintConnectLines(g, conPoint, correspUnit, project, floor, true, pSize, tfPaintAll);
        }
    }
}
