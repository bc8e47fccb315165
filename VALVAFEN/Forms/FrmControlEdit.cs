/*
 * Hosts a grid with five unbound text columns laid out in its designer part and wires the kbOK and
 * jq clicks to the two handlers below; as shown, no rows are loaded.
 */
using System;


namespace VALVAFEN.Forms
{
    /// <summary>
    /// 显示参数设置窗体
    /// </summary>
    public partial class FrmControlEdit : VALVAFEN.UIUtil.MyForm
    {
        public FrmControlEdit()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// 初始化窗体数据
        /// </summary>
        private void InitData()
        {
      
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
         
        }


    }
}
