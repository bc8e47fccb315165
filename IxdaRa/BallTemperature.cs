/*
 * Holds one set of design dry-bulb and wet-bulb temperatures, outdoor and indoor, for both cooling
 * and heating, as plain get/set properties. Only the indoor values have defaults; the outdoor
 * values start at 0 until a caller sets them. ConfigInfo keeps one of these for each city.
 */
namespace IxdaRa
{
    /// <summary>
    /// 设计室内外温度（干球/湿球），与 HouseBase 中的同名字段对应
    /// </summary>
    public class BallTemperature
    {
        /// <summary>
        /// The parameterless constructor lets XmlSerializer rebuild this object when ConfigInfo is
        /// loaded.
        /// </summary>
        public BallTemperature()
        { }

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
        /// Same indoor defaults as HouseBase: 27/19 °C for cooling, 20/15 °C for heating.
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
        /// <summary>
        /// Like the cooling values, the heating outdoor values start at 0.
        /// </summary>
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
    }
}
