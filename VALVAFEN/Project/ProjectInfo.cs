/*
 * Holds the settings of one project as a plain data object: owner and address details, the floor
 * list, design conditions, unit-display flags, pricing and group lists. The only logic is in the
 * constructor and the field initializers. The constructor creates an empty floor list plus fresh
 * ThePerson and CustomInf objects, while other reference members such as Owner, Materias,
 * groupList and groupIdusList stay null until a caller assigns them. No setter validates or
 * converts its input, so the values stay consistent only if callers keep them so.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IxdaRa;
using VALVAFEN.Forms;
namespace VALVAFEN.Project
{
    /// <summary>
    /// 工程信息
    /// </summary>
    public class ProjectInfo
    {
        /// <summary>
        /// Created in the constructor and kept apart from _owner, which has the same type but
        /// starts null; setting ThePerson does not change Owner, and setting Owner does not change
        /// ThePerson.
        /// </summary>
        private ThePerson thePerson;
        private CustomInf customInf;
        private string _nameProject;
        /// <summary>
        /// Initialized with DateTime.Now (local time), so a new instance records when it was
        /// constructed unless DateCreate is overwritten, for example after loading a saved project.
        /// </summary>
        private DateTime _datecreate = DateTime.Now;
        private string _addrOwner;
        private string _addrRoomNum;
        private ThePerson _owner;
        private string _nameOwner;
        private string _addrStreet;
        private string _telOwner;
        private string _addrGarden;
        private string _addrBuilding;
        private string _emailOwner;
        private string _telSell;
        /// <summary>
        /// Starts as an empty list from the constructor, but the AllFloor setter accepts any value,
        /// including null, so code that reads it after an assignment cannot assume a list is there.
        /// </summary>
        private List<VALVAFEN.Room.Floor> _listAllFloor;
        /// <summary>
        /// Defaults to Cooling, while _powerMode has no initializer and so starts at the EPowerType
        /// member with value zero.
        /// </summary>
        private ETemperatureNeed _temperatureNeed = ETemperatureNeed.Cooling;
        private EPowerType _powerMode;
        /// <summary>
        /// The defaults here are 1 for _generation, 0 for _corner and 70f for _syncIndex; the
        /// setters take any value, with no range check.
        /// </summary>
        private int _generation = 1;
        private int _corner = 0;
        private float _syncIndex = 70f;
        private string _corp;
        private string _declare;
        /// <summary>
        /// Has no initializer, so Materias stays null until a list of tables is assigned.
        /// </summary>
        private List<DataTable> _materias;

        /// <summary>
        /// Only the floor list, thePerson and customInf are created here; Owner stays null.
        /// </summary>
        public ProjectInfo()
        {
            _listAllFloor = new List<VALVAFEN.Room.Floor>();
            thePerson = new ThePerson();
            customInf = new CustomInf();
        }
        public ThePerson ThePerson
        {
            get
            {
                return thePerson;
            }
            set
            {
                thePerson = value;
            }
        }

        public CustomInf CustomInf
        {
            get
            {
                return customInf;
            }
            set
            {
                customInf = value;
            }
        }
        //项目信息
        public string ProjectName
        {
            get { return _nameProject; }
            set { _nameProject = value; }
        }

        public DateTime DateCreate
        {
            get { return _datecreate; }
            set { _datecreate = value; }
        }

        public string OwnerAddr
        {
            get { return _addrOwner; }
            set { _addrOwner = value; }
        }

        public string Remark { get; set; }
        

        public string OwnerRoomNum
        {
            get { return _addrRoomNum; }
            set { _addrRoomNum = value; }
        }

        /// <summary>
        /// Independent of ThePerson and of the separate OwnerName, OwnerTel and address strings;
        /// nothing here copies values between them.
        /// </summary>
        public ThePerson Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public string OwnerName
        {
            get { return _nameOwner; }
            set { _nameOwner = value; }
        }

        public string OwnerStreet
        {
            get { return _addrStreet; }
            set { _addrStreet = value; }
        }

        public string OwnerTel
        {
            get { return _telOwner; }
            set { _telOwner = value; }
        }

        public string OwnerGarden
        {
            get { return _addrGarden; }
            set { _addrGarden = value; }
        }

        public string OwnerBuilding
        {
            get { return _addrBuilding; }
            set { _addrBuilding = value; }
        }

        public string OwnerEmail
        {
            get { return _emailOwner; }
            set { _emailOwner = value; }
        }

        public string SellTel
        {
            get { return _telSell; }
            set { _telSell = value; }
        }
        //图纸信息
        public List<VALVAFEN.Room.Floor> AllFloor
        {
            get
            {
                return _listAllFloor;
            }
            set
            {
                _listAllFloor = value;
            }
        }
        //项目类型
        public ETemperatureNeed TemperatureNeed
        {
            get
            {
                return _temperatureNeed;
            }
            set
            {
                _temperatureNeed = value;
            }
        }
        public EPowerType PowerMode
        {
            get { return _powerMode; }
            set { _powerMode = value; }
        }
        public int Generation
        {
            get
            {
                return _generation;
            }
            set
            {
                _generation = value;
            }
        }
        public int Corner
        {
            get
            {
                return _corner;
            }
            set
            {
                _corner = value;
            }
        }

        public float SyncIndex
        {
            get
            {
                return _syncIndex;
            }
            set
            {
                _syncIndex = value;
            }
        }

        public string MainSeries
        {
            get;
            set;
        }
        public int HeatingCool
        {
            get;
            set;
        }
        /// <summary>
        /// These eight doubles fall into two groups by their _C and _H suffixes, and none has an
        /// initializer, so each reads 0.0 until it is assigned.
        /// </summary>
        public double OutDBT_C { get; set; }
        public double InWBT_C { get; set; }
        public double InDBT_C { get; set; }
        public double RelativeHumidity_C { get; set; }
        public double InDBT_H { get; set; }
        public double OutDBT_H { get; set; }
        public double OutWBT_H { get; set; }
        public double RelativeHumidity_H { get; set; }
        public string Frequency { get; set; }
        public string Voltage { get; set; }
        public bool IsStandard { get; set; }
        public string BuildingFunctionType { get; set; }
        public double AllocationRate { get; set; }
        public int CheckingMethod { get; set; }
        public int AdjustType { get; set; }
        public int RoomNumber { get; set; }
        /// <summary>
        /// Defaults to "R", unlike the other string members, which start null.
        /// </summary>
        private string _RClass = "R";
        public string RClass { get { return _RClass; } set { _RClass = value; } }
        public bool IsMetric { get; set; }
        /// <summary>
        /// These flags are public fields, not properties, and they all start true. IsMetric is a
        /// separate auto-property that starts false, and nothing in this class keeps it in step
        /// with them.
        /// </summary>
        public bool m_bTemperatureC = true;
        public bool m_bLengthM = true;
        public bool m_bDimensionsMm = true;
        public bool m_bWeightKg = true;
        public bool m_bCapacityKw = true;
        public bool m_bPressurePa = true;
        public string Corporation { get { return _corp; } set { _corp = value; } }
        public string corpDeclare { get { return _declare; } set { _declare = value; } }
        //Project UnDo
        private int _undoNum = 0;
        /// <summary>
        /// A plain counter starting at 0 with no bounds; any limits on undo depth must be kept by
        /// the code that changes it.
        /// </summary>
        public int UndoNum { get { return _undoNum; } set { _undoNum = value; } }
        private bool _IsDrawProject = true;
        public bool IsDrawProject { get { return _IsDrawProject; } set { _IsDrawProject = value; } }
        public List<DataTable> Materias { get { return _materias; } set { _materias = value; } }
        /// <summary>
        /// Stored as an int, not an enum. It starts at 1, IsDCMachine starts at 3 and
        /// WaterHeaterType at 0, and any integer is accepted.
        /// </summary>
        private int _isHeatPump = 1;
        public int IsHeatPump { get { return _isHeatPump; } set { _isHeatPump = value; } }
        public int WaterHeaterType { get; set; }
        private int _isDCMachine = 3;
        public int IsDCMachine { get { return _isDCMachine; } set { _isDCMachine = value; } }
        private bool _isAmend = false;
        public bool IsAmend { get { return _isAmend; } set { _isAmend = value; } }
        /// <summary>
        /// Starts as a non-null string, unlike RoomType and the owner fields, which start null.
        /// </summary>
        string userName = string.Empty;
        public string UserName { get { return userName; } set { userName = value; } }
        private double _area = 0;
        public double Area { get { return _area; } set { _area = value; } }
        private string _RoomType;
        public string RoomType { get { return _RoomType; } set { _RoomType = value; } }
        private int _downloadCount = 0;
        public int DownloadCount { get { return _downloadCount; } set { _downloadCount = value; } }
        private int _goodCount = 0;
        public int GoodCount { get { return _goodCount; } set { _goodCount = value; } }
        /// <summary>
        /// PriceAll and SubPrice start at 0 and are stored as is; this class never derives one from
        /// the other.
        /// </summary>
        private float _price = 0;
        public float PriceAll { get { return _price; } set { _price = value; } }
        private float _subprice = 0;
        public float SubPrice { get { return _subprice; } set { _subprice = value; } }
        //室外机ID
        public int OutdoorId { get; set; }
        /// <summary>
        /// Both group lists are auto-properties with no initializer, so each is null until
        /// assigned; code that iterates them must check for null first.
        /// </summary>
        public List<Group> groupList { get; set; }
        public List<GroupIdus> groupIdusList { get; set; }

        public bool IsChina { get; set; }
        public int AreaId { get; set; }
        /// <summary>
        /// Defaults to a 0 by 0 Size until set.
        /// </summary>
        public System.Drawing.Size PanelSize { get; set; }
        public string Language { get; set; }
    }
}
