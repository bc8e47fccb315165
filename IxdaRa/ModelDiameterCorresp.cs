/*
 * Two lookup tables keyed by the number shown on a drawing: one gives the equipment model, the
 * other the pipe diameter or branch model. Both start empty. Keys use the default ordinal string
 * comparer, so "A1" and "a1" are different entries.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 图上编号与型号、管径的对应表
    /// </summary>
    public class ModelDiameterCorresp
    {
        public ModelDiameterCorresp()
        { }

        private Dictionary<string, string> _modelCorrespDic = new Dictionary<string, string>();

        /// <summary>
        /// 编号 -> 型号
        /// </summary>
        public Dictionary<string, string> modelCorrespDic
        {
            get { return _modelCorrespDic; }
            set { _modelCorrespDic = value; }
        }

        private Dictionary<string, string> _diaCorrespDic = new Dictionary<string, string>();

        /// <summary>
        /// 编号 -> 管径（或分歧管型号）
        /// </summary>
        public Dictionary<string, string> diaCorrespDic
        {
            get { return _diaCorrespDic; }
            set { _diaCorrespDic = value; }
        }
    }
}
