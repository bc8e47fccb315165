/*
 * Edits the piping length of one connecting pipe on a floor. On load it finds the unit on the
 * floor that owns the pipe: the first unit with an entrance connect point whose head point equals
 * either end of the line. It then shows that unit's stored length in the current length unit. On
 * OK it checks the typed value against a 90 m limit, writes it back to the same unit and rebuilds
 * the open project's piping data. The load handler reads both the line and the floor, so the form
 * needs the two-argument constructor; a key filter limits typing to numeric characters, control
 * keys and one dot.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 连接管窗体
    /// </summary>
    public class FrmLine : MyForm
    {
        private Label lblLength;
        private TextBox txt_Length;

        /// <summary>
        /// Shows the length unit symbol; its design-time text "m" is replaced on load.
        /// </summary>
        private Label lblUnit;

        /// <summary>
        /// 当前修改的连接管
        /// </summary>
        private ConnectLine currChooseline = null;

        /// <summary>
        /// 当前连接管所属楼层对象
        /// </summary>
        private VALVAFEN.Room.Floor currChooseFloor = null;

        /// <summary>
        /// 当前修改的连接管接入的对象
        /// </summary>
        private object currObj = null;

        /// <summary>
        /// Released in Dispose; the designer code here puts nothing into it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the controls only; the line and floor stay null, yet FrmLine_Load reads both.
        /// </summary>
        public FrmLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The line and floor are only searched; the edited length is written to the owning unit
        /// found on load, not to the line.
        /// </summary>
        public FrmLine(VALVAFEN.ACSystem.ConnectLine line,VALVAFEN.Room.Floor floor)
        {
            InitializeComponent();
            currChooseline = line;
            currChooseFloor = floor;
        }

        private void FrmLine_Load(object sender, EventArgs e)
        {
            // The unit label follows the current length-unit setting rather than the fixed "m" set
            // at design time.
            lblUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
            // The same variable is reused across all three searches; only its value inside the
            // current loop matters.
            VALVAFEN.ACSystem.ConnectPoint p = null;
            // The search checks branch units first, then mode-convert units, then indoor units,
            // and stops at the first entrance point whose head point matches either end of the
            // pipe; the order decides the owner if more than one matches.
            bool found = false;
            foreach (VALVAFEN.ACSystem.BranchUnit b in currChooseFloor.BranchUnitList)
            {
                foreach(VALVAFEN.ACSystem.ConnectPoint p1 in b.connectPointList)
                {
                    p = p1;
                    if (p.Position == "entrance")
                    {
                        if (p.headPoint == currChooseline.primeTailPoint || p.headPoint == currChooseline.primeHeadPoint)
                        {
                            currObj = (object)b;
                            found = true;
                            break;
                        }
                    }
                }
                // The inner break leaves only the point loop, so this flag check is what stops the
                // scan over units.
                if (found) break;
            }

            if (!found)
            {
                foreach (VALVAFEN.ACSystem.ModeConvertUnit c in currChooseFloor.ModeConvertUnitList)
                {
                    foreach (VALVAFEN.ACSystem.ConnectPoint pc in c.connectPointList)
                    {
                        p = pc;
                        if (p.Position == "entrance")
                        {
                            if (p.headPoint == currChooseline.primeTailPoint || p.headPoint == currChooseline.primeHeadPoint)
                            {
                                currObj = (object)c;
                                found = true;
                                break;
                            }
                        }
                    }
                    if (found) break;
                }
            }

            if (!found)
            {
                // Indoor units are reached through each room's view list, and the owner kept is
                // the view object rather than its IN_Unit, because the length lives on the view.
                foreach (VALVAFEN.Room.RoomUnit r in currChooseFloor.AllRoomUnit)
                {
                    foreach (VALVAFEN.ModelView.View_IDUS i in r.ListViewIDUS)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in i.IN_Unit.connectPointList)
                        {
                            p = cp;
                            if (p.Position == "entrance")
                            {
                                if (p.headPoint == currChooseline.primeTailPoint || p.headPoint == currChooseline.primeHeadPoint)
                                {
                                    currObj = (object)i;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found) break;
                    }
                    if (found) break;
                }
            }

            // With no owning unit the dialog closes with Abort and no length is shown.
            if (currObj == null)
            {
                this.DialogResult = DialogResult.Abort;
            }
            else if (currObj.ToString().Contains("BranchUnit"))
            {
                // The owner's kind is read from its ToString text; for a type without an override
                // that text is the full type name, such as VALVAFEN.ACSystem.BranchUnit.
                txt_Length.Text = ((VALVAFEN.ACSystem.BranchUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
            }
            else if (currObj.ToString().Contains("ModeConvertUnit"))
            {
                txt_Length.Text = ((VALVAFEN.ACSystem.ModeConvertUnit)currObj).PipingLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
            }
            else if (currObj.ToString().Contains("View_IDUS"))
            {
                // For an indoor unit, the length is stored in BranchLength and not in
                // PipingLength.
                txt_Length.Text = ((VALVAFEN.ModelView.View_IDUS)currObj).BranchLength.ToOutputUnit(UnitCode.LengthUnit).ToString();
            }
        }

        #region 其他操作
        /// <summary>
        /// Steps run in order: check the limit, write the length, rebuild piping data, then close.
        /// currObj is not null-checked here; a load that found no owner has already set Abort.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            // The limit is 90 in stored units, meaning meters; input is converted before it is
            // compared. For example, with feet selected, 300 ft converts to about 91.4 m and is
            // refused.
            if (txt_Length.Text.ToInputUnit(UnitCode.LengthUnit) > 90)
            {
                // The limit in the message is converted to the display unit so that it matches
                // what the user typed.
                MessageBox.Show(string.Format(Localization.GetShonMsg("1096"), 
                                                (90).ToOutputUnit(UnitCode.LengthUnit).ToString(), 
                                                UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)) );
                // Returning leaves the dialog open with the typed text, so the user can correct
                // it.
                return;
            }

            // Uses the same type test as the load handler, so the value goes back to the field it
            // was read from.
            if (currObj.ToString().Contains("BranchUnit"))
            {
                ((VALVAFEN.ACSystem.BranchUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit);
            }
            else if (currObj.ToString().Contains("ModeConvertUnit"))
            {
                ((VALVAFEN.ACSystem.ModeConvertUnit)currObj).PipingLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit);
            }
            else if (currObj.ToString().Contains("View_IDUS"))
            {
                ((VALVAFEN.ModelView.View_IDUS)currObj).BranchLength = txt_Length.Text.ToInputUnit(UnitCode.LengthUnit);
            }

            // Piping data is rebuilt only when a project is open; the edited value has already
            // been written by this point.
            if (VALVAFEN.ModelView.View_Common.CurProjectInfo != null)
            {
                // Runs after the write, so the rebuilt data includes the new length.
                GarsaLin.Common.PipingHelper.RefleshDataSource(VALVAFEN.ModelView.View_Common.CurProjectInfo);
            }

            // Setting OK closes a modal dialog and tells the caller the length was saved.
            this.DialogResult = DialogResult.OK;
        }

        private void txt_Length_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region KeyPress
        
        #region 数字确认方法
        //数字确认方法
        private void CheckIsNumber()
        {
            // Text that is not empty and not numeric is replaced with "0".
            if (!string.IsNullOrEmpty(this.txt_Length.Text)
                && !this.txt_Length.Text.IsNumber())
            {
                // For example, "abc" becomes "0", while an empty box is left empty.
                this.txt_Length.Text = "0";
            }
        }
        #endregion
        #region 限制为有效数字键入框
        //限制为有效数字键入框
        private void txt_Length_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Forwards to the shared numeric filter, which needs the sender to be a TextBox.
            this.txtNumber_Keypress(sender, e);
        } 
        #endregion
        // 数字键入通用方法
        // 按下键检查键入值为有效数值格式
        private void txtNumber_Keypress(object sender, KeyPressEventArgs e)
        {
            // The cast throws if the handler is attached to a control that is not a TextBox.
            TextBox txtBox = (TextBox)sender;
            // Letters and spaces are swallowed here, while Backspace passes as a control
            // character.
            if (!char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar)
                && !char.IsControl(e.KeyChar))
            { e.Handled = true; return; }


            if (char.IsPunctuation(e.KeyChar))
            {
                // Every punctuation key except the dot is refused, so a minus sign ('-' counts as
                // punctuation) or a comma cannot be typed. A dot is refused in an empty box, so
                // "0.5" must be typed from its leading zero.
                if (e.KeyChar != '.' || txtBox.Text.Length == 0)
                {
                    e.Handled = true;
                    return;
                }
                // Any dot already in the text blocks a second one, wherever the caret is.
                if (txtBox.Text.LastIndexOf('.') != -1)
                { e.Handled = true; return; }
            }
        }
        #endregion

        #region 通用方法
        #region 关闭资源
        /// <summary>
        /// Frees the component container, if any, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        } 
        #endregion
        #region 界面元素初始化
        /// <summary>
        /// jq and kbOK come from MyForm; here they are only restyled and placed, and kbOK's click
        /// is wired. Each SetChildIndex to 0 brings a control to the front, so txt_Length, set
        /// last, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLength = new System.Windows.Forms.Label();
            this.txt_Length = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(184, 105);
            this.jq.Size = new System.Drawing.Size(99, 42);

            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(68, 105);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "连接管信息";
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(2, 57);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(104, 20);
            this.lblLength.TabIndex = 11;
            this.lblLength.Text = "配管长度：";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Length
            // 
            this.txt_Length.Location = new System.Drawing.Point(118, 57);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Size = new System.Drawing.Size(131, 20);
            this.txt_Length.TabIndex = 12;
            this.txt_Length.TextChanged += new System.EventHandler(this.txt_Length_TextChanged);
            this.txt_Length.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Length_KeyPress);

            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(259, 61);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(15, 13);
            this.lblUnit.TabIndex = 11;
            this.lblUnit.Text = "m";

            // 

            // FrmLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 161);
            this.Controls.Add(this.txt_Length);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblLength);
            this.Name = "FrmLine";
            this.Text = "FrmLine";
            this.Load += new System.EventHandler(this.FrmLine_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.lblLength, 0);
            this.Controls.SetChildIndex(this.lblUnit, 0);
            this.Controls.SetChildIndex(this.txt_Length, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
