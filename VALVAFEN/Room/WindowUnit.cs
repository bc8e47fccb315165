/*
 * Holds a window's placement and size as plain settable values, and hit-tests a point against the
 * window's rectangle with IsChoose.
 */
using System.Drawing;

namespace VALVAFEN.Room
{
    public class WindowUnit
    {
        /// <summary>
        /// Num and OWallNum start at -1, Width at 30 and Height at 1500. Thickness starts at 0, so
        /// until it is set the hit area in IsChoose is only a line.
        /// </summary>
        private int _Num = -1;
        private int _OWallNum=-1;
        private Point _origin;
        /// <summary>
        /// None, the default, falls into the non-Top/Bottom branch of IsChoose.
        /// </summary>
        private DirectionEnum _myWindowForm = DirectionEnum.None;     
        private int _width = 30;
        private int _thickness;
        private int _height = 1500;
        private int _lenght = 0;
        private string _strGlassLayer;

        public int Num
        {
            get
            {
                return _Num;
            }
            set
            {
                _Num = value;
            }
        }
        public int OWallNum
        {
            get
            {
                return _OWallNum;
            }
            set
            {
                _OWallNum = value;
            }
        }
        public Point Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                _origin = value;
            }
        }
        public DirectionEnum MyWindowForm
        {
            get
            {
                return _myWindowForm;
            }
            set
            {
                _myWindowForm = value;
            }
        }
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }
        public int Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                _thickness = value;
            }
        }
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        public int Lenght
        {
            get
            {
                return _lenght;
            }
            set
            {
                _lenght = value;
            }
        }

        public string GlassLayer
        {
            get
            {
                return _strGlassLayer;
            }
            set
            {
                _strGlassLayer = value;
            }
        }
        /// <summary>
        /// Bounds are inclusive, and Origin is the smallest-X, smallest-Y corner. Example: Origin
        /// (100,200), Width 30, Thickness 10. Top or Bottom covers X 100–130 and Y 200–210, so
        /// (130,205) hits; any other direction covers X 100–110 and Y 200–230, so (130,205) misses.
        /// </summary>
        public bool IsChoose(int X, int Y)
        {
            // Top and Bottom windows run along X, so Width spans X and Thickness spans Y; every
            // other direction swaps the two.
            if (MyWindowForm == DirectionEnum.Top || MyWindowForm == DirectionEnum.Bottom)
            {
                if (X >= Origin.X && X <= (Origin.X + Width)&&
                    Y >= Origin.Y && Y <= (Origin.Y + Thickness))
                {
                    return true;
                }
            }
            else
            {
                if (X >= Origin.X && X <= (Origin.X + Thickness) &&
                    Y >= Origin.Y && Y <= (Origin.Y + Width))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
