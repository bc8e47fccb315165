namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// Values start at 1, so a default zero matches no named member.
    /// </summary>
    public enum XmlResourceType
    {
        FileStream = 1,
        StringStream = 2,
        /// <summary>
        /// 文件路径（为空时只生成 XML 文本）
        /// </summary>
        File = 3
    }
}
