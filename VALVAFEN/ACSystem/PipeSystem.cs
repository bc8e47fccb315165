/*
 * Groups one system's pipe data into two lookups keyed by number: pipe number to connection point,
 * and branch number to branch unit. Both dictionaries start empty and can be replaced through
 * their setters; adding a duplicate key with Add throws.
 */
using System.Collections.Generic;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 一个空调系统在图上的配管信息：配管编号对应的连接点、分歧管编号对应的分歧管
    /// </summary>
    public class PipeSystem
    {
        public PipeSystem()
        { }

        private Dictionary<int, ConnectPoint> _conPointDic = new Dictionary<int, ConnectPoint>();

        /// <summary>
        /// 配管编号 -> 连接点
        /// </summary>
        public Dictionary<int, ConnectPoint> conPointDic
        {
            get { return _conPointDic; }
            set { _conPointDic = value; }
        }

        private Dictionary<int, BranchUnit> _branchtUnitDic = new Dictionary<int, BranchUnit>();

        /// <summary>
        /// 分歧管编号 -> 分歧管
        /// </summary>
        public Dictionary<int, BranchUnit> branchtUnitDic
        {
            get { return _branchtUnitDic; }
            set { _branchtUnitDic = value; }
        }
    }
}
