/*
 * A copper tube identified only by its integer diameter, which is 0 until set.
 */
namespace IxdaRa
{
    /// <summary>
    /// 铜管
    /// </summary>
    public class CuTube
    {
        public CuTube()
        { }

        private int _diameter;

        /// <summary>
        /// 管径
        /// </summary>
        public int Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }
    }
}
