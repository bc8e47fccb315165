namespace VALVAFEN.Common
{
    /// <summary>
    /// 文件类型，值为文件头前5个字节的十进制数字连在一起
    /// </summary>
    public enum FileExtension
    {
        /// <summary>
        /// 不能识别的文件
        /// </summary>
        VALIDFILE = 0,
        /// <summary>
        /// 图标文件（文件头 00 00 01 00 01）
        /// </summary>
        ICO = 101
    }
}
