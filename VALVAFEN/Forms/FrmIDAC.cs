/*
 * Edits one room and one of its units on a floor. Edits go to a working copy of the room, and on
 * confirm the copy is written back onto the floor. The floor-and-room constructor only clones the
 * room and sets room-only mode. The other two constructors record the ids of the room's units and
 * make a deep copy through an XML round trip. They pick the edited unit from that copy, by id or
 * by a clicked point, and snapshot its corner, size and fan direction. On OK, kbOK_Click either
 * copies a few room values straight back or runs Save. Save validates, redraws connect lines,
 * flags changed values, puts a fresh copy of the room on the floor, and adds branch piping for
 * units that were not in the room when the form opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;
using IxdaRa;
using GarsaLin.Common;
using VALVAFEN.ModelView;
using VALVAFEN.UIUtil;
using AlteVan;

namespace VALVAFEN.Forms
{
    public partial class FrmIDAC : MyForm
    {
        /// <summary>
        /// Set true only by the floor-and-room constructor. In that mode kbOK_Click copies name,
        /// floor number, area, type and load values onto the room directly and never calls Save.
        /// </summary>
        private bool tfRoomOnly = false;//仅参数修改了房间标尺
        /// <summary>
        /// When this is false, kbOK_Click shows message 21037 and keeps the form open if any load,
        /// static pressure, room temperature or room type value differs from the original room.
        /// </summary>
        private bool tfSetModel = false;//繁简模式
        private string SelectModel = string.Empty;
        /// <summary>
        /// The room as it was before editing. Save compares against it, then replaces it with a
        /// freshly deserialized copy of the edited room, and that copy is what goes onto the floor.
        /// </summary>
        private RoomUnit CurrChooseRoom;
        /// <summary>
        /// Working copy that the form edits. It is detached from the caller's room by Clone or by
        /// an XML round trip, so edits reach the floor only through kbOK_Click.
        /// </summary>
        private RoomUnit View_CurrChooseRoom;
        /// <summary>
        /// Entry taken from the working copy's ListViewIDUS, not from the original room, so changes
        /// to it are seen when Save compares the two rooms.
        /// </summary>
        private View_IDUS view_IDUS;
        private Floor CurrentFloor;
        /// <summary>
        /// Ids of the units the room held when the form opened. In Save, any unit whose id is
        /// absent here counts as new and gets branch piping. The room-only constructor leaves it
        /// empty.
        /// </summary>
        private List<Guid> lstGUIDOfIdus = new List<Guid>();

        /// <summary>
        /// Corner of the edited unit at open. Save compares it with the unit's current corner to
        /// decide whether connect lines and fan direction must be rebuilt, then stores the new
        /// corner.
        /// </summary>
        private int corner = 0;
        private Resolution g_group;
        /// <summary>
        /// Fan direction of the edited unit at open. Save passes it by ref to ResetFanDirection and
        /// writes the result back to the unit.
        /// </summary>
        DirectionEnum fanDirection;
        private bool tfLoadingData = false;
        /// <summary>
        /// 选择后的可能性列表
        /// </summary>
        private List<Resolution> acGroupListTemp = null;
        /// <summary>
        /// Set from the project's HeatingCool: 0 sets only this flag, 1 sets only tfShowHeat, 2
        /// sets both. Any other value leaves both false.
        /// </summary>
        private bool tfShowCool = false;
        private bool tfShowHeat = false;
        private List<db5DataSet.IdusPressureRow> IdusPressureData = null;
        /// <summary>
        /// 单击审静压重算表格出错，记录优化的roomname
        /// </summary>
        private db5DataSet.IdusRecommendDataTable dtIdusRecommend = null;

        /// <summary>
        /// Size of the edited unit at open. A change in either value makes Save remove and relocate
        /// that unit's connect lines.
        /// </summary>
        private int oldWidthX;
        private int oldLengthY;
        //计算静压时添加配管件需要的属性
        private double dStaticPressure = 0;
        private double dBranchLength = 0;
        private int iCurveNum = 0;
        private double dFallHeight = 0;
        private List<db5DataSet.IdusPressureItemRow> _IdusPressureItemData = null;
        private db5DataSet.NewWindPressureDataTable _newWindPressure = null;//风压配管信息
        private System.Windows.Forms.ComboBox cboIDACModel;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtFallHeight;
        private System.Windows.Forms.TextBox txtCurveNum;
        private System.Windows.Forms.TextBox txtBranchLength;
        private System.Windows.Forms.TextBox txtLocalMark;
        private System.Windows.Forms.TextBox txtHeat;
        private System.Windows.Forms.TextBox txtCalBurthen;
        private System.Windows.Forms.TextBox txtSystemMark;
        private System.Windows.Forms.TextBox txtCool;
        private System.Windows.Forms.TextBox txtChooseModel;
        private System.Windows.Forms.TextBox txtRoomOrBurthen;
        private System.Windows.Forms.Label lblOdusDuwnUp;
        private System.Windows.Forms.Label lblDrops;
        private System.Windows.Forms.Label lblFallHeight;
        private System.Windows.Forms.Label lbl_txtBranchLength;
        private System.Windows.Forms.Label lblBend;
        private System.Windows.Forms.Label lblBranchLength;
        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.Label lbl_Unit;
        private System.Windows.Forms.Label lblHeat;
        private System.Windows.Forms.Label lblHeating;
        private System.Windows.Forms.Label lblSelectType;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Label lblselectedRoom;
        private System.Windows.Forms.Label lblCool;
        private System.Windows.Forms.Label lblIdusType;
        private System.Windows.Forms.Label lblRefrigeration;
        private System.Windows.Forms.Label lblDisRoomOrLoad;
        private System.Windows.Forms.RadioButton rbLoad;
        private System.Windows.Forms.RadioButton rbRoom;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnRecommand;
        private System.Windows.Forms.Label lblroomname;
        private System.Windows.Forms.Label lblIdusqty;
        private System.Windows.Forms.Label lblRoomType;
        private System.Windows.Forms.Label lblSelectIdus;
        private System.Windows.Forms.TextBox txtUnitCount;
        private System.Windows.Forms.ComboBox cmbAC;
        private System.Windows.Forms.TextBox txtRoomName;
        private System.Windows.Forms.GroupBox gbRoom;
        private System.Windows.Forms.ComboBox cmbRoomType;
        private System.Windows.Forms.GroupBox gbIdusList;
        private System.Windows.Forms.Button btn_OtherModel;
        private System.Windows.Forms.TextBox txt_StaticPressure;
        private System.Windows.Forms.Label lblHydrostatic;
        private System.Windows.Forms.Label lbl_StaticPressure;
        private System.Windows.Forms.GroupBox gbHeat;
        private System.Windows.Forms.GroupBox gbInRoom;
        private System.Windows.Forms.TextBox txtInDBT_Heat;
        private System.Windows.Forms.Label lblInDry;
        private System.Windows.Forms.Label lbl_InDBT_Heat;
        private System.Windows.Forms.GroupBox gbCool;
        private System.Windows.Forms.GroupBox gbcoolInRoom;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtInRelativeHumidity;
        private System.Windows.Forms.TextBox txtInWBT_Cool;
        private System.Windows.Forms.TextBox txtInDBT_Cool;
        private System.Windows.Forms.Label lblmoisture;
        private System.Windows.Forms.Label lblWetIn;
        private System.Windows.Forms.Label lbl_InWBT_Cool;
        private System.Windows.Forms.Label lbl_InDBT_Cool;
        private System.Windows.Forms.Label lblDryIn;
        private System.Windows.Forms.TextBox txt_RCR;
        private System.Windows.Forms.TextBox txt_Remote;
        private System.Windows.Forms.TextBox txt_Telecontroller;
        private System.Windows.Forms.ComboBox cmb_RCR;
        private System.Windows.Forms.ComboBox cmb_Remote;
        private System.Windows.Forms.Label kryptonLabel24;
        private System.Windows.Forms.Label kryptonLabel10;
        private System.Windows.Forms.ComboBox cmb_Telecontroller;
        private System.Windows.Forms.Label kryptonLabel4;
        private System.Windows.Forms.Label lblRemoteControl;
        private System.Windows.Forms.Label lblRoomOrBurthen;
        private System.Windows.Forms.GroupBox gbRoomCal;
        private System.Windows.Forms.RichTextBox rtxt_Message;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PageIdus;
        private System.Windows.Forms.TabPage PageRoom;
        private System.Windows.Forms.TabPage PageControler;
        private System.Windows.Forms.TabPage PageParameter;
        private VALVAFEN.Comm.DataGridViewEx dgvParams;
        private System.Windows.Forms.ComboBox cmb_IdusSerial;
        private System.Windows.Forms.Label lblIdusSer;
        private System.Windows.Forms.Label lblHeatAll;
        private System.Windows.Forms.Label lblCoolAll;
        private System.Windows.Forms.TextBox txt_TotalRatedHeat;
        private System.Windows.Forms.TextBox txt_TotalRatedCool;
        private System.Windows.Forms.Label lbl_TotalRatedHeatUnit;
        private System.Windows.Forms.Label lbl_TotalRatedCoolUnit;
        private System.Windows.Forms.Label lbl_UnitH;
        private System.Windows.Forms.Label lbl_NameH;
        private System.Windows.Forms.TextBox txtCalBurthenH;
        private System.Windows.Forms.TextBox txtRoomOrBurthenH;
        private System.Windows.Forms.Label lblDisRoomOrLoadH;
        private System.Windows.Forms.Label lblRoomOrBurthenH;
        private System.Windows.Forms.Label txtMessage;
        private System.Windows.Forms.Label lblSelectFloor;
        private System.Windows.Forms.TextBox txtFloorNumber;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ComboBox cmb_RCR3;
        private System.Windows.Forms.TextBox txt_RCR3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_RCR2;
        private System.Windows.Forms.TextBox txt_RCR2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_RCR1;
        private System.Windows.Forms.TextBox txt_RCR1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_Remote3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_Remote3;
        private System.Windows.Forms.TextBox txt_Remote2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_Remote2;
        private System.Windows.Forms.TextBox txt_Remote1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_Remote1;
        private System.Windows.Forms.ComboBox cmb_Telecontroller3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Telecontroller3;
        private System.Windows.Forms.ComboBox cmb_Telecontroller2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Telecontroller2;
        private System.Windows.Forms.ComboBox cmb_Telecontroller1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Telecontroller1;
        private System.Windows.Forms.Label lblLightBoard;
        private System.Windows.Forms.Label lblWRemoteControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;

        /// <summary>
        /// Room-only constructor. It takes a Clone of the room as the working copy and picks no
        /// unit, so view_IDUS stays null. An exception here is logged and the form is still
        /// created.
        /// </summary>
        public FrmIDAC(Floor floor, RoomUnit room)
        {
            try
            {
                InitializeComponent();
                CurrChooseRoom = room;
                View_CurrChooseRoom = (RoomUnit)room.Clone();
                CurrentFloor = floor;
                tfRoomOnly = true;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmIDAC,初始化内机界面信息时出现问题,FrmIDAC()." + ex.ToString());
            }
        }
        /// <summary>
        /// Constructor that edits the unit whose id matches _IdacUnit. If no unit in the room has
        /// that id, the first unit is edited instead.
        /// </summary>
        public FrmIDAC(Floor floor, RoomUnit _Room, IDACUnit _IdacUnit, Resolution group, ProjectInfo project)
        {
            try
            {
                #region
                InitializeComponent();
                // CurProjectInfo is shared through View_Common. The project argument is used only
                // when nothing is set there yet, so an existing project wins.
                if (ModelView.View_Common.CurProjectInfo == null)
                    ModelView.View_Common.CurProjectInfo = project;
                #endregion

                // With this off, the grid shows only its designer-defined columns instead of one
                // column per property of the bound data.
                this.dgvParams.AutoGenerateColumns = false;

                #region
                // HeatingCool decides which of the cooling and heating views are shown. For
                // example, a value of 2 turns on both flags.
                if (ModelView.View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    tfShowCool = true;
                }
                else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    tfShowHeat = true;
                }
                else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 2)
                {
                    tfShowCool = true;
                    tfShowHeat = true;
                }
                #endregion

                #region

                CurrentFloor = floor;
                CurrChooseRoom = _Room;
                // Ids are taken from the caller's room before the copy is made, so they describe
                // the room exactly as it was when the form opened.
                foreach (IDACUnit iu in _Room.IDACUnitList)
                {
                    lstGUIDOfIdus.Add(iu.IDACUnitId);
                }

                // The XML round trip gives a deep copy: every view, unit and list in
                // View_CurrChooseRoom is a new object. That is why the comparisons in Save can see
                // edits, and why a unit's flag must be set both on its view and in IDACUnitList.
                string sRoom = SerializerHelper<RoomUnit>.XmlSerialize(_Room);
                View_CurrChooseRoom = SerializerHelper<RoomUnit>.XmlDeserializeStr(sRoom);
                g_group = group;

                View_IDUS ui = null;
                // The search runs over the copy, so view_IDUS belongs to the working room and not
                // to _Room.
                foreach (View_IDUS iu in View_CurrChooseRoom.ListViewIDUS)
                {
                    if (iu.IN_Unit.IDACUnitId == _IdacUnit.IDACUnitId)
                    {
                        ui = iu;
                        break;
                    }
                }

                // Fallback when no id matches: the first unit is used. If the room has no units,
                // the constructor returns early, leaving view_IDUS null and the corner and size
                // snapshots at their defaults.
                if (ui == null)
                {
                    if (View_CurrChooseRoom.ListViewIDUS.Count > 0)
                        ui = View_CurrChooseRoom.ListViewIDUS[0];
                    else
                        return;
                }

                view_IDUS = ui;
                IDACUnit iku = view_IDUS.IN_Unit;

                string series = iku.SubSerial;

                // These snapshots are what Save compares against to detect a rotation or a resize.
                oldWidthX = iku.WidthX;
                oldLengthY = iku.LengthY;
                fanDirection = iku.fanDirection;
                this.corner = iku.Corner;

                #endregion
            }
            catch (Exception ex)
            {
                Logger.Write("FrmIDAC,初始化内机界面信息时出现问题,FrmIDAC()." + ex.ToString());
            }
        }
        /// <summary>
        /// Constructor that edits the unit under the clicked point p. Apart from that choice, it
        /// follows the id-based constructor step for step.
        /// </summary>
        public FrmIDAC(Floor floor, RoomUnit _Room, Point p, Resolution group, ProjectInfo project)
        {
            try
            {
                #region
                InitializeComponent();

                if (ModelView.View_Common.CurProjectInfo == null)
                    ModelView.View_Common.CurProjectInfo = project;
                #endregion

                this.dgvParams.AutoGenerateColumns = false;
                #region
                if (ModelView.View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    tfShowCool = true;
                }
                else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    tfShowHeat = true;
                }
                else if (ModelView.View_Common.CurProjectInfo.HeatingCool == 2)
                {
                    tfShowCool = true;
                    tfShowHeat = true;
                }
                #endregion

                #region
                CurrentFloor = floor;

                CurrChooseRoom = _Room;
                foreach (IDACUnit iu in _Room.IDACUnitList)
                {
                    lstGUIDOfIdus.Add(iu.IDACUnitId);
                }
                string sRoom = SerializerHelper<RoomUnit>.XmlSerialize(_Room);
                View_CurrChooseRoom = SerializerHelper<RoomUnit>.XmlDeserializeStr(sRoom);
                g_group = group;

                View_IDUS ui = null;
                foreach (View_IDUS iu in View_CurrChooseRoom.ListViewIDUS)
                {
                    // The first unit in list order whose IsChoose accepts the point wins, so when
                    // units overlap, the earlier one is edited.
                    if (iu.IN_Unit.IsChoose(p.X, p.Y))
                    {
                        ui = iu;
                        break;
                    }
                }

                if (ui == null)
                {
                    if (View_CurrChooseRoom.ListViewIDUS.Count > 0)
                        ui = View_CurrChooseRoom.ListViewIDUS[0];
                    else
                        return;
                }

                view_IDUS = ui;
                IDACUnit iku = view_IDUS.IN_Unit;

                string series = iku.SubSerial;

                oldWidthX = iku.WidthX;
                oldLengthY = iku.LengthY;
                fanDirection = iku.fanDirection;
                this.corner = iku.Corner;
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Write("FrmIDAC,初始化内机界面信息时出现问题,FrmIDAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// Returns false only when static pressure or piping length fails validation. In that case
        /// nothing on the room or floor has been changed yet.
        /// </summary>
        private bool Save()
        {
            bool tf = true;
            try
            {
                // Both validations run before any state is written, so a failed check leaves the
                // floor and the original room untouched.
                if (!ValidStaticPressure()) return false;
                if (!ValidPipingLength())
                {
                    return false;
                }

                #region 控制器

                //存储控制器
                SaveIdacControllerList();
                #endregion

                #region

                // A corner change takes precedence over a size change. If both changed, only this
                // branch runs; it still relocates the connect points and also recomputes the fan
                // direction.
                if (this.corner != view_IDUS.IN_Unit.Corner)
                {
                    //删除连接线
                    DrawConnectLines.RemoveIDACConnectLine(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                    // Raises the shared flag on DrawConnectLines after the unit's lines are
                    // removed and before its points are relocated.
                    DrawConnectLines.isGetConLineAgain = true;
                    //重新计算出坐标点
                    DrawConnectLines.RelocationIDACConnectPoints(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                    this.corner = view_IDUS.IN_Unit.Corner; //重置初始值

                    // The fan direction is recomputed from the unit's image name and its new
                    // corner. It lands in the fanDirection field through ref and is then copied
                    // onto the unit.
                    DrawConnectLines.ResetFanDirection(view_IDUS.IN_Unit.ImgName, this.corner, ref fanDirection);
                    view_IDUS.IN_Unit.fanDirection = fanDirection;
                }
                else if (this.oldWidthX != view_IDUS.IN_Unit.WidthX || this.oldLengthY != view_IDUS.IN_Unit.LengthY)
                {
                    //删除连接线
                    DrawConnectLines.RemoveIDACConnectLine(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                    DrawConnectLines.isGetConLineAgain = true;
                    //重新计算出坐标点
                    DrawConnectLines.RelocationIDACConnectPoints(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                }

                #endregion

                #region 界面显示值赋真实值

                // Text box values are copied into the working copy here, before it is serialized
                // below, so they reach the floor.
                view_IDUS.strSystemDIYName = txtLocalMark.Text;

                View_CurrChooseRoom.strRoomDIYName = txtRoomName.Text;
                View_CurrChooseRoom.FloorNumber = txtFloorNumber.Text;
                // The cast needs a selected room type whose value is an int. Otherwise the
                // exception goes to the catch at the end of Save.
                View_CurrChooseRoom.RoomNameID = (int)cmbRoomType.SelectedValue; //房间类型
                View_CurrChooseRoom.strRoomName = cmbRoomType.Text.Trim();

                // The Changed flags are only ever set here, never cleared. Each is raised when the
                // working copy's temperature or humidity differs from the original room's value.
                if (CurrChooseRoom.RelativeHumidity_C != View_CurrChooseRoom.RelativeHumidity_C)
                {
                    View_CurrChooseRoom.ChangedRelativeHumidity_C = true;
                }
                if (CurrChooseRoom.InDBT_C != View_CurrChooseRoom.InDBT_C)
                {
                    View_CurrChooseRoom.ChangedInDBT_C = true;
                }
                if (CurrChooseRoom.InWBT_C != View_CurrChooseRoom.InWBT_C)
                {
                    View_CurrChooseRoom.ChangedInWBT_C = true;
                }
                if (CurrChooseRoom.InDBT_H != View_CurrChooseRoom.InDBT_H)
                {
                    View_CurrChooseRoom.ChangedInDBT_H = true;
                }

                // Static pressure is compared unit by unit, matched by id. Units that were not in
                // the original room are skipped, because they have nothing to compare with.
                foreach (View_IDUS viewIdac in View_CurrChooseRoom.ListViewIDUS)
                {
                    View_IDUS oldViewIdac = CurrChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == viewIdac.IN_Unit.IDACUnitId);
                    if (oldViewIdac == null)
                    {
                        continue;
                    }
                    if (viewIdac.IN_Unit.StaticPressure != oldViewIdac.IN_Unit.StaticPressure)
                    { 
                        // The flag is set on both the view's unit and the matching entry of
                        // IDACUnitList, because after the XML round trip these are separate
                        // objects.
                        viewIdac.IN_Unit.ChangedStaticPressure = true;
                        IDACUnit newUnit = View_CurrChooseRoom.IDACUnitList.Find(p => p.IDACUnitId == viewIdac.IN_Unit.IDACUnitId);
                        if (newUnit != null)
                        {
                            newUnit.ChangedStaticPressure = true;
                        }
                    }
                }
                // The edited list is put on the original room only after the comparisons above, so
                // that each unit is compared with the one the room held before.
                CurrChooseRoom.ListViewIDUS = View_CurrChooseRoom.ListViewIDUS;

                #endregion

                #region  转换对象

                // A second round trip, so that the room put on the floor is a new object and not
                // the working copy itself.
                string sRoom = SerializerHelper<RoomUnit>.XmlSerialize(View_CurrChooseRoom);
                CurrChooseRoom = SerializerHelper<RoomUnit>.XmlDeserializeStr(sRoom);

                #endregion

                #region 替换对象

                // Removing every room with this id and then adding one leaves exactly one entry
                // for the room, placed at the end of the list.
                CurrentFloor.AllRoomUnit.RemoveAll(p => p.RoomUnitId == CurrChooseRoom.RoomUnitId);
                CurrentFloor.AllRoomUnit.Add(CurrChooseRoom); //最新的放到最后

                #endregion

                #region
                // Counts units that were not in the room at open. Piping is added only when there
                // are at most 20: for example, 3 new units are piped, while 21 skip piping but
                // still get the layout refresh below.
                int Count = 0;
                foreach (View_IDUS viewIdac in CurrChooseRoom.ListViewIDUS)
                {
                    View_IDUS view = viewIdac;
                    Guid tempUnitId = view.IN_Unit.IDACUnitId;
                    if (!lstGUIDOfIdus.Contains(tempUnitId))
                    {
                        Count += 1;
                    }
                }
                if (Count <= 20)
                {
                    #region 创建支管
                    // iCount is the index of the current entry in ListViewIDUS. It is incremented
                    // for every entry, new or not, so iCount - 1 is always the previous entry. A
                    // new unit at index 0 never gets a branch.
                    int iCount = 0;

                    #region 自动添加新增內机所需配管配件
                    foreach (View_IDUS viewIdac in CurrChooseRoom.ListViewIDUS)
                    {
                        View_IDUS view = viewIdac;

                        Guid tempUnitId = view.IN_Unit.IDACUnitId;
                        if (!lstGUIDOfIdus.Contains(tempUnitId))
                        {
                            //查询目前修改的 是否已经存在的
                            if (iCount > 0)
                            {
                                // The previous and current views are rebound to the unit instances
                                // held in IDACUnitList, so that the branch code works on the same
                                // objects the room stores. A Find that misses yields null.
                                Guid gOldUnitId = CurrChooseRoom.ListViewIDUS[iCount - 1].IN_Unit.IDACUnitId;
                                IDACUnit iuO2 = CurrChooseRoom.IDACUnitList.Find(p => p.IDACUnitId == gOldUnitId);
                                IDACUnit iuO = CurrChooseRoom.IDACUnitList.Find(p => p.IDACUnitId == tempUnitId);

                                View_IDUS viewO2 = CurrChooseRoom.ListViewIDUS[iCount - 1];
                                View_IDUS viewO = view;

                                viewO2.IN_Unit = iuO2;
                                viewO.IN_Unit = iuO;

                                // The previous unit keeps its piping values unless they are 0, in
                                // which case it gets length 5 and 2 curves. The new unit is always
                                // set to 5 and 2.
                                if (viewO2.BranchLength == 0)
                                    viewO2.BranchLength = 5;
                                if (viewO2.CurveNum == 0)
                                    viewO2.CurveNum = 2;

                                viewO.BranchLength = 5;
                                viewO.CurveNum = 2;

                                // Only the first connect point of the previous unit is examined.
                                // Its tail unit name selects the fitting list to search: branch,
                                // modeconvert or odac. Any other name, or no tail unit, adds no
                                // branch for this new unit.
                                if (viewO2.IN_Unit.connectPointList[0].tailUnit != null) //如果是改动了新风机造成的预计算线
                                {
                                    if (viewO2.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                                    {

                                        foreach (BranchUnit bu in CurrentFloor.BranchUnitList)
                                        {
                                            bool flagExit = false;
                                            foreach (ConnectPoint item in bu.connectPointList)
                                            {
                                                ConnectPoint branch = item;
                                                // A fitting matches when one of its non-entrance
                                                // connect points has its head at the previous unit's
                                                // tail point.
                                                if (branch.Position != "entrance" && branch.headPoint == viewO2.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                {
                                                    bu.HandMove = true;
                                                    #region 如果新添加的配管件头部在室内机的左边，向左移动向右移动移动
                                                    // Clears every connect line on the floor, not just
                                                    // this fitting's, before deleting the lines attached
                                                    // to the matched point.
                                                    CurrentFloor.conLineList.Clear();
                                                    DrawConnectLines.DeleteConnectLineByConnectPoint(CurrentFloor, View_Common.CurProjectInfo, branch);

                                                    // Example: a fitting at X 400 gives 550, so a room
                                                    // at X 500 triggers the redraw call with 100 and 0
                                                    // and a wall check, while a room at X 600 does not.
                                                    if (bu.Origin.X + 100 + 50 > CurrChooseRoom.Origin.X)
                                                    {
                                                        DrawRoomUnit.UpdateDrawBase(View_Common.CurProjectInfo, CurrentFloor, CurrChooseRoom, 100, 0);

                                                        DrawRoomUnit.InspectAllRoomOutsideWall(CurrentFloor, CurrChooseRoom, true);

                                                    }

                                                    #endregion

                                                    // The new unit is joined through this fitting and
                                                    // point, with the previous unit and both views
                                                    // passed along.
                                                    FloorCalculator.AddNewBranchForIdacUnit(CurrentFloor, View_Common.CurProjectInfo, CurrChooseRoom, iuO2, iuO, viewO2, viewO, bu, branch);

                                                    // flagExit breaks out of both loops, so only the
                                                    // first matching point on the first matching fitting
                                                    // is used.
                                                    flagExit = true;
                                                    break;
                                                }
                                            }

                                            if (flagExit)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else if (viewO2.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                                    {

                                        // Same matching, clearing and shifting as for branch
                                        // fittings, applied to ModeConvertUnitList.
                                        foreach (ModeConvertUnit bu in CurrentFloor.ModeConvertUnitList)
                                        {
                                            bool flagExit = false;
                                            foreach (ConnectPoint item in bu.connectPointList)
                                            {
                                                ConnectPoint branch = item;
                                                if (branch.Position != "entrance" && branch.headPoint == viewO2.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                {
                                                    bu.HandMove = true;
                                                    #region 如果新添加的配管件头部在室内机的左边，向左移动向右移动移动
                                                    CurrentFloor.conLineList.Clear();
                                                    DrawConnectLines.DeleteConnectLineByConnectPoint(CurrentFloor, View_Common.CurProjectInfo, branch);

                                                    if (bu.Origin.X + 100 + 50 > CurrChooseRoom.Origin.X)
                                                    {
                                                        DrawRoomUnit.UpdateDrawBase(View_Common.CurProjectInfo, CurrentFloor, CurrChooseRoom, 100, 0);

                                                        DrawRoomUnit.InspectAllRoomOutsideWall(CurrentFloor, CurrChooseRoom, true);

                                                    }
                                                    #endregion

                                                    FloorCalculator.AddNewBranchForIdacUnit(CurrentFloor, View_Common.CurProjectInfo, CurrChooseRoom, iuO2, iuO, viewO2, viewO, bu, branch);
                                                    flagExit = true;
                                                    break;
                                                }
                                            }

                                            if (flagExit)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else if (viewO2.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                                    {
                                        // For outdoor connections, every connect point is
                                        // eligible, including entrances, and HandMove is not set.
                                        foreach (ODACUnit odu in CurrentFloor.ODACUnitList)
                                        {
                                            bool flagExit = false;
                                            foreach (ConnectPoint item in odu.connectPointList)
                                            {
                                                ConnectPoint branch = item;
                                                if (branch.headPoint == viewO2.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                {
                                                    #region 如果新添加的配管件头部在室内机的左边，向左移动向右移动移动
                                                    CurrentFloor.conLineList.Clear();
                                                    DrawConnectLines.DeleteConnectLineByConnectPoint(CurrentFloor, View_Common.CurProjectInfo, branch);



                                                    // Same X test as for the other fittings, using the
                                                    // outdoor unit's origin.
                                                    if (odu.Origin.X + 100 + 50 > CurrChooseRoom.Origin.X)
                                                    {
                                                        DrawRoomUnit.UpdateDrawBase(View_Common.CurProjectInfo, CurrentFloor, CurrChooseRoom, 100, 0);

                                                        DrawRoomUnit.InspectAllRoomOutsideWall(CurrentFloor, CurrChooseRoom, true);

                                                    }
                                                    #endregion
                                                    FloorCalculator.AddNewBranchForIdacUnit(CurrentFloor, View_Common.CurProjectInfo, CurrChooseRoom, iuO2, iuO, viewO2, viewO, odu, branch);
                                                    flagExit = true;
                                                    break;
                                                }
                                            }

                                            if (flagExit)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Runs for every entry, new or not, keeping iCount equal to the index of
                        // the next entry.
                        iCount++;
                    }
                    #endregion
                    // Raised once after the loop, whether or not any branch was added.
                    DrawConnectLines.isGetConLineAgain = true;
                    #endregion

                }

                #endregion
                // Layout and piping data are refreshed after every Save that passes validation,
                // including when more than 20 new units skipped piping.
                LocationHelper.RefleshLayout(ModelView.View_Common.CurProjectInfo, CurrentFloor);
                PipingHelper.RefleshDataSource(ModelView.View_Common.CurProjectInfo);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmIDAC,确定内机界面信息时出现问题,kbOK_Click()." + ex.ToString());
            }

            return tf;
        }

        /// <summary>
        /// In room-only mode, values are written onto the original room and Save is skipped.
        /// Otherwise a change to any load, static pressure, temperature or room type value blocks
        /// saving unless tfSetModel is set. A failed Save keeps the form open, and both paths end
        /// with FillCap before closing with OK.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {

            View_IDUS vIdus;
            if (tfRoomOnly)//仅修改了房间评算
            {
                CurrChooseRoom.strRoomDIYName = txtRoomName.Text;
                CurrChooseRoom.FloorNumber = txtFloorNumber.Text;
                // Area is read from the load text box through Utiltity.ConvertFloat; load values
                // come from the working copy.
                CurrChooseRoom.Area = Utiltity.ConvertFloat(txtCalBurthen.Text);
                CurrChooseRoom.RoomNameID = (int)cmbRoomType.SelectedValue; //房间类型
                CurrChooseRoom.strRoomName = cmbRoomType.Text.Trim();
                CurrChooseRoom.RoomBurthen = View_CurrChooseRoom.RoomBurthen;
                CurrChooseRoom.RoomBurthenH = View_CurrChooseRoom.RoomBurthenH;
                CurrChooseRoom.AreaBurthen_C = View_CurrChooseRoom.AreaBurthen_C;
                CurrChooseRoom.AreaBurthen_H = View_CurrChooseRoom.AreaBurthen_H;
                CurrChooseRoom.AreaBurthen_Wind = View_CurrChooseRoom.AreaBurthen_Wind;
            }
            else
            {
                // The check must run before Save, because Save replaces CurrChooseRoom with the
                // edited copy and the comparison would then find no difference. If the unit is not
                // found, the check is skipped.
                vIdus = CurrChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == view_IDUS.IN_Unit.IDACUnitId);
                if (vIdus != null)
                {
                    if (CurrChooseRoom.RoomBurthen != View_CurrChooseRoom.RoomBurthen ||
                        CurrChooseRoom.RoomBurthenH != View_CurrChooseRoom.RoomBurthenH ||
                        CurrChooseRoom.WindBurthen != View_CurrChooseRoom.WindBurthen ||
                        vIdus.IN_Unit.StaticPressure != view_IDUS.IN_Unit.StaticPressure
                         || CurrChooseRoom.InDBT_C != View_CurrChooseRoom.InDBT_C
                        || CurrChooseRoom.InWBT_C != View_CurrChooseRoom.InWBT_C
                        || CurrChooseRoom.InDBT_H != View_CurrChooseRoom.InDBT_H
                        || CurrChooseRoom.RoomNameID != View_CurrChooseRoom.RoomNameID)
                    {

                        if (!tfSetModel)
                        {
                            MessageBox.Show(Comm.Localization.GetShonMsg("21037"));
                            return;
                        }
                    }
                }

                // A false result means validation failed, and the form stays open so the values
                // can be corrected.
                if (!Save()) { return; }
                ReSetWindOrLoad();
            }
            FillCap();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the dialog with Cancel without calling Save, so edits made only to the working
        /// copy are not written to the floor.
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Runs once the form is first displayed. It paints the message box's first characters
        /// (start 0, length 1000) white on white and then loads the form data through InitData.
        /// </summary>
        private void FrmIDAC_Shown(object sender, EventArgs e)
        {
            #region revert icon from backcolor

            try
            {
                //数据起始位置
                int start = 0;
                //读取总数长度
                int length = 1000;
                //selecting
                rtxt_Message.Select(start, length);
                rtxt_Message.SelectionColor = Color.White;
                rtxt_Message.SelectionBackColor = Color.White;

                InitData();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            #endregion
        }
    }
}
