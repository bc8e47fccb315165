using System.Windows.Forms;

namespace VALVAFEN.UIUtil
{
    /// <summary>
    /// 文本框
    /// </summary>
    public class MyTextBox : TextBox
    {
    }
}
