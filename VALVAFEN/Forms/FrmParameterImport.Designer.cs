namespace VALVAFEN.Forms
{
    partial class FrmParameterImport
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
            this.lbPath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.bntImport = new System.Windows.Forms.Button();
            this.txt_seriaName = new System.Windows.Forms.TextBox();
            this.lbUnit = new System.Windows.Forms.Label();
            this.txt_unitName = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblSeries = new System.Windows.Forms.Label();
            this.Rad_Metric = new System.Windows.Forms.RadioButton();
            this.rad_Inch = new System.Windows.Forms.RadioButton();
            this.progressBar_Import = new System.Windows.Forms.ProgressBar();
            this.lbpercent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPath
            // 
            this.lbPath.Location = new System.Drawing.Point(5, 46);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(78, 16);
            this.lbPath.TabIndex = 9;
            this.lbPath.Text = "Excel路径：";
            this.lbPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(89, 46);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(208, 21);
            this.txt_path.TabIndex = 10;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(316, 46);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 11;
            this.btnFind.Text = "浏览";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // bntImport
            // 
            this.bntImport.Location = new System.Drawing.Point(256, 216);
            this.bntImport.Name = "bntImport";
            this.bntImport.Size = new System.Drawing.Size(75, 25);
            this.bntImport.TabIndex = 12;
            this.bntImport.Text = "导入";
            this.bntImport.UseVisualStyleBackColor = true;
            this.bntImport.Click += new System.EventHandler(this.bntImport_Click);
            // 
            // txt_seriaName
            // 
            this.txt_seriaName.Location = new System.Drawing.Point(89, 81);
            this.txt_seriaName.Name = "txt_seriaName";
            this.txt_seriaName.ReadOnly = true;
            this.txt_seriaName.Size = new System.Drawing.Size(208, 21);
            this.txt_seriaName.TabIndex = 20;
            // 
            // lbUnit
            // 
            this.lbUnit.Location = new System.Drawing.Point(9, 114);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(74, 16);
            this.lbUnit.TabIndex = 17;
            this.lbUnit.Text = "机组类别：";
            this.lbUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_unitName
            // 
            this.txt_unitName.Location = new System.Drawing.Point(89, 114);
            this.txt_unitName.Name = "txt_unitName";
            this.txt_unitName.ReadOnly = true;
            this.txt_unitName.Size = new System.Drawing.Size(208, 21);
            this.txt_unitName.TabIndex = 18;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(67, 216);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 19;
            this.btnEdit.Text = "配置";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(9, 81);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(74, 16);
            this.lblSeries.TabIndex = 22;
            this.lblSeries.Text = "系列名：";
            this.lblSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Rad_Metric
            // 
            this.Rad_Metric.AutoSize = true;
            this.Rad_Metric.Checked = true;
            this.Rad_Metric.Location = new System.Drawing.Point(117, 157);
            this.Rad_Metric.Name = "Rad_Metric";
            this.Rad_Metric.Size = new System.Drawing.Size(47, 16);
            this.Rad_Metric.TabIndex = 23;
            this.Rad_Metric.TabStop = true;
            this.Rad_Metric.Text = "公制";
            this.Rad_Metric.UseVisualStyleBackColor = true;
            // 
            // rad_Inch
            // 
            this.rad_Inch.AutoSize = true;
            this.rad_Inch.Location = new System.Drawing.Point(196, 157);
            this.rad_Inch.Name = "rad_Inch";
            this.rad_Inch.Size = new System.Drawing.Size(47, 16);
            this.rad_Inch.TabIndex = 24;
            this.rad_Inch.Text = "英制";
            this.rad_Inch.UseVisualStyleBackColor = true;
            // 
            // progressBar_Import
            // 
            this.progressBar_Import.Location = new System.Drawing.Point(143, 187);
            this.progressBar_Import.Name = "progressBar_Import";
            this.progressBar_Import.Size = new System.Drawing.Size(100, 23);
            this.progressBar_Import.TabIndex = 25;
            this.progressBar_Import.Visible = false;
            // 
            // lbpercent
            // 
            this.lbpercent.AutoSize = true;
            this.lbpercent.Location = new System.Drawing.Point(249, 191);
            this.lbpercent.Name = "lbpercent";
            this.lbpercent.Size = new System.Drawing.Size(0, 12);
            this.lbpercent.TabIndex = 26;
            // 
            // FrmParameterImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 260);
            this.Controls.Add(this.lbpercent);
            this.Controls.Add(this.progressBar_Import);
            this.Controls.Add(this.rad_Inch);
            this.Controls.Add(this.Rad_Metric);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.txt_unitName);
            this.Controls.Add(this.lbUnit);
            this.Controls.Add(this.txt_seriaName);
            this.Controls.Add(this.bntImport);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.lbPath);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmParameterImport";
            this.Text = "FrmParameterImport";
            this.Controls.SetChildIndex(this.lbPath, 0);
            this.Controls.SetChildIndex(this.txt_path, 0);
            this.Controls.SetChildIndex(this.btnFind, 0);
            this.Controls.SetChildIndex(this.bntImport, 0);
            this.Controls.SetChildIndex(this.txt_seriaName, 0);
            this.Controls.SetChildIndex(this.lbUnit, 0);
            this.Controls.SetChildIndex(this.txt_unitName, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.lblSeries, 0);
            this.Controls.SetChildIndex(this.Rad_Metric, 0);
            this.Controls.SetChildIndex(this.rad_Inch, 0);
            this.Controls.SetChildIndex(this.progressBar_Import, 0);
            this.Controls.SetChildIndex(this.lbpercent, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbPath;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button bntImport;
        private System.Windows.Forms.TextBox txt_seriaName;
        private System.Windows.Forms.Label lbUnit;
        private System.Windows.Forms.TextBox txt_unitName;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.RadioButton Rad_Metric;
        private System.Windows.Forms.RadioButton rad_Inch;
        private System.Windows.Forms.ProgressBar progressBar_Import;
        private System.Windows.Forms.Label lbpercent;
    }
}
