namespace VALVAFEN.Forms
{
    partial class FrmRoomEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRoomEdit));
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.kryptonPanel = new System.Windows.Forms.Panel();
            this.btndelete = new System.Windows.Forms.Button();
            this.txt_Remark = new System.Windows.Forms.TextBox();
            this.bntFind = new System.Windows.Forms.Button();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.lbpath = new System.Windows.Forms.Label();
            this.btnimport = new System.Windows.Forms.Button();
            this.dgvRooms = new VALVAFEN.Comm.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColRoomTypeCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColRoomTypeEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColCool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColheat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColWind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColReMarkEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColReMarkCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRooms)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbCancel.BackgroundImage")));
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(642, 463);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(99, 39);
            this.kbCancel.TabIndex = 22;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbOK.BackgroundImage")));
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(537, 463);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 21;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kbCancel);
            this.kryptonPanel.Controls.Add(this.kbOK);
            this.kryptonPanel.Controls.Add(this.btndelete);
            this.kryptonPanel.Controls.Add(this.txt_Remark);
            this.kryptonPanel.Controls.Add(this.bntFind);
            this.kryptonPanel.Controls.Add(this.txt_path);
            this.kryptonPanel.Controls.Add(this.lbpath);
            this.kryptonPanel.Controls.Add(this.btnimport);
            this.kryptonPanel.Controls.Add(this.dgvRooms);
            this.kryptonPanel.Location = new System.Drawing.Point(12, 32);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(776, 511);
            this.kryptonPanel.TabIndex = 0;
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btndelete.BackgroundImage")));
            this.btndelete.FlatAppearance.BorderSize = 0;
            this.btndelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelete.ForeColor = System.Drawing.Color.White;
            this.btndelete.Location = new System.Drawing.Point(432, 463);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(99, 39);
            this.btndelete.TabIndex = 19;
            this.btndelete.Text = "删除";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // txt_Remark
            // 
            this.txt_Remark.Location = new System.Drawing.Point(0, 425);
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Size = new System.Drawing.Size(769, 33);
            this.txt_Remark.TabIndex = 18;
            // 
            // bntFind
            // 
            this.bntFind.Location = new System.Drawing.Point(525, 8);
            this.bntFind.Name = "bntFind";
            this.bntFind.Size = new System.Drawing.Size(64, 28);
            this.bntFind.TabIndex = 16;
            this.bntFind.Text = "浏览";
            this.bntFind.UseVisualStyleBackColor = true;
            this.bntFind.Click += new System.EventHandler(this.bntFind_Click);
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(59, 13);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(450, 21);
            this.txt_path.TabIndex = 15;
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(12, 16);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(41, 12);
            this.lbpath.TabIndex = 14;
            this.lbpath.Text = "路径：";
            // 
            // btnimport
            // 
            this.btnimport.Location = new System.Drawing.Point(595, 8);
            this.btnimport.Name = "btnimport";
            this.btnimport.Size = new System.Drawing.Size(64, 28);
            this.btnimport.TabIndex = 13;
            this.btnimport.Text = "导入";
            this.btnimport.UseVisualStyleBackColor = true;
            this.btnimport.Click += new System.EventHandler(this.btnimport_Click);
            // 
            // dgvRooms
            // 
            this.dgvRooms.AllowUserToAddRows = false;
            this.dgvRooms.AllowUserToOrderColumns = true;
            this.dgvRooms.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvRooms.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvRooms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRooms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.dcColRoomTypeCN,
            this.dcColRoomTypeEN,
            this.dcColCool,
            this.dcColheat,
            this.dcColWind,
            this.MaxLoad,
            this.Sort,
            this.dcColReMarkEN,
            this.dcColReMarkCN});
            this.dgvRooms.FileName = null;
            this.dgvRooms.GridColor = System.Drawing.SystemColors.Control;
            this.dgvRooms.KeyFieldName = "ID";
            this.dgvRooms.Langeuage = "lang-zh";
            this.dgvRooms.Location = new System.Drawing.Point(4, 42);
            this.dgvRooms.Name = "dgvRooms";
            this.dgvRooms.PagerSize = 0;
            this.dgvRooms.RowTemplate.Height = 23;
            this.dgvRooms.ShowCheckBox = true;
            this.dgvRooms.ShowRowPost = true;
            this.dgvRooms.Size = new System.Drawing.Size(769, 377);
            this.dgvRooms.TabIndex = 12;
            this.dgvRooms.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvRooms_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // dcColRoomTypeCN
            // 
            this.dcColRoomTypeCN.DataPropertyName = "Type_Chinese";
            this.dcColRoomTypeCN.HeaderText = "房间类型(中文)";
            this.dcColRoomTypeCN.Name = "dcColRoomTypeCN";
            this.dcColRoomTypeCN.Width = 110;
            // 
            // dcColRoomTypeEN
            // 
            this.dcColRoomTypeEN.DataPropertyName = "Type_English";
            this.dcColRoomTypeEN.HeaderText = "房间类型(英文)";
            this.dcColRoomTypeEN.Name = "dcColRoomTypeEN";
            // 
            // dcColCool
            // 
            this.dcColCool.DataPropertyName = "CoolLoad";
            this.dcColCool.HeaderText = "制冷(kW）";
            this.dcColCool.Name = "dcColCool";
            this.dcColCool.ToolTipText = "dcColCool";
            this.dcColCool.Width = 110;
            // 
            // dcColheat
            // 
            this.dcColheat.DataPropertyName = "HeatLoad";
            this.dcColheat.HeaderText = "制热(kW)";
            this.dcColheat.Name = "dcColheat";
            this.dcColheat.Width = 110;
            // 
            // dcColWind
            // 
            this.dcColWind.DataPropertyName = "WindLoad";
            this.dcColWind.HeaderText = "风量负荷";
            this.dcColWind.Name = "dcColWind";
            this.dcColWind.Width = 110;
            // 
            // MaxLoad
            // 
            this.MaxLoad.DataPropertyName = "MaxLoad";
            this.MaxLoad.HeaderText = "最大室内机容量";
            this.MaxLoad.Name = "MaxLoad";
            // 
            // Sort
            // 
            this.Sort.DataPropertyName = "SortNumber";
            this.Sort.HeaderText = "排序";
            this.Sort.Name = "Sort";
            // 
            // dcColReMarkEN
            // 
            this.dcColReMarkEN.DataPropertyName = "Comment_Chinese";
            this.dcColReMarkEN.HeaderText = "Remark";
            this.dcColReMarkEN.Name = "dcColReMarkEN";
            this.dcColReMarkEN.Visible = false;
            // 
            // dcColReMarkCN
            // 
            this.dcColReMarkCN.DataPropertyName = "Comment_Chinese";
            this.dcColReMarkCN.HeaderText = "Remark";
            this.dcColReMarkCN.Name = "dcColReMarkCN";
            this.dcColReMarkCN.Visible = false;
            // 
            // FrmRoomEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 554);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "FrmRoomEdit";
            this.Text = "FrmRoomEdit";
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRooms)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel kryptonPanel;
        private VALVAFEN.Comm.DataGridViewEx dgvRooms;
        private System.Windows.Forms.Button btnimport;
        private System.Windows.Forms.Button bntFind;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Label lbpath;
        private System.Windows.Forms.TextBox txt_Remark;
        public System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.Button kbOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColRoomTypeCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColRoomTypeEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColCool;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColheat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColWind;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColReMarkEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColReMarkCN;
    }
}
