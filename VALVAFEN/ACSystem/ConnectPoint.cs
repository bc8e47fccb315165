/*
 * Describes one refrigerant-pipe connection point on a unit: where it sits, which way it faces,
 * its pipe diameters, its room and segment numbering, and its drawing flags. The far end is stored
 * as a CorrespondUnit value in tailUnit. The far side refers back to this point through
 * ConnectPointID, which the constructor fills with a fresh Guid. Flags start false, diameters
 * start at 0 and roomNum starts at -1.
 */
using System;
using System.Drawing;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 部件上的冷媒管连接点。tailUnit描述与之相连的部件。
    /// </summary>
    public class ConnectPoint
    {
        private Point _headPoint;
        /// <summary>
        /// Created up front, so tailUnit is never null on a new point; its own fields start at
        /// their unset defaults, such as Num -1.
        /// </summary>
        private CorrespondUnit _tailUnit = new CorrespondUnit();
        private string _position;
        private string _conUnitName;
        private string _conUnitTowards;
        private bool _isSelected = false;
        private bool _isMatch = false;
        private bool _isHighlight = false;
        private bool _unionPoint = false;
        private Guid _connectPointID;
        /// <summary>
        /// Both diameters stay 0 until they are set.
        /// </summary>
        private float _liquidTubeDiameter = 0f;
        private float _gasTubeDiameter = 0f;
        /// <summary>
        /// -1 表示不在房间内
        /// </summary>
        private int _roomNum = -1;
        /// <summary>
        /// Stays null until a segment label is assigned.
        /// </summary>
        private string _numCorresp = null;

        public ConnectPoint()
        {
            // 每个连接点都有自己的ID，对端用conUnitGUID引用它
            _connectPointID = Guid.NewGuid();
        }

        /// <summary>
        /// 连接点坐标（在所属部件上）
        /// </summary>
        public Point headPoint
        {
            get { return _headPoint; }
            set { _headPoint = value; }
        }

        /// <summary>
        /// 与之相连的部件
        /// </summary>
        public CorrespondUnit tailUnit
        {
            get { return _tailUnit; }
            set { _tailUnit = value; }
        }

        /// <summary>
        /// 连接点在部件对象中的描述（entrance、exit_first、exit_second...）
        /// </summary>
        public string Position
        {
            // The listed names match the members of myEnumerator.ConnectPointenumerator, but
            // because this is a string, any text is accepted.
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// 所属部件类型名称
        /// </summary>
        public string conUnitName
        {
            get { return _conUnitName; }
            set { _conUnitName = value; }
        }

        /// <summary>
        /// 连接点朝向（left、right、up、down...）
        /// </summary>
        public string conUnitTowards
        {
            get { return _conUnitTowards; }
            set { _conUnitTowards = value; }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool isSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool isMatch
        {
            get { return _isMatch; }
            set { _isMatch = value; }
        }

        /// <summary>
        /// 是否高亮显示
        /// </summary>
        public bool isHighlight
        {
            get { return _isHighlight; }
            set { _isHighlight = value; }
        }

        /// <summary>
        /// 是否为合并点
        /// </summary>
        public bool UnionPoint
        {
            get { return _unionPoint; }
            set { _unionPoint = value; }
        }

        /// <summary>
        /// Has a setter, so the Guid made by the constructor can be overwritten, for example with a
        /// stored value; any CorrespondUnit.conUnitGUID that held the old value then no longer
        /// matches.
        /// </summary>
        public Guid ConnectPointID
        {
            get { return _connectPointID; }
            set { _connectPointID = value; }
        }

        /// <summary>
        /// 液管管径
        /// </summary>
        public float LiquidTubeDiameter
        {
            get { return _liquidTubeDiameter; }
            set { _liquidTubeDiameter = value; }
        }

        /// <summary>
        /// 气管管径
        /// </summary>
        public float GasTubeDiameter
        {
            get { return _gasTubeDiameter; }
            set { _gasTubeDiameter = value; }
        }

        /// <summary>
        /// 所在房间编号
        /// </summary>
        public int roomNum
        {
            // Holds -1 for a point outside any room, while tailUnit.roomNum separately holds the
            // room of the far unit.
            get { return _roomNum; }
            set { _roomNum = value; }
        }

        /// <summary>
        /// 图上管段编号（如S1_P2）
        /// </summary>
        public string numCorresp
        {
            get { return _numCorresp; }
            set { _numCorresp = value; }
        }
    }
}
