/*
 * Dialog that either edits the text fields of an existing room row or, when given null, collects
 * the same fields to add a new room. The fields are filled once the form is shown. On OK,
 * ValidData checks that the three loads parse as numbers, then RoomHelper updates the row or adds
 * a room. The dialog closes only if that call reports success.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Comm;
using AlteVan;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    public partial class FrmRoomSubEdit : MyForm
    {
        /// <summary>
        /// Null means add mode: SetInfo leaves the designer defaults in place and kbOK_Click calls
        /// AddRoom instead of UpdateRoom.
        /// </summary>
        private db5DataSet.RoomRow _Room;
        public FrmRoomSubEdit(db5DataSet.RoomRow room)
        {
            InitializeComponent();
            _Room = room;
            // Filling runs on Shown, after the constructor has stored the row.
            this.Shown += new EventHandler(FrmRoomSubEdit_Shown);
        }

        void FrmRoomSubEdit_Shown(object sender, EventArgs e)
        {
            SetInfo();
        }

        private void SetInfo()
        {
            if (_Room == null)
            {
                return;
            }
            
            this.txtComment.Text = _Room.Comment_Chinese;
            this.txtCoolLoad.Text = _Room.CoolLoad;
            this.txtRoomType.Text = _Room.Type_Chinese;
            this.txtWindLoad.Text = _Room.WindLoad;
            // The typed-row HeatLoad getter throws StrongTypingException when the column holds
            // DBNull, so a room with no stored heat load shows an empty box instead of failing.
            try
            {
                this.txt_HeatLoad.Text = _Room.HeatLoad;
            }
            catch (System.Data.StrongTypingException srEx)
            {
                this.txt_HeatLoad.Text = string.Empty;
            }
        }

        /// <summary>
        /// Only checks that the cool, wind and heat loads parse as doubles, e.g. "120.5" passes and
        /// "" fails. The parsed values are discarded, and the raw text is what gets stored.
        /// </summary>
        private bool ValidData()
        {
            double val = 0;
            if (!double.TryParse(txtCoolLoad.Text, out val))
            {
                MessageBox.Show(Localization.GetShonMsg("16000"));
                return false;
            }

            if (!double.TryParse(txtWindLoad.Text, out val))
            {
                MessageBox.Show(Localization.GetShonMsg("16001"));
                return false;
            }

            double heatVal;
            if (!double.TryParse(txt_HeatLoad.Text, out heatVal))
            {
                MessageBox.Show(Localization.GetShonMsg("16002"));
                return false;
            }
            return true;
        }


        private void kbOK_Click(object sender, EventArgs e)
        {
            if (!ValidData())
            {
                return;
            }

            var ret = false;
            if (_Room != null)
            {
                _Room.Type_Chinese = txtRoomType.Text;
                _Room.Comment_Chinese = txtComment.Text;
                _Room.CoolLoad = txtCoolLoad.Text;
                _Room.WindLoad = txtWindLoad.Text;
                _Room.HeatLoad = txt_HeatLoad.Text;

                // The row is changed in memory before UpdateRoom runs, so it keeps the new values
                // even when the update returns false.
                ret = RoomHelper.UpdateRoom(_Room);
            }
            else
            {
                int roomId;
                // In add mode the room id must be an integer; a bad id shows the same message
                // 16003 as a failed save.
                if (!Int32.TryParse(txtRoomId.Text.Trim(), out roomId))
                {
                    MessageBox.Show(Localization.GetShonMsg("16003"));
                    return;
                }
                // Int32.Parse throws FormatException if label1 text is not an integer.
                ret = RoomHelper.AddRoom(txtRoomType.Text,
                                     this.txtCoolLoad.Text,
                                     this.txtWindLoad.Text,
                                     this.txt_HeatLoad.Text,
                                     this.txtComment.Text,
                                     roomId, Int32.Parse(label1.Text));
            }
           

            if (ret)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(Localization.GetShonMsg("16003"));
                // None keeps the dialog open so the user can correct the input and press OK again.
                DialogResult = DialogResult.None;
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
