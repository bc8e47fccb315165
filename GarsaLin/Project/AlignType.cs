/*
 * Alignment choices for a Word table cell: left, centred or right.
 */
namespace GarsaLin.Project
{
    /// <summary>
    /// Word表格单元格的对齐方式
    /// </summary>
    public enum AlignType
    {
        Left,
        Center,
        Right
    }
}
