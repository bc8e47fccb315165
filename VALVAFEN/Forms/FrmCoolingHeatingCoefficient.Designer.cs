namespace VALVAFEN.Forms
{
    partial class FrmCoolingHeatingCoefficient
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PageCool = new System.Windows.Forms.TabPage();
            this.dgvCool = new VALVAFEN.Comm.DataGridViewEx();
            this.PageHeat = new System.Windows.Forms.TabPage();
            this.dgvHeat = new VALVAFEN.Comm.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.PageCool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCool)).BeginInit();
            this.PageHeat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeat)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(774, 446);
            this.jq.TabIndex = 3;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(670, 446);
            this.kbOK.TabIndex = 2;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "内机修正系数";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PageCool);
            this.tabControl1.Controls.Add(this.PageHeat);
            this.tabControl1.Location = new System.Drawing.Point(12, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(856, 400);
            this.tabControl1.TabIndex = 0;
            // 
            // PageCool
            // 
            this.PageCool.Controls.Add(this.dgvCool);
            this.PageCool.Location = new System.Drawing.Point(4, 22);
            this.PageCool.Name = "PageCool";
            this.PageCool.Padding = new System.Windows.Forms.Padding(3);
            this.PageCool.Size = new System.Drawing.Size(848, 374);
            this.PageCool.TabIndex = 0;
            this.PageCool.Text = "制冷修正系数";
            // 
            // dgvCool
            // 
            this.dgvCool.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvCool.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCool.FileName = null;
            this.dgvCool.KeyFieldName = "ID";
            this.dgvCool.Langeuage = "lang-zh";
            this.dgvCool.Name = "dgvCool";
            this.dgvCool.PagerSize = 0;
            this.dgvCool.ShowCheckBox = true;
            this.dgvCool.ShowRowPost = true;
            this.dgvCool.TabIndex = 0;
            // 
            // PageHeat
            // 
            this.PageHeat.Controls.Add(this.dgvHeat);
            this.PageHeat.Location = new System.Drawing.Point(4, 22);
            this.PageHeat.Name = "PageHeat";
            this.PageHeat.Padding = new System.Windows.Forms.Padding(3);
            this.PageHeat.Size = new System.Drawing.Size(848, 374);
            this.PageHeat.TabIndex = 1;
            this.PageHeat.Text = "制热修正系数";
            // 
            // dgvHeat
            // 
            this.dgvHeat.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvHeat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHeat.FileName = null;
            this.dgvHeat.KeyFieldName = "ID";
            this.dgvHeat.Langeuage = "lang-zh";
            this.dgvHeat.Name = "dgvHeat";
            this.dgvHeat.PagerSize = 0;
            this.dgvHeat.ShowCheckBox = true;
            this.dgvHeat.ShowRowPost = true;
            this.dgvHeat.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(12, 446);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(94, 42);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmCoolingHeatingCoefficient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 500);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmCoolingHeatingCoefficient";
            this.Text = "FrmCoolingHeatingCoefficient";
            this.Load += new System.EventHandler(this.FrmCoolingHeatingCoefficient_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.tabControl1.ResumeLayout(false);
            this.PageCool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCool)).EndInit();
            this.PageHeat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PageCool;
        private VALVAFEN.Comm.DataGridViewEx dgvCool;
        private System.Windows.Forms.TabPage PageHeat;
        private VALVAFEN.Comm.DataGridViewEx dgvHeat;
        private System.Windows.Forms.Button btnDelete;
    }
}
