/*
 * Data record for one branch sort entry, carrying an ID, a sort code with Chinese and English
 * labels, a generation number, a level, an image name and a display order; every setter stores its
 * value unchanged.
 */
namespace IxdaRa
{
	/// <summary>
	/// BranchSort
	/// </summary>
	public class BranchSort
	{
		public BranchSort()
		{}
		#region Model
		private int _id;

		public int ID
		{
			set { _id = value; }
			get { return _id; }
		}
		private string sort;

		public string Sort
		{
			set { sort = value; }
			get { return sort; }
		}
		private string sortcn;

		public string SortCN
		{
			set { sortcn = value; }
			get { return sortcn; }
		}
		private string sorten;

		public string SortEN
		{
			set { sorten = value; }
			get { return sorten; }
		}
		private int generation;

		public int Generation
		{
			set { generation = value; }
			get { return generation; }
		}
		private string level;

		public string Level
		{
			set { level = value; }
			get { return level; }
		}
		private string imgName;

		public string ImgName
		{
			set { imgName = value; }
			get { return imgName; }
		}
		/// <summary>
		/// Only a stored number; nothing in this class orders anything by it, so sorting is left to
		/// callers.
		/// </summary>
		private int displayOrder;

		public int DisplayOrder
		{
			set { displayOrder = value; }
			get { return displayOrder; }
		}
		#endregion Model

	}
}
