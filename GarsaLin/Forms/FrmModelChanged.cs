/*
 * Shows a read-only grid of the given table, with old and new model side by side per system and
 * unit. The type column is bound to a Chinese or English field according to the language setting.
 * OK only closes the form.
 */
using System;
using System.Data;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    public partial class FrmModelChanged : MyForm
    {
        public FrmModelChanged()
        {
            InitializeComponent();
        }
        public FrmModelChanged(DataTable dt_Source)
        {
            InitializeComponent();
            // The type field is chosen before the table is bound, so the column reads TYPECN under
            // lang-zh and TYPEEN for any other language.
            if (LocalSetting.SettingPar.Language == "lang-zh")
            {
                colType.DataPropertyName = "TYPECN";
            }
            else
            {
                colType.DataPropertyName = "TYPEEN";
            }
            this.dataGridViewEx1.DataSource = dt_Source;
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
