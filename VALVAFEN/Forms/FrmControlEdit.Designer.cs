namespace VALVAFEN.Forms
{
    partial class FrmControlEdit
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
            this.dvgparts = new System.Windows.Forms.DataGridView();
            this.dcColControlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColControlModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColdescribe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(745, 422);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(627, 422);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToAddRows = false;
            this.dvgparts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dvgparts.ColumnHeadersHeight = 25;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcColControlName,
            this.dcColArea,
            this.dcColControlModel,
            this.dcColRemark,
            this.dcColdescribe});
            this.dvgparts.Location = new System.Drawing.Point(12, 33);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.RowHeadersWidth = 21;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.Size = new System.Drawing.Size(830, 378);
            this.dvgparts.TabIndex = 13;
            // 
            // dcColControlName
            // 
            this.dcColControlName.HeaderText = "集中控制方案";
            this.dcColControlName.Name = "dcColControlName";
            // 
            // dcColArea
            // 
            this.dcColArea.HeaderText = "地区";
            this.dcColArea.Name = "dcColArea";
            // 
            // dcColControlModel
            // 
            this.dcColControlModel.HeaderText = "型号";
            this.dcColControlModel.Name = "dcColControlModel";
            // 
            // dcColRemark
            // 
            this.dcColRemark.HeaderText = "基本功能";
            this.dcColRemark.Name = "dcColRemark";
            this.dcColRemark.Width = 300;
            // 
            // dcColdescribe
            // 
            this.dcColdescribe.HeaderText = "功能说明";
            this.dcColdescribe.Name = "dcColdescribe";
            this.dcColdescribe.Width = 200;
            // 
            // FrmControlEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 480);
            this.Controls.Add(this.dvgparts);
            this.Name = "FrmControlEdit";
            this.Text = "FrmControlEdit";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dvgparts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColControlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColControlModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColdescribe;
    }
}
