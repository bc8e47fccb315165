namespace VALVAFEN.Forms
{
    partial class Frmcontrol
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
            this.lbControl = new System.Windows.Forms.Label();
            this.laNum = new System.Windows.Forms.Label();
            this.cmb_Telecontroller = new System.Windows.Forms.ComboBox();
            this.txt_Telecontroller = new System.Windows.Forms.TextBox();
            this.lbcontrolModel = new System.Windows.Forms.Label();
            this.cobcontralModel = new System.Windows.Forms.ComboBox();
            this.txt_Telecontroller1 = new System.Windows.Forms.TextBox();
            this.cmb_Telecontroller1 = new System.Windows.Forms.ComboBox();
            this.txt_Telecontroller2 = new System.Windows.Forms.TextBox();
            this.cmb_Telecontroller2 = new System.Windows.Forms.ComboBox();
            this.txt_Telecontroller3 = new System.Windows.Forms.TextBox();
            this.cmb_Telecontroller3 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(172, 251);
            this.jq.Size = new System.Drawing.Size(100, 42);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(55, 251);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lbControl
            // 
            this.lbControl.Location = new System.Drawing.Point(43, 40);
            this.lbControl.Name = "lbControl";
            this.lbControl.Size = new System.Drawing.Size(114, 21);
            this.lbControl.TabIndex = 11;
            this.lbControl.Text = "控制器";
            this.lbControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laNum
            // 
            this.laNum.Location = new System.Drawing.Point(187, 39);
            this.laNum.Name = "laNum";
            this.laNum.Size = new System.Drawing.Size(113, 20);
            this.laNum.TabIndex = 12;
            this.laNum.Text = "数量";
            this.laNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_Telecontroller
            // 
            this.cmb_Telecontroller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller.DropDownWidth = 92;
            this.cmb_Telecontroller.Location = new System.Drawing.Point(46, 64);
            this.cmb_Telecontroller.Name = "cmb_Telecontroller";
            this.cmb_Telecontroller.Size = new System.Drawing.Size(141, 21);
            this.cmb_Telecontroller.TabIndex = 13;
            this.cmb_Telecontroller.SelectedIndexChanged += new System.EventHandler(this.cmb_Telecontroller_SelectedIndexChanged);
            // 
            // txt_Telecontroller
            // 
            this.txt_Telecontroller.Location = new System.Drawing.Point(218, 65);
            this.txt_Telecontroller.Name = "txt_Telecontroller";
            this.txt_Telecontroller.Size = new System.Drawing.Size(54, 20);
            this.txt_Telecontroller.TabIndex = 14;
            this.txt_Telecontroller.Text = "0";
            // 
            // lbcontrolModel
            // 
            this.lbcontrolModel.Location = new System.Drawing.Point(5, 213);
            this.lbcontrolModel.Name = "lbcontrolModel";
            this.lbcontrolModel.Size = new System.Drawing.Size(116, 21);
            this.lbcontrolModel.TabIndex = 16;
            this.lbcontrolModel.Text = "集中控制器:";
            this.lbcontrolModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbcontrolModel.Visible = false;
            // 
            // cobcontralModel
            // 
            this.cobcontralModel.FormattingEnabled = true;
            this.cobcontralModel.Location = new System.Drawing.Point(131, 213);
            this.cobcontralModel.Name = "cobcontralModel";
            this.cobcontralModel.Size = new System.Drawing.Size(141, 21);
            this.cobcontralModel.TabIndex = 17;
            this.cobcontralModel.Visible = false;
            // 
            // txt_Telecontroller1
            // 
            this.txt_Telecontroller1.Location = new System.Drawing.Point(218, 104);
            this.txt_Telecontroller1.Name = "txt_Telecontroller1";
            this.txt_Telecontroller1.Size = new System.Drawing.Size(54, 20);
            this.txt_Telecontroller1.TabIndex = 20;
            this.txt_Telecontroller1.Text = "0";
            // 
            // cmb_Telecontroller1
            // 
            this.cmb_Telecontroller1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller1.DropDownWidth = 92;
            this.cmb_Telecontroller1.Location = new System.Drawing.Point(46, 103);
            this.cmb_Telecontroller1.Name = "cmb_Telecontroller1";
            this.cmb_Telecontroller1.Size = new System.Drawing.Size(141, 21);
            this.cmb_Telecontroller1.TabIndex = 19;
            // 
            // txt_Telecontroller2
            // 
            this.txt_Telecontroller2.Location = new System.Drawing.Point(218, 140);
            this.txt_Telecontroller2.Name = "txt_Telecontroller2";
            this.txt_Telecontroller2.Size = new System.Drawing.Size(54, 20);
            this.txt_Telecontroller2.TabIndex = 23;
            this.txt_Telecontroller2.Text = "0";
            // 
            // cmb_Telecontroller2
            // 
            this.cmb_Telecontroller2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller2.DropDownWidth = 92;
            this.cmb_Telecontroller2.Location = new System.Drawing.Point(46, 139);
            this.cmb_Telecontroller2.Name = "cmb_Telecontroller2";
            this.cmb_Telecontroller2.Size = new System.Drawing.Size(141, 21);
            this.cmb_Telecontroller2.TabIndex = 22;
            // 
            // txt_Telecontroller3
            // 
            this.txt_Telecontroller3.Location = new System.Drawing.Point(218, 176);
            this.txt_Telecontroller3.Name = "txt_Telecontroller3";
            this.txt_Telecontroller3.Size = new System.Drawing.Size(54, 20);
            this.txt_Telecontroller3.TabIndex = 26;
            this.txt_Telecontroller3.Text = "0";
            // 
            // cmb_Telecontroller3
            // 
            this.cmb_Telecontroller3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller3.DropDownWidth = 92;
            this.cmb_Telecontroller3.Location = new System.Drawing.Point(46, 175);
            this.cmb_Telecontroller3.Name = "cmb_Telecontroller3";
            this.cmb_Telecontroller3.Size = new System.Drawing.Size(141, 21);
            this.cmb_Telecontroller3.TabIndex = 25;
            // 
            // Frmcontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 312);
            this.Controls.Add(this.txt_Telecontroller3);
            this.Controls.Add(this.cmb_Telecontroller3);
            this.Controls.Add(this.txt_Telecontroller2);
            this.Controls.Add(this.cmb_Telecontroller2);
            this.Controls.Add(this.txt_Telecontroller1);
            this.Controls.Add(this.cmb_Telecontroller1);
            this.Controls.Add(this.cobcontralModel);
            this.Controls.Add(this.lbcontrolModel);
            this.Controls.Add(this.txt_Telecontroller);
            this.Controls.Add(this.cmb_Telecontroller);
            this.Controls.Add(this.laNum);
            this.Controls.Add(this.lbControl);
            this.Name = "Frmcontrol";
            this.Text = "Frmcontrol";
            this.Load += new System.EventHandler(this.Frmcontrol_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.lbControl, 0);
            this.Controls.SetChildIndex(this.laNum, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller, 0);
            this.Controls.SetChildIndex(this.lbcontrolModel, 0);
            this.Controls.SetChildIndex(this.cobcontralModel, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller1, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller1, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller2, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller2, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller3, 0);
            this.Controls.SetChildIndex(this.txt_Telecontroller3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbControl;
        private System.Windows.Forms.Label laNum;
        private System.Windows.Forms.ComboBox cmb_Telecontroller;
        private System.Windows.Forms.TextBox txt_Telecontroller;
        private System.Windows.Forms.Label lbcontrolModel;
        private System.Windows.Forms.ComboBox cobcontralModel;
        private System.Windows.Forms.TextBox txt_Telecontroller1;
        private System.Windows.Forms.ComboBox cmb_Telecontroller1;
        private System.Windows.Forms.TextBox txt_Telecontroller2;
        private System.Windows.Forms.ComboBox cmb_Telecontroller2;
        private System.Windows.Forms.TextBox txt_Telecontroller3;
        private System.Windows.Forms.ComboBox cmb_Telecontroller3;
    }
}
