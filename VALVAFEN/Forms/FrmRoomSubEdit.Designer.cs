namespace VALVAFEN.Forms
{
    partial class FrmRoomSubEdit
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
            this.txtRoomType = new System.Windows.Forms.TextBox();
            this.kryptonLabel2 = new System.Windows.Forms.Label();
            this.txtCoolLoad = new System.Windows.Forms.TextBox();
            this.kryptonLabel1 = new System.Windows.Forms.Label();
            this.txtWindLoad = new System.Windows.Forms.TextBox();
            this.kryptonLabel3 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.kryptonLabel4 = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new System.Windows.Forms.Label();
            this.kryptonLabel6 = new System.Windows.Forms.Label();
            this.txt_HeatLoad = new System.Windows.Forms.TextBox();
            this.kryptonLabel7 = new System.Windows.Forms.Label();
            this.kryptonLabel8 = new System.Windows.Forms.Label();
            this.txtRoomId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(304, 260);
            this.jq.TabIndex = 6;
            this.jq.Text = "";
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(199, 260);
            this.kbOK.TabIndex = 5;
            this.kbOK.Text = "";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // txtRoomType
            // 
            this.txtRoomType.Location = new System.Drawing.Point(137, 42);
            this.txtRoomType.Name = "txtRoomType";
            this.txtRoomType.Size = new System.Drawing.Size(237, 21);
            this.txtRoomType.TabIndex = 1;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(51, 42);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(65, 20);
            this.kryptonLabel2.TabIndex = 13;
            this.kryptonLabel2.Text = "房间类型:";
            // 
            // txtCoolLoad
            // 
            this.txtCoolLoad.Location = new System.Drawing.Point(137, 68);
            this.txtCoolLoad.Name = "txtCoolLoad";
            this.txtCoolLoad.Size = new System.Drawing.Size(177, 21);
            this.txtCoolLoad.TabIndex = 2;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(51, 68);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(65, 20);
            this.kryptonLabel1.TabIndex = 13;
            this.kryptonLabel1.Text = "制冷负荷:";
            // 
            // txtWindLoad
            // 
            this.txtWindLoad.Location = new System.Drawing.Point(137, 120);
            this.txtWindLoad.Name = "txtWindLoad";
            this.txtWindLoad.Size = new System.Drawing.Size(177, 21);
            this.txtWindLoad.TabIndex = 3;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(51, 120);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(65, 20);
            this.kryptonLabel3.TabIndex = 13;
            this.kryptonLabel3.Text = "风量负荷:";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(137, 146);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(237, 21);
            this.txtComment.TabIndex = 4;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(76, 146);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(39, 20);
            this.kryptonLabel4.TabIndex = 13;
            this.kryptonLabel4.Text = "注解:";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(320, 68);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabel5.TabIndex = 13;
            this.kryptonLabel5.Text = "W/m2";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(320, 120);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(62, 20);
            this.kryptonLabel6.TabIndex = 13;
            this.kryptonLabel6.Text = "m3/h*m2";
            // 
            // txt_HeatLoad
            // 
            this.txt_HeatLoad.Location = new System.Drawing.Point(137, 94);
            this.txt_HeatLoad.Name = "txt_HeatLoad";
            this.txt_HeatLoad.Size = new System.Drawing.Size(177, 21);
            this.txt_HeatLoad.TabIndex = 2;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(51, 94);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(65, 20);
            this.kryptonLabel7.TabIndex = 13;
            this.kryptonLabel7.Text = "制热负荷:";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(320, 94);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabel8.TabIndex = 13;
            this.kryptonLabel8.Text = "W/m2";
            // 
            // txtRoomId
            // 
            this.txtRoomId.Location = new System.Drawing.Point(137, 173);
            this.txtRoomId.Name = "txtRoomId";
            this.txtRoomId.Size = new System.Drawing.Size(147, 21);
            this.txtRoomId.TabIndex = 14;
            this.txtRoomId.Text = "99";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "RoomId";
            // 
            // FrmRoomSubEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 311);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRoomId);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.kryptonLabel6);
            this.Controls.Add(this.kryptonLabel8);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.kryptonLabel7);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtWindLoad);
            this.Controls.Add(this.txt_HeatLoad);
            this.Controls.Add(this.txtCoolLoad);
            this.Controls.Add(this.txtRoomType);
            this.Name = "FrmRoomSubEdit";
            this.Text = "FrmRoomSubEdit";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.txtRoomType, 0);
            this.Controls.SetChildIndex(this.txtCoolLoad, 0);
            this.Controls.SetChildIndex(this.txt_HeatLoad, 0);
            this.Controls.SetChildIndex(this.txtWindLoad, 0);
            this.Controls.SetChildIndex(this.txtComment, 0);
            this.Controls.SetChildIndex(this.kryptonLabel2, 0);
            this.Controls.SetChildIndex(this.kryptonLabel1, 0);
            this.Controls.SetChildIndex(this.kryptonLabel7, 0);
            this.Controls.SetChildIndex(this.kryptonLabel5, 0);
            this.Controls.SetChildIndex(this.kryptonLabel8, 0);
            this.Controls.SetChildIndex(this.kryptonLabel6, 0);
            this.Controls.SetChildIndex(this.kryptonLabel3, 0);
            this.Controls.SetChildIndex(this.kryptonLabel4, 0);
            this.Controls.SetChildIndex(this.txtRoomId, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtRoomType;
        private System.Windows.Forms.Label kryptonLabel2;
        private System.Windows.Forms.TextBox txtCoolLoad;
        private System.Windows.Forms.Label kryptonLabel1;
        private System.Windows.Forms.TextBox txtWindLoad;
        private System.Windows.Forms.Label kryptonLabel3;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label kryptonLabel4;
        private System.Windows.Forms.Label kryptonLabel5;
        private System.Windows.Forms.Label kryptonLabel6;
        private System.Windows.Forms.TextBox txt_HeatLoad;
        private System.Windows.Forms.Label kryptonLabel7;
        private System.Windows.Forms.Label kryptonLabel8;
        private System.Windows.Forms.TextBox txtRoomId;
        private System.Windows.Forms.Label label1;
    }
}
