/*
 * Lets the user edit one mode-convert unit of a floor: its pipe length, elbow count and flag. The
 * constructor copies the unit's values into the text boxes, converting the stored length to the
 * current display length unit, and keeps the unit, floor and project for later. OK validates the
 * inputs in order, writes them onto the same unit object that was passed in, refreshes the
 * project's piping data and closes with OK. A failed check shows a message or moves focus and
 * keeps the form open.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    using VALVAFEN.Project;
    using global::VALVAFEN.Room;
    using VALVAFEN.ACSystem;
    using VALVAFEN.UIUtil;
    /// <summary>
    /// 模式转换器的信息修改
    /// </summary>
    public partial class FrmModeConvert : MyForm
    {
        private ModeConvertUnit unit;
        private Floor currChooseFloor;
        private ProjectInfo currProject;

        /// <summary>
        /// 根据传入的模式转换器更新窗体信息
        /// </summary>
        /// <param name="unitMode"></param>
        public FrmModeConvert(ModeConvertUnit unitMode,Floor floor,ProjectInfo project)
        {
            InitializeComponent();
            unit = unitMode;
            currChooseFloor = floor;
            currProject = project;
            txt_SystemFlag.Text = floor.FloorName;
            txt_ModeFlag.Text = unitMode.ModeConvertFlag;
            txt_Count.Text = unitMode.ElbowPipe.ToString();
            // PipingLength is kept in the internal unit. ToOutputUnit converts it for display, and
            // lblUnit1 shows the matching symbol.
            txt_Length.Text = unitMode.PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
            lblUnit1.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
            txt_Model.Text = unitMode.Model;          
           
        }
       
        private void kbCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void kbOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The checks run in this order: empty length, non-positive length, empty flag,
                // length over the limit, then elbow count. The first failure returns before any
                // unit field is written, so the unit changes only when every check passes.
                if (string.IsNullOrEmpty(txt_Length.Text.Trim()))
                {
                    MessageBox.Show(Localization.GetShonMsg("5000"));
                    return;
                }
                if (Utiltity.ConvertDouble(txt_Length.Text.Trim()) <= 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("5001"));
                    return;
                }
                if (string.IsNullOrEmpty(txt_ModeFlag.Text.Trim()))
                {
                    MessageBox.Show(Localization.GetShonMsg("5002"));
                    return;
                }
                // The typed length is converted back to the internal unit before it is compared
                // with 90. The message shows that limit converted to the display unit, followed by
                // its symbol.
                if (txt_Length.Text.Trim().ToInputUnit(UnitCode.LengthUnit) > 90)
                {
                    MessageBox.Show(string.Format(Localization.GetShonMsg("1096"), ((int)90).ToOutputUnit(UnitCode.LengthUnit).ToString(), UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                    return;
                }
                int elbowPipe;
                if (!int.TryParse(txt_Count.Text.Trim(), out elbowPipe))
                {
                    txt_Count.Focus();
                    return;
                }
                unit.PipingLength = txt_Length.Text.Trim().ToInputUnit(UnitCode.LengthUnit);
                // txt_Count has no key filter, so its text is parsed above before any field is written.
                unit.ElbowPipe = elbowPipe;
                unit.ModeConvertFlag = txt_ModeFlag.Text.Trim();

                // Without a project the unit is still updated, but no piping refresh runs.
                if (currProject != null)  PipingHelper.RefleshDataSource(currProject);
                
            }
            catch (System.Exception ex)
            {
                // An exception is only logged. The form still closes with OK below, even if some
                // unit fields were already written.
                VALVAFEN.Common.Logger.Write("FrmBRANCH,调整分歧管方向时出现问题,kbOK_Click()." + ex.ToString());
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 检测设定的内容是否是数字
        /// </summary>
        private void CheckIsNumber()
        {
            if (!string.IsNullOrEmpty(txt_Length.Text))
            {
                if (!(txt_Length.Text.IsNumber()))
                {
                    txt_Length.Text = "0";
                }
            }
            if (!string.IsNullOrEmpty(txt_Count.Text))
            {
                if (!(txt_Count.Text.IsNumber()))
                {
                    txt_Count.Text = "0";
                }
            }
        }
        private void txt_Length_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 检测输入的是否是数字（double类型）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumber_Keypress(object sender, KeyPressEventArgs e)
        {
            TextBox thisTextBox = (TextBox)sender;
            // Worked cases: with text "12", a '.' is accepted and gives "12."; a second '.' is
            // rejected because one is already present. A '.' typed into an empty box is rejected.
            // '-' and ',' count as punctuation but are not '.', so they are rejected. Backspace
            // passes because it is a control character.
            if (!Char.IsNumber(e.KeyChar) && !Char.IsPunctuation(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar != '.' || thisTextBox.Text.Length == 0)
                {
                    e.Handled = true;
                }
                if (!(thisTextBox.Text.LastIndexOf('.') == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txt_Length_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtNumber_Keypress(sender, e);
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmModeConvert_Load(object sender, System.EventArgs e)
        {
            // The unit symbol is set again at load, so the label matches the length unit in effect
            // when the form is shown.
            lblUnit1.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
        }

    }
}
