using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 套餐：一个级别下可选的室内机、室外机、分歧管和模式转换器类别
    /// </summary>
    public class Resolution
    {
        public Resolution()
        { }
        #region Model
        private int _id;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        private string level;

        public string Level
        {
            set { level = value; }
            get { return level; }
        }

        private int generation;

        public int Generation
        {
            set { generation = value; }
            get { return generation; }
        }

        /// <summary>
        /// The lists start empty, so a package that the data layer does not fill (for example
        /// ModeConvertSorts outside series 3) can still be walked without a null check.
        /// </summary>
        private List<IndoorSerial> indoorSorts = new List<IndoorSerial>();

        /// <summary>
        /// 室内机类别
        /// </summary>
        public List<IndoorSerial> IndoorSorts
        {
            set { indoorSorts = value; }
            get { return indoorSorts; }
        }

        private List<OutdoorSerial> outdoorSorts = new List<OutdoorSerial>();

        /// <summary>
        /// 室外机类别
        /// </summary>
        public List<OutdoorSerial> OutdoorSorts
        {
            set { outdoorSorts = value; }
            get { return outdoorSorts; }
        }

        private List<BranchSort> branchSorts = new List<BranchSort>();

        /// <summary>
        /// 分歧管类别
        /// </summary>
        public List<BranchSort> BranchSorts
        {
            set { branchSorts = value; }
            get { return branchSorts; }
        }

        private List<ModeConvertSort> modeConvertSorts = new List<ModeConvertSort>();

        /// <summary>
        /// 模式转换器类别
        /// </summary>
        public List<ModeConvertSort> ModeConvertSorts
        {
            set { modeConvertSorts = value; }
            get { return modeConvertSorts; }
        }
        #endregion Model
    }
}
