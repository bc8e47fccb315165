/*
 * Holds a string-keyed dictionary of projects and a work name with a Chinese default title. The
 * constructor starts the dictionary empty, and the AllProject setter can replace it, including
 * with null.
 */
using System.Collections.Generic;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 工程信息类
    /// </summary>
    public class HomeWork
    {
        Dictionary<string, ProjectInfo> _listAllProject = null;

        string _nameWork = "商用空调解决方案";

        public HomeWork()
        {
            _listAllProject = new Dictionary<string, ProjectInfo>();
        }
        /// <summary>
        /// 所有工程列表
        /// </summary>
        public Dictionary<string, ProjectInfo> AllProject
        {
            get { return _listAllProject; }
            set { _listAllProject = value; }
        }

        public string WorkName
        {
            get { return _nameWork; }
            set { _nameWork = value; }
        }

    }
}
