#pragma warning disable 1591

namespace GarsaLin.Forms
{
    public partial class FrmOUDAndIDUTube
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
            this.btnDelete = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PageODU = new System.Windows.Forms.TabPage();
            this.dgvODU = new VALVAFEN.Comm.DataGridViewEx();
            this.PageIDU = new System.Windows.Forms.TabPage();
            this.dgvIDU = new VALVAFEN.Comm.DataGridViewEx();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbAreaid = new System.Windows.Forms.ComboBox();
            this.lblareaid = new System.Windows.Forms.Label();
            this.ID_ODU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaId_ODU = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Type_ODU = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OutdoorModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LTubeDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GTubeDiameter1_ODU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GTubeDiameter2_ODU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_IDU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaId_IDU = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Type_IDU = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MinEnergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxEnergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LTubeDiameter_IDU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GTubeDiameter1_IDU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GTubeDiameter2_IDU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.PageODU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvODU)).BeginInit();
            this.PageIDU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(478, 471);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(583, 471);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 17;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(688, 471);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 42);
            this.kbCancel.TabIndex = 16;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PageODU);
            this.tabControl1.Controls.Add(this.PageIDU);
            this.tabControl1.Location = new System.Drawing.Point(12, 101);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(776, 363);
            this.tabControl1.TabIndex = 19;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // PageODU
            // 
            this.PageODU.Controls.Add(this.dgvODU);
            this.PageODU.Location = new System.Drawing.Point(4, 22);
            this.PageODU.Name = "PageODU";
            this.PageODU.Padding = new System.Windows.Forms.Padding(3);
            this.PageODU.Size = new System.Drawing.Size(768, 337);
            this.PageODU.TabIndex = 0;
            this.PageODU.Text = "室外机";
            this.PageODU.UseVisualStyleBackColor = true;
            // 
            // dgvODU
            // 
            this.dgvODU.AllowUserToOrderColumns = true;
            this.dgvODU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvODU.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvODU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvODU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_ODU,
            this.AreaId_ODU,
            this.Type_ODU,
            this.OutdoorModel,
            this.LTubeDiameter,
            this.GTubeDiameter1_ODU,
            this.GTubeDiameter2_ODU});
            this.dgvODU.FileName = null;
            this.dgvODU.KeyFieldName = "ID_ODU";
            this.dgvODU.Langeuage = "lang-zh";
            this.dgvODU.Location = new System.Drawing.Point(6, 6);
            this.dgvODU.Name = "dgvODU";
            this.dgvODU.PagerSize = 0;
            this.dgvODU.ShowCheckBox = true;
            this.dgvODU.ShowRowPost = true;
            this.dgvODU.Size = new System.Drawing.Size(756, 325);
            this.dgvODU.TabIndex = 0;
            // 
            // PageIDU
            // 
            this.PageIDU.Controls.Add(this.dgvIDU);
            this.PageIDU.Location = new System.Drawing.Point(4, 22);
            this.PageIDU.Name = "PageIDU";
            this.PageIDU.Padding = new System.Windows.Forms.Padding(3);
            this.PageIDU.Size = new System.Drawing.Size(768, 337);
            this.PageIDU.TabIndex = 1;
            this.PageIDU.Text = "室内机";
            this.PageIDU.UseVisualStyleBackColor = true;
            // 
            // dgvIDU
            // 
            this.dgvIDU.AllowUserToOrderColumns = true;
            this.dgvIDU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvIDU.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvIDU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIDU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_IDU,
            this.AreaId_IDU,
            this.Type_IDU,
            this.MinEnergy,
            this.MaxEnergy,
            this.LTubeDiameter_IDU,
            this.GTubeDiameter1_IDU,
            this.GTubeDiameter2_IDU});
            this.dgvIDU.FileName = null;
            this.dgvIDU.KeyFieldName = "ID_IDU";
            this.dgvIDU.Langeuage = "lang-zh";
            this.dgvIDU.Location = new System.Drawing.Point(6, 6);
            this.dgvIDU.Name = "dgvIDU";
            this.dgvIDU.PagerSize = 0;
            this.dgvIDU.ShowCheckBox = true;
            this.dgvIDU.ShowRowPost = true;
            this.dgvIDU.Size = new System.Drawing.Size(756, 325);
            this.dgvIDU.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 45);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 20;
            this.lblType.Text = "类型";
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(64, 42);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(217, 21);
            this.cmbType.TabIndex = 21;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // cmbAreaid
            // 
            this.cmbAreaid.FormattingEnabled = true;
            this.cmbAreaid.Location = new System.Drawing.Point(64, 74);
            this.cmbAreaid.Name = "cmbAreaid";
            this.cmbAreaid.Size = new System.Drawing.Size(121, 21);
            this.cmbAreaid.TabIndex = 22;
            this.cmbAreaid.SelectedIndexChanged += new System.EventHandler(this.cmbAreaid_SelectedIndexChanged);
            // 
            // lblareaid
            // 
            this.lblareaid.AutoSize = true;
            this.lblareaid.Location = new System.Drawing.Point(12, 77);
            this.lblareaid.Name = "lblareaid";
            this.lblareaid.Size = new System.Drawing.Size(31, 13);
            this.lblareaid.TabIndex = 23;
            this.lblareaid.Text = "区域";
            // 
            // ID_ODU
            // 
            this.ID_ODU.DataPropertyName = "ID";
            this.ID_ODU.HeaderText = "ID";
            this.ID_ODU.Name = "ID_ODU";
            this.ID_ODU.Visible = false;
            // 
            // AreaId_ODU
            // 
            this.AreaId_ODU.DataPropertyName = "AreaId";
            this.AreaId_ODU.HeaderText = "AreaId";
            this.AreaId_ODU.Name = "AreaId_ODU";
            this.AreaId_ODU.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AreaId_ODU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Type_ODU
            // 
            this.Type_ODU.DataPropertyName = "Type";
            this.Type_ODU.HeaderText = "Type";
            this.Type_ODU.Name = "Type_ODU";
            this.Type_ODU.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Type_ODU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // OutdoorModel
            // 
            this.OutdoorModel.DataPropertyName = "OutdoorModel";
            this.OutdoorModel.HeaderText = "ODU";
            this.OutdoorModel.Name = "OutdoorModel";
            this.OutdoorModel.Width = 110;
            // 
            // LTubeDiameter
            // 
            this.LTubeDiameter.DataPropertyName = "LTubeDiameter";
            this.LTubeDiameter.HeaderText = "Liquid Pipe(mm)";
            this.LTubeDiameter.Name = "LTubeDiameter";
            this.LTubeDiameter.Width = 110;
            // 
            // GTubeDiameter1_ODU
            // 
            this.GTubeDiameter1_ODU.DataPropertyName = "GTubeDiameter1";
            this.GTubeDiameter1_ODU.FillWeight = 110F;
            this.GTubeDiameter1_ODU.HeaderText = "Gas Pip(Low pressure)|(mm)";
            this.GTubeDiameter1_ODU.Name = "GTubeDiameter1_ODU";
            this.GTubeDiameter1_ODU.Width = 120;
            // 
            // GTubeDiameter2_ODU
            // 
            this.GTubeDiameter2_ODU.DataPropertyName = "GTubeDiameter2";
            this.GTubeDiameter2_ODU.FillWeight = 110F;
            this.GTubeDiameter2_ODU.HeaderText = "Gas Pip(high pressure)|(mm)";
            this.GTubeDiameter2_ODU.Name = "GTubeDiameter2_ODU";
            this.GTubeDiameter2_ODU.Width = 120;
            // 
            // ID_IDU
            // 
            this.ID_IDU.DataPropertyName = "ID";
            this.ID_IDU.HeaderText = "ID";
            this.ID_IDU.Name = "ID_IDU";
            this.ID_IDU.Visible = false;
            // 
            // AreaId_IDU
            // 
            this.AreaId_IDU.DataPropertyName = "AreaId";
            this.AreaId_IDU.HeaderText = "AreaId";
            this.AreaId_IDU.Name = "AreaId_IDU";
            this.AreaId_IDU.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AreaId_IDU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Type_IDU
            // 
            this.Type_IDU.DataPropertyName = "Type";
            this.Type_IDU.HeaderText = "Type";
            this.Type_IDU.Name = "Type_IDU";
            this.Type_IDU.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Type_IDU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // MinEnergy
            // 
            this.MinEnergy.DataPropertyName = "MinEnergy";
            this.MinEnergy.HeaderText = "Minimum Total rated capacity";
            this.MinEnergy.Name = "MinEnergy";
            // 
            // MaxEnergy
            // 
            this.MaxEnergy.DataPropertyName = "MaxEnergy";
            this.MaxEnergy.HeaderText = "Maximum Total rated capacity";
            this.MaxEnergy.Name = "MaxEnergy";
            // 
            // LTubeDiameter_IDU
            // 
            this.LTubeDiameter_IDU.DataPropertyName = "LTubeDiameter";
            this.LTubeDiameter_IDU.HeaderText = "Liquid Pipe(mm)";
            this.LTubeDiameter_IDU.Name = "LTubeDiameter_IDU";
            // 
            // GTubeDiameter1_IDU
            // 
            this.GTubeDiameter1_IDU.DataPropertyName = "GTubeDiameter1";
            this.GTubeDiameter1_IDU.HeaderText = "Gas Pip(low pressure)|(mm)";
            this.GTubeDiameter1_IDU.Name = "GTubeDiameter1_IDU";
            this.GTubeDiameter1_IDU.Width = 120;
            // 
            // GTubeDiameter2_IDU
            // 
            this.GTubeDiameter2_IDU.DataPropertyName = "GTubeDiameter2";
            this.GTubeDiameter2_IDU.HeaderText = "Gas Pip(high  pressure)|(mm)";
            this.GTubeDiameter2_IDU.Name = "GTubeDiameter2_IDU";
            this.GTubeDiameter2_IDU.Width = 120;
            // 
            // FrmOUDAndIDUTube
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 518);
            this.Controls.Add(this.lblareaid);
            this.Controls.Add(this.cmbAreaid);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.kbCancel);
            this.Name = "FrmOUDAndIDUTube";
            this.Text = "FrmOUDAndIDUTube";
            this.Load += new System.EventHandler(this.FrmOUDAndIDUTube_Load);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.cmbType, 0);
            this.Controls.SetChildIndex(this.cmbAreaid, 0);
            this.Controls.SetChildIndex(this.lblareaid, 0);
            this.tabControl1.ResumeLayout(false);
            this.PageODU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvODU)).EndInit();
            this.PageIDU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.Button kbOK;
        protected System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PageODU;
        private VALVAFEN.Comm.DataGridViewEx dgvODU;
        private System.Windows.Forms.TabPage PageIDU;
        private VALVAFEN.Comm.DataGridViewEx dgvIDU;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbAreaid;
        private System.Windows.Forms.Label lblareaid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_ODU;
        private System.Windows.Forms.DataGridViewComboBoxColumn AreaId_ODU;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type_ODU;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutdoorModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn LTubeDiameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn GTubeDiameter1_ODU;
        private System.Windows.Forms.DataGridViewTextBoxColumn GTubeDiameter2_ODU;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_IDU;
        private System.Windows.Forms.DataGridViewComboBoxColumn AreaId_IDU;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type_IDU;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinEnergy;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxEnergy;
        private System.Windows.Forms.DataGridViewTextBoxColumn LTubeDiameter_IDU;
        private System.Windows.Forms.DataGridViewTextBoxColumn GTubeDiameter1_IDU;
        private System.Windows.Forms.DataGridViewTextBoxColumn GTubeDiameter2_IDU;


    }
}
#pragma warning restore 1591
