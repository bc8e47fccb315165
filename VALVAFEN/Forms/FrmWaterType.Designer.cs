namespace VALVAFEN.Forms
{
    partial class FrmWaterType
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
            this.lblWaterType = new System.Windows.Forms.Label();
            this.rbWaterHeater = new System.Windows.Forms.RadioButton();
            this.rbNotWaterHeater = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(170, 139);
            this.jq.TabIndex = 3;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(65, 139);
            this.kbOK.TabIndex = 2;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "热水机";
            // 
            // lblWaterType
            // 
            this.lblWaterType.Location = new System.Drawing.Point(12, 78);
            this.lblWaterType.Name = "lblWaterType";
            this.lblWaterType.Size = new System.Drawing.Size(90, 22);
            this.lblWaterType.TabIndex = 4;
            this.lblWaterType.Text = "是否为热水机";
            this.lblWaterType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbWaterHeater
            // 
            this.rbWaterHeater.AutoSize = true;
            this.rbWaterHeater.Location = new System.Drawing.Point(115, 81);
            this.rbWaterHeater.Name = "rbWaterHeater";
            this.rbWaterHeater.TabIndex = 0;
            this.rbWaterHeater.Text = "是";
            // 
            // rbNotWaterHeater
            // 
            this.rbNotWaterHeater.AutoSize = true;
            this.rbNotWaterHeater.Checked = true;
            this.rbNotWaterHeater.Location = new System.Drawing.Point(180, 81);
            this.rbNotWaterHeater.Name = "rbNotWaterHeater";
            this.rbNotWaterHeater.TabIndex = 1;
            this.rbNotWaterHeater.TabStop = true;
            this.rbNotWaterHeater.Text = "否";
            // 
            // FrmWaterType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 208);
            this.Controls.Add(this.rbNotWaterHeater);
            this.Controls.Add(this.rbWaterHeater);
            this.Controls.Add(this.lblWaterType);
            this.Name = "FrmWaterType";
            this.Text = "FrmWaterType";
            this.Controls.SetChildIndex(this.lblWaterType, 0);
            this.Controls.SetChildIndex(this.rbWaterHeater, 0);
            this.Controls.SetChildIndex(this.rbNotWaterHeater, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWaterType;
        private System.Windows.Forms.RadioButton rbWaterHeater;
        private System.Windows.Forms.RadioButton rbNotWaterHeater;
    }
}
