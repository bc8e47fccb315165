using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;

namespace GarsaLin.Forms
{
	public class FrmUserGuid : MyForm
	{
		private RichTextBox richTextBox1;
		private Label lbltible;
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
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.lbltible = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//  rightBottom
			//
			this.kbCancel.FlatAppearance.BorderSize = 0;
			this.kbCancel.Location = new System.Drawing.Point(340, 243);
			this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
			//
			//  leftBottom
			//
			this.kbOK.FlatAppearance.BorderSize = 0;
			this.kbOK.Location = new System.Drawing.Point(225, 243);
			this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(12, 77);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(422, 159);
			this.richTextBox1.TabIndex = 11;
			this.richTextBox1.Text = "";
			// 
			// lbltible
			// 
			this.lbltible.AutoSize = true;
			this.lbltible.Location = new System.Drawing.Point(12, 49);
			this.lbltible.Name = "lbltible";
			this.lbltible.Size = new System.Drawing.Size(187, 13);
			this.lbltible.TabIndex = 12;
			this.lbltible.Text = "请将以下信息复制给管理员注册：";
			// 
			// FrmUserGuid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(452, 295);
			this.Controls.Add(this.lbltible);
			this.Controls.Add(this.richTextBox1);
			this.Name = "FrmUserGuid";
			this.Text = "FrmUserGuid";
			this.Load += new System.EventHandler(this.FrmUserGuid_Load);
			this.Controls.SetChildIndex(this.kbOK, 0);
			this.Controls.SetChildIndex(this.kbCancel, 0);
			this.Controls.SetChildIndex(this.richTextBox1, 0);
			this.Controls.SetChildIndex(this.lbltible, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private string _strMsg;
		public string Message
		{
			get { return _strMsg; }
			set { _strMsg = value; }
		}

		#region Constructrue

		private System.ComponentModel.IContainer components = null;

		public FrmUserGuid()
		{
			InitializeComponent();
		}

		#endregion

		#region 事件处理

		//设置完成
		private void kbOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//上一步
		private void kbCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		private void FrmUserGuid_Load(object sender, EventArgs e)
		{
			this.richTextBox1.Text = Message; 
		}



	}
}
