namespace VALVAFEN.Forms
{
    partial class FrmPartstandardConifig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源,为 true;否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dvgparts = new System.Windows.Forms.DataGridView();
            this.dcColPartList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColIdusSerialID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();

            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(694, 435);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(589, 435);
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToAddRows = false;
            this.dvgparts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dvgparts.ColumnHeadersHeight = 25;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{ this.dcColPartList, this.dcColModelName, this.dcColType, this.dcColIdusSerialID, this.dcColDescription});
            this.dvgparts.Location = new System.Drawing.Point(12, 43);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.RowHeadersWidth = 21;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.Size = new System.Drawing.Size(776, 382);
            this.dvgparts.TabIndex = 13;
            // 
            // dcColPartList
            // 
            this.dcColPartList.HeaderText = "配件清单";
            this.dcColPartList.Name = "dcColPartList";
            // 
            // dcColModelName
            // 
            this.dcColModelName.HeaderText = "型号";
            this.dcColModelName.Name = "dcColModelName";
            // 
            // dcColType
            // 
            this.dcColType.HeaderText = "类别";
            this.dcColType.Name = "dcColType";
            // 
            // dcColIdusSerialID
            // 
            this.dcColIdusSerialID.HeaderText = "内机系列";
            this.dcColIdusSerialID.Name = "dcColIdusSerialID";
            this.dcColIdusSerialID.Width = 300;
            // 
            // dcColDescription
            // 
            this.dcColDescription.HeaderText = "备注";
            this.dcColDescription.Name = "dcColDescription";
            this.dcColDescription.Width = 250;
            // 
            // FrmPartstandardConifig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 496);
            this.Controls.Add(this.dvgparts);
            this.Name = "FrmPartstandardConifig";
            this.Text = "FrmPartstandardConifig";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);

            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dvgparts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColPartList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColIdusSerialID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColDescription;
    }
}
