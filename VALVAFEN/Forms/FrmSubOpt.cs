/*
 * Edits two options: the system simultaneous opening rate, stored on the ProjectInfo passed in,
 * and how walls are measured, read from and written to WallMarkType. The constructor shows the
 * project's SyncIndex, or 0 without a project, and checks the radio button for the current wall
 * line type. Clicking each picture checks its radio button. On OK the wall choice is written at
 * once; the rate text is then checked against 30 to 100 and copied to the project only when it
 * passes, while the text box handler strips bad input as the user types.
 */
using System;
using System.Windows.Forms;

using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;
using VALVAFEN.Project;
using VALVAFEN.Draw;

namespace VALVAFEN.Forms
{
    public partial class FrmSubOpt : MyForm
    {
        public FrmSubOpt(ProjectInfo project)
        {
            InitializeComponent();

            try
            {
                // Assigning here is not overwritten by the field initializer below, because C#
                // runs field initializers before the constructor body.
                OptProject = project;

                if (OptProject != null)
                {
                    SysIndextbox.Text = OptProject.SyncIndex.ToString();
                }
                else
                {
                    SysIndextbox.Text = "0";
                }
 
                DrawWallMarkEnum sRtnMark = WallMarkType.GetWallLineType();

                // Any value other than Outside or Inside checks the middle button.
                if (sRtnMark == DrawWallMarkEnum.Outside)
                {
                    OutkRbtn.Checked = true;
                }
                else if (sRtnMark == DrawWallMarkEnum.Inside)
                {
                    InerkRbtn.Checked = true;
                }
                else
                {
                    MidkRbtn.Checked = true;
                }
                 
            }
            catch (Exception ex)
            {
                // A failure here leaves the form open with whatever had been set up to that point.
                Logger.Write("FrmSubOpt,选项界面中子设置界面初始化时出现问题,FrmSubOpt()." + ex.ToString());
            }

        }

        /// <summary>
        /// Null when no project is given; the rate is then validated on OK but stored nowhere.
        /// </summary>
        private ProjectInfo OptProject = null;

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The wall line type is written before the rate is validated, so it takes effect
                // even when the checks below reject the entry and keep the dialog open.
                if (OutkRbtn.Checked == true)
                {
                    WallMarkType.SetWallLineType(DrawWallMarkEnum.Outside);
                }
                else if (InerkRbtn.Checked == true)
                {
                    WallMarkType.SetWallLineType(DrawWallMarkEnum.Inside);
                }
                else
                {
                    WallMarkType.SetWallLineType(DrawWallMarkEnum.Middle);
                }

                if (string.IsNullOrWhiteSpace(SysIndextbox.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("13000"), Localization.GetShonMsg("2000"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Convert.ToSingle throws on text it cannot parse, which lands in the catch
                    // below.
                    float Result = Convert.ToSingle(SysIndextbox.Text);
                    // Example: "70" parses to 70 with length 2 and passes; "25" is below 30 and
                    // "101" above 100, so both show message 13001 and the dialog stays open.
                    if (Result < 30 || Result > 100 || SysIndextbox.Text.Length < 1 || SysIndextbox.Text.Length > 3)
                    {
                        MessageBox.Show(Localization.GetShonMsg("13001"), Localization.GetShonMsg("2000"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (OptProject != null)
                        {
                            OptProject.SyncIndex = Convert.ToSingle(SysIndextbox.Text);
                        }

                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("13002"));// 选项设置不成功.
                Logger.Write("FrmSubOpt选项其他设置界面,点击【确定】按钮后软件异常,kbOK_Click()." + ex.ToString());
                // Even after an exception the dialog closes with OK, and the wall type may already
                // have been written.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 系统同开率输入检查,只能输入0-9数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysIndextbox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // strIndex is a copy of the text on entry; the length check below uses it even
                // after the first step has cleared the box.
                string strIndex = SysIndextbox.Text;
                if (CheckAllNumber(strIndex) == false)
                {
                    // Clearing raises TextChanged again with empty text; CheckAllNumber returns
                    // false for that, so the nested call sets the same empty text, which raises no
                    // further event.
                    SysIndextbox.Text = "";
                }

                // Entries longer than three characters are cut: "1000" starts with 1 and keeps
                // three digits, giving 100, while "9999" keeps two, giving 99. Each assignment
                // runs this handler again on the shorter text.
                if (strIndex.Length > 3)
                {
                    if (strIndex.StartsWith("1") == false)
                    {
                        SysIndextbox.Text = SysIndextbox.Text.Substring(0, 2);
                    }
                    else
                    {
                        SysIndextbox.Text = SysIndextbox.Text.Substring(0, 3);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmSubOpt选项其他设置界面,输入同开率值后软件异常,SysIndextbox_TextChanged()." + ex.ToString());
            }
        }

        /// <summary>
        /// Check 输入是否为数字
        /// </summary>
        /// <param name="strIndex"></param>
        /// <returns></returns>
        private bool CheckAllNumber(string strIndex)
        {
            try
            {
                // Only the ten ASCII digits pass; a minus sign, decimal point or space makes the
                // result false. Empty text falls through to the final return false.
                if (strIndex.Length > 0)
                {
                    char[] c = strIndex.ToCharArray();
                    foreach (char i in c)
                    {
                        if (i == '1' || i == '2' || i == '3' || i == '4' || i == '5' || i == '6' || i == '7' || i == '8'
                            || i == '9' || i == '0')
                        {

                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmSubOpt选项其他设置界面,检查输入数值时异常,CheckAllNumber()." + ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// 同开率还原默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysResetkbtn_Click(object sender, EventArgs e)
        {
            // 70 is the default rate named in the note label; setting the text runs the digit
            // filter, which accepts it.
            float kResult = 70;
            SysIndextbox.Text = kResult.ToString();
        }

        /// <summary>
        /// 按墙外线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutpBox_Click(object sender, EventArgs e)
        {
            // The three radio buttons share WallkGrpBox, so checking one clears the other two.
            OutkRbtn.Checked = true;
        }

        /// <summary>
        /// 按墙中线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MidpBox_Click(object sender, EventArgs e)
        {
            MidkRbtn.Checked = true;
        }

        /// <summary>
        /// 按墙内线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InerpBox_Click(object sender, EventArgs e)
        {
            InerkRbtn.Checked = true;
        }

    }
}
