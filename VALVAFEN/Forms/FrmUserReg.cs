/*
 * Registration dialog that collects an account name and password and sends them to a remote
 * service. On OK, setUser copies the text boxes into a MyUser created in the constructor and shows
 * a message if either field is blank. Only when setUser returns true is the insert call made and
 * the dialog closed with OK. An unreachable endpoint and any other failure each show their own
 * localized message and are logged, leaving the dialog open.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using DranoRen.ServiceEntity;

namespace VALVAFEN.Forms
{
    public partial class FrmUserReg : MyForm
    {
        public FrmUserReg()
        { 
            InitializeComponent();
            myUser = new MyUser();
        }

        /// <summary>
        /// Filled by setUser; kbOK_Click reads its UserName and Password only after setUser returns
        /// true.
        /// </summary>
        MyUser myUser;

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // False means a message has already been shown, so nothing is sent and the dialog
                // stays open.
                if (setUser())
                {  
                    //保存信息到数据库
                    DranoRen.ServiceFacade.ServiceBase.Face.InsertIntoUserTable(myUser.UserName,myUser.Password);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException em)
            {
                // This handler comes before the general Exception handler, so a missing service
                // endpoint gets its own message.
                MessageBox.Show(Comm.Localization.GetShonMsg("10000"));
                Logger.Write("用户注册过程出现问题,kbOK_Click()." + em.ToString());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("10001"));
                Logger.Write("用户注册过程出现问题,kbOK_Click()." + ex.ToString());
            }
        }

        //取消
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 判断 账户和密码是否满足要求
        /// </summary>
        /// <returns></returns>
        private bool setUser()
        {
            try
            { 
                // Whitespace-only input counts as empty. The name is checked first, so when both
                // fields are blank only the name message appears.
                if (!string.IsNullOrWhiteSpace(UNamektbox.Text))
                {
                    // Stored as typed, without trimming, and set even when the password check then
                    // fails.
                    myUser.UserName = UNamektbox.Text;
                    if (!string.IsNullOrWhiteSpace(UPwdktbox.Text))
                    {
                        myUser.Password = UPwdktbox.Text; 
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(Comm.Localization.GetShonMsg("10002"), Comm.Localization.GetShonMsg("2000"));
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("10003"), Comm.Localization.GetShonMsg("2000"));
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("10004"));
                Logger.Write("用户注册界面过程出现问题,setUser()." + ex.ToString());
                // Any exception also yields false, so kbOK_Click treats it like invalid input and
                // sends nothing.
                return false;
            }
        }

        private void UNamektbox_Leave(object sender, EventArgs e)
        {

        }
    }
}
