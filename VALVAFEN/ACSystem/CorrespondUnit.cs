/*
 * Describes the far end of a connection using copied values only: the far connection point's
 * coordinates, facing, position and Guid, plus the far unit's type name, numbers, system, series
 * and generation. Because it holds no object reference, the actual far point is found by matching
 * conUnitGUID against ConnectPoint.ConnectPointID. Numbering fields default to -1 and
 * isDrawConLine defaults to false.
 */
using System;
using System.Drawing;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 连接点另一端所连接的部件（及其连接点）的描述。
    /// 只保存编号、名称和坐标，不引用部件对象本身，以便工程文件按Xml保存。
    /// </summary>
    public class CorrespondUnit
    {
        /// <summary>
        /// Point is a struct and cannot be null, so "empty" means the default (0,0), which is also
        /// what every new CorrespondUnit holds.
        /// </summary>
        private Point _tailPoint;
        private string _conUnitName;
        private string _conUnitTowards;
        private string _position;
        /// <summary>
        /// Guid.Empty until set; it holds the other side's ConnectPoint.ConnectPointID, not an ID
        /// of the unit.
        /// </summary>
        private Guid _conUnitGUID;
        /// <summary>
        /// -1 表示尚未指定
        /// </summary>
        private int _Num = -1;
        /// <summary>
        /// roomNum and floorNum use the same -1 "not specified" default as Num.
        /// </summary>
        private int _roomNum = -1;
        private int _floorNum = -1;
        /// <summary>
        /// The string fields SystemNum, subSerial and Level start null until values are copied from
        /// the far unit.
        /// </summary>
        private string _systemNum;
        /// <summary>
        /// Unlike the numbering fields, subSeriesID and Generation start at 0.
        /// </summary>
        private int _subSeriesID;
        private string _subSerial;
        private string _level;
        private int _generation;
        /// <summary>
        /// Starts false for every new CorrespondUnit, including the one each ConnectPoint creates
        /// for itself.
        /// </summary>
        private bool _isDrawConLine = false;

        /// <summary>
        /// 对端连接点的坐标，为空表示没有连接
        /// </summary>
        public Point tailPoint
        {
            get { return _tailPoint; }
            set { _tailPoint = value; }
        }

        /// <summary>
        /// 对端部件类型名称（idac、odac、branch、modeconvert...）
        /// </summary>
        public string conUnitName
        {
            get { return _conUnitName; }
            set { _conUnitName = value; }
        }

        /// <summary>
        /// 对端连接点的朝向
        /// </summary>
        public string conUnitTowards
        {
            get { return _conUnitTowards; }
            set { _conUnitTowards = value; }
        }

        /// <summary>
        /// 对端连接点在部件中的位置（entrance、exit_first...）
        /// </summary>
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// 对端连接点的ConnectPointID
        /// </summary>
        public Guid conUnitGUID
        {
            get { return _conUnitGUID; }
            set { _conUnitGUID = value; }
        }

        /// <summary>
        /// 对端部件编号
        /// </summary>
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        /// <summary>
        /// 对端部件所在房间编号
        /// </summary>
        public int roomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }

        /// <summary>
        /// 对端部件所在系统（楼层）编号
        /// </summary>
        public int floorNum
        {
            get { return _floorNum; }
            set { _floorNum = value; }
        }

        /// <summary>
        /// 对端部件所属系统号
        /// </summary>
        public string SystemNum
        {
            get { return _systemNum; }
            set { _systemNum = value; }
        }

        /// <summary>
        /// 对端部件的机种ID
        /// </summary>
        public int subSeriesID
        {
            get { return _subSeriesID; }
            set { _subSeriesID = value; }
        }

        /// <summary>
        /// 对端部件的机种名称
        /// </summary>
        public string subSerial
        {
            get { return _subSerial; }
            set { _subSerial = value; }
        }

        /// <summary>
        /// 级数
        /// </summary>
        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// 第几代
        /// </summary>
        public int Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }

        /// <summary>
        /// 是否已绘制连接管
        /// </summary>
        public bool isDrawConLine
        {
            get { return _isDrawConLine; }
            set { _isDrawConLine = value; }
        }
    }
}
