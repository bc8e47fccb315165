/*
 * Holds one drawn segment of a refrigerant connecting pipe: its own endpoints, the endpoints of
 * the whole pipe it belongs to, a Guid shared by every segment of that pipe, and drawing flags. It
 * only stores data. All three flags start false, and nothing here keeps the segment points and the
 * whole-pipe points consistent.
 */
using System;
using System.Drawing;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 图上的一段冷媒连接管
    /// </summary>
    public class ConnectLine
    {
        private Point _headPoint;
        private Point _tailPoint;
        /// <summary>
        /// Unlike headPoint and tailPoint, which bound this segment only, these bound the whole
        /// pipe, so they are the same across all of its segments.
        /// </summary>
        private Point _primeHeadPoint;
        private Point _primeTailPoint;
        /// <summary>
        /// Stays Guid.Empty until assigned, because nothing in this class sets it.
        /// </summary>
        private Guid _lineType;
        private bool _isCanMoved = false;
        private bool _isSelected = false;
        private bool _isError = false;

        /// <summary>
        /// 线段起点
        /// </summary>
        public Point headPoint
        {
            get { return _headPoint; }
            set { _headPoint = value; }
        }

        /// <summary>
        /// 线段终点
        /// </summary>
        public Point tailPoint
        {
            get { return _tailPoint; }
            set { _tailPoint = value; }
        }

        /// <summary>
        /// 整条连接管的起点（连接点）
        /// </summary>
        public Point primeHeadPoint
        {
            get { return _primeHeadPoint; }
            set { _primeHeadPoint = value; }
        }

        /// <summary>
        /// 整条连接管的终点（连接点）
        /// </summary>
        public Point primeTailPoint
        {
            get { return _primeTailPoint; }
            set { _primeTailPoint = value; }
        }

        /// <summary>
        /// 同一条连接管的各段共用的标识
        /// </summary>
        public Guid LineType
        {
            get { return _lineType; }
            set { _lineType = value; }
        }

        /// <summary>
        /// 是否可以移动
        /// </summary>
        public bool isCanMoved
        {
            get { return _isCanMoved; }
            set { _isCanMoved = value; }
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
        /// 是否有错误
        /// </summary>
        public bool isError
        {
            get { return _isError; }
            set { _isError = value; }
        }
    }
}
