namespace GarsaLin.Forms
{
    partial class FrmNewWindPressure
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VALVAFEN.Comm.DataGridViewEx dgvNewWind;
        public System.Windows.Forms.Button btnDelete;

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
            this.dgvNewWind = new VALVAFEN.Comm.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dccolAreaId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dcModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPressure_Optional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcIsRecommend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewWind)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(690, 424);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(585, 424);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dgvNewWind
            // 
            this.dgvNewWind.AllowUserToOrderColumns = true;
            this.dgvNewWind.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvNewWind.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvNewWind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNewWind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.dccolAreaId,
            this.dcModel,
            this.dcPressure_Optional,
            this.dcParameter,
            this.dcType,
            this.dcIsRecommend});
            this.dgvNewWind.FileName = null;
            this.dgvNewWind.KeyFieldName = "ID";
            this.dgvNewWind.Langeuage = "lang-zh";
            this.dgvNewWind.Location = new System.Drawing.Point(12, 80);
            this.dgvNewWind.Name = "dgvNewWind";
            this.dgvNewWind.PagerSize = 0;
            this.dgvNewWind.ShowCheckBox = true;
            this.dgvNewWind.ShowRowPost = true;
            this.dgvNewWind.Size = new System.Drawing.Size(776, 322);
            this.dgvNewWind.TabIndex = 11;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(480, 424);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbArea
            // 
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(49, 50);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(121, 21);
            this.cmbArea.TabIndex = 17;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(12, 53);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(31, 13);
            this.lblArea.TabIndex = 18;
            this.lblArea.Text = "区域";
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ToolTipText = "dcModel";
            this.ID.Visible = false;
            // 
            // dccolAreaId
            // 
            this.dccolAreaId.DataPropertyName = "AreaId";
            this.dccolAreaId.HeaderText = "区域";
            this.dccolAreaId.Name = "dccolAreaId";
            this.dccolAreaId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dccolAreaId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dcModel
            // 
            this.dcModel.DataPropertyName = "Model";
            this.dcModel.HeaderText = "机型";
            this.dcModel.Name = "dcModel";
            this.dcModel.Width = 185;
            // 
            // dcPressure_Optional
            // 
            this.dcPressure_Optional.DataPropertyName = "Pressure_Optional";
            this.dcPressure_Optional.HeaderText = "静压范围(Pa)";
            this.dcPressure_Optional.Name = "dcPressure_Optional";
            this.dcPressure_Optional.Width = 120;
            // 
            // dcParameter
            // 
            this.dcParameter.DataPropertyName = "Parameter";
            this.dcParameter.HeaderText = "电压，相数，赫兹";
            this.dcParameter.Name = "dcParameter";
            this.dcParameter.Width = 200;
            // 
            // dcType
            // 
            this.dcType.DataPropertyName = "Type";
            this.dcType.HeaderText = "Type";
            this.dcType.Name = "dcType";
            this.dcType.Visible = false;
            // 
            // dcIsRecommend
            // 
            this.dcIsRecommend.DataPropertyName = "IsRecommend";
            this.dcIsRecommend.HeaderText = "推荐";
            this.dcIsRecommend.Name = "dcIsRecommend";
            this.dcIsRecommend.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcIsRecommend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FrmNewWindPressure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(800, 489);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvNewWind);
            this.Name = "FrmNewWindPressure";
            this.Text = "FrmNewWindPressure";
            this.Load += new System.EventHandler(this.FrmNewWindPressure_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dgvNewWind, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.cmbArea, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewWind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn dccolAreaId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPressure_Optional;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcIsRecommend;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Label lblArea;
        static System.Windows.Forms.DataGridViewDataErrorEventHandler vh;
    }
}
