/*
 * Panel with double buffering on, so redraws are composed off-screen without flicker.
 */
using System.Windows.Forms;

namespace VALVAFEN.UIUtil
{
    /// <summary>
    /// 双缓冲Panel，重绘时不闪烁
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
