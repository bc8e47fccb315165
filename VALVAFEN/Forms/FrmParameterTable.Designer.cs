namespace VALVAFEN.Forms
{
    partial class FrmParameterTable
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParameterTable));
            this.dvgODUSModel = new VALVAFEN.Comm.DataGridViewEx();
            this.ColModelTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.dvgIDUSModel = new VALVAFEN.Comm.DataGridViewEx();
            this.ColModelTemps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIDUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNum1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbodus = new System.Windows.Forms.Label();
            this.lbIdus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgIDUSModel)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(266, 542);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(121, 542);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(50, 17);
            this.lblFormText.Text = "参数表";
            // 
            // dvgODUSModel
            // 
            this.dvgODUSModel.AllowUserToAddRows = false;
            this.dvgODUSModel.AllowUserToOrderColumns = true;
            this.dvgODUSModel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgODUSModel.BackgroundColor = System.Drawing.Color.LightGray;
            this.dvgODUSModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgODUSModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColModelTemp,
            this.ColModel,
            this.ColNum});
            this.dvgODUSModel.FileName = "";
            this.dvgODUSModel.KeyFieldName = "ColModelTemp";
            this.dvgODUSModel.Langeuage = "lang-zh";
            this.dvgODUSModel.Location = new System.Drawing.Point(16, 63);
            this.dvgODUSModel.Name = "dvgODUSModel";
            this.dvgODUSModel.PagerSize = 0;
            this.dvgODUSModel.RowTemplate.Height = 23;
            this.dvgODUSModel.ShowCheckBox = true;
            this.dvgODUSModel.ShowRowPost = true;
            this.dvgODUSModel.Size = new System.Drawing.Size(343, 94);
            this.dvgODUSModel.TabIndex = 11;
            // 
            // ColModelTemp
            // 
            this.ColModelTemp.DataPropertyName = "Model";
            this.ColModelTemp.HeaderText = "机型";
            this.ColModelTemp.Name = "ColModelTemp";
            this.ColModelTemp.Visible = false;
            // 
            // ColModel
            // 
            this.ColModel.DataPropertyName = "Model";
            this.ColModel.HeaderText = "型号";
            this.ColModel.Name = "ColModel";
            this.ColModel.ReadOnly = true;
            this.ColModel.Width = 200;
            // 
            // ColNum
            // 
            this.ColNum.DataPropertyName = "Num";
            this.ColNum.HeaderText = "数量";
            this.ColNum.Name = "ColNum";
            this.ColNum.ReadOnly = true;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExport.BackgroundImage")));
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(260, 361);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(99, 42);
            this.btnExport.TabIndex = 21;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dvgIDUSModel
            // 
            this.dvgIDUSModel.AllowUserToAddRows = false;
            this.dvgIDUSModel.AllowUserToOrderColumns = true;
            this.dvgIDUSModel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgIDUSModel.BackgroundColor = System.Drawing.Color.LightGray;
            this.dvgIDUSModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgIDUSModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColModelTemps,
            this.colIDUS,
            this.ColNum1});
            this.dvgIDUSModel.FileName = "";
            this.dvgIDUSModel.KeyFieldName = "ColModelTemps";
            this.dvgIDUSModel.Langeuage = "lang-zh";
            this.dvgIDUSModel.Location = new System.Drawing.Point(16, 191);
            this.dvgIDUSModel.Name = "dvgIDUSModel";
            this.dvgIDUSModel.PagerSize = 0;
            this.dvgIDUSModel.RowTemplate.Height = 23;
            this.dvgIDUSModel.ShowCheckBox = true;
            this.dvgIDUSModel.ShowRowPost = true;
            this.dvgIDUSModel.Size = new System.Drawing.Size(343, 164);
            this.dvgIDUSModel.TabIndex = 23;
            // 
            // ColModelTemps
            // 
            this.ColModelTemps.DataPropertyName = "Model";
            this.ColModelTemps.HeaderText = "机型";
            this.ColModelTemps.Name = "ColModelTemps";
            this.ColModelTemps.Visible = false;
            // 
            // colIDUS
            // 
            this.colIDUS.DataPropertyName = "Model";
            this.colIDUS.HeaderText = "型号";
            this.colIDUS.Name = "colIDUS";
            this.colIDUS.ReadOnly = true;
            this.colIDUS.Width = 200;
            // 
            // ColNum1
            // 
            this.ColNum1.DataPropertyName = "Num";
            this.ColNum1.HeaderText = "数量";
            this.ColNum1.Name = "ColNum1";
            this.ColNum1.ReadOnly = true;
            // 
            // lbodus
            // 
            this.lbodus.AutoSize = true;
            this.lbodus.Location = new System.Drawing.Point(12, 47);
            this.lbodus.Name = "lbodus";
            this.lbodus.Size = new System.Drawing.Size(55, 13);
            this.lbodus.TabIndex = 24;
            this.lbodus.Text = "外机单元";
            // 
            // lbIdus
            // 
            this.lbIdus.AutoSize = true;
            this.lbIdus.Location = new System.Drawing.Point(12, 175);
            this.lbIdus.Name = "lbIdus";
            this.lbIdus.Size = new System.Drawing.Size(55, 13);
            this.lbIdus.TabIndex = 25;
            this.lbIdus.Text = "内机单元";
            // 
            // FrmParameterTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 411);
            this.Controls.Add(this.lbIdus);
            this.Controls.Add(this.lbodus);
            this.Controls.Add(this.dvgIDUSModel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dvgODUSModel);
            this.Name = "FrmParameterTable";
            this.Load += new System.EventHandler(this.FrmParameterTable_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dvgODUSModel, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.dvgIDUSModel, 0);
            this.Controls.SetChildIndex(this.lbodus, 0);
            this.Controls.SetChildIndex(this.lbIdus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgIDUSModel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VALVAFEN.Comm.DataGridViewEx dvgODUSModel;
        public System.Windows.Forms.Button btnExport;
        private VALVAFEN.Comm.DataGridViewEx dvgIDUSModel;
        private System.Windows.Forms.Label lbodus;
        private System.Windows.Forms.Label lbIdus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModelTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModelTemps;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNum1;
    }
}
