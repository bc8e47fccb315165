/*
 * Holds one system drawing's data as plain read-write properties: the rooms, outdoor units, branch
 * pipes, mode converters and connecting lines placed on it, the outdoor-unit selection, layout and
 * scroll state, and the results of the piping and power calculation. Other code fills and reads
 * the lists and result fields directly, and this class only supplies defaults. OdusSeries reads
 * the current project through View_Common, and Refrigerant looks up the first selected outdoor
 * model, so both can change without any setter being called. The total indoor capacity is also
 * computed outside, by passing this object to View_Common.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 一个系统（图纸）：房间、室外机、分歧管、模式转换器、连接管及配管计算结果。
    /// 随工程文件按Xml保存，所以成员都是可读写的公共属性，部件之间用编号和坐标关联。
    /// </summary>
    public class Floor
    {
        #region 成员变量
        /// <summary>
        /// Identity of the system: set by the constructor, and replaced by the stored value when
        /// the object is read back from XML.
        /// </summary>
        private Guid _floorId;
        /// <summary>
        /// -1 表示尚未编号
        /// </summary>
        private int _Num = -1;
        private string _floorName;
        private int _roomNum = 0;
        private int _iWallNum = 0;
        private int _outWallThickness = 250;
        private int _inWallThickness = 150;
        /// <summary>
        /// 楼层高度（mm），与房间墙高默认值相同
        /// </summary>
        private float _floorHeight = 2800f;
        /// <summary>
        /// Stays null until some caller assigns the extreme points, so readers of FarPoint must
        /// allow for null.
        /// </summary>
        private Point[] _farPoint = null;
        /// <summary>
        /// Both scroll positions start at 0 and are saved with the rest of the system.
        /// </summary>
        private int _currHValue = 0;
        private int _currVValue = 0;

        /// <summary>
        /// Every list starts empty rather than null, so parts can be added to a new system at once;
        /// the public setters can still replace a list, even with null.
        /// </summary>
        private List<RoomUnit> _allRoomUnit = new List<RoomUnit>();
        private List<ODACUnit> _listODACUnit = new List<ODACUnit>();
        private List<BranchUnit> _listBranchUnit = new List<BranchUnit>();
        private List<ModeConvertUnit> _listModeConvertUnit = new List<ModeConvertUnit>();
        private List<ConnectLine> _conLineList = new List<ConnectLine>();
        private List<View_ODUS> _viewODUSList = new List<View_ODUS>();
        /// <summary>
        /// Separate from _listBranchUnit, and nothing in this class keeps the two lists in step.
        /// </summary>
        private List<BranchUnit> _brand = new List<BranchUnit>();
        private List<ODACUnit> _mulLink = new List<ODACUnit>();
        /// <summary>
        /// This class never clears the messages; they stay until a caller replaces or empties the
        /// list.
        /// </summary>
        private List<string> _errorMsg = new List<string>();

        /// <summary>
        /// The calculation results stay 0 (or null for _mainPlineCount) until a piping calculation
        /// stores them, and nothing here recomputes them when the parts change.
        /// </summary>
        private double _pipingMaxLength;
        private double _pipingMinLength;
        private double _pipingMaxActualLength;
        private double _pipingMinActualLength;
        private double _totalPipeLength;
        private double _totalPipeActualLength;
        private double _maxFallHeight;
        private double _minFallHeight;
        private double _mainPlineDia;
        /// <summary>
        /// Held as text, unlike the other calculation results, which are numbers.
        /// </summary>
        private string _mainPlineCount;
        private double _mainBreaker;
        #endregion

        /// <summary>
        /// XmlSerializer also calls this constructor when loading, then overwrites the new id
        /// through the FloorId setter.
        /// </summary>
        public Floor()
        {
            // 每个新系统都有自己的ID，复制系统时再另行分配
            _floorId = Guid.NewGuid();
        }

        #region 基本信息
        /// <summary>
        /// The public setter lets a saved id survive loading, and lets a copied system be given a
        /// different id.
        /// </summary>
        public Guid FloorId
        {
            get { return _floorId; }
            set { _floorId = value; }
        }

        /// <summary>
        /// 系统编号
        /// </summary>
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        /// <summary>
        /// 系统名称
        /// </summary>
        public string FloorName
        {
            get { return _floorName; }
            set { _floorName = value; }
        }

        /// <summary>
        /// 已分配的最大房间编号
        /// </summary>
        public int RoomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }

        /// <summary>
        /// 内墙个数
        /// </summary>
        public int IWallNum
        {
            get { return _iWallNum; }
            set { _iWallNum = value; }
        }

        /// <summary>
        /// 外墙厚度
        /// </summary>
        public int OutWallThickness
        {
            get { return _outWallThickness; }
            set { _outWallThickness = value; }
        }

        /// <summary>
        /// 内墙厚度
        /// </summary>
        public int InWallThickness
        {
            get { return _inWallThickness; }
            set { _inWallThickness = value; }
        }

        /// <summary>
        /// 楼层高度
        /// </summary>
        public float floorHeight
        {
            get { return _floorHeight; }
            set { _floorHeight = value; }
        }

        /// <summary>
        /// 图上最远的点：[0]最右 [1]最左 [2]最下 [3]最上
        /// </summary>
        public Point[] FarPoint
        {
            get { return _farPoint; }
            set { _farPoint = value; }
        }

        /// <summary>
        /// 水平滚动条的当前值
        /// </summary>
        public int CurrHValue
        {
            get { return _currHValue; }
            set { _currHValue = value; }
        }

        /// <summary>
        /// 垂直滚动条的当前值
        /// </summary>
        public int CurrVValue
        {
            get { return _currVValue; }
            set { _currVValue = value; }
        }

        /// <summary>
        /// 系统的外机系列（Outdoor_ID），即工程选择的功能类型
        /// </summary>
        [XmlIgnore]
        public int OdusSeries
        {
            // Returns 0 when no project is open; otherwise the project's IsHeatPump value is
            // passed through unchanged.
            get { return View_Common.CurProjectInfo == null ? 0 : View_Common.CurProjectInfo.IsHeatPump; }
        }

        /// <summary>
        /// 制冷剂，取自所选室外机型号
        /// </summary>
        [XmlIgnore]
        public string Refrigerant
        {
            get
            {
                // Only the first selection result decides the refrigerant; later entries in the
                // list are not read.
                if (_viewODUSList != null && _viewODUSList.Count > 0 && _viewODUSList[0].SelectedModelItem != null)
                {
                    // The selected model is looked up as a database row; a model with no row gives
                    // an empty string, the same as having no selection.
                    AlteVan.db5DataSet.odusRow row = View_Common.GetOdusRow(_viewODUSList[0].SelectedModelItem);
                    if (row != null)
                    {
                        // Convert.ToString turns a DBNull column value into an empty string
                        // instead of throwing.
                        return Convert.ToString(row["Refrigerant"]);
                    }
                }
                return string.Empty;
            }
        }
        #endregion

        #region 部件列表
        /// <summary>
        /// 房间列表（室内机在房间中）
        /// </summary>
        public List<RoomUnit> AllRoomUnit
        {
            // The getters return the live lists, so callers add and remove parts on them directly.
            get { return _allRoomUnit; }
            set { _allRoomUnit = value; }
        }

        /// <summary>
        /// 室外机列表
        /// </summary>
        public List<ODACUnit> ODACUnitList
        {
            get { return _listODACUnit; }
            set { _listODACUnit = value; }
        }

        /// <summary>
        /// 分歧管列表
        /// </summary>
        public List<BranchUnit> BranchUnitList
        {
            get { return _listBranchUnit; }
            set { _listBranchUnit = value; }
        }

        /// <summary>
        /// 模式转换器列表
        /// </summary>
        public List<ModeConvertUnit> ModeConvertUnitList
        {
            get { return _listModeConvertUnit; }
            set { _listModeConvertUnit = value; }
        }

        /// <summary>
        /// 连接管列表
        /// </summary>
        public List<ConnectLine> conLineList
        {
            get { return _conLineList; }
            set { _conLineList = value; }
        }

        /// <summary>
        /// 室外机选型结果
        /// </summary>
        public List<View_ODUS> ViewODUSList
        {
            // Refrigerant reads the first entry of this list, so its order matters.
            get { return _viewODUSList; }
            set { _viewODUSList = value; }
        }

        /// <summary>
        /// 旋转放置的分歧管
        /// </summary>
        public List<BranchUnit> Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        /// <summary>
        /// 联动外机
        /// </summary>
        public List<ODACUnit> MulLink
        {
            get { return _mulLink; }
            set { _mulLink = value; }
        }

        /// <summary>
        /// 记录错误信息
        /// </summary>
        public List<string> ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }
        #endregion

        #region 配管计算结果
        /// <summary>
        /// 最远配管等效长度
        /// </summary>
        public double PipingMaxLength
        {
            get { return _pipingMaxLength; }
            set { _pipingMaxLength = value; }
        }

        /// <summary>
        /// 最近配管等效长度
        /// </summary>
        public double PipingMinLength
        {
            get { return _pipingMinLength; }
            set { _pipingMinLength = value; }
        }

        /// <summary>
        /// 最远配管实际长度
        /// </summary>
        public double PipingMaxActualLength
        {
            get { return _pipingMaxActualLength; }
            set { _pipingMaxActualLength = value; }
        }

        /// <summary>
        /// 最近配管实际长度
        /// </summary>
        public double PipingMinActualLength
        {
            get { return _pipingMinActualLength; }
            set { _pipingMinActualLength = value; }
        }

        /// <summary>
        /// 配管总长（等效）
        /// </summary>
        public double TotalPipeLength
        {
            get { return _totalPipeLength; }
            set { _totalPipeLength = value; }
        }

        /// <summary>
        /// 配管总长（实际）
        /// </summary>
        public double TotalPipeActualLength
        {
            get { return _totalPipeActualLength; }
            set { _totalPipeActualLength = value; }
        }

        /// <summary>
        /// 最大落差
        /// </summary>
        public double MaxFallHeight
        {
            get { return _maxFallHeight; }
            set { _maxFallHeight = value; }
        }

        /// <summary>
        /// 最小落差
        /// </summary>
        public double MinFallHeight
        {
            get { return _minFallHeight; }
            set { _minFallHeight = value; }
        }

        /// <summary>
        /// 主电源线接地线截面
        /// </summary>
        public double MainPlineDia
        {
            get { return _mainPlineDia; }
            set { _mainPlineDia = value; }
        }

        /// <summary>
        /// 主电源线导线截面
        /// </summary>
        public string MainPlineCount
        {
            get { return _mainPlineCount; }
            set { _mainPlineCount = value; }
        }

        /// <summary>
        /// 主断路器
        /// </summary>
        public double MainBreaker
        {
            get { return _mainBreaker; }
            set { _mainBreaker = value; }
        }
        #endregion

        /// <summary>
        /// 根据选型类型得到本系统室内机容量的合计
        /// </summary>
        public double GetAllIDUSCap(VALVAFEN.Common.HeatingCool heatingCool)
        {
            // Nothing is cached here, so each call asks View_Common again and reflects the system
            // as it is at that moment.
            return View_Common.GetAllIDUSCap(this, heatingCool);
        }
    }
}
