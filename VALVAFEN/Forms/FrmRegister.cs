/*
 * Runs the software registration dialog: on load it fills the request-code box from a SoftMainReg
 * instance, and on the register button it compares the typed code with the code SoftMainReg
 * expects. A match writes a registry entry under the current user's Software key, sets the global
 * LocalSetting.IsRegister flag and closes the dialog with DialogResult.Yes. A mismatch shows one
 * of two warnings and selects the typed text for retyping. Cancel and Escape close without
 * registering, and any exception in the handlers is shown as a warning and written to the log.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
namespace VALVAFEN.Forms
{
    /// <summary>
    /// FrmRegister 的摘要说明。
    /// </summary>
    public class FrmRegister : VALVAFEN.UIUtil.MyForm
    {
        #region 控件
        private System.Windows.Forms.Panel kryptonPanel;
        private System.Windows.Forms.Label lblRegCode;
        private System.Windows.Forms.Label lblRequestCode;
        private System.Windows.Forms.TextBox txtRNum;
        private System.Windows.Forms.TextBox txtMNum;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Button btnUnReg;
        #endregion
        /// <summary>
        /// Created with the form and used in two places: Load reads the request code from it and
        /// btnReg_Click reads the expected registration code from it.
        /// </summary>
        SoftMainReg softMReg = new SoftMainReg();
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 构造
        /*=========================================================================*
        * 函数名： public FrmRegister() 
        * 
        * 参数说明： 无
        *
        * 返回值类型： 
        *
        * 功能描述： 构造
        *
        * 修改记录： 2011/12/28 修改
        *==========================================================================*/
        public FrmRegister()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Must follow InitializeComponent, because InitControl reads txtRNum, which is null
            // until the designer code creates it.
            InitControl();
        }
        #endregion
        #region 初始化控件
        /*=========================================================================*
        * 函数名： private void InitControl()()
        * 参数说明： 无
        * 返回值： 
        * 功能说明： 初始化控件
        *
        * 修改记录：2011/12/28 修改
        *==========================================================================*/
        public void InitControl()
        {
            // Runs from the constructor, before Load has filled txtMNum. It tests the string that
            // txtRNum.ToString() returns with both emptiness checks and, if either holds, shows a
            // stop-icon Yes/No box whose answer is ignored.
            try
            {
                if (string.IsNullOrWhiteSpace(this.txtRNum.ToString()) || string.IsNullOrEmpty(this.txtRNum.ToString()))
                {
                    MessageBox.Show(this, Comm.Localization.GetShonMsg("9003"), Comm.Localization.GetShonMsg("9000"), MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                }
            }
            catch (Exception e)
            {
                // Any exception in the check is reported to the user and logged rather than passed
                // up, so the constructor still completes.
                MessageBox.Show(Comm.Localization.GetShonMsg("9004"), Comm.Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write("FrmRegister,注册界面码初始化时有软件异常,InitControl()." + e.ToString());
            }
        }
        #endregion
        #region 加载界面事件
        /*=========================================================================*
        * 函数名： private void FrmRegister_Load(object sender, System.EventArgs e) 
        * 参数说明： 
        * 返回值： 
        * 功能说明： 加载界面事件
        *
        * 修改记录： 2011/12/28 修改
        *==========================================================================*/
        private void FrmRegister_Load(object sender, System.EventArgs e)
        {
            // Load fires after the constructor and InitControl, so the request code appears only
            // once the form is about to be shown.
            this.txtMNum.Text = softMReg.GetMMNum();
        }
        #endregion
        #region 【确定】，注册码输入后对比
        /*=========================================================================*
        * 函数名： private void btnReg_Click(object sender, System.EventArgs e) 
        * 参数说明： 
        * 返回值： 
        * 功能说明：/【确定】，注册码输入后对比
        *
        * 修改记录： 2011/12/28 修改
        *==========================================================================*/
        private void btnReg_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This is an exact, case-sensitive string comparison. The empty-input message is
                // chosen only after this comparison fails.
                if (txtRNum.Text == softMReg.GetRMNum())//匹配注册码
                {
                    // CreateSubKey opens a subkey that already exists, so registering the same
                    // code again reuses the key instead of failing. The last subkey is named after
                    // the entered code, so each distinct accepted code gets its own key. A
                    // registry access failure here jumps to the catch block before the flag is
                    // set.
                    Microsoft.Win32.RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("Jalsato Electric Appliances").CreateSubKey("Jalsato Home AC Selector").CreateSubKey(this.txtRNum.Text);
                    rootKey.SetValue("UserName", "Rsoft");
                    // Set only after the registry write succeeds, so the in-memory flag is never
                    // true without the stored entry.
                    VALVAFEN.Common.LocalSetting.IsRegister = true;//未注册提示不再提示
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("9005"), VALVAFEN.Comm.Localization.GetShonMsg("9002"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Gives a caller of ShowDialog the Yes result it can test; Cancel and Escape
                    // leave the default Cancel result instead.
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
                else
                {
                    if (string.IsNullOrEmpty(this.txtRNum.Text))
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("9006"), VALVAFEN.Comm.Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Selecting the whole entry lets the user type over it without clearing it
                        // first; the same happens after the wrong-code message.
                        this.txtRNum.SelectAll();
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("9007"), VALVAFEN.Comm.Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtRNum.SelectAll();
                    }
                }
            }
            catch (Exception e1)
            {
                string messgae = VALVAFEN.Comm.Localization.GetShonMsg("9008");
                MessageBox.Show(messgae, VALVAFEN.Comm.Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The log entry holds the full exception text, while the user sees only the
                // localized warning.
                Logger.Write("FrmRegister,【确定】注册码输入后对比异常,btnReg_Click()." + e1.ToString());
            }
        }
        #endregion
        #region 【 取消】
        /*=========================================================================*
        * 函数名：private void btnUnReg_Click(object sender, System.EventArgs e) 
        * 参数说明： 
        * 返回值： 
        * 功能说明： 【 取消】
        *
        * 修改记录： 2011/12/28 修改
        *==========================================================================*/
        private void btnUnReg_Click(object sender, System.EventArgs e)
        {
            // Closing without setting DialogResult gives a modal caller Cancel, which tells the
            // caller that registration did not happen.
            this.Close();
        }
        #endregion
        #region ESC退出事件
        /*=========================================================================*
        * 函数名： private void FrmRegister_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
        * 参数说明： 
        * 返回值： 
        * 功能说明： ESC退出事件
        *
        * 修改记录： 2011/12/28 修改
        *==========================================================================*/
        private void FrmRegister_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys key = e.KeyCode;
            switch (key)
            {
                // Escape is the only key handled; every other key passes through unchanged.
                case Keys.Escape:
                    this.Close();
                    break;

            }

        }
        #endregion
        #region 清理所有正在使用的资源。
        /*=========================================================================*
        * 函数名： protected override void Dispose( bool disposing ) 
        * 参数说明： 若为 true，则释放托管资源和非托管资源；若为 false，则仅释放非托管资源。
        * 返回值： 
        * 功能说明： 清理所有正在使用的资源。
        *
        * 修改记录： 2011/12/28 修改
        *==========================================================================*/
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization, following the standard dispose pattern.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called so that the base form releases its own handle and child controls.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel = new System.Windows.Forms.Panel();
            this.btnUnReg = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.txtRNum = new System.Windows.Forms.TextBox();
            this.txtMNum = new System.Windows.Forms.TextBox();
            this.lblRegCode = new System.Windows.Forms.Label();
            this.lblRequestCode = new System.Windows.Forms.Label();
            this.kryptonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Text = "";
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Text = "";
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.btnUnReg);
            this.kryptonPanel.Controls.Add(this.btnReg);
            this.kryptonPanel.Controls.Add(this.txtRNum);
            this.kryptonPanel.Controls.Add(this.txtMNum);
            this.kryptonPanel.Controls.Add(this.lblRegCode);
            this.kryptonPanel.Controls.Add(this.lblRequestCode);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 29);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(396, 149);
            this.kryptonPanel.TabIndex = 0;
            // 
            // btnUnReg
            // 
            this.btnUnReg.Location = new System.Drawing.Point(270, 103);
            this.btnUnReg.Name = "btnUnReg";
            this.btnUnReg.Size = new System.Drawing.Size(67, 33);
            this.btnUnReg.TabIndex = 5;
            this.btnUnReg.Text = "取消";
            this.btnUnReg.Click += new System.EventHandler(this.btnUnReg_Click);
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(169, 103);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(67, 33);
            this.btnReg.TabIndex = 4;
            this.btnReg.Text = "注册";
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // txtRNum
            // 
            this.txtRNum.Location = new System.Drawing.Point(99, 62);
            this.txtRNum.MaxLength = 25;
            this.txtRNum.Name = "txtRNum";
            this.txtRNum.Size = new System.Drawing.Size(238, 20);
            this.txtRNum.TabIndex = 3;
            // 
            // txtMNum
            // 
            this.txtMNum.BackColor = System.Drawing.Color.Gainsboro;
            this.txtMNum.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMNum.Location = new System.Drawing.Point(99, 20);
            this.txtMNum.MaxLength = 25;
            this.txtMNum.Name = "txtMNum";
            this.txtMNum.Size = new System.Drawing.Size(238, 20);
            this.txtMNum.TabIndex = 2;
            // 
            // lblRegCode
            // 
            this.lblRegCode.Location = new System.Drawing.Point(36, 62);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.Size = new System.Drawing.Size(48, 22);
            this.lblRegCode.TabIndex = 1;
            this.lblRegCode.Text = "注册码";
            this.lblRegCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRequestCode
            // 
            this.lblRequestCode.Location = new System.Drawing.Point(36, 20);
            this.lblRequestCode.Name = "lblRequestCode";
            this.lblRequestCode.Size = new System.Drawing.Size(48, 22);
            this.lblRequestCode.TabIndex = 0;
            this.lblRequestCode.Text = "申请码";
            this.lblRequestCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 178);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "FrmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.FrmRegister_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRegister_KeyDown);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        /// <summary>
        /// Static, so one value is shared by every FrmRegister instance and it starts as true.
        /// </summary>
        public static bool state = true;//是否已经加载.
    }
}
