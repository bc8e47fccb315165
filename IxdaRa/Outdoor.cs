/*
 * Describes one outdoor unit model: ID and SerialID, HeatPower and CoolPower, price, MaxIndoorNum,
 * body and fixing dimensions, four sort IDs, height and pipe-length limits, communication wire
 * data and a list of tube bundling entries. Every limit is stored as given, and none is checked
 * against a piping layout here.
 */
using System.Collections.Generic;
namespace IxdaRa{
	/// <summary>
	/// Outdoor
	/// </summary>
	public class Outdoor
	{
		private int _id;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		private string _model;
		public string Model
		{
			set{ _model=value;}
			get{return _model;}
		}
		private int _serialID;
		public int SerialID
		{
			set{ _serialID=value;}
			get{return _serialID;}
		}
		private float _heatpower;
		public float HeatPower
		{
			set{ _heatpower=value;}
			get{return _heatpower;}
		}
		private float _coolpower;
		public float CoolPower
		{
			set{ _coolpower=value;}
			get{return _coolpower;}
		}
		private string _power;
		public string Power
		{
			set{ _power=value;}
			get{return _power;}
		}
		private string _temptype;
		public string TempType
		{
			set{ _temptype=value;}
			get{return _temptype;}
		}
		private decimal _price;
		public decimal Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		/// <summary>
		/// Stored as an int with default 0; this class does not compare it with any count of
		/// connected indoor units.
		/// </summary>
		private int _maxindoornum;
		public int MaxIndoorNum
		{
			set{ _maxindoornum=value;}
			get{return _maxindoornum;}
		}
		private float _length;
		public float Length
		{
			set{ _length=value;}
			get{return _length;}
		}
		private float _width;
		public float Width
		{
			set{ _width=value;}
			get{return _width;}
		}
		private float _height;
		public float Height
		{
			set{ _height=value;}
			get{return _height;}
		}
		private float _fixlength;
		public float FixLength
		{
			set{ _fixlength=value;}
			get{return _fixlength;}
		}
		private float _fixwidth;
		public float FixWidth
		{
			set{ _fixwidth=value;}
			get{return _fixwidth;}
		}
		private float _fixheight;
		public float FixHeight
		{
			set{ _fixheight=value;}
			get{return _fixheight;}
		}
		/// <summary>
		/// CCSortID, HCSortID, CMSortID and HMSortID are four separate int IDs; this class links
		/// none of them to another type, so how they are resolved is up to callers.
		/// </summary>
		private int _ccsortid;
		public int CCSortID
		{
			set{ _ccsortid=value;}
			get{return _ccsortid;}
		}
		private int _hcsortid;
		public int HCSortID
		{
			set{ _hcsortid=value;}
			get{return _hcsortid;}
		}
		private int _cmsortid;
		public int CMSortID
		{
			set{ _cmsortid=value;}
			get{return _cmsortid;}
		}
		private int _hmsortid;
		public int HMSortID
		{
			set{ _hmsortid=value;}
			get{return _hmsortid;}
		}

		/// <summary>
		/// The fall and length limits all start at 0 and are stored as plain floats, so a limit
		/// left unset reads as 0 rather than being absent.
		/// </summary>
		private float _upMaxFall = 0;
		/// <summary>
		/// 室外机可升最大高度
		/// </summary>
		public float UpMaxFall
		{
			get { return _upMaxFall; }
			set { _upMaxFall = value; }
		}

		private float _downMaxFall = 0;
		/// <summary>
		/// 室外机可降最大高度
		/// </summary>
		public float DownMaxFall
		{
			get { return _downMaxFall; }
			set { _downMaxFall = value; }
		}

		private float _maxIndoorsFall = 0;
		/// <summary>
		/// 所有室内机之间最大高度
		/// </summary>
		public float MaxIndoorsFall
		{
			get { return _maxIndoorsFall; }
			set { _maxIndoorsFall = value; }
		}

		private float _maxSumTubeLength = 0;
		/// <summary>
		/// 室外机与最远室内机之间的总管长
		/// </summary>
		public float MaxSumTubeLength
		{
			get { return _maxSumTubeLength; }
			set { _maxSumTubeLength = value; }
		}

		private float _maxLengthToIndoor = 0;
		/// <summary>
		/// 最远室内机配管长度
		/// </summary>
		public float MaxLengthToIndoor
		{
			get { return _maxLengthToIndoor; }
			set { _maxLengthToIndoor = value; }
		}

		private float _maxFirBranchLen = 0;
		/// <summary>
		/// 第一分支到最远室内机管长
		/// </summary>
		public float MaxFirBranchLen
		{
			get { return _maxFirBranchLen; }
			set { _maxFirBranchLen = value; }
		}

		/// <summary>
		/// These two wire fields match the ones on Indoor and likewise start at 0.
		/// </summary>
		private float wireDiameter = 0;
		/// <summary>
		/// 通讯线直径
		/// </summary>
		public float WireDiameter
		{
			get { return wireDiameter; }
			set { wireDiameter = value; }
		}
		private int wireCellNum = 0;
		/// <summary>
		/// 通讯线根数
		/// </summary>
		public int WireCellNum
		{
			get { return wireCellNum; }
			set { wireCellNum = value; }
		}

		/// <summary>
		/// Starts as an empty list so entries can be added straight away; the setter accepts any
		/// list, including null, which the getter then returns.
		/// </summary>
		private List<TubeTie> _tubeTies = new List<TubeTie>();
		/// <summary>
		/// 配管捆扎
		/// </summary>
		public List<TubeTie> TubeTies
		{
			get { return _tubeTies; }
			set { _tubeTies = value; }
		}


	}
}
