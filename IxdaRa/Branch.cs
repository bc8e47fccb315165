/*
 * A branch pipe described only by its model string, which stays null until set.
 */
namespace IxdaRa
{
    /// <summary>
    /// 分歧管
    /// </summary>
    public class Branch
    {
        public Branch()
        { }

        private string _model;

        /// <summary>
        /// 分歧管型号
        /// </summary>
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }
    }
}
