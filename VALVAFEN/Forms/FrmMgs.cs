using System;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using DranoRen.ServiceEntity;
using DranoRen.ServiceFacade;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 分组验证信息
    /// Shows the user's group notices from the server, one page each for join requests, leave
    /// notices and removal notices, the same three lists FrmGroups counts.
    /// </summary>
    public partial class FrmMgs : MyForm
    {
        public FrmMgs()
        {
            InitializeComponent();
        }

        private void FrmMgs_Load(object sender, EventArgs e)
        {
            try
            {
                //申请加入分组用户
                dgvGroupNews.DataSource = GetTable(ServiceBase.Face.SearchGroupNewsOfUser(NewUserData()));
                //退出分组用户
                dgvExitGroupNews.DataSource = GetTable(ServiceBase.Face.SearchExitGroupNewsOfUser(NewUserData()));
                //被删除的用户消息
                dgvDeleteGroupNews.DataSource = GetTable(ServiceBase.Face.SearchDeleteGroupNewsOfUser(NewUserData()));
            }
            catch (System.ServiceModel.EndpointNotFoundException err)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                Logger.Write("FrmMgs类获取服务器数据出现异常,FrmMgs_Load()." + err.ToString());
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMgs类初始化异常,FrmMgs_Load()." + ex.ToString());
            }
        }

        /// <summary>
        /// 查询条件：当前用户
        /// </summary>
        private ServiceData NewUserData()
        {
            ServiceData sv = new ServiceData();
            sv.User = new string[1];
            sv.User[0] = UserBase.User.UserName;
            return sv;
        }

        /// <summary>
        /// 应答中的消息表；没有应答时为 null（同 FrmGroups，按没有消息处理）
        /// </summary>
        private static DataTable GetTable(ServiceData sv)
        {
            return sv == null ? null : sv.Table;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
