/*
 * Shifts vertical connection segments that share a column sideways so that segments of different
 * types do not overlap, and builds the short multi-segment leads that mark a connection to another
 * floor. ReSetConnnectLines groups vertical segments by X. For each vertical joined to exactly two
 * other lines, it works out a target X by stepping away from the column by 14 per counted
 * crossing, lets its neighbours and a line through the original head row override that value, and
 * then rewrites the vertical and the touching ends of its neighbours in place.
 * ReSetConnnectLinesVertical shifts one vertical and the ends attached to it by iAddLength times a
 * crossing count, in a direction chosen from its original endpoints. GetConnectLines appends lead
 * segments to floor.conLineList and draws an end dot and an optional floor label on the given
 * Graphics. ConnectLine is a reference type, so every change made here is seen by every list that
 * holds the same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 重置连接线段
        /// </summary>
        /// <param name="lst_FloorLines"></param>
        public static void ReSetConnnectLines(List<ConnectLine> lst_FloorLines)
        {
            // Spacing between parallel shifted segments. Half of it (7, by integer division) is
            // the margin that a target X must keep from the original head X, otherwise the shift
            // is dropped.
            int iAddLength = 14;

            //1、获取所有垂直方向线段List <ConnectLine> lstVertical
            List<ConnectLine> lstVertical = lst_FloorLines.FindAll(p => p.headPoint.X == p.tailPoint.X);
            // Distinct X values of the vertical segments, in first-seen order; each one becomes a
            // column to process. A segment counts as vertical only when its head X and tail X are
            // exactly equal.
            List<int> lstVerticalOffsetCount=new List <int>();
            foreach (ConnectLine lineTmp in lstVertical)
            {
                if (!lstVerticalOffsetCount.Contains(lineTmp.headPoint.X))
                {
                    lstVerticalOffsetCount.Add(lineTmp.headPoint.X);
                }
            }
            //2、根据x坐标，循环获取垂直方向线段List <ConnectLine> lstVertical
            foreach (int iXV in lstVerticalOffsetCount)
            {
                // Holds every line whose head lies on this column, not only the vertical ones. The
                // Y filters below drop horizontal lines from the up and down lists, but those
                // lines stay in lstTmp, which the crossing count scans.
                List<ConnectLine> lstTmp = lst_FloorLines.FindAll(p => p.headPoint.X == iXV).ToList();
                //取得向上延伸的连线
                List<ConnectLine> lstTmp_UP = lstTmp.FindAll(p => p.headPoint.Y < p.tailPoint.Y).OrderBy(o => o.headPoint.Y).ToList();
                //取得向下延伸的连线
                List<ConnectLine> lstTmp_Down = lstTmp.FindAll(p => p.headPoint.Y > p.tailPoint.Y).OrderBy(o => o.tailPoint.Y).ToList();

                // The up and down lists are snapshots taken before any move. Because the lines are
                // shared references, a segment moved by an earlier iteration is still visited here
                // with its new coordinates, and later FindAll searches match against those new
                // points.
                foreach (ConnectLine lineVertical in lstTmp_UP)
                {
                    // Neighbourhood of this segment: every line that shares one of its endpoints,
                    // the segment itself included, since its head matches its own head. A count of
                    // 3 means the segment plus exactly two attached lines; any other count leaves
                    // the segment where it is.
                    List<ConnectLine> List_2 = lst_FloorLines.FindAll(p => p.headPoint == lineVertical.headPoint || p.tailPoint == lineVertical.headPoint || p.tailPoint == lineVertical.tailPoint || p.headPoint == lineVertical.tailPoint).ToList();

                    if (List_2.Count == 3)
                    {                                                                   
                        // Skipped when a second vertical is attached, so only verticals joined to
                        // non-vertical neighbours are shifted.
                        if (List_2.FindAll(p => p.headPoint.X == p.tailPoint.X).Count > 1)
                        {
                            continue;
                        }

                        // Counts isolated segments of another LineType on this X whose span
                        // overlaps this segment. Each one pushes the target 14 units further from
                        // the column.
                        int iNumCross = 0;
                        int yHead;
                        int yTail;

                        foreach (ConnectLine lineTmp in lstTmp)
                        {
                            if (lineTmp.headPoint.X == iXV)
                            {

                                // Same-type segments are never counted, so only mixed types are
                                // spread apart.
                                if (lineTmp.LineType == lineVertical.LineType)
                                {
                                    continue;
                                }
                                // Normalise the span so that yHead holds the larger Y and yTail
                                // the smaller, whatever the drawing direction.
                                yHead = lineTmp.headPoint.Y;
                                yTail = lineTmp.tailPoint.Y;

                                if (yHead < yTail)
                                {
                                    yHead = lineTmp.tailPoint.Y;
                                    yTail = lineTmp.headPoint.Y;
                                }

                                // The count includes lineTmp itself, so any line joined to at
                                // least one other line is skipped. Only free-standing segments
                                // count as crossings.
                                if (lst_FloorLines.FindAll(p => p.headPoint == lineTmp.headPoint || p.tailPoint == lineTmp.headPoint || p.tailPoint == lineTmp.tailPoint || p.headPoint == lineTmp.tailPoint).ToList().Count > 1)
                                {
                                    continue;
                                }

                                // In this list lineVertical's head is its smaller Y. A span that
                                // starts before the head counts only if it reaches the head.
                                // Example: for head 50 and tail 150, a span of 30..80 counts but
                                // 30..40 does not.
                                if (yTail < lineVertical.headPoint.Y)
                                {
                                    if (yHead < lineVertical.headPoint.Y)
                                    {
                                        continue;   //被忽略的线片段正在向上方延伸，位于垂直线段的上方
                                    }
                                    else
                                    {
                                        iNumCross++;    //被忽略的线片段正在穿过垂直线段
                                    }
                                }
                                else
                                {
                                    // The span starts at or after the head, so it counts when its
                                    // smaller Y comes before the tail. Example: against 50..150, a
                                    // span of 60..200 counts, while one starting at 150 or later
                                    // does not.
                                    if (yTail < lineVertical.tailPoint.Y)
                                    {
                                        iNumCross++;
                                    }
                                    else
                                    {   //被忽略的线片段正在包含垂直线段
                                        continue;
                                    }
                                }
                            }
                        }

                        // Example: on column 130 with two crossings the target is 130 - 28 = 102.
                        int iTargetX = iXV - iAddLength * iNumCross;

                        //此处处理防止被忽略的线段与其他线段、垂直线段重合(为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置)
                        if (iTargetX < (lineVertical.primeHeadPoint.X + (iAddLength) / 2))
                        {
                            // Falls back to the unchanged column when the target would lie closer
                            // than 7 to the original head X. With an original head X of 100, the
                            // 102 above is below 107, so the column stays at 130.
                            iTargetX = iXV;
                        }

                        ConnectLine xLine;

                        // Second pass over the same neighbourhood, queried again so it reflects
                        // the current coordinates. Each neighbour that is not skipped overwrites
                        // iTargetX with its own head X minus 14. The crossing-based value
                        // therefore survives only when every neighbour is skipped; otherwise the
                        // last neighbour reached decides.
                        foreach (ConnectLine lineTmp_1 in lst_FloorLines.FindAll(p => p.headPoint == lineVertical.headPoint || p.tailPoint == lineVertical.headPoint || p.tailPoint == lineVertical.tailPoint || p.headPoint == lineVertical.tailPoint).ToList())
                        {
                            xLine = lineTmp_1;
                            // Neighbourhood of the neighbour. When it also has exactly three
                            // members, the vertical attached to it decides whether the neighbour
                            // is skipped.
                            List<ConnectLine> list3 = lst_FloorLines.FindAll(p => p.headPoint == xLine.headPoint || p.tailPoint == xLine.headPoint || p.tailPoint == xLine.tailPoint || p.headPoint == xLine.tailPoint).ToList();

                            if (list3.Count == 3)
                            {
                                // Find returns the first vertical in list order, which can be
                                // lineVertical itself when xLine touches it.
                                ConnectLine line3 = list3.Find(p => p.headPoint.X == p.tailPoint.X);
                                if (line3 != null)
                                {
                                    // Same original head X means both verticals start from the
                                    // same point. The neighbour is used only if that vertical has
                                    // its head Y below its tail Y and starts at a smaller Y than
                                    // lineVertical's head; otherwise it is skipped.
                                    if (line3.primeHeadPoint.X == lineVertical.primeHeadPoint.X)    //在一组线段当中
                                    {
                                        if (line3.headPoint.Y < line3.tailPoint.Y && line3.headPoint.Y<lineVertical.headPoint.Y)
                                        {//被忽略的线片段正在向上方延伸，位于垂直线段的上方
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // Different origin: the neighbour is skipped when its
                                        // vertical runs toward larger Y and both ends of
                                        // lineVertical sit at smaller Y than the matching ends of
                                        // that vertical.
                                        if (line3.headPoint.Y < line3.tailPoint.Y)
                                        {
                                            if (lineVertical.headPoint.Y < line3.headPoint.Y && lineVertical.tailPoint.Y < line3.tailPoint.Y)
                                            {//被忽略的线片段正在包含垂直线段
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }
                            // Every neighbour not skipped above reaches this line, including those
                            // whose own neighbourhood is not exactly three lines. Example: a
                            // neighbour with head X 130 gives 116.
                            iTargetX = xLine.headPoint.X - iAddLength;

                            //此处处理防止被忽略的线段与其他线段、垂直线段重合(为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置)
                            if (iTargetX < (lineVertical.primeHeadPoint.X + (iAddLength) / 2))
                            {
                                // Same fallback as before. The break ends the scan so the fallback
                                // is final for this pass; a later neighbour cannot overwrite it.
                                iTargetX = iXV;
                                break;
                            }
                        }

                        // First line of List_2 with an end on the original head's Y, or null when
                        // none has one. lineVertical is in List_2 as well, so it matches if one of
                        // its own ends sits on that Y.
                        ConnectLine lineHorizon = List_2.Find(p => p.headPoint.Y == lineVertical.primeHeadPoint.Y || p.tailPoint.Y == lineVertical.primeHeadPoint.Y);

                        if (lineHorizon != null)
                        {
                            // Lines with either end on the X of lineHorizon's head.
                            foreach (ConnectLine lineTmp_2 in lst_FloorLines.FindAll(p => p.headPoint.X == lineHorizon.headPoint.X || p.tailPoint.X == lineHorizon.headPoint.X).ToList())
                            {
                                ConnectLine yLine = lineTmp_2;
                                List<ConnectLine> lstTmpY = lst_FloorLines.FindAll(p => p.headPoint == yLine.headPoint || p.tailPoint == yLine.headPoint || p.tailPoint == yLine.tailPoint || p.headPoint == yLine.tailPoint).ToList();

                                // Only lines joined to exactly two others are considered. Any of
                                // them whose head Y is smaller than lineHorizon's head Y sets
                                // iTargetX to its head X minus 14, overriding both earlier passes.
                                if (lstTmpY.Count == 3)
                                {
                                    //如果经过垂直延伸的线段，要在垂直线段上方移动，为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置
                                    if (yLine.headPoint.Y < lineHorizon.headPoint.Y)
                                    {
                                        iTargetX = yLine.headPoint.X - iAddLength;

                                        //此处处理防止被忽略的线段与其他线段、垂直线段重合(为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置)
                                        if (iTargetX < lineVertical.primeHeadPoint.X + (iAddLength) / 2)
                                        {
                                            // Same fallback rule; the break keeps the column value
                                            // from being overwritten by a later line.
                                            iTargetX = iXV;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Applies the result to the three lines. The vertical moves as a whole,
                        // and each attached line moves only the end that touches the vertical.
                        foreach (ConnectLine floorLine in List_2)
                        {
                            if (floorLine.headPoint.X == floorLine.tailPoint.X)
                            {
                                floorLine.headPoint = new Point(iTargetX, floorLine.headPoint.Y);
                                floorLine.tailPoint = new Point(iTargetX, floorLine.tailPoint.Y);
                            }
                            else if (floorLine.tailPoint == lineVertical.primeTailPoint)
                            {
                                // This line's tail sits on the original tail point, which must
                                // stay put, so its head is the end on the vertical.
                                floorLine.headPoint = new Point(iTargetX, floorLine.headPoint.Y);
                            }
                            else
                                floorLine.tailPoint = new Point(iTargetX, floorLine.tailPoint.Y);
                        }
                    }

                }

                // Mirror of the loop above for segments whose head Y exceeds their tail Y, visited
                // in increasing tail Y. The crossing test, the neighbour pass and the lineHorizon
                // pass use the opposite Y comparisons. The neighbour pass has no separate skip
                // rule for verticals from a different origin.
                foreach (ConnectLine lineVertical in lstTmp_Down)
                {
                    List<ConnectLine> list2 = lst_FloorLines.FindAll(p => p.headPoint == lineVertical.headPoint || p.tailPoint == lineVertical.headPoint || p.tailPoint == lineVertical.tailPoint || p.headPoint == lineVertical.tailPoint).ToList();

                    if (list2.Count == 3)
                    {



                        // Same rule as the upward case: a second attached vertical leaves this
                        // segment unmoved.
                        if (list2.FindAll(p => p.headPoint.X == p.tailPoint.X).Count > 1)
                        {
                            continue;
                        }

                        // Plays the role of iNumCross in the upward loop.
                        int newXNum = 0;
                        int yHead;
                        int yTail;

                        foreach (ConnectLine lineTmp in lstTmp)
                        {
                            if (lineTmp.headPoint.X == iXV)
                            {

                                if (lineTmp.LineType == lineVertical.LineType)
                                {
                                    continue;
                                }
                                yHead = lineTmp.headPoint.Y;
                                yTail = lineTmp.tailPoint.Y;

                                if (yHead < yTail)
                                {
                                    yHead = lineTmp.tailPoint.Y;
                                    yTail = lineTmp.headPoint.Y;
                                }

                                if (lst_FloorLines.FindAll(p => p.headPoint == lineTmp.headPoint || p.tailPoint == lineTmp.headPoint || p.tailPoint == lineTmp.tailPoint || p.headPoint == lineTmp.tailPoint).ToList().Count > 1)
                                {
                                    continue;
                                }

                                // Here lineVertical's head is its larger Y. A span whose larger Y
                                // is past the head counts only when its smaller Y reaches back to
                                // the head. Example: for head 150 and tail 50, a span of 120..200
                                // counts but 160..200 does not.
                                if (yHead > lineVertical.headPoint.Y)
                                {
                                    if (yTail > lineVertical.headPoint.Y)
                                    {
                                        continue;   //被忽略的线片段正在向下方延伸，位于垂直线段的上方
                                    }
                                    else
                                    {
                                        newXNum++;    //被忽略的线片段正在穿过垂直线段
                                    }
                                }
                                else
                                {
                                    // The span lies wholly at or before the head, so it counts
                                    // when its larger Y passes the tail. Example: against 150..50,
                                    // a span of 20..100 counts, while 20..40 does not.
                                    if (yHead > lineVertical.tailPoint.Y)
                                    {
                                        newXNum++;
                                    }
                                    else
                                    {   //被忽略的线片段正在包含垂直线段
                                        continue;
                                    }
                                }
                            }
                        }

                        // Same spacing as the upward case: 14 per counted crossing, reset to the
                        // column when the target comes within 7 of the original head X.
                        int iTargetX = iXV - iAddLength * newXNum;

                        //此处处理防止被忽略的线段与其他线段、垂直线段重合(为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置)
                        if (iTargetX < (lineVertical.primeHeadPoint.X + (iAddLength) / 2))
                        {
                            iTargetX = iXV;
                        }

                        ConnectLine xLine;

                        // Each neighbour not skipped overwrites iTargetX with its head X minus 14,
                        // as in the upward pass.
                        foreach (ConnectLine lineTmp_1 in lst_FloorLines.FindAll(p => p.headPoint == lineVertical.headPoint || p.tailPoint == lineVertical.headPoint || p.tailPoint == lineVertical.tailPoint || p.headPoint == lineVertical.tailPoint).ToList())
                        {
                            xLine = lineTmp_1;
                            List<ConnectLine> list3 = lst_FloorLines.FindAll(p => p.headPoint == xLine.headPoint || p.tailPoint == xLine.headPoint || p.tailPoint == xLine.tailPoint || p.headPoint == xLine.tailPoint).ToList();

                            if (list3.Count == 3)
                            {
                                ConnectLine line3 = list3.Find(p => p.headPoint.X == p.tailPoint.X);
                                if (line3 != null)
                                {
                                    // Same-origin vertical: the neighbour is used only when that
                                    // vertical's head Y exceeds its tail Y and its tail Y exceeds
                                    // lineVertical's tail Y. A vertical from another origin never
                                    // causes a skip here.
                                    if (line3.primeHeadPoint.X == lineVertical.primeHeadPoint.X)    //在一组线段当中
                                    {
                                        if (line3.headPoint.Y > line3.tailPoint.Y && line3.tailPoint.Y > lineVertical.tailPoint.Y)
                                        {//被忽略的线片段正在向下方延伸，位于垂直线段的下方
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }

                            // Example: a neighbour with head X 130 gives 116, unless that falls
                            // within 7 of the original head X.
                            iTargetX = xLine.headPoint.X - iAddLength;

                            //此处处理防止被忽略的线段与其他线段、垂直线段重合(为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置)
                            if (iTargetX < (lineVertical.primeHeadPoint.X + (iAddLength) / 2))
                            {
                                // The break makes the column fallback final for this pass.
                                iTargetX = iXV;
                                break;
                            }
                        }

                        // As in the upward case: the first line of list2 with an end on the
                        // original head's Y.
                        ConnectLine lineHorizon = list2.Find(p => p.headPoint.Y == lineVertical.primeHeadPoint.Y || p.tailPoint.Y == lineVertical.primeHeadPoint.Y);

                        if (lineHorizon != null)
                        {
                            foreach (ConnectLine lineTmp_2 in lst_FloorLines.FindAll(p => p.headPoint.X == lineHorizon.headPoint.X || p.tailPoint.X == lineHorizon.headPoint.X).ToList())
                            {
                                ConnectLine yLine = lineTmp_2;
                                List<ConnectLine> lstTmpY = lst_FloorLines.FindAll(p => p.headPoint == yLine.headPoint || p.tailPoint == yLine.headPoint || p.tailPoint == yLine.tailPoint || p.headPoint == yLine.tailPoint).ToList();

                                if (lstTmpY.Count == 3)
                                {
                                    //如果经过垂直延伸的线段，要在垂直线段上方移动，为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置
                                    if (yLine.headPoint.Y > lineHorizon.headPoint.Y)
                                    {
                                        // Here the candidate must have a head Y greater than
                                        // lineHorizon's head Y, the reverse of the upward case.
                                        iTargetX = yLine.headPoint.X - iAddLength;
                                        //此处处理防止被忽略的线段与其他线段、垂直线段重合(为保证向上延伸的线段，延伸长度均不够，故将所有线段都移至垂直线段开始延伸出的位置)
                                        if (iTargetX < lineVertical.primeHeadPoint.X + (iAddLength) / 2)
                                        {
                                            iTargetX = iXV;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Same three-way rewrite as the upward case.
                        foreach (ConnectLine floorLine in list2)
                        {
                            if (floorLine.headPoint.X == floorLine.tailPoint.X)
                            {
                                floorLine.headPoint = new Point(iTargetX, floorLine.headPoint.Y);
                                floorLine.tailPoint = new Point(iTargetX, floorLine.tailPoint.Y);
                            }
                            else if (floorLine.tailPoint == lineVertical.primeTailPoint)
                            {
                                floorLine.headPoint = new Point(iTargetX, floorLine.headPoint.Y);
                            }
                            else
                                floorLine.tailPoint = new Point(iTargetX, floorLine.tailPoint.Y);
                        }
                    }

                }
            }

        }

        /// <summary>
        /// 重置同一个层板的连接线段（一般在加载导回来的户型要使用）
        /// </summary>
        /// <param name="lst_FloorLines"></param>
        private static void ReSetConnnectLinesVertical(ConnectLine floorLine, List<ConnectLine> lst_FloorLines, int iAddLength)
        {
            // All lines sharing an endpoint with floorLine, itself included. Their touching ends
            // are moved once the new X is known.
            List<ConnectLine> lstCausedTurn = lst_FloorLines.FindAll(p => p.headPoint == floorLine.headPoint || p.tailPoint == floorLine.headPoint || p.tailPoint == floorLine.tailPoint || p.headPoint == floorLine.tailPoint);
            // Every vertical segment in the list; only these are checked for crossings.
            List<ConnectLine> lstTmp = lst_FloorLines.FindAll(p => p.headPoint.X == p.tailPoint.X);

            int iNumCross = 1;     //1：所求线段穿过的线段数（初始默认为1）
            // The shift is applied to the current head X, not to the original one.
            int newXNum = floorLine.headPoint.X;

            // Counts verticals of another type whose original tail Y lies strictly between
            // floorLine's original tail Y and head Y. The two branches differ only in which end is
            // smaller. Equal original Ys skip both loops and leave the count at 1.
            if (floorLine.primeTailPoint.Y < floorLine.primeHeadPoint.Y)
            {
                foreach (ConnectLine lineTmp in lstTmp)
                {
                    if (lineTmp.LineType != floorLine.LineType) //当经过线段和目标线段的规格不一致的时候（200挡板和600挡板经过同一部件）
                    {
                        // Example: with an original tail Y of 100 and head Y of 300, another type
                        // with an original tail Y of 200 counts; one at 300 does not.
                        if (floorLine.primeTailPoint.Y < lineTmp.primeTailPoint.Y && lineTmp.primeTailPoint.Y < floorLine.primeHeadPoint.Y)
                        {
                            iNumCross++;
                        }
                    }

                }
            }
            else if (floorLine.primeTailPoint.Y > floorLine.primeHeadPoint.Y)
            {
                foreach (ConnectLine lineTmp in lstTmp)
                {
                    if (lineTmp.LineType != floorLine.LineType) //当经过线段和目标线段的规格不一致的时候（200挡板和600挡板经过同一部件）
                    {
                        if (floorLine.primeTailPoint.Y > lineTmp.primeTailPoint.Y && lineTmp.primeTailPoint.Y > floorLine.primeHeadPoint.Y)
                        {
                            iNumCross++;
                        }
                    }

                }
            }
            //通过是否包含或重合，来准确判断重置后的X坐标数据
            if (floorLine.tailPoint.X > floorLine.primeTailPoint.X)
            {
                // The current tail X is greater than the original tail X, so the segment moves
                // toward larger X. Example: head X 200, count 2 and step 14 give 228.
                newXNum = newXNum + iAddLength * iNumCross;
            }
            else if (floorLine.tailPoint.X < floorLine.primeHeadPoint.X)
            {
                // The current tail X is smaller than the original head X, so the segment moves
                // toward smaller X by the same amount.
                newXNum = newXNum - iAddLength * iNumCross;
            }
            else
            {
                // When the tail X is not outside either original X, the nearer original end
                // decides. Nearer the original tail moves toward smaller X; otherwise, ties
                // included, toward larger X. Example: head X 200, originals 100 and 300, tail X
                // 200 gives distances of 100 each, so 200 + 14 = 214.
                if (Math.Abs(floorLine.tailPoint.X - floorLine.primeHeadPoint.X) > Math.Abs(floorLine.tailPoint.X - floorLine.primeTailPoint.X))
                {
                    newXNum = newXNum - iAddLength * iNumCross;
                }
                else
                {
                    newXNum = newXNum + iAddLength * iNumCross;
                }
            }

            //根据最新的x坐标，确定连接线段的坐标
            foreach (ConnectLine floorLineTmpTmp in lstCausedTurn)
            {
                // Neighbours are matched against floorLine's old points, so floorLine must only
                // move after this loop. A line ending at its head moves its tail; a line starting
                // at its tail moves its head.
                if (floorLineTmpTmp.tailPoint == floorLine.headPoint)
                {
                    floorLineTmpTmp.tailPoint = new Point(newXNum, floorLineTmpTmp.tailPoint.Y);
                }
                else if (floorLineTmpTmp.headPoint == floorLine.tailPoint)
                {
                    floorLineTmpTmp.headPoint = new Point(newXNum, floorLineTmpTmp.headPoint.Y);
                }
            }
            // Moved last, for the reason above. Both ends take the same X, so the segment stays
            // vertical.
            floorLine.headPoint = new Point(newXNum, floorLine.headPoint.Y);
            floorLine.tailPoint = new Point(newXNum, floorLine.tailPoint.Y);

        }

        /// <summary>
        /// 获取连接点连线(用于绘制不同层连接管)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="offset"></param>
        /// <param name="isUp"></param>
        /// <param name="conPoint"></param>
        /// <param name="correspUnit"></param>
        private static void GetConnectLines(Graphics g, ProjectInfo project, Floor floor, int offset, bool isUp, ConnectPoint conPoint, CorrespondUnit correspUnit,bool isShown)
        {
            try
            {
                // Pen, font and brush for the end dot and the label only; the segments themselves
                // are stored, not drawn here.
                Pen orgPen = new Pen(Color.Green, 3f);

                Font font = new Font("Arial", 8f);

                SolidBrush br = new SolidBrush(Color.Brown);

                int floorNum = correspUnit.floorNum;

                // The label text comes from the target floor number; a blank name produces no
                // label.
                string floorName = GetFloorName(project, floorNum);

                if (!string.IsNullOrWhiteSpace(floorName))
                {
                    floorName = "连接到" + floorName;
                }


                // Point is a struct, so po_Start is a copy. Each step moves the copy and the next
                // segment starts where the previous one ended, while conPoint.headPoint stays
                // unchanged.
                Point po_Start = conPoint.headPoint;

                ConnectLine connLine;
              
                //isUp==true  线上
                if (isUp)
                {
                    //Right
                    if (conPoint.conUnitTowards == "right")
                    {
                        //第一个横线
                        connLine = new ConnectLine();
                        // Every segment of a lead records the connection point and the target
                        // unit's tail as its original ends, and is marked as not movable.
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // Right lead: offset along X, then twice offset along Y. From (100,100)
                        // with an offset of 10 it ends at (110,120).
                        po_Start.X += offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;
                        // A segment is stored only when isGetConLineAgain is set and
                        // IsConnectLineExited reports false for it against floor.conLineList. The
                        // end point advances either way, so the drawing does not change.
                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                        //第二个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.Y += offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                    }
                    // down
                    else if (conPoint.conUnitTowards == "down")
                    {
                        //第一个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // The down lead is a single segment of twice offset along Y.
                        po_Start.Y += offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                    }
                    // left
                    else if (conPoint.conUnitTowards == "left")
                    {
                        //第一个横线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // The left lead mirrors the right lead in X: from (100,100) with an offset
                        // of 10 it ends at (90,120).
                        po_Start.X -= offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                        //第二个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.Y += offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                    }
                    // up
                    else if (conPoint.conUnitTowards == "up")
                    {
                        //第一个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // The up lead has three parts: minus twice offset in Y, minus offset in X,
                        // then plus offset in Y. From (100,100) with an offset of 10 it ends at
                        // (90,90).
                        po_Start.Y -= offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                        //第二个横线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.X -= offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                        //第三个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.Y += offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                    }

                    // Dot of size 2 at the final point. If conUnitTowards matches none of the four
                    // strings, which are compared case-sensitively, no segments are built and the
                    // dot and label mark the connection point itself.
                    g.DrawEllipse(orgPen, po_Start.X - 1, po_Start.Y - 1, 2, 2);

                    if (isShown && !string.IsNullOrWhiteSpace(floorName))
                    {
                        // The label sits 4·offset lower in X and offset higher in Y than the end
                        // point.
                        g.DrawString(floorName, font, br, new Point((po_Start.X - offset * 4), po_Start.Y + offset));
                    }
                }
                else //isUp=false  线下
                {
                     // Left
                    if (conPoint.conUnitTowards == "left")
                    {
                        //第一个横线线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // The lower leads step toward smaller Y where the upper leads step toward
                        // larger Y. Left from (100,100) with an offset of 10 ends at (90,80).
                        po_Start.X -= offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }


                        //第二个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.Y -= offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                    }
                    // Up
                    else if (conPoint.conUnitTowards == "up")
                    {
                        //第一个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // The lower up lead is a single segment of twice offset toward smaller Y.
                        po_Start.Y -= offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }

                    }
                    //Right
                    else if (conPoint.conUnitTowards == "right")
                    {
                        //第一个横线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.X += offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                        //第二个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // The lower right lead from (100,100) with an offset of 10 ends at
                        // (110,80).
                        po_Start.Y -= offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                    }
                    // Down
                    else if (conPoint.conUnitTowards == "down")
                    {
                        //第一个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        // The lower down lead has three parts: plus twice offset in Y, minus
                        // offset in X, then minus offset in Y. From (100,100) with an offset of 10
                        // it ends at (90,110).
                        po_Start.Y += offset * 2;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                        //第二个横线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.X -= offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }

                        //第三个竖线
                        connLine = new ConnectLine();
                        connLine.primeHeadPoint = conPoint.headPoint;
                        connLine.primeTailPoint = correspUnit.tailPoint;
                        connLine.headPoint = po_Start;
                        po_Start.Y -= offset;
                        connLine.tailPoint = po_Start;
                        connLine.isCanMoved = false;

                        if (isGetConLineAgain && !IsConnectLineExited(connLine, floor.conLineList))
                        {
                            floor.conLineList.Add(connLine);
                        }
                    }

                    // Unlike the upper case, the dot's top edge is not moved up by 1.
                    g.DrawEllipse(orgPen, po_Start.X - 1, po_Start.Y, 2, 2);

                    if (isShown && !string.IsNullOrWhiteSpace(floorName))
                    {
                        // The label sits 3·offset lower in Y than the end point, and 4·offset
                        // lower in X.
                        g.DrawString(floorName, font, br, new Point((po_Start.X - offset * 4), (po_Start.Y - offset * 3)));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or drawing is logged and swallowed. Segments
                // already added to floor.conLineList remain there.
                Logger.Write("DrawConnectLines类中，获取连接点连线(用于绘制不同层连接管)有异常;GetConnectLines()." + ex.ToString());
            }

        }

    }
}
