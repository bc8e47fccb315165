namespace VALVAFEN.Forms
{
    partial class FrmIDACExp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvIdus = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCoolCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeatCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWindVol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdus)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(374, 346);
            this.jq.TabIndex = 2;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(270, 346);
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "手动选型";
            // 
            // dgvIdus
            // 
            this.dgvIdus.AllowUserToAddRows = false;
            this.dgvIdus.AllowUserToDeleteRows = false;
            this.dgvIdus.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvIdus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIdus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colCoolCap,
            this.colHeatCap,
            this.colWindVol});
            this.dgvIdus.Location = new System.Drawing.Point(12, 40);
            this.dgvIdus.MultiSelect = false;
            this.dgvIdus.Name = "dgvIdus";
            this.dgvIdus.ReadOnly = true;
            this.dgvIdus.RowHeadersVisible = false;
            this.dgvIdus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIdus.Size = new System.Drawing.Size(456, 296);
            this.dgvIdus.TabIndex = 0;
            this.dgvIdus.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIdus_CellDoubleClick);
            // 
            // colName
            // 
            this.colName.HeaderText = "型号";
            this.colName.Name = "colName";
            this.colName.Width = 150;
            // 
            // colCoolCap
            // 
            this.colCoolCap.HeaderText = "制冷能力";
            this.colCoolCap.Name = "colCoolCap";
            // 
            // colHeatCap
            // 
            this.colHeatCap.HeaderText = "制热能力";
            this.colHeatCap.Name = "colHeatCap";
            // 
            // colWindVol
            // 
            this.colWindVol.HeaderText = "风量";
            this.colWindVol.Name = "colWindVol";
            // 
            // FrmIDACExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 400);
            this.Controls.Add(this.dgvIdus);
            this.Name = "FrmIDACExp";
            this.Text = "FrmIDACExp";
            this.Controls.SetChildIndex(this.dgvIdus, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvIdus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCoolCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeatCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWindVol;
    }
}
