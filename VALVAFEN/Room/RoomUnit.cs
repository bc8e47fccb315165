/*
 * Holds one room of a floor plan: its drawing items and outline lengths, building attributes,
 * design temperatures and humidity each with its own changed flag, computed and equipment loads,
 * and the indoor, outdoor, branch and mode-converter unit lists placed in it. Init must run after
 * AllDrawBase is filled; it initializes every item, trims each item against every other through
 * DrawRoomUnit, and then draws the outside walls. BurthenCalc matches rooms by Num and FloorNum,
 * writes CoolBurthen and HeatBurthen, reads CoolCharge and HeatCharge, and sets Model on the units
 * in IDACUnitList and ODACUnitList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using VALVAFEN.ModelView;


namespace VALVAFEN.Room
{
    public class RoomUnit : ICloneable
    {
        private List<VALVAFEN.ModelView.View_IDUS> _listViewIDUS;
        public List<VALVAFEN.ModelView.View_IDUS> ListViewIDUS
        {
            get { return _listViewIDUS; }
            set { _listViewIDUS = value; }
        }
        private bool _handMove = false;
        public bool HandMove
        {
            get { return _handMove; }
            set { _handMove = value; }
        }
        /// <summary>
        /// Num and FloorNum start at -1 until assigned. BurthenCalc pairs a room with a BurthenRoom
        /// only when both values equal the entry's RoomNum and FloorNum.
        /// </summary>
        private int _Num = -1;
        private int _floorNum = -1;
        private bool _isFrameChoose = false;
        private bool _isMouseChoose = false;
        public bool IsFrameChoose
        {
            get { return _isFrameChoose; }
            set { _isFrameChoose = value; }
        }
        public bool IsMouseChoose
        {
            get { return _isMouseChoose; }
            set { _isMouseChoose = value; }
        }
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        public int FloorNum
        {
            get { return _floorNum; }
            set { _floorNum = value; }
        }
        /// <summary>
        /// RoomType starts as RoomTypeEnum.None and is stored separately from RoomNameID and ID.
        /// </summary>
        private RoomTypeEnum _typeRoom = RoomTypeEnum.None;
        public RoomTypeEnum RoomType
        {
            get { return _typeRoom; }
            set { _typeRoom = value; }
        }
        /// <summary>
        /// Set by its field initializer, so it is non-null under either constructor.
        /// </summary>
        private List<VALVAFEN.Draw.DrawBase> _rawFormList = new List<VALVAFEN.Draw.DrawBase>();
        /// <summary>
        /// 图形列表
        /// </summary>
        public List<VALVAFEN.Draw.DrawBase> AllDrawBase
        {
            get { return this._rawFormList; }
            set { this._rawFormList = value; }
        }

        private Point _origin;
        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }
        /// <summary>
        /// lengthA to lengthD are plain stored values. Only lengthB gets a default (64), and only
        /// in the parameterless constructor; the other constructor stores length in lengthA and
        /// width in lengthB.
        /// </summary>
        private int _lengthA;
        public int lengthA
        {
            get { return _lengthA; }
            set { _lengthA = value; }
        }
        private int _lengthB;
        public int lengthB
        {
            get { return _lengthB; }
            set { _lengthB = value; }
        }
        private int _lengthC;
        public int lengthC
        {
            get { return _lengthC; }
            set { _lengthC = value; }
        }
        private int _lengthD;
        public int lengthD
        {
            get { return _lengthD; }
            set { _lengthD = value; }
        }

        /// <summary>
        /// Creates every unit, wall and view list and sets lengthB to 64. AllDrawBase and ErrorMsg
        /// are already set by their field initializers.
        /// </summary>
        public RoomUnit()
        {
            _allOWall = new List<WallUnit>();
            _allIWall = new List<WallUnit>();
            _listIDACUnit = new List<VALVAFEN.ACSystem.IDACUnit>();
            _listODACUnit = new List<VALVAFEN.ACSystem.ODACUnit>();
            _listBranchUnit = new List<VALVAFEN.ACSystem.BranchUnit>();
            _listModeConvertUnit = new List<VALVAFEN.ACSystem.ModeConvertUnit>();
            _listViewIDUS = new List<View_IDUS>();

            _lengthB = 64; 
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so the wall, unit and view lists stay
        /// null here and lengthB comes from width instead of 64. Only AllDrawBase and ErrorMsg are
        /// non-null.
        /// </summary>
        public RoomUnit(int length, int width)
        {
            lengthA = length;
            lengthB = width;
        }
        /// <summary>
        /// 初始化组成房间对象的图形列表
        /// </summary>
        public void Init()
        {
            //1)墙及楼梯属性赋值
            foreach (VALVAFEN.Draw.DrawBase dBase in AllDrawBase)
            {
                // All items are initialized in this first pass, before any pair is trimmed below.
                dBase.Init();
            }

            //2)墙间裁减（撞墙开门）
            int i, j;
            for (i = 0; i < this.AllDrawBase.Count; i++)
            {
                // Item i's BlankWallLine is emptied just before item i is paired with the others.
                this.AllDrawBase[i].BlankWallLine.Clear();
                for (j = 0; j < this.AllDrawBase.Count; j++)
                {
                    // Every ordered pair of distinct items is passed, in both directions, so n
                    // items give n × (n − 1) calls; for example, 4 walls give 12.
                    if (this.AllDrawBase[i] != this.AllDrawBase[j])
                    {
                        DrawRoomUnit.DrawBaseHang(this.AllDrawBase[i], this.AllDrawBase[j]);
                    }
                }
            }

            //3)显示外墙(假设房间为矩形,都由linelist构成)
            DrawRoomUnit.NewDrawOutsideWallForRectangle(this);
        }

        public object Clone()
        {
            // MemberwiseClone copies fields shallowly. Origin (a Point struct) and the numbers are
            // copied, but the lists, drawing items and ModelRoom are shared with the original, so
            // a change to one list shows in both.
            return this.MemberwiseClone();
        }

        #region 房间内外墙面积

        private List<WallUnit> _allOWall;

        public List<WallUnit> AllOWall
        {
            get { return _allOWall; }
            set { _allOWall = value; }
        }
        private List<WallUnit> _allIWall;

        /// <summary>
        /// 内墙
        /// </summary>
        public List<WallUnit> AllIWall
        {
            get { return _allIWall; }
            set { _allIWall = value; }
        }

        #endregion

        #region 建筑属性

        private Guid _roomUnitId;

        public Guid RoomUnitId
        {
            get { return _roomUnitId; }
            set { _roomUnitId = value; }
        }
        private Guid _floorId;

        public Guid FloorId
        {
            get { return _floorId; }
            set { _floorId = value; }
        }
        private int _roomNameID = -1;

        public int RoomNameID
        {
            get { return _roomNameID; }
            set { _roomNameID = value; }
        }

        /// <summary>
        /// 房间类型ID（Room表的RoomID），与RoomNameID相同
        /// </summary>
        public int ID
        {
            get { return _roomNameID; }
        }
        /// <summary>
        /// 房间名称
        /// </summary>
        private string _strRoomName = "";

        public string strRoomName
        {
            get { return _strRoomName; }
            set { _strRoomName = value; }
        }
        /// <summary>
        /// 房间自定义名称
        /// </summary>
        private string _strRoomDIYName = "";

        public string strRoomDIYName
        {
            get { return _strRoomDIYName; }
            set { _strRoomDIYName = value; }
        }
        /// <summary>
        /// 楼层信息
        /// </summary>
        private string _strFloorNum = "";

        public string FloorNumber
        {
            get { return _strFloorNum; }
            set { _strFloorNum = value; }
        }
        /// <summary>
        /// 房间面积
        /// </summary>
        private double _area = 0.0;

        public double Area
        {
            get { return _area; }
            set { _area = value; }
        }
        private string _top;

        public string Top
        {
            get { return _top; }
            set { _top = value; }
        }
        private string _underground;

        public string Underground
        {
            get { return _underground; }
            set { _underground = value; }
        }
        private int _wallHeight = 2800;

        /// <summary>
        /// 墙高
        /// </summary>
        public int WallHeight
        {
            get { return _wallHeight; }
            set { _wallHeight = value; }
        }
        /// <summary>
        /// 走廊灯
        /// </summary>
        private bool _hasDoorLight;

        public bool HasDoorLight
        {
            get { return _hasDoorLight; }
            set { _hasDoorLight = value; }
        }
        /// <summary>
        /// 开放式厨房
        /// </summary>
        private bool _isOpenKitchen;

        public bool IsOpenKitchen
        {
            get { return _isOpenKitchen; }
            set { _isOpenKitchen = value; }
        }
        /// <summary>
        /// 是否位于南面
        /// </summary>
        private bool _isSouthward = false;

        public bool IsSouthward
        {
            get { return _isSouthward; }
            set { _isSouthward = value; }
        }
        /// <summary>
        /// 是否锁定
        /// </summary>
        private bool _isLocked = false;

        public bool isLocked
        {
            get { return _isLocked; }
            set { _isLocked = value; }
        }

        #endregion

        #region 设计计算条件

        /// <summary>
        /// 室内外计算参数
        /// 1)室内WBT
        /// </summary>
        private double _inWBT_C;

        public double InWBT_C
        {
            get { return _inWBT_C; }
            set { _inWBT_C = value; }
        }

        /// <summary>
        /// Each Changed flag is kept apart from its value. Setting InWBT_C does not set
        /// ChangedInWBT_C, so callers must set the flag themselves, and the same holds for the
        /// other three pairs.
        /// </summary>
        private bool _ChangedInWBT_C = false;

        public bool ChangedInWBT_C
        {
            get { return _ChangedInWBT_C; }
            set { _ChangedInWBT_C = value; }
        }

        /// <summary>
        /// 2)室内DBT
        /// </summary>
        private double _inDBT_C;

        public double InDBT_C
        {
            get { return _inDBT_C; }
            set { _inDBT_C = value; }
        }

        private bool _ChangedInDBT_C = false;

        public bool ChangedInDBT_C
        {
            get { return _ChangedInDBT_C; }
            set { _ChangedInDBT_C = value; }
        }

        /// <summary>
        /// 3)室内相对湿度
        /// </summary>
        private double _relativeHumidity_C;

        public double RelativeHumidity_C
        {
            get { return _relativeHumidity_C; }
            set { _relativeHumidity_C = value; }
        }

        private bool _ChangedRelativeHumidity_C = false;

        public bool ChangedRelativeHumidity_C
        {
            get { return _ChangedRelativeHumidity_C; }
            set { _ChangedRelativeHumidity_C = value; }
        }

        /// <summary>
        /// 4)室内DBT(制热)
        /// </summary>
        private double _inDBT_H;

        public double InDBT_H
        {
            get { return _inDBT_H; }
            set { _inDBT_H = value; }
        }

        private bool _ChangedInDBT_H = false;

        public bool ChangedInDBT_H
        {
            get { return _ChangedInDBT_H; }
            set { _ChangedInDBT_H = value; }
        }



        /// <summary>
        /// CoolBurthen and HeatBurthen receive the loads copied in by BurthenCalc.RoomBurthenCalc.
        /// CoolCharge and HeatCharge below are the values ReSetACBurthenRoomList copies back into
        /// acRoomList.
        /// </summary>
        private float _coolBurthen = 0.0F;

        /// <summary>
        /// 空调冷负荷
        /// </summary>
        public float CoolBurthen
        {
            get { return _coolBurthen; }
            set { _coolBurthen = value; }
        }

        private float _heatBurthen = 0.0F;

        /// <summary>
        /// 空调热负荷
        /// </summary>
        public float HeatBurthen
        {
            get { return _heatBurthen; }
            set { _heatBurthen = value; }
        }

        private float _windBurthen = 0.0F;

        /// <summary>
        /// 新风负荷(设备)
        /// </summary>
        public float WindBurthen
        {
            get { return _windBurthen; }
            set { _windBurthen = value; }
        }

        private float _coolCharge = 0.0F;

        /// <summary>
        /// 空调冷负荷(设备)
        /// </summary>
        public float CoolCharge
        {
            get { return _coolCharge; }
            set { _coolCharge = value; }
        }

        private float _heatCharge = 0.0F;

        /// <summary>
        /// 空调热负荷(设备)
        /// </summary>
        public float HeatCharge
        {
            get { return _heatCharge; }
            set { _heatCharge = value; }
        }
        #endregion

        #region index用来代替系统
        
        /// <summary>
        /// RevertModelToRoom counts the entries here per SystemNum against the advised indoor
        /// number and writes the selected indoor model onto each matching unit.
        /// </summary>
        private List<VALVAFEN.ACSystem.IDACUnit> _listIDACUnit;

        /// <summary>
        /// 一个房间的室内机列表,可以跨系统
        /// </summary>
        public List<VALVAFEN.ACSystem.IDACUnit> IDACUnitList
        {
            get { return _listIDACUnit; }
            set { _listIDACUnit = value; }
        }
        /// <summary>
        /// BurthenCalc searches these room-level outdoor units only after its floor's own outdoor
        /// list yields no unit of the system, and it sets the outdoor model on the first match.
        /// </summary>
        private List<VALVAFEN.ACSystem.ODACUnit> _listODACUnit;

        /// <summary>
        /// 一个室外机列表
        /// </summary>
        public List<VALVAFEN.ACSystem.ODACUnit> ODACUnitList
        {
            get { return _listODACUnit; }
            set { _listODACUnit = value; }
        }
        
        private List<VALVAFEN.ACSystem.BranchUnit> _listBranchUnit;

        /// <summary>
        /// 一个分歧管管理系统列表
        /// </summary>
        public List<VALVAFEN.ACSystem.BranchUnit> BranchUnitList
        {
            get { return _listBranchUnit; }
            set { _listBranchUnit = value; }
        }

        #endregion

        #region 存值模块
        private IxdaRa.ModelRoom _modelRoom;

        public IxdaRa.ModelRoom ModelRoom
        {
            get { return _modelRoom; }
            set { _modelRoom = value; }
        }

        private double roomBurthen;

        public double RoomBurthen
        {
            get { return roomBurthen; }
            set { roomBurthen = value; }
        }

        private double roomBurthenH;

        public double RoomBurthenH
        {
            get { return roomBurthenH; }
            set { roomBurthenH = value; }
        }
        /// <summary>
        /// The three standard loads start at 0.0 and are only stored here; nothing in this class
        /// recomputes them when Area or RoomType changes.
        /// </summary>
        private double areaBurthen_C = 0.0;
        private double areaBurthen_H = 0.0;
        private double areaWindBurthen = 0.0;

        /// <summary>
        /// 制冷标准负荷
        /// </summary>
        public double AreaBurthen_C
        {
            get { return areaBurthen_C; }
            set { areaBurthen_C = value; }
        }

        /// <summary>
        /// 制热标准负荷
        /// </summary>
        public double AreaBurthen_H
        {
            get { return areaBurthen_H; }
            set { areaBurthen_H = value; }
        }

        /// <summary>
        /// 新风标准负荷
        /// </summary>
        public double AreaBurthen_Wind
        {
            get { return areaWindBurthen; }
            set { areaWindBurthen = value; }
        }

        private bool isRoomArea = false;

        /// <summary>
        /// 是否为满铺式空调
        /// </summary>
        public bool IsRoomArea
        {
            get { return isRoomArea; }
            set { isRoomArea = value; }
        }

        private List<VALVAFEN.ACSystem.ModeConvertUnit> _listModeConvertUnit;
        /// <summary>
        /// 一个模式转换器列表
        /// </summary>
        public List<VALVAFEN.ACSystem.ModeConvertUnit> ModeConvertList
        {
            get { return _listModeConvertUnit; }
            set { _listModeConvertUnit = value; }
        }
 
        #endregion
        /// <summary>
        /// Initialized inline, so unlike the unit lists it is non-null under either constructor.
        /// </summary>
        private List<string> errorMsg = new List<string>();
        /// <summary>
        /// 记录错误信息
        /// </summary>
        public List<string> ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
    }
}
