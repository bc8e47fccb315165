using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN.UIUtil
{
    /// <summary>
    /// 窗体基类：无边框窗体，顶部画一条标题栏，lblFormText 显示标题，按住标题栏可拖动窗体。
    /// The title label and the close mark are created here, before the subclass' InitializeComponent
    /// sets the title's text and location; the subclasses bring their own OK/Cancel buttons.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// 标题栏高度（子窗体的内容从这条线下面开始）
        /// </summary>
        private const int TitleHeight = 27;

        private static readonly Color TitleColor = Color.FromArgb(0, 102, 179);

        /// <summary>
        /// 标题
        /// </summary>
        protected Label lblFormText;

        /// <summary>
        /// Mouse position inside the form when a drag on the title bar starts.
        /// </summary>
        private Point dragStart;
        private bool isDragging = false;

        /// <summary>
        /// 关闭（标题栏右端）
        /// </summary>
        private Label lblClose;

        public BaseForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterParent;
            // Docked content starts below the title bar.
            this.Padding = new Padding(0, TitleHeight, 0, 0);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.lblFormText = new Label();
            this.lblFormText.Name = "lblFormText";
            this.lblFormText.AutoSize = true;
            this.lblFormText.BackColor = TitleColor;
            this.lblFormText.ForeColor = Color.White;
            this.lblFormText.Font = new Font("微软雅黑", 10.5F);
            this.lblFormText.Location = new Point(28, 5);
            this.lblFormText.MouseDown += Title_MouseDown;
            this.lblFormText.MouseMove += Title_MouseMove;
            this.lblFormText.MouseUp += Title_MouseUp;
            this.Controls.Add(this.lblFormText);

            // 关闭（the forms without a Cancel button are closed here）
            lblClose = new Label();
            lblClose.Name = "lblClose";
            lblClose.Text = "×";
            lblClose.AutoSize = true;
            lblClose.BackColor = TitleColor;
            lblClose.ForeColor = Color.White;
            lblClose.Font = new Font("微软雅黑", 10.5F);
            lblClose.Cursor = Cursors.Hand;
            lblClose.Click += (sender, e) => this.Close();
            this.Controls.Add(lblClose);
        }

        /// <summary>
        /// 终结时（disposing 为 false）不做什么。Under Mono a dialog that was shown and never disposed is
        /// finalized later, and Form.Dispose then removes it from its owner, which lays the owner out on the
        /// finalizer thread: measuring text there fails in GDI+ and the exception ends the program.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                base.Dispose(disposing);
        }

        /// <summary>
        /// 关闭后放开它拥有的窗体。Mono's message box form stays owned by the form that was active and is
        /// never disposed; finalized later, it would remove itself from this form and lay it out on the
        /// finalizer thread, as in Dispose above.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form owned in this.OwnedForms)
                owned.Owner = null;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // The base constructor lays out before the mark exists.
            if (lblClose != null)
                lblClose.Location = new Point(this.ClientSize.Width - lblClose.Width - 4, 4);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // 标题栏和1像素的边框
            using (SolidBrush brush = new SolidBrush(TitleColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, this.ClientSize.Width, TitleHeight);
            }
            using (Pen pen = new Pen(TitleColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y < TitleHeight)
            {
                Title_MouseDown(this, e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Title_MouseMove(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Title_MouseUp(this, e);
        }

        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDragging = true;
                dragStart = this.PointToClient(((Control)sender).PointToScreen(e.Location));
            }
        }

        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                Point screen = ((Control)sender).PointToScreen(e.Location);
                this.Location = new Point(screen.X - dragStart.X, screen.Y - dragStart.Y);
            }
        }

        private void Title_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }
    }
}
