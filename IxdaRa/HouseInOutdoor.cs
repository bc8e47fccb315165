/*
 * Holds house-level design data: HouseBase keeps name, city, temperature need, power mode, system
 * list, generation and the indoor and outdoor cooling and heating design temperatures (the Db and
 * Wb pairs), and BurthenHouse adds the rooms. Indoor temperatures start with defaults while
 * outdoor ones read 0 until set.
 */
using System.Collections.Generic;
namespace IxdaRa{
	/// <summary>
	/// House
	/// </summary>
	public class HouseBase
	{
		public HouseBase()
		{}

		#region Model
		private string _name;
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		private string _lieCity;
		public string LieCity
		{
			set{ _lieCity=value;}
			get{return _lieCity;}
		}

		private ETemperatureNeed _temperatureNeed;
		public ETemperatureNeed TemperatureNeed
		{
			set{ _temperatureNeed=value;}
			get{return _temperatureNeed;}
		}
		private EPowerType _powerMode;
		public EPowerType PowerMode
		{
			set{ _powerMode=value;}
			get{return _powerMode;}
		}
		/// <summary>
		/// No initialiser, so Systems is null until assigned; set it before adding to or iterating
		/// it.
		/// </summary>
		private List<BurthenSystem> _systems;
		public List<BurthenSystem> Systems
		{
			set{ _systems=value;}
			get{return _systems;}
		}

		//设计室内外温度等信息
		private float _coolOutDbTem;
		public float CoolOutDbTem
		{
			set { _coolOutDbTem = value; }
			get { return _coolOutDbTem; }
		}
		private float _coolOutWbTem;
		public float CoolOutWbTem
		{
			set { _coolOutWbTem = value; }
			get { return _coolOutWbTem; }
		}
		/// <summary>
		/// Indoor cooling values default to 27 and 19 and heating values to 20 and 15; the outdoor
		/// values have no initialiser and read as 0.
		/// </summary>
		private float _coolInDbTem = 27;
		public float CoolInDbTem
		{
			set { _coolInDbTem = value; }
			get { return _coolInDbTem; }
		}
		private float _coolInWbTem = 19;
		public float CoolInWbTem
		{
			set { _coolInWbTem = value; }
			get { return _coolInWbTem; }
		}
		private float _heatOutDbTem;
		public float HeatOutDbTem
		{
			set { _heatOutDbTem = value; }
			get { return _heatOutDbTem; }
		}
		private float _heatOutWbTem;
		public float HeatOutWbTem
		{
			set { _heatOutWbTem = value; }
			get { return _heatOutWbTem; }
		}
		private float _heatInDbTem = 20;
		public float HeatInDbTem
		{
			set { _heatInDbTem = value; }
			get { return _heatInDbTem; }
		}
		private float _heatInWbTem = 15;
		public float HeatInWbTem
		{
			set { _heatInWbTem = value; }
			get { return _heatInWbTem; }
		}
		#endregion Model
        private EGeneration generation;

        public EGeneration Generation
        {
            get { return generation; }
            set { generation = value; }
        }
	}

	public class BurthenHouse : HouseBase
	{
		#region Model
		/// <summary>
		/// Also null until assigned, unlike the window list in ArchWall; set it before iterating
		/// rooms.
		/// </summary>
		private List<BurthenRoom> _rooms;
		public List<BurthenRoom> Rooms
		{
			set { _rooms = value; }
			get { return _rooms; }
		}
		#endregion Model
	}
}
