namespace VALVAFEN.Forms
{
    partial class FrmLogon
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogon));
            this.Pwdktbox = new System.Windows.Forms.TextBox();
            this.ResetkChkBx = new System.Windows.Forms.CheckBox();
            this.NamekChkBx = new System.Windows.Forms.CheckBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Nameklb = new System.Windows.Forms.Label();
            this.Pwdkbl = new System.Windows.Forms.Label();
            this.languageklb = new System.Windows.Forms.Label();
            this.cmbAREA = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.panelAC = new System.Windows.Forms.Panel();
            this.Namektbox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panelAC.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(28, 7);
            // 
            // Pwdktbox
            // 
            this.Pwdktbox.Location = new System.Drawing.Point(119, 42);
            this.Pwdktbox.Name = "Pwdktbox";
            this.Pwdktbox.PasswordChar = '*';
            this.Pwdktbox.Size = new System.Drawing.Size(136, 21);
            this.Pwdktbox.TabIndex = 15;
            this.Pwdktbox.Text = "123456";
            // 
            // ResetkChkBx
            // 
            this.ResetkChkBx.Location = new System.Drawing.Point(50, 67);
            this.ResetkChkBx.Name = "ResetkChkBx";
            this.ResetkChkBx.Size = new System.Drawing.Size(136, 20);
            this.ResetkChkBx.TabIndex = 16;
            this.ResetkChkBx.Text = "记住密码";
            // 
            // NamekChkBx
            // 
            this.NamekChkBx.Location = new System.Drawing.Point(190, 67);
            this.NamekChkBx.Name = "NamekChkBx";
            this.NamekChkBx.Size = new System.Drawing.Size(132, 20);
            this.NamekChkBx.TabIndex = 17;
            this.NamekChkBx.Text = "记住账号";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "lang-zh",
            "lang-en"});
            this.cmbLanguage.Location = new System.Drawing.Point(119, 19);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(136, 20);
            this.cmbLanguage.TabIndex = 19;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::GarsaLin.Properties.Resources.登录;
            this.pictureBox2.Location = new System.Drawing.Point(0, 27);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(768, 210);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // Nameklb
            // 
            this.Nameklb.BackColor = System.Drawing.Color.Transparent;
            this.Nameklb.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Nameklb.Location = new System.Drawing.Point(47, 9);
            this.Nameklb.Name = "Nameklb";
            this.Nameklb.Size = new System.Drawing.Size(71, 20);
            this.Nameklb.TabIndex = 23;
            this.Nameklb.Text = "账户";
            this.Nameklb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Pwdkbl
            // 
            this.Pwdkbl.BackColor = System.Drawing.Color.Transparent;
            this.Pwdkbl.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Pwdkbl.Location = new System.Drawing.Point(43, 39);
            this.Pwdkbl.Name = "Pwdkbl";
            this.Pwdkbl.Size = new System.Drawing.Size(75, 20);
            this.Pwdkbl.TabIndex = 24;
            this.Pwdkbl.Text = "密码";
            this.Pwdkbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // languageklb
            // 
            this.languageklb.BackColor = System.Drawing.Color.Transparent;
            this.languageklb.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.languageklb.Location = new System.Drawing.Point(32, 19);
            this.languageklb.Name = "languageklb";
            this.languageklb.Size = new System.Drawing.Size(81, 20);
            this.languageklb.TabIndex = 26;
            this.languageklb.Text = "语言";
            this.languageklb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAREA
            // 
            this.cmbAREA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAREA.FormattingEnabled = true;
            this.cmbAREA.Location = new System.Drawing.Point(119, 58);
            this.cmbAREA.Name = "cmbAREA";
            this.cmbAREA.Size = new System.Drawing.Size(136, 20);
            this.cmbAREA.TabIndex = 19;
            this.cmbAREA.SelectedIndexChanged += new System.EventHandler(this.cmbAREA_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(46, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "区域";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(7, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(25, 25);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 27;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(8, 34);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 25);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(7, 14);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(25, 25);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 27;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(7, 53);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(25, 25);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabIndex = 27;
            this.pictureBox6.TabStop = false;
            // 
            // panelAC
            // 
            this.panelAC.Controls.Add(this.pictureBox3);
            this.panelAC.Controls.Add(this.Namektbox);
            this.panelAC.Controls.Add(this.Pwdktbox);
            this.panelAC.Controls.Add(this.pictureBox4);
            this.panelAC.Controls.Add(this.ResetkChkBx);
            this.panelAC.Controls.Add(this.NamekChkBx);
            this.panelAC.Controls.Add(this.Nameklb);
            this.panelAC.Controls.Add(this.Pwdkbl);
            this.panelAC.Location = new System.Drawing.Point(3, 92);
            this.panelAC.Name = "panelAC";
            this.panelAC.Size = new System.Drawing.Size(328, 94);
            this.panelAC.TabIndex = 28;
            // 
            // Namektbox
            // 
            this.Namektbox.Location = new System.Drawing.Point(119, 9);
            this.Namektbox.Name = "Namektbox";
            this.Namektbox.Size = new System.Drawing.Size(136, 21);
            this.Namektbox.TabIndex = 29;
            this.Namektbox.Text = "test1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox5);
            this.panel2.Controls.Add(this.cmbLanguage);
            this.panel2.Controls.Add(this.pictureBox6);
            this.panel2.Controls.Add(this.cmbAREA);
            this.panel2.Controls.Add(this.languageklb);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(328, 83);
            this.panel2.TabIndex = 29;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panelAC);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(222, 243);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(343, 263);
            this.flowLayoutPanel1.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kbOK);
            this.panel1.Controls.Add(this.kbCancel);
            this.panel1.Location = new System.Drawing.Point(3, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(328, 71);
            this.panel1.TabIndex = 32;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(62, 19);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(96, 39);
            this.kbOK.TabIndex = 30;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(184, 18);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(96, 39);
            this.kbCancel.TabIndex = 31;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // FrmLogon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(768, 522);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pictureBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogon";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录界面";
            this.Shown += new System.EventHandler(this.FrmLogon_Shown);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panelAC.ResumeLayout(false);
            this.panelAC.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox Namektbox;
        private System.Windows.Forms.TextBox Pwdktbox;
        private System.Windows.Forms.CheckBox ResetkChkBx;
        private System.Windows.Forms.CheckBox NamekChkBx;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label Nameklb;
        private System.Windows.Forms.Label Pwdkbl;
        private System.Windows.Forms.Label languageklb;
        private System.Windows.Forms.ComboBox cmbAREA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Panel panelAC;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button kbOK;
        private System.Windows.Forms.Panel panel1;
    }
}
