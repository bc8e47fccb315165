namespace GarsaLin.Forms
{
    partial class FrmBranchModel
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
            this.dgvBranchModel = new VALVAFEN.Comm.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BranchModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.lblArea = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBranchModel)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBranchModel
            // 
            this.dgvBranchModel.AllowUserToOrderColumns = true;
            this.dgvBranchModel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvBranchModel.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvBranchModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBranchModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Type,
            this.BranchModel,
            this.LoadMin,
            this.LoadMax});
            this.dgvBranchModel.FileName = null;
            this.dgvBranchModel.KeyFieldName = "ID";
            this.dgvBranchModel.Langeuage = "lang-zh";
            this.dgvBranchModel.Location = new System.Drawing.Point(12, 71);
            this.dgvBranchModel.Name = "dgvBranchModel";
            this.dgvBranchModel.PagerSize = 0;
            this.dgvBranchModel.ShowCheckBox = true;
            this.dgvBranchModel.ShowRowPost = true;
            this.dgvBranchModel.Size = new System.Drawing.Size(529, 325);
            this.dgvBranchModel.TabIndex = 9;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "BranchType";
            this.Type.Name = "Type";
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // BranchModel
            // 
            this.BranchModel.DataPropertyName = "BranchModel";
            this.BranchModel.HeaderText = "BranchName";
            this.BranchModel.Name = "BranchModel";
            // 
            // LoadMin
            // 
            this.LoadMin.DataPropertyName = "LoadMin";
            this.LoadMin.HeaderText = "Minimum load";
            this.LoadMin.Name = "LoadMin";
            // 
            // LoadMax
            // 
            this.LoadMax.DataPropertyName = "LoadMax";
            this.LoadMax.HeaderText = "Maximum load";
            this.LoadMax.Name = "LoadMax";
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(450, 412);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 42);
            this.kbCancel.TabIndex = 12;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(345, 412);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 11;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(240, 412);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(52, 44);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(121, 21);
            this.cmbArea.TabIndex = 18;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(12, 47);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(31, 13);
            this.lblArea.TabIndex = 19;
            this.lblArea.Text = "区域";
            // 
            // FrmBranchModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 469);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dgvBranchModel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmBranchModel";
            this.Text = "FrmBranchModel";
            this.Load += new System.EventHandler(this.FrmBranchModel_Load);
            this.Controls.SetChildIndex(this.dgvBranchModel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.cmbArea, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBranchModel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALVAFEN.Comm.DataGridViewEx dgvBranchModel;
        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoadMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoadMax;
    }
}
