using VALVAFEN.UIUtil;
namespace VALVAFEN.Forms
{
    partial class FrmAreaBurthen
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
            this.kryptonLabel5 = new System.Windows.Forms.Label();
            this.kryptonLabel4 = new System.Windows.Forms.Label();
            this.kryptonTextBox1 = new System.Windows.Forms.TextBox();
            this.kryptonLabel9 = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.kryptonTextBox3 = new MyTextBox();
            this.kryptonTextBox2 = new MyTextBox();
            this.lblCoolIndexR = new System.Windows.Forms.Label();
            this.lblCoolIndexL = new System.Windows.Forms.Label();
            this.chkCheck = new System.Windows.Forms.CheckBox();
            this.kryptonLabel6 = new System.Windows.Forms.Label();
            this.kryptonLabel7 = new System.Windows.Forms.Label();
            this.kryptonLabel8 = new System.Windows.Forms.Label();
            this.kryptonLabel10 = new System.Windows.Forms.Label();
            this.myTextBox1 = new MyTextBox();
            this.lblCoolIndexB = new System.Windows.Forms.Label();
            this.kryptonLabel12 = new System.Windows.Forms.Label();
            this.kryptonLabel13 = new System.Windows.Forms.Label();
            this.myTextBox2 = new MyTextBox();
            this.lblCoolIndexS = new System.Windows.Forms.Label();
            this.kryptonLabel15 = new System.Windows.Forms.Label();
            this.kryptonLabel16 = new System.Windows.Forms.Label();
            this.myTextBox3 = new MyTextBox();
            this.lblCoolIndexK = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.Location = new System.Drawing.Point(346, 336);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.Location = new System.Drawing.Point(244, 336);
            this.kbOK.Text = "确认";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(343, 75);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(16, 22);
            this.kryptonLabel5.TabIndex = 28;
            this.kryptonLabel5.Text = "*";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(343, 146);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(42, 22);
            this.kryptonLabel4.TabIndex = 27;
            this.kryptonLabel4.Text = "W/㎡";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(209, 77);
            this.kryptonTextBox1.MaxLength = 50;
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(128, 20);
            this.kryptonTextBox1.TabIndex = 20;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(343, 115);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(42, 22);
            this.kryptonLabel9.TabIndex = 26;
            this.kryptonLabel9.Text = "W/㎡";
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(52, 77);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(132, 22);
            this.lblArea.TabIndex = 23;
            this.lblArea.Text = "所属地区";
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonTextBox3
            // 
            this.kryptonTextBox3.Location = new System.Drawing.Point(209, 146);
            this.kryptonTextBox3.MaxLength = 8;
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            this.kryptonTextBox3.Size = new System.Drawing.Size(128, 20);
            this.kryptonTextBox3.TabIndex = 22;
            // 
            // kryptonTextBox2
            // 
            this.kryptonTextBox2.Location = new System.Drawing.Point(209, 115);
            this.kryptonTextBox2.MaxLength = 8;
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            this.kryptonTextBox2.Size = new System.Drawing.Size(128, 20);
            this.kryptonTextBox2.TabIndex = 21;
            // 
            // lblCoolIndexR
            // 
            this.lblCoolIndexR.Location = new System.Drawing.Point(52, 149);
            this.lblCoolIndexR.Name = "lblCoolIndexR";
            this.lblCoolIndexR.Size = new System.Drawing.Size(132, 22);
            this.lblCoolIndexR.TabIndex = 25;
            this.lblCoolIndexR.Text = "餐厅经验值冷指标";
            this.lblCoolIndexR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCoolIndexL
            // 
            this.lblCoolIndexL.Location = new System.Drawing.Point(49, 113);
            this.lblCoolIndexL.Name = "lblCoolIndexL";
            this.lblCoolIndexL.Size = new System.Drawing.Size(135, 22);
            this.lblCoolIndexL.TabIndex = 24;
            this.lblCoolIndexL.Text = "客厅经验值冷指标";
            this.lblCoolIndexL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkCheck
            // 
            this.chkCheck.Checked = true;
            this.chkCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheck.Location = new System.Drawing.Point(58, 292);
            this.chkCheck.Name = "chkCheck";
            this.chkCheck.Size = new System.Drawing.Size(221, 22);
            this.chkCheck.TabIndex = 29;
            this.chkCheck.Text = "制热单位负荷是否用于冬季供热计算";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(391, 116);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(16, 22);
            this.kryptonLabel6.TabIndex = 30;
            this.kryptonLabel6.Text = "*";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(391, 147);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(16, 22);
            this.kryptonLabel7.TabIndex = 31;
            this.kryptonLabel7.Text = "*";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(391, 177);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(16, 22);
            this.kryptonLabel8.TabIndex = 35;
            this.kryptonLabel8.Text = "*";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(343, 176);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(42, 22);
            this.kryptonLabel10.TabIndex = 34;
            this.kryptonLabel10.Text = "W/㎡";
            // 
            // myTextBox1
            // 
            this.myTextBox1.Location = new System.Drawing.Point(209, 176);
            this.myTextBox1.MaxLength = 8;
            this.myTextBox1.Name = "myTextBox1";
            this.myTextBox1.Size = new System.Drawing.Size(128, 20);
            this.myTextBox1.TabIndex = 32;
            // 
            // lblCoolIndexB
            // 
            this.lblCoolIndexB.Location = new System.Drawing.Point(52, 177);
            this.lblCoolIndexB.Name = "lblCoolIndexB";
            this.lblCoolIndexB.Size = new System.Drawing.Size(132, 22);
            this.lblCoolIndexB.TabIndex = 33;
            this.lblCoolIndexB.Text = "卧室经验值冷指标";
            this.lblCoolIndexB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(391, 206);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(16, 22);
            this.kryptonLabel12.TabIndex = 39;
            this.kryptonLabel12.Text = "*";
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.Location = new System.Drawing.Point(343, 205);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Size = new System.Drawing.Size(42, 22);
            this.kryptonLabel13.TabIndex = 38;
            this.kryptonLabel13.Text = "W/㎡";
            // 
            // myTextBox2
            // 
            this.myTextBox2.Location = new System.Drawing.Point(209, 205);
            this.myTextBox2.MaxLength = 8;
            this.myTextBox2.Name = "myTextBox2";
            this.myTextBox2.Size = new System.Drawing.Size(128, 20);
            this.myTextBox2.TabIndex = 36;
            // 
            // lblCoolIndexS
            // 
            this.lblCoolIndexS.Location = new System.Drawing.Point(52, 203);
            this.lblCoolIndexS.Name = "lblCoolIndexS";
            this.lblCoolIndexS.Size = new System.Drawing.Size(132, 22);
            this.lblCoolIndexS.TabIndex = 37;
            this.lblCoolIndexS.Text = "书房经验值冷指标";
            this.lblCoolIndexS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonLabel15
            // 
            this.kryptonLabel15.Location = new System.Drawing.Point(391, 235);
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.Size = new System.Drawing.Size(16, 22);
            this.kryptonLabel15.TabIndex = 43;
            this.kryptonLabel15.Text = "*";
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.Location = new System.Drawing.Point(343, 234);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Size = new System.Drawing.Size(42, 22);
            this.kryptonLabel16.TabIndex = 42;
            this.kryptonLabel16.Text = "W/㎡";
            // 
            // myTextBox3
            // 
            this.myTextBox3.Location = new System.Drawing.Point(209, 234);
            this.myTextBox3.MaxLength = 8;
            this.myTextBox3.Name = "myTextBox3";
            this.myTextBox3.Size = new System.Drawing.Size(128, 20);
            this.myTextBox3.TabIndex = 40;
            // 
            // lblCoolIndexK
            // 
            this.lblCoolIndexK.Location = new System.Drawing.Point(55, 235);
            this.lblCoolIndexK.Name = "lblCoolIndexK";
            this.lblCoolIndexK.Size = new System.Drawing.Size(129, 22);
            this.lblCoolIndexK.TabIndex = 41;
            this.lblCoolIndexK.Text = "厨房经验值冷指标";
            this.lblCoolIndexK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmAreaBurthen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 390);
            this.Controls.Add(this.kryptonLabel15);
            this.Controls.Add(this.kryptonLabel16);
            this.Controls.Add(this.myTextBox3);
            this.Controls.Add(this.lblCoolIndexK);
            this.Controls.Add(this.kryptonLabel12);
            this.Controls.Add(this.kryptonLabel13);
            this.Controls.Add(this.myTextBox2);
            this.Controls.Add(this.lblCoolIndexS);
            this.Controls.Add(this.kryptonLabel8);
            this.Controls.Add(this.kryptonLabel10);
            this.Controls.Add(this.myTextBox1);
            this.Controls.Add(this.lblCoolIndexB);
            this.Controls.Add(this.kryptonLabel7);
            this.Controls.Add(this.kryptonLabel6);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.kryptonTextBox1);
            this.Controls.Add(this.chkCheck);
            this.Controls.Add(this.kryptonLabel9);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.kryptonTextBox3);
            this.Controls.Add(this.kryptonTextBox2);
            this.Controls.Add(this.lblCoolIndexR);
            this.Controls.Add(this.lblCoolIndexL);
            this.Name = "FrmAreaBurthen";
            this.Text = "FrmAreaBurthen";
            this.Controls.SetChildIndex(this.lblCoolIndexL, 0);
            this.Controls.SetChildIndex(this.lblCoolIndexR, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox2, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox3, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.kryptonLabel9, 0);
            this.Controls.SetChildIndex(this.chkCheck, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox1, 0);
            this.Controls.SetChildIndex(this.kryptonLabel4, 0);
            this.Controls.SetChildIndex(this.kryptonLabel5, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kryptonLabel6, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.kryptonLabel7, 0);
            this.Controls.SetChildIndex(this.lblCoolIndexB, 0);
            this.Controls.SetChildIndex(this.myTextBox1, 0);
            this.Controls.SetChildIndex(this.kryptonLabel10, 0);
            this.Controls.SetChildIndex(this.kryptonLabel8, 0);
            this.Controls.SetChildIndex(this.lblCoolIndexS, 0);
            this.Controls.SetChildIndex(this.myTextBox2, 0);
            this.Controls.SetChildIndex(this.kryptonLabel13, 0);
            this.Controls.SetChildIndex(this.kryptonLabel12, 0);
            this.Controls.SetChildIndex(this.lblCoolIndexK, 0);
            this.Controls.SetChildIndex(this.myTextBox3, 0);
            this.Controls.SetChildIndex(this.kryptonLabel16, 0);
            this.Controls.SetChildIndex(this.kryptonLabel15, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
