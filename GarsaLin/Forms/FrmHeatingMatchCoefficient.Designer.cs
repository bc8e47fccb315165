namespace GarsaLin.Forms
{
    partial class FrmHeatingMatchCoefficient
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
            this.dgvHeatingMatch = new System.Windows.Forms.DataGridView();
            this.dcRATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcDBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcWBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcINTEMP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeatingMatch)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(494, 426);
            this.jq.TabIndex = 3;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(390, 426);
            this.kbOK.TabIndex = 2;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "制热配比修正系数";
            // 
            // dgvHeatingMatch
            // 
            this.dgvHeatingMatch.AllowUserToAddRows = false;
            this.dgvHeatingMatch.AllowUserToDeleteRows = false;
            this.dgvHeatingMatch.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvHeatingMatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHeatingMatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcRATION,
            this.dcDBT,
            this.dcWBT,
            this.dcINTEMP,
            this.dcTC,
            this.dcPI});
            this.dgvHeatingMatch.Location = new System.Drawing.Point(12, 40);
            this.dgvHeatingMatch.Name = "dgvHeatingMatch";
            this.dgvHeatingMatch.ReadOnly = true;
            this.dgvHeatingMatch.Size = new System.Drawing.Size(576, 376);
            this.dgvHeatingMatch.TabIndex = 0;
            // 
            // dcRATION
            // 
            this.dcRATION.DataPropertyName = "RATION";
            this.dcRATION.HeaderText = "容量配比";
            this.dcRATION.Name = "dcRATION";
            this.dcRATION.Width = 90;
            // 
            // dcDBT
            // 
            this.dcDBT.DataPropertyName = "DBT";
            this.dcDBT.HeaderText = "室外干球温度";
            this.dcDBT.Name = "dcDBT";
            this.dcDBT.Width = 90;
            // 
            // dcWBT
            // 
            this.dcWBT.DataPropertyName = "WBT";
            this.dcWBT.HeaderText = "室外湿球温度";
            this.dcWBT.Name = "dcWBT";
            this.dcWBT.Width = 90;
            // 
            // dcINTEMP
            // 
            this.dcINTEMP.DataPropertyName = "INTEMP";
            this.dcINTEMP.HeaderText = "室内温度";
            this.dcINTEMP.Name = "dcINTEMP";
            this.dcINTEMP.Width = 90;
            // 
            // dcTC
            // 
            this.dcTC.DataPropertyName = "TC";
            this.dcTC.HeaderText = "能力修正系数";
            this.dcTC.Name = "dcTC";
            this.dcTC.Width = 90;
            // 
            // dcPI
            // 
            this.dcPI.DataPropertyName = "PI";
            this.dcPI.HeaderText = "功率修正系数";
            this.dcPI.Name = "dcPI";
            this.dcPI.Width = 90;
            // 
            // FrmHeatingMatchCoefficient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 480);
            this.Controls.Add(this.dgvHeatingMatch);
            this.Name = "FrmHeatingMatchCoefficient";
            this.Text = "FrmHeatingMatchCoefficient";
            this.Load += new System.EventHandler(this.FrmHeatingMatchCoefficient_Load);
            this.Controls.SetChildIndex(this.dgvHeatingMatch, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeatingMatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvHeatingMatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcRATION;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcDBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcWBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcINTEMP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPI;
    }
}
