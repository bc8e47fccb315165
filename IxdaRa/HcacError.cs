/*
 * One selection error holding a text message; SelectionInfo collects these and reports HasError
 * from their count.
 */
namespace IxdaRa
{
    /// <summary>
    /// 选型错误
    /// </summary>
    public class HcacError
    {
        public HcacError()
        { }

        private string _content;

        /// <summary>
        /// 错误内容
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
}
