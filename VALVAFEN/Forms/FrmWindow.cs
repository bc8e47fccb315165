/*
 * A dialog edits a window unit's width, height and glass layer in place. The constructor stores
 * the window and its wall in fields, then fills the controls: width is converted from plain units
 * to mm, and height is shown as stored. The OK handler reads those fields back, converts width to
 * plain units, caps it against the wall's length and writes everything onto the same window
 * object. The caller learns the outcome from DialogResult, and only OK writes back.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Room;
namespace VALVAFEN.Forms
{
    public class FrmWindow : VALVAFEN.UIUtil.MyForm
    {
        #region disponse
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHigh = new System.Windows.Forms.Label();
            this.kryptonTextBox3 = new VALVAFEN.UIUtil.MyTextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.kryptonTextBox4 = new VALVAFEN.UIUtil.MyTextBox();
            this.kryptonLabel10 = new System.Windows.Forms.Label();
            this.kryptonLabel9 = new System.Windows.Forms.Label();
            this.kryptonComboBox1 = new System.Windows.Forms.ComboBox();
            this.lblGlass = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // 取消btn
            // 
            this.jq.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(184, 172);
            this.jq.Size = new System.Drawing.Size(98, 40);
            this.jq.TabIndex = 4;
            this.jq.Text = "";
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // 确定btn
            // 
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(68, 172);
            this.kbOK.Size = new System.Drawing.Size(100, 40);
            this.kbOK.TabIndex = 3;
            this.kbOK.Text = "";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(50, 88);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(57, 20);
            this.lblHigh.TabIndex = 17;
            this.lblHigh.Text = "高";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 高度
            // 
            this.kryptonTextBox3.Location = new System.Drawing.Point(133, 88);
            this.kryptonTextBox3.MaxLength = 8;
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            this.kryptonTextBox3.Size = new System.Drawing.Size(100, 21);
            this.kryptonTextBox3.TabIndex = 1;
            this.kryptonTextBox3.Text = "1500";
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(53, 61);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(54, 20);
            this.lblWidth.TabIndex = 15;
            this.lblWidth.Text = "宽";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 宽度
            // 
            this.kryptonTextBox4.Location = new System.Drawing.Point(133, 61);
            this.kryptonTextBox4.MaxLength = 8;
            this.kryptonTextBox4.Name = "kryptonTextBox4";
            this.kryptonTextBox4.Size = new System.Drawing.Size(100, 21);
            this.kryptonTextBox4.TabIndex = 0;
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(239, 88);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(34, 20);
            this.kryptonLabel10.TabIndex = 21;
            this.kryptonLabel10.Text = "mm";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(239, 61);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(34, 20);
            this.kryptonLabel9.TabIndex = 20;
            this.kryptonLabel9.Text = "mm";
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBox1.DropDownWidth = 121;
            this.kryptonComboBox1.Location = new System.Drawing.Point(133, 115);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new System.Drawing.Size(100, 20);
            this.kryptonComboBox1.TabIndex = 2;
            // 
            // lblGlass
            // 
            this.lblGlass.Location = new System.Drawing.Point(47, 118);
            this.lblGlass.Name = "lblGlass";
            this.lblGlass.Size = new System.Drawing.Size(60, 20);
            this.lblGlass.TabIndex = 23;
            this.lblGlass.Text = "玻璃层数";
            this.lblGlass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 237);
            this.Controls.Add(this.kryptonComboBox1);
            this.Controls.Add(this.lblGlass);
            this.Controls.Add(this.kryptonLabel10);
            this.Controls.Add(this.kryptonLabel9);
            this.Controls.Add(this.lblHigh);
            this.Controls.Add(this.kryptonTextBox3);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.kryptonTextBox4);
            this.Name = "FrmWindow";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox4, 0);
            this.Controls.SetChildIndex(this.lblWidth, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox3, 0);
            this.Controls.SetChildIndex(this.lblHigh, 0);
            this.Controls.SetChildIndex(this.kryptonLabel9, 0);
            this.Controls.SetChildIndex(this.kryptonLabel10, 0);
            this.Controls.SetChildIndex(this.lblGlass, 0);
            this.Controls.SetChildIndex(this.kryptonComboBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// kryptonTextBox4 carries the width and kryptonTextBox3 the height, as the constructor and
        /// the OK handler use them.
        /// </summary>
        private System.Windows.Forms.Label lblHigh;
        private VALVAFEN.UIUtil.MyTextBox kryptonTextBox3;
        private System.Windows.Forms.Label lblWidth;
        private VALVAFEN.UIUtil.MyTextBox kryptonTextBox4;
        private System.Windows.Forms.Label kryptonLabel10;
        private System.Windows.Forms.Label kryptonLabel9;
        private System.Windows.Forms.ComboBox kryptonComboBox1;
        private System.Windows.Forms.Label lblGlass;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set once in the constructor and read by kbOK_Click; the window is changed directly
        /// rather than through a copy.
        /// </summary>
        WindowUnit window;
        WallUnit wall;

        /// <summary>
        /// 窗口设置界面构造方法.
        /// </summary>
        /// <param name="wallUnit">墙体单元</param>
        /// <param name="windowUnit">窗户单元</param>
        public FrmWindow(WallUnit wallUnit, WindowUnit windowUnit)
        {
            // Runs first because it creates every control that the lines below fill.
            InitializeComponent();
            try
            {

                window = windowUnit;
                this.wall = wallUnit;
                // Width is stored in plain units and shown in mm; height is stored and shown in mm
                // unchanged.
                kryptonTextBox4.Text = CalcUtil.ConversionPlainToMM(window.Width).ToString();
                kryptonTextBox3.Text = window.Height.ToString();
                // Picks the first glass option as a fallback before trying the window's own layer.
                if (kryptonComboBox1.Items.Count > 0)
                {
                    kryptonComboBox1.SelectedIndex = 0;
                }
                if (windowUnit.GlassLayer != null)
                {
                    // Replaces the index-0 fallback chosen just above when the window already has
                    // a layer.
                    kryptonComboBox1.SelectedItem = windowUnit.GlassLayer;
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs, the dialog still opens, holding only the values loaded
                // before the failure.
                Logger.Write("FrmWindow窗户界面,初始化时有软件异常,FrmWindow()." + ex.ToString());
            }
        }

        /// <summary>
        /// 确定按钮响应方法.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Returning here leaves DialogResult unset, so the dialog stays open.
                if (window == null)
                {
                    return;
                }
                // Empty fields fall back to 750 mm wide and 1500 mm high before parsing.
                if (kryptonTextBox4.Text == "")
                {
                    kryptonTextBox4.Text = "750";
                }
                if (kryptonTextBox3.Text == "")
                {
                    kryptonTextBox3.Text = "1500";
                }
                // Both entries are read before any field is written, so a non-numeric one keeps
                // the dialog open and the window unchanged.
                int width, height;
                if (!int.TryParse(kryptonTextBox4.Text, out width) || !int.TryParse(kryptonTextBox3.Text, out height))
                {
                    return;
                }
                window.Width = CalcUtil.ConversionMMToPlain(width);
                // Width is capped so the window ends at the wall's end, e.g. wall 100, Lenght 80
                // gives Width 20, in plain units.
                if ((window.Lenght + window.Width) > wall.Length)
                {
                    window.Width = wall.Length - window.Lenght;
                }
                // Height is saved without unit conversion, unlike width.
                window.Height = height;
                // With no glass layer chosen in the list, the stored one is kept.
                if (kryptonComboBox1.SelectedIndex >= 0)
                {
                    window.GlassLayer = kryptonComboBox1.Text;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmWindow窗户界面,初始化时有软件异常,FrmWindow()." + ex.ToString());
            }
            // Reached after a full write or after a logged exception. In the exception case the
            // dialog still closes with OK, and any fields already assigned stay changed.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮响应方法.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back here, so the window keeps the values it had when the dialog
            // opened.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
