using System;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using AlteVan;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 内机界面：输入框改变时写回房间/内机对象
    /// Every handler returns while tfLoadingData is set, so values written by InitData are not
    /// written back; in room-only mode the flag stays set and OK copies the fields itself.
    /// </summary>
    public partial class FrmIDAC : MyForm
    {
        #region 房间计算
        /// <summary>
        /// 重新加载房间计算
        /// Works out the standard loads of the room from its type and area, and shows the area or
        /// the loads in the room-calculation boxes, as rbRoom/rbLoad (IsRoomArea) and the kind of
        /// unit (fresh air or not) decide.
        /// </summary>
        private void ReLoadAREACalBurthen()
        {
            SetAreaBurthen();

            // The boxes are filled under the loading flag, so their change handlers do not write
            // the shown values back.
            bool tfLoading = tfLoadingData;
            tfLoadingData = true;
            if (View_CurrChooseRoom.IsRoomArea)
            {
                lbl_Name.Text = rbRoom.Text;
                txtCalBurthen.Text = View_CurrChooseRoom.Area.ToOutputUnit(UnitCode.AreaUnit).ToString();
                lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.AreaUnit);
            }
            else if (view_IDUS.IsNewWind)
            {
                //新风量
                lbl_Name.Text = rbLoad.Text;
                txtCalBurthen.Text = ((double)View_CurrChooseRoom.WindBurthen).ToOutputUnit(UnitCode.WindVol).ToString();
                lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.WindVol);
            }
            else
            {
                //制冷/制热总负荷
                lbl_Name.Text = rbLoad.Text;
                txtCalBurthen.Text = View_CurrChooseRoom.RoomBurthen.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
                txtCalBurthenH.Text = View_CurrChooseRoom.RoomBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
            }
            // The heating box is used only for the heating load of an ordinary unit.
            bool tfShowH = !View_CurrChooseRoom.IsRoomArea && !view_IDUS.IsNewWind;
            lbl_NameH.Visible = tfShowH;
            txtCalBurthenH.Visible = tfShowH;
            lbl_UnitH.Visible = tfShowH;

            // ReSetWindOrLoad shows the fresh-air volume of a fresh-air unit in txtRoomOrBurthen.
            lblRoomOrBurthen.Text = UnitConversion.GetUnitSymbol(view_IDUS.IsNewWind ? UnitCode.WindVol : UnitCode.CapacityUnit);
            lblRoomOrBurthenH.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
            tfLoadingData = tfLoading;
        }

        /// <summary>
        /// 面积标准负荷 = 房间类型的单位面积负荷 × 面积
        /// Nothing is changed while no room type is selected.
        /// </summary>
        private void SetAreaBurthen()
        {
            db5DataSet.RoomRow roomRow = cmbRoomType.SelectedItem as db5DataSet.RoomRow;
            if (roomRow == null)
            {
                return;
            }
            View_CurrChooseRoom.AreaBurthen_C = BurthenCalc.CalAreaBurthen(roomRow.ID, View_CurrChooseRoom.Area, 0, false);
            View_CurrChooseRoom.AreaBurthen_H = BurthenCalc.CalAreaBurthen(roomRow.ID, View_CurrChooseRoom.Area, 1, false);
            View_CurrChooseRoom.AreaBurthen_Wind = BurthenCalc.CalAreaBurthen(roomRow.ID, View_CurrChooseRoom.Area, 0, true);
        }

        /// <summary>
        /// 刷新数值
        /// After the series changed, the load shares and the rated totals of the room are worked
        /// out again.
        /// </summary>
        private void refleshValue()
        {
            // Cleared first, because ReSetWindOrLoad fills only the boxes that apply to the new
            // kind of unit.
            txtRoomOrBurthen.Text = "";
            txtRoomOrBurthenH.Text = "";
            ReSetWindOrLoad();
            ShowRatedCoolHeatValue();
        }

        //面积/负荷切换
        private void rbuttons_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons raise the event; only the one that became checked is handled.
            RadioButton rb = sender as RadioButton;
            if (tfLoadingData || rb == null || !rb.Checked)
            {
                return;
            }
            View_CurrChooseRoom.IsRoomArea = rbRoom.Checked;
            ReLoadAREACalBurthen();
            ReSetWindOrLoad();
        }

        //面积或负荷输入
        private void txtCalBurthen_TextChanged(object sender, EventArgs e)
        {
            // Room-only mode leaves tfLoadingData set (InitData), and shows only the area.
            if (tfRoomOnly)
            {
                View_CurrChooseRoom.Area = Utiltity.ConvertFloat(txtCalBurthen.Text);
                SetAreaBurthen();
                return;
            }
            if (tfLoadingData)
            {
                return;
            }
            if (View_CurrChooseRoom.IsRoomArea)
            {
                View_CurrChooseRoom.Area = txtCalBurthen.Text.ToInputUnit(UnitCode.AreaUnit);
                SetAreaBurthen();
            }
            else if (sender == txtCalBurthenH)
            {
                View_CurrChooseRoom.RoomBurthenH = txtCalBurthenH.Text.ToInputUnit(UnitCode.CapacityUnit);
            }
            else if (view_IDUS.IsNewWind)
            {
                View_CurrChooseRoom.WindBurthen = (float)txtCalBurthen.Text.ToInputUnit(UnitCode.WindVol);
            }
            else
            {
                View_CurrChooseRoom.RoomBurthen = txtCalBurthen.Text.ToInputUnit(UnitCode.CapacityUnit);
            }
            ReSetWindOrLoad();
        }

        //房间类型改变
        private void cmbRoomType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (tfRoomOnly)
            {
                SetAreaBurthen();
                return;
            }
            if (tfLoadingData || cmbRoomType.SelectedValue == null)
            {
                return;
            }
            // OK compares this with the saved room to tell whether the model must be chosen again.
            View_CurrChooseRoom.RoomNameID = (int)cmbRoomType.SelectedValue;
            SetAreaBurthen();
            ReSetWindOrLoad();
            CheckIdusRecommend();
        }
        #endregion

        #region 室内机
        //切换房间内的室内机
        private void cmbAC_SelectedValueChanged(object sender, EventArgs e)
        {
            if (tfLoadingData)
            {
                return;
            }
            IDACUnit unit = cmbAC.SelectedItem as IDACUnit;
            if (unit == null)
            {
                return;
            }
            View_IDUS ui = View_CurrChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == unit.IDACUnitId);
            if (ui == null || ui == view_IDUS)
            {
                return;
            }
            view_IDUS = ui;
            // As in the constructor, Save compares the unit with its size and corner at the time
            // it was chosen.
            oldWidthX = ui.IN_Unit.WidthX;
            oldLengthY = ui.IN_Unit.LengthY;
            fanDirection = ui.IN_Unit.fanDirection;
            this.corner = ui.IN_Unit.Corner;
            InitData();
        }

        //管道长度(分歧管至内机)
        private void txtBranchLength_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData)
            {
                return;
            }
            view_IDUS.BranchLength = txtBranchLength.Text.ToInputUnit(UnitCode.LengthUnit);
        }

        //弯头数
        private void txtCurveNum_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData)
            {
                return;
            }
            view_IDUS.CurveNum = Utiltity.ConvertInt(txtCurveNum.Text);
        }

        //相对于外机落差
        private void txtFallHeight_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData)
            {
                return;
            }
            view_IDUS.FallHeight = txtFallHeight.Text.ToInputUnit(UnitCode.LengthUnit);
        }

        //静压
        private void txt_StaticPressure_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData)
            {
                return;
            }
            // ValidStaticPressure checks this value when recommending and saving.
            view_IDUS.IN_Unit.StaticPressure = txt_StaticPressure.Text.ToInputUnit(UnitCode.PressureUnit);
        }
        #endregion

        #region 室内温度
        //制冷室内干球/湿球
        private void txtInDBT_Cool_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData)
            {
                return;
            }
            View_CurrChooseRoom.InDBT_C = txtInDBT_Cool.Text.ToInputUnit(UnitCode.TemperatureUnit);
            View_CurrChooseRoom.InWBT_C = txtInWBT_Cool.Text.ToInputUnit(UnitCode.TemperatureUnit);
            if (!string.IsNullOrEmpty(txtInDBT_Cool.Text) && !string.IsNullOrEmpty(txtInWBT_Cool.Text))
            {
                // 相对湿度由干球、湿球温度算出(百分数)
                View_CurrChooseRoom.RelativeHumidity_C = new SelectorLogic().CalRelativeHumidity(View_CurrChooseRoom.InDBT_C, View_CurrChooseRoom.InWBT_C) * 100;
                txtInRelativeHumidity.Text = View_CurrChooseRoom.RelativeHumidity_C.ToString("f0");
            }
        }

        //制热室内干球
        private void txtInDBT_Heat_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData)
            {
                return;
            }
            View_CurrChooseRoom.InDBT_H = txtInDBT_Heat.Text.ToInputUnit(UnitCode.TemperatureUnit);
        }
        #endregion

        #region 控制器/参数
        //控制器数量
        private void txt_Telecontroller_TextChanged(object sender, EventArgs e)
        {
            // Text that is not empty and not numeric is replaced with "0"; SaveIdacControllerList
            // reads the quantity from the box when saving.
            TextBox txtInput = sender as TextBox;
            if (txtInput != null && !string.IsNullOrEmpty(txtInput.Text) && !txtInput.Text.IsNumber())
            {
                txtInput.Text = "0";
            }
        }

        //切换标签页
        private void kryptonNavigator1_SelectedPageChanged(object sender, EventArgs e)
        {
            if (view_IDUS == null)
            {
                return;
            }
            // The parameter page is filled when it is shown, from the model now selected.
            if (tabControl1.SelectedTab.Equals(PageParameter))
            {
                BindACAttibute(view_IDUS.GetSelectModelItem());
            }
        }
        #endregion
    }
}
