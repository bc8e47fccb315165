/*
 * ListView that paints with double buffering and drops notification messages with code 0x14
 * instead of passing them to the base handler.
 */
using System.Windows.Forms;

namespace VALVAFEN.UIUtil
{
    /// <summary>
    /// ListView控件~
    /// </summary>
    public class MyListView : ListView
    {
        public MyListView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        protected override void OnNotifyMessage(Message m)
        {
            // Every other message reaches the base handler unchanged.
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
    }
}
