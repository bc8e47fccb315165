namespace VALVAFEN.Forms
{
    partial class FrmPartsList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dvgparts = new VALVAFEN.Comm.DataGridViewEx();
            this.lbSystem = new System.Windows.Forms.Label();
            this.cbsystem = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.IdusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colsystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colidusmodel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SystemNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRemote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.collinecontrol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRomoteReciever = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colcontrol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(689, 435);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(584, 435);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "配件清单";
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToAddRows = false;
            this.dvgparts.AllowUserToOrderColumns = true;
            this.dvgparts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgparts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dvgparts.BackgroundColor = System.Drawing.Color.LightGray;
            this.dvgparts.ColumnHeadersHeight = 25;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdusID,
            this.colsystem,
            this.Colidusmodel,
            this.SystemNum,
            this.ColRemote,
            this.collinecontrol,
            this.ColRomoteReciever,
            this.Colcontrol});
            this.dvgparts.FileName = null;
            this.dvgparts.KeyFieldName = null;
            this.dvgparts.Langeuage = "lang-zh";
            this.dvgparts.Location = new System.Drawing.Point(9, 68);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.PagerSize = 0;
            this.dvgparts.RowHeadersWidth = 21;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.ShowCheckBox = false;
            this.dvgparts.ShowRowPost = true;
            this.dvgparts.Size = new System.Drawing.Size(776, 352);
            this.dvgparts.TabIndex = 12;
            this.dvgparts.DoubleClick += new System.EventHandler(this.dvgparts_DoubleClick);
            // 
            // lbSystem
            // 
            this.lbSystem.Location = new System.Drawing.Point(17, 39);
            this.lbSystem.Name = "lbSystem";
            this.lbSystem.Size = new System.Drawing.Size(38, 20);
            this.lbSystem.TabIndex = 33;
            this.lbSystem.Text = "系统:";
            // 
            // cbsystem
            // 
            this.cbsystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbsystem.DropDownWidth = 150;
            this.cbsystem.Location = new System.Drawing.Point(71, 39);
            this.cbsystem.Name = "cbsystem";
            this.cbsystem.Size = new System.Drawing.Size(155, 20);
            this.cbsystem.TabIndex = 34;
            this.cbsystem.SelectedIndexChanged += new System.EventHandler(this.cbsystem_SelectedIndexChanged);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(4, 618);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(70, 25);
            this.btnExport.TabIndex = 39;
            this.btnExport.Text = "导出";
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // IdusID
            // 
            this.IdusID.DataPropertyName = "IdusID";
            this.IdusID.HeaderText = "内机ID";
            this.IdusID.Name = "IdusID";
            this.IdusID.Visible = false;
            // 
            // colsystem
            // 
            this.colsystem.DataPropertyName = "System";
            this.colsystem.HeaderText = "系统标识";
            this.colsystem.Name = "colsystem";
            this.colsystem.ReadOnly = true;
            this.colsystem.ToolTipText = "dccolsystem";
            this.colsystem.Width = 150;
            // 
            // Colidusmodel
            // 
            this.Colidusmodel.DataPropertyName = "IdusName";
            this.Colidusmodel.HeaderText = "内机型号";
            this.Colidusmodel.Name = "Colidusmodel";
            this.Colidusmodel.ReadOnly = true;
            this.Colidusmodel.ToolTipText = "dcColidusmodel";
            this.Colidusmodel.Width = 150;
            // 
            // SystemNum
            // 
            this.SystemNum.DataPropertyName = "SystemNum";
            this.SystemNum.HeaderText = "内机标识";
            this.SystemNum.Name = "SystemNum";
            this.SystemNum.ReadOnly = true;
            this.SystemNum.ToolTipText = "dccolidusID";
            this.SystemNum.Width = 150;
            // 
            // ColRemote
            // 
            this.ColRemote.DataPropertyName = "Remote";
            this.ColRemote.HeaderText = "遥控器";
            this.ColRemote.Name = "ColRemote";
            this.ColRemote.ReadOnly = true;
            this.ColRemote.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRemote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColRemote.ToolTipText = "dcColRemote";
            this.ColRemote.Width = 150;
            // 
            // collinecontrol
            // 
            this.collinecontrol.DataPropertyName = "Linecontrol";
            this.collinecontrol.HeaderText = "线控器";
            this.collinecontrol.Name = "collinecontrol";
            this.collinecontrol.ReadOnly = true;
            this.collinecontrol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.collinecontrol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.collinecontrol.ToolTipText = "dccollinecontrol";
            this.collinecontrol.Width = 150;
            // 
            // ColRomoteReciever
            // 
            this.ColRomoteReciever.DataPropertyName = "RomoteReciever";
            this.ColRomoteReciever.HeaderText = "遥控接收灯板";
            this.ColRomoteReciever.Name = "ColRomoteReciever";
            this.ColRomoteReciever.ReadOnly = true;
            this.ColRomoteReciever.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRomoteReciever.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColRomoteReciever.ToolTipText = "dcColRomoteReciever";
            this.ColRomoteReciever.Visible = false;
            this.ColRomoteReciever.Width = 110;
            // 
            // Colcontrol
            // 
            this.Colcontrol.DataPropertyName = "Control";
            this.Colcontrol.HeaderText = "集中控制方案";
            this.Colcontrol.Name = "Colcontrol";
            this.Colcontrol.ReadOnly = true;
            this.Colcontrol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Colcontrol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Colcontrol.ToolTipText = "dcColcontrol";
            this.Colcontrol.Visible = false;
            this.Colcontrol.Width = 280;
            // 
            // FrmPartsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 492);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cbsystem);
            this.Controls.Add(this.lbSystem);
            this.Controls.Add(this.dvgparts);
            this.Name = "FrmPartsList";
            this.Text = "FrmPartsList";
            this.Load += new System.EventHandler(this.FrmPartsList_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);
            this.Controls.SetChildIndex(this.lbSystem, 0);
            this.Controls.SetChildIndex(this.cbsystem, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VALVAFEN.Comm.DataGridViewEx dvgparts;
        private System.Windows.Forms.Label lbSystem;
        private System.Windows.Forms.ComboBox cbsystem;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsystem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colidusmodel;
        private System.Windows.Forms.DataGridViewTextBoxColumn SystemNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRemote;
        private System.Windows.Forms.DataGridViewTextBoxColumn collinecontrol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRomoteReciever;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colcontrol;
    }
}
