namespace GarsaLin.Forms
{
    partial class FrmError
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
            this.dgv = new VALVAFEN.Comm.DataGridViewEx();
            this.AutoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(694, 402);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(582, 402);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            this.dgv.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AutoNum,
            this.Content});
            this.dgv.FileName = null;
            this.dgv.KeyFieldName = null;
            this.dgv.Langeuage = "lang-zh";
            this.dgv.Location = new System.Drawing.Point(12, 46);
            this.dgv.Name = "dgv";
            this.dgv.PagerSize = 0;
            this.dgv.RowHeadersWidth = 21;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.ShowCheckBox = false;
            this.dgv.ShowRowPost = false;
            this.dgv.Size = new System.Drawing.Size(776, 349);
            this.dgv.TabIndex = 14;
            // 
            // AutoNum
            // 
            this.AutoNum.DataPropertyName = "ID";
            this.AutoNum.FillWeight = 20.30457F;
            this.AutoNum.HeaderText = "序号";
            this.AutoNum.Name = "AutoNum";
            this.AutoNum.ReadOnly = true;
            // 
            // Content
            // 
            this.Content.DataPropertyName = "ErrorMsg";
            this.Content.FillWeight = 179.6954F;
            this.Content.HeaderText = "错误内容";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            // 
            // FrmError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 456);
            this.Controls.Add(this.dgv);
            this.Name = "FrmError";
            this.Text = "FrmError";
            this.Load += new System.EventHandler(this.FrmError_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dgv, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        private VALVAFEN.Comm.DataGridViewEx dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Content;
    }
}
