/*
 * Shows the about box. The constructor builds the designer layout, then replaces the version
 * label's designer default with the first line of a text file next to the executable. The link and
 * button handlers pass a mail address, a web address or a local PDF path to the shell through
 * Process.Start. The website, email and version-history controls are created hidden, so their
 * handlers run only if those controls are made visible. Two inherited buttons close the dialog,
 * one by calling Close and one by setting DialogResult to Cancel.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
using System.IO;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms{
	/// <summary>
	/// Summary description for FrmAbout.
	/// </summary>
	public class FrmAbout : MyForm{
        private System.Windows.Forms.Label lblInformation;
        /// <summary>
        /// The designer text V1.0.0 is always overwritten in the constructor, so it shows only in
        /// the designer.
        /// </summary>
        private System.Windows.Forms.Label lblVesion;
        private Label lblTitle;
        /// <summary>
        /// Telephone and fax labels are created hidden and have no handlers.
        /// </summary>
        private Label kryptonLabel5;
        private Label kryptonLabel6;
        /// <summary>
        /// Both link labels start hidden, so their LinkClicked handlers stay unreachable until
        /// Visible is set.
        /// </summary>
        private LinkLabel lblWebsite;
        private LinkLabel lblEmail;
        /// <summary>
        /// Opens the version-history PDF through kBtnBefore_Click.
        /// </summary>
        private Button btnVersion;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components = null;

        public FrmAbout() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The version file must sit beside the executable; if it is missing the constructor
            // throws and the dialog never opens. Only the first line is read, so "1.2.3" shows as
            // "V1.2.3".
            StreamReader StrRV = new StreamReader(Application.StartupPath + "\\ver.txt");
            // ReadLine returns null on an empty file, and string concatenation treats null as
            // empty, so an empty ver.txt shows just "V".
            string strVersion = "V" + StrRV.ReadLine();
            this.lblVesion.Text = strVersion;
		}
		private void lblEmail_LinkClicked(object sender, System.EventArgs e) {
            try {
                // The shell hands the mailto URI to the default mail client.
                System.Diagnostics.Process.Start("mailto:support@vendor.example");
            }
            catch (System.Threading.ThreadAbortException er) {
                Logger.WriteSystemlog("FrmAbout类lblEmail_LinkClicked()线程出现错误." + er.ToString());
                // Cancels the abort so the thread keeps running after the failure is logged; other
                // exceptions from Process.Start are not caught here.
                System.Threading.Thread.ResetAbort();
            }
		}
		private void lblWebsite_LinkClicked(object sender, System.EventArgs e) {
            try {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch (System.Threading.ThreadAbortException er) {
                Logger.WriteSystemlog("FrmAbout类lblWebsite_LinkClicked()线程出现错误." + er.ToString());
                System.Threading.Thread.ResetAbort();
            }

		}
        /// <summary>
        /// kbOK has DialogResult Cancel and is the form's CancelButton, so pressing Escape and
        /// clicking it both return Cancel from ShowDialog.
        /// </summary>
        private void kbOK_Click(object sender, System.EventArgs e) {
            this.Close();
        }
        private void kBtnBefore_Click(object sender, EventArgs e) {
            try {
                // The PDF opens with whatever program the shell has registered for .pdf; any
                // failure, such as a missing file, is swallowed silently.
                string ver = Application.StartupPath + "/doc/Version.pdf";                
                System.Diagnostics.Process.Start(ver);
            }
            catch { }
        }
        /// <summary>
        /// Setting DialogResult closes a modal dialog without an explicit Close call.
        /// </summary>
        private void kbCancel_Click(object sender, System.EventArgs e){
            this.DialogResult = DialogResult.Cancel;
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Runs only on an explicit Dispose, so the designer container's components are
            // released only then.
            if (disposing && components != null) {
                components.Dispose();
            }
            // The base form is always disposed, whatever the disposing flag.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVesion = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new System.Windows.Forms.Label();
            this.kryptonLabel6 = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.LinkLabel();
            this.lblEmail = new System.Windows.Forms.LinkLabel();
            this.lblInformation = new System.Windows.Forms.Label();
            this.btnVersion = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(323, 214);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(208, 214);
            this.kbOK.TabIndex = 7;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(28, 6);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(26, 49);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(188, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "商用选型软件";
            // 
            // lblVesion
            // 
            this.lblVesion.Location = new System.Drawing.Point(222, 49);
            this.lblVesion.Name = "lblVesion";
            this.lblVesion.Size = new System.Drawing.Size(116, 22);
            this.lblVesion.TabIndex = 1;
            this.lblVesion.Text = "V1.0.0";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(70, 100);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(148, 18);
            this.kryptonLabel5.TabIndex = 2;
            this.kryptonLabel5.Text = "Tel: (+00-000) 5550100";
            	this.kryptonLabel5.Visible = false;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(239, 100);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(150, 18);
            this.kryptonLabel6.TabIndex = 3;
            this.kryptonLabel6.Text = "Fax: (+00-000) 5550199";
            	this.kryptonLabel6.Visible = false;
            // 
            // lblWebsite
            // 
            this.lblWebsite.Location = new System.Drawing.Point(70, 154);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(115, 18);
            this.lblWebsite.TabIndex = 4;
            this.lblWebsite.TabStop = true;
            this.lblWebsite.Text = "www.vendor.example";
            this.lblWebsite.Visible = false;
            this.lblWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWebsite_LinkClicked);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(224, 154);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(193, 18);
            this.lblEmail.TabIndex = 5;
            this.lblEmail.TabStop = true;
            this.lblEmail.Text = "support@vendor.example";
            this.lblEmail.Visible = false;
            this.lblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEmail_LinkClicked);
            // 
            // lblInformation
            // 
            this.lblInformation.Location = new System.Drawing.Point(29, 180);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(388, 18);
            this.lblInformation.TabIndex = 6;
            this.lblInformation.Text = "版权所有 (C) 2013, 示例电器有限公司";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(344, 49);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(110, 24);
            this.btnVersion.TabIndex = 11;
            this.btnVersion.Text = "版本记录";
            this.btnVersion.Visible = false;
            this.btnVersion.Click += new System.EventHandler(this.kBtnBefore_Click);
            // 
            // FrmAbout
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.kbOK;
            this.ClientSize = new System.Drawing.Size(466, 293);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.kryptonLabel6);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVesion);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.Controls.SetChildIndex(this.lblVesion, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.kryptonLabel6, 0);
            this.Controls.SetChildIndex(this.kryptonLabel5, 0);
            this.Controls.SetChildIndex(this.lblWebsite, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.lblEmail, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.lblInformation, 0);
            this.Controls.SetChildIndex(this.btnVersion, 0);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
