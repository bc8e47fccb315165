namespace VALVAFEN.Forms
{
    partial class FrmParameterEdit
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbsell = new System.Windows.Forms.Label();
            this.lblmodel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rad_insell = new System.Windows.Forms.RadioButton();
            this.rad_outsell = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rad_idus = new System.Windows.Forms.RadioButton();
            this.rad_odus = new System.Windows.Forms.RadioButton();
            this.lbseriName = new System.Windows.Forms.Label();
            this.cmb_seriName = new GarsaLin.UIUtil.ComboBoxExp();
            this.lbReMark = new System.Windows.Forms.Label();
            this.txt_ReMark = new VALVAFEN.UIUtil.MyTextBox();
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOk = new System.Windows.Forms.Button();
            this.lbArea = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radOther = new System.Windows.Forms.RadioButton();
            this.radNorth = new System.Windows.Forms.RadioButton();
            this.bntOdusConfig = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbsell
            // 
            this.lbsell.AutoSize = true;
            this.lbsell.Location = new System.Drawing.Point(29, 51);
            this.lbsell.Name = "lbsell";
            this.lbsell.Size = new System.Drawing.Size(29, 12);
            this.lbsell.TabIndex = 10;
            this.lbsell.Text = "销售";
            // 
            // lblmodel
            // 
            this.lblmodel.AutoSize = true;
            this.lblmodel.Location = new System.Drawing.Point(182, 51);
            this.lblmodel.Name = "lblmodel";
            this.lblmodel.Size = new System.Drawing.Size(29, 12);
            this.lblmodel.TabIndex = 11;
            this.lblmodel.Text = "机型";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rad_insell);
            this.panel2.Controls.Add(this.rad_outsell);
            this.panel2.Location = new System.Drawing.Point(31, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(125, 79);
            this.panel2.TabIndex = 13;
            // 
            // rad_insell
            // 
            this.rad_insell.AutoSize = true;
            this.rad_insell.Location = new System.Drawing.Point(16, 49);
            this.rad_insell.Name = "rad_insell";
            this.rad_insell.Size = new System.Drawing.Size(71, 16);
            this.rad_insell.TabIndex = 2;
            this.rad_insell.Text = "商用内销";
            this.rad_insell.UseVisualStyleBackColor = true;
            this.rad_insell.Visible = false;
            // 
            // rad_outsell
            // 
            this.rad_outsell.AutoSize = true;
            this.rad_outsell.Checked = true;
            this.rad_outsell.Location = new System.Drawing.Point(16, 12);
            this.rad_outsell.Name = "rad_outsell";
            this.rad_outsell.Size = new System.Drawing.Size(71, 16);
            this.rad_outsell.TabIndex = 1;
            this.rad_outsell.TabStop = true;
            this.rad_outsell.Text = "商用外销";
            this.rad_outsell.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rad_idus);
            this.panel3.Controls.Add(this.rad_odus);
            this.panel3.Location = new System.Drawing.Point(186, 69);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(114, 79);
            this.panel3.TabIndex = 14;
            // 
            // rad_idus
            // 
            this.rad_idus.AutoSize = true;
            this.rad_idus.Location = new System.Drawing.Point(22, 49);
            this.rad_idus.Name = "rad_idus";
            this.rad_idus.Size = new System.Drawing.Size(59, 16);
            this.rad_idus.TabIndex = 3;
            this.rad_idus.Text = "室内机";
            this.rad_idus.UseVisualStyleBackColor = true;
            this.rad_idus.CheckedChanged += new System.EventHandler(this.rad_idus_CheckedChanged);
            // 
            // rad_odus
            // 
            this.rad_odus.AutoSize = true;
            this.rad_odus.Checked = true;
            this.rad_odus.Location = new System.Drawing.Point(22, 12);
            this.rad_odus.Name = "rad_odus";
            this.rad_odus.Size = new System.Drawing.Size(59, 16);
            this.rad_odus.TabIndex = 2;
            this.rad_odus.TabStop = true;
            this.rad_odus.Text = "室外机";
            this.rad_odus.UseVisualStyleBackColor = true;
            this.rad_odus.CheckedChanged += new System.EventHandler(this.rad_odus_CheckedChanged);
            // 
            // lbseriName
            // 
            this.lbseriName.AutoSize = true;
            this.lbseriName.Location = new System.Drawing.Point(30, 189);
            this.lbseriName.Name = "lbseriName";
            this.lbseriName.Size = new System.Drawing.Size(101, 12);
            this.lbseriName.TabIndex = 15;
            this.lbseriName.Text = "数据库中系列名：";
            // 
            // cmb_seriName
            // 
            this.cmb_seriName.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmb_seriName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_seriName.FormattingEnabled = true;
            this.cmb_seriName.Items.AddRange(new object[] {
            "",
            ""});
            this.cmb_seriName.Location = new System.Drawing.Point(31, 222);
            this.cmb_seriName.Name = "cmb_seriName";
            this.cmb_seriName.Size = new System.Drawing.Size(333, 20);
            this.cmb_seriName.TabIndex = 16;
            this.cmb_seriName.SelectedIndexChanged += new System.EventHandler(this.cmb_seriName_SelectedIndexChanged);
            // 
            // lbReMark
            // 
            this.lbReMark.AutoSize = true;
            this.lbReMark.Location = new System.Drawing.Point(30, 245);
            this.lbReMark.Name = "lbReMark";
            this.lbReMark.Size = new System.Drawing.Size(41, 12);
            this.lbReMark.TabIndex = 17;
            this.lbReMark.Text = "说明：";
            // 
            // txt_ReMark
            // 
            this.txt_ReMark.Location = new System.Drawing.Point(31, 269);
            this.txt_ReMark.MaxLength = 8;
            this.txt_ReMark.Multiline = true;
            this.txt_ReMark.Name = "txt_ReMark";
            this.txt_ReMark.ReadOnly = true;
            this.txt_ReMark.Size = new System.Drawing.Size(333, 89);
            this.txt_ReMark.TabIndex = 18;
            // 
            // kbCancel
            // 
            this.kbCancel.Location = new System.Drawing.Point(303, 393);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(75, 23);
            this.kbCancel.TabIndex = 22;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = true;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOk
            // 
            this.kbOk.Location = new System.Drawing.Point(172, 393);
            this.kbOk.Name = "kbOk";
            this.kbOk.Size = new System.Drawing.Size(75, 23);
            this.kbOk.TabIndex = 23;
            this.kbOk.Text = "确定";
            this.kbOk.UseVisualStyleBackColor = true;
            this.kbOk.Click += new System.EventHandler(this.kbOk_Click);
            // 
            // lbArea
            // 
            this.lbArea.AutoSize = true;
            this.lbArea.Location = new System.Drawing.Point(323, 51);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(29, 12);
            this.lbArea.TabIndex = 24;
            this.lbArea.Text = "地区";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radOther);
            this.panel1.Controls.Add(this.radNorth);
            this.panel1.Location = new System.Drawing.Point(325, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(114, 79);
            this.panel1.TabIndex = 25;
            // 
            // radOther
            // 
            this.radOther.AutoSize = true;
            this.radOther.Location = new System.Drawing.Point(22, 49);
            this.radOther.Name = "radOther";
            this.radOther.Size = new System.Drawing.Size(71, 16);
            this.radOther.TabIndex = 3;
            this.radOther.Text = "其他地区";
            this.radOther.UseVisualStyleBackColor = true;
            // 
            // radNorth
            // 
            this.radNorth.AutoSize = true;
            this.radNorth.Checked = true;
            this.radNorth.Location = new System.Drawing.Point(22, 12);
            this.radNorth.Name = "radNorth";
            this.radNorth.Size = new System.Drawing.Size(47, 16);
            this.radNorth.TabIndex = 2;
            this.radNorth.TabStop = true;
            this.radNorth.Text = "北美";
            this.radNorth.UseVisualStyleBackColor = true;
            // 
            // bntOdusConfig
            // 
            this.bntOdusConfig.Location = new System.Drawing.Point(56, 393);
            this.bntOdusConfig.Name = "bntOdusConfig";
            this.bntOdusConfig.Size = new System.Drawing.Size(75, 23);
            this.bntOdusConfig.TabIndex = 26;
            this.bntOdusConfig.Text = "外机配置";
            this.bntOdusConfig.UseVisualStyleBackColor = true;
            this.bntOdusConfig.Click += new System.EventHandler(this.bntOdusConfig_Click);
            // 
            // FrmParameterEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 443);
            this.Controls.Add(this.bntOdusConfig);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbArea);
            this.Controls.Add(this.kbOk);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.txt_ReMark);
            this.Controls.Add(this.lbReMark);
            this.Controls.Add(this.cmb_seriName);
            this.Controls.Add(this.lbseriName);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblmodel);
            this.Controls.Add(this.lbsell);
            this.Name = "FrmParameterEdit";
            this.Text = "FrmParameterEdit";
            this.Controls.SetChildIndex(this.lbsell, 0);
            this.Controls.SetChildIndex(this.lblmodel, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.lbseriName, 0);
            this.Controls.SetChildIndex(this.cmb_seriName, 0);
            this.Controls.SetChildIndex(this.lbReMark, 0);
            this.Controls.SetChildIndex(this.txt_ReMark, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kbOk, 0);
            this.Controls.SetChildIndex(this.lbArea, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.bntOdusConfig, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbsell;
        private System.Windows.Forms.Label lblmodel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rad_insell;
        private System.Windows.Forms.RadioButton rad_outsell;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rad_idus;
        private System.Windows.Forms.RadioButton rad_odus;
        private System.Windows.Forms.Label lbseriName;
        private GarsaLin.UIUtil.ComboBoxExp cmb_seriName;
        private System.Windows.Forms.Label lbReMark;
        private UIUtil.MyTextBox txt_ReMark;
        private System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.Button kbOk;
        private System.Windows.Forms.Label lbArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radOther;
        private System.Windows.Forms.RadioButton radNorth;
        private System.Windows.Forms.Button bntOdusConfig;
    }
}
