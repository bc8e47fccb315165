namespace GarsaLin.Forms
{
    partial class FrmBreaker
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
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgvBreaker = new VALVAFEN.Comm.DataGridViewEx();
            this.lblArea = new System.Windows.Forms.Label();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdusCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConductingSectional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroundSectional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreaker)).BeginInit();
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
            this.kbCancel.Location = new System.Drawing.Point(642, 411);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 42);
            this.kbCancel.TabIndex = 12;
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
            this.kbOK.Location = new System.Drawing.Point(527, 411);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 11;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(405, 411);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvBreaker
            // 
            this.dgvBreaker.AllowUserToOrderColumns = true;
            this.dgvBreaker.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvBreaker.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvBreaker.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBreaker.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.IdusCapacity,
            this.MinCapacity,
            this.MaxCapacity,
            this.ConductingSectional,
            this.GroundSectional,
            this.Type});
            this.dgvBreaker.FileName = null;
            this.dgvBreaker.KeyFieldName = "ID";
            this.dgvBreaker.Langeuage = "lang-zh";
            this.dgvBreaker.Location = new System.Drawing.Point(12, 85);
            this.dgvBreaker.Name = "dgvBreaker";
            this.dgvBreaker.PagerSize = 0;
            this.dgvBreaker.ShowCheckBox = true;
            this.dgvBreaker.ShowRowPost = true;
            this.dgvBreaker.Size = new System.Drawing.Size(724, 320);
            this.dgvBreaker.TabIndex = 14;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(28, 58);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(31, 13);
            this.lblArea.TabIndex = 15;
            this.lblArea.Text = "区域";
            // 
            // cmbArea
            // 
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(78, 55);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(121, 21);
            this.cmbArea.TabIndex = 16;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // IdusCapacity
            // 
            this.IdusCapacity.DataPropertyName = "IdusCapacity";
            this.IdusCapacity.HeaderText = "IdusCapacity(A)";
            this.IdusCapacity.Name = "IdusCapacity";
            // 
            // MinCapacity
            // 
            this.MinCapacity.DataPropertyName = "MinCapacity";
            this.MinCapacity.HeaderText = "Minimum Electric(A)";
            this.MinCapacity.Name = "MinCapacity";
            // 
            // MaxCapacity
            // 
            this.MaxCapacity.DataPropertyName = "MaxCapacity";
            this.MaxCapacity.HeaderText = "Maximum  Electric(A)";
            this.MaxCapacity.Name = "MaxCapacity";
            // 
            // ConductingSectional
            // 
            this.ConductingSectional.DataPropertyName = "ConductingSectional";
            this.ConductingSectional.HeaderText = "ConductingSectional(mm2)";
            this.ConductingSectional.Name = "ConductingSectional";
            this.ConductingSectional.Width = 150;
            // 
            // GroundSectional
            // 
            this.GroundSectional.DataPropertyName = "GroundSectional";
            this.GroundSectional.HeaderText = "GroundSectional(mm2)";
            this.GroundSectional.Name = "GroundSectional";
            this.GroundSectional.Width = 120;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "Breaker Type";
            this.Type.Name = "Type";
            this.Type.Visible = false;
            // 
            // FrmBreaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 480);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.dgvBreaker);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Name = "FrmBreaker";
            this.Text = "FrmBreaker";
            this.Load += new System.EventHandler(this.FrmBreaker_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.dgvBreaker, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.cmbArea, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreaker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button btnDelete;
        private VALVAFEN.Comm.DataGridViewEx dgvBreaker;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdusCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConductingSectional;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroundSectional;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
    }
}
