namespace VALVAFEN.Forms
{
    partial class FrmReNameTemplet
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
            this.lblRoom = new System.Windows.Forms.Label();
            this.tplNamektbx = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(170, 139);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(65, 139);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblRoom
            // 
            this.lblRoom.Location = new System.Drawing.Point(12, 78);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(76, 22);
            this.lblRoom.TabIndex = 11;
            this.lblRoom.Text = " 样板间名称";
            this.lblRoom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tplNamektbx
            // 
            this.tplNamektbx.Location = new System.Drawing.Point(95, 77);
            this.tplNamektbx.Name = "tplNamektbx";
            this.tplNamektbx.Size = new System.Drawing.Size(168, 20);
            this.tplNamektbx.TabIndex = 12;
            // 
            // FrmReNameTemplet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 208);
            this.Controls.Add(this.tplNamektbx);
            this.Controls.Add(this.lblRoom);
            this.Name = "FrmReNameTemplet";
            this.Text = "FrmReNameTemplet";
            this.Controls.SetChildIndex(this.lblRoom, 0);
            this.Controls.SetChildIndex(this.tplNamektbx, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.TextBox tplNamektbx;
    }
}
