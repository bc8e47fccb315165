namespace VALVAFEN.Forms
{
    partial class FrmFloor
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
            this.kryptonTextBox1 = new System.Windows.Forms.TextBox();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(49, 108);
            this.kbOK.TabIndex = 3;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(159, 108);
            this.jq.Size = new System.Drawing.Size(99, 42);
            this.jq.TabIndex = 4;
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(131, 60);
            this.kryptonTextBox1.MaxLength = 50;
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(120, 20);
            this.kryptonTextBox1.TabIndex = 0;
            // 
            // lblSystemName
            // 
            this.lblSystemName.Location = new System.Drawing.Point(31, 58);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(86, 18);
            this.lblSystemName.TabIndex = 2;
            this.lblSystemName.Text = "系统名称";
            this.lblSystemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(257, 60);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(16, 20);
            this.kryptonLabel5.TabIndex = 19;
            this.kryptonLabel5.Text = "*";
            // 
            // FrmFloor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 173);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.kryptonTextBox1);
            this.Controls.Add(this.lblSystemName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFloor";
            this.Text = "系统信息";
            this.Controls.SetChildIndex(this.lblSystemName, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox1, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kryptonLabel5, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox kryptonTextBox1;
        private System.Windows.Forms.Label lblSystemName;
        private System.Windows.Forms.Label kryptonLabel5;
    }
}
