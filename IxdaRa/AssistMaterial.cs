/*
 * Record for one auxiliary material: integer ID, name, decimal price and standard text, stored and
 * returned as given with no validation.
 */
namespace IxdaRa{
	/// <summary>
	/// 辅材
	/// </summary>
	public class AssistMaterial
	{
		private int id;

		public int ID
		{
			get { return id; }
			set { id = value; }
		}
		private string name;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		private decimal price;

		public decimal Price
		{
			get { return price; }
			set { price = value; }
		}
		private string standard;

		public string Standard
		{
			get { return standard; }
			set { standard = value; }
		}

	}
}
