using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 制热配比修正系数
    /// Shows the HeatingMatchCoefficient table (capacity ratio, outdoor dry/wet bulb and indoor
    /// temperature → capacity and power factor) that FloorCalculator reads for heating. The table
    /// is shown read only: HeatingMatchCoefficientHelper only reads it.
    /// </summary>
    public partial class FrmHeatingMatchCoefficient : MyForm
    {
        public FrmHeatingMatchCoefficient()
        {
            InitializeComponent();
            this.dgvHeatingMatch.AutoGenerateColumns = false;
        }

        private void FrmHeatingMatchCoefficient_Load(object sender, EventArgs e)
        {
            this.dgvHeatingMatch.DataSource = HeatingMatchCoefficientHelper.GetHeatingMatchCoefficient();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
