/*
 * Holds one correction-factor row keyed by Fall and PipeLen, and interpolates Factor between two
 * rows along either axis. Callers pass the two rows that bracket the wanted value; a null row or
 * an exact match returns an existing row, otherwise a new row is built with a linearly
 * interpolated Factor.
 */
namespace IxdaRa
{
    /// <summary>
    /// PipeFall
    /// </summary>
    public class PipeFall
    {
        public PipeFall()
        { }
        #region Model
        private int _id;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private float fall;

        public float Fall
        {
            set { fall = value; }
            get { return fall; }
        }
        private float pipelen;

        public float PipeLen
        {
            set { pipelen = value; }
            get { return pipelen; }
        }
        private float factor;

        public float Factor
        {
            set { factor = value; }
            get { return factor; }
        }
        private int sortid;

        public int SortID
        {
            set { sortid = value; }
            get { return sortid; }
        }

        #endregion Model

        /// <summary>
        /// 两个修正系数，在两个当量管长度中间插入值
        /// </summary>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="pipeLen"></param>
        /// <returns></returns>
        static public PipeFall PipeLenInsertValue(PipeFall m1, PipeFall m2, float pipeLen)
        {
            // Checks run in order: null m1 returns m2 (which may itself be null), null m2 returns
            // m1, then an exact PipeLen match returns that same object rather than a copy.
            if (m1 == null)
                return m2;
            else if (m2 == null)
                return m1;
            else if (m1.PipeLen == pipeLen)
                return m1;
            else if (m2.PipeLen == pipeLen)
                return m2;
			{
				// With m1 at length 10 factor 0.9, m2 at 20 factor 0.8 and pipeLen 15, x is 0.5
				// and Factor 0.85; Fall comes from m1.
				float x = (pipeLen - m1.PipeLen) / (m2.PipeLen - m1.PipeLen);
				return new PipeFall { PipeLen = pipeLen, Fall = m1.Fall, Factor = (m2.Factor - m1.Factor) * x + m1.Factor };
			}
          
        }

		/// <summary>
		///  两个修正系数，在两个高差之间插入值
		/// </summary>
		/// <param name="m1"></param>
		/// <param name="m2"></param>
		/// <param name="fall"></param>
		/// <returns></returns>
		static public PipeFall FallInsertValue(PipeFall m1, PipeFall m2, float fall)
		{
			if (m1 == null)
				return m2;
			else if (m2 == null)
				return m1;
			else if (m1.Fall == fall)
				return m1;
			else if (m2.Fall == fall)
				return m2;
			{
				// Same along Fall, with PipeLen from m1: fall 5 between falls 0 and 10 with
				// factors 1.0 and 0.9 gives 0.95.
				float x = (fall - m1.Fall) / (m2.Fall - m1.Fall);
				return new PipeFall { PipeLen = m1.PipeLen, Fall = fall, Factor = (m2.Factor - m1.Factor) * x + m1.Factor };
			}

		}

    }
}
