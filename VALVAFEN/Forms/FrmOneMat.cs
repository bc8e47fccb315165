/*
 * Collects a new auxiliary material's kind, specification and, when the price field is shown, a
 * unit price, and returns them through the dictionary the caller passes in. The constructor
 * replaces the field's own empty dictionary with the caller's instance and shows or hides the
 * price field by the flag; the count/length field stays hidden in both cases. On OK the dictionary
 * is cleared and checked input is added under the keys kind, standard and price. DialogResult is
 * set to OK only when every check passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 新添辅料界面
    /// </summary>
    public partial class FrmOneMat : MyForm
    {
        /// <summary>
        /// When true, the price field is shown and required, and OK also runs the price and
        /// duplicate-name checks.
        /// </summary>
        private bool mIsShow = false;
        private Dictionary<string, string> OneNewMaterial = new Dictionary<string, string>();
        private List<IxdaRa.AssistMaterial> listAssistMaterial = null;//现有辅料集合

        public FrmOneMat(bool IsShow,ref Dictionary<string,string> OneMat)
        {
            InitializeComponent();

            mIsShow = IsShow;
            // The caller's dictionary object is kept, so entries added on OK are visible to the
            // caller after the dialog closes.
            OneNewMaterial = OneMat;

            if (!mIsShow)
            {
                lblCountLength.Enabled = false;
                lblCountLength.Visible = false;
                lblPrice.Enabled = false;
                lblPrice.Visible = false;
                ktbCountLength.Enabled = false;
                ktbCountLength.Visible = false;
                ktbPrice.Enabled = false;
                ktbPrice.Visible = false;
            }
            else
            {
                lblPrice.Enabled = true;
                lblPrice.Visible = true;
                lblCountLength.Enabled = false;
                lblCountLength.Visible = false;
                ktbPrice.Enabled = true;
                ktbPrice.Visible = true;
                ktbCountLength.Enabled = false;
                ktbCountLength.Visible = false;
            }
        }

        #region 控件响应函数
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first keeps Add from throwing on a second OK press. A later failed
                // check returns after kind and standard are already added, so the caller's
                // dictionary can hold partial data while the dialog stays open.
                OneNewMaterial.Clear();
                if (!checkImputString())
                {
                    MessageBox.Show("编辑框中内容为空白，请输入有效数据.", "提示");
                    return;
                }
                OneNewMaterial.Add("kind", ktbKind.Text);
                OneNewMaterial.Add("standard", ktbStandard.Text);

                if (mIsShow)
                {
                    if (!CheckAllNumber(ktbPrice.Text))
                    {
                        MessageBox.Show("编辑框中价格不合理，请输入有效数据.", "提示");
                        return;
                    }
                    // The duplicate-name check runs only when the price field is shown.
                    if (CheckNameIsSame(ktbKind.Text))
                    {
                        MessageBox.Show("输入的自定义辅料种类与已有的固定辅料相同,请重新输入.", "提示");
                        return;
                    }
                    OneNewMaterial.Add("price", ktbPrice.Text);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("新增辅料信息时出错!.","提示");
                Logger.Write("FrmOneMat界面,新增辅料信息时异常,kbOK_Click()." + ex.Message);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion 控件响应函数

        #region 私有函数

        private bool checkImputString() 
        {
            // Whitespace-only text counts as empty. The price is required only when its field is
            // shown.
            if (string.IsNullOrEmpty(ktbKind.Text) || string.IsNullOrWhiteSpace(ktbKind.Text))
            {
                return false;
            }
            else if (string.IsNullOrEmpty(ktbStandard.Text) || string.IsNullOrWhiteSpace(ktbStandard.Text))
            {
                return false;
            }
            else
            {
                if (mIsShow)
                {
                    if (string.IsNullOrEmpty(ktbPrice.Text) || string.IsNullOrWhiteSpace(ktbPrice.Text))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 验证价格输入是否全为数字
        /// </summary>
        /// <param name="strIndex"></param>
        /// <returns></returns>
        private bool CheckAllNumber(string strIndex)
        {
            try
            {
                if (strIndex.Length > 0)
                {
                    char[] ch = strIndex.ToCharArray();
                    foreach (char c in ch)
                    {
                        // Only ASCII digits and '.' pass, and dots are not counted: '12.5' and
                        // '1.2.3' pass, while '-3', ' 5' or '1,5' fail. An empty string returns
                        // false.
                        if (c == '1' || c == '2' || c == '3' || c == '4' || c == '5' || c == '6' || c == '7' || c == '8' || c == '9' || c == '0' || c == '.')
                        {
                            continue;
                        }
                        else
                        {
                            return false;
                        }

                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Logger.Write("FrmOneMat界面,检查输入价格数值是否全为数据时异常,CheckAllNumber()." + ex.Message);
                return false;
            }
        }

        private bool CheckNameIsSame(string name)
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                if (listAssistMaterial != null)
                {
                    foreach (IxdaRa.AssistMaterial mat in listAssistMaterial)
                    {
                        // Names are compared with ==, so a match must be exact and case-sensitive.
                        // A null list is skipped, and then only the two fixed names below are
                        // checked.
                        if (mat.Name == name)
                        {
                            return true;
                        }
                    }
                }
                // These two fixed material names are always treated as taken, so they cannot be
                // entered as a custom kind.
                if (name == "分歧管" || name == "铜管")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
        }



        #endregion 私有函数
    }
}
