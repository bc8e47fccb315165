namespace VALVAFEN.Forms
{
    partial class FrmOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrder));
            this.kryptonPanel3 = new System.Windows.Forms.Panel();
            this.kBtnSearch = new System.Windows.Forms.Button();
            this.ktbSearch = new System.Windows.Forms.TextBox();
            this.kdgvOrders = new System.Windows.Forms.DataGridView();
            this.CheckItem = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AutoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OwerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OwerAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OwerEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kBtnSave = new System.Windows.Forms.Button();
            this.klbsearch = new System.Windows.Forms.Label();
            this.kBtnDelete = new System.Windows.Forms.Button();
            this.kbltext = new System.Windows.Forms.Label();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kdgvOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(920, 421);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(807, 421);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(23, 2);
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kryptonPanel3.BackgroundImage")));
            this.kryptonPanel3.Controls.Add(this.lblFormText);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(1040, 27);
            this.kryptonPanel3.TabIndex = 8;
            // 
            // kBtnSearch
            // 
            this.kBtnSearch.Location = new System.Drawing.Point(464, 44);
            this.kBtnSearch.Name = "kBtnSearch";
            this.kBtnSearch.Size = new System.Drawing.Size(77, 26);
            this.kBtnSearch.TabIndex = 11;
            this.kBtnSearch.Text = "查找订单";
            this.kBtnSearch.Click += new System.EventHandler(this.kBtnSearch_Click);
            // 
            // ktbSearch
            // 
            this.ktbSearch.Location = new System.Drawing.Point(111, 50);
            this.ktbSearch.Name = "ktbSearch";
            this.ktbSearch.Size = new System.Drawing.Size(339, 21);
            this.ktbSearch.TabIndex = 12;
            // 
            // kdgvOrders
            // 
            this.kdgvOrders.AllowUserToAddRows = false;
            this.kdgvOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckItem,
            this.AutoNum,
            this.OrderName,
            this.CreateUser,
            this.UpdateTime,
            this.Price,
            this.State,
            this.OwerName,
            this.OwerAddr,
            this.OwerEmail,
            this.Remark});
            this.kdgvOrders.Location = new System.Drawing.Point(12, 81);
            this.kdgvOrders.Name = "kdgvOrders";
            this.kdgvOrders.RowHeadersWidth = 21;
            this.kdgvOrders.RowTemplate.Height = 23;
            this.kdgvOrders.Size = new System.Drawing.Size(1011, 322);
            this.kdgvOrders.TabIndex = 13;
            this.kdgvOrders.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.kdgvOrders_DataError);
            // 
            // CheckItem
            // 
            this.CheckItem.HeaderText = "选中";
            this.CheckItem.Name = "CheckItem";
            this.CheckItem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CheckItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CheckItem.Width = 40;
            // 
            // AutoNum
            // 
            this.AutoNum.HeaderText = "订单号";
            this.AutoNum.Name = "AutoNum";
            this.AutoNum.ReadOnly = true;
            this.AutoNum.Width = 50;
            // 
            // OrderName
            // 
            this.OrderName.HeaderText = "订单名称";
            this.OrderName.Name = "OrderName";
            this.OrderName.ReadOnly = true;
            this.OrderName.Width = 120;
            // 
            // CreateUser
            // 
            this.CreateUser.HeaderText = "创建人";
            this.CreateUser.Name = "CreateUser";
            this.CreateUser.ReadOnly = true;
            this.CreateUser.Width = 80;
            // 
            // UpdateTime
            // 
            this.UpdateTime.HeaderText = "更新时间";
            this.UpdateTime.Name = "UpdateTime";
            this.UpdateTime.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.HeaderText = "方案总价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            this.Price.Width = 80;
            // 
            // State
            // 
            this.State.DropDownWidth = 121;
            this.State.HeaderText = "当前状态";
            this.State.Name = "State";
            this.State.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.State.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.State.Width = 80;
            // 
            // OwerName
            // 
            this.OwerName.HeaderText = "业主名称";
            this.OwerName.Name = "OwerName";
            this.OwerName.ReadOnly = true;
            this.OwerName.Width = 80;
            // 
            // OwerAddr
            // 
            this.OwerAddr.HeaderText = "业主地址";
            this.OwerAddr.Name = "OwerAddr";
            this.OwerAddr.ReadOnly = true;
            this.OwerAddr.Width = 140;
            // 
            // OwerEmail
            // 
            this.OwerEmail.HeaderText = "业主邮箱";
            this.OwerEmail.Name = "OwerEmail";
            this.OwerEmail.ReadOnly = true;
            this.OwerEmail.Width = 110;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            // 
            // kBtnSave
            // 
            this.kBtnSave.Location = new System.Drawing.Point(807, 43);
            this.kBtnSave.Name = "kBtnSave";
            this.kBtnSave.Size = new System.Drawing.Size(75, 27);
            this.kBtnSave.TabIndex = 14;
            this.kBtnSave.Text = "保存记录";
            this.kBtnSave.Click += new System.EventHandler(this.kBtnSave_Click);
            // 
            // klbsearch
            // 
            this.klbsearch.Location = new System.Drawing.Point(17, 49);
            this.klbsearch.Name = "klbsearch";
            this.klbsearch.Size = new System.Drawing.Size(63, 20);
            this.klbsearch.TabIndex = 15;
            this.klbsearch.Text = "查找条件:";
            // 
            // kBtnDelete
            // 
            this.kBtnDelete.Location = new System.Drawing.Point(920, 43);
            this.kBtnDelete.Name = "kBtnDelete";
            this.kBtnDelete.Size = new System.Drawing.Size(75, 27);
            this.kBtnDelete.TabIndex = 16;
            this.kBtnDelete.Text = "删除记录";
            this.kBtnDelete.Click += new System.EventHandler(this.kBtnDelete_Click);
            // 
            // kbltext
            // 
            this.kbltext.Location = new System.Drawing.Point(15, 415);
            this.kbltext.Name = "kbltext";
            this.kbltext.Size = new System.Drawing.Size(6, 2);
            this.kbltext.TabIndex = 17;
            // 
            // FrmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 472);
            this.Controls.Add(this.kbltext);
            this.Controls.Add(this.kBtnDelete);
            this.Controls.Add(this.klbsearch);
            this.Controls.Add(this.kdgvOrders);
            this.Controls.Add(this.kBtnSave);
            this.Controls.Add(this.kBtnSearch);
            this.Controls.Add(this.ktbSearch);
            this.Name = "FrmOrder";
            this.Text = "FrmOrder";
            this.Load += new System.EventHandler(this.FrmOrder_Load);
            this.Controls.SetChildIndex(this.ktbSearch, 0);
            this.Controls.SetChildIndex(this.kBtnSearch, 0);
            this.Controls.SetChildIndex(this.kBtnSave, 0);
            this.Controls.SetChildIndex(this.kdgvOrders, 0);
            this.Controls.SetChildIndex(this.klbsearch, 0);
            this.Controls.SetChildIndex(this.kBtnDelete, 0);
            this.Controls.SetChildIndex(this.kbltext, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kdgvOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button kBtnSearch;
        private System.Windows.Forms.TextBox ktbSearch;
        private System.Windows.Forms.DataGridView kdgvOrders;
        private System.Windows.Forms.Button kBtnSave;
        private System.Windows.Forms.Label klbsearch;
        private System.Windows.Forms.Button kBtnDelete;
        private System.Windows.Forms.Label kbltext;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewComboBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn OwerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OwerAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn OwerEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.Panel kryptonPanel3;
    }
}
