/*
 * A login dialog. The constructor restores remembered credentials from configuration and fills the
 * language and area lists. On OK, kbOK_Click uses setUserInfo to copy the typed name and password
 * into the shared user object, then calls checkUser. checkUser checks the password against local
 * records or against the service facade, binds the account to a machine GUID and checks the
 * account's expiry. If checkUser succeeds, DialogResult is set to OK. Changing the language or
 * area writes global settings: UI language, area ID and the six unit-conversion flags. The
 * language handler also rebuilds the area list, so the two selectors depend on each other.
 */
using VALVAFEN.Common;
using VALVAFEN.Comm;
using GarsaLin.Forms;
using DranoRen.ServiceEntity;
using DranoRen.ServiceFacade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmLogon : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// Holds the object returned by UserBase.User. setUserInfo, checkUser and kbOK_Click write
        /// its name, password, company, potency and state. When it is null, setUserInfo returns
        /// false, so the OK button does nothing.
        /// </summary>
        private DranoRen.ServiceEntity.MyUser myUser;

        /// <summary>
        /// Any exception here is logged and swallowed, so the form still opens with whatever was
        /// set up before the failure. For example, if Initlanguage throws, InitAREA is skipped and
        /// the area list stays empty.
        /// </summary>
        public FrmLogon()
        {
            try
            {
                InitializeComponent();
                // This runs right after InitializeComponent, because the controls must exist
                // before their texts can be replaced with localized ones.
                Localization.RefreshLanguage(this);

                myUser = DranoRen.ServiceFacade.UserBase.User;

                // The order matters. Setting the language selection in Initlanguage can raise
                // cmbLanguage_SelectedIndexChanged, which also calls InitAREA. Binding the area
                // list can raise cmbAREA_SelectedIndexChanged, which sets the area and unit flags,
                // so area setup may run more than once during construction.
                InitUserInfo();
                Initlanguage();
                InitAREA();
            }
            catch (EndpointNotFoundException ex)
            {
                VALVAFEN.Common.Logger.Write("FrmLogon登录界面初始化WCF异常." + ex.ToString());

            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmLogon登录界面初始化有误,FrmLogon()." + ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the banner image and the window icon with files from the application base
        /// directory when the form is first shown.
        /// </summary>
        private void FrmLogon_Shown(object sender, EventArgs e)
        {
            // Skipped in design mode so the designer does not try to open runtime files.
            if (!DesignMode)
            {
                FileStream file = new FileStream(System.AppDomain.CurrentDomain.BaseDirectory + "Logon.png", FileMode.Open, FileAccess.Read);

                Icon lk = new Icon(System.AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico");
                Icon = lk;

                // The whole file is copied into a byte array and the image is built from a
                // MemoryStream. Image.FromStream needs its stream for the image's lifetime, so
                // this lets the file be closed while the in-memory stream stays alive with the
                // image.
                int byteLen = (int)file.Length;
                byte[] bytes = new byte[byteLen];
                file.Read(bytes, 0, byteLen);
                file.Close();
                MemoryStream stream = new MemoryStream(bytes);
                Image imagesrc = Image.FromStream(stream);
                pictureBox2.Image = imagesrc;

            }
        }

        /// <summary>
        /// Two paths. When IsOpenWcf is false, a fixed local user is filled in and the form always
        /// closes with OK, ignoring the typed input. When it is true, input is validated and
        /// authenticated first, and a failure leaves the dialog open.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {

            if (LocalSetting.IsOpenWcf)
            {
                try
                {
                    // setUserInfo has already shown its own message when it returns false.
                    if (!setUserInfo())
                    {
                        return;
                    }
                    if (checkUser())
                    {
                        // This reads the same flag that checkUser used: online logins fetch
                        // company and potency and persist the remembered settings, while
                        // local-only logins just mark the user state.
                        if (NetworkManager.isCheckOK)
                        {
                            // The password is copied again from the text box. This matters because
                            // checkUser clears the box only on a rejected password, and that path
                            // never reaches here.
                            myUser.Password = Pwdktbox.Text.ToString();
                            // These are two more service calls after authentication. An
                            // EndpointNotFoundException from them falls to the catch below, so the
                            // dialog stays open.
                            myUser.CompanyName = ServiceBase.Face.GetUserCompany(myUser.UserName);
                            myUser.Potency = ServiceBase.Face.GetUserPotency(myUser.UserName);
                            myUser.States = 1;
                            // Remembered name and password are written only after a successful
                            // online login. The local-only branch below leaves the stored settings
                            // unchanged.
                            SetUserInfo();
                            // Setting DialogResult on a modal form closes it and returns this
                            // value to the caller of ShowDialog.
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            myUser.States = 1;
                            this.DialogResult = DialogResult.OK;
                        }

                    }
                }
                catch (EndpointNotFoundException ex)
                {
                    MessageBox.Show(Localization.GetShonMsg("2014"), Localization.GetShonMsg("2000"));
                    VALVAFEN.Common.Logger.Write("FrmLogon账号登录有误,kbOK_Click()." + ex.ToString());
                }
                catch (Exception ex)
                {
                    VALVAFEN.Common.Logger.Write("FrmLogon账号登录有误过程出现问题,kbOK_Click()." + ex.ToString());
                }
            }
            else
            {
                // With the service disabled, fixed credentials and an empty UserPotency are used
                // in place of what was typed.
                myUser.UserName = "test";
                myUser.Password = "123";
                myUser.CompanyName = "";
                myUser.Potency = new UserPotency();
                myUser.States = 1;

                SetUserInfo();
                this.DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// Closes the modal dialog with Cancel, so no user data is written.
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void UserRegkbtn_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Returns false after showing a localized message if either box is empty or whitespace
        /// only. Text that passes is copied as is, untrimmed, so a name with surrounding spaces
        /// reaches checkUser with those spaces.
        /// </summary>
        private bool setUserInfo()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Namektbox.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("2001"), Localization.GetShonMsg("2000"));//用户名不能为空！                
                    return false;
                }

                if (string.IsNullOrWhiteSpace(Pwdktbox.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("2002"), Localization.GetShonMsg("2000"));//密码不能为空！                
                    return false;
                }

                if (myUser == null)
                {
                    return false;
                }
                myUser.UserName = this.Namektbox.Text;
                myUser.Password = this.Pwdktbox.Text;
                return true;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmLogon初始化用户信息过程出现问题,setUserInfo()." + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Returns true only when the user may log in. When NetworkManager.isCheckOK is false, the
        /// name must exist locally and its password must match there. Otherwise the service checks
        /// the password, the account's states value must be "0", and the stored machine GUID must
        /// be empty or equal to this machine's. Every exception shows a message and yields false.
        /// </summary>
        private bool checkUser()
        {
            try
            {
                bool flag = false;
                if (myUser == null || string.IsNullOrWhiteSpace(myUser.UserName) || string.IsNullOrWhiteSpace(myUser.Password))
                {
                    return flag;
                }

                if (!NetworkManager.isCheckOK)
                {
                    if (LoginHelper.IsExistLocalUser(myUser.UserName))
                    {
                        if (LoginHelper.IsVolidLocalUser(myUser.UserName, myUser.Password))
                        {
                            return true;
                        }
                        else
                        {
                            MessageBox.Show(Localization.GetShonMsg("2007"));//"本地验证失败，密码有误，请重新登录！");
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("2008"));//"本地验证失败，查询不到有权限的用户，请先登录后再试！");
                        return false;
                    }

                }

                if (ServiceBase.Face == null)
                {
                    VALVAFEN.Common.Logger.Write("FrmLogon检查用户名和密码checkUser()过程出问题,ServiceBase.Face()为Null");
                    return flag;
                }

                if (ServiceBase.Face.CheckUserPassword(myUser.UserName, myUser.Password))
                {
                    Dictionary<string, object> dic = ServiceBase.Face.GetUserInfo(myUser.UserName);
                    // RegisteredNum holds the machine GUID stored on the server for this account.
                    // GetUserInfo must return the keys RegisteredNum, states and RecordTime; a
                    // missing key throws and ends in the generic catch.
                    string lastGuid = dic["RegisteredNum"].ToString();
                    //判断账户是否可用

                    if (dic["states"].ToString().Trim() != "0")
                    {
                        MessageBox.Show(Localization.GetShonMsg("2015"));//"注意，该账户已经停用，无法登录，请联系管理员处理！");
                        return false;
                    }
                    //获取机器码Guid
                    string guid = LoginHelper.GetGUID(myUser.UserName);
                    DateTime useTime;
                    bool useResult;
                    string strTime;
                    // First login on any machine: this machine's GUID is registered with the
                    // server. If that update returns false, login fails with no message.
                    if (string.IsNullOrEmpty(lastGuid))
                    {
                        if (ServiceBase.Face.UpdateUserRegGUID(myUser.UserName, guid))
                        {
                            useTime = new DateTime();
                            useResult = false;
                            // RecordTime is optional in effect. If it does not parse, an empty
                            // time string is saved with the login settings.
                            if (DateTime.TryParse(dic["RecordTime"].ToString(), out useTime))
                            {
                                useResult = true;
                            }
                            // The "G" format is the current culture's short date plus long time,
                            // so the saved text depends on the machine's culture settings.
                            strTime = useResult ? useTime.ToString("G") : "";
                            LoginHelper.SaveLoginSetting(myUser.UserName, myUser.Password, guid, strTime);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // The account is bound to another machine. After the message, FrmUserGuid
                        // shows this machine's GUID. The settings saved afterwards keep the
                        // server's GUID, not the local one, and login is refused.
                        if (lastGuid != guid)
                        {
                            MessageBox.Show(Localization.GetShonMsg("2009"));//"本账号已经在另外的机器上登录，不能同时使用，如有问题，请联系工作人员！");
                            //使用Guid校验机器码 
                            FrmUserGuid frm = new FrmUserGuid();
                            frm.Message = guid;
                            frm.ShowDialog();

                            useTime = new DateTime();
                            useResult = false;
                            if (DateTime.TryParse(dic["RecordTime"].ToString(), out useTime))
                            {
                                useResult = true;
                            }
                            strTime = useResult ? useTime.ToString("G") : "";
                            LoginHelper.SaveLoginSetting(myUser.UserName, myUser.Password, lastGuid, strTime);
                            return false;

                        }
                        else
                        {
                            useTime = new DateTime();
                            useResult = false;
                            // The expiry check runs only when RecordTime parses. An unparsable
                            // RecordTime lets a matching-GUID login succeed with no expiry check.
                            if (DateTime.TryParse(dic["RecordTime"].ToString(), out useTime))
                            {
                                useResult = true;
                                //获取最近的登录时间
                                DateTime dt = ServiceBase.Face.GetUserLogTime(myUser.UserName, new CallerUser());
                                // The account expires one day after RecordTime. Example: if
                                // RecordTime is day D, a latest log time after D+1 is rejected. A
                                // log time 10 days before D+1 is still allowed but triggers the
                                // warning, because adding a month takes it past D+1. A log time 40
                                // days before D+1 passes silently.
                                if (dt > useTime.AddDays(1))
                                {
                                    MessageBox.Show(Localization.GetShonMsg("2010"));//"账户已经失效，无法登录，请联系管理员处理！");
                                    return false;
                                }
                                else if (dt.AddMonths(1) > useTime.AddDays(1))
                                {
                                    DateTime dt2 = useTime.AddDays(1);
                                    // The localized text takes the year, month and day of the
                                    // expiry date as placeholders 0, 1 and 2. Login still
                                    // continues after this warning.
                                    MessageBox.Show(string.Format(Localization.GetShonMsg("2011"), 
                                        dt2.Year.ToString(),dt2.Month.ToString(), dt2.Day.ToString()));//"账户有效期
                                    //{0}年{1}月{2}日，请及时联系管理员及时续期，以免影响正常使用！");
                                }
                            }
                            strTime = useResult ? useTime.ToString("G") : "";
                            LoginHelper.SaveLoginSetting(myUser.UserName, myUser.Password, guid, strTime);
                        }
                    }

                }
                else
                {
                    // A wrong password clears the password box so the user must type it again.
                    MessageBox.Show(Localization.GetShonMsg("2003"), Localization.GetShonMsg("2000"));//用户名密码有误，无法登陆系统！
                    Pwdktbox.Text = "";
                    return false;
                }
                // Only the matching-GUID branch reaches this line; the other online branches
                // return earlier.
                return true;
            }
            catch (EndpointNotFoundException ex)
            {
                MessageBox.Show(Localization.GetShonMsg("2012"), Localization.GetShonMsg("2000"));//无法连接服务，请检查服务和网络连接状态！
                VALVAFEN.Common.Logger.Write("FrmLogon检查用户名和密码过程出现问题,checkUser()." + ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("2013"), Localization.GetShonMsg("2000"));//登录失败，请检查服务和网络连接状态！
                VALVAFEN.Common.Logger.Write("FrmLogon检查用户名和密码过程出现问题,checkUser()." + ex.ToString());
                return false;
            }
        }



        /// <summary>
        /// Restores the name and password boxes from stored configuration. The stored type selects
        /// what is decrypted: 1 means name only, 2 means password only, and 3 means both, with the
        /// two checkboxes set to match. Any other type, including 0, leaves the checkboxes alone
        /// and clears both boxes. A missing "type" key, a non-numeric type or a decrypt failure
        /// ends in the catch.
        /// </summary>
        private void InitUserInfo()
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic = ReserveInfo.ConfigHelperManager.GetUserInfo();
                string username = string.Empty;
                string pwd = string.Empty;
                // A null dictionary returns early, before the account panel is hidden below, so
                // the panel keeps its designer visibility.
                if (dic == null)
                {
                    return;
                }

                if (dic.Count > 0)
                {
                    int type = 0;
                    if (!string.IsNullOrWhiteSpace(dic["type"]))
                    {
                        type = Convert.ToInt32(dic["type"]);
                    }
                    if (type == 1)
                    {
                        NamekChkBx.Checked = true;
                        ResetkChkBx.Checked = false;
                        username = AES.AESDecrypt(dic["name"]);
                    }
                    else if (type == 2)
                    {
                        NamekChkBx.Checked = false;
                        ResetkChkBx.Checked = true;
                        pwd = AES.AESDecrypt(dic["password"]);
                    }
                    else if (type == 3)
                    {
                        NamekChkBx.Checked = true;
                        ResetkChkBx.Checked = true;
                        username = AES.AESDecrypt(dic["name"]);
                        pwd = AES.AESDecrypt(dic["password"]);
                    }
                    Namektbox.Text = username;
                    Pwdktbox.Text = pwd;
                }

                // panelAC holds the name and password boxes and both checkboxes. The
                // FlowLayoutPanel skips invisible children, so the button panel moves up into its
                // place.
                panelAC.Visible = false;
                if (username != string.Empty && pwd != string.Empty && LoginHelper.IsVolidLocalUser() && LocalSetting.IsOpenWcf)
                    panelAC.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("2003"), Localization.GetShonMsg("2000"));//用户名密码有误，无法登陆系统！
                VALVAFEN.Common.Logger.Write("FrmLogon显示用户信息过程出现问题,InitUserInfo()." + ex.ToString());
            }
        }



        /// <summary>
        /// Binds a two-row table whose text column is shown to the user and whose value column is
        /// used as the language code.
        /// </summary>
        private void Initlanguage()
        {
            DataTable dtLanguage = new DataTable();
            dtLanguage.Columns.Add(new DataColumn("text", typeof(string)));
            dtLanguage.Columns.Add(new DataColumn("value", typeof(string)));
            DataRow drLanguage1 = dtLanguage.NewRow();
            drLanguage1["text"] = "中文";
            drLanguage1["value"] = "lang-zh";
            dtLanguage.Rows.Add(drLanguage1);

            DataRow drLanguage2 = dtLanguage.NewRow();
            drLanguage2["text"] = "English";
            drLanguage2["value"] = "lang-en";
            dtLanguage.Rows.Add(drLanguage2);
            cmbLanguage.DataSource = dtLanguage;
            cmbLanguage.ValueMember = "value";
            cmbLanguage.DisplayMember = "text";

            // The global language is set to Chinese before a selection is made. If the selection
            // below raises the change handler, the handler overwrites this value with the selected
            // code.
            LocalSetting.SettingPar.Language = "lang-zh";
            // Only an installed UI culture named exactly zh-CN, ignoring case, selects Chinese.
            // Every other culture, including other Chinese ones, selects English.
            if (System.Globalization.CultureInfo.InstalledUICulture.Name.ToUpper().Equals("ZH-CN"))
            {
                cmbLanguage.SelectedValue = "lang-zh";
            }
            else
            {
                cmbLanguage.SelectedValue = "lang-en";
            }
        }

        /// <summary>
        /// Rebuilds the area list from AreaHelper. The display column follows the current language,
        /// and the selection is reset to area ID 1.
        /// </summary>
        private void InitAREA()
        {
            ///初始化地区
            DataTable dt = AlteVan.AreaHelper.GetAreaList().CopyToDataTable();

            // DisplayMember and ValueMember are set before DataSource so that binding uses them
            // from the start.
            if (LocalSetting.SettingPar.Language == "lang-zh")
            {
                cmbAREA.DisplayMember = "Area_Chinese";
            }
            else
            {
                cmbAREA.DisplayMember = "Area_English";
            }
            cmbAREA.ValueMember = "Area_ID";
            // CopyToDataTable throws when the source has no rows. When that happens in the
            // constructor, it is logged there.
            cmbAREA.DataSource = dt;
            // Selecting an area can raise cmbAREA_SelectedIndexChanged, which sets the unit flags
            // from that area. The global area value is then forced to "1" here.
            cmbAREA.SelectedValue = 1;
            LocalSetting.SettingPar.AREA = "1";
        }



        /// <summary>
        /// Encodes the two checkboxes as a type that InitUserInfo decodes: name only gives 1,
        /// password only gives 2, both give 3, and neither gives 0 with empty fields. Name and
        /// password are encrypted before being stored.
        /// </summary>
        private void SetUserInfo()
        {
            try
            {
                Dictionary<string, string> userInfo;
                string tmp_str;
                if (NamekChkBx.Checked && !ResetkChkBx.Checked)
                {
                    userInfo = new Dictionary<string, string>();
                    userInfo.Clear();
                    userInfo.Add("type", "1");
                    tmp_str = AES.AESEncrypt(Namektbox.Text);
                    userInfo.Add("name", tmp_str);
                    userInfo.Add("password", "");
                    ReserveInfo.ConfigHelperManager.SetUserInfo(userInfo);
                }
                else if (!NamekChkBx.Checked && ResetkChkBx.Checked)
                {
                    userInfo = new Dictionary<string, string>();
                    userInfo.Clear();
                    // Type 2 also stores the encrypted name, but InitUserInfo restores only the
                    // password for this type.
                    userInfo.Add("type", "2");
                    tmp_str = AES.AESEncrypt(Namektbox.Text);
                    userInfo.Add("name", tmp_str);
                    tmp_str = AES.AESEncrypt(Pwdktbox.Text);
                    userInfo.Add("password", tmp_str);
                    ReserveInfo.ConfigHelperManager.SetUserInfo(userInfo);
                }
                else if (NamekChkBx.Checked && ResetkChkBx.Checked)
                {
                    userInfo = new Dictionary<string, string>();
                    userInfo.Clear();
                    userInfo.Add("type", "3");
                    tmp_str = AES.AESEncrypt(Namektbox.Text);
                    userInfo.Add("name", tmp_str);
                    tmp_str = AES.AESEncrypt(Pwdktbox.Text);
                    userInfo.Add("password", tmp_str);
                    ReserveInfo.ConfigHelperManager.SetUserInfo(userInfo);
                }
                else if (!NamekChkBx.Checked && !ResetkChkBx.Checked)
                {
                    userInfo = new Dictionary<string, string>();
                    userInfo.Clear();
                    userInfo.Add("type", "0");
                    userInfo.Add("name", "");
                    userInfo.Add("password", "");
                    ReserveInfo.ConfigHelperManager.SetUserInfo(userInfo);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("2003"), Localization.GetShonMsg("2000"));//用户名密码有误，无法登陆系统！
                VALVAFEN.Common.Logger.Write("FrmLogon设置用户信息过程出现问题,SetUserInfo()." + ex.ToString());
            }
        }

        /// <summary>
        /// Applies the chosen language and reloads the localized strings. It saves the choice
        /// through LoadFacade, refreshes this form's texts, and rebuilds the area list so area
        /// names use the new language.
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbLanguage.SelectedIndex > -1)
            {
                string lang = cmbLanguage.SelectedValue.ToString().Trim();
                // Only the English choice changes the thread's UI culture, to en-US. Choosing
                // Chinese leaves the current UI culture as it was.
                if (lang == "lang-en") System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                VALVAFEN.Common.LocalSetting.SettingPar.Language = lang;
                VALVAFEN.Comm.Localization.Load(VALVAFEN.Common.LocalSetting.SettingPar.Language);
                VALVAFEN.Facade.LoadFacade.SaveLangMemory();
                Localization.RefreshLanguage(this);

                InitAREA();
            }
        }

        /// <summary>
        /// Stores the selected area ID as a string in the global setting, except that area 7 is
        /// stored as "1". It then sets all six unit-conversion flags from that stored area's
        /// Unit_Default.
        /// </summary>
        private void cmbAREA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAREA.SelectedIndex > -1)
            {
                if (cmbAREA.SelectedValue.ToString() == "7") VALVAFEN.Common.LocalSetting.SettingPar.AREA = "1";
                else VALVAFEN.Common.LocalSetting.SettingPar.AREA = cmbAREA.SelectedValue.ToString();

                //根据当前area转换单位
                AlteVan.db5DataSet.areaRow row = AlteVan.AreaHelper.GetAreaList().Find(p => p.Area_ID == Convert.ToInt32(VALVAFEN.Common.LocalSetting.SettingPar.AREA.Trim()));
                // An example of the mapping: selecting area 7 stores "1", so the row found is area
                // 1, and the units follow area 1's Unit_Default rather than area 7's. A
                // Unit_Default of 0 sets every flag to true, and any other value sets all of them
                // to false.
                if (row.Unit_Default == 0)
                {
                    GarsaLin.Common.UnitConversion.m_bTemperatureC = true;//m_bTemperatureC = true为国际单位
                    GarsaLin.Common.UnitConversion.m_bLengthM = true;//m_bLengthM = true为国际单位
                    GarsaLin.Common.UnitConversion.m_bDimensionsMm = true;//m_bDimensionsMm = true为国际单位
                    GarsaLin.Common.UnitConversion.m_bWeightKg = true;//m_bWeightKg = true为为国际单位
                    GarsaLin.Common.UnitConversion.m_bCapacityKw = true;//m_bCapacityKw = true为国际单位
                    GarsaLin.Common.UnitConversion.m_bPressurePa = true;//m_bPressurePa = true国际单位
                    
                }
                else
                {
                    GarsaLin.Common.UnitConversion.m_bTemperatureC = false;//m_bTemperatureC = false为英制单位
                    GarsaLin.Common.UnitConversion.m_bLengthM =false;//m_bLengthM = false为英制单位
                    GarsaLin.Common.UnitConversion.m_bDimensionsMm = false;//m_bDimensionsMm = false为英制单位,英寸
                    GarsaLin.Common.UnitConversion.m_bWeightKg = false;//m_bWeightKg = false为英制单位
                    GarsaLin.Common.UnitConversion.m_bCapacityKw = false;//m_bCapacityKw = false为英制单位
                    GarsaLin.Common.UnitConversion.m_bPressurePa = false;//m_bPressurePa = false英制单位
                }
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
