/*
 * Collects a new area's name and five per-room load values for a modal dialog that the caller
 * opens. The OK handler checks that all six fields are filled and that the name is not already in
 * the caller's list. On success it closes the dialog with DialogResult.OK; otherwise it shows a
 * localized message and leaves the dialog open.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

using VALVAFEN.UIUtil;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 自定义负荷
    /// </summary>
    public partial class FrmAreaBurthen : MyForm
    {

        /// <summary>
        /// Existing area names from the caller; when null, the duplicate-name check is skipped.
        /// </summary>
        private List<string> areasList;

        private Label kryptonLabel5;

        private Label kryptonLabel4;

        /// <summary>
        /// Area name input, up to 50 characters, matched against areasList.
        /// </summary>
        private TextBox kryptonTextBox1;
        private Label kryptonLabel9;

        private Label lblArea;

        private MyTextBox kryptonTextBox3;

        private MyTextBox kryptonTextBox2;

        private Label lblCoolIndexR;

        private Label lblCoolIndexL;

        private CheckBox chkCheck;

        private Label kryptonLabel6;

        private Label kryptonLabel7;

        private Label kryptonLabel8;

        private Label kryptonLabel10;

        private MyTextBox myTextBox1;

        private Label lblCoolIndexB;

        private Label kryptonLabel12;

        private Label kryptonLabel13;

        private MyTextBox myTextBox2;

        private Label lblCoolIndexS;

        private Label kryptonLabel15;

        private Label kryptonLabel16;

        private MyTextBox myTextBox3;

        private Label lblCoolIndexK;


        public FrmAreaBurthen(List<string> areaList)
        {
            InitializeComponent();
            this.areasList = areaList;
        }

        /// <summary>
        /// Validates in order: any blank field first, then a duplicate name, each with its own
        /// message code.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(kryptonTextBox1.Text)
                || string.IsNullOrWhiteSpace(kryptonTextBox2.Text)
                || string.IsNullOrWhiteSpace(kryptonTextBox3.Text)
                || string.IsNullOrWhiteSpace(myTextBox1.Text)
                 || string.IsNullOrWhiteSpace(myTextBox2.Text)
                  || string.IsNullOrWhiteSpace(myTextBox3.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("1037"));
                    // Returning before DialogResult is set keeps the form open so the user can
                    // correct input.
                    return;
                }
                else if (this.areasList != null
                && this.areasList.Contains(kryptonTextBox1.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("1038"));
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("自定义房间负荷-FrmAreaBurthen时出现问题,kbOK_Click()." + ex.ToString());
            }
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form and reports Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
