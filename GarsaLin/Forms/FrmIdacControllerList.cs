using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室内机控制器列表
    /// Shows the Accessory rows of the configured area: per indoor model and fan flag, the
    /// controllers FrmIDAC offers and the standard one. The list is read only; AccessoryHelper has
    /// no write methods.
    /// </summary>
    public partial class FrmIdacControllerList : MyForm
    {
        public FrmIdacControllerList()
        {
            InitializeComponent();
            this.dgvController.AutoGenerateColumns = false;
        }

        private void FrmIdacControllerList_Load(object sender, EventArgs e)
        {
            // The same rows ControllerHelper uses: those of the area in the local settings.
            List<db5DataSet.AccessoryRow> list = AccessoryHelper.GetConctrolByAreaId(Utiltity.ConvertInt(LocalSetting.SettingPar.AREA));
            // CopyToDataTable throws on an empty list, so an empty grid is left without a source.
            if (list != null && list.Count > 0)
            {
                dgvController.DataSource = list.CopyToDataTable();
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
