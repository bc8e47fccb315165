namespace VALVAFEN.Forms
{
    partial class FrmBRANCH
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
            this.lblPipingLength = new System.Windows.Forms.Label();
            this.txt_Length = new System.Windows.Forms.TextBox();
            this.lbl_LengthUnit = new System.Windows.Forms.Label();
            this.lblBends = new System.Windows.Forms.Label();
            this.txt_Count = new System.Windows.Forms.TextBox();
            this.lblSubSystem = new System.Windows.Forms.Label();
            this.txt_SystemFlag = new System.Windows.Forms.TextBox();
            this.lblBranch = new System.Windows.Forms.Label();
            this.txt_BranchFlag = new System.Windows.Forms.TextBox();
            this.lblBranchType = new System.Windows.Forms.Label();
            this.txt_Model = new System.Windows.Forms.TextBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(189, 240);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.TabIndex = 4;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(85, 240);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.Size = new System.Drawing.Size(96, 42);
            this.kbOK.TabIndex = 3;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(27, 7);
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "分歧管详情";
            // 
            // lblPipingLength
            // 
            this.lblPipingLength.Location = new System.Drawing.Point(30, 56);
            this.lblPipingLength.Name = "lblPipingLength";
            this.lblPipingLength.Size = new System.Drawing.Size(107, 22);
            this.lblPipingLength.TabIndex = 9;
            this.lblPipingLength.Text = "配管长度";
            this.lblPipingLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Length
            // 
            this.txt_Length.Location = new System.Drawing.Point(144, 57);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Size = new System.Drawing.Size(62, 20);
            this.txt_Length.TabIndex = 10;
            this.txt_Length.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            this.txt_Length.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Length_KeyPress);
            // 
            // lbl_LengthUnit
            // 
            this.lbl_LengthUnit.Location = new System.Drawing.Point(212, 56);
            this.lbl_LengthUnit.Name = "lbl_LengthUnit";
            this.lbl_LengthUnit.Size = new System.Drawing.Size(21, 22);
            this.lbl_LengthUnit.TabIndex = 9;
            this.lbl_LengthUnit.Text = "m";
            // 
            // lblBends
            // 
            this.lblBends.Location = new System.Drawing.Point(30, 85);
            this.lblBends.Name = "lblBends";
            this.lblBends.Size = new System.Drawing.Size(107, 22);
            this.lblBends.TabIndex = 9;
            this.lblBends.Text = "弯头数量";
            this.lblBends.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Count
            // 
            this.txt_Count.Location = new System.Drawing.Point(144, 86);
            this.txt_Count.Name = "txt_Count";
            this.txt_Count.Size = new System.Drawing.Size(62, 20);
            this.txt_Count.TabIndex = 10;
            this.txt_Count.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            // 
            // lblSubSystem
            // 
            this.lblSubSystem.Location = new System.Drawing.Point(30, 113);
            this.lblSubSystem.Name = "lblSubSystem";
            this.lblSubSystem.Size = new System.Drawing.Size(107, 22);
            this.lblSubSystem.TabIndex = 9;
            this.lblSubSystem.Text = "子系统标识";
            this.lblSubSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_SystemFlag
            // 
            this.txt_SystemFlag.Location = new System.Drawing.Point(144, 114);
            this.txt_SystemFlag.Name = "txt_SystemFlag";
            this.txt_SystemFlag.ReadOnly = true;
            this.txt_SystemFlag.Size = new System.Drawing.Size(140, 20);
            this.txt_SystemFlag.TabIndex = 10;
            this.txt_SystemFlag.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            // 
            // lblBranch
            // 
            this.lblBranch.Location = new System.Drawing.Point(33, 141);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(104, 22);
            this.lblBranch.TabIndex = 9;
            this.lblBranch.Text = "分歧管标识";
            this.lblBranch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_BranchFlag
            // 
            this.txt_BranchFlag.Location = new System.Drawing.Point(144, 142);
            this.txt_BranchFlag.Name = "txt_BranchFlag";
            this.txt_BranchFlag.Size = new System.Drawing.Size(140, 20);
            this.txt_BranchFlag.TabIndex = 10;
            this.txt_BranchFlag.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            // 
            // lblBranchType
            // 
            this.lblBranchType.Location = new System.Drawing.Point(33, 168);
            this.lblBranchType.Name = "lblBranchType";
            this.lblBranchType.Size = new System.Drawing.Size(104, 22);
            this.lblBranchType.TabIndex = 9;
            this.lblBranchType.Text = "分歧管型号";
            this.lblBranchType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Model
            // 
            this.txt_Model.Location = new System.Drawing.Point(144, 169);
            this.txt_Model.Name = "txt_Model";
            this.txt_Model.ReadOnly = true;
            this.txt_Model.Size = new System.Drawing.Size(140, 20);
            this.txt_Model.TabIndex = 10;
            this.txt_Model.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            // 
            // lblDirection
            // 
            this.lblDirection.Location = new System.Drawing.Point(33, 196);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(104, 22);
            this.lblDirection.TabIndex = 9;
            this.lblDirection.Text = "分歧管方向";
            this.lblDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(144, 199);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 11;
            this.radioButton1.Text = "0°";
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(180, 199);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 12;
            this.radioButton2.Text = "90°";
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(222, 199);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabIndex = 13;
            this.radioButton3.Text = "180°";
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(270, 199);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabIndex = 14;
            this.radioButton4.Text = "270°";
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // FrmBRANCH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 296);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.txt_Model);
            this.Controls.Add(this.txt_BranchFlag);
            this.Controls.Add(this.txt_SystemFlag);
            this.Controls.Add(this.lblBranchType);
            this.Controls.Add(this.txt_Count);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.lblSubSystem);
            this.Controls.Add(this.txt_Length);
            this.Controls.Add(this.lblBends);
            this.Controls.Add(this.lbl_LengthUnit);
            this.Controls.Add(this.lblPipingLength);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBRANCH";
            this.Text = "FrmBRANCH";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblPipingLength, 0);
            this.Controls.SetChildIndex(this.lbl_LengthUnit, 0);
            this.Controls.SetChildIndex(this.lblBends, 0);
            this.Controls.SetChildIndex(this.txt_Length, 0);
            this.Controls.SetChildIndex(this.lblSubSystem, 0);
            this.Controls.SetChildIndex(this.lblBranch, 0);
            this.Controls.SetChildIndex(this.txt_Count, 0);
            this.Controls.SetChildIndex(this.lblBranchType, 0);
            this.Controls.SetChildIndex(this.txt_SystemFlag, 0);
            this.Controls.SetChildIndex(this.txt_BranchFlag, 0);
            this.Controls.SetChildIndex(this.txt_Model, 0);
            this.Controls.SetChildIndex(this.lblDirection, 0);
            this.Controls.SetChildIndex(this.radioButton1, 0);
            this.Controls.SetChildIndex(this.radioButton2, 0);
            this.Controls.SetChildIndex(this.radioButton3, 0);
            this.Controls.SetChildIndex(this.radioButton4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPipingLength;
        private System.Windows.Forms.TextBox txt_Length;
        private System.Windows.Forms.Label lbl_LengthUnit;
        private System.Windows.Forms.Label lblBends;
        private System.Windows.Forms.TextBox txt_Count;
        private System.Windows.Forms.Label lblSubSystem;
        private System.Windows.Forms.TextBox txt_SystemFlag;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.TextBox txt_BranchFlag;
        private System.Windows.Forms.Label lblBranchType;
        private System.Windows.Forms.TextBox txt_Model;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
    }
}
