namespace GarsaLin.Forms
{
    partial class FrmModeConvert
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
            this.txt_Model = new System.Windows.Forms.TextBox();
            this.txt_ModeFlag = new System.Windows.Forms.TextBox();
            this.txt_SystemFlag = new System.Windows.Forms.TextBox();
            this.lblmodeltype = new System.Windows.Forms.Label();
            this.txt_Count = new System.Windows.Forms.TextBox();
            this.lblmodel = new System.Windows.Forms.Label();
            this.lblsusystem = new System.Windows.Forms.Label();
            this.txt_Length = new System.Windows.Forms.TextBox();
            this.lblBend = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblPipeLength = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(181, 213);
            this.jq.Size = new System.Drawing.Size(99, 42);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(76, 213);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(106, 17);
            this.lblFormText.Text = "模式转换器信息";
            // 
            // txt_Model
            // 
            this.txt_Model.Location = new System.Drawing.Point(157, 175);
            this.txt_Model.Name = "txt_Model";
            this.txt_Model.ReadOnly = true;
            this.txt_Model.Size = new System.Drawing.Size(140, 20);
            this.txt_Model.TabIndex = 19;
            // 
            // txt_ModeFlag
            // 
            this.txt_ModeFlag.Location = new System.Drawing.Point(157, 141);
            this.txt_ModeFlag.Name = "txt_ModeFlag";
            this.txt_ModeFlag.Size = new System.Drawing.Size(140, 20);
            this.txt_ModeFlag.TabIndex = 18;
            // 
            // txt_SystemFlag
            // 
            this.txt_SystemFlag.Location = new System.Drawing.Point(157, 113);
            this.txt_SystemFlag.Name = "txt_SystemFlag";
            this.txt_SystemFlag.ReadOnly = true;
            this.txt_SystemFlag.Size = new System.Drawing.Size(140, 20);
            this.txt_SystemFlag.TabIndex = 21;
            // 
            // lblmodeltype
            // 
            this.lblmodeltype.Location = new System.Drawing.Point(12, 175);
            this.lblmodeltype.Name = "lblmodeltype";
            this.lblmodeltype.Size = new System.Drawing.Size(122, 22);
            this.lblmodeltype.TabIndex = 17;
            this.lblmodeltype.Text = "模式转换器型号";
            this.lblmodeltype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Count
            // 
            this.txt_Count.Location = new System.Drawing.Point(157, 85);
            this.txt_Count.Name = "txt_Count";
            this.txt_Count.Size = new System.Drawing.Size(62, 20);
            this.txt_Count.TabIndex = 20;
            this.txt_Count.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            // 
            // lblmodel
            // 
            this.lblmodel.Location = new System.Drawing.Point(12, 140);
            this.lblmodel.Name = "lblmodel";
            this.lblmodel.Size = new System.Drawing.Size(122, 22);
            this.lblmodel.TabIndex = 16;
            this.lblmodel.Text = "模式转换器标识";
            this.lblmodel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblsusystem
            // 
            this.lblsusystem.Location = new System.Drawing.Point(12, 112);
            this.lblsusystem.Name = "lblsusystem";
            this.lblsusystem.Size = new System.Drawing.Size(122, 22);
            this.lblsusystem.TabIndex = 13;
            this.lblsusystem.Text = "子系统标识";
            this.lblsusystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Length
            // 
            this.txt_Length.Location = new System.Drawing.Point(157, 56);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Size = new System.Drawing.Size(62, 20);
            this.txt_Length.TabIndex = 22;
            this.txt_Length.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            this.txt_Length.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Length_KeyPress);
            // 
            // lblBend
            // 
            this.lblBend.Location = new System.Drawing.Point(2, 83);
            this.lblBend.Name = "lblBend";
            this.lblBend.Size = new System.Drawing.Size(132, 22);
            this.lblBend.TabIndex = 15;
            this.lblBend.Text = "弯头数量";
            this.lblBend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnit1
            // 
            this.lblUnit1.Location = new System.Drawing.Point(228, 55);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(21, 22);
            this.lblUnit1.TabIndex = 14;
            this.lblUnit1.Text = "m";
            this.lblUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPipeLength
            // 
            this.lblPipeLength.Location = new System.Drawing.Point(12, 55);
            this.lblPipeLength.Name = "lblPipeLength";
            this.lblPipeLength.Size = new System.Drawing.Size(122, 22);
            this.lblPipeLength.TabIndex = 12;
            this.lblPipeLength.Text = "配管长度";
            this.lblPipeLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmModeConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 276);
            this.Controls.Add(this.txt_Model);
            this.Controls.Add(this.txt_ModeFlag);
            this.Controls.Add(this.txt_SystemFlag);
            this.Controls.Add(this.lblmodeltype);
            this.Controls.Add(this.txt_Count);
            this.Controls.Add(this.lblmodel);
            this.Controls.Add(this.lblsusystem);
            this.Controls.Add(this.txt_Length);
            this.Controls.Add(this.lblBend);
            this.Controls.Add(this.lblUnit1);
            this.Controls.Add(this.lblPipeLength);
            this.Name = "FrmModeConvert";
            this.Text = "FrmModeConvert";
            this.Load += new System.EventHandler(this.FrmModeConvert_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.lblPipeLength, 0);
            this.Controls.SetChildIndex(this.lblUnit1, 0);
            this.Controls.SetChildIndex(this.lblBend, 0);
            this.Controls.SetChildIndex(this.txt_Length, 0);
            this.Controls.SetChildIndex(this.lblsusystem, 0);
            this.Controls.SetChildIndex(this.lblmodel, 0);
            this.Controls.SetChildIndex(this.txt_Count, 0);
            this.Controls.SetChildIndex(this.lblmodeltype, 0);
            this.Controls.SetChildIndex(this.txt_SystemFlag, 0);
            this.Controls.SetChildIndex(this.txt_ModeFlag, 0);
            this.Controls.SetChildIndex(this.txt_Model, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txt_Model;
        private System.Windows.Forms.TextBox txt_ModeFlag;
        private System.Windows.Forms.TextBox txt_SystemFlag;
        private System.Windows.Forms.Label lblmodeltype;
        private System.Windows.Forms.TextBox txt_Count;
        private System.Windows.Forms.Label lblmodel;
        private System.Windows.Forms.Label lblsusystem;
        private System.Windows.Forms.TextBox txt_Length;
        private System.Windows.Forms.Label lblBend;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblPipeLength;
    }
}
