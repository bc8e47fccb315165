namespace VALVAFEN.Forms
{
    partial class FrmBooklist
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kcmdownload = new System.Windows.Forms.Button();
            this.kdgvBooklist = new System.Windows.Forms.DataGridView();
            this.lblInfoList = new System.Windows.Forms.Label();
            this.dcSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UploadTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DownloadCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServerProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kdgvBooklist)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(625, 436);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(520, 436);
            this.kbOK.Text = "确认";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kcmdownload
            // 
            this.kcmdownload.Location = new System.Drawing.Point(629, 50);
            this.kcmdownload.Name = "kcmdownload";
            this.kcmdownload.Size = new System.Drawing.Size(90, 25);
            this.kcmdownload.TabIndex = 11;
            this.kcmdownload.Text = "下载";
            this.kcmdownload.Click += new System.EventHandler(this.kcmdownload_Click);
            // 
            // kdgvBooklist
            // 
            this.kdgvBooklist.AllowUserToAddRows = false;
            this.kdgvBooklist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kdgvBooklist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcSelected,
            this.id,
            this.ProjectName,
            this.UserName,
            this.CreatedTime,
            this.UploadTime,
            this.DownloadCount,
            this.ServerProjectName,
            this.GUID});
            this.kdgvBooklist.Location = new System.Drawing.Point(12, 82);
            this.kdgvBooklist.Name = "kdgvBooklist";
            this.kdgvBooklist.RowTemplate.Height = 23;
            this.kdgvBooklist.Size = new System.Drawing.Size(707, 348);
            this.kdgvBooklist.TabIndex = 12;
            // 
            // lblInfoList
            // 
            this.lblInfoList.Location = new System.Drawing.Point(12, 56);
            this.lblInfoList.Name = "lblInfoList";
            this.lblInfoList.Size = new System.Drawing.Size(60, 20);
            this.lblInfoList.TabIndex = 13;
            this.lblInfoList.Text = "资料列表";
            // 
            // dcSelected
            // 
            this.dcSelected.HeaderText = "选中";
            this.dcSelected.Name = "dcSelected";
            this.dcSelected.Width = 60;
            // 
            // id
            // 
            this.id.HeaderText = "序号";
            this.id.Name = "id";
            // 
            // ProjectName
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.MediumBlue;
            this.ProjectName.DefaultCellStyle = dataGridViewCellStyle1;
            this.ProjectName.HeaderText = "文件名";
            this.ProjectName.Name = "ProjectName";
            // 
            // UserName
            // 
            this.UserName.HeaderText = "创建人";
            this.UserName.Name = "UserName";
            // 
            // CreatedTime
            // 
            this.CreatedTime.HeaderText = "创建时间";
            this.CreatedTime.Name = "CreatedTime";
            // 
            // UploadTime
            // 
            this.UploadTime.HeaderText = "上传时间";
            this.UploadTime.Name = "UploadTime";
            // 
            // DownloadCount
            // 
            this.DownloadCount.HeaderText = "下载量";
            this.DownloadCount.Name = "DownloadCount";
            // 
            // ServerProjectName
            // 
            this.ServerProjectName.HeaderText = "服务器路径";
            this.ServerProjectName.Name = "ServerProjectName";
            this.ServerProjectName.Visible = false;
            // 
            // GUID
            // 
            this.GUID.HeaderText = "GUID";
            this.GUID.Name = "GUID";
            this.GUID.Visible = false;
            // 
            // FrmBooklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 487);
            this.Controls.Add(this.lblInfoList);
            this.Controls.Add(this.kdgvBooklist);
            this.Controls.Add(this.kcmdownload);
            this.Name = "FrmBooklist";
            this.Text = "FrmBooklist";
            this.Load += new System.EventHandler(this.FrmBooklist_Load);
            this.Controls.SetChildIndex(this.kcmdownload, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kdgvBooklist, 0);
            this.Controls.SetChildIndex(this.lblInfoList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kdgvBooklist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
 
        private System.Windows.Forms.Button kcmdownload;
        private System.Windows.Forms.DataGridView kdgvBooklist;
        private System.Windows.Forms.Label lblInfoList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn UploadTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn DownloadCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServerProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GUID;

    }
}
