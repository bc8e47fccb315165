/*
 * Describes one room in a load calculation: name, number, floor, use, AcSystemNum, area, the
 * CoolBurthen, HeatBurthen and FloorHeatBurthen values, an assigned IndoorSerial, rawIndoorNum and
 * an invalid flag. The copy constructor duplicates a room so the copy's values can be edited
 * without touching the source.
 */
namespace IxdaRa
{
	/// <summary>
	/// BurthenRoom
	/// </summary>
	public class BurthenRoom
	{
		public BurthenRoom()
		{ }

		/// <summary>
		/// Copies each property one by one, so a new property has to be listed here too or copies
		/// fall back to its default. IndoorSerial is a class, so copy and source share the same
		/// IndoorSerial object while numbers and strings are independent; a null room throws
		/// NullReferenceException.
		/// </summary>
		public BurthenRoom(BurthenRoom room)
		{
			Name = room.Name;
			RoomNum = room.RoomNum;
            FloorNum = room.FloorNum;
			Use = room.Use;
			AcSystemNum = room.AcSystemNum;
			Area = room.Area;
			CoolBurthen = room.CoolBurthen;
			HeatBurthen = room.HeatBurthen;
			FloorHeatBurthen = room.FloorHeatBurthen;
			IndoorSerial = room.IndoorSerial;
			rawIndoorNum = room.rawIndoorNum;
			IsInvalid = room.IsInvalid;
		}

		#region Model
		private string _name;
		public string Name
		{
			set { _name = value; }
			get { return _name; }
		}
		private int _roomNum;
		public int RoomNum
		{
			set { _roomNum = value; }
			get { return _roomNum; }
		}
        /// <summary>
        /// Starts at -1 rather than 0, so a room whose floor was never set differs from one on
        /// floor 0.
        /// </summary>
        private int _floorNum = -1;
        /// <summary>
        /// 楼层序号
        /// </summary>
        public int FloorNum
        {
            set { _floorNum = value; }
            get { return _floorNum; }
        }
		private string _use;
		public string Use
		{
			set { _use = value; }
			get { return _use; }
		}
		private int _acSystemNum;
		public int AcSystemNum
		{
			set { _acSystemNum = value; }
			get { return _acSystemNum; }
		}
		private double _area;
		public double Area
		{
			set { _area = value; }
			get { return _area; }
		}
		private float _coolBurthen;
		public float CoolBurthen
		{
			set { _coolBurthen = value; }
			get { return _coolBurthen; }
		}
		private float _heatBurthen;
		public float HeatBurthen
		{
			set { _heatBurthen = value; }
			get { return _heatBurthen; }
		}
		private float _floorHeatBurthen;
		public float FloorHeatBurthen
		{
			set { _floorHeatBurthen = value; }
			get { return _floorHeatBurthen; }
		}
		
		/// <summary>
		/// Defaults to false, so a new room counts as valid until a caller marks it.
		/// </summary>
		private bool _isInvalid = false;

		public bool IsInvalid
		{
			get { return _isInvalid; }
			set { _isInvalid = value; }
		}
		#endregion Model
		private IndoorSerial indoorSerial;

		public IndoorSerial IndoorSerial
		{
		  get { return indoorSerial; }
		  set { indoorSerial = value; }
		}
		private int _rawIndoorNum;

		public int rawIndoorNum
		{
			get { return _rawIndoorNum; }
			set { _rawIndoorNum = value; }
		}
	}
}
