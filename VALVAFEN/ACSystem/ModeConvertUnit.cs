/*
 * Holds the state of one mode-convert unit placed on a drawing: its position and size, numbering,
 * room and floor indexes, connect points, piping values, model and the error messages collected
 * for it. Apart from a hit test, every member is a plain get/set pair with no checks. The only
 * logic beyond that is the constructor, which gives each new instance its own Guid, and IsChoose,
 * which tests a point against the unit's rectangle.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VALVAFEN.ACSystem
{
    public class ModeConvertUnit
    {
        private Point _origin;
        /// <summary>
        /// Num, RoomNum and floorNum start at -1 and keep that value until a caller assigns one.
        /// </summary>
        private int _Num = -1;
        private bool _handMove = false;
        /// <summary>
        /// Width is the horizontal extent and Length the vertical extent that IsChoose uses, so a
        /// new unit covers a 30 by 90 box below and to the right of Origin.
        /// </summary>
        private int _width = 30;
        private int _length = 90;
        private int _corner = 0;
        private int _RoomNum = -1;
        private int _floorNum = -1;
        /// <summary>
        /// The list is created here so a new unit starts with an empty list rather than null; the
        /// setter can still replace it with any list, null included.
        /// </summary>
        private List<ConnectPoint> _connectPointList = new List<ConnectPoint>();
        private double _pipingLength = 5;//管路长度
        private int _elbowPipe = 2;//弯头数
        private string _modeConvertFlag = string.Empty;
        private System.Guid _modeConvertUnitId;
        private string _model;

        /// <summary>
        /// Each construction makes a fresh Guid, so two units built separately never share an ID
        /// unless ModeConvertUnitId is later overwritten.
        /// </summary>
        public ModeConvertUnit()
        {
            _modeConvertUnitId = System.Guid.NewGuid();
        }

        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        public bool HandMove
        {
            get { return _handMove; }
            set { _handMove = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public int Corner
        {
            get { return _corner; }
            set { _corner = value; }
        }

        public int RoomNum
        {
            get { return _RoomNum; }
            set { _RoomNum = value; }
        }

        public int floorNum
        {
            get { return _floorNum; }
            set { _floorNum = value; }
        }

        private string sort;

        public string Sort
        {
            get { return sort; }
            set { sort = value; }
        }
        private string sortEN;

        public string SortEN
        {
            get { return sortEN; }
            set { sortEN = value; }
        }
        public List<ConnectPoint> connectPointList
        {
            get { return _connectPointList; }
            set { _connectPointList = value; }
        }

        #region 坐标转换
        /// <summary>
        /// All four bounds are inclusive, so a point on the edge counts as inside. For example,
        /// with Origin (100,200) and the default size, X must be 100 to 130 and Y 200 to 290;
        /// (130,290) returns true and (131,290) returns false.
        /// </summary>
        public bool IsChoose(int X, int Y)
        {
            if (X >= Origin.X && X <= (Origin.X + Width)
                   && Y >= Origin.Y && Y <= (Origin.Y + Length))
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private int generation;

        public int Generation
        {
            get { return generation; }
            set { generation = value; }
        }

        private string level;

        public string Level
        {
            get { return level; }
            set { level = value; }
        }

        private bool isOnTheInside;

        public bool IsOnTheInside
        {
            get { return isOnTheInside; }
            set { isOnTheInside = value; }
        }

        private int splitCount;

        public int SplitCount
        {
            get { return splitCount; }
            set { splitCount = value; }
        }

        private bool isFrameChoose;

        public bool IsFrameChoose
        {
            get { return isFrameChoose; }
            set { isFrameChoose = value; }
        }

        #region 授权编码
        private string systemNum;

        public string SystemNum
        {
            get { return systemNum; }
            set { systemNum = value; }
        }

        private string imageName;

        public string ImageName
        {
            get { return imageName; }
            set { imageName = value; }
        }


        public double PipingLength
        {
            get { return _pipingLength; }
            set { _pipingLength = value; }
        }

        public int ElbowPipe
        {
            get { return _elbowPipe; }
            set { _elbowPipe = value; }
        }

        public string ModeConvertFlag
        {
            get { return _modeConvertFlag; }
            set { _modeConvertFlag = value; }
        }
        #endregion

        public System.Guid ModeConvertUnitId
        {
            get { return _modeConvertUnitId; }
            set { _modeConvertUnitId = value; }
        }

        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Starts as an empty list so callers can add messages at once; assigning through the
        /// setter replaces the whole list.
        /// </summary>
        private List<string> errorMsg = new List<string>();
        /// <summary>
        /// 计算的错误信息
        /// </summary>
        public List<string> ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
    }
}
