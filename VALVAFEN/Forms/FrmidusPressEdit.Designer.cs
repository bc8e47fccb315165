namespace VALVAFEN.Forms
{
    partial class FrmidusPressEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.dvgparts = new VALVAFEN.Comm.DataGridViewEx();
            this.btndelete = new System.Windows.Forms.Button();
            this.ColIdusPressureId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colserias = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CoSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColidusModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDft_Pressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOpt_PressureOpt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCap_Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColColCap_Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDesctiptionCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(694, 427);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(589, 425);
            this.kbOK.Text = "保存";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(120, 17);
            this.lblFormText.Text = "静压高低顺序维护";
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToOrderColumns = true;
            this.dvgparts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgparts.BackgroundColor = System.Drawing.Color.White;
            this.dvgparts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIdusPressureId,
            this.ColID,
            this.Colserias,
            this.CoSort,
            this.ColidusModel,
            this.ColDft_Pressure,
            this.ColOpt_PressureOpt,
            this.ColCap_Min,
            this.ColColCap_Max,
            this.ColDesctiptionCN});
            this.dvgparts.FileName = null;
            this.dvgparts.KeyFieldName = "ColID";
            this.dvgparts.Langeuage = "lang-zh";
            this.dvgparts.Location = new System.Drawing.Point(12, 51);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.PagerSize = 0;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.ShowCheckBox = true;
            this.dvgparts.ShowRowPost = true;
            this.dvgparts.Size = new System.Drawing.Size(776, 367);
            this.dvgparts.TabIndex = 11;
            this.dvgparts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dvgparts_DataError);
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btndelete.FlatAppearance.BorderSize = 0;
            this.btndelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelete.ForeColor = System.Drawing.Color.White;
            this.btndelete.Location = new System.Drawing.Point(484, 425);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(99, 42);
            this.btndelete.TabIndex = 12;
            this.btndelete.Text = "删除";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // ColIdusPressureId
            // 
            this.ColIdusPressureId.DataPropertyName = "IdusPressureId";
            this.ColIdusPressureId.HeaderText = "内机静压ID";
            this.ColIdusPressureId.Name = "ColIdusPressureId";
            this.ColIdusPressureId.Visible = false;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // Colserias
            // 
            this.Colserias.DataPropertyName = "SubSerial";
            this.Colserias.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Colserias.HeaderText = "系列";
            this.Colserias.Name = "Colserias";
            // 
            // CoSort
            // 
            this.CoSort.DataPropertyName = "DisPlay";
            this.CoSort.HeaderText = "高低顺序";
            this.CoSort.Name = "CoSort";
            // 
            // ColidusModel
            // 
            this.ColidusModel.DataPropertyName = "Model";
            this.ColidusModel.HeaderText = "机型";
            this.ColidusModel.Name = "ColidusModel";
            this.ColidusModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColDft_Pressure
            // 
            this.ColDft_Pressure.DataPropertyName = "DefaultPressure";
            this.ColDft_Pressure.HeaderText = "默认静压(Pa)";
            this.ColDft_Pressure.Name = "ColDft_Pressure";
            this.ColDft_Pressure.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColDft_Pressure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColOpt_PressureOpt
            // 
            this.ColOpt_PressureOpt.DataPropertyName = "Pressure_Optional";
            this.ColOpt_PressureOpt.HeaderText = "静压范围(Pa)";
            this.ColOpt_PressureOpt.Name = "ColOpt_PressureOpt";
            // 
            // ColCap_Min
            // 
            this.ColCap_Min.DataPropertyName = "CapacityMin";
            this.ColCap_Min.HeaderText = "最小能力值(kW)";
            this.ColCap_Min.Name = "ColCap_Min";
            // 
            // ColColCap_Max
            // 
            this.ColColCap_Max.DataPropertyName = "CapacityMax";
            this.ColColCap_Max.HeaderText = "最大能力值(kW)";
            this.ColColCap_Max.Name = "ColColCap_Max";
            // 
            // ColDesctiptionCN
            // 
            this.ColDesctiptionCN.DataPropertyName = "Desctiption";
            this.ColDesctiptionCN.HeaderText = "备注";
            this.ColDesctiptionCN.Name = "ColDesctiptionCN";
            this.ColDesctiptionCN.Width = 150;
            // 
            // FrmidusPressEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.dvgparts);
            this.Name = "FrmidusPressEdit";
            this.Text = "FrmidusPressEdit";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);
            this.Controls.SetChildIndex(this.btndelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VALVAFEN.Comm.DataGridViewEx dvgparts;
        public System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIdusPressureId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewComboBoxColumn Colserias;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColidusModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDft_Pressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOpt_PressureOpt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCap_Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColColCap_Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDesctiptionCN;


    }
}
