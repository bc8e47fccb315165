namespace VALVAFEN.Forms
{
    partial class FrmSearchUser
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
            this.BtnSearch = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.ktbx = new System.Windows.Forms.TextBox();
            this.kdgvPerson = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AutoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Personal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Job = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            this.kbltext = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.kdgvPerson)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(357, 339);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(253, 337);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new System.Drawing.Point(357, 47);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(76, 27);
            this.BtnSearch.TabIndex = 17;
            this.BtnSearch.Text = "查找人员";
            this.BtnSearch.Click += new System.EventHandler(this.kBtnSearch_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(12, 80);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(63, 22);
            this.lblResult.TabIndex = 20;
            this.lblResult.Text = "查找结果:";
            // 
            // ktbx
            // 
            this.ktbx.Location = new System.Drawing.Point(132, 49);
            this.ktbx.Name = "ktbx";
            this.ktbx.Size = new System.Drawing.Size(208, 20);
            this.ktbx.TabIndex = 21;
            this.ktbx.TextChanged += new System.EventHandler(this.ktbx_TextChanged);
            // 
            // kdgvPerson
            // 
            this.kdgvPerson.AllowUserToAddRows = false;
            this.kdgvPerson.ColumnHeadersHeight = 30;
            this.kdgvPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.AutoNum,
            this.UserName,
            this.Personal,
            this.Job});
            this.kdgvPerson.Location = new System.Drawing.Point(14, 106);
            this.kdgvPerson.Name = "kdgvPerson";
            this.kdgvPerson.RowHeadersWidth = 21;
            this.kdgvPerson.RowTemplate.Height = 23;
            this.kdgvPerson.Size = new System.Drawing.Size(428, 215);
            this.kdgvPerson.TabIndex = 22;
            // 
            // Selected
            // 
            this.Selected.HeaderText = "选中";
            this.Selected.Name = "Selected";
            this.Selected.Width = 50;
            // 
            // AutoNum
            // 
            this.AutoNum.HeaderText = "序号";
            this.AutoNum.Name = "AutoNum";
            this.AutoNum.ReadOnly = true;
            this.AutoNum.Width = 50;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "账号";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Width = 80;
            // 
            // Personal
            // 
            this.Personal.HeaderText = "姓名";
            this.Personal.Name = "Personal";
            this.Personal.ReadOnly = true;
            this.Personal.Width = 80;
            // 
            // Job
            // 
            this.Job.HeaderText = "职位";
            this.Job.Name = "Job";
            this.Job.ReadOnly = true;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(11, 49);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(115, 22);
            this.lblTitle.TabIndex = 23;
            this.lblTitle.Text = "按账号/姓名查找：";
            // 
            // kbltext
            // 
            this.kbltext.Location = new System.Drawing.Point(12, 339);
            this.kbltext.Name = "kbltext";
            this.kbltext.Size = new System.Drawing.Size(6, 2);
            this.kbltext.TabIndex = 24;
            // 
            // FrmSearchUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 382);
            this.Controls.Add(this.kbltext);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.kdgvPerson);
            this.Controls.Add(this.ktbx);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.BtnSearch);
            this.Name = "FrmSearchUser";
            this.Text = "FrmSearchUser";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.BtnSearch, 0);
            this.Controls.SetChildIndex(this.lblResult, 0);
            this.Controls.SetChildIndex(this.ktbx, 0);
            this.Controls.SetChildIndex(this.kdgvPerson, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.kbltext, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kdgvPerson)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.TextBox ktbx;
        private System.Windows.Forms.DataGridView kdgvPerson;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Personal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Job;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label kbltext;
    }
}
