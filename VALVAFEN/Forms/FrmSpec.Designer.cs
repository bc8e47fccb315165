namespace VALVAFEN.Forms
{
    partial class FrmSpec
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
            this.kryptonPanel = new System.Windows.Forms.Panel();
            this.gbEInfo = new System.Windows.Forms.GroupBox();
            this.kryptonNavigator1 = new System.Windows.Forms.TabControl();
            this.pageIdus = new System.Windows.Forms.TabPage();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvRoomsIdusAll = new VALVAFEN.Comm.DataGridViewEx();
            this.dccmbIdusCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcConductingSectional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConductingSectional_im = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcGroundSectional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroundSectional_im = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRoomsIdus = new VALVAFEN.Comm.DataGridViewEx();
            this.dcModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcBreaker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPLineDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPLineDia_im = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPLineCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPhases = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pageOdus = new System.Windows.Forms.TabPage();
            this.dgvRoomsOdus = new VALVAFEN.Comm.DataGridViewEx();
            this.dcoModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcoBreaker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcoPLineDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PLineDia_odu_im = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcoPLineCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcoPhases = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboProject = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.kryptonPanel.SuspendLayout();
            this.gbEInfo.SuspendLayout();
            this.kryptonNavigator1.SuspendLayout();
            this.pageIdus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsIdusAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsIdus)).BeginInit();
            this.pageOdus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsOdus)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(649, 537);
            this.kbCancel.Size = new System.Drawing.Size(93, 42);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(534, 537);
            this.kbOK.Size = new System.Drawing.Size(100, 42);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.gbEInfo);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 29);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(758, 571);
            this.kryptonPanel.TabIndex = 0;
            // 
            // gbEInfo
            // 
            this.gbEInfo.Controls.Add(this.kryptonNavigator1);
            this.gbEInfo.Controls.Add(this.cboProject);
            this.gbEInfo.Controls.Add(this.lblName);
            this.gbEInfo.Location = new System.Drawing.Point(12, 8);
            this.gbEInfo.Name = "gbEInfo";
            this.gbEInfo.Size = new System.Drawing.Size(734, 488);
            this.gbEInfo.TabIndex = 1;
            this.gbEInfo.TabStop = false;
            this.gbEInfo.Text = "电气单元信息";
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonNavigator1.Controls.Add(this.pageIdus);
            this.kryptonNavigator1.Controls.Add(this.pageOdus);
            this.kryptonNavigator1.Location = new System.Drawing.Point(6, 57);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(722, 425);
            this.kryptonNavigator1.TabIndex = 42;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedIndexChanged += new System.EventHandler(this.kryptonNavigator1_SelectedPageChanged);
            // 
            // pageIdus
            // 
            this.pageIdus.Controls.Add(this.lblTitle);
            this.pageIdus.Controls.Add(this.dgvRoomsIdusAll);
            this.pageIdus.Controls.Add(this.dgvRoomsIdus);
            this.pageIdus.Location = new System.Drawing.Point(4, 22);
            this.pageIdus.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageIdus.Name = "pageIdus";
            this.pageIdus.Size = new System.Drawing.Size(714, 399);
            this.pageIdus.TabIndex = 0;
            this.pageIdus.Text = "内机单元信息";
            // 
            // lblTitle
            // 
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(5, 214);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(223, 22);
            this.lblTitle.TabIndex = 43;
            this.lblTitle.Text = "室内机总断路器容量推荐";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvRoomsIdusAll
            // 
            this.dgvRoomsIdusAll.AllowUserToOrderColumns = true;
            this.dgvRoomsIdusAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvRoomsIdusAll.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoomsIdusAll.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRoomsIdusAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomsIdusAll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dccmbIdusCapacity,
            this.dcConductingSectional,
            this.ConductingSectional_im,
            this.dcGroundSectional,
            this.GroundSectional_im});
            this.dgvRoomsIdusAll.FileName = null;
            this.dgvRoomsIdusAll.KeyFieldName = null;
            this.dgvRoomsIdusAll.Langeuage = "lang-zh";
            this.dgvRoomsIdusAll.Location = new System.Drawing.Point(3, 246);
            this.dgvRoomsIdusAll.Name = "dgvRoomsIdusAll";
            this.dgvRoomsIdusAll.PagerSize = 0;
            this.dgvRoomsIdusAll.ShowCheckBox = false;
            this.dgvRoomsIdusAll.ShowRowPost = true;
            this.dgvRoomsIdusAll.Size = new System.Drawing.Size(708, 150);
            this.dgvRoomsIdusAll.TabIndex = 42;
            // 
            // dccmbIdusCapacity
            // 
            this.dccmbIdusCapacity.DataPropertyName = "IdusCapacity";
            this.dccmbIdusCapacity.HeaderText = "断电器容量(A)";
            this.dccmbIdusCapacity.Name = "dccmbIdusCapacity";
            this.dccmbIdusCapacity.ReadOnly = true;
            this.dccmbIdusCapacity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dcConductingSectional
            // 
            this.dcConductingSectional.DataPropertyName = "ConductingSectional";
            this.dcConductingSectional.HeaderText = "电源线最小截面积（mm2）";
            this.dcConductingSectional.Name = "dcConductingSectional";
            this.dcConductingSectional.ReadOnly = true;
            // 
            // ConductingSectional_im
            // 
            this.ConductingSectional_im.DataPropertyName = "ConductingSectional";
            this.ConductingSectional_im.HeaderText = "电源线最小截面积";
            this.ConductingSectional_im.Name = "ConductingSectional_im";
            // 
            // dcGroundSectional
            // 
            this.dcGroundSectional.DataPropertyName = "GroundSectional";
            this.dcGroundSectional.HeaderText = "接地线最小截面积（mm2）";
            this.dcGroundSectional.Name = "dcGroundSectional";
            this.dcGroundSectional.ReadOnly = true;
            // 
            // GroundSectional_im
            // 
            this.GroundSectional_im.DataPropertyName = "GroundSectional";
            this.GroundSectional_im.HeaderText = "接地线最小截面积";
            this.GroundSectional_im.Name = "GroundSectional_im";
            // 
            // dgvRoomsIdus
            // 
            this.dgvRoomsIdus.AllowUserToOrderColumns = true;
            this.dgvRoomsIdus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRoomsIdus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoomsIdus.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRoomsIdus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomsIdus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcModel,
            this.dcBreaker,
            this.dcPLineDia,
            this.dcPLineDia_im,
            this.dcPLineCount,
            this.dcPhases});
            this.dgvRoomsIdus.FileName = null;
            this.dgvRoomsIdus.KeyFieldName = null;
            this.dgvRoomsIdus.Langeuage = "lang-zh";
            this.dgvRoomsIdus.Location = new System.Drawing.Point(2, 3);
            this.dgvRoomsIdus.Name = "dgvRoomsIdus";
            this.dgvRoomsIdus.PagerSize = 0;
            this.dgvRoomsIdus.ReadOnly = true;
            this.dgvRoomsIdus.ShowCheckBox = false;
            this.dgvRoomsIdus.ShowRowPost = true;
            this.dgvRoomsIdus.Size = new System.Drawing.Size(709, 196);
            this.dgvRoomsIdus.TabIndex = 41;
            this.dgvRoomsIdus.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvRoomsIdus_EditingControlShowing);
            // 
            // dcModel
            // 
            this.dcModel.DataPropertyName = "NameCustomer";
            this.dcModel.HeaderText = "内机名称";
            this.dcModel.Name = "dcModel";
            this.dcModel.ReadOnly = true;
            this.dcModel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dcBreaker
            // 
            this.dcBreaker.DataPropertyName = "Breaker";
            this.dcBreaker.HeaderText = "断路器容量(A)";
            this.dcBreaker.Name = "dcBreaker";
            this.dcBreaker.ReadOnly = true;
            this.dcBreaker.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dcPLineDia
            // 
            this.dcPLineDia.DataPropertyName = "PLineDia";
            this.dcPLineDia.HeaderText = "电源线径(mm)";
            this.dcPLineDia.Name = "dcPLineDia";
            this.dcPLineDia.ReadOnly = true;
            // 
            // dcPLineDia_im
            // 
            this.dcPLineDia_im.DataPropertyName = "PLineDia";
            this.dcPLineDia_im.HeaderText = "电源线经(inch)";
            this.dcPLineDia_im.Name = "dcPLineDia_im";
            this.dcPLineDia_im.ReadOnly = true;
            this.dcPLineDia_im.Visible = false;
            // 
            // dcPLineCount
            // 
            this.dcPLineCount.DataPropertyName = "PLineCount";
            this.dcPLineCount.HeaderText = "电源线芯数";
            this.dcPLineCount.Name = "dcPLineCount";
            this.dcPLineCount.ReadOnly = true;
            this.dcPLineCount.ToolTipText = "dcPLineCount";
            // 
            // dcPhases
            // 
            this.dcPhases.DataPropertyName = "Phases";
            this.dcPhases.HeaderText = "电源相数";
            this.dcPhases.Name = "dcPhases";
            this.dcPhases.ReadOnly = true;
            this.dcPhases.ToolTipText = "dcPhases";
            // 
            // pageOdus
            // 
            this.pageOdus.Controls.Add(this.dgvRoomsOdus);
            this.pageOdus.Location = new System.Drawing.Point(4, 22);
            this.pageOdus.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageOdus.Name = "pageOdus";
            this.pageOdus.Size = new System.Drawing.Size(714, 399);
            this.pageOdus.TabIndex = 1;
            this.pageOdus.Text = "外机单元信息";
            // 
            // dgvRoomsOdus
            // 
            this.dgvRoomsOdus.AllowUserToOrderColumns = true;
            this.dgvRoomsOdus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRoomsOdus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoomsOdus.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRoomsOdus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomsOdus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcoModel,
            this.dcoBreaker,
            this.dcoPLineDia,
            this.PLineDia_odu_im,
            this.dcoPLineCount,
            this.dcoPhases});
            this.dgvRoomsOdus.FileName = null;
            this.dgvRoomsOdus.KeyFieldName = null;
            this.dgvRoomsOdus.Langeuage = "lang-zh";
            this.dgvRoomsOdus.Location = new System.Drawing.Point(3, 3);
            this.dgvRoomsOdus.Name = "dgvRoomsOdus";
            this.dgvRoomsOdus.PagerSize = 0;
            this.dgvRoomsOdus.ReadOnly = true;
            this.dgvRoomsOdus.ShowCheckBox = false;
            this.dgvRoomsOdus.ShowRowPost = true;
            this.dgvRoomsOdus.Size = new System.Drawing.Size(711, 393);
            this.dgvRoomsOdus.TabIndex = 42;
            // 
            // dcoModel
            // 
            this.dcoModel.DataPropertyName = "NameCustomer";
            this.dcoModel.HeaderText = "外机名称";
            this.dcoModel.Name = "dcoModel";
            this.dcoModel.ReadOnly = true;
            this.dcoModel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dcoBreaker
            // 
            this.dcoBreaker.DataPropertyName = "Breaker";
            this.dcoBreaker.HeaderText = "断路器容量(A)";
            this.dcoBreaker.Name = "dcoBreaker";
            this.dcoBreaker.ReadOnly = true;
            this.dcoBreaker.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dcoPLineDia
            // 
            this.dcoPLineDia.DataPropertyName = "PLineDia";
            this.dcoPLineDia.HeaderText = "电源线径(mm)";
            this.dcoPLineDia.Name = "dcoPLineDia";
            this.dcoPLineDia.ReadOnly = true;
            // 
            // PLineDia_odu_im
            // 
            this.PLineDia_odu_im.DataPropertyName = "PLineDia";
            this.PLineDia_odu_im.HeaderText = "电源线径(inch)";
            this.PLineDia_odu_im.Name = "PLineDia_odu_im";
            this.PLineDia_odu_im.ReadOnly = true;
            this.PLineDia_odu_im.Visible = false;
            // 
            // dcoPLineCount
            // 
            this.dcoPLineCount.DataPropertyName = "PLineCount";
            this.dcoPLineCount.HeaderText = "电源线芯数";
            this.dcoPLineCount.Name = "dcoPLineCount";
            this.dcoPLineCount.ReadOnly = true;
            // 
            // dcoPhases
            // 
            this.dcoPhases.DataPropertyName = "Phases";
            this.dcoPhases.HeaderText = "电源相数";
            this.dcoPhases.Name = "dcoPhases";
            this.dcoPhases.ReadOnly = true;
            // 
            // cboProject
            // 
            this.cboProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProject.FormattingEnabled = true;
            this.cboProject.Location = new System.Drawing.Point(83, 22);
            this.cboProject.Name = "cboProject";
            this.cboProject.Size = new System.Drawing.Size(155, 21);
            this.cboProject.TabIndex = 40;
            this.cboProject.SelectedIndexChanged += new System.EventHandler(this.cboProject_SelectedIndexChanged);
            this.cboProject.SelectedValueChanged += new System.EventHandler(this.cboProject_SelectedValueChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(61, 22);
            this.lblName.TabIndex = 38;
            this.lblName.Text = "系统名称:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmSpec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 600);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "FrmSpec";
            this.Text = "FrmRoomEdit";
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.kryptonPanel.ResumeLayout(false);
            this.gbEInfo.ResumeLayout(false);
            this.kryptonNavigator1.ResumeLayout(false);
            this.pageIdus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsIdusAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsIdus)).EndInit();
            this.pageOdus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsOdus)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel kryptonPanel;
        private System.Windows.Forms.GroupBox gbEInfo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cboProject;
        private VALVAFEN.Comm.DataGridViewEx dgvRoomsIdus;
        private System.Windows.Forms.TabControl kryptonNavigator1;
        private System.Windows.Forms.TabPage pageIdus;
        private System.Windows.Forms.TabPage pageOdus;
        private VALVAFEN.Comm.DataGridViewEx dgvRoomsOdus;
        private System.Windows.Forms.Label lblTitle;
        private VALVAFEN.Comm.DataGridViewEx dgvRoomsIdusAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcBreaker;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPLineDia;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPLineDia_im;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPLineCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPhases;
        private System.Windows.Forms.DataGridViewTextBoxColumn dccmbIdusCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcConductingSectional;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConductingSectional_im;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcGroundSectional;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroundSectional_im;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcoModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcoBreaker;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcoPLineDia;
        private System.Windows.Forms.DataGridViewTextBoxColumn PLineDia_odu_im;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcoPLineCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcoPhases;
    }
}
