/*
 * Collects the errors found during selection and reports whether any exist.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 选型结果信息
    /// </summary>
    public class SelectionInfo
    {
        public SelectionInfo()
        { }

        private List<HcacError> _errors = new List<HcacError>();

        /// <summary>
        /// 选型错误
        /// </summary>
        public List<HcacError> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        /// <summary>
        /// 是否有错误
        /// </summary>
        public bool HasError
        {
            // Also false when Errors has been set to null, so this check never throws.
            get { return _errors != null && _errors.Count > 0; }
        }
    }
}
