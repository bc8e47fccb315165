/*
 * Holds one wall's layout data: origin, inside line, thickness, height, length, direction and
 * type, display flags, and lists of windows, doors and drawing objects, all exposed as plain
 * get/set properties. IsChoose hit-tests a point against the wall. Windows and doors are tried
 * first, and any hit on them rejects the wall. Otherwise the point must fall inside an inclusive
 * rectangle of the wall's length and thickness, centred across Origin and laid out horizontally or
 * vertically according to WallForm.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VALVAFEN.Room
{
    public class WallUnit
    {
        private int  _Num = -1;                   // id used to fast search WallUinit in Room.      
        private Point _origin;               // where to draw wall line
        private Point[] _insideWallLine;     // wall inside line, plus the thickness will draw 4 corners.
	private int _thickness;
	private int _wallHeight;
        private int _length;
         
        private List<VALVAFEN.Draw.DrawBase> _drawBaseList= new List<VALVAFEN.Draw.DrawBase>();

        private List<WindowUnit> _listWindowUnit;
        private List<DoorUnit> _listDoorUnit;

        /// <summary>
        /// Stays -1 until a room number is assigned.
        /// </summary>
        private int _roomNum = -1;
        /// <summary>
        /// While this is None, IsChoose rejects every point.
        /// </summary>
        private DirectionEnum _myWallForm =DirectionEnum.None;  //the wall from, jobe from where
        private WallTypeEnum _myWallType = WallTypeEnum.None;
        private bool _isUnite=false;
        private bool _isNeat = false;
        private bool _isDashed = false;

        /// <summary>
        /// Empty lists let IsChoose enumerate openings on a new wall.
        /// </summary>
        public WallUnit()
        {
            _listWindowUnit = new List<WindowUnit>();
            _listDoorUnit = new List<DoorUnit>();
        }

        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        public List<VALVAFEN.Draw.DrawBase> DrawBaseList
        {
            get { return _drawBaseList; }
            set { _drawBaseList = value; }
        }

        public int RoomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }

        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        public Point[] WLine
        {
            get { return _insideWallLine; }
            set { _insideWallLine = value; }
        }

        public DirectionEnum WallForm
        {
            get { return _myWallForm; }
            set { _myWallForm = value; }
        }

        public WallTypeEnum WallType
        {
            get { return _myWallType; }
            set { _myWallType = value; }
        }

        public int Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }

        public int WallHeight
        {
            get { return _wallHeight; }
            set { _wallHeight = value; }
        }

        public int Length
        {
            get
            { return _length; }
            set
            {
                _length = value;                     
            }
        }
        /// <summary>
        /// IsChoose enumerates this list and DoorUnitList, so neither may be set to null.
        /// </summary>
        public List<WindowUnit> WindowUnitList
        {
            get { return _listWindowUnit; }
            set { _listWindowUnit = value; }            
        }
        public List<DoorUnit> DoorUnitList
        {
            get { return _listDoorUnit; }
            set { _listDoorUnit = value; }
        }

        public bool IsUnite
        {
            set { _isUnite = value; }
            get { return _isUnite; }
        }

        public bool IsNeat
        {
            set { _isNeat = value; }
            get { return _isNeat; }
        }
        public bool IsDashed
        {
            get { return _isDashed; }
            set { _isDashed = value; }
        }

        public bool IsChoose(int X,int Y)
        {
            // Openings take precedence: if a window or door contains the point, the wall is not
            // chosen.
            foreach (WindowUnit wu in WindowUnitList)
            {
                if (wu.IsChoose(X, Y))
                {
                    return false;
                }
            }
            foreach (DoorUnit du in DoorUnitList)
            {
                if (du.IsChoose(X, Y))
                {
                    return false;
                }
            }

            if (WallForm == DirectionEnum.Top || WallForm == DirectionEnum.Bottom)
            {
                // Example: Origin (100,50), Length 200 and Thickness 10 give X 100..300 and Y
                // 45..55, so (150,54) hits and (150,56) misses. Thickness/2 is integer division,
                // so a thickness of 9 gives 4 on each side.
                if (X >= Origin.X && X <= Origin.X + Length &&
                    Y >= Origin.Y - Thickness/2 && Y <= Origin.Y + Thickness/2)
                {
                    return true;
                }
            }
            else if(WallForm == DirectionEnum.Left || WallForm == DirectionEnum.Right)
            {
                // The vertical case swaps the axes: the width is centred on Origin.X, and the
                // length runs from Origin.Y towards larger Y.
                if (X >= Origin.X - Thickness/2 && X <= Origin.X + Thickness/2 &&
                Y >= Origin.Y  && Y <= Origin.Y + Length)
                {
                    return true;
                }
            }

            // Reached for any other WallForm, or when the point lies outside the band.
            return false;
        }
    }
}
