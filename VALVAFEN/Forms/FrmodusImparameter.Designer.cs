namespace VALVAFEN.Forms
{
    partial class FrmodusImparameter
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
            this.dgvParameter = new VALVAFEN.Comm.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dcID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcOdusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcPictureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(394, 406);
            this.jq.TabIndex = 3;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(290, 406);
            this.kbOK.TabIndex = 2;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "外机导入参数";
            // 
            // dgvParameter
            // 
            this.dgvParameter.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcID,
            this.dcOdusName,
            this.dcPictureName});
            this.dgvParameter.FileName = null;
            this.dgvParameter.KeyFieldName = "dcID";
            this.dgvParameter.Langeuage = "lang-zh";
            this.dgvParameter.PagerSize = 0;
            this.dgvParameter.ShowCheckBox = true;
            this.dgvParameter.ShowRowPost = true;
            this.dgvParameter.Location = new System.Drawing.Point(12, 40);
            this.dgvParameter.Name = "dgvParameter";
            this.dgvParameter.Size = new System.Drawing.Size(476, 356);
            this.dgvParameter.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(12, 406);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(94, 42);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dcID
            // 
            this.dcID.DataPropertyName = "ID";
            this.dcID.HeaderText = "ID";
            this.dcID.Name = "dcID";
            this.dcID.Visible = false;
            // 
            // dcOdusName
            // 
            this.dcOdusName.DataPropertyName = "OdusName";
            this.dcOdusName.HeaderText = "外机型号";
            this.dcOdusName.Name = "dcOdusName";
            this.dcOdusName.Width = 200;
            // 
            // dcPictureName
            // 
            this.dcPictureName.DataPropertyName = "PictureName";
            this.dcPictureName.HeaderText = "图片名称";
            this.dcPictureName.Name = "dcPictureName";
            this.dcPictureName.Width = 200;
            // 
            // FrmodusImparameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 460);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvParameter);
            this.Name = "FrmodusImparameter";
            this.Text = "FrmodusImparameter";
            this.Load += new System.EventHandler(this.FrmodusImparameter_Load);
            this.Controls.SetChildIndex(this.dgvParameter, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALVAFEN.Comm.DataGridViewEx dgvParameter;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcOdusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcPictureName;
    }
}
