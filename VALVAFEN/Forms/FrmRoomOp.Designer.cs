namespace VALVAFEN.Forms
{
    partial class FrmRoomOp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kcbRoomStyles = new System.Windows.Forms.ComboBox();
            this.lblRoomType = new System.Windows.Forms.Label();
            this.lblRoomName = new System.Windows.Forms.Label();
            this.ktbRoomDIYName = new System.Windows.Forms.TextBox();
            this.txtCoolLoad = new System.Windows.Forms.TextBox();
            this.lblCoolLoad = new System.Windows.Forms.Label();
            this.txtWindLoad = new System.Windows.Forms.TextBox();
            this.lblnewWind = new System.Windows.Forms.Label();
            this.txtRoomBurthen = new System.Windows.Forms.TextBox();
            this.lblCLoad = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(198, 259);
            this.kbCancel.TabIndex = 7;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click_1);
            // 
            // kbOK
            // 
            this.kbOK.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(74, 259);
            this.kbOK.TabIndex = 6;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kcbRoomStyles
            // 
            this.kcbRoomStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcbRoomStyles.DropDownWidth = 121;
            this.kcbRoomStyles.Location = new System.Drawing.Point(175, 63);
            this.kcbRoomStyles.Name = "kcbRoomStyles";
            this.kcbRoomStyles.Size = new System.Drawing.Size(100, 21);
            this.kcbRoomStyles.TabIndex = 0;
            this.kcbRoomStyles.SelectedIndexChanged += new System.EventHandler(this.kcbRoomStyles_SelectedIndexChanged);
            // 
            // lblRoomType
            // 
            this.lblRoomType.Location = new System.Drawing.Point(74, 66);
            this.lblRoomType.Name = "lblRoomType";
            this.lblRoomType.Size = new System.Drawing.Size(63, 22);
            this.lblRoomType.TabIndex = 12;
            this.lblRoomType.Text = "房间类型:";
            this.lblRoomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRoomName
            // 
            this.lblRoomName.Location = new System.Drawing.Point(74, 94);
            this.lblRoomName.Name = "lblRoomName";
            this.lblRoomName.Size = new System.Drawing.Size(63, 22);
            this.lblRoomName.TabIndex = 53;
            this.lblRoomName.Text = "房间名称:";
            this.lblRoomName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ktbRoomDIYName
            // 
            this.ktbRoomDIYName.Location = new System.Drawing.Point(175, 94);
            this.ktbRoomDIYName.MaxLength = 50;
            this.ktbRoomDIYName.Name = "ktbRoomDIYName";
            this.ktbRoomDIYName.Size = new System.Drawing.Size(100, 20);
            this.ktbRoomDIYName.TabIndex = 52;
            // 
            // txtCoolLoad
            // 
            this.txtCoolLoad.Location = new System.Drawing.Point(175, 122);
            this.txtCoolLoad.MaxLength = 50;
            this.txtCoolLoad.Name = "txtCoolLoad";
            this.txtCoolLoad.ReadOnly = true;
            this.txtCoolLoad.Size = new System.Drawing.Size(100, 20);
            this.txtCoolLoad.TabIndex = 52;
            // 
            // lblCoolLoad
            // 
            this.lblCoolLoad.Location = new System.Drawing.Point(86, 122);
            this.lblCoolLoad.Name = "lblCoolLoad";
            this.lblCoolLoad.Size = new System.Drawing.Size(51, 22);
            this.lblCoolLoad.TabIndex = 53;
            this.lblCoolLoad.Text = "冷负荷:";
            // 
            // txtWindLoad
            // 
            this.txtWindLoad.Location = new System.Drawing.Point(175, 151);
            this.txtWindLoad.MaxLength = 50;
            this.txtWindLoad.Name = "txtWindLoad";
            this.txtWindLoad.ReadOnly = true;
            this.txtWindLoad.Size = new System.Drawing.Size(100, 20);
            this.txtWindLoad.TabIndex = 52;
            // 
            // lblnewWind
            // 
            this.lblnewWind.Location = new System.Drawing.Point(86, 151);
            this.lblnewWind.Name = "lblnewWind";
            this.lblnewWind.Size = new System.Drawing.Size(51, 22);
            this.lblnewWind.TabIndex = 53;
            this.lblnewWind.Text = "新风量:";
            // 
            // txtRoomBurthen
            // 
            this.txtRoomBurthen.Location = new System.Drawing.Point(175, 179);
            this.txtRoomBurthen.MaxLength = 50;
            this.txtRoomBurthen.Name = "txtRoomBurthen";
            this.txtRoomBurthen.Size = new System.Drawing.Size(100, 20);
            this.txtRoomBurthen.TabIndex = 52;
            // 
            // lblCLoad
            // 
            this.lblCLoad.Location = new System.Drawing.Point(74, 179);
            this.lblCLoad.Name = "lblCLoad";
            this.lblCLoad.Size = new System.Drawing.Size(63, 22);
            this.lblCLoad.TabIndex = 53;
            this.lblCLoad.Text = "计算负荷:";
            // 
            // FrmRoomOp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 421);
            this.Controls.Add(this.lblCLoad);
            this.Controls.Add(this.lblnewWind);
            this.Controls.Add(this.lblCoolLoad);
            this.Controls.Add(this.lblRoomName);
            this.Controls.Add(this.txtRoomBurthen);
            this.Controls.Add(this.txtWindLoad);
            this.Controls.Add(this.txtCoolLoad);
            this.Controls.Add(this.ktbRoomDIYName);
            this.Controls.Add(this.kcbRoomStyles);
            this.Controls.Add(this.lblRoomType);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRoomOp";
            this.Text = "房间详情";
            this.Controls.SetChildIndex(this.lblRoomType, 0);
            this.Controls.SetChildIndex(this.kcbRoomStyles, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.ktbRoomDIYName, 0);
            this.Controls.SetChildIndex(this.txtCoolLoad, 0);
            this.Controls.SetChildIndex(this.txtWindLoad, 0);
            this.Controls.SetChildIndex(this.txtRoomBurthen, 0);
            this.Controls.SetChildIndex(this.lblRoomName, 0);
            this.Controls.SetChildIndex(this.lblCoolLoad, 0);
            this.Controls.SetChildIndex(this.lblnewWind, 0);
            this.Controls.SetChildIndex(this.lblCLoad, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRoomType;
        private System.Windows.Forms.ComboBox kcbRoomStyles;
        private System.Windows.Forms.Label lblRoomName;
        private System.Windows.Forms.TextBox ktbRoomDIYName;
        private System.Windows.Forms.TextBox txtCoolLoad;
        private System.Windows.Forms.Label lblCoolLoad;
        private System.Windows.Forms.TextBox txtWindLoad;
        private System.Windows.Forms.Label lblnewWind;
        private System.Windows.Forms.TextBox txtRoomBurthen;
        private System.Windows.Forms.Label lblCLoad;
    }
}
