/*
 * Dialog that shows the groups of the logged-in user and lets that user leave a group or remove
 * members. On load it sums three service queries for pending verification messages into the text
 * of the message button. It then fills the grid, first with rows that have the role 组员 from
 * SearchMyGroupOfUser, then with rows that have the role 组长 from SearchMyDirectorUserOfUser. The
 * role text in grid column 5 later decides which service call deletes a checked row. Deleting
 * gathers checked rows as pairs of account and role code, calls the service for each pair, and
 * removes a row only when the reply's bSign is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using DranoRen.ServiceEntity;
using ServiceFacade = DranoRen.ServiceFacade;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 分组
    /// </summary>
    public partial class FrmGroups : MyForm
    {
        #region 构造函数

        public FrmGroups()
        {
            // Creates the seven grid columns in the order that the row arrays in InitListForUser
            // and InitListForUserTwo depend on: checkbox, number, account, name, job, role, time.
            InitializeComponent();
        }       

        #endregion

        #region 事件函数

        //窗体载入
        private void FrmGroups_Load(object sender, EventArgs e)
        {
            // Both helpers catch their own exceptions, so a failed count shows as 0 in the button
            // text and a failed grid load leaves the grid empty, rather than reaching these
            // handlers.
            try
            {
                klbtext.Text = "";

                // For example, 2 join requests, 0 exit notices and 1 removal notice give
                // "查看信息(3)".
                kBtnMsg.Text = "查看信息(" + InitCountGroupNews() + ")";

                //动态显示
                InitFormPages();
            }
            catch (System.ServiceModel.EndpointNotFoundException err)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                Logger.Write("FrmGroups类获取服务器数据出现异常,FrmGroups_Load()." + err.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmGroups下载方案界面,初始化异常,FrmGroups_Load()." + ex.ToString());
            }
        }

        //添加
        private void kBtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSearchUser sUser = new FrmSearchUser();
                // The dialog's result is read here but nothing is done with it, so the grid keeps
                // its rows until BindListLogin or a reload.
                if (DialogResult.OK == sUser.ShowDialog())
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加成员按钮出错.", "提示");
            Logger.Write("FrmGroups类中添加成员按钮出现问题,kBtnAdd_Click()." + ex.ToString());
            }
        }

        //删除
        private void kBtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // GetUserName returns null both for an empty grid and after an error, and returns
                // an empty list when no row is checked, so all three cases end at this prompt.
                List<string[]> nameList = GetUserName();
                if (nameList == null || nameList.Count < 1)
                {
                    MessageBox.Show("请先选中一个组员或组长.", "提示");
                    return;
                }

                string message = "您是否确定【删除/退出】所选中分组成员？";
                string caption = "提示";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Question;
                DialogResult result = MessageBox.Show(message, caption, buttons, icon);
                // Only an answer of Yes goes on; No leaves the grid and the server unchanged.
                if (result == DialogResult.Yes)
                {
                    ServiceData _s;
                    foreach (var item in nameList)
                    {
                        // Code "2" marks a leader row, so the current user leaves that leader's
                        // group, with the leader account first and the current user second.
                        if (item[1] == "2")
                        {
                            #region 退出组长分组
                            _s = new ServiceData();//封装数据
                            // bSign is preset to false, but the reply from the service replaces
                            // _s, so only the server's bSign decides whether the row is removed.
                            // If the reply is null, reading bSign throws and the outer catch skips
                            // the remaining items.
                            _s.bSign = false;
                            _s.User = new string[2];
                            _s.User[0] = item[0];
                            _s.User[1] = ServiceFacade.UserBase.User.UserName;
                            _s = ServiceFacade.ServiceBase.Face.ExitMyGroupOfUser(_s);
                            if (_s.bSign)
                            {
                                // Only the row for this item is removed, so rows whose own call
                                // fails stay in the grid.
                                DeleteUserRow(item);
                                MessageBox.Show(string.Format("已成功退出{0}分组!", item[0]), "提示");
                            } 
                            #endregion
                        }
                        else
                        {
                            #region 删除组员
                            // Code "1" marks a member row, so the current user acts as leader and
                            // the order is reversed, with the current user first and the member
                            // account second.
                            _s = new ServiceData();//封装数据
                            _s.bSign = false;
                            _s.User = new string[2];
                            _s.User[0] = ServiceFacade.UserBase.User.UserName;
                            _s.User[1] = item[0];
                            //删除成员
                            _s = ServiceFacade.ServiceBase.Face.ExitGroupOfUser(_s);
                            if (_s.bSign)
                            {
                                DeleteUserRow(item);
                                MessageBox.Show(string.Format("已成功删除{0}组员!", item[0]), "提示");
                            }
                            #endregion
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception stops the loop. Rows already removed stay removed, and the rows not
                // yet processed stay checked in the grid.
                MessageBox.Show("删除/退出分组出错.", "提示");
            Logger.Write("FrmGroups类中删除/退出分组按钮出现问题,kBtnDelete_Click()." + ex.ToString());
            }
        }

        //确定
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to
                // the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
            Logger.Write("FrmGroups类中确定按钮出现问题,kbOK_Click()." + ex.ToString());
            }
        }

        //取消
        private void kbCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the modal form and returns Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
            Logger.Write("FrmGroups类中取消按钮出现问题,kbCancel_Click()." + ex.ToString());
            }
        }

        //查看验证信息
        private void kBtnMsg_Click(object sender, EventArgs e)
        {
            try
            {
                #region 统计数
                //申请加入分组用户
                ServiceData svGroupNew = new ServiceData();
                // Runs the same three queries as InitCountGroupNews, but an exception here writes
                // a message to klbtext instead of yielding 0. A null reply or a null table counts
                // as 0.
                svGroupNew.User = new string[1];
                svGroupNew.User[0] = ServiceFacade.UserBase.User.UserName;
                svGroupNew = ServiceFacade.ServiceBase.Face.SearchGroupNewsOfUser(svGroupNew);
                int n1 = 0;
                if (svGroupNew != null && svGroupNew.Table != null)
                {
                    n1 = svGroupNew.Table.Rows.Count;
                }

                //退出分组用户
                ServiceData svExitGroupNew = new ServiceData();
                svExitGroupNew.User = new string[1];
                svExitGroupNew.User[0] = ServiceFacade.UserBase.User.UserName;
                svExitGroupNew = ServiceFacade.ServiceBase.Face.SearchExitGroupNewsOfUser(svExitGroupNew);
                int n2 = 0;
                if (svExitGroupNew != null && svExitGroupNew.Table != null)
                {
                    n2 = svExitGroupNew.Table.Rows.Count;
                }

                //被删除的用户消息验证
                ServiceData svDeleteGroupNew = new ServiceData();
                svDeleteGroupNew.User = new string[1];
                svDeleteGroupNew.User[0] = ServiceFacade.UserBase.User.UserName;
                svDeleteGroupNew = ServiceFacade.ServiceBase.Face.SearchDeleteGroupNewsOfUser(svDeleteGroupNew);
                int n3 = 0;
                if (svDeleteGroupNew != null && svDeleteGroupNew.Table != null)
                {
                    n3 = svDeleteGroupNew.Table.Rows.Count;
                }

                #endregion

                // With n1 = n2 = n3 = 0 the label explains that there are no messages and the
                // dialog is not opened. With any count of 1 or more, FrmMgs opens.
                if (n1 < 1 && n2 < 1 && n3 < 1)
                {
                    klbtext.Text = "您没有收到申请和退出分组信息!";
                    return;
                }

                if (n1 > 0 || n2 > 0 || n3 > 0 )
                {
                    FrmMgs frmMgs = new FrmMgs();
                    frmMgs.Owner = this;//调用界面拥有者模式来进行界面的刷新
                    if (DialogResult.OK == frmMgs.ShowDialog())
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                klbtext.Text = "查看验证信息按钮出错.";
                Logger.Write("FrmGroups类中添加成员按钮出现问题,kBtnAdd_Click()." + ex.ToString());
            }
        }

        #endregion      

        #region 函数

        //动态显示
        private void InitFormPages()
        {
            // The rows are cleared first, so repeated calls through BindListLogin rebuild the grid
            // rather than adding duplicate rows.
            try
            {
                //清空
                this.kdgvPeople.Rows.Clear();

                //面试用户为小组组员的数据
                ServiceData sv = new ServiceData();
                sv.User = new string[1];
                sv.User[0] = ServiceFacade.UserBase.User.UserName;
                sv = ServiceFacade.ServiceBase.Face.SearchMyGroupOfUser(sv);
                int n1 = 0;
                if (sv != null && sv.Table != null)
                {
                    n1 = sv.Table.Rows.Count;
                }

                //面试用户为小组组长的数据
                ServiceData Dsv = new ServiceData();
                Dsv.User = new string[1];
                Dsv.User[0] = ServiceFacade.UserBase.User.UserName;
                Dsv = ServiceFacade.ServiceBase.Face.SearchMyDirectorUserOfUser(Dsv);
                int n2 = 0;
                if (Dsv != null && Dsv.Table != null)
                {
                    n2 = Dsv.Table.Rows.Count;
                }

                // When both queries return no rows, the grid has already been cleared and stays
                // empty, and only the label is set.
                if (n1 < 1 && n2 < 1)
                {
                    klbtext.Text = "您目前没有参与任何分组!";
                    return;
                }

                //设置具体信息
                if (n1 > 0)
                {
                    // Member rows are added before leader rows, and each helper numbers from 1.
                    // For example, 2 member rows and 3 leader rows show the numbers 1, 2, 1, 2, 3.
                    InitListForUser(sv.Table);
                }
                if (n2 > 0)
                {
                    InitListForUserTwo(Dsv.Table);
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                Logger.Write("FrmGroups类获取服务器数据出现异常ServiceModel." + ex.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmGroups下载方案界面,初始化异常,FrmGroups_Load()." + ex.ToString());
            }
        }

        //统计用户验证消息数
        private int InitCountGroupNews()
        {
            // Any exception, including a lost connection, is logged and returns 0, so a failure
            // looks the same as having no messages.
            try
            {
                //申请加入分组用户
                ServiceData svGroupNew = new ServiceData();
                svGroupNew.User = new string[1];
                svGroupNew.User[0] = ServiceFacade.UserBase.User.UserName;
                svGroupNew = ServiceFacade.ServiceBase.Face.SearchGroupNewsOfUser(svGroupNew);
                int n1 = 0;
                if (svGroupNew != null && svGroupNew.Table != null)
                {
                    n1 = svGroupNew.Table.Rows.Count;
                }

                //退出分组用户
                ServiceData svExitGroupNew = new ServiceData();
                svExitGroupNew.User = new string[1];
                svExitGroupNew.User[0] = ServiceFacade.UserBase.User.UserName;
                svExitGroupNew = ServiceFacade.ServiceBase.Face.SearchExitGroupNewsOfUser(svExitGroupNew);
                int n2 = 0;
                if (svExitGroupNew != null && svExitGroupNew.Table != null)
                {
                    n2 = svExitGroupNew.Table.Rows.Count;
                }

                //被删除的用户消息验证
                ServiceData svDeleteGroupNew = new ServiceData();
                svDeleteGroupNew.User = new string[1];
                svDeleteGroupNew.User[0] = ServiceFacade.UserBase.User.UserName;
                svDeleteGroupNew = ServiceFacade.ServiceBase.Face.SearchDeleteGroupNewsOfUser(svDeleteGroupNew);
                int n3 = 0;
                if (svDeleteGroupNew != null && svDeleteGroupNew.Table != null)
                {
                    n3 = svDeleteGroupNew.Table.Rows.Count;
                }

                // For example, 2 + 0 + 1 gives 3.
                return n1 + n2 + n3;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmGroups类中统计验证信息异常,FrmGroups_Load()." + ex.ToString());
                return 0;
            }
        }

        //初始化普通用户列表ForUser(设置用户列表中的用户信息)
        private void InitListForUser(DataTable loadPeopleList)
        {
            try
            {
                // Numbering is 1-based and local to this table.
                int curNumber = 0;
                string userFunction = "组员";
                foreach (DataRow item in loadPeopleList.Rows)
                {
                    curNumber++;
                    // The array order matches the seven grid columns, with the checkbox starting
                    // as false. A missing column name makes the DataRow indexer throw, and then
                    // the rows added so far stay in the grid.
                    object[] singleUserInfo = new object[] { false, curNumber, item["SaleUserName"], item["SalePeopleName"], item["SaleJob"], userFunction, item["AddTime"] };
                    this.kdgvPeople.Rows.Add(singleUserInfo);
                }

            }
            catch (Exception ex)
            {
                Logger.Write("FrmGroups类中初始化普通用户列表出问题,InitListForUser()." + ex.ToString());
            }
            
        }

        //初始化普通用户列表ForUserTwo(设置用户列表中的用户信息)
        private void InitListForUserTwo(DataTable PeopleList)
        {
            try
            {
                int curNumber = 0;
                string userFunction = "组长";
                foreach (DataRow item in PeopleList.Rows)
                {
                    curNumber++;
                    // Same layout as in InitListForUser, but it reads the Director columns and
                    // tags each row with the role 组长.
                    object[] singleUserInfo = new object[] { false, curNumber, item["DirectorUserName"], item["DirectorPeopleName"], item["DirectorJob"], userFunction, item["AddTime"] };
                    this.kdgvPeople.Rows.Add(singleUserInfo);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmGroups类中初始化普通用户列表出问题,InitListForUserTwo()." + ex.ToString());
            }
        }

        //获取组员或组长账号   
        private List<string[]> GetUserName()
        {
            try
            {
                // Stays null when the grid has no rows, and the caller treats that the same as no
                // selection.
                List<string[]> selPeopleList = null;
                if (kdgvPeople.Rows.Count > 0)
                {
                    selPeopleList = new List<string[]>();
                    selPeopleList.Clear();

                    foreach (DataGridViewRow item in kdgvPeople.Rows)
                    {
                        // Rows added by the two list helpers hold false here. A null cell makes
                        // the cast throw, and the catch then returns null.
                        bool selected = (bool)item.Cells[0].Value;
                        string name = item.Cells[5].Value.ToString();
                        if (selected == true)
                        {
                            // Maps the role text to the code "1" (member) or "2" (leader). A
                            // checked row with any other role text is skipped. The pair is
                            // [account, code], the form that kBtnDelete_Click and DeleteUserRow
                            // read.
                            if (name == "组员")
                            {
                                string[] strName = new string[2];
                                strName[0] = item.Cells[2].Value.ToString();
                                strName[1] = "1";
                                selPeopleList.Add(strName);
                            }
                            else if (name == "组长")
                            {
                                string[] strName = new string[2];
                                strName[0] = item.Cells[2].Value.ToString();
                                strName[1] = "2";
                                selPeopleList.Add(strName);
                            }
                        }
                    }
                }
                return selPeopleList;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmGroups界面中获取所有账号有误,GetUserName()." + ex.ToString());
                return null;
            }
        }

        //执行删除一行操作  
        private void DeleteOpertion()
        {
            // Removes every checked row without calling the service. If an exception occurs, the
            // rows removed before it stay removed.
            try
            {//删除行
                if (this.kdgvPeople.Rows.Count > 0)
                {
                    // 遍历行的副本：删除行时不改动正在遍历的集合
                    foreach (DataGridViewRow item in new System.Collections.ArrayList(this.kdgvPeople.Rows))
                    {
                        bool selected = (bool)item.Cells[0].Value;
                        if (selected == true)
                        {
                            this.kdgvPeople.Rows.Remove(item);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("删除行时出错.", "提示");
                Logger.Write("FrmGroups分组界面上，删除一行时出错！DeleteOpertion()." + ex.ToString());
            }
        }

        //删除与所选账号和角色对应的一行
        private void DeleteUserRow(string[] user)
        {
            // Removes the first checked row whose account matches and whose role agrees with the
            // code, since a row counts as leader exactly when the code is "2". For example,
            // ["u1","1"] matches a checked 组员 row with account u1. The return after Remove ends
            // the foreach before it could continue over the changed collection. If the same
            // account and role are checked twice, each call removes only one row.
            foreach (DataGridViewRow row in this.kdgvPeople.Rows)
            {
                if ((bool)row.Cells[0].Value && row.Cells[2].Value.ToString() == user[0]
                    && (row.Cells[5].Value.ToString() == "组长") == (user[1] == "2"))
                {
                    this.kdgvPeople.Rows.Remove(row);
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// 重新对用户验证信息窗口的动态显示
        /// </summary>
        public void BindListLogin()
        {
            // Runs the same two steps as the Load handler, but it does not clear klbtext first and
            // has no exception handler of its own beyond those inside the helpers.
            kBtnMsg.Text="查看信息(" + InitCountGroupNews()  + ")";
            InitFormPages();
        }
    }
}
