namespace GarsaLin.Forms
{
    partial class FrmRoomIdus
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox2;
        private VALVAFEN.Comm.DataGridViewEx dgvOptionIdus;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        int areaid = 1;
        private System.Windows.Forms.GroupBox groupBox1;
        private VALVAFEN.Comm.DataGridViewEx dgvRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private System.Windows.Forms.Label lblAreaID;
        private System.Windows.Forms.ComboBox cmbAreaId;
        private System.Windows.Forms.TextBox txtRoom;
        private System.Windows.Forms.Label lblRoom;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvOptionIdus = new VALVAFEN.Comm.DataGridViewEx();
            this.ID_IDU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndoorSerialId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRoom = new System.Windows.Forms.TextBox();
            this.lblRoom = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvRoom = new VALVAFEN.Comm.DataGridViewEx();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAreaID = new System.Windows.Forms.Label();
            this.cmbAreaId = new System.Windows.Forms.ComboBox();
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.btndelete = new System.Windows.Forms.Button();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Room_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.room = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptionIdus)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoom)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvOptionIdus);
            this.groupBox2.Location = new System.Drawing.Point(368, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(379, 404);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "可选推荐内机系列";
            // 
            // dgvOptionIdus
            // 
            this.dgvOptionIdus.AllowUserToOrderColumns = true;
            this.dgvOptionIdus.AllowUserToResizeRows = false;
            this.dgvOptionIdus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvOptionIdus.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOptionIdus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOptionIdus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOptionIdus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_IDU,
            this.Area_ID,
            this.RoomId,
            this.IndoorSerialId,
            this.sort});
            this.dgvOptionIdus.FileName = null;
            this.dgvOptionIdus.KeyFieldName = "ID_IDU";
            this.dgvOptionIdus.Langeuage = "lang-zh";
            this.dgvOptionIdus.Location = new System.Drawing.Point(6, 19);
            this.dgvOptionIdus.Name = "dgvOptionIdus";
            this.dgvOptionIdus.PagerSize = 0;
            this.dgvOptionIdus.RowHeadersVisible = false;
            this.dgvOptionIdus.RowTemplate.Height = 23;
            this.dgvOptionIdus.ShowCheckBox = true;
            this.dgvOptionIdus.ShowRowPost = true;
            this.dgvOptionIdus.Size = new System.Drawing.Size(367, 379);
            this.dgvOptionIdus.TabIndex = 0;
            this.dgvOptionIdus.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // ID_IDU
            // 
            this.ID_IDU.DataPropertyName = "ID";
            this.ID_IDU.HeaderText = "ID";
            this.ID_IDU.Name = "ID_IDU";
            this.ID_IDU.Visible = false;
            // 
            // Area_ID
            // 
            this.Area_ID.DataPropertyName = "AreaId";
            this.Area_ID.HeaderText = "AreaId";
            this.Area_ID.Name = "Area_ID";
            this.Area_ID.Visible = false;
            // 
            // RoomId
            // 
            this.RoomId.HeaderText = "RoomId";
            this.RoomId.Name = "RoomId";
            this.RoomId.Visible = false;
            // 
            // IndoorSerialId
            // 
            this.IndoorSerialId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IndoorSerialId.DataPropertyName = "IndoorSerialId";
            this.IndoorSerialId.HeaderText = "IndoorSeries";
            this.IndoorSerialId.Name = "IndoorSerialId";
            this.IndoorSerialId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IndoorSerialId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // sort
            // 
            this.sort.DataPropertyName = "DisPlay";
            this.sort.HeaderText = "sort";
            this.sort.Name = "sort";
            // 
            // txtRoom
            // 
            this.txtRoom.Location = new System.Drawing.Point(494, 88);
            this.txtRoom.Name = "txtRoom";
            this.txtRoom.ReadOnly = true;
            this.txtRoom.Size = new System.Drawing.Size(188, 20);
            this.txtRoom.TabIndex = 17;
            // 
            // lblRoom
            // 
            this.lblRoom.Location = new System.Drawing.Point(368, 88);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(120, 20);
            this.lblRoom.TabIndex = 16;
            this.lblRoom.Text = "所选房间";
            this.lblRoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvRoom);
            this.groupBox1.Location = new System.Drawing.Point(12, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 431);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "房间类型";
            // 
            // dgvRoom
            // 
            this.dgvRoom.AllowUserToAddRows = false;
            this.dgvRoom.AllowUserToDeleteRows = false;
            this.dgvRoom.AllowUserToOrderColumns = true;
            this.dgvRoom.AllowUserToResizeRows = false;
            this.dgvRoom.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvRoom.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoom.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRoom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoom.ColumnHeadersVisible = false;
            this.dgvRoom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Room_Id,
            this.room});
            this.dgvRoom.FileName = null;
            this.dgvRoom.KeyFieldName = "ID";
            this.dgvRoom.Langeuage = "lang-zh";
            this.dgvRoom.Location = new System.Drawing.Point(11, 19);
            this.dgvRoom.Name = "dgvRoom";
            this.dgvRoom.PagerSize = 0;
            this.dgvRoom.RowHeadersVisible = false;
            this.dgvRoom.RowTemplate.Height = 23;
            this.dgvRoom.ShowCheckBox = false;
            this.dgvRoom.ShowRowPost = true;
            this.dgvRoom.Size = new System.Drawing.Size(330, 405);
            this.dgvRoom.TabIndex = 0;
            this.dgvRoom.SelectionChanged += new System.EventHandler(this.dataGridView2_SelectionChanged);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "SELECT";
            this.dataGridViewCheckBoxColumn1.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "内机";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DISPLAY";
            this.dataGridViewTextBoxColumn2.HeaderText = "排序";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 30;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "房间";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // lblAreaID
            // 
            this.lblAreaID.Location = new System.Drawing.Point(16, 51);
            this.lblAreaID.Name = "lblAreaID";
            this.lblAreaID.Size = new System.Drawing.Size(45, 20);
            this.lblAreaID.TabIndex = 15;
            this.lblAreaID.Text = "区域";
            this.lblAreaID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbAreaId
            // 
            this.cmbAreaId.FormattingEnabled = true;
            this.cmbAreaId.Location = new System.Drawing.Point(67, 50);
            this.cmbAreaId.Name = "cmbAreaId";
            this.cmbAreaId.Size = new System.Drawing.Size(121, 21);
            this.cmbAreaId.TabIndex = 16;
            this.cmbAreaId.SelectedIndexChanged += new System.EventHandler(this.cmbAreaId_SelectedIndexChanged);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(648, 524);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 42);
            this.kbCancel.TabIndex = 19;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(543, 524);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 18;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btndelete.FlatAppearance.BorderSize = 0;
            this.btndelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelete.ForeColor = System.Drawing.Color.White;
            this.btndelete.Location = new System.Drawing.Point(438, 525);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(99, 42);
            this.btndelete.TabIndex = 20;
            this.btndelete.Text = "删除";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // Room_Id
            // 
            this.Room_Id.DataPropertyName = "RoomId";
            this.Room_Id.HeaderText = "Roomn_Id";
            this.Room_Id.Name = "Room_Id";
            this.Room_Id.Visible = false;
            // 
            // room
            // 
            this.room.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.room.HeaderText = "房间";
            this.room.Name = "room";
            this.room.ReadOnly = true;
            // 
            // FrmRoomIdus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 589);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.txtRoom);
            this.Controls.Add(this.cmbAreaId);
            this.Controls.Add(this.lblRoom);
            this.Controls.Add(this.lblAreaID);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "FrmRoomIdus";
            this.Text = "FrmRoomIdusRecommand";
            this.Load += new System.EventHandler(this.FrmRoomIdus_Load);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lblAreaID, 0);
            this.Controls.SetChildIndex(this.lblRoom, 0);
            this.Controls.SetChildIndex(this.cmbAreaId, 0);
            this.Controls.SetChildIndex(this.txtRoom, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btndelete, 0);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptionIdus)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        string RoomID = string.Empty;
        string member = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_IDU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoomId;
        private System.Windows.Forms.DataGridViewComboBoxColumn IndoorSerialId;
        private System.Windows.Forms.DataGridViewTextBoxColumn sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Room_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn room;
        private static System.Windows.Forms.DataGridViewDataErrorEventHandler td;
    }
}
