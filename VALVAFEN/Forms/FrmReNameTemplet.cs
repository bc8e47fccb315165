/*
 * Renames a template floor. The constructor loads the floor's current name and the list of
 * existing names. The OK handler checks the typed text and writes it back to the same Floor
 * object. OK is set only after the name is stored; Cancel leaves the floor unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    public partial class FrmReNameTemplet : VALVAFEN.UIUtil.MyForm
    {
        Floor curTempletFloor;
        public FrmReNameTemplet(Floor floor, List<string> IsExsitName)
        {
            InitializeComponent();
            curTempletFloor = floor;
            strNames = IsExsitName;
            tplNamektbx.Text = floor.FloorName;
        }

        List<string> strNames = new List<string>();
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or whitespace-only text is rejected with the same message used for a
                // duplicate, and the dialog stays open.
                if (string.IsNullOrEmpty(this.tplNamektbx.Text) || string.IsNullOrWhiteSpace(this.tplNamektbx.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("19000"),Localization.GetShonMsg("2000"));
                    return;
                }
                if (strNames.Count> 0)
                {
                    bool IsExsit = true;
                    // Existing names are compared, case-sensitively, with the typed text plus
                    // ".ghst": typing "A" matches "A.ghst" but not "A". A match sets the flag to
                    // false, which triggers the rejection below.
                    foreach (string strTemp in strNames)
                    {
                        if (this.tplNamektbx.Text + ".ghst" == strTemp)
                        {
                            IsExsit = false;
                            break;
                        }
                    }
                    if (!IsExsit)
                    {
                        MessageBox.Show(Localization.GetShonMsg("19000"), Localization.GetShonMsg("2000"));
                        return;
                    }
                }
                //修改楼层名称
                curTempletFloor.FloorName = this.tplNamektbx.Text;
                this.DialogResult = DialogResult.OK;
            }
            catch(Exception err)
            {
                // A null name list throws at Count. The error is shown and logged, and no
                // DialogResult is set.
                MessageBox.Show(Localization.GetShonMsg("19001"));
                Logger.Write("FrmReNameTemplet重新命名样板间,点击确定按钮时出现问题,kbOK_Click()." + err.ToString());
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
