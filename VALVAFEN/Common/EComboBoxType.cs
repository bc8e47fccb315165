namespace VALVAFEN.Common
{
    /// <summary>
    /// 可记忆下拉框的类型（按名称保存在 ComboBoxBase 的 TYPE 列）
    /// </summary>
    public enum EComboBoxType
    {
        /// <summary>
        /// 设计者信息
        /// </summary>
        DesignerInfo = 0,
        /// <summary>
        /// 顾客信息（ComboBoxExp 的默认类型）
        /// </summary>
        CustomerInfo = 1
    }
}
