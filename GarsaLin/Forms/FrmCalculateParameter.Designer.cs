namespace GarsaLin.Forms
{
    partial class FrmCalculateParameter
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvCalculateParameter = new VALVAFEN.Comm.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblCac = new System.Windows.Forms.Label();
            this.cmbCac = new System.Windows.Forms.ComboBox();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ParaValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherParaValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaRangeMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaRangeMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalculateValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalculateParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(586, 425);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(471, 425);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dgvCalculateParameter
            // 
            this.dgvCalculateParameter.AllowUserToOrderColumns = true;
            this.dgvCalculateParameter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvCalculateParameter.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvCalculateParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalculateParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.ParaType,
            this.ParaValue,
            this.OtherParaValue,
            this.ParaRangeMin,
            this.ParaRangeMax,
            this.OtherMin,
            this.OtherMax,
            this.CalculateValue});
            this.dgvCalculateParameter.FileName = null;
            this.dgvCalculateParameter.KeyFieldName = "ID";
            this.dgvCalculateParameter.Langeuage = "lang-zh";
            this.dgvCalculateParameter.Location = new System.Drawing.Point(8, 78);
            this.dgvCalculateParameter.Name = "dgvCalculateParameter";
            this.dgvCalculateParameter.PagerSize = 0;
            this.dgvCalculateParameter.ShowCheckBox = true;
            this.dgvCalculateParameter.ShowRowPost = true;
            this.dgvCalculateParameter.Size = new System.Drawing.Size(683, 341);
            this.dgvCalculateParameter.TabIndex = 11;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(345, 426);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblCac
            // 
            this.lblCac.AutoSize = true;
            this.lblCac.Location = new System.Drawing.Point(12, 48);
            this.lblCac.Name = "lblCac";
            this.lblCac.Size = new System.Drawing.Size(55, 13);
            this.lblCac.TabIndex = 20;
            this.lblCac.Text = "计算方法";
            // 
            // cmbCac
            // 
            this.cmbCac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCac.FormattingEnabled = true;
            this.cmbCac.Location = new System.Drawing.Point(84, 45);
            this.cmbCac.Name = "cmbCac";
            this.cmbCac.Size = new System.Drawing.Size(213, 21);
            this.cmbCac.TabIndex = 21;
            this.cmbCac.SelectedIndexChanged += new System.EventHandler(this.cmbCac_SelectedIndexChanged);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // ParaType
            // 
            this.ParaType.DataPropertyName = "ParaType";
            this.ParaType.HeaderText = "Type";
            this.ParaType.Name = "ParaType";
            this.ParaType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ParaType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ParaValue
            // 
            this.ParaValue.DataPropertyName = "ParaValue";
            this.ParaValue.HeaderText = "Diameter of liquid pipe(mm)/Capacity(kW) ";
            this.ParaValue.Name = "ParaValue";
            // 
            // OtherParaValue
            // 
            this.OtherParaValue.DataPropertyName = "OtherParaValue";
            this.OtherParaValue.HeaderText = "OtherParaValue";
            this.OtherParaValue.Name = "OtherParaValue";
            this.OtherParaValue.Visible = false;
            // 
            // ParaRangeMin
            // 
            this.ParaRangeMin.DataPropertyName = "ParaRangeMin";
            this.ParaRangeMin.HeaderText = "IDU/ODU Minimum rated capacity ";
            this.ParaRangeMin.Name = "ParaRangeMin";
            // 
            // ParaRangeMax
            // 
            this.ParaRangeMax.DataPropertyName = "ParaRangeMax";
            this.ParaRangeMax.HeaderText = "IDU/ODU Maximum  rated capacity";
            this.ParaRangeMax.Name = "ParaRangeMax";
            // 
            // OtherMin
            // 
            this.OtherMin.DataPropertyName = "OtherMin";
            this.OtherMin.HeaderText = "IDU Minimum Quantity";
            this.OtherMin.Name = "OtherMin";
            // 
            // OtherMax
            // 
            this.OtherMax.DataPropertyName = "OtherMax";
            this.OtherMax.HeaderText = "IDU  Maximum  Quantity ";
            this.OtherMax.Name = "OtherMax";
            // 
            // CalculateValue
            // 
            this.CalculateValue.DataPropertyName = "CalculateValue";
            this.CalculateValue.HeaderText = "CalculateValue";
            this.CalculateValue.Name = "CalculateValue";
            // 
            // FrmCalculateParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 480);
            this.Controls.Add(this.cmbCac);
            this.Controls.Add(this.lblCac);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvCalculateParameter);
            this.Name = "FrmCalculateParameter";
            this.Text = "FrmCalculateParameter";
            this.Load += new System.EventHandler(this.FrmCalculateParameter_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dgvCalculateParameter, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.lblCac, 0);
            this.Controls.SetChildIndex(this.cmbCac, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalculateParameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private VALVAFEN.Comm.DataGridViewEx dgvCalculateParameter;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblCac;
        private System.Windows.Forms.ComboBox cmbCac;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn ParaType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherParaValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaRangeMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaRangeMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalculateValue;



    }
}
