/*
 * Looks up pipe-table rows by capacity or by model, rebuilds connection lines for a room's units
 * after an undo/redo delete, and paints connection lines, pipe labels and point markers for
 * BranchUnit, ODACUnit and IDACUnit objects. The three Paint*ConnectLines methods filter each
 * unit's connect points and pass them to PaintConnectLines. That method fills floor.conLineList
 * through one of the GetConnectLines overloads, then draws the list, optionally culling against
 * the viewport size. The static tables dt_Idus and dt_Odus are shared and loaded on first use, and
 * ResetACBranchLine sets the shared isGetConLineAgain flag so the lines are drawn again later.
 */
using System;
using VALVAFEN.ACSystem;
using System.Drawing;
using VALVAFEN.Common;
using System.Data;
using VALVAFEN.Project;
using AlteVan;
using GarsaLin.Common;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 连接管类
    /// </summary>
    public partial class DrawConnectLines
    {
        #region Field

        /// <summary>
        /// 取得IdusBranchTubeTie中一条数据
        /// </summary>
        /// <param name="d_kW">能力值</param>
        /// <param name="i_Type">Type = 1,取得外机连接液态管表数据
        ///                      Type = 2,取得外机连接气态管表数据
        ///                      Type = 3,取得分歧管管子数据
        /// </param>
        /// <returns></returns>
        private static DataRow GetIdusBranchTubeTieRowBykW(double d_kW, int i_Type)
        {
            // The table is loaded lazily on the first call. A table that is still empty after
            // loading is fetched again on every later call.
            if (dt_Idus.Rows.Count == 0)
            {
                dt_Idus = IdusBranchTubeTieHelper.GetIdusBranchTubeTie();
            }
            // The filter is built by string concatenation from the current area setting and the
            // type code, so only rows of this area and type are scanned.
            DataRow[] dr = dt_Idus.Select("AreaId = " + LocalSetting.SettingPar.AREA + " and Type=" + i_Type.ToString());
            // Rows are tested in the order Select returns them, and the first row whose range
            // contains d_kW wins. An empty MinEnergy or MaxEnergy leaves that side unbounded,
            // because both flags start as true.
            foreach (var item in dr)
            {
                bool rightMin = true;
                bool rightMax = true;
                //第一种情况，MinEnergy为非空，MaxEnergy为空 或 MinEnergy非空，MaxEnergy非空
                if (!string.IsNullOrEmpty(item["MinEnergy"].ToString()))
                {
                    // The lower bound is exclusive. For a row with Min 10 and Max 14, d_kW 10
                    // fails here, while 10.5 and 14 both match.
                    if (d_kW > Utiltity.ConvertDouble(item["MinEnergy"].ToString()))
                    {
                        rightMin = true;
                    }
                    else
                    {
                        rightMin = false;
                    }
                }
                //第二种情况，MinEnergy为空，MaxEnergy为非空
                if (!string.IsNullOrEmpty(item["MaxEnergy"].ToString()))
                {
                    // The upper bound is inclusive, so the ranges of adjacent rows like 10–14 and
                    // 14–20 do not overlap at 14: that value goes to the first row.
                    if (d_kW <= Utiltity.ConvertDouble(item["MaxEnergy"].ToString()))
                    {
                        rightMax = true;
                    }
                    else
                    {
                        rightMax = false;
                    }
                }

                if (rightMin && rightMax)
                {
                    return item;
                }
            }
            // Returns null when no row of this area and type covers d_kW, so callers must handle a
            // missing row.
            return null;
        }

        /// <summary>
        /// 取得Odus表一条数据
        /// </summary>
        /// <param name="strModel">外机型号</param>
        /// <param name="i_Type">Type = 1,取得外机连接液态管表数据
        ///                      Type = 2,取得外机连接气态管表数据
        /// </param>
        /// <returns></returns>
        private static DataRow GetOdusTubeTieRow(string strModel, int i_Type)
        {
            // Loaded lazily like dt_Idus. An empty result leads to a new fetch on the next call.
            if (dt_Odus.Rows.Count == 0)
            {
                dt_Odus = OdusTubeTieHelper.GetOdusTubeTie();
            }
            DataRow[] dr = dt_Odus.Select("AreaId = " + LocalSetting.SettingPar.AREA + " and Type=" + i_Type.ToString());
            foreach (var item in dr)
            {
                // Rows with an empty OutdoorModel are skipped, so they can never match even an
                // empty strModel.
                if (!string.IsNullOrEmpty(item["OutdoorModel"].ToString()))
                {
                    // Both sides are trimmed before comparing, so padding in the table or in the
                    // model name does not prevent a match. The match is exact and case-sensitive.
                    // strModel must not be null because Trim is called on it.
                    if (strModel.Trim() == item["OutdoorModel"].ToString().Trim())
                    {
                        return item;
                    }
                }
            }
            // Returns null when no row has this model for the current area and type.
            return null;
        }


        #endregion

        #region 方法，外部可以访问

        /// <summary>
        /// 处理撤销重做Delete命令时如何重建管线
        /// 送风机方向、最大高度、最大长度、进水器的固定标志、机组针对的选型编号、出的位置
        /// </summary>
        /// <param name="curRoom"></param>
        public static void ResetACBranchLine(RoomUnit curRoom, Floor mfloor, ProjectInfo mproj)
        {
            // A single try wraps all three loops. An exception in any unit stops processing of the
            // remaining units and lists, and it is only logged.
            try
            {
                // Each of the three unit lists is checked for null independently, so a room may
                // hold any mix of unit kinds.
                if (curRoom.IDACUnitList != null)
                {
                    foreach (IDACUnit id in curRoom.IDACUnitList)
                    {
                        #region 将内机下一级连接管删除，最后从新布置
                        // The unit's own downstream lines are removed first. Its points' tail
                        // lines are then removed separately so that no stale line survives before
                        // the lines are rebuilt.
                        RemoveIDACConnectLine(id, mfloor, mproj);
                        //将遗漏联接管也删除，最后从新布置
                        foreach (ConnectPoint p in id.connectPointList)
                        {
                            if (p.tailUnit != null)
                            {
                                // Only tail units that have a real, non-empty tail point are
                                // removed. An empty Point would mean no line was ever attached.
                                if (!p.tailUnit.tailPoint.IsEmpty)
                                {
                                    RemoveConnectLine(p.tailUnit.tailPoint, mfloor, mproj);
                                }
                            }
                        }
                        #endregion

                        #region 再次标志，表示需要再次绘制连接管
                        //再往下，各个系统的内机信息通过自动连接管处理，外机相关通过“IsODACFanDirection”方法重建连接管，而分歧管放在后续处理。
                        isGetConLineAgain = true;
                        #endregion

                        #region 内机重新处理、系统需要修改的信息(最大高度，最大长度)
                        // Recomputes the unit's layout, then the system's maximum distance and
                        // drop. These run after the removals so that they see the unit without its
                        // old lines.
                        IsIDACFanDirection(mproj, mfloor, id);
                        ResetSystemMaxDisAndFall(id.SystemNum, mfloor, mproj);
                        #endregion

                        #region 关闭已绘制内机与系统进水器之间的连接线

                        // Runs last for each IDACUnit, after the flag is set and the system values
                        // are refreshed.
                        CloseIDACRelatedPoint(id, mfloor);

                        #endregion
                    }
                }

                if (curRoom.ODACUnitList != null)
                {
                    foreach (ODACUnit od in curRoom.ODACUnitList)
                    {
                        #region 将外机下一级连接管删除，最后从新布置
                        // Outdoor-side lines are removed before IsODACFanDirection rebuilds them.
                        // Otherwise the old and new lines would both stay in the floor.
                        RemoveODACConnectLine(od, mfloor, mproj);
                        #endregion

                        #region 再次标志，表示需要再次绘制连接管
                        //再往下，各个系统的内机信息通过自动连接管处理，外机相关通过“IsODACFanDirection”方法重建连接管，而分歧管放在后续处理。
                        isGetConLineAgain = true;
                        #endregion

                        #region 外机重新处理、系统需要修改的信息(最大高度，最大长度)
                        IsODACFanDirection(mproj, mfloor, od, null);
                        // The height and length flags are cleared after the rebuild, which marks
                        // both values as not yet set for this outdoor unit.
                        od.isSetHeight = false;
                        od.isSetlength = false;
                        #endregion

                        #region 关闭已绘制的外机与出水器之间的连接线
                        CloseODACRelatedPoint(od, mfloor, mproj);
                        #endregion

                    }
                }

                if (curRoom.BranchUnitList != null)
                {
                    foreach (BranchUnit bn in curRoom.BranchUnitList)
                    {
                        #region 将下一级连接管删除，最后从新布置
                        // For branches, the downstream lines are removed, the connect points are
                        // relocated and reselected, and only then is the system's maximum distance
                        // and drop recomputed. Reversing this order would compute the limits from
                        // the old layout.
                        RemoveBranchConnectLine(bn, mfloor, mproj);
                        #endregion

                        #region 再次标志，表示需要再次绘制连接管
                        isGetConLineAgain = true;
                        #endregion

                        #region 分歧管专用处理
                        //若主管径、支管径、类型里，有为0的，需从新自动选型
                        //若有非至-1的，记录到“RelationBranch”里
                        //重建连接管
                        RelocationBranchConnectPoints(bn, mfloor, mproj);
                        #endregion

                        #region 系统需要修改的信息
                        ResetSystemMaxDisAndFall(bn.SystemNum, mfloor, mproj);
                        #endregion

                        #region 关闭已绘制的分歧管与出水口之间的连接线
                        CloseBranchRelatedPoint(bn, mfloor, mproj);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("撤销重做Delete命令中,重建连接管时异常,ResetACBranchLine()." + ex.ToString());
            }
        }

        #region 绘制各种相关信息

        /// <summary>
        /// 绘制分歧管相关信息
        /// 包括被选中的点，要添加外机的提示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="unit"></param>
        public static void PaintBranchRelatedInfo(Graphics g,
            BranchUnit unit,bool isShown)
        {
            try
            {
                // The same blue pen is used for the small selection dot of every selected point.
                Pen p = new Pen(Color.Blue, 2);
                
                //文字设置
                Font drawFont = new Font("Arial", 8);
                SolidBrush drawBrush = new SolidBrush(Color.Blue);


                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    //被选中的点
                    if (cp.isSelected)
                    {
                        // A 1×1 ellipse at the head point gives a dot-sized marker for a selected
                        // connect point.
                        g.DrawEllipse(p, cp.headPoint.X, cp.headPoint.Y, 1, 1);
                    }

                    //要添加外机的提示
                    if (cp.isHighlight&&!cp.isMatch)
                    {
                        Pen highLightPen = new Pen(Color.Red, 4);
                        g.DrawEllipse(highLightPen, cp.headPoint.X-3, cp.headPoint.Y-3, 4, 4);
                    }
                    //排序标志
                    if (isShown && cp.isMatch && (cp.GasTubeDiameter != 0||cp.LiquidTubeDiameter != 0))
                    {
                        // The text is offset by exit position. exit_first is labelled up and to
                        // the right (+12, -15), exit_second to the right and slightly below (+10,
                        // +1). Points at other positions get no number.
                        if (cp.Position == myEnumerator.ConnectPointenumerator.exit_first.ToString())
                        {
                            g.DrawString(cp.numCorresp, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 12, cp.headPoint.Y - 15));

                        }
                        else if (cp.Position == myEnumerator.ConnectPointenumerator.exit_second.ToString())
                        {
                            g.DrawString(cp.numCorresp, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 10, cp.headPoint.Y + 1));

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，绘制分歧管相关信息有异常;PaintBranchRelatedInfo()." + ex.ToString());
            }

        }


        /// <summary>
        /// 绘制外机相关信息
        /// 包括被选中的点，排序标志
        /// </summary>
        /// <param name="g"></param>
        /// <param name="unit"></param>
        public static void PaintODACRelatedInfo(Graphics g,
            ODACUnit unit, bool isShown)
        {
            try
            {
                Pen p = new Pen(Color.Blue, 2);

                //文字设置
                Font drawFont = new Font("Arial", 8);
                SolidBrush drawBrush = new SolidBrush(Color.Blue);

                //排序标志
                if (isShown && unit.Model != null)
                {
                    g.DrawString(unit.numCorresp, drawFont, drawBrush, new System.Drawing.Point(unit.Origin.X, unit.Origin.Y + 15));
                }

                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    //被选中的点
                    if (cp.isSelected)
                    {
                        g.DrawEllipse(p, cp.headPoint.X, cp.headPoint.Y, 1, 1);
                    }

                    //排序标志
                    if (isShown && cp.isMatch && (cp.GasTubeDiameter != 0 || cp.LiquidTubeDiameter != 0))
                    {
                        g.DrawString(cp.numCorresp, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 10, cp.headPoint.Y - 15));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，绘制外机选中的连接点有异常;PaintODACRelatedInfo()." + ex.ToString());
            }

        }

        /// <summary>
        /// 绘制内机相关信息
        /// 包括被选中的点
        /// </summary>
        /// <param name="g"></param>
        /// <param name="unit"></param>
        public static void PaintIDACRelatedInfo(Graphics g,
            IDACUnit unit, bool isShown)
        {
            try
            {
                Pen p = new Pen(Color.Blue, 2);

                //文字设置
                Font drawFont = new Font("Arial", 8);
                SolidBrush drawBrush = new SolidBrush(Color.Blue);

                //排序标志
                if (isShown)
                {
                    g.DrawString(unit.numCorresp, drawFont, drawBrush, new System.Drawing.Point(unit.Origin.X, unit.Origin.Y + 15));
                }

                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    //被选中的点
                    if (cp.isSelected)
                    {
                        g.DrawEllipse(p, cp.headPoint.X, cp.headPoint.Y, 1, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，绘制内机选中的连接点有异常;PaintIDACRelatedInfo()." + ex.ToString());
            }

        }



        #endregion
        #region 绘制墙机连接点的连接线
        /// <summary>
        /// 绘制分歧管的连接线及相关管径等信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="unit"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="isShown">绘制分歧管管子数据开关</param>
        public static void PaintBranchConnectLines(Graphics g,
            BranchUnit unit, ProjectInfo project, Floor floor, bool isShown, Size pSize, bool tfPaintAll = true)
        {
            try
            {
                bool tfbreak = false;

                // Because tfbreak is always true here, the isDrawConLine part of the filter below
                // never excludes a point.
                tfbreak = true;
                #region 绘制分歧管入水口的管子大小、长度
                // The pipe label belongs to the entrance point. Its text goes through
                // WritePipingText at the upstream end of that point's line.
                ConnectPoint headCp = unit.connectPointList.Find(o => o.Position == myEnumerator.ConnectPointenumerator.entrance.ToString());
                if (headCp != null)
                {
                    bool tfInView = true;
                    if (!tfPaintAll)
                    {
                        // The visibility test is done on the tail point, with a widened box: X
                        // from -40 to Width, Y from 0 to Height+25. For example, with a width of
                        // 800 a tail at X = -30 still counts as visible, so text starting just
                        // off-screen is still drawn.
                        tfInView = headCp.tailUnit != null && headCp.tailUnit.tailPoint.X + 40 >= 0 && headCp.tailUnit.tailPoint.X <= pSize.Width && headCp.tailUnit.tailPoint.Y >= 0 && headCp.tailUnit.tailPoint.Y - 25 <= pSize.Height;
                    }
                    if (tfInView)
                    {
                        // The label text is looked up by the branch's id string. An empty result
                        // means nothing is drawn.
                        string strPipingLinght = PipingHelper.GetPipingSizeAndLength(floor, unit.BranchUnitId.ToString());
                        if (!string.IsNullOrEmpty(strPipingLinght))
                        {
                            WritePipingText(floor, headCp, strPipingLinght, g);
                        }
                    }
                }
                #endregion

                #region 绘制分歧管连接点的连线
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    #region 过滤点与墙机内机不绘制的情况
                    // A point is drawn only when it has a head point, a tail unit and a non-empty
                    // tail point. The empty block lets all other cases fall to continue.
                    if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty && (cp.tailUnit.isDrawConLine == true || tfbreak == true))
                    { }
                    else
                    {
                        continue;
                    }
                    #endregion

                    // The viewport size and the culling switch are passed on, so the lines
                    // themselves are culled again in PaintConnectLines.
                    PaintConnectLines(g, cp, cp.tailUnit, project, floor, isShown, pSize, tfPaintAll);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，绘制分歧管连接点连线有异常;PaintBranchConnectLines()." + ex.ToString());
            }
        }
        /// <summary>
        /// 绘制外机的连接线及相关管径等信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="unit"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="isShown">绘制外机管子数据开关</param>
        public static void PaintODACConnectLines(Graphics g,
            VALVAFEN.ACSystem.ODACUnit unit, ProjectInfo project, Floor floor, bool isShown, Size pSize, bool tfPaintAll = true)
        {
            try
            {
                //管子数据与连线开关
                bool tfbreak = false;

                // As in the branch painter, this makes the isDrawConLine test in the filter below
                // always pass.
                tfbreak = true;

                #region 绘制外机连接点的连线
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    #region 过滤点与墙机内机不绘制的情况
                    if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty && (cp.tailUnit.isDrawConLine == true || tfbreak == true))
                    { }
                    else
                    {
                        continue;
                    }
                    #endregion


                    #region 绘制外机连接管子长度及大小

                    bool tfInView = true;
                    if (!tfPaintAll)
                    {
                        // Here the head point decides visibility, with X from -50 to Width and Y
                        // from 0 to Height+25. The outdoor label is placed at the head point, not
                        // at the tail.
                        tfInView = cp.headPoint.X + 50 >= 0 && cp.headPoint.X <= pSize.Width && cp.headPoint.Y >= 0 && cp.headPoint.Y - 25 <= pSize.Height;
                    }

                    if (tfInView)
                    {
                        // The lookup key is unit.ToString(), not an id property as for branches
                        // and IDACUnit, so the label depends on how ODACUnit formats itself.
                        string strPipingLinght = PipingHelper.GetPipingSizeAndLength(floor, unit.ToString());
                        if (!string.IsNullOrEmpty(strPipingLinght))
                        {
                            Font drawFont = new Font("Arial", 8);
                            SolidBrush drawBrush = new SolidBrush(Color.Black);
                            // The label is black at (+15, -13) from the head point. It is drawn
                            // for each point that passes the filter, so several points give the
                            // same text at several places.
                            g.DrawString(strPipingLinght, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 15, cp.headPoint.Y - 13));
                        }
                    }
                    #endregion
                    PaintConnectLines(g, cp, cp.tailUnit, project, floor, isShown, pSize, tfPaintAll);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，绘制外机连接点连线有异常;PaintODACConnectLines()." + ex.ToString());
            }

        }
        /// <summary>
        /// 绘制内机的连接线及相关管径等信息
        /// </summary>
        /// <param name="g"></param>
        /// <param name="unit"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="isShown">绘制内机管子数据开关</param>
        public static void PaintIDACConnectLines(Graphics g,
            IDACUnit unit, ProjectInfo project, Floor floor, bool isShown, Size pSize, bool tfPaintAll = true)
        {
            try
            {
                bool tfbreak = false;

                tfbreak = true;
                #region 绘制内机入水口的管子大小、长度
                // Same scheme as for branches. The entrance point's tail decides visibility, and
                // WritePipingText places the text found by the IDACUnit id.
                ConnectPoint headCp = unit.connectPointList.Find(o => o.Position == myEnumerator.ConnectPointenumerator.entrance.ToString());
                if (headCp != null)
                {
                    bool tfInView = true;
                    if (!tfPaintAll)
                    {
                        tfInView = headCp.tailUnit != null && headCp.tailUnit.tailPoint.X + 40 >= 0 && headCp.tailUnit.tailPoint.X <= pSize.Width && headCp.tailUnit.tailPoint.Y >= 0 && headCp.tailUnit.tailPoint.Y - 25 <= pSize.Height;
                    }
                    if (tfInView)
                    {
                        string strPipingLinght = PipingHelper.GetPipingSizeAndLength(floor, unit.IDACUnitId.ToString());
                        if (!string.IsNullOrEmpty(strPipingLinght))
                        {
                            WritePipingText(floor, headCp, strPipingLinght, g);
                        }
                    }
                }
                #endregion

                #region 绘制内机连接点的连线
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    #region 过滤点与墙机内机不绘制的情况
                    // tfbreak is always true, so only empty points and missing or empty tails are
                    // skipped.
                    if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty && (cp.tailUnit.isDrawConLine == true || tfbreak == true))
                    { }
                    else
                    {
                        continue;
                    }
                    #endregion

                    PaintConnectLines(g, cp, cp.tailUnit, project, floor, isShown, pSize, tfPaintAll);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，绘制内机连接点连线有异常;PaintIDACConnectLines()." + ex.ToString());

            }
        }
        #endregion

        #region 绘制连接点的连接线，不包含管径连接线
        /// <summary>
        /// 绘制连接点的连接线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="conPoint">连接点对象</param>
        /// <param name="correspUnit">对应单元对象</param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="isShown"></param>
        private static void PaintConnectLines(Graphics g, ConnectPoint conPoint,
            CorrespondUnit correspUnit, ProjectInfo project, Floor floor, bool isShown, Size pSize, bool tfPaintAll)
        {
            try
            {

                //连线画笔属性设置
                Pen p = new Pen(Color.Green, 2);
                // This gap value is passed to both GetConnectLines overloads.
                int AddConLineCorrection = 3;/*用AddConLineCorrection参数控制管线之间的间距*/
                //获取连接线线体集合
                if (floor.Num == correspUnit.floorNum)
                {
                    GetConnectLines(AddConLineCorrection, conPoint, correspUnit, floor);

                }
                else
                {
                    // true = 从下往上，false = 从上往下
                    bool tfup = floor.Num > correspUnit.floorNum;

                    GetConnectLines(g, project, floor, AddConLineCorrection, tfup, conPoint, correspUnit, isShown);
                }

                //绘制连接点的连接线
                foreach (ConnectLine cl in floor.conLineList)
                {
                    if (!tfPaintAll)
                    {
                        // A line is drawn when either end lies inside the viewport. Lines with
                        // both ends outside are handled below.
                        if ((cl.headPoint.X >= 0 && cl.headPoint.X <= pSize.Width && cl.headPoint.Y >= 0 && cl.headPoint.Y <= pSize.Height) || (cl.tailPoint.X >= 0 && cl.tailPoint.X <= pSize.Width && cl.tailPoint.Y >= 0 && cl.tailPoint.Y <= pSize.Height))
                        {

                        }
                        else
                        {
                            //面板的默认大小
                            int sheight = 700;
                            int swidth = 1100;

                            // The panel size from the project replaces the fixed 700×1100 fallback
                            // whenever it is set. This size, not pSize, decides whether a line
                            // spans the view.
                            if (project != null)
                            {
                                if (!project.PanelSize.IsEmpty)
                                {
                                    sheight = project.PanelSize.Height;
                                    swidth = project.PanelSize.Width;
                                }
                            }
                            //当两点在同一竖直线上的时候
                            if (cl.headPoint.X == cl.tailPoint.X)
                            {
                                //当线的两端分别一个为正，一个为负的时候可以绘制
                                if (cl.headPoint.Y > cl.tailPoint.Y)
                                {
                                    if (cl.tailPoint.Y <= 0 && cl.headPoint.Y >= sheight)
                                    {

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (cl.headPoint.Y <= 0 && cl.tailPoint.Y >= sheight)
                                    {

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            else if (cl.headPoint.Y == cl.tailPoint.Y)
                            {
                                // Horizontal lines follow the same rule along X against the panel
                                // width, whichever end is on the left.
                                if (cl.headPoint.X > cl.tailPoint.X)
                                {
                                    if (cl.tailPoint.X <= 0 && cl.headPoint.X >= swidth)
                                    {

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (cl.headPoint.X <= 0 && cl.tailPoint.X >= swidth)
                                    {

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                    // Diagonal lines with both ends outside the viewport match neither axis test
                    // and are always drawn.
                    g.DrawLine(p, cl.headPoint, cl.tailPoint);
                }

                // The pen is disposed only when the loop finishes. The fonts and brushes created
                // in the other painters are not disposed.
                p.Dispose();
            }
            catch (Exception ex)
            {

                Logger.Write("DrawConnectLines类中，绘制连接点连线有异常;PaintConnectLines()." + ex.ToString());
            }

        }
        #endregion

        #endregion
    }
}
