using System;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// Serializable so groups can be stored or copied in binary form.
    /// </summary>
    [Serializable]
    public class Group
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 组名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 总控ID
        /// </summary>
        public string Control { get; set; }
        /// <summary>
        /// 总控Model
        /// </summary>
        public string ControlModel { get; set; }
    }
}
