namespace VALVAFEN.Forms
{
    partial class FrmPartImage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.picProduct = new System.Windows.Forms.PictureBox();
            this.lblACName = new System.Windows.Forms.Label();
            this.ACNamektbx = new System.Windows.Forms.TextBox();
            this.lblPicType = new System.Windows.Forms.Label();
            this.PicTypekcbx = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(538, 521);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(416, 521);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // picProduct
            // 
            this.picProduct.BackColor = System.Drawing.Color.Transparent;
            this.picProduct.Location = new System.Drawing.Point(6, 69);
            this.picProduct.Name = "picProduct";
            this.picProduct.Size = new System.Drawing.Size(628, 445);
            this.picProduct.TabIndex = 11;
            this.picProduct.TabStop = false;
            // 
            // lblACName
            // 
            this.lblACName.Location = new System.Drawing.Point(10, 41);
            this.lblACName.Name = "lblACName";
            this.lblACName.Size = new System.Drawing.Size(60, 22);
            this.lblACName.TabIndex = 12;
            this.lblACName.Text = "空调名称";
            // 
            // ACNamektbx
            // 
            this.ACNamektbx.Location = new System.Drawing.Point(76, 41);
            this.ACNamektbx.Name = "ACNamektbx";
            this.ACNamektbx.ReadOnly = true;
            this.ACNamektbx.Size = new System.Drawing.Size(158, 20);
            this.ACNamektbx.TabIndex = 13;
            // 
            // lblPicType
            // 
            this.lblPicType.Location = new System.Drawing.Point(381, 41);
            this.lblPicType.Name = "lblPicType";
            this.lblPicType.Size = new System.Drawing.Size(60, 22);
            this.lblPicType.TabIndex = 14;
            this.lblPicType.Text = "图片类型";
            // 
            // PicTypekcbx
            // 
            this.PicTypekcbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PicTypekcbx.DropDownWidth = 158;
            this.PicTypekcbx.Location = new System.Drawing.Point(447, 40);
            this.PicTypekcbx.Name = "PicTypekcbx";
            this.PicTypekcbx.Size = new System.Drawing.Size(158, 21);
            this.PicTypekcbx.TabIndex = 15;
            this.PicTypekcbx.SelectedIndexChanged += new System.EventHandler(this.PicTypekcbx_SelectedIndexChanged);
            // 
            // FrmPartImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 572);
            this.Controls.Add(this.PicTypekcbx);
            this.Controls.Add(this.lblPicType);
            this.Controls.Add(this.ACNamektbx);
            this.Controls.Add(this.lblACName);
            this.Controls.Add(this.picProduct);
            this.Name = "FrmPartImage";
            this.Text = "FrmPartImage";
            this.Load += new System.EventHandler(this.FrmPartImage_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.picProduct, 0);
            this.Controls.SetChildIndex(this.lblACName, 0);
            this.Controls.SetChildIndex(this.ACNamektbx, 0);
            this.Controls.SetChildIndex(this.lblPicType, 0);
            this.Controls.SetChildIndex(this.PicTypekcbx, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picProduct;
        private System.Windows.Forms.Label lblACName;
        private System.Windows.Forms.TextBox ACNamektbx;
        private System.Windows.Forms.Label lblPicType;
        private System.Windows.Forms.ComboBox PicTypekcbx;
    }
}
