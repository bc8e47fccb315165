namespace VALVAFEN.Comm
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class CommValue
    {
        /// <summary>
        /// 窗体的操作类型(传给窗体的 int 参数)
        /// </summary>
        public static class ActionType
        {
            /// <summary>
            /// 新增
            /// </summary>
            public const int AddNew = 0;
            /// <summary>
            /// 修改
            /// </summary>
            public const int Edit = 1;
        }
    }
}
