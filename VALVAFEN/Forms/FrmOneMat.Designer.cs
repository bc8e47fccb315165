namespace VALVAFEN.Forms
{
    partial class FrmOneMat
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblKind = new System.Windows.Forms.Label();
            this.lblStandard = new System.Windows.Forms.Label();
            this.lblCountLength = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.ktbKind = new System.Windows.Forms.TextBox();
            this.ktbStandard = new System.Windows.Forms.TextBox();
            this.ktbCountLength = new System.Windows.Forms.TextBox();
            this.ktbPrice = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(180, 306);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(70, 306);
            this.kbOK.Text = "确认";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(23, 2);
            // 
            // lblKind
            // 
            this.lblKind.Location = new System.Drawing.Point(67, 68);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(35, 22);
            this.lblKind.TabIndex = 11;
            this.lblKind.Text = "种类";
            this.lblKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStandard
            // 
            this.lblStandard.Location = new System.Drawing.Point(66, 122);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Size = new System.Drawing.Size(35, 22);
            this.lblStandard.TabIndex = 12;
            this.lblStandard.Text = "规格";
            this.lblStandard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCountLength
            // 
            this.lblCountLength.Location = new System.Drawing.Point(18, 232);
            this.lblCountLength.Name = "lblCountLength";
            this.lblCountLength.Size = new System.Drawing.Size(83, 22);
            this.lblCountLength.TabIndex = 13;
            this.lblCountLength.Text = "数量/长度(m)";
            this.lblCountLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(42, 178);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(55, 22);
            this.lblPrice.TabIndex = 14;
            this.lblPrice.Text = "单价(元)";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ktbKind
            // 
            this.ktbKind.Location = new System.Drawing.Point(119, 68);
            this.ktbKind.Name = "ktbKind";
            this.ktbKind.Size = new System.Drawing.Size(125, 20);
            this.ktbKind.TabIndex = 16;
            // 
            // ktbStandard
            // 
            this.ktbStandard.Location = new System.Drawing.Point(119, 122);
            this.ktbStandard.Name = "ktbStandard";
            this.ktbStandard.Size = new System.Drawing.Size(125, 20);
            this.ktbStandard.TabIndex = 17;
            // 
            // ktbCountLength
            // 
            this.ktbCountLength.Location = new System.Drawing.Point(119, 231);
            this.ktbCountLength.Name = "ktbCountLength";
            this.ktbCountLength.Size = new System.Drawing.Size(125, 20);
            this.ktbCountLength.TabIndex = 18;
            // 
            // ktbPrice
            // 
            this.ktbPrice.Location = new System.Drawing.Point(119, 177);
            this.ktbPrice.Name = "ktbPrice";
            this.ktbPrice.Size = new System.Drawing.Size(125, 20);
            this.ktbPrice.TabIndex = 19;
            // 
            // FrmOneMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 360);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.ktbPrice);
            this.Controls.Add(this.ktbStandard);
            this.Controls.Add(this.ktbCountLength);
            this.Controls.Add(this.ktbKind);
            this.Controls.Add(this.lblStandard);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblCountLength);
            this.Name = "FrmOneMat";
            this.Text = "FrmOneMat";
            this.Controls.SetChildIndex(this.lblCountLength, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.lblStandard, 0);
            this.Controls.SetChildIndex(this.ktbKind, 0);
            this.Controls.SetChildIndex(this.ktbCountLength, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.ktbStandard, 0);
            this.Controls.SetChildIndex(this.ktbPrice, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblKind, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.Label lblStandard;
        private System.Windows.Forms.Label lblCountLength;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox ktbKind;
        private System.Windows.Forms.TextBox ktbStandard;
        private System.Windows.Forms.TextBox ktbCountLength;
        private System.Windows.Forms.TextBox ktbPrice;
    }
}
