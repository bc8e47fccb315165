/*
 * Shows the current user's orders in a grid fetched from a remote service facade, and lets the
 * user search them, change their state and remark, save and delete. Loading goes through
 * InitFormPages, which asks the service for two order sets and feeds each DataTable into the grid
 * through InitListForUser or InitListForUserTwo. Both of those then call InitListView, which fills
 * every row's state combo cell with the general and company state lists. Save and Delete read the
 * checked rows through GetOrder, call the service once per order, then reload the grid or drop
 * rows from it. All of these methods rely on the same column positions: 0 check, 1 id, 2 title, 6
 * state, 10 remark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ServiceModel;
using VALVAFEN.Common;
using DranoRen.ServiceFacade;
using DranoRen.ServiceEntity;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 窗体-订单下载界面
    /// </summary>
    public partial class FrmOrder : VALVAFEN.UIUtil.MyForm
    {
        public FrmOrder()
        {
            // InitializeComponent builds the grid columns and wires the Load, button and DataError
            // handlers; the grid itself is only filled once Load runs.
            InitializeComponent();
            
        }
        /// <summary>
        /// Reset to false before each save and set to true when at least one update reply reports
        /// success; it decides whether the success message is shown.
        /// </summary>
        private bool orderList = false;
        /// <summary>
        /// 订单窗体载入时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOrder_Load(object sender, EventArgs e)
        {
            try
            {
                // The hint label starts empty; InitFormPages writes to it only when neither query
                // returns any orders.
                kbltext.Text = "";
                InitFormPages();
            }
            catch (
            EndpointNotFoundException ex)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                VALVAFEN.Common.Logger.Write("FrmOrder类获取服务器数据出现异常,FrmOrder_Load()." + ex.ToString());
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmOrder下载方案界面,初始化异常,FrmOrder_Load()." + ex.ToString());
            }

        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        private void InitFormPages()
        {
            try
            {
                // The grid is cleared first so that a reload after saving replaces the rows
                // already shown instead of appending to them.
                kdgvOrders.Rows.Clear();
                ServiceData sd = new ServiceData();//初始化服务数据对象
                
                // The service reads the user name from User[0]; both queries below are sent a
                // one-element array holding the same name.
                sd.User = new string[1];
                sd.User[0] = UserBase.User.UserName; //用来存储当前用户名
                // sd is replaced by the service reply, which may be null or carry no Table; in
                // either case the count stays 0.
                sd = ServiceBase.Face.SearchOrdersAllOfUser(sd);
                int allOrderLength = 0;
                if (sd != null && sd.Table != null)
                {
                    allOrderLength = sd.Table.Rows.Count;
                }


                ServiceData sdUserTwo = new ServiceData();//初始化服务数据对象
                sdUserTwo.User = new string[1];
                sdUserTwo.User[0] = UserBase.User.UserName; //用来存储当前用户名
                sdUserTwo = ServiceBase.Face.SearchMyOrdersOfUser(sdUserTwo);
                int MyseOrderLength = 0;
                if (sdUserTwo != null && sdUserTwo.Table != null)
                {
                    MyseOrderLength = sdUserTwo.Table.Rows.Count;
                }
                // The hint is shown and the grid left empty only when both queries come back
                // empty.
                if (allOrderLength < 1 && MyseOrderLength < 1)
                {
                    kbltext.Text = "提示：没有相关订单信息!";
                    return;
                }
                // The my-orders rows are added first and the all-orders rows after them, both into
                // the same grid.
                if (MyseOrderLength > 0)
                {
                    InitListForUserTwo(sdUserTwo.Table);   //显示这一类订单信息
                }
                if (allOrderLength > 0)
                {
                    InitListForUser(sd.Table);   //显示这一类订单信息
                }
            }
            catch (
            EndpointNotFoundException ex)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                VALVAFEN.Common.Logger.Write("FrmOrder类获取服务器数据出现异常ServiceModel." + ex.ToString());
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmOrder下载方案界面,初始化异常,FrmOrder_Load()." + ex.ToString());
            }
        }

        /// <summary>
        /// 初始化普通用户订单表格;
        /// </summary>
        private void InitListForUser(DataTable loadOrderList)
        {
            try
            {
                foreach (DataRow dr in loadOrderList.Rows)
                {
                    // The array's order must match the grid's column order: unchecked box, id,
                    // title, user, time, price, state, owner name, address, email, remarks. A
                    // column name missing from the table throws, and the catch keeps the rows
                    // added so far.
                    object[] objArr = new object[] {
                    false,
                    dr["OrderID"],
                    dr["OrderTitle"],
                    dr["UserName"],
                    dr["UpdateTime"],
                    dr["TotalPrice"],
                    dr["OrderState"],
                    dr["OwnerName"],
                    dr["OwnerAddress"],
                    dr["OwnerEmail"],
                    dr["Remarks"]};

                   
                    this.kdgvOrders.Rows.Add(objArr);

                }
                // InitListView walks every row in the grid, not only those added here, so rows
                // from an earlier table get their combo items refilled as well.
                InitListView();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder类中初始化普通用户列表出问题,InitListForUser()." + ex.ToString());
                return;
            }

        }
        /// <summary>
        /// 初始化普通用户订单表格;
        /// </summary>
        private void InitListForUserTwo(DataTable MyOrderList)
        {
            try
            {
               
                foreach (DataRow dr in MyOrderList.Rows)
                {
                    // Built the same way as in InitListForUser, so both order sets share one
                    // column layout.
                    object[] objArrTwo = new object[] {
                    false,
                    dr["OrderID"],
                    dr["OrderTitle"],
                    dr["UserName"],
                    dr["UpdateTime"],
                    dr["TotalPrice"],
                    dr["OrderState"],
                    dr["OwnerName"],
                    dr["OwnerAddress"],
                    dr["OwnerEmail"],
                    dr["Remarks"]};


                    this.kdgvOrders.Rows.Add(objArrTwo);

                }
                // As in InitListForUser, all grid rows are refilled, including those added before
                // this call.
                InitListView();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder类中初始化普通用户列表出问题,InitListForUser()." + ex.ToString());
                return;
            }

        }
        /// <summary>
        /// 创建下拉按钮;
        /// </summary>
        private List<string> CreateCellItems()
        {
            try
            {
                List<string> cellItem = new List<string>();
                cellItem.Clear();
                // The general list comes first and the company list is appended after it; for
                // example, general ["A","B"] and company ["C"] give ["A","B","C"].
                cellItem = GetlistOrderState();   //获取普遍通用的OrderState
                List<string> cellItemTwo = GetCompanylistOrderState();  //获取所属公司的OrderState
                
                // A null company list leaves the general list on its own.
                if (cellItemTwo != null  ) //如果公司的订单状态不为空,显示公司的状态,加载
                {
                    cellItem.AddRange(cellItemTwo);
                }

                return cellItem;
            }
            catch  (Exception ex)
            {
                Logger.Write("FrmOrder类中初始化普通用户列表出问题,CreateCellItems()." + ex.ToString());
                // On any failure null is returned, and InitListView then leaves each row's
                // existing items untouched.
                return null;
            }
        }

        /// <summary>
        /// 初始化列表视图种类;
        /// </summary>
        private void InitListView()
        {
            try
            {
                List<string> cellItem = CreateCellItems();
                for (int level0 = 0; level0 < kdgvOrders.Rows.Count; level0++)   //循环订单列表的行数
                {
                    // The state text placed by the fill methods is read before the cell's items
                    // are replaced and is put back afterwards. A null value makes ToString throw,
                    // and the catch then ends the loop for all remaining rows.
                    string currentDate =kdgvOrders.Rows[level0].Cells[6].Value.ToString();    //获取当前行的下拉菜单的值
                    // The row's combo cell is filled in place with the current list of choices
                    // (Mono inserts a cell instead of replacing it when Cells[6] is assigned). A
                    // state value that is not in the list raises the grid's DataError event, which
                    // kdgvOrders_DataError handles.
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)kdgvOrders.Rows[level0].Cells[6];
                    // A null or empty list keeps whatever items the cell already had.
                    if (cellItem != null && cellItem.Count > 0)
                    {
                        cell.Items.Clear();
                        foreach (string item in cellItem)
                        {
                            cell.Items.Add(item);
                        }
                    }
                    // Reassigning the saved text makes the combo show the order's own state; text
                    // that is not among the items raises DataError.
                    cell.Value = currentDate;                    //初始化行的下拉菜单的值;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder类中初始化普通用户列表出问题,InitListView()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 查找订单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kBtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                kdgvOrders.Rows.Clear();
                ServiceData sd = new ServiceData();  //初始化服务数据对象
                // User[0] carries the search text exactly as typed, including when it is empty,
                // and User[1] carries the current user name.
                sd.User = new string[2];
                sd.User[0] = ktbSearch.Text.ToString(); //订单的名称
                sd.User[1] = DranoRen.ServiceFacade.UserBase.User.UserName;  //用户的名称
                sd = ServiceBase.Face.SearchOrders(sd);
                if (sd == null)
                {
                    kbltext.Text = "提示：没有找到对应的订单!";
                    return;
                }
                int allOrderLength = sd.Table != null ? sd.Table.Rows.Count : 0;

                if (sd.Table == null || allOrderLength < 1)
                {
                    kbltext.Text = "提示：没有找到对应的订单!";
                    return;
                }
                // Search results go through InitListForUser, so they get the same columns and
                // combo refill as the initial load.
                if (allOrderLength > 0)
                {
                    InitListForUser(sd.Table);   //显示这一类订单信息
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("搜查订单按钮出错.", "提示");
                Logger.Write("FrmOrder类中搜查订单按钮;出现问题,kBtnSearch_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 更新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kBtnSave_Click(object sender, EventArgs e)
        {
         
            try
            {
                // GetOrder returns null for an empty grid and an empty list when no row is
                // checked; both cases end here with the prompt.
                List<string[]> orderLst = GetOrder();
                if (orderLst == null || orderLst.Count < 1)
                {
                    MessageBox.Show("请先选中一个订单.", "提示");
                    return;
                }

                orderList = false;
                foreach (string[] orderCurrent in orderLst)
                {
                    ServiceData sd = new ServiceData();
                    sd.bSign = false;
                    // The id text from column 1 becomes the service's order number; text that is
                    // not numeric throws, and the catch shows the save error.
                    sd.nData = Convert.ToInt32(orderCurrent[0]);
                    // Title, chosen state and remark are sent in the order GetOrder stored them at
                    // indexes 1 to 3.
                    sd.User = new string[3];
                    sd.User[0] = orderCurrent[1];
                    sd.User[1] = orderCurrent[2];
                    sd.User[2] = orderCurrent[3];
                    sd = ServiceBase.Face.UpdateOrderOfUser(sd);
                    // The reply's bSign marks success, and a single success among several orders
                    // is enough to show the message.
                    if (sd.bSign)
                    {
                        orderList = true;
                    }
                }
                if (orderList)
                {
                    MessageBox.Show(string.Format("已成功更新订单信息", "提示"));
                }
                   // The grid is rebuilt from the server whatever the outcome, which also unchecks
                   // every row.
                   InitFormPages();
            }
            catch (Exception ex)
            {
                MessageBox.Show("维护保存订单信息按钮出错.", "提示");
                Logger.Write("FrmOrder类中维护保存订单信息按钮出现问题,kBtnDelete_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kBtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string message = "您是否确定【删除】所选中订单？";
                string title = "提示";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MessageBoxIcon icon = MessageBoxIcon.Question;
                // Confirmation is asked before the checked rows are read, so the question appears
                // even when nothing is checked.
                DialogResult dr = MessageBox.Show(message, title, buttons, icon);

                if (dr == DialogResult.Yes)
                {
                    List<string[]> orderLst = GetOrder();
                    if (orderLst == null || orderLst.Count < 1)
                    {
                        MessageBox.Show("请先选中一个订单.", "提示");
                        return;
                    }

                    foreach (string[] orderCurrent in orderLst)
                    {
                        ServiceData sd = new ServiceData();
                        sd.bSign = false;
                        sd.nData = Convert.ToInt32(orderCurrent[0]);
                        // Each checked order is deleted by its id alone; the title, state and
                        // remark GetOrder collected are not sent.
                        sd = ServiceBase.Face.DeleteOrderOfUser(sd);
                        if (sd.bSign)
                        {
                            // Only orders whose reply reports success leave the grid, and no
                            // reload follows, so rows that failed stay on screen and checked.
                            DeleteOrder(orderCurrent[0]);
                            kbltext.Text = "提示：已成功删除订单信息";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除订单信息按钮出错.", "提示");
                Logger.Write("FrmOrder类中删除订单信息按钮出现问题,kBtnDelete_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult on a form shown with ShowDialog closes it and hands OK back
                // to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder类中确定按钮出现问题,kbOK_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        ///取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes a modally shown form and hands Cancel back to the caller.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder类中取消按钮出现问题,kbCancel_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取全国通用OrderState状态;
        /// </summary>
        /// <returns></returns>
        private List<string> GetlistOrderState()
        {
            try
            {
                ServiceData sd = new ServiceData();//初始化服务数据对象
                List<string> listData = new List<string>();
                // This query is sent without a user name; the reply's sListData is returned as it
                // is.
                sd = ServiceBase.Face.SearchOrderStateOfAllUser(sd);
                listData = sd.sListData;
                if (sd.sListData.Count < 0)
                {
                    Logger.Write("FrmOrder类中获取全国通用状态出现问题,GetlistOrderState().");
                    return null;
                }
                return listData;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder类中获取全国通用状态出现问题,GetlistOrderState()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取所属公司内部OrderState状态;
        /// </summary>
        /// <returns></returns>
        private List<string> GetCompanylistOrderState()
        {
            try
            {
                ServiceData sd = new ServiceData();//初始化服务数据对象
                List<string> listData = new List<string>();
                sd.User = new string[1];
                sd.User[0] = DranoRen.ServiceFacade.UserBase.User.UserName;
                sd = ServiceBase.Face.SearchOrderStateOfCompanyUser(sd);
                // A null reply yields null, which CreateCellItems treats as having no company
                // states.
                if (sd == null)
                {
                    return  null;
                }
                  listData = sd.sListData;
                if (sd.sListData.Count < 0)
                {
                    return null;
                }
                return listData;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder类中获取所属公司状态出现问题,kBtnDelete_Click()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取订单内信息;
        /// </summary>
        /// <returns></returns>
        private List<string[]> GetOrder()
        {
            try
            {
                List<string[]> orders = null;
                if (kdgvOrders.Rows.Count > 0)
                {
                    orders = new List<string[]>();
                    orders.Clear();
                    foreach (DataGridViewRow row in kdgvOrders.Rows)
                    {
                        // Column 0 holds the bool false set by the fill methods until the user
                        // ticks it, so the cast holds for rows loaded through them.
                        bool state = (bool)row.Cells[0].Value;
                        string[] order = new string[4];
                        if (state)
                        {
                            order[0] = Convert.ToString(row.Cells[1].Value);
                            order[1] = row.Cells[2].Value.ToString();
                            // Index 2 takes the state chosen in the combo cell; the remark at
                            // index 3 may be null, and in that case an empty string is sent.
                            order[2] = row.Cells[6].Value.ToString();
                              if (row.Cells[10].Value == null)
                            {
                                order[3] = string.Empty;
                            }
                            else
                            {
                                order[3] = row.Cells[10].Value.ToString();
                            }
                            orders.Add(order);
                        }
                    }
                }
                return orders;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder界面中获取订单,GetOrder()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 删除订单内信息;
        /// </summary>
        /// <returns></returns>
        private void DeleteOrder(string strNo)
        {
            try
            {
                if (kdgvOrders.Rows.Count > 0)
                {
                    // Rows are copied into an ArrayList first because removing rows from
                    // kdgvOrders.Rows while enumerating it would break the enumeration.
                    foreach (DataGridViewRow row in new System.Collections.ArrayList(kdgvOrders.Rows))
                    {
                        bool state = (bool)row.Cells[0].Value;
                        string no = row.Cells[1].Value.ToString();
                        // A row is removed only if it is still checked and its id text matches, so
                        // an unchecked row with the same id stays.
                        if (state && no == strNo)
                        {
                            kdgvOrders.Rows.Remove(row);  
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmOrder订单界面上，删除一行时出错！DeleteOrder()." + ex.ToString());
            }
        }

        /// <summary>
        /// The empty body swallows the grid's data errors, such as a state missing from the combo
        /// items, so the DataGridView does not show its default error dialog.
        /// </summary>
        private void kdgvOrders_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
