namespace VALVAFEN.Forms
{
    partial class FrmSubOpt
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSubOpt));
            this.SysIndextbox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SysResetkbtn = new System.Windows.Forms.Button();
            this.SNoteklb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Sysklb = new System.Windows.Forms.Label();
            this.WallkGrpBox = new System.Windows.Forms.GroupBox();
            this.Inerklb = new System.Windows.Forms.Label();
            this.Midklb = new System.Windows.Forms.Label();
            this.OutWallkb = new System.Windows.Forms.Label();
            this.InerkRbtn = new System.Windows.Forms.RadioButton();
            this.MidkRbtn = new System.Windows.Forms.RadioButton();
            this.OutkRbtn = new System.Windows.Forms.RadioButton();
            this.InerpBox = new System.Windows.Forms.PictureBox();
            this.MidpBox = new System.Windows.Forms.PictureBox();
            this.OutpBox = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.WallkGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.Location = new System.Drawing.Point(301, 300);
            this.kbCancel.Text = "取消";
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.Location = new System.Drawing.Point(184, 300);
            this.kbOK.Text = "确定";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // SysIndextbox
            // 
            this.SysIndextbox.Location = new System.Drawing.Point(76, 17);
            this.SysIndextbox.Name = "SysIndextbox";
            this.SysIndextbox.Size = new System.Drawing.Size(69, 21);
            this.SysIndextbox.TabIndex = 11;
            this.SysIndextbox.Text = "  ";
            this.SysIndextbox.TextChanged += new System.EventHandler(this.SysIndextbox_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.SysResetkbtn);
            this.groupBox1.Controls.Add(this.SNoteklb);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Sysklb);
            this.groupBox1.Controls.Add(this.SysIndextbox);
            this.groupBox1.Location = new System.Drawing.Point(15, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(381, 71);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // SysResetkbtn
            // 
            this.SysResetkbtn.Location = new System.Drawing.Point(288, 17);
            this.SysResetkbtn.Name = "SysResetkbtn";
            this.SysResetkbtn.Size = new System.Drawing.Size(84, 25);
            this.SysResetkbtn.TabIndex = 15;
            this.SysResetkbtn.Text = "还原默认";
            this.SysResetkbtn.Click += new System.EventHandler(this.SysResetkbtn_Click);
            // 
            // SNoteklb
            // 
            this.SNoteklb.Location = new System.Drawing.Point(8, 50);
            this.SNoteklb.Name = "SNoteklb";
            this.SNoteklb.Size = new System.Drawing.Size(282, 20);
            this.SNoteklb.TabIndex = 16;
            this.SNoteklb.Text = "注:系统同开率可设范围在30%~100%，默认70%.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(149, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "%";
            // 
            // Sysklb
            // 
            this.Sysklb.Location = new System.Drawing.Point(8, 17);
            this.Sysklb.Name = "Sysklb";
            this.Sysklb.Size = new System.Drawing.Size(48, 20);
            this.Sysklb.TabIndex = 15;
            this.Sysklb.Text = "同开率";
            // 
            // WallkGrpBox
            // 
            this.WallkGrpBox.Location = new System.Drawing.Point(15, 112);
            this.WallkGrpBox.Name = "WallkGrpBox";
            this.WallkGrpBox.Controls.Add(this.Inerklb);
            this.WallkGrpBox.Controls.Add(this.Midklb);
            this.WallkGrpBox.Controls.Add(this.OutWallkb);
            this.WallkGrpBox.Controls.Add(this.InerkRbtn);
            this.WallkGrpBox.Controls.Add(this.MidkRbtn);
            this.WallkGrpBox.Controls.Add(this.OutkRbtn);
            this.WallkGrpBox.Controls.Add(this.InerpBox);
            this.WallkGrpBox.Controls.Add(this.MidpBox);
            this.WallkGrpBox.Controls.Add(this.OutpBox);
            this.WallkGrpBox.Size = new System.Drawing.Size(381, 155);
            this.WallkGrpBox.TabIndex = 16;
            this.WallkGrpBox.Text = "房间尺寸";
            // 
            // Inerklb
            // 
            this.Inerklb.Location = new System.Drawing.Point(278, 14);
            this.Inerklb.Name = "Inerklb";
            this.Inerklb.Size = new System.Drawing.Size(60, 20);
            this.Inerklb.TabIndex = 8;
            this.Inerklb.Text = "按墙内线";
            // 
            // Midklb
            // 
            this.Midklb.Location = new System.Drawing.Point(156, 14);
            this.Midklb.Name = "Midklb";
            this.Midklb.Size = new System.Drawing.Size(60, 20);
            this.Midklb.TabIndex = 7;
            this.Midklb.Text = "按墙中线";
            // 
            // OutWallkb
            // 
            this.OutWallkb.Location = new System.Drawing.Point(34, 14);
            this.OutWallkb.Name = "OutWallkb";
            this.OutWallkb.Size = new System.Drawing.Size(60, 20);
            this.OutWallkb.TabIndex = 6;
            this.OutWallkb.Text = "按墙外线";
            // 
            // InerkRbtn
            // 
            this.InerkRbtn.Location = new System.Drawing.Point(303, 103);
            this.InerkRbtn.Name = "InerkRbtn";
            this.InerkRbtn.Size = new System.Drawing.Size(18, 12);
            this.InerkRbtn.TabIndex = 5;
            this.InerkRbtn.Text = "";
            // 
            // MidkRbtn
            // 
            this.MidkRbtn.Location = new System.Drawing.Point(176, 103);
            this.MidkRbtn.Name = "MidkRbtn";
            this.MidkRbtn.Size = new System.Drawing.Size(18, 12);
            this.MidkRbtn.TabIndex = 4;
            this.MidkRbtn.Text = "";
            // 
            // OutkRbtn
            // 
            this.OutkRbtn.Location = new System.Drawing.Point(49, 103);
            this.OutkRbtn.Name = "OutkRbtn";
            this.OutkRbtn.Size = new System.Drawing.Size(18, 12);
            this.OutkRbtn.TabIndex = 3;
            this.OutkRbtn.Text = "";
            // 
            // InerpBox
            // 
            this.InerpBox.BackColor = System.Drawing.Color.Transparent;
            this.InerpBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InerpBox.BackgroundImage")));
            this.InerpBox.Location = new System.Drawing.Point(259, 39);
            this.InerpBox.Name = "InerpBox";
            this.InerpBox.Size = new System.Drawing.Size(98, 50);
            this.InerpBox.TabIndex = 2;
            this.InerpBox.TabStop = false;
            this.InerpBox.Click += new System.EventHandler(this.InerpBox_Click);
            // 
            // MidpBox
            // 
            this.MidpBox.BackColor = System.Drawing.Color.Transparent;
            this.MidpBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MidpBox.BackgroundImage")));
            this.MidpBox.Location = new System.Drawing.Point(137, 39);
            this.MidpBox.Name = "MidpBox";
            this.MidpBox.Size = new System.Drawing.Size(98, 50);
            this.MidpBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MidpBox.TabIndex = 1;
            this.MidpBox.TabStop = false;
            this.MidpBox.Click += new System.EventHandler(this.MidpBox_Click);
            // 
            // OutpBox
            // 
            this.OutpBox.BackColor = System.Drawing.Color.Transparent;
            this.OutpBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OutpBox.BackgroundImage")));
            this.OutpBox.Location = new System.Drawing.Point(15, 39);
            this.OutpBox.Name = "OutpBox";
            this.OutpBox.Size = new System.Drawing.Size(98, 50);
            this.OutpBox.TabIndex = 0;
            this.OutpBox.TabStop = false;
            this.OutpBox.Click += new System.EventHandler(this.OutpBox_Click);
            // 
            // FrmSubOpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 351);
            this.Controls.Add(this.WallkGrpBox);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmSubOpt";
            this.Text = "FrmSubOpt";
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.WallkGrpBox, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.WallkGrpBox.ResumeLayout(false);
            this.WallkGrpBox.PerformLayout();
            this.WallkGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox SysIndextbox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Sysklb;
        private System.Windows.Forms.Label SNoteklb;
        private System.Windows.Forms.Button SysResetkbtn;
        private System.Windows.Forms.GroupBox WallkGrpBox;
        private System.Windows.Forms.PictureBox InerpBox;
        private System.Windows.Forms.PictureBox MidpBox;
        private System.Windows.Forms.PictureBox OutpBox;
        private System.Windows.Forms.RadioButton MidkRbtn;
        private System.Windows.Forms.RadioButton OutkRbtn;
        private System.Windows.Forms.Label Inerklb;
        private System.Windows.Forms.Label Midklb;
        private System.Windows.Forms.Label OutWallkb;
        private System.Windows.Forms.RadioButton InerkRbtn;
    }
}
