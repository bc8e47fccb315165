/*
 * Holds six float limits in two matching sets, one for cooling and one for heating, each a default
 * value plus a minimum and maximum. The class only stores them: it neither checks that a minimum
 * stays below its maximum nor applies them to any unit, so both are left to callers.
 */
namespace IxdaRa{
	/// <summary>
	/// 连接率
	/// </summary>
	public class LinkRate
	{
		/// <summary>
		///没有额定出风温度的室内机的缺省制冷额定值,比如0.8
		/// </summary>
		private float defaultCoolLR;

		public float DefaultCoolLr
		{
			get { return defaultCoolLR; }
			set { defaultCoolLR = value; }
		}
		/// <summary>
		///有额定出风温度的室内机的最小制冷连接率
		/// </summary>
		private float minCoolLR;

		public float MinCoolLr
		{
			get { return minCoolLR; }
			set { minCoolLR = value; }
		}
		/// <summary>
		///有额定出风温度的室内机的最大制冷连接率
		/// </summary>
		private float maxCoolLR;

		public float MaxCoolLr
		{
			get { return maxCoolLR; }
			set { maxCoolLR = value; }
		}

		/// <summary>
		///没有额定出风温度的室内机的缺省制热额定值,比如0.8
		/// </summary>
		private float defaultHeatLR;

		public float DefaultHeatLr
		{
			get { return defaultHeatLR; }
			set { defaultHeatLR = value; }
		}
		/// <summary>
		///有额定出风温度的室内机的最小制热连接率
		/// </summary>
		private float minHeatLR;

		public float MinHeatLr
		{
			get { return minHeatLR; }
			set { minHeatLR = value; }
		}
		/// <summary>
		///有额定出风温度的室内机的最大制热连接率
		/// </summary>
		private float maxHeatLR;

		public float MaxHeatLr
		{
			get { return maxHeatLR; }
			set { maxHeatLR = value; }
		}

	}
}
