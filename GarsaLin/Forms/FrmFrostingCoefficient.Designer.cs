namespace GarsaLin.Forms
{
    partial class FrmFrostingCoefficient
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
            this.dgvFrosting = new VALVAFEN.Comm.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dcID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcOutDBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCoefficient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrosting)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(314, 366);
            this.jq.TabIndex = 3;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(210, 366);
            this.kbOK.TabIndex = 2;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "外机结霜修正系数";
            // 
            // dgvFrosting
            // 
            this.dgvFrosting.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvFrosting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFrosting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcID,
            this.dcOutDBT,
            this.dcCoefficient});
            this.dgvFrosting.FileName = null;
            this.dgvFrosting.KeyFieldName = "dcID";
            this.dgvFrosting.Langeuage = "lang-zh";
            this.dgvFrosting.PagerSize = 0;
            this.dgvFrosting.ShowCheckBox = true;
            this.dgvFrosting.ShowRowPost = true;
            this.dgvFrosting.Location = new System.Drawing.Point(12, 40);
            this.dgvFrosting.Name = "dgvFrosting";
            this.dgvFrosting.Size = new System.Drawing.Size(396, 316);
            this.dgvFrosting.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(12, 366);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(94, 42);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dcID
            // 
            this.dcID.DataPropertyName = "ID";
            this.dcID.HeaderText = "ID";
            this.dcID.Name = "dcID";
            this.dcID.Visible = false;
            // 
            // dcOutDBT
            // 
            this.dcOutDBT.DataPropertyName = "OutDBT";
            this.dcOutDBT.HeaderText = "室外干球温度";
            this.dcOutDBT.Name = "dcOutDBT";
            this.dcOutDBT.Width = 160;
            // 
            // dcCoefficient
            // 
            this.dcCoefficient.DataPropertyName = "Coefficient";
            this.dcCoefficient.HeaderText = "修正系数";
            this.dcCoefficient.Name = "dcCoefficient";
            this.dcCoefficient.Width = 160;
            // 
            // FrmFrostingCoefficient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 420);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvFrosting);
            this.Name = "FrmFrostingCoefficient";
            this.Text = "FrmFrostingCoefficient";
            this.Load += new System.EventHandler(this.FrmFrostingCoefficient_Load);
            this.Controls.SetChildIndex(this.dgvFrosting, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrosting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALVAFEN.Comm.DataGridViewEx dgvFrosting;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcOutDBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcCoefficient;
    }
}
