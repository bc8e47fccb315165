using System;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// Link record placing one indoor unit in one group, with names copied alongside the ids.
    /// </summary>
    [Serializable]
    public class GroupIdus
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public Guid GroupId { get; set; }
        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 室内机ID
        /// </summary>
        public Guid IdusId { get; set; }
        /// <summary>
        /// 室内机名
        /// </summary>
        public string IdusName { get; set; }
        /// <summary>
        /// 空调系统回路数
        /// </summary>
        public string SystemNum { get; set; }
        /// <summary>
        /// 控制模式
        /// </summary>
        public string ControlModel { get; set; }
    }
}
