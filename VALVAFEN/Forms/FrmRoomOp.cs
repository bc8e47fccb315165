/*
 * Edits one RoomUnit in place. Init binds the room-type list and restores the room's saved type
 * and custom name. The combo's selection handler copies the chosen model's cool and fresh-air
 * loads into the form. OK writes the name, type and loads back to the room. Loads are shown in the
 * output capacity unit and converted back to the input unit on save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.Draw;
using IxdaRa;
using AlteVan;
using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmRoomOp : VALVAFEN.UIUtil.MyForm
    {

       
        /// <summary>
        /// The selection handler assigns this room's ModelRoom at once, so that change stays even
        /// if the dialog is cancelled.
        /// </summary>
        RoomUnit room = null;
        DrawBase drawBase = null;
     
         /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        

        #region 初始化
        public FrmRoomOp(RoomUnit currChooseRoom,DrawBase currChooseDrawBase)
        {
            InitializeComponent();
            this.room = currChooseRoom;
            this.drawBase = currChooseDrawBase;
            Init();
        }
        /// <summary>
        /// 初始化窗体数据，动态绑定初始化
        /// </summary>
        void Init()
        {
            try
            {
                List<db5DataSet.RoomRow> roomRows = RoomHelper.GetRoomList();
                this.kcbRoomStyles.DisplayMember = "Type_Chinese";
                this.kcbRoomStyles.ValueMember = "ID";
                this.kcbRoomStyles.DataSource = roomRows;
                if (!string.IsNullOrEmpty(room.strRoomName))
                {
                    this.kcbRoomStyles.Text = room.strRoomName;
                }
                else
                {
                    if (room.ModelRoom == null)//新创建的RoomUnit对象
                    {
                        // Setting SelectedIndex to 0 raises no event if 0 is already selected, so
                        // the handler is called directly to load the first type's model and loads.
                        if (this.kcbRoomStyles.Items.Count > 0)
                        {
                            this.kcbRoomStyles.SelectedIndex = 0;
                            this.kcbRoomStyles_SelectedIndexChanged(kcbRoomStyles, null);
                        }
                    }
                    else //点击某个房间单元数据初始化显示
                    {
                        //更新房间详细信息修改
                        this.kcbRoomStyles.Text = ((BurthenRoom)room.ModelRoom).Name;
                    }
                }
                // This runs after the type selection because the selection handler overwrites the
                // custom-name box with the type text. Here the saved custom name is restored, or
                // the type name is used.
                if (room.strRoomDIYName != "")
                {
                    this.ktbRoomDIYName.Text = room.strRoomDIYName;
                }
                else
                {
                    this.ktbRoomDIYName.Text = room.strRoomName;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmRoomOp,初始化房间信息时出现问题,Init()." + ex.ToString());
            }
        }
        #endregion

        #region 按钮事件

        private void kbOK_Click(object sender, EventArgs e)
        {
            //放在Init方法中时，控制不起作用，放在OK键中控制
            try
            {
                // A room that already holds AC units may not be set to the balcony type; the save
                // is aborted and the dialog stays open.
                if (room.IDACUnitList.Count > 0)
                {
                    if (kcbRoomStyles.Text == "阳台")
                    {
                        MessageBox.Show(Localization.GetShonMsg("17000"),Localization.GetShonMsg("2000"));
                        return;
                    }
                }
                //更新房间详细信息修改
                room.strRoomName = this.kcbRoomStyles.Text;
                // An empty custom name falls back to the type name.
                if (ktbRoomDIYName.Text == "")
                {
                    room.strRoomDIYName = room.strRoomName;
                }
                else
                {
                    room.strRoomDIYName = ktbRoomDIYName.Text;
                }
                CalcUtil.CalcRoomArea(room);//计算
                // A blank box keeps the existing RoomBurthen; unparsable text such as "abc" leaves
                // dTemp at 0 and stores 0.
                if (!string.IsNullOrWhiteSpace(txtRoomBurthen.Text))
                {
                    double dTemp = 0;
                    double.TryParse(txtRoomBurthen.Text, out dTemp);
                    room.RoomBurthen = dTemp;
                }
                // The read-only load boxes hold output-unit values, so they are converted back to
                // the input unit; empty or unparsable text stores 0.
                float fTemp = 0;
                float.TryParse(txtCoolLoad.Text, out fTemp);
                room.CoolBurthen = (float)fTemp.ToInputUnit(UnitCode.CapacityUnit);
                float fTemp2 = 0;
                float.TryParse(txtWindLoad.Text,out fTemp2);
                room.WindBurthen = (float)fTemp2.ToInputUnit(UnitCode.CapacityUnit);
               
            }
            catch (Exception err)
            {
                Logger.Write("FrmRoomOp,显示房间详细信息时出现问题,kbOK_Click()." + err.ToString());
            }
            // This is outside the try, so OK is returned even after a logged exception left the
            // room partly updated.
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click_1(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void kcbRoomStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ktbRoomDIYName.Text = kcbRoomStyles.Text;
            // The selected item is cast and stored as the room's model. When it is set, its loads
            // are shown in the output unit with the room's current RoomBurthen.
            room.ModelRoom = (ModelRoom)this.kcbRoomStyles.SelectedItem;
            if (room.ModelRoom != null)
            {
                txtCoolLoad.Text = room.ModelRoom.CoolLoad.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                txtWindLoad.Text = room.ModelRoom.WindLoad.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                txtRoomBurthen.Text = room.RoomBurthen.ToString();
            }
        }
        #endregion
     }
}
