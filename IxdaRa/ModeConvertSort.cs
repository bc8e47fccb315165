namespace IxdaRa
{
    /// <summary>
    /// ModeConvertSort 模式转换器类别，字段同 BranchSort，另加分路数
    /// </summary>
    public class ModeConvertSort : BranchSort
    {
        private int splitCount;

        /// <summary>
        /// 分路数
        /// </summary>
        public int SplitCount
        {
            set { splitCount = value; }
            get { return splitCount; }
        }
    }
}
