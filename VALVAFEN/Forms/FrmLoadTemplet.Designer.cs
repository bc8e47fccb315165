namespace VALVAFEN.Forms
{
    partial class FrmLoadTemplet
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
            this.lbltitle = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.Templetkdgv = new System.Windows.Forms.DataGridView();
            this.dcCheckDown = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcTempletName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcStates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.Templetkdgv)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(354, 534);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(238, 534);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(23, 2);
            this.lblFormText.Size = new System.Drawing.Size(0, 17);
            this.lblFormText.Text = "";
            // 
            // lbltitle
            // 
            this.lbltitle.Location = new System.Drawing.Point(14, 40);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(75, 22);
            this.lbltitle.TabIndex = 12;
            this.lbltitle.Text = "样板间列表:";
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(383, 40);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(65, 22);
            this.chkAll.TabIndex = 13;
            this.chkAll.Text = "全选";
            this.chkAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAll.Click += new System.EventHandler(this.AllkChkbx_Click);
            // 
            // Templetkdgv
            // 
            this.Templetkdgv.AllowUserToAddRows = false;
            this.Templetkdgv.AllowUserToDeleteRows = false;
            this.Templetkdgv.ColumnHeadersHeight = 30;
            this.Templetkdgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcCheckDown,
            this.dcTempletName,
            this.dcStates});
            this.Templetkdgv.Location = new System.Drawing.Point(16, 70);
            this.Templetkdgv.Name = "Templetkdgv";
            this.Templetkdgv.RowHeadersWidth = 25;
            this.Templetkdgv.RowTemplate.Height = 23;
            this.Templetkdgv.Size = new System.Drawing.Size(434, 446);
            this.Templetkdgv.TabIndex = 14;
            this.Templetkdgv.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Templetkdgv_CellMouseClick);
            // 
            // dcCheckDown
            // 
            this.dcCheckDown.HeaderText = "选中";
            this.dcCheckDown.Name = "dcCheckDown";
            this.dcCheckDown.Width = 40;
            // 
            // dcTempletName
            // 
            this.dcTempletName.HeaderText = "样板间名称";
            this.dcTempletName.Name = "dcTempletName";
            this.dcTempletName.ReadOnly = true;
            this.dcTempletName.Width = 280;
            // 
            // dcStates
            // 
            this.dcStates.HeaderText = "审核状态";
            this.dcStates.Name = "dcStates";
            this.dcStates.ReadOnly = true;
            this.dcStates.Width = 70;
            // 
            // FrmLoadTemplet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 588);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.lbltitle);
            this.Controls.Add(this.Templetkdgv);
            this.Name = "FrmLoadTemplet";
            this.Text = "FrmLoadTemplet";
            this.Load += new System.EventHandler(this.FrmLoadTemplet_Load);
            this.Controls.SetChildIndex(this.Templetkdgv, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.lbltitle, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.chkAll, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Templetkdgv)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbltitle;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.DataGridView Templetkdgv;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcCheckDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcTempletName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcStates;
    }
}
