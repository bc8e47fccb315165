/*
 * Converts between a grid count worth 25 mm each, millimetres and metres, and builds room, wall
 * and window areas on top. CalcRoomArea fills any negative LengthForSize or WidthForSize from the
 * grid sizes, sums rectangles in full and triangles in half, and stores the result in room.Area
 * after ToInputUnit. Wall and window areas mix a grid-count length with a millimetre height.
 */
using GarsaLin.Common;
using System;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 计算工具类
    /// </summary>
    public class CalcUtil
    {
        /// <summary>
        /// 将并乘数转换为mm单位
        /// 一格 = 25mm
        /// </summary>
        /// <param name="iPlain"></param>
        /// <returns></returns>
        public static int ConversionPlainToMM(int iPlain)
        {
            return iPlain * 25;
        }

        /// <summary>
        /// 将并乘数转换为m单位
        /// 一格 = 25mm
        /// </summary>
        /// <param name="iPlain"></param>
        /// <returns></returns>
        public static float ConversionPlainToM(int iPlain)
        {
            // 41 gives 1025 mm, then 1.025 m; the division is done in double before narrowing to
            // float.
            return (float)((double)(iPlain * 25) / 1000);
        }

        /// <summary>
        /// 将mm值转换为并乘数
        /// </summary>
        /// <param name="iMM"></param>
        /// <returns></returns>
        public static int ConversionMMToPlain(int iMM)
        {
            // Integer division drops the remainder: 60 mm gives 2, and negatives truncate toward
            // zero.
            return iMM / 25;
        }

        /// <summary>
        /// 将mm值转换m值
        /// </summary>
        /// <param name="iMM"></param>
        /// <returns></returns>
        public static float ConversionMMToM(int iMM)
        {
            return (float)((double)iMM / 1000);
        }

        /// <summary>
        /// 计算房间面积
        /// </summary>
        /// <param name="room"></param>
        public static void CalcRoomArea(RoomUnit room)
        {
            try
            {
                float totalArea = 0f;

                foreach (var drawbase in room.AllDrawBase)
                {
                    // A negative size is treated as not set. It is derived from the grid size and
                    // written back into the shape, so the call changes the room's shapes as well
                    // as its Area.
                    if (drawbase.LengthForSize < 0)
                    {
                        drawbase.LengthForSize = ConversionPlainToMM(drawbase.Length);
                    }

                    if (drawbase.WidthForSize < 0)
                    {
                        drawbase.WidthForSize = ConversionPlainToMM(drawbase.Width);
                    }

                    if (drawbase.DrawFormType == VALVAFEN.Draw.DrawFormTypeEnum.Rectangle)
                    {
                        // 2000 mm by 3000 mm adds 2 × 3 = 6 m². A triangle with the same sides
                        // adds 3, and other form types add nothing.
                        totalArea += ConversionMMToM(drawbase.LengthForSize) * ConversionMMToM(drawbase.WidthForSize);
                    }
                    else if (drawbase.DrawFormType == VALVAFEN.Draw.DrawFormTypeEnum.Triangle)
                    {
                        totalArea += (ConversionMMToM(drawbase.LengthForSize) * ConversionMMToM(drawbase.WidthForSize)) / 2;
                    }
                }

                // On any exception the error is logged and swallowed, so Area keeps its earlier
                // value while sizes filled before the failure stay written.
                room.Area = (float)totalArea.ToInputUnit(UnitCode.AreaUnit);
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("CalcUtil类中，房间面积计算过程有异常;CalcRoomArea()." + ex.ToString());
            }
        }

        /// <summary>
        /// 计算墙面积，单位m2
        /// </summary>
        /// <param name="wall"></param>
        /// <returns></returns>
        public static float CalcWallArea(WallUnit wall)
        {
            // Length is a grid count and WallHeight is in mm: Length 40 and height 2500 give 1.0 ×
            // 2.5 = 2.5 m².
            return (ConversionPlainToM(wall.Length) * ConversionMMToM(wall.WallHeight));
        }


        /// <summary>
        /// 计算窗户面积，单位m2
        /// </summary>
        /// <param name="win"></param>
        /// <returns></returns>
        public static float CalcWindowArea(WindowUnit win)
        {
            // Width is a grid count and Height is in mm, as for walls.
            return ConversionPlainToM(win.Width) * ConversionMMToM(win.Height);
        }

    }
}
