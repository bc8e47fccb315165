/*
 * Holds the data for one drawable shape so that it can be saved and restored as XML. The
 * XmlInclude attributes let XmlSerializer write and read DrawTriangle and DrawRectangle objects
 * through a DrawBase-typed reference. Each subclass sets its own DrawFormType and supplies Init
 * and IsChoose. The point list and the list of blank wall segments start empty rather than null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace VALVAFEN.Draw
{
    /// <summary>
    /// 绘制形状所需的数据基类
    /// </summary>
    [XmlInclude(typeof(DrawTriangle))]
    [XmlInclude(typeof(DrawRectangle))]
    public abstract class DrawBase
    {
        #region 字段或属性
        /// <summary>
        /// Starts at -1. An object built by the parameterless constructor, including one made by
        /// XmlSerializer, keeps -1 unless the value is set in code or present in the XML.
        /// </summary>
        private int _Num = -1;
        /// <summary>
        /// 序号
        /// </summary>
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        /// <summary>
        /// Also starts at -1; its summary text is the same as Num's.
        /// </summary>
        private int _roomNum = -1;
        /// <summary>
        /// 序号
        /// </summary>
        public int RoomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }

        /// <summary>
        /// Stays None until a subclass constructor sets it, as DrawRectangle does.
        /// </summary>
        DrawFormTypeEnum _typeDrawForm = DrawFormTypeEnum.None;
        /// <summary>
        /// 图像类型
        /// </summary>
        public DrawFormTypeEnum DrawFormType
        {
            get { return _typeDrawForm; }
            set { _typeDrawForm = value; }
        }

        /// <summary>
        /// The setter accepts any list, so a caller can replace the whole list at once.
        /// </summary>
        List<Point> _allPoint = new List<Point>();
        /// <summary>
        /// 绘制的点
        /// </summary>
        public List<Point> AllPoint
        {
            get { return _allPoint; }
            set { _allPoint = value; }
        }

        /// <summary>
        /// Point is a struct, so Origin defaults to (0,0) when it is never set.
        /// </summary>
        Point _origin;
        /// <summary>
        /// 原始点
        /// </summary>
        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <summary>
        /// DrawRectangle.IsChoose measures Length along Y.
        /// </summary>
        private int _length;
        /// <summary>
        /// 长度
        /// </summary>
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// DrawRectangle.IsChoose measures Width along X.
        /// </summary>
        private int _width;
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Each entry is one Point array, which holds the endpoints of one blank (transparent)
        /// segment.
        /// </summary>
        List<Point[]> _blankWallLine = new List<Point[]>();
     /// <summary>
     /// 透明区域的端点
     /// </summary>
        public List<Point[]> BlankWallLine
        {
            get { return _blankWallLine; }
            set { _blankWallLine = value; }
        }

     /// <summary>
     /// Kept apart from Length and starts at -1, so an annotation size can differ from the drawn
     /// size.
     /// </summary>
     private int _lengthForSize = -1;
     /// <summary>
     /// 长度(标注使用)
     /// </summary>
        public int LengthForSize
        {
            get { return _lengthForSize; }
            set { _lengthForSize = value; }
        }

        private int _widthForSize = -1;
        /// <summary>
        /// 宽度(标注使用)
        /// </summary>
        public int WidthForSize
        {
            get { return _widthForSize; }
            set { _widthForSize = value; }
        }

        #endregion

        #region 虚函数
        /// <summary>
        /// 初始化函数
        /// </summary>
        public abstract void Init();
        /// <summary>
        /// 判断某个图像是否被选中
        /// </summary>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        /// <returns></returns>
        public abstract bool IsChoose(int X, int Y);
        #endregion
    }
}
