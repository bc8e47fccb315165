/*
 * Holds the state of one indoor unit placed on a drawing: identity Guids, on-screen geometry,
 * catalogue text, capacities, static pressure, connect points and error messages. IsChoose
 * hit-tests a point against the rectangle that Origin, Width and Length describe. ModelName,
 * strModelNum, Guid, _dsKey and dsKey read the same backing fields as SystemNum, Num and
 * IDACUnitId, so they follow whatever those setters store. Clone gives a shallow copy, while
 * GetIDACUnitCopy hands the whole room-aware copy to DrawACUtil.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IxdaRa;

namespace VALVAFEN.ACSystem
{
    public class IDACUnit 
    {
        private Guid _idacUnitId;
        private Point _origin;
        private bool _isFrameChoose = false;
        private Guid _roomUnitId;
        /// <summary>
        /// Num starts at -1, so strModelNum yields "-1" until a number is assigned.
        /// </summary>
        private int _Num = -1;
        /// <summary>
        /// WidthX and LengthY also start at -1 and are only stored here; no method in this class
        /// reads them.
        /// </summary>
        private int _widthX = -1;
        private int _lengthY = -1;
        /// <summary>
        /// The defaults of 50 by 32 are the hit-test box IsChoose uses until Width or Length is
        /// reassigned.
        /// </summary>
        private int _width = 50;
        private int _length = 32;
        private int _corner = 0;
        private int _id;
        private string _serial;
        private string _subSerial;
        private string _subSerialEN;
        private string _imgName;
        private int _generation;
        private string _level;
        private double _coolCap;
        private double _heatCap;
        /// <summary>
        /// Starts at floor 1 rather than 0.
        /// </summary>
        private int _floorNum = 1;
        /// <summary>
        /// Starts at Room.DirectionEnum.None.
        /// </summary>
        private Room.DirectionEnum _fanDirection = Room.DirectionEnum.None;
        /// <summary>
        /// Stays null until numCorresp is set.
        /// </summary>
        private string _numCorresp = null;
        /// <summary>
        /// Created with the object, so connectPointList is never null unless a caller assigns null
        /// through the setter.
        /// </summary>
        private List<ConnectPoint> _connectPointList = new List<ConnectPoint>();
        private string _systemNum;
        private string _model;
        private ModelIDUS _modelIDUS;
        private string _name;
        private bool _isRoomOrArea;
        private bool _isFormOther;
        private bool _isWindIDUS;

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone holds the same connectPointList
        /// and ErrorMsg list objects as the original, and adding to one shows in the other. The
        /// result is typed object, so callers must cast it back to IDACUnit.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public Guid IDACUnitId
        {
            get { return _idacUnitId; }
            set { _idacUnitId = value; }
        }
        public bool IsFrameChoose
        {
            get { return _isFrameChoose; }
            set { _isFrameChoose = value; }
        }

        public Guid RoomUnitId
        {
            get { return _roomUnitId; }
            set { _roomUnitId = value; }
        }

        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        public int WidthX
        {
            get { return _widthX; }
            set { _widthX = value; }
        }

        public int LengthY
        {
            get { return _lengthY; }
            set { _lengthY = value; }
        }

        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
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

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }
        public string SubSerial
        {
            get { return _subSerial; }
            set { _subSerial = value; }
        }

        public string SubSerialEN
        {
            get { return _subSerialEN; }
            set { _subSerialEN = value; }
        }

        public string ImgName
        {
            get { return _imgName; }
            set { _imgName = value; }
        }

        public int Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }


        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public double CoolCap
        {
            get { return _coolCap; }
            set { _coolCap = value; }
        }

        public double HeatCap
        {
            get { return _heatCap; }
            set { _heatCap = value; }
        }

        public string SystemNum
        {
            get { return _systemNum; }
            // Plain store, but ModelName reads this same field, so changing SystemNum also changes
            // the name used to match copies back to their unit.
            set
            {
                _systemNum = value;
            }
        }
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Both edges count as inside. With Origin (100, 200), Width 50 and Length 32, X may run
        /// from 100 to 150 and Y from 200 to 232; (150, 232) returns true and (151, 200) returns
        /// false. Width spans X, Length spans Y, and Corner plays no part.
        /// </summary>
        public bool IsChoose(int X,int Y)
        {
            if (X >= this.Origin.X && X <= this.Origin.X + this.Width && Y >= this.Origin.Y && Y <= this.Origin.Y + this.Length)
            {
                return true;
            }
            else return false;
        }

        public int floorNum
        {
            get
            {
                return _floorNum;
            }
            set
            {
                _floorNum = value;
            }
        }

        public Room.DirectionEnum fanDirection
        {
            get
            {
                return _fanDirection;
            }
            set
            {
                _fanDirection = value;
            }
        }

        public string numCorresp
        {
            get
            {
                return _numCorresp;
            }
            set
            {
                _numCorresp = value;
            }
        }
        public List<ConnectPoint> connectPointList
        {
            get
            {
                return _connectPointList;
            }
            set
            {
                _connectPointList = value;
            }
        }

        /// <summary>
        /// Defaults to 7 and is only exposed through PointOffSet; nothing else in this class reads
        /// it.
        /// </summary>
        private int pointOffset = 7;

        public ModelIDUS ModelIDUS
        {
            get { return _modelIDUS; }
            set { _modelIDUS = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool IsRoomOrArea
        {
            get { return _isRoomOrArea; }
            set { _isRoomOrArea = value; }
        } 
        public bool IsFormOther
        {
            get { return _isFormOther; }
            set { _isFormOther = value; }
        }
        public bool IsWindIDUS
        {
            get { return _isWindIDUS; }
            set { _isWindIDUS = value; }
        }

        private double _staticPressure;
        /// <summary>
        /// Never set by this class itself; callers that change StaticPressure must raise this flag
        /// themselves if they need it.
        /// </summary>
        private bool _changedStaticPressure;
        private string _Controlfunction;

        /// <summary>
        /// 机内静压
        /// </summary>
        public double StaticPressure
        {
            get { return _staticPressure; }
            set { _staticPressure = value; }
        }

        /// <summary>
        /// 是否改变了机内静压
        /// </summary>
        public bool ChangedStaticPressure
        {
            get { return _changedStaticPressure; }
            set { _changedStaticPressure = value; }
        }

        public int PointOffSet
        {
            get
            {
                return pointOffset;
            }
            set
            {
                pointOffset = value;
            }
        }
        public string Controlfunction
        {
            get { return _Controlfunction; }
            set { _Controlfunction = value; }
        }

        /// <summary>
        /// Starts as an empty list, but the ErrorMsg setter can swap in another list or null.
        /// </summary>
        private List<string> errorMsg = new List<string>();

        public List<string> ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        /// <summary>
        /// 室内机在图中的名称（即系统编号），用来把复制的View_IDUS对应回房间中的室内机
        /// </summary>
        public string ModelName
        {
            // Read-only view of _systemNum, so it is null until SystemNum is set.
            get { return _systemNum; }
        }

        /// <summary>
        /// 室内机编号的字符串形式
        /// </summary>
        public string strModelNum
        {
            // Converts the current Num on each read, giving "-1" before a number is assigned.
            get { return _Num.ToString(); }
        }

        /// <summary>
        /// 与IDACUnitId相同
        /// </summary>
        public Guid Guid
        {
            // Read-only alias of IDACUnitId, so it changes whenever that setter runs.
            get { return _idacUnitId; }
        }

        /// <summary>
        /// 数据键（IDACUnitId），用于找到室内机对应的View_IDUS
        /// </summary>
        public Guid _dsKey
        {
            // Same value as IDACUnitId and Guid; there is no separate stored key.
            get { return _idacUnitId; }
        }

        /// <summary>
        /// Identical to _dsKey; both read _idacUnitId.
        /// </summary>
        public Guid dsKey
        {
            get { return _idacUnitId; }
        }

        /// <summary>
        /// 在房间中复制出一台室内机（及其View_IDUS）
        /// </summary>
        public IDACUnit GetIDACUnitCopy(VALVAFEN.Room.RoomUnit roomUnit, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // Passes this unit as the source together with the target room, project and floor; the
            // copying logic lives in DrawACUtil, not here.
            return DrawACUtil.GetIDACUnitCopy(this, roomUnit, project, floor);
        }
    }
}
