/*
 * Paints a floor plan onto a GDI+ Graphics: air-conditioning equipment, pipe connection lines,
 * room walls, room labels and a lock icon, all taken from the objects held by a floor, its rooms
 * and their walls. PaintRoom is the entry point. It draws the equipment pictures, then hands
 * piping to PaintSystemConnectLines, then walks each room calling PaintWall(Graphics, RoomUnit)
 * and PaintAC, so that anything drawn later lies on top of anything drawn earlier. Whether the
 * room layer and the AC layer appear is read from two check boxes at paint time. A partial paint
 * culls items against panel1's client size. Each method catches its own exceptions, shows a
 * localized message box and writes the exception to the log.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Draw;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using GarsaLin.Common;
using AlteVan;
using System;
using System.Drawing;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        /// <summary>
        /// Draws the floor passed as currChooseFloor, the parameter, which hides the form field of
        /// the same name. When tfPaintAll is false, items whose bounding box lies wholly outside
        /// 0..panel1.Width by 0..panel1.Height are skipped, but the Brand and MulLink lists are
        /// drawn regardless. Order matters: Brand pieces, linked outdoor units, branch pipes, mode
        /// converters and outdoor units come first, then connection lines, and rooms with their
        /// indoor units come last.
        /// </summary>
        private void PaintRoom(VALVAFEN.Room.Floor currChooseFloor, Graphics g, bool tfPaintAll = true)
        {
            #region 异常判断

            // roomError works as a latch. The catch block below increments it, and while it is
            // above zero every later call returns here without drawing, so one failing paint does
            // not raise a message box on every repaint.
            if (roomError > 0)
            {
                return;
            }

            #endregion
            try
            {
                #region 基本判断

                if (currChooseFloor == null)
                {
                    return;
                }

                if (currProject == null)
                {
                    return;
                }

                // Only projects flagged for drawing are painted; returning here leaves the surface
                // as the caller prepared it.
                if (currProject.IsDrawProject == false)
                {
                    return;
                }

                // Both flags are read once per call, so toggling a check box has no effect until
                // the next paint.
                bool tfDrawRoom = RoomkChkBox.Checked;
                bool tfDrawAC = ACkChkBox.Checked;

                #endregion

                #region 绘制空调

                #region 绘制空调相关设备和室外机

                if (tfDrawAC)
                {

                    // Blue marks a frame-chosen item and red an item whose ErrorMsg list is not
                    // empty. Both pens are shared by every equipment loop below and disposed after
                    // the outdoor-unit loop.
                    Pen PenBlue = new Pen(Color.Blue, 1);
                    Pen PenRed = new Pen(Color.Red, 2);
                    foreach (BranchUnit item in currChooseFloor.Brand)
                    {
                        BranchUnit bunit = item;

                        // The picture name is ImageName when set, else Sort, under the Pic folder.
                        // Images come from the buffer helper keyed by their full path.
                        Image ipic = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + (string.IsNullOrEmpty(bunit.ImageName) ? bunit.Sort : bunit.ImageName) + ".png");

                        // Any corner other than 180 is handed to OverturnImage with the corner
                        // value. At exactly 180 a separate "_R.png" picture is loaded instead of
                        // turning the buffered one.
                        if (bunit.Corner != 180)
                        {
                            ImgUtil.OverturnImage(ref ipic, bunit.Corner);
                        }
                        else
                        {
                            ipic = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + (string.IsNullOrEmpty(bunit.ImageName) ? bunit.Sort : bunit.ImageName) + "_R.png"); //为了回避旋转部件是反着的
                        }
                        // The image is stretched into Origin with Width by Length, so the stored
                        // size, not the picture size, decides the footprint.
                        g.DrawImage(ipic, new Rectangle(bunit.Origin, new Size(bunit.Width, bunit.Length)));


                        if (bunit.ErrorMsg.Count > 0)
                        {
                            g.DrawRectangle(PenRed, new Rectangle(bunit.Origin, new Size(bunit.Width, bunit.Length)));
                        }
                    }

                    //绘制联动外机
                    foreach (ODACUnit item in currChooseFloor.MulLink)
                    {
                        ODACUnit ounit = item;

                        // Linked outdoor units are drawn at their stored size from Pic/Pictures,
                        // with no rotation and no culling.
                        Image ipic = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/Pictures/" + ounit.ImgFileName);

                        g.DrawImage(ipic, new Rectangle(ounit.Origin, new Size(ounit.Width, ounit.Length)));

                        // IsFrameChoose on a linked outdoor unit is overwritten on every paint to
                        // mirror whether it has errors. For these units the flag therefore means
                        // "has errors", and the frame drawn is red, never blue.
                        if (ounit.ErrorMsg.Count > 0)
                        {
                            ounit.IsFrameChoose = true;
                        }
                        else
                        {
                            ounit.IsFrameChoose = false;
                        }
                        if (ounit.IsFrameChoose)
                        {
                            g.DrawRectangle(PenRed, new Rectangle(ounit.Origin, new Size(ounit.Width, ounit.Length)));
                        }
                    }
                    //绘制分歧管
                    foreach (BranchUnit item in currChooseFloor.BranchUnitList)
                    {
                        BranchUnit bunit = item;
                        // Culling test: the item is kept only if its right edge is at or past 0
                        // and its left edge at or before panel1.Width, with the same check
                        // vertically using Length. Example: Origin.X = -50 with Width = 40 gives a
                        // right edge of -10, so the item is skipped.
                        if (!tfPaintAll && !(bunit.Origin.X + bunit.Width >= 0 && bunit.Origin.X <= this.panel1.Width && bunit.Origin.Y + bunit.Length >= 0 && bunit.Origin.Y <= this.panel1.Height))
                        {
                            continue;
                        }
                        // Unlike the Brand list, branch pipes are drawn unrotated from the plain
                        // ".png".
                        Image ipic = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + (string.IsNullOrEmpty(bunit.ImageName) ? bunit.Sort : bunit.ImageName) + ".png");
                        g.DrawImage(ipic, new Rectangle(bunit.Origin, new Size(bunit.Width, bunit.Length)));

                        if (bunit.ErrorMsg.Count > 0)
                        {
                            g.DrawRectangle(PenRed, new Rectangle(bunit.Origin, new Size(bunit.Width, bunit.Length)));
                        }

                        // The blue selection frame is drawn after the red error frame, so on a
                        // chosen item with errors the 1 px blue line lies over the middle of the 2
                        // px red one.
                        if (bunit.IsFrameChoose)
                        {
                            g.DrawRectangle(PenBlue, new Rectangle(bunit.Origin, new Size(bunit.Width, bunit.Length)));
                        }
                        Font font1 = new Font("Arial", 8);
                        SolidBrush solidBrush1 = new SolidBrush(System.Drawing.Color.Black);  //提出画刷，下边代码公用
                        if (!string.IsNullOrEmpty(bunit.Model))
                        {
                            // The model name sits 6 px to the right of and 8 px above the item's
                            // origin.
                            g.DrawString(bunit.Model, font1, solidBrush1, new Point(bunit.Origin.X + 6, bunit.Origin.Y - 8));
                        }
                    }

                    if (currChooseFloor != null)
                    {
                        // Mode converters follow the same culling, rotation and framing rules as
                        // the Brand and branch pipe items.
                        foreach (ModeConvertUnit item in currChooseFloor.ModeConvertUnitList)
                        {
                            if (!tfPaintAll && !(item.Origin.X + item.Width >= 0 && item.Origin.X <= this.panel1.Width && item.Origin.Y + item.Length >= 0 && item.Origin.Y <= this.panel1.Height))
                            {
                                continue;
                            }
                            // Mode converters take their picture from ImageName alone, with no
                            // Sort fallback.
                            Image ipic = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + item.ImageName + ".png");
                            if (item.Corner != 180)
                            {

                                ImgUtil.OverturnImage(ref ipic, item.Corner);
                            }
                            else
                            {
                                ipic = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + item.ImageName + "_R.png"); //为了回避旋转部件是反着的
                            }
                            g.DrawImage(ipic, new Rectangle(item.Origin, new Size(item.Width, item.Length)));
                            if (item.ErrorMsg.Count > 0)
                            {
                                g.DrawRectangle(PenRed, new Rectangle(item.Origin, new Size(item.Width, item.Length)));
                            }

                            if (item.IsFrameChoose)
                            {
                                g.DrawRectangle(PenBlue, new Rectangle(item.Origin, new Size(item.Width, item.Length)));
                            }
                            Font font1 = new Font("Arial", 8);
                            SolidBrush solidBrush1 = new SolidBrush(System.Drawing.Color.Black);  //提出画刷，下边代码公用
                            if (!string.IsNullOrEmpty(item.Model))
                            {
                                // This model label is offset differently from branch pipes: 10 px
                                // left of and 15 px above the origin.
                                g.DrawString(item.Model, font1, solidBrush1, new Point(item.Origin.X - 10, item.Origin.Y - 15));
                            }
                        }
                    }

                    //绘制室外机
                    foreach (ODACUnit item in currChooseFloor.ODACUnitList)
                    {
                        ODACUnit ounit = item;
                        if (!tfPaintAll && !(ounit.Origin.X + ounit.Width >= 0 && ounit.Origin.X <= this.panel1.Width && ounit.Origin.Y + ounit.Length >= 0 && ounit.Origin.Y <= this.panel1.Height))
                        {
                            continue;
                        }
                        // Outdoor-unit pictures come from the Pic/Pictures folder by ImgFileName.
                        Image ipic = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/Pictures/" + ounit.ImgFileName);
                        int iWidthOld = ounit.Width;
                        // Resizes the unit to height 100 while keeping the picture's aspect ratio.
                        // Example: a 200 x 400 picture becomes 100 / 400 * 200 = 50 wide.
                        int iLengthNew = 100;
                        int width = ipic.Width;
                        int height = ipic.Height;
                        //求得等比例压缩尺寸宽
                        int iVWidthNew = Convert.ToInt32(((double)iLengthNew / (double)height) * width);//计算等比压缩高
                        ounit.Width = iVWidthNew;
                        ounit.Length = iLengthNew;
                        // Origin moves left by the change in width so the right edge stays fixed.
                        // Example: old Origin.X 500 and Width 80 with a new width of 50 give X =
                        // 500 - 50 + 80 = 530, and the right edge stays at 580. Width, Length and
                        // Origin are written back into the unit, so its stored geometry changes on
                        // every paint.
                        ounit.Origin = new Point(ounit.Origin.X - iVWidthNew + iWidthOld, ounit.Origin.Y);
                        g.DrawImage(ipic, new Rectangle(ounit.Origin, new Size(ounit.Width, ounit.Length)));

                        Font font1 = new Font("Arial", 8);
                        SolidBrush solidBrush1 = new SolidBrush(System.Drawing.Color.Black);  //提出画刷，下边代码公用
                        if (ounit.ErrorMsg.Count > 0)
                        {
                            g.DrawRectangle(PenRed, new Rectangle(ounit.Origin, new Size(ounit.Width, ounit.Length)));
                        }

                        if (ounit.IsFrameChoose)
                        {
                            g.DrawRectangle(PenBlue, new Rectangle(ounit.Origin, new Size(ounit.Width, ounit.Length)));
                        }
                        if (!string.IsNullOrEmpty(ounit.Model))
                        {
                            // The model label is placed at Y + 100, directly under the picture
                            // whose height was just set to 100.
                            g.DrawString(ounit.Model, font1, solidBrush1, new Point(ounit.Origin.X, ounit.Origin.Y + 100));
                        }

                        #region 每一个室外机后面显示三通和六通及室内机                   
                        //显示对应的三通和六通
                        if (ounit.Origin.Y > 0)
                        {
                            foreach (var viewodus in currChooseFloor.ViewODUSList)
                            {
                                // Entries without rows draw nothing and create no pens.
                                if (viewodus.ImgItemsList.Rows.Count > 0)
                                {
                                    Pen pen = new Pen(Color.Gray, 3);
                                    Pen pen1 = new Pen(Color.Gray, 5);//线的宽度

                                    // Layout constants: the horizontal pipe runs at y = 90, a 25
                                    // px vertical stub drops onto it from each picture, 12 is the
                                    // width of the junction mark, and 120 px separate consecutive
                                    // pictures.
                                    int height2 = 90;
                                    int shortLen = 25;
                                    int X = 12;//三通的宽度，用于画外部线条
                                    int space = 120;//三通之间的线的宽度
                                    Point p4 = ounit.Origin;
                                    // The row starts 70 px to the right of the outdoor unit's
                                    // right edge and 10 px from the top of the surface, whatever
                                    // the unit's own Y.
                                    p4.X = p4.X + 70 + ounit.Width;
                                    p4.Y = 10;
                                    Font font = new Font("Arial", 7);
                                    SolidBrush solidBrush = new SolidBrush(System.Drawing.Color.Black);
                                    //绘制三通线
                                    int count = 1;
                                    // tempX holds the previous picture's scaled width. A value of
                                    // 0 marks the first picture, whose incoming line starts at its
                                    // own left edge.
                                    int tempX = 0;
                                    foreach (var item1 in viewodus.ImgItemsList.Rows)
                                    {
                                        // Each row is used as an odus row for its NameCustomer and
                                        // Pic_Name.
                                        var _ODUS_item = (db5DataSet.odusRow)item1;
                                        Image ipic1 = GarsaLin.Common.ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/Pictures/" + ((db5DataSet.odusRow)item1).Pic_Name);
                                        int width1 = ipic1.Width;
                                        int height1 = ipic1.Height;

                                        int iLengthNew1 = 66;
                                        //求得等比例压缩尺寸宽
                                        int iVWidthNew1 = Convert.ToInt32(((double)iLengthNew1 / (double)height1) * width1);//计算等比压缩高
                                        if (count != 1)
                                        {
                                            // From the second picture on, the x position advances
                                            // by this picture's own scaled width plus 120.
                                            p4.X = p4.X + iVWidthNew1 + space;
                                        }

                                        g.DrawImage(ipic1, new Rectangle(p4, new Size(iVWidthNew1, iLengthNew1))); //绘制图
                                        string str2 = _ODUS_item.NameCustomer;
                                        g.DrawString(str2, font, solidBrush, new Point(p4.X - 5, p4.Y - 9));   //标注型号
                                        // p1 is the junction point on the pipe line, one third of
                                        // the way across the picture at y = 90.
                                        Point p1 = new Point(p4.X + iVWidthNew1 / 3, height2);

                                        // Every picture except the last gets a tee junction, an
                                        // outgoing line to the right and piping labels. The last
                                        // picture gets only a stub and the incoming line.
                                        if (count != viewodus.ImgItemsList.Rows.Count)
                                        {
                                            //绘制十字打开线
                                            g.DrawLine(pen, new Point(p1.X, height2 - shortLen), new Point(p1.X, height2 - X / 2));
                                            if (tempX == 0)
                                            {
                                                g.DrawLine(pen, new Point(p4.X, height2), new Point(p1.X - X / 2, p1.Y));
                                            }
                                            else
                                            {
                                                // Starts the incoming line one pixel before the
                                                // previous outgoing line ended. With previous x P
                                                // and width w0, that line ended at P + w0 + 120. The
                                                // current x is P + w + 120, so the start is P + w +
                                                // 120 - w + w0 - 1 = P + w0 + 119.
                                                g.DrawLine(pen, new Point(p4.X - iVWidthNew1 + tempX - 1, height2), new Point(p1.X - X / 2, p1.Y));
                                            }
                                            tempX = iVWidthNew1;
                                            // The outgoing line runs to p4.X + width + 120, which
                                            // is where the next incoming line picks up.
                                            g.DrawLine(pen, new Point(p1.X + X / 2, p1.Y), new Point(p4.X + iVWidthNew1 + space, p1.Y));
                                            // The two 5 px segments draw the tee mark over the
                                            // thinner pipe lines, one across the junction and one
                                            // rising from it.
                                            g.DrawLine(pen1, new Point(p1.X - X / 2, p1.Y), new Point(p1.X + X / 2, p1.Y));
                                            g.DrawLine(pen1, new Point(p1.X, p1.Y - X / 2), p1);
                                            #region 显示分歧管型号
                                            // The branch model for the count-th junction is taken
                                            // from BranchsOfOdus by position, and only when that
                                            // list is long enough.
                                            if (viewodus.BranchsOfOdus.Count >= count)
                                            { //大数据库已经审核的分歧管
                                                BranchUnit unit = viewodus.BranchsOfOdus[count - 1];
                                                if (!string.IsNullOrEmpty(unit.Model))
                                                {
                                                    g.DrawString(unit.Model, font, solidBrush, new Point(p1.X - 15, p1.Y + 15));
                                                }
                                            }
                                            #endregion
                                            #region 把外机的管路配管信息显示在室外机附近
                                            //配管管径和长度显示
                                            string strWaiJiName = PipingHelper.GetPipingSizeAndLength(currChooseFloor, str2);
                                            // The label above and to the right of the junction is
                                            // the piping size and length looked up by this
                                            // picture's NameCustomer; an empty result draws
                                            // nothing.
                                            if (!string.IsNullOrEmpty(strWaiJiName))
                                            {
                                                g.DrawString(strWaiJiName, font, solidBrush, new Point(p1.X + 15, p1.Y - 15));
                                            }
                                            //外机三通下方分歧管配管情况显示
                                            if (viewodus.ImgItemsList.Rows.Count >= count + 2)
                                            {
                                                // While at least two rows follow the current one,
                                                // the label below the junction uses the key
                                                // NameCustomer + "_BRANCH_" + (count - 1). Example
                                                // with 4 rows: junctions 1 and 2 use "_BRANCH_0" and
                                                // "_BRANCH_1", junction 3 goes to the else branch,
                                                // and picture 4 gets no junction.
                                                string WaiJiNextName = PipingHelper.GetPipingSizeAndLength(currChooseFloor, str2 + "_BRANCH_" + (count - 1));
                                                if (!string.IsNullOrEmpty(WaiJiNextName))
                                                {
                                                    g.DrawString(WaiJiNextName, font, solidBrush, new Point(p1.X + 15, p1.Y + 5));
                                                }
                                            }
                                            else
                                            {
                                                //下方如果只有室内机 而无分歧管
                                                db5DataSet.odusRow _odus = (db5DataSet.odusRow)viewodus.ImgItemsList.Rows[count];
                                                // When exactly one row follows, the label below uses
                                                // that next row's NameCustomer. Rows[count] is the
                                                // next row because count is 1-based.
                                                string NameCustomer = _odus.NameCustomer;
                                                string WaijiNextLines = PipingHelper.GetPipingSizeAndLength(currChooseFloor, NameCustomer);
                                                if (!string.IsNullOrEmpty(WaijiNextLines))
                                                {
                                                    g.DrawString(WaijiNextLines, font, solidBrush, new Point(p1.X + 15, p1.Y + 5));
                                                }
                                            }

                                            #endregion
                                        }
                                        else
                                        {
                                            // The last picture's stub runs straight down to the
                                            // pipe line with no tee mark.
                                            g.DrawLine(pen, new Point(p1.X, height2 - shortLen), p1);
                                            if (tempX == 0)
                                            {
                                                g.DrawLine(pen, new Point(p4.X, height2), p1);
                                            }
                                            else
                                            {
                                                g.DrawLine(pen, new Point(p4.X - iVWidthNew1 + tempX - 1, height2), p1);
                                            }
                                            tempX = iVWidthNew1;

                                        }

                                        count++;
                                    }

                                    font.Dispose();
                                    solidBrush.Dispose();
                                    pen.Dispose();
                                }
                            }
                        }
                        #endregion
                    }

                    PenRed.Dispose();
                    PenBlue.Dispose();
                }

                #endregion

                #region 绘制配管连接线

                if (tfDrawAC)
                {
                    // Connection lines are drawn after all equipment pictures, so they lie over
                    // them, and before the rooms.
                    PaintSystemConnectLines(g, currChooseFloor, tfPaintAll);
                }
                #endregion

                #endregion

                #region 绘制墙体

                // Walls and indoor equipment are drawn room by room. Culling here uses lengthB for
                // the horizontal extent and lengthA for the vertical one.
                var allRoom = currChooseFloor.AllRoomUnit;
                foreach (var item in allRoom)
                {
                    if (!tfPaintAll && !(item.Origin.X + item.lengthB >= 0 && item.Origin.X <= this.panel1.Width && item.Origin.Y + item.lengthA >= 0 && item.Origin.Y <= this.panel1.Height))
                    {
                        continue;
                    }
                    if (tfDrawRoom)
                    {
                        //绘制房间
                        PaintWall(g, item);

                        // Labels are written only for triangular rooms; other shapes get walls and
                        // AC but no name or area text here.
                        Font font = new Font("Arial", 8);
                        Font font1 = new Font("Arial", 8);
                        SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);  //提出画刷，下边代码公用
                        // Label placement is measured from the second corner of the room's first
                        // drawing shape.
                        if (item.AllDrawBase[0].DrawFormType == DrawFormTypeEnum.Triangle)
                        {
                            // When the first corner lies to the right of the second, text goes 5
                            // px to the right of it; otherwise it goes 45 px to the left.
                            if (item.AllDrawBase[0].AllPoint[0].X > item.AllDrawBase[0].AllPoint[1].X)
                            {
                                // When the third corner lies below the second, the name goes 5 px
                                // below it and the area 18 px below. Otherwise the name goes 30 px
                                // above and the area 18 px above.
                                if (item.AllDrawBase[0].AllPoint[2].Y > item.AllDrawBase[0].AllPoint[1].Y)
                                {
                                    if (item.strRoomDIYName != null && item.strRoomDIYName != "")
                                        g.DrawString(item.strRoomDIYName, font, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X + 5, item.AllDrawBase[0].AllPoint[1].Y + 5));
                                    //面积显示
                                    if (item.Area > 0)
                                    {
                                        // The area is rounded to two decimals, so 12.3456 shows as
                                        // "12.35㎡", and it is drawn only when above zero.
                                        g.DrawString(Math.Round(item.Area, 2) + "㎡", font1, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X + 5, item.AllDrawBase[0].AllPoint[1].Y + 18));
                                    }
                                }
                                else
                                {
                                    if (item.strRoomDIYName != null && item.strRoomDIYName != "")
                                        g.DrawString(item.strRoomDIYName, font, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X + 5, item.AllDrawBase[0].AllPoint[1].Y - 30));
                                    //面积显示
                                    if (item.Area > 0)
                                    {
                                        g.DrawString(Math.Round(item.Area, 2) + "㎡", font1, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X + 5, item.AllDrawBase[0].AllPoint[1].Y - 18));
                                    }
                                }
                            }
                            else
                            {
                                if (item.AllDrawBase[0].AllPoint[2].Y > item.AllDrawBase[0].AllPoint[1].Y)
                                {
                                    if (item.strRoomDIYName != null && item.strRoomDIYName != "")
                                        g.DrawString(item.strRoomDIYName, font, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X - 45, item.AllDrawBase[0].AllPoint[1].Y + 5));
                                    //面积显示
                                    if (item.Area > 0)
                                    {
                                        g.DrawString(Math.Round(item.Area, 2) + "㎡", font1, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X - 45, item.AllDrawBase[0].AllPoint[1].Y + 18));
                                    }
                                }
                                else
                                {
                                    if (item.strRoomDIYName != null && item.strRoomDIYName != "")
                                        g.DrawString(item.strRoomDIYName, font, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X - 45, item.AllDrawBase[0].AllPoint[1].Y - 30));
                                    //面积显示
                                    if (item.Area > 0)
                                    {
                                        g.DrawString(Math.Round(item.Area, 2) + "㎡", font1, solidBrush, new Point(item.AllDrawBase[0].AllPoint[1].X - 45, item.AllDrawBase[0].AllPoint[1].Y - 18));
                                    }
                                }
                            }
                        }
                    }
                    if (tfDrawAC)
                    {
                        // PaintAC runs right after each room's walls, so a room drawn later can
                        // cover an earlier room's AC pictures where they overlap.
                        PaintAC(g, item);
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                // Increments the latch checked at the top, which stops later calls from drawing.
                roomError++;
                // The message box shows the localized text followed by the exception message; the
                // log gets the full exception text.
                MessageBox.Show(Comm.Localization.GetShonMsg("4003") + e.Message, Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制房间时出现问题,PaintRoom()." + e.ToString());
            }
        }
        /// <summary>
        /// Draws a 15 x 15 lock icon on a locked room. Unlocked rooms, and shapes that are neither
        /// rectangle nor triangle, get nothing. The shape type and the triangle orientation come
        /// from the first drawing shape, while the icon position comes from the last one.
        /// </summary>
        private void PaintLock(Graphics g, RoomUnit room)
        {
            try
            {
                // The icon file is read from the skin folder on each call, not from the image
                // buffer used elsewhere.
                Image _image = Image.FromFile(Application.StartupPath + "/skin/Lock.png");
                int n, x1, y1;
                if (room.AllDrawBase[0].DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    if (room.isLocked)
                    {
                        n = room.AllDrawBase.Count;
                        // For rectangles the icon sits 20 px in from the bottom-right corner,
                        // which leaves a 5 px margin to the corner.
                        x1 = room.AllDrawBase[n - 1].Origin.X + room.AllDrawBase[n - 1].Width - 20;
                        y1 = room.AllDrawBase[n - 1].Origin.Y + room.AllDrawBase[n - 1].Length - 20;
                        g.DrawImage(_image, new Rectangle(new Point(x1, y1), new Size(15, 15)));
                    }
                }
                else if (room.AllDrawBase[0].DrawFormType == DrawFormTypeEnum.Triangle)
                {
                    // Triangle placement follows the same corner tests as the room labels in
                    // PaintRoom: 5 px to the right of the second corner or 20 px to its left, and
                    // 5 px below it or 30 to 32 px above.
                    if (room.AllDrawBase[0].AllPoint[0].X > room.AllDrawBase[0].AllPoint[1].X)
                    {
                        if (room.AllDrawBase[0].AllPoint[2].Y > room.AllDrawBase[0].AllPoint[1].Y)
                        {
                            if (room.isLocked)
                            {
                                n = room.AllDrawBase.Count;
                                x1 = room.AllDrawBase[n - 1].AllPoint[1].X + 5;
                                y1 = room.AllDrawBase[n - 1].AllPoint[1].Y + 5;
                                g.DrawImage(_image, new Rectangle(new Point(x1, y1), new Size(15, 15)));
                            }
                        }
                        else
                        {
                            if (room.isLocked)
                            {
                                n = room.AllDrawBase.Count;
                                x1 = room.AllDrawBase[n - 1].AllPoint[1].X + 5;
                                y1 = room.AllDrawBase[n - 1].AllPoint[1].Y - 32;
                                g.DrawImage(_image, new Rectangle(new Point(x1, y1), new Size(15, 15)));
                            }
                        }
                    }
                    else
                    {
                        if (room.AllDrawBase[0].AllPoint[2].Y > room.AllDrawBase[0].AllPoint[1].Y)
                        {
                            if (room.isLocked)
                            {
                                n = room.AllDrawBase.Count;
                                x1 = room.AllDrawBase[n - 1].AllPoint[1].X - 20;
                                y1 = room.AllDrawBase[n - 1].AllPoint[1].Y + 5;
                                g.DrawImage(_image, new Rectangle(new Point(x1, y1), new Size(15, 15)));
                            }
                        }
                        else
                        {
                            if (room.isLocked)
                            {
                                n = room.AllDrawBase.Count;
                                x1 = room.AllDrawBase[n - 1].AllPoint[1].X - 20;
                                y1 = room.AllDrawBase[n - 1].AllPoint[1].Y - 30;
                                g.DrawImage(_image, new Rectangle(new Point(x1, y1), new Size(15, 15)));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // No latch is kept here, so a lock paint that keeps failing shows its message on
                // each call.
                MessageBox.Show(Comm.Localization.GetShonMsg("4004"), Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制锁图标时出现问题,PaintLock()." + e.ToString());
            }

        }
        /// <summary>
        /// Draws the walls of every room on the form's currChooseFloor field, then all inner doors,
        /// then a blue overlay for the selected room. With tfPaintAll false, rooms outside panel1
        /// are skipped, using lengthB and lengthA as in PaintRoom.
        /// </summary>
        private void PaintWall(Graphics g, bool tfPaintAll)
        {
            try
            {
                int lineWidth = 1;
                Pen PenBlack = new Pen(Color.Black, lineWidth);
                Pen PenBlue = new Pen(Color.Blue, lineWidth);
                // PenLightBlue is created with Color.Blue, the same as PenBlue, so neat walls and
                // frame-chosen rooms draw in the same colour.
                Pen PenLightBlue = new Pen(Color.Blue, lineWidth);
                Pen PenGray = new Pen(Color.Gray, lineWidth);

                #region 绘制外墙
                if (currChooseFloor == null)
                {
                    return;
                }
                var allRoom = this.currChooseFloor.AllRoomUnit;
                foreach (var item in allRoom)
                {
                    RoomUnit runit = item;
                    if (!tfPaintAll && !(runit.Origin.X + runit.lengthB >= 0 && runit.Origin.X <= this.panel1.Width && runit.Origin.Y + runit.lengthA >= 0 && runit.Origin.Y <= this.panel1.Height))
                    {
                        continue;
                    }
                    //绘制房间
                    foreach (WallUnit item1 in runit.AllOWall)
                    {
                        WallUnit wall = item1;
                        // Frame selection of the room takes precedence over the wall's IsNeat
                        // flag.
                        if (item.IsFrameChoose)
                        {
                            g.DrawLine(PenBlue, wall.WLine[0], wall.WLine[1]);
                        }
                        else
                        {
                            if (wall.IsNeat)
                            {
                                g.DrawLine(PenLightBlue, wall.WLine[0], wall.WLine[1]);
                            }
                            else
                            {
                                g.DrawLine(PenBlack, wall.WLine[0], wall.WLine[1]);
                            }
                        }

                        // Windows and doors of outer walls are drawn right after each wall line,
                        // so they cover it.
                        DrawRoomUnit.PaintWindow(g, wall);
                        DrawRoomUnit.PaintDoor(g, wall);
                    }
                    #endregion

                    #region 绘制内墙
                    foreach (WallUnit item1 in runit.AllIWall)
                    {
                        WallUnit wall = item1;
                        Pen DPenBlack = new Pen(Color.Black);
                        SolidBrush solidBrush = new SolidBrush(Color.White);
                        // GDI+ scales DashPattern entries by the pen width. With width 2 the line
                        // repeats a 2 px dash, a 2 px gap, an 8 px dash and a 6 px gap.
                        float[] penStyle = { 1, 1, 4, 3 };
                        Pen pen = new Pen(Color.Black, 2);
                        pen.DashPattern = penStyle;
                        // Solid inner walls are drawn as rectangles centred on the wall line:
                        // horizontal walls extend Thickness/2 above and below it, and vertical
                        // ones extend to the left and right.
                        if (wall.WallForm == DirectionEnum.Top || wall.WallForm == DirectionEnum.Bottom)
                        {
                            if (wall.IsDashed)
                            {
                                g.DrawLine(pen, wall.WLine[0], wall.WLine[1]);
                            }
                            else
                            {
                                // Example: WLine[0] at (100, 200) with Thickness 10 and Length 300
                                // gives a rectangle at (100, 195) that is 300 by 10.
                                g.DrawRectangle(DPenBlack, wall.WLine[0].X, wall.WLine[0].Y - wall.Thickness / 2, wall.Length, wall.Thickness);
                                // The white fill after the outline hides anything drawn earlier
                                // across the wall's body.
                                g.FillRectangle(solidBrush, wall.WLine[0].X, wall.WLine[0].Y - wall.Thickness / 2, wall.Length, wall.Thickness);
                            }
                        }
                        else
                        {
                            if (wall.IsDashed)
                            {
                                g.DrawLine(pen, wall.WLine[0], wall.WLine[1]);
                            }
                            else
                            {
                                g.DrawRectangle(DPenBlack, wall.WLine[0].X - wall.Thickness / 2, wall.WLine[0].Y, wall.Thickness, wall.Length);
                                g.FillRectangle(solidBrush, wall.WLine[0].X - wall.Thickness / 2, wall.WLine[0].Y, wall.Thickness, wall.Length);
                            }
                        }
                    }
                }
                #endregion

                #region 绘制门
                // Inner doors are painted in a separate pass after every room's walls, so no wall
                // rectangle drawn in this method covers them.
                foreach (var item in allRoom)
                {
                    var runit = item;
                    foreach (WallUnit item1 in runit.AllIWall)
                    {
                        WallUnit wall = item1;
                        DrawRoomUnit.PaintDoor(g, wall);
                    }
                }
                #endregion

                #region 最后绘制选中框
                //再绘制选中样式
                Pen bluePen = new Pen(Color.Blue, lineWidth);
                // The selected room is redrawn last in blue, and only while it is mouse-chosen and
                // unlocked. Windows and doors are drawn again on top so the blue lines do not hide
                // them.
                if (currChooseRoom != null)
                {
                    if (currChooseRoom.IsMouseChoose && !currChooseRoom.isLocked)
                    {
                        //绘制选中样式
                        foreach (WallUnit item1 in currChooseRoom.AllOWall)
                        {
                            WallUnit wall = item1;
                            g.DrawLine(bluePen, wall.WLine[0], wall.WLine[1]);
                            DrawRoomUnit.PaintWindow(g, wall);
                            DrawRoomUnit.PaintDoor(g, wall);
                        }

                        foreach (WallUnit item1 in currChooseRoom.AllIWall)
                        {
                            WallUnit wall = item1;
                            // Inner walls of the selected room are marked by a single blue centre
                            // line, not a rectangle.
                            g.DrawLine(bluePen, wall.WLine[0], wall.WLine[1]);
                            DrawRoomUnit.PaintDoor(g, wall);
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // As in PaintLock, no latch is kept, so the message appears again on every failing
                // call.
                MessageBox.Show(Comm.Localization.GetShonMsg("4005"), Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制墙体时出现错误,PaintWall()." + e.ToString());
            }
        }
        /// <summary>
        /// Draws one room's outer walls, inner walls and inner doors with the same rules as the
        /// floor-wide overload, but without culling or the selection overlay; PaintRoom calls it
        /// once per room. It returns without drawing when the form's currChooseFloor field is null,
        /// although it otherwise uses only room.
        /// </summary>
        private void PaintWall(Graphics g, RoomUnit room)
        {
            try
            {
                int lineWidth = 1;
                Pen PenBlack = new Pen(Color.Black, lineWidth);
                Pen PenBlue = new Pen(Color.Blue, lineWidth);
                Pen PenLightBlue = new Pen(Color.Blue, lineWidth);
                Pen PenGray = new Pen(Color.Gray, lineWidth);

                #region 绘制外墙
                if (currChooseFloor == null)
                {
                    return;
                }
                foreach (WallUnit item1 in room.AllOWall)
                {
                    WallUnit wall = item1;
                    // A frame-chosen room draws all its outer walls blue regardless of IsNeat.
                    if (room.IsFrameChoose)
                    {
                        g.DrawLine(PenBlue, wall.WLine[0], wall.WLine[1]);
                    }
                    else
                    {
                        if (wall.IsNeat)
                        {
                            g.DrawLine(PenLightBlue, wall.WLine[0], wall.WLine[1]);
                        }
                        else
                        {
                            g.DrawLine(PenBlack, wall.WLine[0], wall.WLine[1]);
                        }
                    }

                    DrawRoomUnit.PaintWindow(g, wall);
                    DrawRoomUnit.PaintDoor(g, wall);
                }
                #endregion

                #region 绘制内墙
                foreach (WallUnit item1 in room.AllIWall)
                {
                    WallUnit wall = item1;
                    Pen DPenBlack = new Pen(Color.Black);

                    SolidBrush solidBrush = new SolidBrush(Color.White);
                    float[] penStyle = { 1, 1, 4, 3 };
                    // Same dash pattern as the floor-wide overload: with width 2 the line repeats
                    // a 2 px dash, a 2 px gap, an 8 px dash and a 6 px gap.
                    Pen pen = new Pen(Color.Black, 2);
                    pen.DashPattern = penStyle;
                    if (wall.WallForm == DirectionEnum.Top || wall.WallForm == DirectionEnum.Bottom)
                    {
                        if (wall.IsDashed)
                        {
                            g.DrawLine(pen, wall.WLine[0], wall.WLine[1]);
                        }
                        else
                        {
                            // The rectangle is centred on the wall line, Thickness/2 to each side,
                            // and then filled white over its interior.
                            g.DrawRectangle(DPenBlack, wall.WLine[0].X, wall.WLine[0].Y - wall.Thickness / 2, wall.Length, wall.Thickness);
                            g.FillRectangle(solidBrush, wall.WLine[0].X, wall.WLine[0].Y - wall.Thickness / 2, wall.Length, wall.Thickness);
                        }
                    }
                    else
                    {
                        if (wall.IsDashed)
                        {
                            g.DrawLine(pen, wall.WLine[0], wall.WLine[1]);
                        }
                        else
                        {
                            g.DrawRectangle(DPenBlack, wall.WLine[0].X - wall.Thickness / 2, wall.WLine[0].Y, wall.Thickness, wall.Length);
                            g.FillRectangle(solidBrush, wall.WLine[0].X - wall.Thickness / 2, wall.WLine[0].Y, wall.Thickness, wall.Length);
                        }
                    }
                }
                #endregion

                #region 绘制门
                // Doors go over this room's white inner wall rectangles, but a neighbouring room
                // painted later can still draw over them.
                foreach (WallUnit item1 in room.AllIWall)
                {
                    WallUnit wall = item1;
                    DrawRoomUnit.PaintDoor(g, wall);
                }
                #endregion
            }
            catch (Exception e)
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("4005"), Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制墙体时出现错误,PaintWall()." + e.ToString());
            }
        }
    }
}
