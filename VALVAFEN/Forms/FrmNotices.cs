/*
 * Shows a list of notices in a grid dialog. On Load, InitFormPages clears the grid and creates a
 * ServiceData; when its Table has rows, InitListForUser adds one grid row per data row with a
 * running serial number. An EndpointNotFoundException shows a connection message box and is
 * logged, while any other exception is only logged. A failure while mapping rows keeps the rows
 * already added. The OK and Cancel handlers just set DialogResult.
 */
using DranoRen.ServiceEntity;
using System;
using System.Data;
using System.Windows.Forms;
namespace VALVAFEN.Forms
{
    public partial class FrmNotices : VALVAFEN.UIUtil.MyForm
    {
        public FrmNotices()
        {
            this.InitializeComponent();
        }
        private void FrmNotices_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitFormPages();
            }
            catch (System.ServiceModel.EndpointNotFoundException ex2)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                VALVAFEN.Common.Logger.Write("FrmGroups类获取服务器数据出现异常,FrmNotices_Load()." + ex2.ToString());
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmNotices查看通知信息界面,初始化异常,FrmNotices_Load()." + ex.ToString());
            }
        }
        private void InitFormPages()
        {
            try
            {
                // Clearing first keeps a second call from appending duplicate rows.
                this.kdgvNotices.Rows.Clear();
                ServiceData noticData = new ServiceData();
                int count = 0;
                if (noticData != null && noticData.Table != null)
                {
                    count = noticData.Table.Rows.Count;
                }
                // With a null Table or no rows, count stays 0 and the grid is left empty.
                if (count > 0)
                {
                    InitListForUser(noticData.Table);
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex2)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                VALVAFEN.Common.Logger.Write("FrmGroups类获取服务器数据出现异常ServiceModel." + ex2.ToString());
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmGroups下载方案界面,初始化异常,FrmNotices_Load()." + ex.ToString());
            }
        }

        //普通用户信息界面初始化
        private void InitListForUser(DataTable loadNoticeList)
        {
            try
            {
                // Incremented before use, so numbering starts at 1: three data rows get 1, 2 and
                // 3.
                int sno = 0;
                foreach (DataRow item in loadNoticeList.Rows)
                {
                    sno++;
                    // Values are placed by position, so this order must match the grid columns
                    // AutoNum, NoticeTopics, Contents, CreateTime, PeopleName. A column missing
                    // from the DataTable throws, which ends the loop and keeps the earlier rows.
                    object[] rows = new object[] { 
									sno,													//1
									item["NoticeTopics"],							//2
									item["Contents"],							    //3
									item["CreateTime"],								//4
									item["PeopleName"],							    //5
                           };

                    this.kdgvNotices.Rows.Add(rows);
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmNotices类中初始化普通用户列表出问题,InitListForUser()." + ex.ToString());
            }
        }

        //确定按钮
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // On a form shown modally, setting DialogResult closes it and returns OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("确定按钮出错.", "提示");
                VALVAFEN.Common.Logger.Write("FrmNotices类中确定按钮出现问题,kbOK_Click()." + ex.ToString());
            }
        }

        //取消按钮
        private void kbCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to the button jq; returns Cancel to the caller in the same way.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("取消按钮出错.", "提示");
                VALVAFEN.Common.Logger.Write("FrmNotices类中取消按钮出现问题,kbCancel_Click()." + ex.ToString());
            }
        }

       
    }
}
