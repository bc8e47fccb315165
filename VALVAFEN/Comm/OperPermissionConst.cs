namespace VALVAFEN.Comm
{
    /// <summary>
    /// Operation codes used for permission checks. Each value is spelled exactly like its member
    /// name. String comparison with == is ordinal and case-sensitive, so "search" would not match
    /// Search.
    /// </summary>
    public class OperPermissionConst
    {
        /// <summary>
        /// 查询
        /// </summary>
        public const string Search = "Search";
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "Add";
        /// <summary>
        /// 保存
        /// </summary>
        public const string Save = "Save";
        /// <summary>
        /// 保存并新建
        /// </summary>
        public const string SaveAdd = "SaveAdd";

        /// <summary>
        /// 保存并提交
        /// </summary>
        public const string SaveVerifier = "SaveVerifier";

        /// <summary>
        /// 更新
        /// </summary>
        public const string Update = "Update";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "Delete";
        /// <summary>
        /// 导入
        /// </summary>
        public const string Import = "Import";
        /// <summary>
        /// 导出
        /// </summary>
        public const string Export = "Export";
        /// <summary>
        /// 审核
        /// </summary>
        public const string Verifier = "Verifier";

        /// <summary>
        /// 反审
        /// </summary>
        public const string ReverseVerifier = "ReverseVerifier";
        /// <summary>
        /// 打印
        /// </summary>
        public const string Print = "Print";
        /// <summary>
        /// 设置
        /// </summary>
        public const string Settings = "Settings";
        /// <summary>
        /// 暂停
        /// </summary>
        public const string Pause = "Pause";
        /// <summary>
        /// 恢复
        /// </summary>
        public const string Recover = "Recover";
        /// <summary>
        /// 取消
        /// </summary>
        public const string Cancel = "Cancel";

        /// <summary>
        /// 下发
        /// </summary>
        public const string Distribute = "Distribute";
    }
}
