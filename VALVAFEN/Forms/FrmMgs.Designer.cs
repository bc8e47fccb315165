namespace VALVAFEN.Forms
{
    partial class FrmMgs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PageGroupNews = new System.Windows.Forms.TabPage();
            this.dgvGroupNews = new System.Windows.Forms.DataGridView();
            this.PageExitGroupNews = new System.Windows.Forms.TabPage();
            this.dgvExitGroupNews = new System.Windows.Forms.DataGridView();
            this.PageDeleteGroupNews = new System.Windows.Forms.TabPage();
            this.dgvDeleteGroupNews = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.PageGroupNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupNews)).BeginInit();
            this.PageExitGroupNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExitGroupNews)).BeginInit();
            this.PageDeleteGroupNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeleteGroupNews)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(574, 396);
            this.jq.TabIndex = 2;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(470, 396);
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "验证信息";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PageGroupNews);
            this.tabControl1.Controls.Add(this.PageExitGroupNews);
            this.tabControl1.Controls.Add(this.PageDeleteGroupNews);
            this.tabControl1.Location = new System.Drawing.Point(12, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(656, 350);
            this.tabControl1.TabIndex = 0;
            // 
            // PageGroupNews
            // 
            this.PageGroupNews.Controls.Add(this.dgvGroupNews);
            this.PageGroupNews.Location = new System.Drawing.Point(4, 22);
            this.PageGroupNews.Name = "PageGroupNews";
            this.PageGroupNews.Padding = new System.Windows.Forms.Padding(3);
            this.PageGroupNews.Size = new System.Drawing.Size(648, 324);
            this.PageGroupNews.TabIndex = 0;
            this.PageGroupNews.Text = "申请加入分组";
            // 
            // dgvGroupNews
            // 
            this.dgvGroupNews.AllowUserToAddRows = false;
            this.dgvGroupNews.AllowUserToDeleteRows = false;
            this.dgvGroupNews.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvGroupNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroupNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGroupNews.Name = "dgvGroupNews";
            this.dgvGroupNews.ReadOnly = true;
            this.dgvGroupNews.TabIndex = 0;
            // 
            // PageExitGroupNews
            // 
            this.PageExitGroupNews.Controls.Add(this.dgvExitGroupNews);
            this.PageExitGroupNews.Location = new System.Drawing.Point(4, 22);
            this.PageExitGroupNews.Name = "PageExitGroupNews";
            this.PageExitGroupNews.Padding = new System.Windows.Forms.Padding(3);
            this.PageExitGroupNews.Size = new System.Drawing.Size(648, 324);
            this.PageExitGroupNews.TabIndex = 1;
            this.PageExitGroupNews.Text = "退出分组";
            // 
            // dgvExitGroupNews
            // 
            this.dgvExitGroupNews.AllowUserToAddRows = false;
            this.dgvExitGroupNews.AllowUserToDeleteRows = false;
            this.dgvExitGroupNews.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvExitGroupNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExitGroupNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExitGroupNews.Name = "dgvExitGroupNews";
            this.dgvExitGroupNews.ReadOnly = true;
            this.dgvExitGroupNews.TabIndex = 0;
            // 
            // PageDeleteGroupNews
            // 
            this.PageDeleteGroupNews.Controls.Add(this.dgvDeleteGroupNews);
            this.PageDeleteGroupNews.Location = new System.Drawing.Point(4, 22);
            this.PageDeleteGroupNews.Name = "PageDeleteGroupNews";
            this.PageDeleteGroupNews.Padding = new System.Windows.Forms.Padding(3);
            this.PageDeleteGroupNews.Size = new System.Drawing.Size(648, 324);
            this.PageDeleteGroupNews.TabIndex = 2;
            this.PageDeleteGroupNews.Text = "被删除分组";
            // 
            // dgvDeleteGroupNews
            // 
            this.dgvDeleteGroupNews.AllowUserToAddRows = false;
            this.dgvDeleteGroupNews.AllowUserToDeleteRows = false;
            this.dgvDeleteGroupNews.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvDeleteGroupNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeleteGroupNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeleteGroupNews.Name = "dgvDeleteGroupNews";
            this.dgvDeleteGroupNews.ReadOnly = true;
            this.dgvDeleteGroupNews.TabIndex = 0;
            // 
            // FrmMgs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 450);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmMgs";
            this.Text = "FrmMgs";
            this.Load += new System.EventHandler(this.FrmMgs_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.tabControl1.ResumeLayout(false);
            this.PageGroupNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupNews)).EndInit();
            this.PageExitGroupNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExitGroupNews)).EndInit();
            this.PageDeleteGroupNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeleteGroupNews)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PageGroupNews;
        private System.Windows.Forms.DataGridView dgvGroupNews;
        private System.Windows.Forms.TabPage PageExitGroupNews;
        private System.Windows.Forms.DataGridView dgvExitGroupNews;
        private System.Windows.Forms.TabPage PageDeleteGroupNews;
        private System.Windows.Forms.DataGridView dgvDeleteGroupNews;
    }
}
