/*
 * Lets the signed-in user view and edit their account details against the server through
 * ServiceBase.Face, with UserBase.User as the local copy. On load, loadUserInfo refreshes
 * UserBase.User from GetUserInfo, and only on success are the boxes filled and the company and
 * dealer fields locked. On OK, a changed password is validated and saved after a Yes answer. Then
 * name, phone and email are compared with UserBase.User: if they are unchanged the dialog closes,
 * otherwise checkUserInfo validates them before UpdateUserInfo is called.
 */
using VALVAFEN.Comm;
using DranoRen.ServiceFacade;
using System;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmUserInfo : VALVAFEN.UIUtil.MyForm
    {
        public FrmUserInfo()
        {
            InitializeComponent();      
        }

        /// <summary>
        /// 用户修改信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
     
            // A missing endpoint shows a network message and is logged, while any other exception
            // is only logged. In both cases DialogResult is left unchanged.
            try
            {

                //保存用户输入的密码、姓名、联系电话和邮箱。
                string pwd = Pwdktbx.Text.ToString();
                // These are captured before any prompt and compared with UserBase.User further
                // down.
                string pplname = Namektbx.Text.ToString();
                string phone = Phonektbx.Text.ToString();
                string email = Emailktbx.Text.ToString();
                DialogResult getDg;


                //检查修改后的用户密码是否正常。
                if (this.checkUserPassword())
                {
                    getDg = System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("11001"), Localization.GetShonMsg("11000"), MessageBoxButtons.YesNo);
                    // Answering No skips only the password save and does not stop the info step.
                    if (getDg == DialogResult.Yes)
                    {
                        bool updatePwdIsSucceed = false;
                        updatePwdIsSucceed = ServiceBase.Face.UpdateUserPassword(UserBase.User.UserName, Pwdktbx.Text.ToString());
                        if (updatePwdIsSucceed)
                        {
                            // Storing the new password locally makes the box equal to
                            // UserBase.User.Password, so a second OK treats the password as
                            // unchanged.
                            UserBase.User.Password = Pwdktbx.Text.ToString();
                            MessageBox.Show(Localization.GetShonMsg("11001"), Localization.GetShonMsg("2000"));
                        }
                        else
                        {
                            // Returning here leaves the info unsaved and DialogResult unset.
                            MessageBox.Show(Localization.GetShonMsg("1036"), Localization.GetShonMsg("2000"));
                            return;
                        }
                    }    
                }

                //更改密码的同时，可以不修改姓名、电话和邮箱
                if (pplname == UserBase.User.PeopleName && phone == UserBase.User.TelephoneNum && email == UserBase.User.Email)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                // When validation fails, checkUserInfo has already shown its message and the
                // method ends without a result, so the user can correct the fields.
                if (this.checkUserInfo())
                {
                    getDg = System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("11002"), Localization.GetShonMsg("11000"), MessageBoxButtons.YesNo);
                    if (getDg == DialogResult.No)
                    {
                        // A password saved earlier in this click stays saved.
                        return;
                    }
                    bool updateIsSucceed = false;
                    updateIsSucceed = ServiceBase.Face.UpdateUserInfo(UserBase.User.UserName, pplname, phone, email);
                    if (updateIsSucceed)
                    {
                        MessageBox.Show(Localization.GetShonMsg("11003"), Localization.GetShonMsg("2000"));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("1036"), Localization.GetShonMsg("2000"));
                        return;
                    }
                    // Set only after UpdateUserInfo reports success.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException e1)
            {
                MessageBox.Show(Localization.GetShonMsg("2014"), Localization.GetShonMsg("2000"));
                VALVAFEN.Common.Logger.Write("FrmUserInfo类获取服务器数据出现异常."+e1.ToString());
            }
            catch (Exception e2)
            {
                Common.Logger.Write("FrmUserInfo用户信息界面,检查用户信息时出现异常,kbOK_Click()."+e2.ToString());
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 检查输入的值是否都是数字。
        /// </summary>
        /// <param name="strIndex"></param>
        /// <returns></returns>
        private bool CheckAllNumber(string strIndex)
        {

            // Only ASCII '0' to '9' pass; for example, "12345" gives true and "123-45" stops at
            // '-' with false. An empty string gives false, and a null string throws, which is
            // caught and gives false.
            try
            {
                if (strIndex.Length > 0)
            {
                char[] chrIndex = strIndex.ToCharArray();
                foreach (char singleIndex in chrIndex)
                {
                    if (singleIndex == '1' || singleIndex == '2' || singleIndex == '3' || singleIndex == '4' || singleIndex == '5' ||
                        singleIndex == '6' || singleIndex == '7' || singleIndex == '8' || singleIndex == '9' || singleIndex == '0'
                        )
                    {
                        continue;
                    }
                    return false;
                }
                return true;
            }            
            return false;
            }
            catch (Exception e)
            {
                
                Common.Logger.Write("FrmUserInfo用户信息界面,检查输入数值是否全为数据时异常,CheckAllNumber()."+e.Message);
                return false;
            }
        }

        /// <summary>
        /// 页面加载时，显示用户所有数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmUserInfo_Load(object sender, EventArgs e)
        {
            try
            {
                // If loading fails, the boxes stay empty and the editable fields hold no user
                // values.
                if (this.loadUserInfo())
                {
                    Userktbx.Text = UserBase.User.UserName;
                    Userktbx.Enabled = false;
                    // The box starts with the stored password, so leaving it untouched makes
                    // checkUserPassword report no change.
                    Pwdktbx.Text = UserBase.User.Password;
                    Namektbx.Text = UserBase.User.PeopleName;
                    Phonektbx.Text = UserBase.User.TelephoneNum;
                    Emailktbx.Text = UserBase.User.Email;
                    CmpNamektbx.Text = UserBase.User.CompanyName;
                    CmpNamektbx.Enabled = false;
                    CmpAddrktbx.Text = UserBase.User.CompanyAddress;
                    CmpAddrktbx.Enabled = false;
                    sellerktbx.Text = UserBase.User.Dealer;
                    sellerktbx.Enabled = false;
                    sellAddrtbx.Enabled = false;
                }
            }
            catch (Exception e1)
            {
                Common.Logger.Write("FrmUserInfo用户信息界面,加载过程异常FrmUserInfo_Load()."+e1.Message);
                return;                
            }
        }

        /// <summary>
        /// 加载服务器的用户数据。
        /// </summary>
        private bool loadUserInfo()
        {
            try
            {
                System.Collections.Generic.Dictionary<string, object> dicUser = null;
                // A null dictionary from the server counts as a failed load.
                dicUser = ServiceBase.Face.GetUserInfo(UserBase.User.UserName);
                if (dicUser == null)
                {
                    return false;
                }                
                // Each key is read directly, so a missing key or a non-string value throws and is
                // caught below as a false result.
                UserBase.User.PeopleName = (string)dicUser["PeopleName"];          //用户姓名
                UserBase.User.TelephoneNum = (string)dicUser["TelephoneNum"];      //联系电话
                UserBase.User.Email = (string)dicUser["Email"];                    //邮件地址
                UserBase.User.CompanyAddress = (string)dicUser["CompanyAddress"];  //公司地址
                UserBase.User.Dealer = (string)dicUser["Dealer"];
                return true;          
            }
            catch(System.ServiceModel.EndpointNotFoundException e1)
            {
                // This is the only message shown for a load failure; the form itself shows none.
                MessageBox.Show("获取服务器上数据失败,请检查网络连接!");
                VALVAFEN.Common.Logger.Write("FrmUserInfo类loadUserInfo获取服务器数据时，出现错误."+e1.ToString());
                return false;
            }
            catch (Exception e2)
            {
                Common.Logger.Write("FrmUserInfo用户信息界面,检查用户信息时出现异常,loadUserInfo()."+e2.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查用户密码
        /// </summary>
        /// <returns></returns>
        private bool checkUserPassword()
        {
            try
            {
                // An unchanged password returns false with no message, meaning there is nothing to
                // update.
                if (Pwdktbx.Text.ToString() == UserBase.User.Password)
                {
                    return false;
                }

                //检查密码是否大于等于6位
                string pdw = Pwdktbx.Text.ToString();
                // For example, "abc12" (5 characters) is rejected with a message, while "abc123"
                // passes.
                if (pdw.Length < 6)
                {
                    System.Windows.Forms.MessageBox.Show("个人密码长度至少为6位! 请重新输入密码，谢谢!", "提示");
                    return false;
                }
                return true;
            }
            catch (Exception e1)
            {
                Common.Logger.Write("FrmUserInfo用户信息界面,检查用户密码异常,checkUserPassword()."+e1.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查用户信息
        /// </summary>
        private bool checkUserInfo()
        {
            try
            {
                // The checks run in the order name, phone, phone digits, then email, and the first
                // failure shows its message and stops. Whitespace-only text counts as empty.
                if (string.IsNullOrWhiteSpace(Namektbx.Text.ToString()))
                {
                    System.Windows.Forms.MessageBox.Show("姓名不能为空,请输入姓名.", "提示");
                    return false;
                }

                if (string.IsNullOrWhiteSpace(Phonektbx.Text.ToString()))
                {
                    System.Windows.Forms.MessageBox.Show("联系电话不能为空,请输入电话.", "提示");
                    return false;
                }
                //检查电话是否全为数字。
                if (!this.CheckAllNumber(Phonektbx.Text.ToString()))
                {
                    System.Windows.Forms.MessageBox.Show("联系电话必须全为数字,请重新输入.", "提示");
                    return false;
                }

                // Only emptiness is checked for the email, not its format.
                if (string.IsNullOrWhiteSpace(Emailktbx.Text.ToString()))
                {
                    System.Windows.Forms.MessageBox.Show("邮箱不能为空,请输入邮箱地址.", "提示");
                    return false;
                }

                return true;
            }
            catch (Exception e1)
            {
                Common.Logger.Write("FrmUserInfo用户信息界面,检查用户信息时出现异常,checkUserInfo()."+e1.ToString());
                return false;
            }
        }

    }
}
