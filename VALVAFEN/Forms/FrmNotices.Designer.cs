namespace VALVAFEN.Forms
{
    partial class FrmNotices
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
            System.Windows.Forms.DataGridViewCellStyle contentsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle createTimeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.kdgvNotices = new System.Windows.Forms.DataGridView();
            this.AutoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoticeTopics = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contents = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PeopleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.kdgvNotices)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(580, 401);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(475, 401);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kdgvNotices
            // 
            this.kdgvNotices.AllowUserToAddRows = false;
            this.kdgvNotices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.kdgvNotices.ColumnHeadersHeight = 25;
            this.kdgvNotices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AutoNum,
            this.NoticeTopics,
            this.Contents,
            this.CreateTime,
            this.PeopleName});
            this.kdgvNotices.Location = new System.Drawing.Point(12, 54);
            this.kdgvNotices.Name = "kdgvNotices";
            this.kdgvNotices.RowHeadersWidth = 21;
            this.kdgvNotices.RowTemplate.Height = 23;
            this.kdgvNotices.Size = new System.Drawing.Size(691, 328);
            this.kdgvNotices.TabIndex = 11;
            // 
            // AutoNum
            // 
            this.AutoNum.FillWeight = 30F;
            this.AutoNum.HeaderText = "序号";
            this.AutoNum.Name = "AutoNum";
            this.AutoNum.ReadOnly = true;
            this.AutoNum.Width = 60;
            // 
            // NoticeTopics
            // 
            this.NoticeTopics.HeaderText = "信息标题";
            this.NoticeTopics.Name = "NoticeTopics";
            // 
            // Contents
            // 
            contentsCellStyle.ForeColor = System.Drawing.Color.Black;
            contentsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Contents.DefaultCellStyle = contentsCellStyle;
            this.Contents.HeaderText = "信息内容";
            this.Contents.Name = "Contents";
            this.Contents.ReadOnly = true;
            this.Contents.Width = 310;
            // 
            // CreateTime
            // 
            createTimeCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CreateTime.DefaultCellStyle = createTimeCellStyle;
            this.CreateTime.HeaderText = "创建时间";
            this.CreateTime.Name = "CreateTime";
            this.CreateTime.Width = 90;
            // 
            // PeopleName
            // 
            this.PeopleName.HeaderText = "创建人";
            this.PeopleName.Name = "PeopleName";
            this.PeopleName.Width = 80;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 33);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(90, 20);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "消息列表";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNotices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 443);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.kdgvNotices);
            this.Name = "FrmNotices";
            this.Text = "FrmNotices";
            this.Load += new System.EventHandler(this.FrmNotices_Load);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kdgvNotices, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kdgvNotices)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView kdgvNotices;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoticeTopics;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contents;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn PeopleName;
    }
}
