using VALVAFEN.Comm;
namespace GarsaLin.Forms
{
    partial class FrmODURecommend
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
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.lblAreaID = new System.Windows.Forms.Label();
            this.cmbAreaId = new System.Windows.Forms.ComboBox();
            this.btndelete = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pageODU = new System.Windows.Forms.TabPage();
            this.pageNewwind = new System.Windows.Forms.TabPage();
            this.dgvODU = new DataGridViewEx();
            this.ID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FuncType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvNewWind = new DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OdusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsRecommend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabControl1.SuspendLayout();
            this.pageODU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvODU)).BeginInit();
            this.pageNewwind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewWind)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(657, 451);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 42);
            this.kbCancel.TabIndex = 11;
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
            this.kbOK.Location = new System.Drawing.Point(552, 451);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 12;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblAreaID
            // 
            this.lblAreaID.Location = new System.Drawing.Point(12, 42);
            this.lblAreaID.Name = "lblAreaID";
            this.lblAreaID.Size = new System.Drawing.Size(43, 20);
            this.lblAreaID.TabIndex = 14;
            this.lblAreaID.Text = "区域";
            this.lblAreaID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbAreaId
            // 
            this.cmbAreaId.FormattingEnabled = true;
            this.cmbAreaId.Location = new System.Drawing.Point(61, 43);
            this.cmbAreaId.Name = "cmbAreaId";
            this.cmbAreaId.Size = new System.Drawing.Size(121, 21);
            this.cmbAreaId.TabIndex = 15;
            this.cmbAreaId.SelectedIndexChanged += new System.EventHandler(this.cmbAC_SelectedIndexChanged);
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btndelete.FlatAppearance.BorderSize = 0;
            this.btndelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelete.ForeColor = System.Drawing.Color.White;
            this.btndelete.Location = new System.Drawing.Point(447, 451);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(99, 42);
            this.btndelete.TabIndex = 16;
            this.btndelete.Text = "删除";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pageODU);
            this.tabControl1.Controls.Add(this.pageNewwind);
            this.tabControl1.Location = new System.Drawing.Point(15, 70);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(736, 375);
            this.tabControl1.TabIndex = 17;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // pageODU
            // 
            this.pageODU.Controls.Add(this.dgvODU);
            this.pageODU.Location = new System.Drawing.Point(4, 22);
            this.pageODU.Name = "pageODU";
            this.pageODU.Padding = new System.Windows.Forms.Padding(3);
            this.pageODU.Size = new System.Drawing.Size(728, 349);
            this.pageODU.TabIndex = 0;
            this.pageODU.Text = "普通室外机推荐形式";
            this.pageODU.UseVisualStyleBackColor = true;
            // 
            // pageNewwind
            // 
            this.pageNewwind.Controls.Add(this.dgvNewWind);
            this.pageNewwind.Location = new System.Drawing.Point(4, 22);
            this.pageNewwind.Name = "pageNewwind";
            this.pageNewwind.Padding = new System.Windows.Forms.Padding(3);
            this.pageNewwind.Size = new System.Drawing.Size(728, 349);
            this.pageNewwind.TabIndex = 1;
            this.pageNewwind.Text = "大风量新风机对应外机";
            this.pageNewwind.UseVisualStyleBackColor = true;
            // 
            // dgvODU
            // 
            this.dgvODU.AllowUserToOrderColumns = true;
            this.dgvODU.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvODU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvODU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID1,
            this.AreaId1,
            this.BuildingTypeID,
            this.FuncType,
            this.Model,
            this.BuildingType,
            this.dataGridViewCheckBoxColumn1});
            this.dgvODU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvODU.FileName = null;
            this.dgvODU.KeyFieldName = "ID1";
            this.dgvODU.Langeuage = "lang-zh";
            this.dgvODU.Location = new System.Drawing.Point(3, 3);
            this.dgvODU.Name = "dgvODU";
            this.dgvODU.PagerSize = 0;
            this.dgvODU.ShowCheckBox = true;
            this.dgvODU.ShowRowPost = true;
            this.dgvODU.Size = new System.Drawing.Size(722, 343);
            this.dgvODU.TabIndex = 16;
            this.dgvODU.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvODU1_CellDoubleClick);
            this.dgvODU.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvODU_CellEndEdit);
            // 
            // ID1
            // 
            this.ID1.DataPropertyName = "ID";
            this.ID1.HeaderText = "ID";
            this.ID1.Name = "ID1";
            this.ID1.Visible = false;
            // 
            // AreaId1
            // 
            this.AreaId1.DataPropertyName = "AreaId";
            this.AreaId1.HeaderText = "AreaId";
            this.AreaId1.Name = "AreaId1";
            this.AreaId1.Visible = false;
            // 
            // BuildingTypeID
            // 
            this.BuildingTypeID.DataPropertyName = "BuildingTypeID";
            this.BuildingTypeID.HeaderText = "BuildingTypeID";
            this.BuildingTypeID.Name = "BuildingTypeID";
            this.BuildingTypeID.Visible = false;
            this.BuildingTypeID.Width = 160;
            // 
            // FuncType
            // 
            this.FuncType.DataPropertyName = "FuncType";
            this.FuncType.HeaderText = "FuncType";
            this.FuncType.Name = "FuncType";
            this.FuncType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FuncType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FuncType.Width = 150;
            // 
            // Model
            // 
            this.Model.DataPropertyName = "Model";
            this.Model.HeaderText = "Model";
            this.Model.Name = "Model";
            // 
            // BuildingType
            // 
            this.BuildingType.DataPropertyName = "BuildingType";
            this.BuildingType.HeaderText = "BuildingType";
            this.BuildingType.Name = "BuildingType";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsRecommend";
            this.dataGridViewCheckBoxColumn1.HeaderText = "IsRecommend";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvNewWind
            // 
            this.dgvNewWind.AllowUserToOrderColumns = true;
            this.dgvNewWind.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvNewWind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNewWind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.AreaId,
            this.OdusName,
            this.IdusName,
            this.IsRecommend});
            this.dgvNewWind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNewWind.FileName = null;
            this.dgvNewWind.KeyFieldName = "ID";
            this.dgvNewWind.Langeuage = "lang-zh";
            this.dgvNewWind.Location = new System.Drawing.Point(3, 3);
            this.dgvNewWind.Name = "dgvNewWind";
            this.dgvNewWind.PagerSize = 0;
            this.dgvNewWind.ShowCheckBox = true;
            this.dgvNewWind.ShowRowPost = true;
            this.dgvNewWind.Size = new System.Drawing.Size(722, 343);
            this.dgvNewWind.TabIndex = 15;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // AreaId
            // 
            this.AreaId.DataPropertyName = "AreaId";
            this.AreaId.HeaderText = "AreaId";
            this.AreaId.Name = "AreaId";
            this.AreaId.Visible = false;
            // 
            // OdusName
            // 
            this.OdusName.DataPropertyName = "OdusName";
            this.OdusName.HeaderText = "OdusName";
            this.OdusName.Name = "OdusName";
            this.OdusName.Width = 160;
            // 
            // IdusName
            // 
            this.IdusName.DataPropertyName = "IdusName";
            this.IdusName.HeaderText = "IdusName";
            this.IdusName.Name = "IdusName";
            this.IdusName.Width = 150;
            // 
            // IsRecommend
            // 
            this.IsRecommend.DataPropertyName = "IsRecommend";
            this.IsRecommend.HeaderText = "IsRecommend";
            this.IsRecommend.Name = "IsRecommend";
            this.IsRecommend.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsRecommend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FrmODURecommend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 518);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.cmbAreaId);
            this.Controls.Add(this.lblAreaID);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.kbCancel);
            this.Name = "FrmODURecommend";
            this.Text = "FrmOIDURecommend";
            this.Load += new System.EventHandler(this.FrmOIDURecommend_Load);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.lblAreaID, 0);
            this.Controls.SetChildIndex(this.cmbAreaId, 0);
            this.Controls.SetChildIndex(this.btndelete, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.pageODU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvODU)).EndInit();
            this.pageNewwind.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewWind)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button kbOK;
        private System.Windows.Forms.Label lblAreaID;
        private System.Windows.Forms.ComboBox cmbAreaId;
        public System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage pageODU;
        private DataGridViewEx dgvODU;
        private System.Windows.Forms.TabPage pageNewwind;
        private DataGridViewEx dgvNewWind;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AreaId;
        private System.Windows.Forms.DataGridViewTextBoxColumn OdusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdusName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsRecommend;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn AreaId1;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingTypeID;
        private System.Windows.Forms.DataGridViewComboBoxColumn FuncType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
    }
}
