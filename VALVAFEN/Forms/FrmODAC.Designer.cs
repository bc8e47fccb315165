namespace VALVAFEN.Forms
{
    partial class FrmODAC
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
            this.lblSystemNum = new System.Windows.Forms.Label();
            this.txtSystemNum = new System.Windows.Forms.TextBox();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.txtSystemName = new System.Windows.Forms.TextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.lblCool = new System.Windows.Forms.Label();
            this.txtCool = new System.Windows.Forms.TextBox();
            this.lbl_CoolUnit = new System.Windows.Forms.Label();
            this.lblHeat = new System.Windows.Forms.Label();
            this.txtHeat = new System.Windows.Forms.TextBox();
            this.lbl_HeatUnit = new System.Windows.Forms.Label();
            this.lblIdusCap = new System.Windows.Forms.Label();
            this.txtIdusCap = new System.Windows.Forms.TextBox();
            this.lbl_IdusCapUnit = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.txtPercent = new System.Windows.Forms.TextBox();
            this.lblCurveNum = new System.Windows.Forms.Label();
            this.txtCurveNum = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(234, 283);
            this.jq.TabIndex = 4;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(130, 283);
            this.kbOK.TabIndex = 3;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "外机详情";
            // 
            // lblSystemNum
            // 
            this.lblSystemNum.Location = new System.Drawing.Point(12, 45);
            this.lblSystemNum.Name = "lblSystemNum";
            this.lblSystemNum.Size = new System.Drawing.Size(100, 22);
            this.lblSystemNum.Text = "系统编号";
            this.lblSystemNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSystemNum
            // 
            this.txtSystemNum.Location = new System.Drawing.Point(118, 46);
            this.txtSystemNum.Name = "txtSystemNum";
            this.txtSystemNum.ReadOnly = true;
            this.txtSystemNum.Size = new System.Drawing.Size(150, 20);
            this.txtSystemNum.TabStop = false;
            // 
            // lblSystemName
            // 
            this.lblSystemName.Location = new System.Drawing.Point(12, 73);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(100, 22);
            this.lblSystemName.Text = "本机名称";
            this.lblSystemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSystemName
            // 
            this.txtSystemName.Location = new System.Drawing.Point(118, 74);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(150, 20);
            this.txtSystemName.TabIndex = 0;
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(12, 101);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(100, 22);
            this.lblModel.Text = "外机型号";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.Location = new System.Drawing.Point(118, 102);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(150, 20);
            this.cmbModel.TabIndex = 1;
            this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // lblCool
            // 
            this.lblCool.Location = new System.Drawing.Point(12, 129);
            this.lblCool.Name = "lblCool";
            this.lblCool.Size = new System.Drawing.Size(100, 22);
            this.lblCool.Text = "制冷能力";
            this.lblCool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCool
            // 
            this.txtCool.Location = new System.Drawing.Point(118, 130);
            this.txtCool.Name = "txtCool";
            this.txtCool.ReadOnly = true;
            this.txtCool.Size = new System.Drawing.Size(150, 20);
            this.txtCool.TabStop = false;
            // 
            // lbl_CoolUnit
            // 
            this.lbl_CoolUnit.AutoSize = true;
            this.lbl_CoolUnit.Location = new System.Drawing.Point(272, 133);
            this.lbl_CoolUnit.Name = "lbl_CoolUnit";
            this.lbl_CoolUnit.Text = "kW";
            // 
            // lblHeat
            // 
            this.lblHeat.Location = new System.Drawing.Point(12, 157);
            this.lblHeat.Name = "lblHeat";
            this.lblHeat.Size = new System.Drawing.Size(100, 22);
            this.lblHeat.Text = "制热能力";
            this.lblHeat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHeat
            // 
            this.txtHeat.Location = new System.Drawing.Point(118, 158);
            this.txtHeat.Name = "txtHeat";
            this.txtHeat.ReadOnly = true;
            this.txtHeat.Size = new System.Drawing.Size(150, 20);
            this.txtHeat.TabStop = false;
            // 
            // lbl_HeatUnit
            // 
            this.lbl_HeatUnit.AutoSize = true;
            this.lbl_HeatUnit.Location = new System.Drawing.Point(272, 161);
            this.lbl_HeatUnit.Name = "lbl_HeatUnit";
            this.lbl_HeatUnit.Text = "kW";
            // 
            // lblIdusCap
            // 
            this.lblIdusCap.Location = new System.Drawing.Point(12, 185);
            this.lblIdusCap.Name = "lblIdusCap";
            this.lblIdusCap.Size = new System.Drawing.Size(100, 22);
            this.lblIdusCap.Text = "内机总能力";
            this.lblIdusCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIdusCap
            // 
            this.txtIdusCap.Location = new System.Drawing.Point(118, 186);
            this.txtIdusCap.Name = "txtIdusCap";
            this.txtIdusCap.ReadOnly = true;
            this.txtIdusCap.Size = new System.Drawing.Size(150, 20);
            this.txtIdusCap.TabStop = false;
            // 
            // lbl_IdusCapUnit
            // 
            this.lbl_IdusCapUnit.AutoSize = true;
            this.lbl_IdusCapUnit.Location = new System.Drawing.Point(272, 189);
            this.lbl_IdusCapUnit.Name = "lbl_IdusCapUnit";
            this.lbl_IdusCapUnit.Text = "kW";
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(12, 213);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(100, 22);
            this.lblPercent.Text = "配比";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPercent
            // 
            this.txtPercent.Location = new System.Drawing.Point(118, 214);
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.ReadOnly = true;
            this.txtPercent.Size = new System.Drawing.Size(150, 20);
            this.txtPercent.TabStop = false;
            // 
            // lblCurveNum
            // 
            this.lblCurveNum.Location = new System.Drawing.Point(12, 241);
            this.lblCurveNum.Name = "lblCurveNum";
            this.lblCurveNum.Size = new System.Drawing.Size(100, 22);
            this.lblCurveNum.Text = "弯头数";
            this.lblCurveNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCurveNum
            // 
            this.txtCurveNum.Location = new System.Drawing.Point(118, 242);
            this.txtCurveNum.Name = "txtCurveNum";
            this.txtCurveNum.Size = new System.Drawing.Size(150, 20);
            this.txtCurveNum.TabIndex = 2;
            // 
            // FrmODAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 339);
            this.Controls.Add(this.txtCurveNum);
            this.Controls.Add(this.lblCurveNum);
            this.Controls.Add(this.txtPercent);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.lbl_IdusCapUnit);
            this.Controls.Add(this.txtIdusCap);
            this.Controls.Add(this.lblIdusCap);
            this.Controls.Add(this.lbl_HeatUnit);
            this.Controls.Add(this.txtHeat);
            this.Controls.Add(this.lblHeat);
            this.Controls.Add(this.lbl_CoolUnit);
            this.Controls.Add(this.txtCool);
            this.Controls.Add(this.lblCool);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.txtSystemName);
            this.Controls.Add(this.lblSystemName);
            this.Controls.Add(this.txtSystemNum);
            this.Controls.Add(this.lblSystemNum);
            this.Name = "FrmODAC";
            this.Text = "FrmODAC";
            this.Controls.SetChildIndex(this.lblSystemNum, 0);
            this.Controls.SetChildIndex(this.txtSystemNum, 0);
            this.Controls.SetChildIndex(this.lblSystemName, 0);
            this.Controls.SetChildIndex(this.txtSystemName, 0);
            this.Controls.SetChildIndex(this.lblModel, 0);
            this.Controls.SetChildIndex(this.cmbModel, 0);
            this.Controls.SetChildIndex(this.lblCool, 0);
            this.Controls.SetChildIndex(this.txtCool, 0);
            this.Controls.SetChildIndex(this.lbl_CoolUnit, 0);
            this.Controls.SetChildIndex(this.lblHeat, 0);
            this.Controls.SetChildIndex(this.txtHeat, 0);
            this.Controls.SetChildIndex(this.lbl_HeatUnit, 0);
            this.Controls.SetChildIndex(this.lblIdusCap, 0);
            this.Controls.SetChildIndex(this.txtIdusCap, 0);
            this.Controls.SetChildIndex(this.lbl_IdusCapUnit, 0);
            this.Controls.SetChildIndex(this.lblPercent, 0);
            this.Controls.SetChildIndex(this.txtPercent, 0);
            this.Controls.SetChildIndex(this.lblCurveNum, 0);
            this.Controls.SetChildIndex(this.txtCurveNum, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSystemNum;
        private System.Windows.Forms.TextBox txtSystemNum;
        private System.Windows.Forms.Label lblSystemName;
        private System.Windows.Forms.TextBox txtSystemName;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.Label lblCool;
        private System.Windows.Forms.TextBox txtCool;
        private System.Windows.Forms.Label lbl_CoolUnit;
        private System.Windows.Forms.Label lblHeat;
        private System.Windows.Forms.TextBox txtHeat;
        private System.Windows.Forms.Label lbl_HeatUnit;
        private System.Windows.Forms.Label lblIdusCap;
        private System.Windows.Forms.TextBox txtIdusCap;
        private System.Windows.Forms.Label lbl_IdusCapUnit;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.TextBox txtPercent;
        private System.Windows.Forms.Label lblCurveNum;
        private System.Windows.Forms.TextBox txtCurveNum;
    }
}
