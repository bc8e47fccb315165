namespace GarsaLin.Forms
{
    partial class FrmIdacControllerList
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
            this.dgvController = new System.Windows.Forms.DataGridView();
            this.dcModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcIsFan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcXK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcYK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcJS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcBPLX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcBPXH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvController)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(700, 446);
            this.jq.TabIndex = 2;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(596, 446);
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "室内机控制器列表";
            // 
            // dgvController
            // 
            this.dgvController.AllowUserToAddRows = false;
            this.dgvController.AllowUserToDeleteRows = false;
            this.dgvController.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvController.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvController.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcModel,
            this.dcIsFan,
            this.dcXK,
            this.dcYK,
            this.dcJS,
            this.dcBPLX,
            this.dcBPXH});
            this.dgvController.Location = new System.Drawing.Point(12, 40);
            this.dgvController.Name = "dgvController";
            this.dgvController.ReadOnly = true;
            this.dgvController.Size = new System.Drawing.Size(782, 396);
            this.dgvController.TabIndex = 0;
            // 
            // dcModel
            // 
            this.dcModel.DataPropertyName = "Model";
            this.dcModel.HeaderText = "室内机型号";
            this.dcModel.Name = "dcModel";
            this.dcModel.Width = 150;
            // 
            // dcIsFan
            // 
            this.dcIsFan.DataPropertyName = "IsFan";
            this.dcIsFan.HeaderText = "风管机";
            this.dcIsFan.Name = "dcIsFan";
            this.dcIsFan.Width = 60;
            // 
            // dcXK
            // 
            this.dcXK.DataPropertyName = "XK";
            this.dcXK.HeaderText = "线控器";
            this.dcXK.Name = "dcXK";
            this.dcXK.Width = 130;
            // 
            // dcYK
            // 
            this.dcYK.DataPropertyName = "YK";
            this.dcYK.HeaderText = "遥控器";
            this.dcYK.Name = "dcYK";
            this.dcYK.Width = 130;
            // 
            // dcJS
            // 
            this.dcJS.DataPropertyName = "JS";
            this.dcJS.HeaderText = "JS";
            this.dcJS.Name = "dcJS";
            this.dcJS.Width = 100;
            // 
            // dcBPLX
            // 
            this.dcBPLX.DataPropertyName = "BPLX";
            this.dcBPLX.HeaderText = "标配类型";
            this.dcBPLX.Name = "dcBPLX";
            this.dcBPLX.Width = 70;
            // 
            // dcBPXH
            // 
            this.dcBPXH.DataPropertyName = "BPXH";
            this.dcBPXH.HeaderText = "标配型号";
            this.dcBPXH.Name = "dcBPXH";
            this.dcBPXH.Width = 100;
            // 
            // FrmIdacControllerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 500);
            this.Controls.Add(this.dgvController);
            this.Name = "FrmIdacControllerList";
            this.Text = "FrmIdacControllerList";
            this.Load += new System.EventHandler(this.FrmIdacControllerList_Load);
            this.Controls.SetChildIndex(this.dgvController, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvController;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcIsFan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcXK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcYK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcJS;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcBPLX;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcBPXH;
    }
}
