using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 系统重命名
    /// The caller checks the new name (not blank, not used by another system) and renames the
    /// system.
    /// </summary>
    public partial class FrmRenameSystem : MyForm
    {
        public FrmRenameSystem(string systemName)
        {
            InitializeComponent();
            txtSystemName.Text = systemName;
        }

        /// <summary>
        /// 新的系统名称
        /// </summary>
        public string SystemName
        {
            get { return txtSystemName.Text; }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
