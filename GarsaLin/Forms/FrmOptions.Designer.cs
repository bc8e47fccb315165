namespace GarsaLin.Forms
{
    partial class FrmOptions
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
            this.checkUpdate = new System.Windows.Forms.CheckBox();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btnview = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.lblMark = new System.Windows.Forms.RichTextBox();
            this.lblNote = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(36, 17);
            this.lblFormText.Text = "选项";
            // 
            // checkUpdate
            // 
            this.checkUpdate.AutoSize = true;
            this.checkUpdate.Location = new System.Drawing.Point(31, 64);
            this.checkUpdate.Name = "checkUpdate";
            this.checkUpdate.Size = new System.Drawing.Size(98, 17);
            this.checkUpdate.TabIndex = 9;
            this.checkUpdate.Text = "是否更新软件";
            this.checkUpdate.UseVisualStyleBackColor = true;
            this.checkUpdate.Click += new System.EventHandler(this.checkUpdate_Click);
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(34, 160);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(325, 20);
            this.txt_path.TabIndex = 12;
            // 
            // btnview
            // 
            this.btnview.Location = new System.Drawing.Point(370, 160);
            this.btnview.Name = "btnview";
            this.btnview.Size = new System.Drawing.Size(75, 23);
            this.btnview.TabIndex = 13;
            this.btnview.Text = "浏览";
            this.btnview.UseVisualStyleBackColor = true;
            this.btnview.Click += new System.EventHandler(this.btnview_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(235, 245);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(94, 42);
            this.kbOK.TabIndex = 14;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(345, 245);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(95, 42);
            this.kbCancel.TabIndex = 15;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // lblMark
            // 
            this.lblMark.BackColor = System.Drawing.SystemColors.Control;
            this.lblMark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMark.Location = new System.Drawing.Point(34, 121);
            this.lblMark.Name = "lblMark";
            this.lblMark.Size = new System.Drawing.Size(427, 34);
            this.lblMark.TabIndex = 16;
            this.lblMark.Text = "Autocad 可执行文件路径(支持版本2004/2005/2008/2010/2012/2013)";
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.SystemColors.Control;
            this.lblNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblNote.Location = new System.Drawing.Point(31, 205);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(427, 34);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "提示：Excel输出功能需Office2003及以上版本";
            // 
            // FrmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 301);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lblMark);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.btnview);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.checkUpdate);
            this.Name = "FrmOptions";
            this.Text = "Option";
            this.Load += new System.EventHandler(this.FrmOptions_Load);
            this.Controls.SetChildIndex(this.checkUpdate, 0);
            this.Controls.SetChildIndex(this.txt_path, 0);
            this.Controls.SetChildIndex(this.btnview, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblMark, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkUpdate;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnview;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.RichTextBox lblMark;
        private System.Windows.Forms.RichTextBox lblNote;
    }
}
