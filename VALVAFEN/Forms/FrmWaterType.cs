using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 选择是否为热水机
    /// Opened by FrmProjectSetting for the outdoor function type 4; WaterType (1 热水机, 0 否) is
    /// saved with the project.
    /// </summary>
    public partial class FrmWaterType : MyForm
    {
        public FrmWaterType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 冷水机热水打造类型：1为热水机，0为否；未确定时为0
        /// </summary>
        public int WaterType { get; private set; }

        private void kbOK_Click(object sender, EventArgs e)
        {
            WaterType = rbWaterHeater.Checked ? 1 : 0;
            this.DialogResult = DialogResult.OK;
        }
    }
}
