/*
 * Edits one branch pipe unit in a modal dialog. The constructor fills the fields from the unit,
 * converting its length to the display unit, and checks the radio button for its direction;
 * direction clicks only change cornerTemp. OK validates the length and bend count and writes them,
 * with the flag and direction, back into the unit. It then refreshes the project's piping data,
 * and only when the direction differs from the one saved at opening does it redraw the connecting
 * lines and recompute the system's maximum distance and fall. Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using VALVAFEN.Project;
using VALVAFEN.ACSystem;
using GarsaLin.Common;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// ui模块化使用 分歧管界面
    /// </summary>
    public partial class FrmBRANCH : MyForm
    {
        private BranchUnit unit;    //分歧管对象
        /// <summary>
        /// Direction at opening; OK compares it with the new value to decide whether to redraw.
        /// </summary>
        private int corner = 0;     //分歧管方向
        /// <summary>
        /// Direction chosen so far; the handlers set 0, 90, 180 or 270.
        /// </summary>
        private int cornerTemp = 0; //分歧管方向临时值
        private Floor currChooseFloor;//楼层信息
        private ProjectInfo currProject; //项目信息
        /// <summary>
        /// Length limit, compared after the typed text is converted with ToInputUnit.
        /// </summary>
        private const int maxPiplineLen = 90;

        public FrmBRANCH(BranchUnit unitBranch, Floor floor, ProjectInfo project)
        {
            try
            {
                InitializeComponent();
                unit = unitBranch;
                currChooseFloor = floor;
                currProject = project;

                // An exception here is only logged and the dialog still opens. If it happens
                // before InitChecked runs, cornerTemp stays 0 and OK would store direction 0.
                txt_SystemFlag.Text = floor.FloorName;
                txt_BranchFlag.Text = unitBranch.BranchFlag;// 分歧管编号:C1
                txt_Count.Text = unitBranch.ElbowPipe.ToString(); //弯头数
                // ToOutputUnit and the unit-symbol label use the same setting, so the value and
                // the label agree.
                txt_Length.Text = unitBranch.PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString(); //长度
                lbl_LengthUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);//长度单位
                txt_Model.Text = unitBranch.Model ; //分歧管类型
                corner = unit.Corner; //保存转向值
                InitChecked();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,初始化分歧管方向界面时出现问题,FrmBRANCH()." + ex.ToString());
            }          
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: empty, non-positive, over the limit, then a non-integer
                // bend count. Each failure shows a message or focuses the box and returns without
                // setting DialogResult, so the dialog stays open and the unit is unchanged.
                if (string.IsNullOrEmpty(txt_Length.Text.Trim()))
                {
                    MessageBox.Show(Localization.GetShonMsg("1042"));
                    return;
                }
                if (Utiltity.ConvertDouble(txt_Length.Text.Trim()) <= 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1043"));
                    return;
                }
                // The converted text is compared with 90, and the message shows 90 passed through
                // ToOutputUnit with the unit symbol, so the stated limit follows the display unit.
                if (txt_Length.Text.Trim().ToInputUnit(UnitCode.LengthUnit) > maxPiplineLen)
                {
                    MessageBox.Show(string.Format(Localization.GetShonMsg("1096"), maxPiplineLen.ToOutputUnit(UnitCode.LengthUnit).ToString(), UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                    return;
                }
                int elbowPipe;
                if (!int.TryParse(txt_Count.Text.Trim(), out elbowPipe))
                {
                    txt_Count.Focus();
                    return;
                }
                // Stored via ToInputUnit, the same conversion the limit check used.
                unit.PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit);    //长度
                // The bend text is parsed above, before any field is written.
                unit.ElbowPipe = elbowPipe;    //转弯数
                unit.BranchFlag = txt_BranchFlag.Text.Trim();
                // cornerTemp starts at the direction the unit had on opening (InitChecked) and
                // changes through the radio button clicks.
                unit.Corner = cornerTemp;//转向
                if (currProject != null)
                {
                    // Runs after all fields are written so that it sees the new values; it is
                    // skipped when no project was given.
                    PipingHelper.RefleshDataSource(currProject);
                }
                // Changes to length or bends alone do not redraw. The old line is removed before
                // the static flag is set and the points are relocated; the system's maximum
                // distance and fall are reset last.
                if (corner != unit.Corner)//两次转向不相等
                {
                    DrawConnectLines.RemoveBranchConnectLine(unit, currChooseFloor, currProject);
                    DrawConnectLines.isGetConLineAgain = true;
                    DrawConnectLines.RelocationBranchConnectPoints(unit, currChooseFloor, currProject); //重新定位对应衔接管的位置
                    DrawConnectLines.ResetSystemMaxDisAndFall(unit.SystemNum, currChooseFloor, currProject);//重新定位系统对应最远管长及落差
                }

            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,kbOK_Click()." + ex.ToString());
            }
            // This line is outside the try, so after a logged exception the dialog still closes
            // with OK, possibly with only some fields written.
            DialogResult = DialogResult.OK;

        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 修改前判断是否输入的内容是小数和整数
        /// </summary>
        private void CheckIsNumber()
        {
            // Non-numeric text becomes '0'; empty boxes are left empty.
            if (!string.IsNullOrEmpty(txt_Length.Text))
            {
                if (!txt_Length.Text.IsNumber())//不是小数
                {
                    txt_Length.Text = "0";
                }
            }
            if (!string.IsNullOrEmpty(txt_Count.Text))
            {
                if (!txt_Count.Text.IsNumber())//不是整数
                {
                    txt_Count.Text = "0";
                }
            }
        }

        private void txt_Length_TextChanged(object sender, EventArgs e)
        {
        }

        private void kryptonComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化单选
        /// </summary>
        private void InitChecked()
        {
            try
            {
                // The picker starts at the unit's present direction, so OK keeps it unless another
                // one is chosen.
                cornerTemp = corner;
                // A stored direction outside 0, 90, 180 and 270 leaves all four buttons unchecked
                // while cornerTemp keeps that value, so pressing OK without a click preserves it.
                radioButton1.Checked = corner == 0;
                radioButton2.Checked = corner == 90;
                radioButton3.Checked = corner == 180;
                radioButton4.Checked = corner == 270;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,InitChecked()." + ex.ToString());
            }
        }
        /// <summary>
        /// 0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks only record the choice; the unit changes in kbOK_Click.
                cornerTemp = 0;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton1_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// 90
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 90;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton2_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// 180
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 180;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton3_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// 270
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 270;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,radioButton4_Click()." + ex.ToString());
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                // These handlers use the same values as the radio handlers but do not change which
                // radio button is checked.
                cornerTemp = 0;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox2_Click()." + ex.ToString());
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 90;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox3_Click()." + ex.ToString());
            }
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 180;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox4_Click()." + ex.ToString());
            }
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            try
            {
                cornerTemp = 270;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,pictureBox5_Click()." + ex.ToString());
            }
        }

        private void txt_Length_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The designer attaches this filter only to the length box. The bend box accepts any
            // key and is checked with int.TryParse on OK.
            txtNumber_Keypress(sender, e);
        }

        private void txtNumber_Keypress(object sender, KeyPressEventArgs e)
        {
            TextBox t = (TextBox)sender;

            // Digits and control keys such as Backspace pass. Any other key that is not
            // punctuation, e.g. a letter or '+', is swallowed. Char.IsNumber also admits non-ASCII
            // numerals.
            if (!Char.IsNumber(e.KeyChar) && !Char.IsPunctuation(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                // Of the punctuation keys only '.' passes, and only into non-empty text that has
                // no dot yet: '12' then '.' gives '12.', while a leading '.', a second '.' or '-'
                // is rejected. A selected dot still counts as present, and pasted text bypasses
                // KeyPress.
                if (e.KeyChar != '.' || t.Text.Length == 0)
                {
                    e.Handled = true;
                }
                if (!(t.Text.LastIndexOf('.') == -1))
                {
                    e.Handled = true;
                }
            }
        }



    }
}
