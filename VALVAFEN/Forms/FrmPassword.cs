using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using ReserveInfo;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 价格管理密码
    /// The typed password is compared with the price password kept in the local configuration
    /// (ConfigInfoManager); only a match returns OK.
    /// </summary>
    public partial class FrmPassword : MyForm
    {
        public FrmPassword()
        {
            InitializeComponent();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // A password that was never set reads as empty, so the empty text matches it.
            string password = ConfigInfoManager.GetPricePassword() ?? string.Empty;
            if (txtPassword.Text != password)
            {
                MessageBox.Show("密码错误!", "提示");
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
