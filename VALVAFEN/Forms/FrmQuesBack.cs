/*
 * Lets the signed-in user send a titled question through the service facade and browse earlier
 * questions with any reply. On load, InitComboxTitle fills the history combo box from the user's
 * topics and selects the first one. That selection raises LookQkcbx_SelectedIndexChanged, which
 * fetches the question and its reply by title and writes both into the read-only text box.
 * Submitting reuses the same path, reloading the list so the new question can be picked. Every
 * service call is keyed on UserBase.User.UserName, so that user must be set before the form loads.
 * An unreachable endpoint shows a message, while any other exception is only logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using DranoRen.ServiceFacade;
using DranoRen.ServiceEntity;
using VALVAFEN.Common;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// Feedback dialog: submits a titled question for the current user and shows earlier questions,
    /// with any reply, picked by title from the history list.
    /// </summary>
    public class FrmQuesBack : MyForm
    {
        /// <summary>
        /// Container for designer components; InitializeComponent never adds to it, so it stays
        /// null and Dispose only reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read-only multiline box for the selected question and, when found, its reply; only
        /// LookQkcbx_SelectedIndexChanged writes to it.
        /// </summary>
        private TextBox LookQkRtbx;
        private GroupBox LookQkGpBx;
        private GroupBox AskQkGpBx;
        /// <summary>
        /// Body of the new question; it must hold non-whitespace text, as the title must, before
        /// SubmitQkbtn_Click calls the service.
        /// </summary>
        private TextBox AskQkRtbx;
        private Button SubmitQkbtn;
        private Label LookQkbl;
        /// <summary>
        /// History of question titles, holding the reversed topic list; the selected item's text is
        /// the key for both the question lookup and the reply lookup.
        /// </summary>
        private ComboBox LookQkcbx;
        private Label TitleQkbl;
        private TextBox TitleQktb;
        private Label Imageklb;
        private TextBox PicPathktbx;
        private Button PicPathkbtn;

        public FrmQuesBack()
        {
            // Builds and wires the controls; jq and kbOK are only placed and hooked up here, not
            // created, so they must already exist on MyForm.
            this.InitializeComponent();
        }

        //关闭资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 系统界面
        /// <summary>
        /// Lays out the browsing group above the asking group, plus the submit button; the
        /// screenshot label, path box and path button are created disabled and hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.LookQkRtbx = new System.Windows.Forms.TextBox();
            this.LookQkGpBx = new System.Windows.Forms.GroupBox();
            this.LookQkbl = new System.Windows.Forms.Label();
            this.LookQkcbx = new System.Windows.Forms.ComboBox();
            this.AskQkGpBx = new System.Windows.Forms.GroupBox();
            this.TitleQkbl = new System.Windows.Forms.Label();
            this.TitleQktb = new System.Windows.Forms.TextBox();
            this.AskQkRtbx = new System.Windows.Forms.TextBox();
            this.SubmitQkbtn = new System.Windows.Forms.Button();
            this.Imageklb = new System.Windows.Forms.Label();
            this.PicPathktbx = new System.Windows.Forms.TextBox();
            this.PicPathkbtn = new System.Windows.Forms.Button();
            this.LookQkGpBx.SuspendLayout();
            this.AskQkGpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(412, 528);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // button2
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(305, 528);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // LookQkRtbx
            // 
            this.LookQkRtbx.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LookQkRtbx.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LookQkRtbx.Location = new System.Drawing.Point(0, 57);
            this.LookQkRtbx.Multiline = true;
            this.LookQkRtbx.Name = "LookQkRtbx";
            this.LookQkRtbx.ReadOnly = true;
            this.LookQkRtbx.Size = new System.Drawing.Size(484, 112);
            this.LookQkRtbx.TabIndex = 11;
            // 
            // LookQkGpBx
            // 
            this.LookQkGpBx.Controls.Add(this.LookQkbl);
            this.LookQkGpBx.Controls.Add(this.LookQkcbx);
            this.LookQkGpBx.Controls.Add(this.LookQkRtbx);
            this.LookQkGpBx.Location = new System.Drawing.Point(18, 36);
            this.LookQkGpBx.Name = "LookQkGpBx";
            this.LookQkGpBx.Size = new System.Drawing.Size(488, 187);
            this.LookQkGpBx.TabIndex = 14;
            this.LookQkGpBx.TabStop = false;
            this.LookQkGpBx.Text = "问题浏览";
            // 
            // LookQkbl
            // 
            this.LookQkbl.Location = new System.Drawing.Point(3, 30);
            this.LookQkbl.Name = "LookQkbl";
            this.LookQkbl.Size = new System.Drawing.Size(87, 22);
            this.LookQkbl.TabIndex = 13;
            this.LookQkbl.Text = "历史提问";
            this.LookQkbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LookQkcbx
            // 
            this.LookQkcbx.DropDownWidth = 416;
            this.LookQkcbx.Location = new System.Drawing.Point(96, 30);
            this.LookQkcbx.Name = "LookQkcbx";
            this.LookQkcbx.Size = new System.Drawing.Size(383, 21);
            this.LookQkcbx.TabIndex = 12;
            this.LookQkcbx.SelectedIndexChanged += new System.EventHandler(this.LookQkcbx_SelectedIndexChanged);
            // 
            // AskQkGpBx
            // 
            this.AskQkGpBx.Controls.Add(this.TitleQkbl);
            this.AskQkGpBx.Controls.Add(this.TitleQktb);
            this.AskQkGpBx.Controls.Add(this.AskQkRtbx);
            this.AskQkGpBx.Location = new System.Drawing.Point(18, 237);
            this.AskQkGpBx.Name = "AskQkGpBx";
            this.AskQkGpBx.Size = new System.Drawing.Size(488, 219);
            this.AskQkGpBx.TabIndex = 15;
            this.AskQkGpBx.TabStop = false;
            this.AskQkGpBx.Text = "反馈问题";
            // 
            // TitleQkbl
            // 
            this.TitleQkbl.Location = new System.Drawing.Point(6, 28);
            this.TitleQkbl.Name = "TitleQkbl";
            this.TitleQkbl.Size = new System.Drawing.Size(84, 22);
            this.TitleQkbl.TabIndex = 2;
            this.TitleQkbl.Text = "问题标题";
            this.TitleQkbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TitleQktb
            // 
            this.TitleQktb.Location = new System.Drawing.Point(96, 28);
            this.TitleQktb.Name = "TitleQktb";
            this.TitleQktb.Size = new System.Drawing.Size(388, 20);
            this.TitleQktb.TabIndex = 1;
            // 
            // AskQkRtbx
            // 
            this.AskQkRtbx.AcceptsTab = true;
            this.AskQkRtbx.Location = new System.Drawing.Point(4, 60);
            this.AskQkRtbx.Multiline = true;
            this.AskQkRtbx.Name = "AskQkRtbx";
            this.AskQkRtbx.Size = new System.Drawing.Size(484, 141);
            this.AskQkRtbx.TabIndex = 0;
            // 
            // SubmitQkbtn
            // 
            this.SubmitQkbtn.Location = new System.Drawing.Point(428, 468);
            this.SubmitQkbtn.Name = "SubmitQkbtn";
            this.SubmitQkbtn.Size = new System.Drawing.Size(76, 29);
            this.SubmitQkbtn.TabIndex = 17;
            this.SubmitQkbtn.Text = "提交问题";
            this.SubmitQkbtn.Click += new System.EventHandler(this.SubmitQkbtn_Click);
            // 
            // Imageklb
            // 
            this.Imageklb.Enabled = false;
            this.Imageklb.Location = new System.Drawing.Point(15, 469);
            this.Imageklb.Name = "Imageklb";
            this.Imageklb.Size = new System.Drawing.Size(77, 22);
            this.Imageklb.TabIndex = 18;
            this.Imageklb.Text = "附加截图";
            this.Imageklb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Imageklb.Visible = false;
            // 
            // PicPathktbx
            // 
            this.PicPathktbx.Enabled = false;
            this.PicPathktbx.Location = new System.Drawing.Point(98, 468);
            this.PicPathktbx.Name = "PicPathktbx";
            this.PicPathktbx.Size = new System.Drawing.Size(326, 20);
            this.PicPathktbx.TabIndex = 19;
            this.PicPathktbx.ReadOnly = true;
            this.PicPathktbx.Visible = false;
            // 
            // PicPathkbtn
            // 
            this.PicPathkbtn.Enabled = false;
            this.PicPathkbtn.Location = new System.Drawing.Point(81, 528);
            this.PicPathkbtn.Name = "PicPathkbtn";
            this.PicPathkbtn.Size = new System.Drawing.Size(76, 29);
            this.PicPathkbtn.TabIndex = 20;
            this.PicPathkbtn.Text = "选择路径";
            this.PicPathkbtn.Visible = false;
            this.PicPathkbtn.Click += new System.EventHandler(this.PicPathkbtn_Click);
            // 
            // FrmQuesBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 589);
            this.Controls.Add(this.PicPathkbtn);
            this.Controls.Add(this.PicPathktbx);
            this.Controls.Add(this.Imageklb);
            this.Controls.Add(this.SubmitQkbtn);
            this.Controls.Add(this.LookQkGpBx);
            this.Controls.Add(this.AskQkGpBx);
            this.Name = "FrmQuesBack";
            this.Text = "FrmQuesBack";
            this.Load += new System.EventHandler(this.FrmQuesBack_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.AskQkGpBx, 0);
            this.Controls.SetChildIndex(this.LookQkGpBx, 0);
            this.Controls.SetChildIndex(this.SubmitQkbtn, 0);
            this.Controls.SetChildIndex(this.Imageklb, 0);
            this.Controls.SetChildIndex(this.PicPathktbx, 0);
            this.Controls.SetChildIndex(this.PicPathkbtn, 0);
            this.LookQkGpBx.ResumeLayout(false);
            this.LookQkGpBx.PerformLayout();
            this.AskQkGpBx.ResumeLayout(false);
            this.AskQkGpBx.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        } 
        #endregion

        #region 提交问题按钮
        /// <summary>
        /// Checks the title and content, sends them with the user name, and on success reloads the
        /// history list and selects its first entry.
        /// </summary>
        private void SubmitQkbtn_Click(object sender, EventArgs e)
        {
            try
            {
                string title = this.TitleQktb.Text.ToString();
                string content = this.AskQkRtbx.Text.ToString();

                // Title and content are both required and share the same message; whitespace-only
                // text counts as empty.
                if (string.IsNullOrWhiteSpace(title))
                {
                    MessageBox.Show(Localization.GetShonMsg("7000"), Localization.GetShonMsg("2000"));
                    return;
                }
                if (string.IsNullOrWhiteSpace(content))
                {
                    MessageBox.Show(Localization.GetShonMsg("7000"), Localization.GetShonMsg("2000"));
                    return;
                }
                bool sendissucceed = false;

                // The service answers with a success flag; a false result is reported and logged,
                // while an unreachable endpoint surfaces as EndpointNotFoundException below.
                sendissucceed = ServiceBase.Face.SendUserQuestions(UserBase.User.UserName, title, content);
                if (sendissucceed)
                {
                    MessageBox.Show(Localization.GetShonMsg("7001"), Localization.GetShonMsg("2000"));
                    // The list is reloaded so the question just sent appears; since the service
                    // list is reversed, index 0 is the newest entry.
                    InitComboxTitle();
                    // This line throws if the reloaded list is empty; the general catch then only
                    // logs it, after the success message has already been shown.
                    LookQkcbx.SelectedIndex = 0;
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("7002"), Localization.GetShonMsg("2000"));
                    Logger.Write("FrmQuesBack提交反馈问题失败,请尝试重新提交,SubmitQkbtn_Click().");
                    return;
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                // Returns after the message so nothing else runs; the general catch below shows
                // nothing to the user and only logs.
                MessageBox.Show(Localization.GetShonMsg("7003"));
                Logger.Write("FrmQuesBack用户提交问题出错,SubmitQkbtn_Click()." + ex.ToString());
                return;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmQuesBack用户提交问题的过程出错,SubmitQkbtn_Click()." + ex.ToString());
            }
        }

        #endregion

        #region 其他操作
        #region 确定按钮
        private void kbOK_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        #region 取消按钮
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // jq is wired to this handler in InitializeComponent, so that button closes the dialog
            // with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region 选中历史问题行
        //选中历史问题行
        private void LookQkcbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 after the items are cleared, so no lookup is made then.
                if (this.LookQkcbx.SelectedIndex >= 0)
                {
                    // The title comes from the combo box text of the selected item and is used as
                    // the key for both service calls below.
                    string title = this.LookQkcbx.Text;
                    string[] strQuest = null;

                    // Questions are looked up by user name and title text, so two questions with
                    // the same title cannot be told apart here.
                    strQuest = ServiceBase.Face.GetUserQuestion(UserBase.User.UserName, title);

                    // The reply request passes the user name in User[0] and the title in User[1]
                    // of a ServiceData.
                    ServiceData serverDatas = new ServiceData();
                    serverDatas.User = new string[2];
                    serverDatas.User[0] = UserBase.User.UserName;
                    serverDatas.User[1] = title;
                    ServiceData strReply = new ServiceData();
                    strReply = ServiceBase.Face.GetHFpeopleQuestion(serverDatas);

                    // The question array is read as user, title, content and time, so it must hold
                    // at least four entries.
                    if (strQuest != null)
                    {
                        string queStr = "用户名: {0}\n标题: {1}\n内容: {2}\n提交时间: {3}\n";
                        // For example, a question array that starts with user "u1" and title
                        // "Login" gives the lines "用户名: u1" and "标题: Login", followed by the
                        // content and time lines.
                        string queStrVal = string.Format(queStr, strQuest[0], strQuest[1], strQuest[2], strQuest[3]);
                        this.LookQkRtbx.Text = queStrVal;
                        // A reply is shown only when a question was found; the reply fields are
                        // read from User[0..3].
                        if (strReply != null)
                        {
                            string replyStr = "答复人: {0}\n标题: {1}\n答复内容: {2}\n答复时间: {3}\n";
                            string replyStrVal = string.Format(replyStr, strReply.User[0], strReply.User[1], strReply.User[2], strReply.User[3]);
                            // This replaces the text set just above with question plus reply, so
                            // the box ends with the question block followed by the reply block.
                            this.LookQkRtbx.Text = queStrVal + replyStrVal;
                        }

                    }
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                MessageBox.Show(Localization.GetShonMsg("7004"));
                Logger.Write("FrmQuesBack显示问题信息出错,LookQkcbx_SelectedIndexChanged()." + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmQuesBack显示问题信息的过程出错,LookQkcbx_SelectedIndexChanged()." + ex.ToString());
            }
        }
        #endregion
        #region 查找问题主题集
        //初始化问题主题集
        private void InitComboxTitle()
        {
            try
            {

                // Clearing first keeps a reload from duplicating titles; the emptied combo box has
                // SelectedIndex -1, which the change handler ignores.
                this.LookQkcbx.Items.Clear();
                List<string> lstTitle = new List<string>();
                // If this returns null, reading Count throws and the general catch only logs it,
                // leaving the list empty.
                lstTitle = ServiceBase.Face.GetUserQuestionTopics(UserBase.User.UserName);

                // The service order is reversed before display, so the list shows the last
                // returned topic first.
                if (lstTitle.Count > 0)
                {
                    lstTitle.Reverse();
                    this.LookQkcbx.Items.AddRange(lstTitle.ToArray());
                    // Selecting index 0 raises SelectedIndexChanged, which loads the newest
                    // question; with no topics nothing is selected and the text box keeps whatever
                    // it showed before.
                    this.LookQkcbx.SelectedIndex = 0;
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                MessageBox.Show(Localization.GetShonMsg("7005"));
                Logger.Write("FrmQuesBack查找用户问题主题集出错,InitComboxTitle()." + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmQuesBack查找用户问题主题集的过程出错,InitComboxTitle()." + ex.ToString());
            }
        } 
        #endregion
        #region 点击选择路径
        /// <summary>
        /// Screenshot attachment: this control starts hidden and disabled, and the handler does
        /// nothing yet.
        /// </summary>
        private void PicPathkbtn_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Logger.Write("FrmQuesBack类中,查找图片地址时有问题,PicPathkbtn_Click()." + ex.ToString());
            }
        } 
        #endregion
        #region 初始化界面
        private void FrmQuesBack_Load(object sender, EventArgs e)
        {
            // InitComboxTitle handles its own exceptions, so a failing service call does not stop
            // the form from opening.
            InitComboxTitle();
        } 
        #endregion
        #endregion
    }
}
