/*
 * Lets the signed-in user search for people by account or name, tick some of the results, and send
 * each ticked person a request to join the user's group. The search button passes the search text
 * to SearchPeopleOfUser and fills the grid through InitListForDesigner, numbering rows from 1. The
 * OK button reads the ticked rows through GetCheckUserName, looks up the current user's display
 * name, and calls AddGroupNewsOfUser once per person. It then folds the outcomes into one message
 * and closes the form with OK. The grid is the only state the two paths share, so the OK path
 * depends on the column order that InitListForDesigner writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using DranoRen.ServiceFacade;
using DranoRen.ServiceEntity;
namespace VALVAFEN.Forms
{
    /// <summary>
    /// 添加组员Form
    /// </summary>
    public partial class FrmSearchUser : MyForm
    {
        public FrmSearchUser()
        {
            // InitializeComponent builds the grid and hooks up the search, OK and cancel click
            // handlers.
            InitializeComponent();
        }
        /// <summary>
        /// 搜索人员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kBtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means a failed or empty search leaves the grid empty, so OK
                // cannot act on an earlier result list.
                kdgvPerson.Rows.Clear();
                
                ServiceData data=new ServiceData();
                // User[0] is the signed-in account and User[1] is the raw search text; an empty
                // box is sent as an empty string.
                data.User=new string[2];
                data.User[0] = UserBase.User.UserName;
                data.User[1] = ktbx.Text.ToString();
                data=ServiceBase.Face.SearchPeopleOfUser(data);
                // A null reply, a missing table and zero rows all end the same way: message 15000
                // appears in kbltext and the grid stays empty.
                if (data == null || data.Table == null)
                {
                    kbltext.Text = Localization.GetShonMsg("15000");
                    return;
                }

                int count=data.Table.Rows.Count;
                if (count < 1)
                {
                    kbltext.Text = Localization.GetShonMsg("15000");
                    return;
                }
                InitListForDesigner(data.Table);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("15001"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmGroups类中搜索按钮功能出现问题,kBtnSearch_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 确定添加人员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                int sucess = 0;
                string UserName=string.Empty;

                // A null result (no rows in the grid, or a failure while reading them) and an
                // empty list both mean nothing is ticked.
                List<string[]> checkedUserName = GetCheckUserName();
                if (checkedUserName == null||checkedUserName.Count<1)
                {
                    MessageBox.Show(Localization.GetShonMsg("15002"), Localization.GetShonMsg("2000"));
                    return;
                }
                // sucess keeps the worst outcome across all passes, so the message shown afterwards
                // reports any failure, and UserName holds only the most recent failure.
                foreach (string[] user in checkedUserName)
                {
                    //get peopleName
                    ServiceData data = new ServiceData();
                    data.User = new string[2];
                    data.User[0] = UserBase.User.UserName;
                    data.User[1] = UserBase.User.UserName;
                    data = ServiceBase.Face.SearchPeopleOfUser(data);
                    // The current account is sent as both owner and search text, and PeopleName
                    // from the first returned row goes into the request text. An empty result
                    // throws here and lands in the catch, which shows 15006.
                    object PeopleName = data.Table.Rows[0]["PeopleName"];

                    ServiceData newdata = new ServiceData();
                    newdata.User = new string[3];
                    newdata.User[0] = UserBase.User.UserName;
                    newdata.User[1] = user[0];
                    // User[1] is the ticked account taken from grid cell 2, and User[2] is the
                    // request text built as account(PeopleName) followed by the fixed wording.
                    newdata.User[2] = UserBase.User.UserName + "(" + PeopleName + ")请求添加你为小组成员";
                    newdata = ServiceBase.Face.AddGroupNewsOfUser(newdata);
                    // nData above zero counts as sent, -1 as already present, and anything else as
                    // a failure. For example, a sent request followed by -1 gives sucess 2 and
                    // message 15004. A later failure sets 3, and Math.Max keeps it at 3.
                    if (newdata.nData > 0)
                    {
                        sucess = Math.Max(sucess, 1);//success 
                    }
                    else if (newdata.nData == -1)
                    {
                        sucess = Math.Max(sucess, 2);//have
                    }
                    else
                    {
                        sucess = 3;//faile
                        UserName = user[0];
                    }
                }

                if (sucess == 1)
                    MessageBox.Show(Localization.GetShonMsg("15003"), Localization.GetShonMsg("2000"));
                else if (sucess == 2)
                    MessageBox.Show(Localization.GetShonMsg("15004"), Localization.GetShonMsg("2000"));
                else
                    MessageBox.Show(string.Format(Localization.GetShonMsg("15005"), UserName), Localization.GetShonMsg("2000"));
                // Setting DialogResult closes the modal form with OK even when some requests
                // failed.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("15006"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmGroups类中确定按钮出现问题,kbOK_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取被选中转人员账户
        /// </summary>
        /// <returns></returns>
        private List<string[]> GetCheckUserName()
        {
            try
            {
                List<string[]> checkeduser = null;
                if (kdgvPerson.Rows.Count > 0)
                {
                    checkeduser = new List<string[]>();
                    checkeduser.Clear();
                    foreach (DataGridViewRow dgvr in kdgvPerson.Rows)
                    {
                        // InitListForDesigner adds every row with false in this cell, so the cast
                        // finds a bool. A null cell would throw, which is logged and makes the
                        // method return null.
                        bool check = (bool)dgvr.Cells[0].Value;

                        string[] user = new string[2];
                        if (check)
                        {
                            // Columns 2 and 3 hold the account and the name in the order
                            // InitListForDesigner lays out; only user[0] is read by kbOK_Click.
                            user[0] = dgvr.Cells[2].Value.ToString();
                            user[1] = dgvr.Cells[3].Value.ToString();

                            checkeduser.Add(user);
                        }
                    }
                }
                return checkeduser;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmSearchUser界面中添加分组成员失败,GetCheckUserName()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult on a modal form closes it, and the caller sees Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmGroups类中取消按钮出现问题,kbCancel_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 查询出来的人员列表
        /// </summary>
        /// <param name="people"></param>
        private void InitListForDesigner(DataTable people)
        {
            try
            {
                int i = 0;
                //选中 序号 账号 姓名 职位
                foreach (DataRow dr in people.Rows)
                {
                    i++;
                    // The value order must match the designer columns Selected, AutoNum, UserName,
                    // Personal and Job, and i numbers the rows 1, 2, 3 and so on. An exception
                    // partway through keeps the rows already added.
                    object[] values = new object[] {false,i,dr["UserName"],dr["PeopleName"],dr["Job"]};
                    kdgvPerson.Rows.Add(values);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmLoadProject类中初始化设计权限列表出问题,InitListForDesigner()." + ex.ToString());
            }
        }

        private void ktbx_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
