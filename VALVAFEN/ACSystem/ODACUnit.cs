/*
 * Holds the drawing and business data for one unit placed on a CAD plan. The unit occupies a
 * rectangle that starts at its lower-left Origin and extends by Width along X and by Length along
 * Y, and IsChoose hit-tests points against that rectangle. The remaining members keep the unit's
 * links to a room, floor and nearest wall, its wall distances and heights, its connection points,
 * and identifiers such as Serial, SystemNum and Model. Most properties store and return their
 * field unchanged, with no checks. The exceptions are ImgFileName, which falls back to ImgName,
 * and StaticPressure, which transforms the value it is given before storing it.
 */
using VALVAFEN.Room;
using GarsaLin.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VALVAFEN.ACSystem
{
    public class ODACUnit // 表示在CAD图中设置的一台非标机组。(Serial字段可以作为CAD选型生产的任务号)
    {
        #region 成员变量

        /// <summary>
        /// Lower-left corner of the rectangle. IsChoose measures Width and Length from this point
        /// in the positive X and Y directions.
        /// </summary>
        private Point _origin; // 在CAD图中放置机组占用的矩形区域的左下角坐标（单位：像素）。
        /// <summary>
        /// 保存CAD图纸图片的文件，在主界面的属性窗上显示有缩略图，要保存图片备查。
        /// </summary>
        private string imgFileName = null;

        private string _systemNum = null;
        private string _model = null;
        /// <summary>
        /// Written only through the StaticPressure setter, so it holds the transformed value, not
        /// the raw number the caller assigned.
        /// </summary>
        double _staticPressure;

        Guid _floorId;
        int _id;
        private string _serial;
        string _subSerial;
        private string _imgName;
        int _generation;
        private string _level;

        #endregion 成员变量

        private bool _isFrameChoose = false;//是否被框选

        /// <summary>
        /// 机组编号NumCorresp.
        /// </summary>
        private int _Num = -1;

        private bool _isOnTheInside = false; // 是否在墙内或者在墙内和墙外交界线加上DBounds（允许的偏差范围）
        /// <summary>
        /// -1 means no room number has been assigned yet. The class itself never fills it in.
        /// </summary>
        private int _RoomNum = -1; //自动读取机房的与`机组的
        /// <summary>
        /// Null until a caller assigns the nearest wall. Code that reads MixDistanceOWall must
        /// allow for null.
        /// </summary>
        private WallUnit _mixDistanceOWall = null;//是和哪面墙最近比较区分作用

        ///这两个字段是把新风或回风机靠近某侧机房周长最长的墙放置时候计算出来的
        private int _widthX = 0;

        //将OFAU靠近某侧机房周长最长的墙A放置时候计算出来的离A墙体最近的某侧机房周长最长的墙B的垂直距离
        private int _lengthY = 0;

        /// <summary>
        /// 是否被框选
        /// </summary>
        public bool IsFrameChoose
        {
            get { return _isFrameChoose; }
            set { _isFrameChoose = value; }
        }

        /// <summary>
        /// 机组编号
        /// </summary>
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        /// <summary>
        /// 距离最近的墙
        /// </summary>
        public WallUnit MixDistanceOWall
        {
            get { return _mixDistanceOWall; }
            set { _mixDistanceOWall = value; }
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

        #region 新的对象结构

        /// <summary>
        /// 机组在图上放置时左下角的坐标。
        /// </summary>
        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <summary>
        /// 机组图形矩形框的宽度。
        /// </summary>
        private int _width = 100;

        /// <summary>
        /// 机组图形矩形框的宽度。
        /// </summary>
        public int Width
        {
            // Besides sizing the drawn box, this value sets the X extent of the hit test in
            // IsChoose. It starts at 100 and is never checked, so a negative width makes IsChoose
            // return false for every X.
            get { return _width; }
            set { _width = value; }

        }

        /// <summary>
        /// 机组图形矩形框的高度。
        /// </summary>
        private int _length = 100;

        /// <summary>
        /// 机组图形矩形框的高度。
        /// </summary>
        public int Length
        {
            // Y extent counterpart of Width in IsChoose, with the same default of 100 and the same
            // effect when negative.
            get { return _length; }
            set { _length = value; }

        }

        /// <summary>
        /// 机组图的方向。
        /// </summary>
        private int _corner = 0;

        /// <summary>
        /// 机组图的方向。
        /// </summary>
        public int Corner
        {
            // Stored as a plain int with no range check, so any value the caller assigns is kept.
            get { return _corner; }
            set { _corner = value; }

        }
        #endregion 新的对象结构



        //绑定机房ID的
        public Guid FloorId
        {
            get { return _floorId; }
            set { _floorId = value; }
        }
        /// <summary>
        /// 和空调机的寿命期相关的方案ID（不是方案工况表的ID）。
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 在业务处理中使用，进入某个规划方案的任务编号。（每生成/读取一个方案，此号按顺序递增。）
        /// </summary>
        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }
        /// <summary>
        /// 在业务处理中使用，为CAD图进入某个方案时的别名。
        /// </summary>
        public string SubSerial
        {
            get { return _subSerial; }
            set { _subSerial = value; }
        }
        /// <summary>
        /// “生成CAD图”时，在CAD图的“生成临时文件”目录下保存CAD图的位图文件名，在主界面的属性窗上显示有缩略图。
        /// </summary>
        public string ImgName
        {
            get { return _imgName; }
            set { _imgName = value; }
        }
        /// <summary>
        /// 保存CAD图纸图片的文件，在主界面的属性窗上显示有缩略图，要保存图片备查。
        /// </summary>
        public string ImgFileName
        {
            get
            {
                // The explicitly set file name takes priority. For example, if imgFileName is null
                // or "" and ImgName is "a.bmp", the getter returns "a.bmp". If both are unset, it
                // returns null.
                if (string.IsNullOrEmpty(imgFileName))
                    return ImgName;
                else
                    return imgFileName;
            }
            set { imgFileName = value; }
        }
        /// <summary>
        /// 业务可能需要隔一段时间（几年）需要重做：厂商升级了，空调机升级换代了。
        /// </summary>
        public int Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }
        /// <summary>
        /// 业务可能需要隔一段时间（几年）需要重做：厂商升级了，空调机升级换代了。
        /// </summary>
        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// 中间格栅（新风/排风机到ODACUnit的距离）
        /// </summary>
        private float _lengthToFarIDAC = 0f;

        public float LengthToFarIDAC
        {
            get { return _lengthToFarIDAC; }
            set { _lengthToFarIDAC = value; }
        }
        private float _highToIDAC = 0f;

        /// <summary>
        /// 排风机和空调机的中心高度，即距离地面的高度
        /// </summary>
        public float HighToIDAC
        {
            get { return _highToIDAC; }
            set { _highToIDAC = value; }
        }
        /// <summary>
        /// 隶属系统编号，可以作为选型的标志。
        /// </summary>
        public string SystemNum
        {
            get { return _systemNum; }
            set { _systemNum = value; }
        }
        /// <summary>
        /// 机组型号，可以作为选型的标志。
        /// </summary>
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public bool IsOnTheInside
        {
            get { return _isOnTheInside; }
            set { _isOnTheInside = value; }
        }

        /// <summary>
        /// Both edges count as inside. For example, with Origin (10,20), Width 100 and Length 100,
        /// the points (10,20) and (110,120) return true, while (111,50) and (50,19) return false.
        /// </summary>
        public bool IsChoose(int X, int Y)
        {
            if (X >= Origin.X
             && X <= Origin.X + Width
             && Y >= Origin.Y
             && Y <= Origin.Y + Length)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Only a flag with no logic attached. Nothing in this class reads it or sets it apart from
        /// its accessors.
        /// </summary>
        private bool _isSetlength = false;
        public bool isSetlength
        {
            get { return _isSetlength; }
            set { _isSetlength = value; }
        }

        private bool _isSetHeight = false;
        public bool isSetHeight
        {
            get { return _isSetHeight; }
            set { _isSetHeight = value; }
        }

        public int RoomNum
        {
            get { return _RoomNum; }
            set { _RoomNum = value; }
        }

        /// <summary>
        /// -1 means no floor has been assigned, because real floor numbers start at 1.
        /// </summary>
        private int _floorNum = -1;//1，2，3，4，5 ........



        /// <summary>
        /// 楼层号
        /// </summary>
        public int floorNum
        {
            get { return _floorNum; }
            set { _floorNum = value; }
        }

        /// <summary>
        /// 风向
        /// </summary>
        private DirectionEnum _fanDirection = DirectionEnum.None;


        /// <summary>
        /// 风向
        /// </summary>
        public DirectionEnum fanDirection
        {
            get { return _fanDirection; }
            set { _fanDirection = value; }
        }
        private string _numCorresp = null;


        /// <summary>
        /// 此属性作用是为了控制新风机的连线分配，和排风机进行连接，此字段保存的是和此机组连接的排风机编号NumCorresp。
        /// </summary>
        public string numCorresp
        {
            get { return _numCorresp; }
            set { _numCorresp = value; }
        }
        /// <summary>
        /// Each instance creates its own empty list. Because the setter accepts any list, including
        /// null, code that reads connectPointList may receive null or a list shared with another
        /// object.
        /// </summary>
        private List<ConnectPoint> _connectPointList = new List<ConnectPoint>();
        /// <summary>
        /// 此属性是存放该机组摆放到图中所有的ConnectPoint集合。
        /// </summary>
        public List<ConnectPoint> connectPointList
        {
            get { return _connectPointList; }
            set { _connectPointList = value; }

        }

        /// <summary>
        /// 静压
        /// </summary>
        public double StaticPressure
        {
            get { return _staticPressure; }
            set { _staticPressure = Convert.ToDouble(value.ToInputUnit(UnitCode.PressureUnit)); }
        }
        #region 错误管理(暂不作统一)
        /// <summary>
        /// A separate list is created for each unit. As with connectPointList, the setter can swap
        /// it for a shared list or for null.
        /// </summary>
        List<string> _errorMsg = new List<string>();
        public List<string> ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }
        #endregion
    }
}
