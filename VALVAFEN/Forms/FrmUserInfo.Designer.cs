namespace VALVAFEN.Forms
{
    partial class FrmUserInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Userkbl = new System.Windows.Forms.Label();
            this.Userktbx = new System.Windows.Forms.TextBox();
            this.Pwdkbl = new System.Windows.Forms.Label();
            this.Pwdktbx = new System.Windows.Forms.TextBox();
            this.Namekbl = new System.Windows.Forms.Label();
            this.Namektbx = new System.Windows.Forms.TextBox();
            this.Phonekbl = new System.Windows.Forms.Label();
            this.Phonektbx = new System.Windows.Forms.TextBox();
            this.Emailkbl = new System.Windows.Forms.Label();
            this.Emailktbx = new System.Windows.Forms.TextBox();
            this.CpmNamekbl = new System.Windows.Forms.Label();
            this.CmpAddrkbl = new System.Windows.Forms.Label();
            this.CmpNamektbx = new System.Windows.Forms.TextBox();
            this.CmpAddrktbx = new System.Windows.Forms.TextBox();
            this.sellerkbl = new System.Windows.Forms.Label();
            this.sellerktbx = new System.Windows.Forms.TextBox();
            this.sellAddr = new System.Windows.Forms.Label();
            this.sellAddrtbx = new System.Windows.Forms.TextBox();
            this.UserkGpBx = new System.Windows.Forms.GroupBox();
            this.signklb5 = new System.Windows.Forms.Label();
            this.signklb4 = new System.Windows.Forms.Label();
            this.signklb3 = new System.Windows.Forms.Label();
            this.signklb2 = new System.Windows.Forms.Label();
            this.signklb1 = new System.Windows.Forms.Label();
            this.sellkGpBx = new System.Windows.Forms.GroupBox();
            this.CmpkGpBx = new System.Windows.Forms.GroupBox();
            this.UserkGpBx.SuspendLayout();
            this.sellkGpBx.SuspendLayout();
            this.CmpkGpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(325, 455);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(223, 455);
            this.kbOK.Text = "确认";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // Userkbl
            // 
            this.Userkbl.Location = new System.Drawing.Point(6, 19);
            this.Userkbl.Name = "Userkbl";
            this.Userkbl.Size = new System.Drawing.Size(35, 22);
            this.Userkbl.TabIndex = 11;
            this.Userkbl.Text = "账号";
            // 
            // Userktbx
            // 
            this.Userktbx.Location = new System.Drawing.Point(55, 19);
            this.Userktbx.Name = "Userktbx";
            this.Userktbx.ReadOnly = true;
            this.Userktbx.Size = new System.Drawing.Size(124, 20);
            this.Userktbx.TabIndex = 12;
            // 
            // Pwdkbl
            // 
            this.Pwdkbl.Location = new System.Drawing.Point(208, 22);
            this.Pwdkbl.Name = "Pwdkbl";
            this.Pwdkbl.Size = new System.Drawing.Size(35, 22);
            this.Pwdkbl.TabIndex = 13;
            this.Pwdkbl.Text = "密码";
            // 
            // Pwdktbx
            // 
            this.Pwdktbx.Location = new System.Drawing.Point(260, 22);
            this.Pwdktbx.Name = "Pwdktbx";
            this.Pwdktbx.PasswordChar = '*';
            this.Pwdktbx.Size = new System.Drawing.Size(119, 20);
            this.Pwdktbx.TabIndex = 14;
            // 
            // Namekbl
            // 
            this.Namekbl.Location = new System.Drawing.Point(6, 60);
            this.Namekbl.Name = "Namekbl";
            this.Namekbl.Size = new System.Drawing.Size(35, 22);
            this.Namekbl.TabIndex = 15;
            this.Namekbl.Text = "姓名";
            // 
            // Namektbx
            // 
            this.Namektbx.Location = new System.Drawing.Point(54, 57);
            this.Namektbx.Name = "Namektbx";
            this.Namektbx.Size = new System.Drawing.Size(125, 20);
            this.Namektbx.TabIndex = 16;
            // 
            // Phonekbl
            // 
            this.Phonekbl.Location = new System.Drawing.Point(208, 59);
            this.Phonekbl.Name = "Phonekbl";
            this.Phonekbl.Size = new System.Drawing.Size(35, 22);
            this.Phonekbl.TabIndex = 17;
            this.Phonekbl.Text = "电话";
            // 
            // Phonektbx
            // 
            this.Phonektbx.Location = new System.Drawing.Point(260, 57);
            this.Phonektbx.Name = "Phonektbx";
            this.Phonektbx.Size = new System.Drawing.Size(119, 20);
            this.Phonektbx.TabIndex = 18;
            // 
            // Emailkbl
            // 
            this.Emailkbl.Location = new System.Drawing.Point(6, 100);
            this.Emailkbl.Name = "Emailkbl";
            this.Emailkbl.Size = new System.Drawing.Size(35, 22);
            this.Emailkbl.TabIndex = 19;
            this.Emailkbl.Text = "邮箱";
            // 
            // Emailktbx
            // 
            this.Emailktbx.Location = new System.Drawing.Point(54, 100);
            this.Emailktbx.Name = "Emailktbx";
            this.Emailktbx.Size = new System.Drawing.Size(189, 20);
            this.Emailktbx.TabIndex = 20;
            // 
            // CpmNamekbl
            // 
            this.CpmNamekbl.Location = new System.Drawing.Point(6, 31);
            this.CpmNamekbl.Name = "CpmNamekbl";
            this.CpmNamekbl.Size = new System.Drawing.Size(60, 22);
            this.CpmNamekbl.TabIndex = 21;
            this.CpmNamekbl.Text = "公司名称";
            // 
            // CmpAddrkbl
            // 
            this.CmpAddrkbl.Location = new System.Drawing.Point(6, 67);
            this.CmpAddrkbl.Name = "CmpAddrkbl";
            this.CmpAddrkbl.Size = new System.Drawing.Size(60, 22);
            this.CmpAddrkbl.TabIndex = 22;
            this.CmpAddrkbl.Text = "公司地址";
            // 
            // CmpNamektbx
            // 
            this.CmpNamektbx.Location = new System.Drawing.Point(72, 31);
            this.CmpNamektbx.Name = "CmpNamektbx";
            this.CmpNamektbx.ReadOnly = true;
            this.CmpNamektbx.Size = new System.Drawing.Size(335, 20);
            this.CmpNamektbx.TabIndex = 23;
            // 
            // CmpAddrktbx
            // 
            this.CmpAddrktbx.Location = new System.Drawing.Point(72, 67);
            this.CmpAddrktbx.Name = "CmpAddrktbx";
            this.CmpAddrktbx.ReadOnly = true;
            this.CmpAddrktbx.Size = new System.Drawing.Size(335, 20);
            this.CmpAddrktbx.TabIndex = 24;
            // 
            // sellerkbl
            // 
            this.sellerkbl.Location = new System.Drawing.Point(6, 28);
            this.sellerkbl.Name = "sellerkbl";
            this.sellerkbl.Size = new System.Drawing.Size(35, 22);
            this.sellerkbl.TabIndex = 25;
            this.sellerkbl.Text = "名称";
            // 
            // sellerktbx
            // 
            this.sellerktbx.Location = new System.Drawing.Point(53, 25);
            this.sellerktbx.Name = "sellerktbx";
            this.sellerktbx.ReadOnly = true;
            this.sellerktbx.Size = new System.Drawing.Size(354, 20);
            this.sellerktbx.TabIndex = 26;
            // 
            // sellAddr
            // 
            this.sellAddr.Location = new System.Drawing.Point(6, 65);
            this.sellAddr.Name = "sellAddr";
            this.sellAddr.Size = new System.Drawing.Size(35, 22);
            this.sellAddr.TabIndex = 27;
            this.sellAddr.Text = "地址";
            // 
            // sellAddrtbx
            // 
            this.sellAddrtbx.Location = new System.Drawing.Point(53, 62);
            this.sellAddrtbx.Name = "sellAddrtbx";
            this.sellAddrtbx.ReadOnly = true;
            this.sellAddrtbx.Size = new System.Drawing.Size(354, 20);
            this.sellAddrtbx.TabIndex = 28;
            // 
            // UserkGpBx
            // 
            this.UserkGpBx.Controls.Add(this.signklb5);
            this.UserkGpBx.Controls.Add(this.signklb4);
            this.UserkGpBx.Controls.Add(this.signklb3);
            this.UserkGpBx.Controls.Add(this.signklb2);
            this.UserkGpBx.Controls.Add(this.signklb1);
            this.UserkGpBx.Controls.Add(this.Userkbl);
            this.UserkGpBx.Controls.Add(this.Userktbx);
            this.UserkGpBx.Controls.Add(this.Pwdkbl);
            this.UserkGpBx.Controls.Add(this.Pwdktbx);
            this.UserkGpBx.Controls.Add(this.Namekbl);
            this.UserkGpBx.Controls.Add(this.Namektbx);
            this.UserkGpBx.Controls.Add(this.Phonekbl);
            this.UserkGpBx.Controls.Add(this.Phonektbx);
            this.UserkGpBx.Controls.Add(this.Emailkbl);
            this.UserkGpBx.Controls.Add(this.Emailktbx);
            this.UserkGpBx.Location = new System.Drawing.Point(12, 29);
            this.UserkGpBx.Name = "UserkGpBx";
            this.UserkGpBx.Size = new System.Drawing.Size(414, 161);
            this.UserkGpBx.TabIndex = 29;
            this.UserkGpBx.TabStop = false;
            this.UserkGpBx.Text = "用户信息";
            // 
            // signklb5
            // 
            this.signklb5.Location = new System.Drawing.Point(244, 104);
            this.signklb5.Name = "signklb5";
            this.signklb5.Size = new System.Drawing.Size(16, 22);
            this.signklb5.TabIndex = 25;
            this.signklb5.Text = "*";
            // 
            // signklb4
            // 
            this.signklb4.Location = new System.Drawing.Point(385, 59);
            this.signklb4.Name = "signklb4";
            this.signklb4.Size = new System.Drawing.Size(16, 22);
            this.signklb4.TabIndex = 24;
            this.signklb4.Text = "*";
            // 
            // signklb3
            // 
            this.signklb3.Location = new System.Drawing.Point(178, 60);
            this.signklb3.Name = "signklb3";
            this.signklb3.Size = new System.Drawing.Size(16, 22);
            this.signklb3.TabIndex = 23;
            this.signklb3.Text = "*";
            // 
            // signklb2
            // 
            this.signklb2.Location = new System.Drawing.Point(385, 17);
            this.signklb2.Name = "signklb2";
            this.signklb2.Size = new System.Drawing.Size(16, 22);
            this.signklb2.TabIndex = 22;
            this.signklb2.Text = "*";
            // 
            // signklb1
            // 
            this.signklb1.Location = new System.Drawing.Point(178, 17);
            this.signklb1.Name = "signklb1";
            this.signklb1.Size = new System.Drawing.Size(16, 22);
            this.signklb1.TabIndex = 21;
            this.signklb1.Text = "*";
            // 
            // sellkGpBx
            // 
            this.sellkGpBx.Controls.Add(this.sellerkbl);
            this.sellkGpBx.Controls.Add(this.sellerktbx);
            this.sellkGpBx.Controls.Add(this.sellAddr);
            this.sellkGpBx.Controls.Add(this.sellAddrtbx);
            this.sellkGpBx.Location = new System.Drawing.Point(12, 208);
            this.sellkGpBx.Name = "sellkGpBx";
            this.sellkGpBx.Size = new System.Drawing.Size(414, 102);
            this.sellkGpBx.TabIndex = 30;
            this.sellkGpBx.TabStop = false;
            this.sellkGpBx.Text = "所在部门/经销商";
            // 
            // CmpkGpBx
            // 
            this.CmpkGpBx.Controls.Add(this.CpmNamekbl);
            this.CmpkGpBx.Controls.Add(this.CmpNamektbx);
            this.CmpkGpBx.Controls.Add(this.CmpAddrkbl);
            this.CmpkGpBx.Controls.Add(this.CmpAddrktbx);
            this.CmpkGpBx.Location = new System.Drawing.Point(12, 327);
            this.CmpkGpBx.Name = "CmpkGpBx";
            this.CmpkGpBx.Size = new System.Drawing.Size(414, 115);
            this.CmpkGpBx.TabIndex = 31;
            this.CmpkGpBx.TabStop = false;
            this.CmpkGpBx.Text = "所在销售公司";
            // 
            // FrmUserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 509);
            this.Controls.Add(this.CmpkGpBx);
            this.Controls.Add(this.sellkGpBx);
            this.Controls.Add(this.UserkGpBx);
            this.Name = "FrmUserInfo";
            this.Text = "FrmUserInfo";
            this.Load += new System.EventHandler(this.FrmUserInfo_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.UserkGpBx, 0);
            this.Controls.SetChildIndex(this.sellkGpBx, 0);
            this.Controls.SetChildIndex(this.CmpkGpBx, 0);
            this.UserkGpBx.ResumeLayout(false);
            this.UserkGpBx.PerformLayout();
            this.sellkGpBx.ResumeLayout(false);
            this.sellkGpBx.PerformLayout();
            this.CmpkGpBx.ResumeLayout(false);
            this.CmpkGpBx.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Userkbl;
        private System.Windows.Forms.TextBox Userktbx;
        private System.Windows.Forms.Label Pwdkbl;
        private System.Windows.Forms.TextBox Pwdktbx;
        private System.Windows.Forms.Label Namekbl;
        private System.Windows.Forms.TextBox Namektbx;
        private System.Windows.Forms.Label Phonekbl;
        private System.Windows.Forms.TextBox Phonektbx;
        private System.Windows.Forms.Label Emailkbl;
        private System.Windows.Forms.TextBox Emailktbx;
        private System.Windows.Forms.Label CpmNamekbl;
        private System.Windows.Forms.Label CmpAddrkbl;
        private System.Windows.Forms.TextBox CmpNamektbx;
        private System.Windows.Forms.TextBox CmpAddrktbx;
        private System.Windows.Forms.Label sellerkbl;
        private System.Windows.Forms.TextBox sellerktbx;
        private System.Windows.Forms.Label sellAddr;
        private System.Windows.Forms.TextBox sellAddrtbx;
        private System.Windows.Forms.GroupBox UserkGpBx;
        private System.Windows.Forms.GroupBox sellkGpBx;
        private System.Windows.Forms.GroupBox CmpkGpBx;
        private System.Windows.Forms.Label signklb5;
        private System.Windows.Forms.Label signklb4;
        private System.Windows.Forms.Label signklb3;
        private System.Windows.Forms.Label signklb2;
        private System.Windows.Forms.Label signklb1;
    }
}
