namespace VALVAFEN.Forms
{
    partial class FrmInterfaceSet
    {
        private System.Windows.Forms.Panel kryptonPanel1;
        private System.Windows.Forms.PictureBox ApplicationLogo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAppimage;
        private System.Windows.Forms.Button btn_ReStart;
        private System.Windows.Forms.Label lbllgoimage;
        private System.Windows.Forms.PictureBox picBox_Logon;
        private System.Windows.Forms.Button btnImpotrt;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblpath;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnView1;
        private System.Windows.Forms.TextBox txt_path1;
        private System.Windows.Forms.Label lblpath1;
        private System.Windows.Forms.Button btnImpotrt1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.kryptonPanel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbllgoimage = new System.Windows.Forms.Label();
            this.picBox_Logon = new System.Windows.Forms.PictureBox();
            this.btnImpotrt = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.lblpath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ApplicationLogo = new System.Windows.Forms.PictureBox();
            this.btnImpotrt1 = new System.Windows.Forms.Button();
            this.lblAppimage = new System.Windows.Forms.Label();
            this.btnView1 = new System.Windows.Forms.Button();
            this.lblpath1 = new System.Windows.Forms.Label();
            this.txt_path1 = new System.Windows.Forms.TextBox();
            this.btn_ReStart = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.kryptonPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Logon)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.groupBox2);
            this.kryptonPanel1.Controls.Add(this.groupBox1);
            this.kryptonPanel1.Controls.Add(this.btn_ReStart);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 27);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(608, 423);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbllgoimage);
            this.groupBox2.Controls.Add(this.picBox_Logon);
            this.groupBox2.Controls.Add(this.btnImpotrt);
            this.groupBox2.Controls.Add(this.btnView);
            this.groupBox2.Controls.Add(this.lblpath);
            this.groupBox2.Controls.Add(this.txt_path);
            this.groupBox2.Location = new System.Drawing.Point(12, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 232);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            // 
            // lbllgoimage
            // 
            this.lbllgoimage.Location = new System.Drawing.Point(3, 123);
            this.lbllgoimage.Name = "lbllgoimage";
            this.lbllgoimage.Size = new System.Drawing.Size(124, 20);
            this.lbllgoimage.TabIndex = 2;
            this.lbllgoimage.Text = "设置登陆界面图片：";
            this.lbllgoimage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picBox_Logon
            // 
            this.picBox_Logon.Location = new System.Drawing.Point(129, 45);
            this.picBox_Logon.Name = "picBox_Logon";
            this.picBox_Logon.Size = new System.Drawing.Size(403, 181);
            this.picBox_Logon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_Logon.TabIndex = 1;
            this.picBox_Logon.TabStop = false;
            // 
            // btnImpotrt
            // 
            this.btnImpotrt.Location = new System.Drawing.Point(457, 15);
            this.btnImpotrt.Name = "btnImpotrt";
            this.btnImpotrt.Size = new System.Drawing.Size(75, 23);
            this.btnImpotrt.TabIndex = 3;
            this.btnImpotrt.Text = "导入";
            this.btnImpotrt.UseVisualStyleBackColor = true;
            this.btnImpotrt.Click += new System.EventHandler(this.btnImpotrt_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(369, 15);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 6;
            this.btnView.Text = "浏览";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblpath
            // 
            this.lblpath.Location = new System.Drawing.Point(6, 16);
            this.lblpath.Name = "lblpath";
            this.lblpath.Size = new System.Drawing.Size(101, 18);
            this.lblpath.TabIndex = 5;
            this.lblpath.Text = "路径";
            this.lblpath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_path
            // 
            this.txt_path.BackColor = System.Drawing.SystemColors.Control;
            this.txt_path.Location = new System.Drawing.Point(129, 16);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(211, 21);
            this.txt_path.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ApplicationLogo);
            this.groupBox1.Controls.Add(this.btnImpotrt1);
            this.groupBox1.Controls.Add(this.lblAppimage);
            this.groupBox1.Controls.Add(this.btnView1);
            this.groupBox1.Controls.Add(this.lblpath1);
            this.groupBox1.Controls.Add(this.txt_path1);
            this.groupBox1.Location = new System.Drawing.Point(12, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 122);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // ApplicationLogo
            // 
            this.ApplicationLogo.Location = new System.Drawing.Point(129, 53);
            this.ApplicationLogo.Name = "ApplicationLogo";
            this.ApplicationLogo.Size = new System.Drawing.Size(76, 64);
            this.ApplicationLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ApplicationLogo.TabIndex = 1;
            this.ApplicationLogo.TabStop = false;
            // 
            // btnImpotrt1
            // 
            this.btnImpotrt1.Location = new System.Drawing.Point(457, 18);
            this.btnImpotrt1.Name = "btnImpotrt1";
            this.btnImpotrt1.Size = new System.Drawing.Size(75, 23);
            this.btnImpotrt1.TabIndex = 10;
            this.btnImpotrt1.Text = "导入";
            this.btnImpotrt1.UseVisualStyleBackColor = true;
            this.btnImpotrt1.Click += new System.EventHandler(this.btnImpotrt1_Click);
            // 
            // lblAppimage
            // 
            this.lblAppimage.Location = new System.Drawing.Point(3, 72);
            this.lblAppimage.Name = "lblAppimage";
            this.lblAppimage.Size = new System.Drawing.Size(120, 20);
            this.lblAppimage.TabIndex = 2;
            this.lblAppimage.Text = "设置应用程序图标：";
            this.lblAppimage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnView1
            // 
            this.btnView1.Location = new System.Drawing.Point(369, 18);
            this.btnView1.Name = "btnView1";
            this.btnView1.Size = new System.Drawing.Size(75, 23);
            this.btnView1.TabIndex = 9;
            this.btnView1.Text = "浏览";
            this.btnView1.UseVisualStyleBackColor = true;
            this.btnView1.Click += new System.EventHandler(this.btnView1_Click);
            // 
            // lblpath1
            // 
            this.lblpath1.Location = new System.Drawing.Point(10, 17);
            this.lblpath1.Name = "lblpath1";
            this.lblpath1.Size = new System.Drawing.Size(97, 18);
            this.lblpath1.TabIndex = 7;
            this.lblpath1.Text = "路径";
            this.lblpath1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_path1
            // 
            this.txt_path1.BackColor = System.Drawing.SystemColors.Control;
            this.txt_path1.Location = new System.Drawing.Point(129, 18);
            this.txt_path1.Name = "txt_path1";
            this.txt_path1.Size = new System.Drawing.Size(211, 21);
            this.txt_path1.TabIndex = 8;
            // 
            // btn_ReStart
            // 
            this.btn_ReStart.Location = new System.Drawing.Point(485, 387);
            this.btn_ReStart.Name = "btn_ReStart";
            this.btn_ReStart.Size = new System.Drawing.Size(95, 25);
            this.btn_ReStart.TabIndex = 0;
            this.btn_ReStart.Text = "重启程序";
            this.btn_ReStart.Click += new System.EventHandler(this.btn_ReStart_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(168, 127);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(239, 77);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // FrmInterfaceSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 450);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FrmInterfaceSet";
            this.Text = "FrmInterfaceSet";
            this.Controls.SetChildIndex(this.kryptonPanel1, 0);
            this.kryptonPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Logon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
