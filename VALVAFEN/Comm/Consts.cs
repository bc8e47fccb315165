

namespace VALVAFEN.Comm
{
    /// <summary>
    /// Pressure ranges come as default and selectable pairs, with a W variant for heat recovery.
    /// Each selectable range starts where its default one ends: 10 for normal and 20 for heat
    /// recovery. In a pressure option string, '~' joins a minimum to a maximum and '|' separates
    /// options, as in "10~20|20~50".
    /// </summary>
    public static class Consts
    {


        /// <summary>
        /// 默认系统压力最小值
        /// </summary>
        public const double DefaultPressureMin = 0;
        /// <summary>
        /// 默认系统压力最大值
        /// </summary>
        public const double DefaultPressureMax = 10;

        /// <summary>
        /// 默认系统压力最小值（热回收）
        /// </summary>
        public const double DefaultPressureMinW = 0;
        /// <summary>
        /// 默认系统压力最大值（热回收）
        /// </summary>
        public const double DefaultPressureMaxW = 20;


        /// <summary>
        /// 可选择系统压力压力最小值
        /// </summary>
        public const double PressureOptionalMin = 10;
        /// <summary>
        /// 可选择系统压力压力最大值
        /// </summary>
        public const double PressureOptionalMax = 20;


        /// <summary>
        /// 可选择系统压力压力最小值（热回收）
        /// </summary>
        public const double PressureOptionalMinW = 20;
        /// <summary>
        /// 可选择系统压力压力最大值（热回收）
        /// </summary>
        public const double PressureOptionalMaxW = 50;

        /// <summary>
        /// Room 房间的X坐标索引
        /// </summary>
        public const int RoomX = 810;
        /// <summary>
        /// Room 房间的Y坐标索引
        /// </summary>
        public const int RoomY = 180;
        /// <summary>
        /// Branch 分歧管的X坐标索引
        /// </summary>
        public const int BranchX = 480;

        /// <summary>
        /// 模式转换的X坐标索引
        /// </summary>
        public const int ModeConvertX = 350;

        /// <summary>
        /// 空调器间隔
        /// </summary>
        public const int BetweenIdac = 12;

        /// <summary>
        /// 压力项分割值
        /// </summary>
        public const char PressureOptionalChar = '|';


        /// <summary>
        /// 压力连接符
        /// </summary>
        public const char PressureOptionalSplit = '~';


        /// <summary>
        /// 配管最大长度
        /// </summary>
        public const int PipingLengthMax = 90;

        /// <summary>
        /// 配管长度文本X坐标索引
        /// </summary>
        public const int PipingTextX = 15;

        /// <summary>
        /// 分歧管标示
        /// </summary>
        public const string BranchImageName = "Branch-Y";

        /// <summary>
        /// 自动连线的空调器台数
        /// </summary>
        public const int AutoConnLineIdacCount = 20;

       

        /// <summary>
        /// 混接器新风量
        /// </summary>
        public const double HunJieNewWindVol = 2500;
        /// <summary>
        /// 室外机高度默认值
        /// </summary>
        public const int OdusHeight = 100;
        /// <summary>
        /// 室外机每列成员的高度
        /// </summary>
        public const int OdusItemHeight = 66;

        /// <summary>
        /// Idac与Branch之间分歧管长度
        /// </summary>
        public const double idacBranchLength = 5;

        /// <summary>
        /// Idac到分歧管之间的线条数
        /// </summary>
        public const int idacCurveNum = 2;

        /// <summary>
        /// 分歧管_第一条线与室内机之间的配管
        /// </summary>
        public const double branchPipingLengthFirst = 20;

        /// <summary>
        /// 分歧管_第一条线与室内机之间的弯头
        /// </summary>
        public const int branchElbowPipeFirst = 10;

        /// <summary>
        /// 分歧管_之后的线与室内机之间的配管
        /// </summary>
        public const double branchPipingLengthNormal = 5;

        /// <summary>
        /// 分歧管_之后的线与室内机之间的弯头
        /// </summary>
        public const int branchElbowPipeNormal = 2;

        /// <summary>
        /// 分歧管_模式转换线与室内机之间的配管
        /// </summary>
        public const double branchPipingLengthModeConvert = 3;

        /// <summary>
        /// 分歧管_模式转换线与室内机之间的弯头数
        /// </summary>
        public const int branchElbowPipeModeConvert = 2;

        #region 文件名定义
        /// <summary>
        /// These data names carry no file extension, unlike the XML names further down. Code that
        /// looks files up matches on the value, so a value must stay in step with the file it
        /// names.
        /// </summary>
        public const string SYSDATA = "sysdata";
        public const string TIPDATA = "tipdata";
        public const string UNITDATA = "unitdata";
        public const string LANGDATA = "langdata";
        public const string AREADATA = "areadata";
        public const string OPTIONDATA = "optiondata";
        //导出Excel项目信息自定义字段导出
        public const string CUSTOMFIELDDATA = "customfielddata";

        /// <summary>
        /// The value is "module_tag", not the member name, so lookups must use the value.
        /// </summary>
        public const string MODULEDATA = "module_tag";
        public const string AUTHORITY = "authority";


        /// <summary>
        /// 基于Form窗体的控件权限绑定
        /// </summary>
        public const string FormControlPersstionBind = "formControlPersstionBind";

        public const string MODELTOLANG = "modeltolang";
        #endregion
        /// <summary>
        /// This is a mutable static field rather than a const, so a change made by any caller is
        /// seen everywhere.
        /// </summary>
        public static System.Drawing.Point pCutExp = new System.Drawing.Point(50, 150);
        /// <summary>
        /// These names include the .xml extension and are used as they stand.
        /// </summary>
        public const string MEMORYFILE = "Memory.xml";
        public const string UNITCONVERT = "UnitConvert.xml";
        public const string UNITSETTING = "UnitSetting.xml";
        public const string LOCALSETTING = "LocalSetting.xml";
        public const string LOCALLANG = "LocalLang.xml";
        /// <summary>
        /// The skin name carries no extension.
        /// </summary>
        public const string SkinFile = "Skin";


        public static readonly string PublicKey = "<RSAKeyValue><Modulus>RSA_PUBLIC_MODULUS_PLACEHOLDER</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        public static readonly string PrivateKey = "<RSAKeyValue>RSA_PRIVATE_KEY_PLACEHOLDER</RSAKeyValue>";
        
    }
}
