namespace VALVAFEN.Forms
{
    partial class FrmUserReg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UNamekbl = new System.Windows.Forms.Label();
            this.PwdUkbl = new System.Windows.Forms.Label();
            this.UNamektbox = new System.Windows.Forms.TextBox();
            this.UPwdktbox = new System.Windows.Forms.TextBox();
            this.CmpyNamekbl = new System.Windows.Forms.Label();
            this.UCmpyktbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // kbOK
            // 
            this.kbOK.Location = new System.Drawing.Point(114, 211);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // jq
            // 
            this.jq.Location = new System.Drawing.Point(219, 211);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // UNamekbl
            // 
            this.UNamekbl.Location = new System.Drawing.Point(31, 60);
            this.UNamekbl.Name = "UNamekbl";
            this.UNamekbl.Size = new System.Drawing.Size(88, 22);
            this.UNamekbl.TabIndex = 11;
            this.UNamekbl.Text = "账户名称";
            this.UNamekbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PwdUkbl
            // 
            this.PwdUkbl.Location = new System.Drawing.Point(34, 102);
            this.PwdUkbl.Name = "PwdUkbl";
            this.PwdUkbl.Size = new System.Drawing.Size(85, 22);
            this.PwdUkbl.TabIndex = 12;
            this.PwdUkbl.Text = "账户密码";
            this.PwdUkbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UNamektbox
            // 
            this.UNamektbox.Location = new System.Drawing.Point(141, 60);
            this.UNamektbox.Name = "UNamektbox";
            this.UNamektbox.Size = new System.Drawing.Size(145, 20);
            this.UNamektbox.TabIndex = 13;
            this.UNamektbox.Leave += new System.EventHandler(this.UNamektbox_Leave);
            // 
            // UPwdktbox
            // 
            this.UPwdktbox.Location = new System.Drawing.Point(141, 102);
            this.UPwdktbox.Name = "UPwdktbox";
            this.UPwdktbox.Size = new System.Drawing.Size(145, 20);
            this.UPwdktbox.TabIndex = 14;
            // 
            // CmpyNamekbl
            // 
            this.CmpyNamekbl.Location = new System.Drawing.Point(31, 144);
            this.CmpyNamekbl.Name = "CmpyNamekbl";
            this.CmpyNamekbl.Size = new System.Drawing.Size(88, 22);
            this.CmpyNamekbl.TabIndex = 15;
            this.CmpyNamekbl.Text = "销售公司";
            this.CmpyNamekbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UCmpyktbox
            // 
            this.UCmpyktbox.Location = new System.Drawing.Point(141, 144);
            this.UCmpyktbox.Name = "UCmpyktbox";
            this.UCmpyktbox.Size = new System.Drawing.Size(145, 20);
            this.UCmpyktbox.TabIndex = 16;
            // 
            // FrmUserReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 261);
            this.Controls.Add(this.UPwdktbox);
            this.Controls.Add(this.UNamektbox);
            this.Controls.Add(this.UNamekbl);
            this.Controls.Add(this.CmpyNamekbl);
            this.Controls.Add(this.UCmpyktbox);
            this.Controls.Add(this.PwdUkbl);
            this.Name = "FrmUserReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册界面";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.PwdUkbl, 0);
            this.Controls.SetChildIndex(this.UCmpyktbox, 0);
            this.Controls.SetChildIndex(this.CmpyNamekbl, 0);
            this.Controls.SetChildIndex(this.UNamekbl, 0);
            this.Controls.SetChildIndex(this.UNamektbox, 0);
            this.Controls.SetChildIndex(this.UPwdktbox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label UNamekbl;
        private System.Windows.Forms.Label PwdUkbl;
        private System.Windows.Forms.TextBox UNamektbox;
        private System.Windows.Forms.TextBox UPwdktbox;
        private System.Windows.Forms.Label CmpyNamekbl;
        private System.Windows.Forms.TextBox UCmpyktbox;
    }
}
