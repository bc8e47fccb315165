namespace IxdaRa
{
    /// <summary>
    /// ModeConvertSort 模式转换器类别，字段同 BranchSort，另加分路数
    /// </summary>
    public class ModeConvertSort
    {
        public ModeConvertSort()
        { }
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
        private int splitCount;

        /// <summary>
        /// 分路数
        /// </summary>
        public int SplitCount
        {
            set { splitCount = value; }
            get { return splitCount; }
        }
        private int displayOrder;

        public int DisplayOrder
        {
            set { displayOrder = value; }
            get { return displayOrder; }
        }
        #endregion Model
    }
}
