/*
 * Holds the state of one branch unit as a plain data object. It stores where the unit sits on a
 * drawing surface and its size, which IsChoose uses to hit-test a point. It also records its
 * numbering, system and model, floor, refrigerant connection points, piping length, elbow count
 * and error messages. Each instance gets a new Guid on construction, and the only logic is the
 * rectangle test in IsChoose.
 */
using System.Collections.Generic;
using System.Drawing;
namespace VALVAFEN.ACSystem
{
    public class BranchUnit
    {
        private Point _origin;
        private bool _isFrameChoose = false;
        /// <summary>
        /// -1 marks "not yet numbered" until a caller assigns Num; _RoomNum and _floorNum use the
        /// same default.
        /// </summary>
        private int _Num = -1;
        private string _systemNum;
        private string _model;
        private bool _handMove = false;
        /// <summary>
        /// Width is the horizontal extent from Origin.X and Length the vertical extent from
        /// Origin.Y in IsChoose, so a new unit covers a 20 by 32 area.
        /// </summary>
        private int _width = 20;
        private int _length = 32;
        private int _corner = 0;
        private bool _isOnTheInside = false;
        private int _RoomNum = -1;
        private int _floorNum = -1;
        /// <summary>
        /// Starts as null, unlike _branchFlag, which starts as an empty string; callers reading
        /// either must allow for its own empty form.
        /// </summary>
        private string _numCorresp = null;

        /// <summary>
        /// Created per instance, so connectPointList is non-null unless a caller assigns null
        /// through the setter.
        /// </summary>
        private List<ConnectPoint> _connectPointList = new List<ConnectPoint>();
        private double _pipingLength = 0.0;
        private int _elbowPipe = 0;
        private string _branchFlag = string.Empty;

        /// <summary>
        /// Starts as an empty list per instance, so callers can add messages without a null check
        /// unless ErrorMsg is reassigned.
        /// </summary>
        private List<string> errorMsg = new List<string>();

        public BranchUnit()
        {
            // Each new instance gets a fresh Guid; the BranchUnitId setter can still overwrite it,
            // for example when restoring a saved unit.
            _branchUnitId = System.Guid.NewGuid();
        }

        public bool IsFrameChoose
        {
            get
            {
                return _isFrameChoose;
            }
            set
            {
                _isFrameChoose = value;
            }
        }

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
        public bool IsOnTheInside
        {
            get { return _isOnTheInside; }
            set { _isOnTheInside = value; }
        }
        public int RoomNum
        {
            get { return _RoomNum; }
            set { _RoomNum = value; }
        }

        private int _id;
        /// <summary>
        /// 主键
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _sort;
        /// <summary>
        /// 机种
        /// </summary>
        public string Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        private int _generation;
        /// <summary>
        /// 第几代
        /// </summary>
        public int Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }
        private string _level;
        /// <summary>
        /// 级数
        /// </summary>
        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private string _imageName;
        /// <summary>
        /// 图片名
        /// </summary>
        public string ImageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }
        /// <summary>
        /// 所属室内机系统号
        /// </summary>
        public string SystemNum
        {
            get { return _systemNum; }
            set { _systemNum = value; }
        }

        /// <summary>
        /// 所属室内机型号
        /// </summary>
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Returns true when the point lies inside or on the edge of the rectangle at Origin, Width
        /// wide and Length tall. With Origin (100,50) and the default size, X 100 to 120 and Y 50
        /// to 82 match, so (120,82) is true and (121,60) is false. Corner and IsOnTheInside play no
        /// part in the test.
        /// </summary>
        public bool IsChoose(int X, int Y)
        {
            if (X < Origin.X || X > Origin.X + Width || Y < Origin.Y || Y > Origin.Y + Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 楼层号用于判断是否是一层或是二层
        /// </summary>
        public int floorNum
        {
            set { _floorNum = value; }
            get { return _floorNum; }
        }
        /// <summary>
        ///二层编码对应
        /// </summary>
        public string numCorresp
        {
            set { _numCorresp = value; }
            get { return _numCorresp; }
        }

        /// <summary>
        /// 制冷剂管连接点
        /// </summary>
        public List<ConnectPoint> connectPointList
        {
            // Assigning stores the caller's list reference itself, so later changes to that list
            // show up here.
            set { _connectPointList = value; }
            get { return _connectPointList; }
        }

        /// <summary>
        /// 总配管长
        /// </summary>
        public double PipingLength
        {
            set { _pipingLength = value; }
            get { return _pipingLength; }
        }

        /// <summary>
        /// 弯头个数
        /// </summary>
        public int ElbowPipe
        {
            set { _elbowPipe = value; }
            get { return _elbowPipe; }
        }
        /// <summary>
        /// 是否是对应上去的 对应上去的为1 没有的为空
        /// </summary>
        public string BranchFlag
        {
            // Defaults to an empty string rather than null.
            set { _branchFlag = value; }
            get { return _branchFlag; }
        }
        private System.Guid _branchUnitId;
        public System.Guid BranchUnitId
        {
            get { return _branchUnitId; }
            set { _branchUnitId = value; }
        }

        public List<string> ErrorMsg
        {
            get { return errorMsg; }
            // Assigning replaces the list reference; assigning null leaves ErrorMsg null for later
            // readers.
            set { errorMsg = value; }
        }
    }
}
