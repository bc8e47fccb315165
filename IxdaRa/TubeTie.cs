/*
 * Records one tube bundling entry by ID with a liquid and a gas tube diameter; Outdoor keeps a
 * list of these, and every value is stored unchanged with no validation.
 */
namespace IxdaRa
{
    /// <summary>
    /// 配管捆扎根数
    /// </summary>
    public class TubeTie
    {
        private int _id;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 液管直径
        /// </summary>
        private float liquidTubeDiameter;

        public float LiquidTubeDiameter
        {
            get { return liquidTubeDiameter; }
            set { liquidTubeDiameter = value; }
        }

        /// <summary>
        /// 气管直径
        /// </summary>
        private float gasTubeDiameter;

        public float GasTubeDiameter
        {
            get { return gasTubeDiameter; }
            set { gasTubeDiameter = value; }
        }
    }
}
