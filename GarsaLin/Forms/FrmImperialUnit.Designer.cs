namespace GarsaLin.Forms
{
    partial class FrmImperialUnit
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
            this.dvgdataimport = new VALVAFEN.Comm.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMetric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIncth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAread = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bntFind = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.bntImport = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.bntDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dvgdataimport)).BeginInit();
            this.SuspendLayout();
            // 
            // dvgdataimport
            // 
            this.dvgdataimport.AllowUserToOrderColumns = true;
            this.dvgdataimport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgdataimport.BackgroundColor = System.Drawing.Color.White;
            this.dvgdataimport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgdataimport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.ColMetric,
            this.ColIncth,
            this.ColType,
            this.ColAread});
            this.dvgdataimport.FileName = "ID";
            this.dvgdataimport.KeyFieldName = "ID";
            this.dvgdataimport.Langeuage = "lang-zh";
            this.dvgdataimport.Location = new System.Drawing.Point(9, 80);
            this.dvgdataimport.Margin = new System.Windows.Forms.Padding(2);
            this.dvgdataimport.Name = "dvgdataimport";
            this.dvgdataimport.PagerSize = 0;
            this.dvgdataimport.RowTemplate.Height = 30;
            this.dvgdataimport.ShowCheckBox = true;
            this.dvgdataimport.ShowRowPost = true;
            this.dvgdataimport.Size = new System.Drawing.Size(423, 302);
            this.dvgdataimport.TabIndex = 9;
            this.dvgdataimport.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dvgdataimport_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // ColMetric
            // 
            this.ColMetric.DataPropertyName = "metric";
            this.ColMetric.HeaderText = "metric";
            this.ColMetric.Name = "ColMetric";
            // 
            // ColIncth
            // 
            this.ColIncth.DataPropertyName = "imperial";
            this.ColIncth.HeaderText = "imperial";
            this.ColIncth.Name = "ColIncth";
            // 
            // ColType
            // 
            this.ColType.DataPropertyName = "Type";
            this.ColType.HeaderText = "Type";
            this.ColType.Name = "ColType";
            // 
            // ColAread
            // 
            this.ColAread.DataPropertyName = "AreaId";
            this.ColAread.HeaderText = "Area";
            this.ColAread.Name = "ColAread";
            // 
            // bntFind
            // 
            this.bntFind.Location = new System.Drawing.Point(317, 38);
            this.bntFind.Margin = new System.Windows.Forms.Padding(2);
            this.bntFind.Name = "bntFind";
            this.bntFind.Size = new System.Drawing.Size(50, 25);
            this.bntFind.TabIndex = 10;
            this.bntFind.Text = "浏览";
            this.bntFind.UseVisualStyleBackColor = true;
            this.bntFind.Click += new System.EventHandler(this.bntFind_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(91, 38);
            this.txtPath.Margin = new System.Windows.Forms.Padding(2);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(202, 20);
            this.txtPath.TabIndex = 11;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(7, 42);
            this.lblFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(31, 13);
            this.lblFile.TabIndex = 12;
            this.lblFile.Text = "路径";
            // 
            // bntImport
            // 
            this.bntImport.Enabled = false;
            this.bntImport.Location = new System.Drawing.Point(370, 38);
            this.bntImport.Margin = new System.Windows.Forms.Padding(2);
            this.bntImport.Name = "bntImport";
            this.bntImport.Size = new System.Drawing.Size(50, 25);
            this.bntImport.TabIndex = 13;
            this.bntImport.Text = "导入";
            this.bntImport.UseVisualStyleBackColor = true;
            this.bntImport.Click += new System.EventHandler(this.bntImport_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(204, 398);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 14;
            this.kbOK.Text = "保存";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(321, 398);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(99, 42);
            this.kbCancel.TabIndex = 15;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.button1_Click);
            // 
            // bntDelete
            // 
            this.bntDelete.BackColor = System.Drawing.Color.Transparent;
            this.bntDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.bntDelete.FlatAppearance.BorderSize = 0;
            this.bntDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntDelete.ForeColor = System.Drawing.Color.White;
            this.bntDelete.Location = new System.Drawing.Point(91, 398);
            this.bntDelete.Name = "bntDelete";
            this.bntDelete.Size = new System.Drawing.Size(99, 42);
            this.bntDelete.TabIndex = 16;
            this.bntDelete.Text = "删除";
            this.bntDelete.UseVisualStyleBackColor = false;
            this.bntDelete.Click += new System.EventHandler(this.bntDelete_Click);
            // 
            // FrmImperialUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 456);
            this.Controls.Add(this.bntDelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.bntImport);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.bntFind);
            this.Controls.Add(this.dvgdataimport);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmImperialUnit";
            this.Text = "FrmImperialUnit";
            this.Controls.SetChildIndex(this.dvgdataimport, 0);
            this.Controls.SetChildIndex(this.bntFind, 0);
            this.Controls.SetChildIndex(this.txtPath, 0);
            this.Controls.SetChildIndex(this.lblFile, 0);
            this.Controls.SetChildIndex(this.bntImport, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.bntDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgdataimport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VALVAFEN.Comm.DataGridViewEx dvgdataimport;
        private System.Windows.Forms.Button bntFind;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Button bntImport;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button bntDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMetric;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIncth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAread;
    }
}
