namespace VALVAFEN.Forms
{
    partial class FrmGroups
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

        private void InitializeComponent()
        {
            this.klbZuName = new System.Windows.Forms.Label();
            this.kdgvPeople = new System.Windows.Forms.DataGridView();
            this.kBtnAdd = new System.Windows.Forms.Button();
            this.kBtnDelete = new System.Windows.Forms.Button();
            this.kBtnMsg = new System.Windows.Forms.Button();
            this.klbtext = new System.Windows.Forms.Label();
            this.dcSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcAutoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcUserNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcJob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcRelate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kdgvPeople)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(533, 428);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(426, 428);
            this.kbOK.Text = "确认";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(28, 3);
            // 
            // klbZuName
            // 
            this.klbZuName.Location = new System.Drawing.Point(13, 50);
            this.klbZuName.Name = "klbZuName";
            this.klbZuName.Size = new System.Drawing.Size(73, 22);
            this.klbZuName.TabIndex = 11;
            this.klbZuName.Text = "分组成员：";
            // 
            // kdgvPeople
            // 
            this.kdgvPeople.AllowUserToAddRows = false;
            this.kdgvPeople.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcSelected,
            this.dcAutoNum,
            this.dcUserNO,
            this.dcUserName,
            this.dcJob,
            this.dcRelate,
            this.dcCreateTime});
            this.kdgvPeople.Location = new System.Drawing.Point(9, 85);
            this.kdgvPeople.Name = "kdgvPeople";
            this.kdgvPeople.RowHeadersWidth = 21;
            this.kdgvPeople.RowTemplate.Height = 23;
            this.kdgvPeople.Size = new System.Drawing.Size(618, 328);
            this.kdgvPeople.TabIndex = 12;
            // 
            // kBtnAdd
            // 
            this.kBtnAdd.Location = new System.Drawing.Point(426, 46);
            this.kBtnAdd.Name = "kBtnAdd";
            this.kBtnAdd.Size = new System.Drawing.Size(76, 27);
            this.kBtnAdd.TabIndex = 14;
            this.kBtnAdd.Text = "添加成员";
            this.kBtnAdd.Click += new System.EventHandler(this.kBtnAdd_Click);
            // 
            // kBtnDelete
            // 
            this.kBtnDelete.Location = new System.Drawing.Point(541, 46);
            this.kBtnDelete.Name = "kBtnDelete";
            this.kBtnDelete.Size = new System.Drawing.Size(76, 27);
            this.kBtnDelete.TabIndex = 15;
            this.kBtnDelete.Text = "删除/退出";
            this.kBtnDelete.Click += new System.EventHandler(this.kBtnDelete_Click);
            // 
            // kBtnMsg
            // 
            this.kBtnMsg.Location = new System.Drawing.Point(311, 46);
            this.kBtnMsg.Name = "kBtnMsg";
            this.kBtnMsg.Size = new System.Drawing.Size(76, 27);
            this.kBtnMsg.TabIndex = 17;
            this.kBtnMsg.Click += new System.EventHandler(this.kBtnMsg_Click);
            // 
            // klbtext
            // 
            this.klbtext.Location = new System.Drawing.Point(8, 428);
            this.klbtext.Name = "klbtext";
            this.klbtext.Size = new System.Drawing.Size(6, 2);
            this.klbtext.TabIndex = 18;
            // 
            // dcSelected
            // 
            this.dcSelected.HeaderText = "选中";
            this.dcSelected.Name = "dcSelected";
            this.dcSelected.Width = 40;
            // 
            // dcAutoNum
            // 
            this.dcAutoNum.FillWeight = 30F;
            this.dcAutoNum.HeaderText = "序号";
            this.dcAutoNum.Name = "dcAutoNum";
            this.dcAutoNum.ReadOnly = true;
            this.dcAutoNum.Width = 60;
            // 
            // dcUserNO
            // 
            this.dcUserNO.FillWeight = 50F;
            this.dcUserNO.HeaderText = "账号";
            this.dcUserNO.Name = "dcUserNO";
            this.dcUserNO.ReadOnly = true;
            this.dcUserNO.Width = 90;
            // 
            // dcUserName
            // 
            this.dcUserName.FillWeight = 50F;
            this.dcUserName.HeaderText = "姓名";
            this.dcUserName.Name = "dcUserName";
            this.dcUserName.ReadOnly = true;
            this.dcUserName.Width = 90;
            // 
            // dcJob
            // 
            this.dcJob.HeaderText = "职位";
            this.dcJob.Name = "dcJob";
            this.dcJob.ReadOnly = true;
            // 
            // dcRelate
            // 
            this.dcRelate.HeaderText = "关系";
            this.dcRelate.Name = "dcRelate";
            this.dcRelate.ReadOnly = true;
            // 
            // dcCreateTime
            // 
            this.dcCreateTime.HeaderText = "建立时间";
            this.dcCreateTime.Name = "dcCreateTime";
            this.dcCreateTime.ReadOnly = true;
            // 
            // FrmGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 475);
            this.Controls.Add(this.klbtext);
            this.Controls.Add(this.kBtnMsg);
            this.Controls.Add(this.klbZuName);
            this.Controls.Add(this.kBtnDelete);
            this.Controls.Add(this.kdgvPeople);
            this.Controls.Add(this.kBtnAdd);
            this.Name = "FrmGroups";
            this.Text = "FrmGroups";
            this.Load += new System.EventHandler(this.FrmGroups_Load);
            this.Controls.SetChildIndex(this.kBtnAdd, 0);
            this.Controls.SetChildIndex(this.kdgvPeople, 0);
            this.Controls.SetChildIndex(this.kBtnDelete, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.klbZuName, 0);
            this.Controls.SetChildIndex(this.kBtnMsg, 0);
            this.Controls.SetChildIndex(this.klbtext, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kdgvPeople)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label klbZuName;
        private System.Windows.Forms.DataGridView kdgvPeople;
        private System.Windows.Forms.Button kBtnAdd;
        private System.Windows.Forms.Button kBtnDelete;
        private System.Windows.Forms.Button kBtnMsg;
        private System.Windows.Forms.Label klbtext;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcAutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcUserNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcRelate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcCreateTime;
    }
}
