namespace IxdaRa
{
    /// <summary>
    /// 建筑窗户（墙体上的窗户，见 ArchWall.Windows）
    /// </summary>
    public class ArchWindow
    {
        public ArchWindow()
        { }
    }
}
