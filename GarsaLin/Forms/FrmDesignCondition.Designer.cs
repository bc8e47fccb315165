namespace GarsaLin.Forms
{
    partial class FrmDesignCondition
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

        private void InitializeComponent()
        {
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.dgvDesignCon = new VALVAFEN.Comm.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FuncType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.IsCooling = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OutDBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutWBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InDBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InWBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InRelativeHumidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutRelativeHumidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesignCon)).BeginInit();
            this.SuspendLayout();
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(579, 455);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 10;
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
            this.kbCancel.Location = new System.Drawing.Point(684, 455);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 42);
            this.kbCancel.TabIndex = 11;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // dgvDesignCon
            // 
            this.dgvDesignCon.AllowUserToOrderColumns = true;
            this.dgvDesignCon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvDesignCon.BackgroundColor = System.Drawing.Color.White;
            this.dgvDesignCon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDesignCon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.FuncType,
            this.IsCooling,
            this.OutDBT,
            this.OutWBT,
            this.InDBT,
            this.InWBT,
            this.InRelativeHumidity,
            this.OutRelativeHumidity});
            this.dgvDesignCon.FileName = null;
            this.dgvDesignCon.KeyFieldName = "ID";
            this.dgvDesignCon.Langeuage = "lang-zh";
            this.dgvDesignCon.Location = new System.Drawing.Point(9, 53);
            this.dgvDesignCon.Name = "dgvDesignCon";
            this.dgvDesignCon.PagerSize = 0;
            this.dgvDesignCon.ShowCheckBox = true;
            this.dgvDesignCon.ShowRowPost = true;
            this.dgvDesignCon.Size = new System.Drawing.Size(766, 396);
            this.dgvDesignCon.TabIndex = 12;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // FuncType
            // 
            this.FuncType.DataPropertyName = "FuncType";
            this.FuncType.HeaderText = "FuncType";
            this.FuncType.Name = "FuncType";
            this.FuncType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FuncType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // IsCooling
            // 
            this.IsCooling.DataPropertyName = "IsCooling";
            this.IsCooling.HeaderText = "CoolOrHeat";
            this.IsCooling.Name = "IsCooling";
            this.IsCooling.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsCooling.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // OutDBT
            // 
            this.OutDBT.DataPropertyName = "OutDBT";
            this.OutDBT.HeaderText = "OutDBT";
            this.OutDBT.Name = "OutDBT";
            // 
            // OutWBT
            // 
            this.OutWBT.DataPropertyName = "OutWBT";
            this.OutWBT.HeaderText = "OutWBT";
            this.OutWBT.Name = "OutWBT";
            // 
            // InDBT
            // 
            this.InDBT.DataPropertyName = "InDBT";
            this.InDBT.HeaderText = "InDBT";
            this.InDBT.Name = "InDBT";
            // 
            // InWBT
            // 
            this.InWBT.DataPropertyName = "InWBT";
            this.InWBT.HeaderText = "InWBT";
            this.InWBT.Name = "InWBT";
            // 
            // InRelativeHumidity
            // 
            this.InRelativeHumidity.DataPropertyName = "InRelativeHumidity";
            this.InRelativeHumidity.HeaderText = "InRelativeHumidity";
            this.InRelativeHumidity.Name = "InRelativeHumidity";
            // 
            // OutRelativeHumidity
            // 
            this.OutRelativeHumidity.DataPropertyName = "OutRelativeHumidity";
            this.OutRelativeHumidity.HeaderText = "OutRelativeHumidity";
            this.OutRelativeHumidity.Name = "OutRelativeHumidity";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(474, 455);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmDesignCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 500);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvDesignCon);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Name = "FrmDesignCondition";
            this.Text = "FrmDesignCondition";
            this.Load += new System.EventHandler(this.FrmDesignCondition_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvDesignCon, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDesignCon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button kbOK;
        protected System.Windows.Forms.Button kbCancel;
        private VALVAFEN.Comm.DataGridViewEx dgvDesignCon;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn FuncType;
        private System.Windows.Forms.DataGridViewComboBoxColumn IsCooling;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutDBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutWBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn InDBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn InWBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn InRelativeHumidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutRelativeHumidity;
    }
}
