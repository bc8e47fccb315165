/*
 * Describes one indoor unit model: ID and SerialID, HeatPower and CoolPower, Power and TempType
 * text, price, body and fixing dimensions, tube diameters and communication wire data. Clone makes
 * a separate copy, and since every property is a value type or an immutable string, the original
 * and the copy share no changeable state.
 */
namespace IxdaRa{
	/// <summary>
	/// Indoor
	/// </summary>
	public class Indoor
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
		/// Length, Width and Height are kept apart from FixLength, FixWidth and FixHeight; the
		/// class stores both sets independently and derives neither from the other.
		/// </summary>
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
        /// Lists all eighteen properties in one object initialiser, so a property added to Indoor
        /// has to be added here as well, or clones will silently carry its default value instead of
        /// the source's value.
        /// </summary>
        public Indoor Clone()
        {
            return new Indoor()
            {
                ID = this.ID,
                Model = this.Model,
                SerialID = this.SerialID,
                HeatPower = this.HeatPower,
                CoolPower = this.CoolPower,
                Power = this.Power,
                TempType = this.TempType,
                Price = this.Price,
                Length = this.Length,
                Width = this.Width,
                Height = this.Height,
                FixHeight = this.FixHeight,
                FixLength = this.FixLength,
                FixWidth = this.FixWidth,
                LiquidTubeDiameter = this.LiquidTubeDiameter,
                GasTubeDiameter = this.GasTubeDiameter,
                WireCellNum = this.WireCellNum,
                WireDiameter = this.WireDiameter
            };
        }

		/// <summary>
		/// The tube diameters and wire fields start at an explicit 0, the same as the float and int
		/// defaults, so an unset unit reports 0 for each.
		/// </summary>
		private float liquidTubeDiameter = 0;

		public float LiquidTubeDiameter
		{
			get { return liquidTubeDiameter; }
			set { liquidTubeDiameter = value; }
		}
		private float gasTubeDiameter = 0;

		public float GasTubeDiameter
		{
			get { return gasTubeDiameter; }
			set { gasTubeDiameter = value; }
		}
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


	}
}
