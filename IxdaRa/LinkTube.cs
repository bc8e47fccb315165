/*
 * Models one branch of linking pipe: its number, its own length, liquid and gas CuTube choices,
 * and an EnergyCell holding failure data for what lies beyond it. The four computed properties
 * read FailCell on every access, and the two length totals add this branch's Length to what
 * FailCell reports, so FailCell must be assigned before any of them is read.
 */
namespace IxdaRa
{
    /// <summary>
    /// LinkTube 某一个传棢连接管
    /// </summary>
    public class LinkTube
    {
        private int num;

        /// <summary>
        /// 分支编号
        /// </summary>
        public int Num
        {
            get { return num; }
            set { num = value; }
        }

        private float length = 0;

        /// <summary>
        /// 分支长度（米）
        /// </summary>
        public float Length
        {
            get { return length; }
            set { length = value; }
        }

        private CuTube liquidTube;

        /// <summary>
        /// 液管型号
        /// </summary>
        public CuTube LiquidTube
        {
            get { return liquidTube; }
            set { liquidTube = value; }
        }

        private CuTube gasTube;

        /// <summary>
        /// 气管型号
        /// </summary>
        public CuTube GasTube
        {
            get { return gasTube; }
            set { gasTube = value; }
        }

        /// <summary>
        /// No initialiser, so FailCell is null until set, and reading FailEnergy,
        /// MaxEqualTubeLength, SumTubeLength or FailIndoorsCount before then throws
        /// NullReferenceException.
        /// </summary>
        private EnergyCell failCell ;
        /// <summary>
        /// 所有失效信息
        /// </summary>
        public EnergyCell FailCell
        {
            get { return failCell; }
            set { failCell = value; }
        }

        /// <summary>
        /// 最远（启用/关闭）的室外机的能量失效率
        /// </summary>
        public float FailEnergy
        {
            get
            {
                return FailCell.GetEnergyValue();
            }
        }
        /// <summary>
		/// 所有启用结点的最大当量管长
        /// </summary>
        public float MaxEqualTubeLength
        {
            get
            {
                // Example: Length 5 with FailCell reporting 12 gives 17; nothing is cached, so
                // changing Length or the cell changes the next read.
                return Length + FailCell.GetMaxEqualTubeLength();
            }
        }

        /// <summary>
        /// 所有启用结点的总长度
        /// </summary>
        public float SumTubeLength
        {
            get
            {
                return Length + FailCell.GetSumTubeLength();
            }
        }
		/// <summary>
		/// 启停室内机的数量
        /// </summary>
        public int FailIndoorsCount
        {
            get
            {
                return FailCell.GetFailIndoorsCount(); 
            }
        }
    }
}
