/*
 * Shows recently used files in a list, with the last entry of the passed list at the top, and
 * hands back the path of the one the user picks. The caller builds the form with its UsedFile
 * list, shows it, and reads getFilePath after an OK result. That path stays empty when no entry
 * matched.
 */
using ReserveInfo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmOpenLast : VALVAFEN.UIUtil.MyForm
    {
        List<UsedFile> LastUsedFiles = new List<UsedFile>();
        string curPath = string.Empty;
        public FrmOpenLast(List<UsedFile> UsedFiles)
        {
            InitializeComponent();
            this.LastUsedFiles = UsedFiles;
            // Reverse works in place on the very list the caller passed in, since only the
            // reference is stored, so the caller's order is flipped too.
            this.LastUsedFiles.Reverse();
            foreach (UsedFile file in LastUsedFiles)
            {
                // Entries lacking a Name or Path are not listed, so each shown name has a path to
                // return.
                if (file.Name != null && file.Path != null)
                {
                    lbFiles.Items.Add(file.Name);
                }
            }
        }


        private void kbOK_Click(object sender, EventArgs e)
        {       
            try
            {
                string selectName = (string)lbFiles.SelectedItem;
                if (selectName == null)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                // The first match wins; with duplicate names, the path of the topmost one is
                // taken.
                foreach(UsedFile file in LastUsedFiles)
                {
                    if (file.Name == selectName)
                    {
                        this.curPath = file.Path;
                        break;
                    }
                }
            }
            catch (Exception e1)
            {
                Common.Logger.Write("FrmOpenLast,打开最近使用的工程界面确定时出现问题,kbOK_Click()."+e1.ToString());          
            }
            // OK is also reached when an exception was logged above; curPath then keeps its prior
            // value.
            this.DialogResult = DialogResult.OK;
            return;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public string getFilePath()
        {
            return this.curPath;
        }


    }
}
