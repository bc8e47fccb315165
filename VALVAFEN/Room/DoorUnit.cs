/*
 * Holds one door piece by origin, facing direction, width, thickness and length, and hit-tests a
 * point against it. Width starts at 30, length at 0 and direction at None.
 */
using System.Drawing;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 组成门的单元
    /// </summary>
    public class DoorUnit
    {
        #region Private Variable
        private Point _origin;
        private DirectionEnum _myDoorForm=DirectionEnum.None;
        private int _width=30;
        private int _thickness;
        private int _lenght=0;
        #endregion
        #region Public Property

        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        public DirectionEnum MyDoorForm
        {
            get { return _myDoorForm; }
            set { _myDoorForm = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }

        public int Lenght
        {
            get { return _lenght; }
            set { _lenght = value; }
        }
        #endregion
        #region Public Method

        // 判断当前的点是否包含在此门中
        public bool IsChoose(int X, int Y)
        {
            // Top and bottom doors lie along X, with Width in X and Thickness plus 28 in Y. Every
            // other direction, None included, swaps the axes. Bounds are inclusive. Example: Top,
            // origin (100,50), width 30, thickness 4: point (120,70) hits, since 120 ≤ 130 and 70
            // ≤ 82; point (120,90) misses, since 90 > 82.
            if (MyDoorForm == DirectionEnum.Top || MyDoorForm == DirectionEnum.Bottom)
            {
                if (X < Origin.X || X > Origin.X + Width
                    || Y < Origin.Y || (Y > Origin.Y + Thickness + 28))
                {
                    return false;
                }
            }
            else
            {
                if (X < Origin.X || X > Origin.X + Thickness + 28
                    || Y < Origin.Y || (Y > Origin.Y + Width ))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
