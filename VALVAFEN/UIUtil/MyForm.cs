using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN.UIUtil
{
    /// <summary>
    /// 带确定/取消按钮的窗体基类。
    /// kbOK and jq are created and added to Controls here, so the subclass' InitializeComponent only
    /// places them, sets their text and wires Click; jq closes a modal form with Cancel even when
    /// left unwired. Each subclass uses the cancel button either as jq or as kbCancel, never both,
    /// so the two names are the same button.
    /// </summary>
    public class MyForm : BaseForm
    {
        /// <summary>
        /// 确定
        /// </summary>
        protected Button kbOK;

        /// <summary>
        /// 取消
        /// </summary>
        protected Button jq;

        /// <summary>
        /// 取消（同 jq）
        /// </summary>
        protected Button kbCancel
        {
            get { return jq; }
        }

        public MyForm()
        {
            this.kbOK = CreateButton("kbOK", "确定");
            this.jq = CreateButton("jq", "取消");
            this.jq.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.jq);
        }

        private static Button CreateButton(string name, string text)
        {
            // Same look as the buttons the GarsaLin forms declare themselves.
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.BackColor = Color.Transparent;
            button.BackgroundImage = GarsaLin.Properties.Resources.button;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = Color.White;
            button.Size = new Size(94, 42);
            button.UseVisualStyleBackColor = false;
            return button;
        }
    }
}
