/*
 * A selection record for one indoor unit model: its integer ID, with the cooling capacity and air
 * volume it supplies, stored as doubles without units or checks.
 */
namespace IxdaRa
{
    /// <summary>
    /// 室内机选型记录：型号ID、制冷量和风量
    /// </summary>
    public class ModelIDUS
    {
        public ModelIDUS()
        { }

        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private double _coolLoad;
        /// <summary>
        /// 制冷量
        /// </summary>
        public double CoolLoad
        {
            get { return _coolLoad; }
            set { _coolLoad = value; }
        }

        private double _windLoad;
        /// <summary>
        /// 风量
        /// </summary>
        public double WindLoad
        {
            get { return _windLoad; }
            set { _windLoad = value; }
        }
    }
}
