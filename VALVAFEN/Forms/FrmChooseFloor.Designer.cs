namespace VALVAFEN.Forms
{
    partial class FrmChooseFloor
    {
        private System.Windows.Forms.Label lbltitle;
        private VALVAFEN.Comm.DataGridViewEx dvgFloor;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Floorid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChooseFloor));
            this.lbltitle = new System.Windows.Forms.Label();
            this.dvgFloor = new VALVAFEN.Comm.DataGridViewEx();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.Floorid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgFloor)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltitle
            // 
            this.lbltitle.AutoSize = true;
            this.lbltitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltitle.Location = new System.Drawing.Point(8, 41);
            this.lbltitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(88, 16);
            this.lbltitle.TabIndex = 9;
            this.lbltitle.Text = "系统列表：";
            // 
            // dvgFloor
            // 
            this.dvgFloor.AllowUserToAddRows = false;
            this.dvgFloor.AllowUserToDeleteRows = false;
            this.dvgFloor.AllowUserToOrderColumns = true;
            this.dvgFloor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgFloor.BackgroundColor = System.Drawing.Color.White;
            this.dvgFloor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgFloor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Floorid,
            this.ColName});
            this.dvgFloor.FileName = null;
            this.dvgFloor.KeyFieldName = "Floorid";
            this.dvgFloor.Langeuage = "lang-zh";
            this.dvgFloor.Location = new System.Drawing.Point(11, 71);
            this.dvgFloor.Margin = new System.Windows.Forms.Padding(2);
            this.dvgFloor.Name = "dvgFloor";
            this.dvgFloor.PagerSize = 0;
            this.dvgFloor.RowTemplate.Height = 30;
            this.dvgFloor.ShowCheckBox = true;
            this.dvgFloor.ShowRowPost = true;
            this.dvgFloor.Size = new System.Drawing.Size(273, 143);
            this.dvgFloor.TabIndex = 10;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbOK.BackgroundImage")));
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(82, 230);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 22;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbCancel.BackgroundImage")));
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(181, 230);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(99, 42);
            this.kbCancel.TabIndex = 23;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // Floorid
            // 
            this.Floorid.DataPropertyName = "Floorid";
            this.Floorid.HeaderText = "系统id";
            this.Floorid.Name = "Floorid";
            this.Floorid.Visible = false;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "FloorName";
            this.ColName.HeaderText = "SystemName";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            this.ColName.Width = 200;
            // 
            // FrmChooseFloor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 283);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dvgFloor);
            this.Controls.Add(this.lbltitle);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmChooseFloor";
            this.Text = "FrmChooseFloor";
            this.Shown += new System.EventHandler(this.FrmChooseFloor_Shown);
            this.Controls.SetChildIndex(this.lbltitle, 0);
            this.Controls.SetChildIndex(this.dvgFloor, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgFloor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
