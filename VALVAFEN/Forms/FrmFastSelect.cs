/*
 * Lets the user list rooms for each floor of a project, giving each room an area, a cooling load
 * per square metre, an indoor-unit type and a system number, and then runs a quick sizing that
 * turns those lists into indoor units, outdoor units and branch pipes on the project's floors.
 * Each floor's list is kept as a nine-column DataTable in projectInfoTable, keyed by floor name.
 * The room grid shows one floor at a time, and SaveToLV writes it back into that dictionary before
 * the floor changes, before sizing and on OK. Sizing first checks the grid's system numbers and
 * kinds, and then CreateSimpleProject rebuilds each floor from its table. External calculators
 * then size the floors, branches are added for each multi-split outdoor unit, and ShowACProject
 * lists the shown floor's equipment in the lower grid. The tab pages on the right hold the combo
 * boxes used to add or edit a row, and their choices are reloaded whenever a page is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Room;
using VALVAFEN.Project;
using IxdaRa;
using VALVAFEN.UIUtil;
using VALVAFEN.ACSystem;
using AlteVan;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 快速选型
    /// </summary>
    public partial class FrmFastSelect : MyForm
    {
        #region  变量定义

        /// <summary>
        /// 楼层_默认的单位面积冷量
        /// </summary>
        private Dictionary<string, float> defaultFloorRooms = new Dictionary<string, float>();

        /// <summary>
        /// 这个字典存放着每个楼层的清单
        /// </summary>
        private Dictionary<string, DataTable> projectInfoTable = new Dictionary<string, DataTable>();

        /// <summary>
        /// 这个Table存放着当前楼层的清单
        /// </summary>
        private DataTable curFloorTable = new DataTable();

        /// <summary>
        /// 当前项目
        /// </summary>
        private VALVAFEN.Project.ProjectInfo project;

        /// <summary>
        /// 自动增加的序数
        /// </summary>
        private int autoID = 0;

        /// <summary>
        /// DataGridView的行数
        /// </summary>
        private int dgvRowID = 0;

        /// <summary>
        /// 快速选型：可选择的机型
        /// </summary>
        private List<Resolution> acGroupList = null;

        /// <summary>
        /// 快速选型：当前选择可能适合的机型
        /// </summary>
        private List<Resolution> tempGroupList = new List<Resolution>();

        /// <summary>
        /// 快速选型：当前选择的机型
        /// </summary>
        private string strCurrChooseACGroup = "一代多联机";

        /// <summary>
        /// 快速选型：当前能够选择的机型
        /// </summary>
        private string[] strSolut = { "一代多联机", "二代多联机", "风管机" };

        /// <summary>
        /// 快速选型：外机的subserie值
        /// </summary>
        private string strOduSubserieName = "家用直流变频多联机组";

        /// <summary>
        /// 快速选型：一代机能够配置的机型
        /// </summary>
        private int[] nSeries = { 2, 3, 4, 9, 10 };

        /// <summary>
        /// 快速选型：分歧管的分类
        /// </summary>
        private string strBranchSortName = "Y";

        /// <summary>
        /// 楼层清单是否已初始化
        /// </summary>
        private bool floorListInited = false;

        #endregion

        /// <summary>
        /// 构造方法，初始化变量即楼层
        /// </summary>
        /// <param name="currProject"></param>
        public FrmFastSelect(ProjectInfo currProject)
        {
            // InitializeComponent must run first, because every step below reads or fills the
            // designer's controls.
            InitializeComponent();

            try
            {
                // project must be set before SetComboBoxByFloor runs, because its first selection
                // raises Floorkcb_SelectedIndexChanged, which calls InitFloorList, which walks
                // project.AllFloor.
                project = currProject;

                projectInfoTable.Clear();
                // The per-floor room tables are taken from ListViewMag.FastFloorInfo. On the first
                // floor selection, InitFloorList rebuilds or replaces the entry of every project
                // floor.
                projectInfoTable = ListViewMag.FastFloorInfo;

                // Loads the selectable resolutions into acGroupList. GetRoomIDACInfo,
                // GetFloorODACInfo and GetFloorBranchInfo later search this list by Level.
                LoadACResolutions(1);

                // The map from room type to default cooling has to exist before the tab pages are
                // filled, because SetComboBoxRoomType takes its items from it.
                InitDefaultFloorRooms();

                //初始化数据
                SetComboBoxByFloor();
                // InitPageOne is called directly, so the add page is filled even when setting the
                // index does not change the selection.
                if (this.FasttabCtrl.TabCount > 0)
                {
                    FasttabCtrl.SelectedIndex = 0;
                    InitPageOne();
                }
                if (project != null)
                {
                    // Lists the indoor units, outdoor units and branches that the selected floor
                    // already holds.
                    ShowACProject();
                }

                // The read-only area box shows the configured province followed by the city,
                // joined with no separator.
                Areaktbx.Text = ReserveInfo.ConfigInfoManager.GetAreaProvice() + ReserveInfo.ConfigInfoManager.GetAreaCity();
            }
            catch (Exception e)
            {
                // Any failure during setup is reported once and logged. The form still opens with
                // whatever was filled before the exception.
                MessageBox.Show("初始化数据有问题.", "提示" );
                Logger.Write("FrmFastSelect快速选型界面上,初始化选型数据时有问题,FrmFastSelect()." + e.ToString());
            }
            
        }


        #region  界面事件
        /// <summary>
        /// 确定
        /// </summary>
        private void kbOK_Click_1(object sender, EventArgs e)
        {
            // The grid is saved under the floor name currently shown, so the edits to that floor
            // reach projectInfoTable before the form returns. The project's floors themselves are
            // rebuilt only by CalSelectkBtn_Click.
            SaveToLV(Floorkcb.Text);
           
            // Setting DialogResult closes a form shown with ShowDialog and hands OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Cancel does not save the grid. Edits already saved by a floor switch or a sizing
            // stay in projectInfoTable.
            this.DialogResult = DialogResult.Cancel;
        } 

        /// <summary>
        /// 添加房间
        /// </summary>
        private void AddRoomkbtn_Click(object sender, EventArgs e)
        {
            // Both checks run before any row is added, so a rejected entry leaves the grid
            // unchanged. Area and cooling must pass CheckAllNumber: for example "25" and "25.5"
            // pass, while "" or "25㎡" show the localized message and return.
            try
            {
                if (!CheckAllNumber(ARAreakcbx.Text.Trim()))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("1052"));
                    return;
                }

                if (!CheckAllNumber(APerCoolkcbx.Text.Trim()))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("1053"));
                    return;
                }

                if (RoomListkdgView != null)
                {
                    // The grid does not let the user add rows, so the row just added is always the
                    // last one, at index Count - 1.
                    RoomListkdgView.Rows.Add();

                    int rowcount = RoomListkdgView.Rows.Count;

                    dgvRowID = rowcount;

                    // autoID continues from the last number handed out. After the five default
                    // rooms it is 5, so this room is numbered "6". InitFloorList builds every
                    // floor in turn, so the starting count is the one left by the last floor
                    // built, not necessarily by the floor shown.
                    autoID++;

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[0].Value = autoID.ToString();

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[1].Value = ARTypekcbx.Text;

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[2].Value = ARAreakcbx.Text.Trim();

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[3].Value = APerCoolkcbx.Text.Trim();

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[4].Value = AIdacTypekcbx.Text;

                    // IDACNum and the system number start at 1. Kind and series are left blank on
                    // an added row, as on the default rooms.
                    RoomListkdgView.Rows[dgvRowID - 1].Cells[5].Value = 1;

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[6].Value = 1;

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[7].Value = "";

                    RoomListkdgView.Rows[dgvRowID - 1].Cells[8].Value = "";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("系统添加房间信息出错！", "提示");
                Logger.Write("FrmFastSelect快速选型界面上，系统添加房间信息时出错误,AddRoomkbtn_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 修改房间
        /// </summary>
        private void ModifyRoomkbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // All three fields must pass CheckAllNumber before anything is written to the
                // selected row. If any check fails, the row is left as it was.
                if (!CheckAllNumber(mRAreakcbx.Text.Trim()))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("1054"));
                    return;
                }

                if (!CheckAllNumber(mRPerCoolkcbx.Text.Trim()))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("1055"));
                    return;
                }

                if (!CheckAllNumber(mRSysNumkcbx.Text.Trim()))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("1056"));
                    return;
                }

                // Edits apply to the grid's current row. With no rows or no current row, nothing
                // happens.
                if (RoomListkdgView.Rows.Count > 0)
                {
                    //选中某一行就是修改某一个的房间信息
                    if (RoomListkdgView.CurrentRow == null)
                    {
                        return;
                    }
                    DataGridViewRow dgr  = RoomListkdgView.CurrentRow ;
                    
                    //选重行的索引值
                    dgvRowID = dgr.Index;

                    // Only columns 1 to 6 are overwritten. The row's sequence number, kind and
                    // series keep their values.
                    RoomListkdgView.Rows[dgvRowID].Cells[1].Value = mRTypekcbx.Text;

                    RoomListkdgView.Rows[dgvRowID].Cells[2].Value = mRAreakcbx.Text.Trim();

                    RoomListkdgView.Rows[dgvRowID].Cells[3].Value = mRPerCoolkcbx.Text.Trim();

                    RoomListkdgView.Rows[dgvRowID].Cells[4].Value = mRIdacTypekcbx.Text;

                    // The unit count is reset to 1 on every edit. A row read from a room with
                    // several indoor units therefore shows 1 after it is modified.
                    RoomListkdgView.Rows[dgvRowID].Cells[5].Value = 1;

                    // The system number is stored as trimmed text, exactly as typed or picked. The
                    // system checks and CreateSimpleProject parse it to an integer later.
                    RoomListkdgView.Rows[dgvRowID].Cells[6].Value = mRSysNumkcbx.Text.Trim();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("修改房间信息时出错！", "提示");
                Logger.Write("FrmFastSelect快速选型界面上，修改所选中房间信息时出错误,ModifyRoomkbtn_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 删除房间
        /// </summary>
        private void DeleteRoomkbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Removing a row does not renumber the others or lower autoID. After row "3" of
                // five is deleted, the numbers read 1, 2, 4, 5, and the next added room gets "6".
                if (RoomListkdgView.Rows.Count >= 1)
                {
                    //选中某一行就是删除某一个的房间信息
                    if (RoomListkdgView.CurrentRow == null)
                    {
                        return;
                    }
                    DataGridViewRow dgr = RoomListkdgView.CurrentRow;
                    RoomListkdgView.Rows.Remove(dgr);                 
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, with no message shown to the user.
                Logger.Write("FrmFastSelect快速选型界面上，切换项目系统时出错误！kryptonComboBox1_SelectedIndexChanged()." + ex.ToString());
                return;
            }
        }

       /// <summary>
        /// 删除所有房间
       /// </summary>
        private void DeleteAllkbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The cleared list reaches projectInfoTable only when SaveToLV next runs for this
                // floor.
                RoomListkdgView.Rows.Clear();
                // Resetting autoID makes the next added room start again at "1".
                autoID = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除系统所有房间信息时出错！", "提示");
                Logger.Write("FrmFastSelect快速选型界面上，删除当前系统所有房间信息时出错误,DeleteAllkbtn_Click()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 计算选型
        /// </summary>
        private void CalSelectkBtn_Click(object sender, EventArgs e)
        {
            // CheckCanCreateSystem reads only the grid, that is, the floor shown.
            // CreateSimpleProject converts the other floors' stored tables without this check.
            try
            {
                //检查是否每个项目的系统编号有重
                if (!CheckCanCreateSystem())
                {
                    return;
                }

                // The result grid is cleared first. If either calculation below returns false, the
                // grid stays empty instead of showing the previous result.
                ACInfokdgView.Rows.Clear();

                //创建楼层
                CreateSimpleProject();

                // CreateSimpleProject has just saved the grid and rebuilt the floors' rooms,
                // outdoor units and branches, and the load calculation and selection read that
                // rebuilt project. Branches are added again for each outdoor unit only after both
                // calculations return true.
                if (FastRoomUtil.FastRoomBurthenCalc(project))
                {
                    if (FastRoomUtil.FastSelectorCalc(project))
                    {
                        AddAllBranchToProject();//添加分歧管
                        ShowACProject();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("快速选型计算选型时有问题.", "提示");
                Logger.Write("FrmFastSelect快速选型中,计算选型时出现问题,CalSelectkBtn_Click()." + ex.ToString());
            }
        }

        /// <summary>
        ///创建房间列表
        /// </summary>
        private void CreateListView(string floorName)
        {
            // The grid is rebuilt from scratch, and dgvRowID ends equal to the number of rows
            // loaded.
            try
            {
                RoomListkdgView.Rows.Clear();

                dgvRowID = 0;

                // The floor's table is looked up by name only when curFloorTable is null.
                // Otherwise the table that Floorkcb_SelectedIndexChanged left in curFloorTable is
                // shown as it is.
                if (curFloorTable == null)
                {
                    //创建本楼层的清单表格
                    foreach (KeyValuePair<string, DataTable> keyValue in projectInfoTable)
                    {
                        //取出本楼层的房间清单信息
                        if (keyValue.Key == floorName)
                        {
                            curFloorTable = keyValue.Value;
                        }
                    }
                }
                

                if (curFloorTable.Rows.Count > 0)
                {
                    foreach (DataRow dr in curFloorTable.Rows)
                    {
                        dgvRowID++;
                        // Every table built by this form has nine columns in the grid's order, so
                        // dr[0] to dr[8] map onto the nine grid columns. A DBNull cell, such as
                        // Kind and Series in the five default rooms, becomes "" through ToString.
                        object[] objects = new object[]{dr[0].ToString(),
                                                        dr[1].ToString(),
                                                        dr[2].ToString(),
                                                        dr[3].ToString(),
                                                        dr[4].ToString(),
                                                        dr[5].ToString(),
                                                        dr[6].ToString(),
                                                        dr[7].ToString(),
                                                        dr[8].ToString()};

                        RoomListkdgView.Rows.Add(objects);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("创建系统的房间列表有问题.", "提示");
                Logger.Write("FrmFastSelect快速选型界面上,创建系统的房间列表时有问题,CreateListView()." + ex.ToString());
            }
        }

        /// <summary>
        ///保存房间列表
        /// </summary>
        private void SaveToLV(string floorName)
        {
            try
            {
                // A new table is built on each call instead of editing the stored one, so the
                // stored table is replaced as a whole and reflects deletions as well as additions.
                // Columns added by name get the default string type, so every value is stored as
                // text.
                DataTable roomListTable = new DataTable("Floor");
                roomListTable.Columns.Add("AutoNum");
                roomListTable.Columns.Add("RoomType");
                roomListTable.Columns.Add("RoomArea");
                roomListTable.Columns.Add("PerCool");
                roomListTable.Columns.Add("IDACType");
                roomListTable.Columns.Add("IDACNum");
                roomListTable.Columns.Add("SysNum");
                roomListTable.Columns.Add("Kind");
                roomListTable.Columns.Add("Series");

                for (int row = 0; row < RoomListkdgView.Rows.Count; row++)
                {
                    // A row with a null in any of the first seven cells is left out of the saved
                    // table. Kind and series are not part of this test.
                    if (RoomListkdgView.Rows[row].Cells[0].Value == null || RoomListkdgView.Rows[row].Cells[1].Value == null ||
                        RoomListkdgView.Rows[row].Cells[2].Value == null || RoomListkdgView.Rows[row].Cells[3].Value == null ||
                        RoomListkdgView.Rows[row].Cells[4].Value == null || RoomListkdgView.Rows[row].Cells[5].Value == null ||
                        RoomListkdgView.Rows[row].Cells[6].Value == null)
                    {
                    }
                    else
                    {
                        DataRow dtRow = roomListTable.NewRow();

                        dtRow["AutoNum"] = RoomListkdgView.Rows[row].Cells[0].Value.ToString();

                        dtRow["RoomType"] = RoomListkdgView.Rows[row].Cells[1].Value.ToString();

                        dtRow["RoomArea"] = RoomListkdgView.Rows[row].Cells[2].Value.ToString();

                        dtRow["PerCool"] = RoomListkdgView.Rows[row].Cells[3].Value.ToString();

                        dtRow["IDACType"] = RoomListkdgView.Rows[row].Cells[4].Value.ToString();

                        dtRow["IDACNum"] = RoomListkdgView.Rows[row].Cells[5].Value.ToString();

                        dtRow["SysNum"] = RoomListkdgView.Rows[row].Cells[6].Value.ToString();

                        dtRow["Kind"] = RoomListkdgView.Rows[row].Cells[7].Value.ToString();

                        dtRow["Series"] = RoomListkdgView.Rows[row].Cells[8].Value.ToString();

                        roomListTable.Rows.Add(dtRow);
                    }

                }

                // With no floor selected the name is empty, and nothing is stored. An existing
                // entry for the name is replaced; otherwise a new one is added.
                if (!string.IsNullOrWhiteSpace(floorName))
                {
                    if (projectInfoTable.ContainsKey(floorName))
                    {
                        projectInfoTable[floorName] = roomListTable;
                    }
                    else
                    {
                        projectInfoTable.Add(floorName, roomListTable);
                    }
                }



            }
            catch (Exception ex)
            {
                string strS = "切换系统时显示房间信息有问题.";
                MessageBox.Show(strS, "提示");
                Logger.Write("FrmFastSelect快速选型界面上，自动保存当前系统房间信息时出现问题." + ex.ToString());
            }
        }

        /// <summary>
        /// 创建项目信息
        /// </summary>
        private void CreateSimpleProject()
        {
            try
            {
                // Saving first makes the shown floor's latest edits part of the tables that are
                // turned into rooms below.
                SaveToLV(Floorkcb.Text);

                foreach (Floor floor in project.AllFloor)
                {
                    DataTable floorInfo = new DataTable();
                    // Each project floor is matched to its table by name.
                    foreach (KeyValuePair<string, DataTable> keyValue in projectInfoTable)
                    {
                        //取出本楼层的房间清单信息
                        if (keyValue.Key == floor.FloorName)
                        {
                            floorInfo = keyValue.Value;

                            // A floor's rooms, outdoor units and branches are cleared only when
                            // the floor has a table. A floor with no entry keeps its present
                            // equipment, and the empty floorInfo adds nothing to it.
                            floor.AllRoomUnit.Clear();
                            floor.ODACUnitList.Clear();
                            floor.BranchUnitList.Clear();

                            break;
                        }
                    }

                    // Maps each system number on this floor to the kind and series of the first
                    // room with that number whose indoor unit was found. Later rooms with the same
                    // number do not change the entry.
                    Dictionary<int, string[]> sysNumberRelation = new Dictionary<int, string[]>();
                    sysNumberRelation.Clear();

                    foreach (DataRow dataRow in floorInfo.Rows)
                    {
                        string roomType = dataRow["RoomType"].ToString();
                        float roomArea = 0;
                        // Area and cooling per square metre are rounded to two decimals. If
                        // conversion throws, 20 ㎡ and 200 W/㎡ are used instead.
                        try
                        {
                            roomArea = (float)Math.Round(Utiltity.ConvertDouble(dataRow["RoomArea"].ToString()), 2);
                        }
                        catch
                        {
                            roomArea = 20;
                        }
                        float roomPerCool = 0;
                        try
                        {
                            roomPerCool = (float)Math.Round(Utiltity.ConvertDouble(dataRow["PerCool"].ToString()), 2);
                        }
                        catch
                        {
                            roomPerCool = 200;
                        }
                        // FastRoomUtil.FastGetRoomSort builds the room from its type, area and
                        // load for this floor. A null result skips the row.
                        RoomUnit room = FastRoomUtil.FastGetRoomSort(roomType, roomArea, roomPerCool, floor);

                        if (room != null)
                        {
                            //房间设置多联机室内机的参数
                            string idacType = dataRow["IDACType"].ToString();

                            // A system number that is not an integer falls back to 1.
                            int sysNum = 1;
                            try
                            {
                                sysNum = Convert.ToInt32(dataRow["SysNum"].ToString());
                            }
                            catch
                            {
                                sysNum = 1;
                            }


                            // Kind and series travel on the room as Top and Underground.
                            // GetRoomIDACInfo compares Top with each resolution's Level, and
                            // InitExistedFloor reads both back into the list.
                            room.Top = dataRow["Kind"].ToString();//套餐
                            room.Underground = dataRow["Series"].ToString();//系列

                            // The full system number joins the floor name and the list's number:
                            // floor "1F" with number 2 gives "1F_2". InitExistedFloor later
                            // recovers "2" from the text after the last underscore.
                            string sysNumber = floor.FloorName + "_" + sysNum.ToString();//系统编号
                            string[] idusInfo = new string[] { idacType, sysNumber };

                            // Only rooms whose indoor unit was matched register their system. A
                            // system whose rooms all fail to match gets no outdoor unit.
                            if (GetRoomIDACInfo(idusInfo, floor, room))
                            {
                                if (!sysNumberRelation.ContainsKey(sysNum))
                                {
                                    string[] sysUnitInfos = new string[] { room.Top, room.Underground };
                                    sysNumberRelation.Add(sysNum, sysUnitInfos);
                                }
                            }
                            else
                            {
                                //不能匹配到内机信息
                            }
                        }
                    }

                    if (sysNumberRelation != null)
                    {
                        //遍历系统
                        foreach (KeyValuePair<int, string[]> keyValue in sysNumberRelation)
                        {
                            // For each registered system, outDoorInfo carries kind, series and
                            // system number for GetFloorODACInfo. branchInfo carries kind, the
                            // branch sort name and the system number for GetFloorBranchInfo.
                            string sysNumber = floor.FloorName + "_" + keyValue.Key.ToString();//系统编号
                            string[] outDoorInfo = new string[] { keyValue.Value[0], keyValue.Value[1], sysNumber };
                            string[] branchInfo = new string[] { keyValue.Value[0], strBranchSortName, sysNumber };

                            //Free系列与风管机选择外机时修改参数
                            if (keyValue.Value[0] != "风管机" && keyValue.Value[0] != "Free系列")
                            {
                                //每个系统判断内机是否大于1个，选择分歧管或者多联机外机
                                if (CheckSystemIDACEnough(floor, sysNumber))
                                {
                                    // For kinds other than 风管机 and Free系列, an outdoor unit is
                                    // chosen only when more than one indoor unit carries this
                                    // system number. A branch is added only after an outdoor unit
                                    // is found, so a system with a single indoor unit gets
                                    // neither.
                                    if (GetFloorODACInfo(outDoorInfo, floor))
                                    {
                                        //Y代表分歧管
                                        GetFloorBranchInfo(branchInfo, floor);
                                    }
                                    else
                                    {
                                        //不能匹配到外机信息
                                    }
                                }
                                else
                                {
                                    //不需要分歧管或者多联机
                                }
                            }
                            else
                            {
                                
                                // For 风管机 and Free系列 kinds, the outdoor unit is chosen whatever
                                // the indoor count, and no branch is added.
                                if (GetFloorODACInfo(outDoorInfo, floor))
                                {
                                    //不需要分歧管
                                }
                                else
                                {
                                    //不能匹配到外机信息
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception e)
            {
                // An exception stops the loop. Floors already processed stay rebuilt, the current
                // one may be partly built, later floors are untouched, and the failure is only
                // logged.
                Logger.Write("FrmFastSelect快速选型中,列表数据转化为系统时出现问题.SetRoomProjectInfo()." + e.ToString());
            }
        }

        /// <summary>
        /// 选型后自动添加分歧管
        /// </summary>
        private void AddAllBranchToProject()
        {
            try
            {
                if (project.AllFloor != null)
                {
                    string[] branchInfo;
                    foreach (Floor floor in project.AllFloor)
                    {
                        if (floor.ODACUnitList != null)
                        {
                            foreach (ODACUnit outDoor in floor.ODACUnitList)
                            {
                                //只有多联机外机系列才添加分歧管
                                if (outDoor.Serial == "多联机")
                                {
                                    // Only outdoor units whose Serial is "多联机" get branches.
                                    // Generation 1 selects the 一代多联机 resolution level, any other
                                    // generation selects 二代多联机, and the branch is tied to the
                                    // unit's SystemNum.
                                    if (outDoor.Generation == 1)//一代分歧管
                                    {
                                        branchInfo = new string[] { "一代多联机", strBranchSortName, outDoor.SystemNum };
                                        
                                        AddBranchToFloor(branchInfo, floor);
                                    }
                                    else//二代分歧管
                                    {
                                        branchInfo = new string[] { "二代多联机", strBranchSortName, outDoor.SystemNum };
                                        
                                        AddBranchToFloor(branchInfo, floor);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型中,选型完添加分歧管有问题,AddAllBranchToProject()." + ex.ToString());
            }
        }

        /// <summary>
        /// 选型后自动添加分歧管
        /// </summary>
        private void AddBranchToFloor(string[] branchInfo, Floor floor)
        {
            try
            {
                // Branch counts come from FastRoomUtil.MaterialList, matched to this system
                // through each material's sysNum.
                if (FastRoomUtil.MaterialList.Count > 0)
                {
                    foreach (Material material in FastRoomUtil.MaterialList)
                    {
                        if (material.sysNum == branchInfo[2])
                        {
                            //过滤分歧管
                            for (int i = 0; i < floor.BranchUnitList.Count; i++)
                            {
                                // Every branch already on the floor for this system is removed
                                // first, so the branches added by CreateSimpleProject are replaced
                                // by the material's list.
                                BranchUnit b = floor.BranchUnitList[i];
                                if (b.SystemNum == branchInfo[2])
                                {
                                    floor.BranchUnitList.Remove(b);
                                    // Stepping i back after a removal keeps the loop from skipping
                                    // the item that moves into the freed index.
                                    i--;
                                }
                            }

                            //添加分歧管
                            foreach (KeyValuePair<Branch, int> keyValue in material.BranchListForPrice)
                            {
                                // Each Branch in BranchListForPrice is added as many times as its
                                // count. For example, {A: 2, B: 1} makes three GetFloorBranchInfo
                                // calls: two branches get A's model and one gets B's. A count of
                                // zero or less adds nothing.
                                int num = keyValue.Value;
                                if (num > 0)
                                {
                                    for (int k = 0; k < num; k++)
                                    {
                                        if (GetFloorBranchInfo(branchInfo, floor))
                                        {
                                            // The model is written onto the last entry of
                                            // BranchUnitList, which is the branch
                                            // GetFloorBranchInfo has just appended. If the lookup
                                            // finds no branch, nothing is written.
                                            BranchUnit branch = floor.BranchUnitList[floor.BranchUnitList.Count - 1];

                                            branch.Model = keyValue.Key.Model;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型,显示结果分歧管时有问题,AddBranchToFloor()." + ex.ToString());
            }
        }

        /// <summary>
        /// 判断系统编号的内机数量是否足够
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="SysNum"></param>
        /// <returns></returns>
        private bool CheckSystemIDACEnough(Floor floor, string SysNum)
        {
            try
            {
                // Counts the indoor units on this floor whose SystemNum equals the full number,
                // such as "1F_2". Rooms with a null unit list are skipped. The method returns true
                // only for two or more units, so a single unit gives false.
                int idacNum = 0;
                string sysNum = SysNum;
                foreach (VALVAFEN.Room.RoomUnit room in floor.AllRoomUnit)
                {
                    if (room.IDACUnitList != null)
                    {
                        //编号一致的进行计数
                        foreach (IDACUnit idac in room.IDACUnitList)
                        {
                            if (idac.SystemNum == sysNum)
                            {
                                idacNum++;
                            }
                        }
                    }
                }
                if (idacNum > 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型中,列表数据转化为系统时出现问题.SetRoomProjectInfo()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 添加一行房间信息之前判断现有系统的套餐种类
        /// </summary>
        /// <param name="sysNum"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        private bool CheckSystemExist(int sysNum, string kind)
        {
            try
            {
                // Scans the grid for rows with the same system number. If either that row's kind
                // or the new kind is 风管机, message 1057 is shown with the number and false is
                // returned. Other kind pairs never conflict here.
                if (RoomListkdgView != null)
                {
                    for (int row = 0; row < RoomListkdgView.Rows.Count; row++)
                    {
                        // A non-integer system number or an empty cell makes the conversion throw.
                        // The catch then shows the error message and returns false.
                        int systemNum = Convert.ToInt32(RoomListkdgView.Rows[row].Cells[6].Value.ToString());//系统编号

                        string roomKind = RoomListkdgView.Rows[row].Cells[7].Value.ToString();//套餐

                        if (systemNum == sysNum)
                        {
                            if (roomKind == "风管机" || kind == "风管机")
                            {
                                string strS = string.Format(Comm.Localization.GetShonMsg("1057"), sysNum); 
                                
                                MessageBox.Show(strS, "提示");
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("比较系统编号冲突时出错！", "提示");
                Logger.Write("FrmFastSelect快速选型上，比较是否存在风管而系统编号冲突时出错,CheckSystemExist()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断能不能创建系统（即系统套餐是否有冲突）
        /// </summary>
        /// <returns></returns>
        private bool CheckCanCreateSystem()
        {
            try
            {
                if (RoomListkdgView != null)
                {
                    //统计系统数量
                    Dictionary<int, int> systypeCount = new Dictionary<int, int>();
                    systypeCount.Clear();

                    //统计系统的套餐
                    Dictionary<int, List<string>> systypeKind = new Dictionary<int, List<string>>();
                    systypeKind.Clear();
                    
                    // For each system number in the grid, counts its rows and collects its
                    // distinct kind strings. A blank kind counts as a kind of its own.
                    for (int row = 0; row < RoomListkdgView.Rows.Count; row++)
                    {
                        int systemNum = Convert.ToInt32(RoomListkdgView.Rows[row].Cells[6].Value.ToString());//系统编号
                        string roomKind = RoomListkdgView.Rows[row].Cells[7].Value.ToString();//套餐

                        if (!systypeCount.ContainsKey(systemNum))
                        {
                            systypeCount.Add(systemNum, 1);
                        }
                        else
                        {
                            // Remove followed by Add updates the count: three rows with number 1
                            // end with a count of 3.
                            int tempCount = systypeCount[systemNum] + 1;
                            systypeCount.Remove(systemNum);
                            systypeCount.Add(systemNum, tempCount);
                        }

                        if (!systypeKind.ContainsKey(systemNum))
                        {
                            List<string> listKind = new List<string>();
                            listKind.Clear();
                            listKind.Add(roomKind);
                            systypeKind.Add(systemNum, listKind);
                        }
                        else
                        {
                            if (!systypeKind[systemNum].Contains(roomKind))
                            {
                                List<string> listKind = systypeKind[systemNum];
                                listKind.Add(roomKind);
                                systypeKind.Remove(systemNum);
                                systypeKind.Add(systemNum, listKind);
                            }
                        }
                    }

                    // A number with two or more distinct kinds fails: message 1058 if 二代多联机 is
                    // among them, otherwise 1059. For example, number 2 with kinds "一代多联机" and ""
                    // fails with 1059.
                    foreach (KeyValuePair<int, List<string>> keyValue in systypeKind)
                    {
                        if (keyValue.Value.Count > 1)
                        {
                            if (keyValue.Value.Contains("二代多联机"))
                            {
                                string strS = string.Format(Comm.Localization.GetShonMsg("1058"), keyValue.Key);
                                MessageBox.Show(strS, "提示");
                                return false;
                            }
                            else
                            {
                                string strS = string.Format(Comm.Localization.GetShonMsg("1059"), keyValue.Key); 
                                MessageBox.Show(strS, "提示");
                                return false;
                            }
                        }
                    }

                    // Once the kind test has passed, every number has a single kind. A number
                    // whose kind is 风管机 may then have only one row, so two 风管机 rows with number 3
                    // fail with 1060.
                    foreach (KeyValuePair<int, int> keyValue in systypeCount)
                    {
                        if (systypeKind[keyValue.Key].Contains("风管机"))
                        {
                            if (keyValue.Value > 1)
                            {
                                string strS = string.Format(Comm.Localization.GetShonMsg("1060"), keyValue.Key);
                                MessageBox.Show(strS, "提示");
                                return false;
                            }
                        }
                    }
                }

                // An empty grid passes both tests, and the method returns true.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("比较系统编号冲突时出错！", "提示");
                Logger.Write("FrmFastSelect快速选型上，比较是否存在风管而系统编号冲突时出错,CheckSystemExist()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查相同的系统是否套餐一致后
        /// </summary>
        /// <param name="sysNum"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        private bool CheckSoluteAddSame(int sysNum, string kind)
        {
            try
            {
                if (RoomListkdgView != null)
                {
                    for (int row = 0; row < RoomListkdgView.Rows.Count; row++)
                    {
                        int sysNumer = Convert.ToInt32(RoomListkdgView.Rows[row].Cells[6].Value.ToString());

                        string roomKind = RoomListkdgView.Rows[row].Cells[7].Value.ToString();

                        // For each row with the same number, differing kinds fail with 1058 when
                        // either kind is 二代多联机, and otherwise with 1059 when either is 风管机. Two
                        // different kinds that are neither of these, such as 一代多联机 and "", pass.
                        if (sysNumer == sysNum)
                        {
                            //先增加进来的系统是不是相同的套餐

                            if (roomKind != kind)
                            {
                                if (roomKind == "二代多联机" || kind == "二代多联机")
                                {
                                    string strS = string.Format(Comm.Localization.GetShonMsg("1058"), sysNum);
                                    MessageBox.Show(strS, "提示");//一代多联机和二代多联机不能组成一个系统

                                    return false;
                                }
                                else if (roomKind == "风管机" || kind == "风管机")
                                {
                                    string strS = string.Format(Comm.Localization.GetShonMsg("1059"), sysNum); 
                                    MessageBox.Show(strS, "提示");//多联机与风管机系统不能有相同的编号
                                    return false;
                                }
                            }
                            //同一系统编号的而且是风管机
                            else
                            {
                                // Matching kinds fail only for 风管机, so an existing 风管机 row with
                                // the same number rejects another one.
                                if (roomKind == "风管机")
                                {
                                    string strS = string.Format(Comm.Localization.GetShonMsg("1060"), sysNum);
                                    MessageBox.Show(strS, "提示");//一套风管机套餐只能有一台室内机
                                    return false;
                                }
                            }
                        }
                        else
                        {

                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("检查系统增加内机时出错！", "提示");
                Logger.Write("FrmFastSelect快速选型，检查相同系统套餐是否一致时出错,CheckSoluteAddSame()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查相同的系统是否套餐一致前
        /// </summary>
        /// <param name="sysNum"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        private bool CheckSoluteModifySame(int sysNum, string kind)
        {
            try
            {
                if (RoomListkdgView != null)
                {
                    for (int row = 0; row < RoomListkdgView.Rows.Count; row++)
                    {
                        int sysNumer = Convert.ToInt32(RoomListkdgView.Rows[row].Cells[6].Value.ToString());

                        string roomKind = RoomListkdgView.Rows[row].Cells[7].Value.ToString();

                        // Rows with the same number get the same kind test as in
                        // CheckSoluteAddSame, except that matching kinds always pass here.
                        if (sysNumer == sysNum)
                        {
                            //先增加进来的系统是不是相同的套餐

                            if (roomKind != kind)
                            {
                                if (roomKind == "二代多联机" || kind == "二代多联机")
                                {
                                    string strS = string.Format(Comm.Localization.GetShonMsg("1058"), sysNum);
                                    MessageBox.Show(strS, "提示");//一代多联机和二代多联机不能组成一个系统
                                    return false;
                                }
                                else if (roomKind == "风管机" || kind == "风管机")
                                {
                                    string strS = string.Format(Comm.Localization.GetShonMsg("1059"), sysNum); 
                                    MessageBox.Show(strS, "提示");//多联机与风管机系统不能有相同的编号
                                    return false;
                                }
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                            // For every row with a different number, CheckSystemExist rescans the
                            // whole grid. For example, with rows numbered 1 (风管机) and 2, checking
                            // number 1 with kind 风管机 passes the first row but fails with 1057
                            // during row 2's rescan.
                            if (!CheckSystemExist(sysNum, kind))
                            {
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("检查系统增加内机时出错！", "提示");
                Logger.Write("FrmFastSelect快速选型，检查相同系统套餐是否一致时出错,CheckSoluteAddSame()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 楼层与房间切换
        /// </summary>
        private void Floorkcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //首次显示时初始化每个楼层清单列表
                if (!floorListInited)
                {
                    // The first selection, raised from SetComboBoxByFloor in the constructor,
                    // builds every floor's table once. Later switches keep the edited tables.
                    InitFloorList();
                    floorListInited = true;
                }

                //这个Table存放着当前楼层的清单
                foreach (KeyValuePair<string, DataTable> keyValue in projectInfoTable)
                {
                    //取出本楼层的房间清单信息
                    if (keyValue.Key == Floorkcb.Text)
                    {
                        // After InitFloorList, every project floor has an entry, so this finds the
                        // chosen floor's table.
                        curFloorTable = keyValue.Value;
                    }
                }


                //切换显示每个楼层的清单列表
                CreateListView(Floorkcb.Text);

                // The result grid follows the chosen floor.
                ShowACProject();
            }
            catch (Exception ex)
            {
                MessageBox.Show("切换系统创建房间清单有问题.", "提示");
                Logger.Write("FrmFastSelect快速选型界面上，切换系统创建房间清单信息有误,在Floorkcb_SelectedIndexChanged()." + ex.ToString());

                return;
            }
        }

        /// <summary>
        /// 楼层与房间切换
        /// </summary>
        private void Floorkcb_DropDown(object sender, EventArgs e)
        {
            try
            {
                // DropDown fires before a new item is chosen, so the grid still shows the old
                // floor. It is saved under that floor's name before Floorkcb_SelectedIndexChanged
                // loads the next one.
                SaveToLV(Floorkcb.Text);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，切换项目系统时出错误,在Floorkcb_DropDown()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 系统切换
        /// </summary>
        private void Solutkcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the combo boxes of the tab page shown. FasttabCtrl_SelectedIndexChanged
                // ignores its arguments, so null is passed.
                FasttabCtrl_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上,初始化空调系列名称时出错误！Serieskcb_SelectedIndexChanged()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 系列切换
        /// </summary>
        private void Serieskcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Does the same reload as Solutkcb_SelectedIndexChanged.
                FasttabCtrl_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上,初始化空调系列名称时出错误！Serieskcb_SelectedIndexChanged()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 显示当前的单位面积冷量值
        /// </summary>
        private void ARTypekcbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the default W/㎡ of the chosen type into the cooling box: choosing 餐厅 puts
                // 250. A typed name that is not in defaultFloorRooms leaves the box as it was.
                if (defaultFloorRooms.Count > 0)
                {
                    foreach (KeyValuePair<string, float> keyValue in defaultFloorRooms)
                    {
                        if (keyValue.Key == ARTypekcbx.Text)
                        {
                            APerCoolkcbx.Text = keyValue.Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，选择房间下拉框时出错误！" + ex.ToString());
            }
        }

        /// <summary>
        /// Modify-page counterpart of ARTypekcbx_SelectedIndexChanged, filling mRPerCoolkcbx from
        /// the same map.
        /// </summary>
        private void mRTypekcbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (defaultFloorRooms.Count > 0)
                {
                    foreach (KeyValuePair<string, float> keyValue in defaultFloorRooms)
                    {
                        if (keyValue.Key == mRTypekcbx.Text)
                        {
                            mRPerCoolkcbx.Text = keyValue.Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，选择房间下拉框时出错误！" + ex.ToString());
            }
        }

        /// <summary>
        /// 切换右边的界面
        /// </summary>
        private void FasttabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each page switch repopulates that page's combo boxes and selects their first
                // items, so values picked earlier on the page are reset. The third page has no
                // inputs to fill.
                if (FasttabCtrl.SelectedIndex == 0)
                {
                    InitPageOne();//添加界面
                }
                else if (FasttabCtrl.SelectedIndex == 1)
                {
                    InitPageTwo();//修改界面
                }
                else
                {
                    //删除界面
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("切换PageTable页时出错.", "提示");
                Logger.Write("FrmFastSelect初始化快速选型界面上，切换右边PageTable页时出错误,在FasttabCtrl_SelectedIndexChanged()." + ex.ToString());
            }
        }

        /// <summary>
        /// A click on the room grid moves to the modify page and copies the current row into its
        /// fields, so the row can then be changed with ModifyRoomkbtn_Click.
        /// </summary>
        private void RoomListkdgView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                //切换右边修改界面
                if (FasttabCtrl.TabCount > 0)
                {
                    FasttabCtrl.SelectedIndex = 1;
                    // InitPageTwo runs before the row is copied, because it selects the first item
                    // of each box and would otherwise overwrite the copied values.
                    InitPageTwo();//修改界面
                }

                if (RoomListkdgView.Rows.Count > 0)
                {
                    //选中某一行就是修改某一个的房间信息
                    if (RoomListkdgView.CurrentRow == null)
                    {
                        return;
                    }
                    DataGridViewRow dgr = RoomListkdgView.CurrentRow;
                    //选重行的索引值
                    dgvRowID = dgr.Index;

                    // If this text selects a listed type, mRTypekcbx_SelectedIndexChanged sets
                    // that type's default cooling, and the cooling line below puts the row's own
                    // value back. Column 5, the unit count, is not copied because a modify always
                    // writes 1.
                    mRTypekcbx.Text = RoomListkdgView.Rows[dgvRowID].Cells[1].Value.ToString();

                    mRAreakcbx.Text = RoomListkdgView.Rows[dgvRowID].Cells[2].Value.ToString();

                    mRPerCoolkcbx.Text = RoomListkdgView.Rows[dgvRowID].Cells[3].Value.ToString();

                    mRIdacTypekcbx.Text = RoomListkdgView.Rows[dgvRowID].Cells[4].Value.ToString();

                    mRSysNumkcbx.Text = RoomListkdgView.Rows[dgvRowID].Cells[6].Value.ToString();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选中行数据时出错.", "提示");
                Logger.Write("FrmFastSelect初始化快速选型界面上，切换右边PageTable页时出错误,在RoomListkdgView_MouseClick()." + ex.ToString());
            }
        }

        #endregion
     
        #region  下拉列表数据

        /// <summary>
        /// 初始化楼层下拉列表
        /// </summary>
        private void InitFloorList()
        {
            try
            {
                // The first time a floor is shown, every floor's table is built from the project
                // data. A floor with rooms is rebuilt from its rooms if it already has a table,
                // and otherwise gets the five defaults. A floor without rooms always gets the five
                // defaults, even if a table saved earlier in projectInfoTable exists.
                if (project.AllFloor.Count > 0)
                {
                    foreach (Floor floor in project.AllFloor)
                    {
                        // Each call to InitExistedFloor or InitFiveRooms resets autoID. After the
                        // loop, autoID therefore holds the last floor's room count.
                        DataTable defaultFiveRooms;

                        if (floor.AllRoomUnit.Count > 0)
                        {
                            if (projectInfoTable.ContainsKey(floor.FloorName))
                            {
                                defaultFiveRooms = InitExistedFloor(floor);
                                projectInfoTable[floor.FloorName] = defaultFiveRooms;
                            }
                            else
                            {
                                defaultFiveRooms = InitFiveRooms();
                                projectInfoTable.Add(floor.FloorName, defaultFiveRooms);
                            }
                        }
                        else
                        {
                            //默认五个房间
                            defaultFiveRooms = InitFiveRooms();

                            //防止Add时重新嵌套下个楼层之前楼层的也是新的信息
                            if (projectInfoTable.ContainsKey(floor.FloorName))
                            {
                                projectInfoTable[floor.FloorName] = defaultFiveRooms;
                            }
                            else
                            {
                                projectInfoTable.Add(floor.FloorName, defaultFiveRooms);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上,初始化每个系统列表时出错误！InitFloorList()" + ex.ToString());
            }
        }

        /// <summary>
        ///系统已经存在的房间
        /// </summary>
        private DataTable InitExistedFloor(Floor floor)
        {
            try
            {
                // Numbers the rows from 1 in room order, so autoID ends as the floor's room count.
                autoID = 0;

                DataTable roomListTable = new DataTable("floor");
                roomListTable.Columns.Add("AutoNum");
                roomListTable.Columns.Add("RoomType");
                roomListTable.Columns.Add("RoomArea");
                roomListTable.Columns.Add("PerCool");
                roomListTable.Columns.Add("IDACType");
                roomListTable.Columns.Add("IDACNum");
                roomListTable.Columns.Add("SysNum");
                roomListTable.Columns.Add("Kind");
                roomListTable.Columns.Add("Series");
        
                foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                {
                    DataRow drow = roomListTable.NewRow();

                    autoID++;

                    // A room with indoor units takes its type, count and system from those units.
                    // A room without units gets the same type, count and system as the default
                    // rooms.
                    if(roomUnit.IDACUnitList.Count > 0)
                    {
                        drow["AutoNum"] = autoID.ToString();

                        drow["RoomType"] = roomUnit.strRoomName;

                        drow["RoomArea"] = roomUnit.Area;

                        // Cooling per square metre is not read from the room. 客厅, 主卧 and 次卧 get
                        // 200 W/㎡, and every other name gets 250.
                        if (roomUnit.strRoomName == "客厅" || roomUnit.strRoomName == "主卧" || roomUnit.strRoomName == "次卧")
                        {
                            drow["PerCool"] = 200;
                        }
                        else
                        {
                            drow["PerCool"] = 250;
                        }

                        drow["Kind"] = roomUnit.Top;//套餐
                        drow["Series"] = roomUnit.Underground;//系列

                        //新增的房间类型
                        IDACUnit idac = roomUnit.IDACUnitList[0];

                        // The type comes from the first indoor unit only, while the count covers
                        // all of the room's units.
                        drow["IDACType"] = idac.SubSerial;

                        drow["IDACNum"] = roomUnit.IDACUnitList.Count;

                        // The list keeps only the part after the last underscore: "1F_2" gives
                        // "2". With no underscore, last is -1 and the whole string is kept.
                        int last = idac.SystemNum.LastIndexOf("_");
                        int count = idac.SystemNum.Length - (last + 1);
                        drow["SysNum"] = idac.SystemNum.Substring(last + 1, count);

                        roomListTable.Rows.Add(drow);
                    }
                    else//房间为空的话增加默认的房间
                    {
                        //加载未添加过房间信息的楼层列表
                        drow["AutoNum"] = autoID.ToString();

                        drow["RoomType"] = roomUnit.strRoomName;

                        drow["RoomArea"] = roomUnit.Area;

                        if (roomUnit.strRoomName == "客厅" || roomUnit.strRoomName == "主卧" || roomUnit.strRoomName == "次卧")
                        {
                            drow["PerCool"] = 200;
                        }
                        else
                        {
                            drow["PerCool"] = 250;
                        }

                        drow["Kind"] = roomUnit.Top;//套餐
                        drow["Series"] = roomUnit.Underground;//系列

                        //新增的房间类型
                        drow["IDACType"] = "E系列风管式室内机(多联机)";

                        drow["IDACNum"] = 1;

                        drow["SysNum"] = 1;

                        roomListTable.Rows.Add(drow);
                    }
                }
                
                return roomListTable;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型中,初始化已有房间的系统时出错误！InitExistedFloor()" + ex.ToString());
                // On any error, the floor falls back to the five default rooms.
                return InitFiveRooms();
            }
        }

        /// <summary>
        ///系统默认的五个房间
        /// </summary>
        private DataTable InitFiveRooms()
        {
            try
            {
                // Builds the default list: 客厅 26, 主卧 21 and 次卧 15 ㎡ at 200 W/㎡ on system 1, then
                // 餐厅 14 and 厨房 10 ㎡ at 250 W/㎡ on system 2. Each row has the same indoor type and
                // one unit, and autoID ends at 5. Kind and Series are never set, so they stay
                // DBNull and show as "".
                autoID = 0;

                DataTable roomListTable = new DataTable("floor");
                roomListTable.Columns.Add("AutoNum");
                roomListTable.Columns.Add("RoomType");
                roomListTable.Columns.Add("RoomArea");
                roomListTable.Columns.Add("PerCool");
                roomListTable.Columns.Add("IDACType");
                roomListTable.Columns.Add("IDACNum");
                roomListTable.Columns.Add("SysNum");
                roomListTable.Columns.Add("Kind");
                roomListTable.Columns.Add("Series");
                
                //新建文档的时候，默认五个房间
                DataRow drow = roomListTable.NewRow();

                autoID++;

                drow["AutoNum"] = autoID.ToString();

                drow["RoomType"] = "客厅";

                drow["RoomArea"] = 26;

                drow["PerCool"] = 200;

                drow["IDACType"] = "E系列风管式室内机(多联机)";

                drow["IDACNum"] = 1;

                drow["SysNum"] = 1;

                roomListTable.Rows.Add(drow);

                drow = roomListTable.NewRow();

                autoID++;

                drow["AutoNum"] = autoID.ToString();

                drow["RoomType"] = "主卧";

                drow["RoomArea"] = 21;

                drow["PerCool"] = 200;

                drow["IDACType"] = "E系列风管式室内机(多联机)";

                drow["IDACNum"] = 1;

                drow["SysNum"] = 1;

                roomListTable.Rows.Add(drow);


                drow = roomListTable.NewRow();

                autoID++;

                drow["AutoNum"] = autoID.ToString();

                drow["RoomType"] = "次卧";

                drow["RoomArea"] = 15;

                drow["PerCool"] = 200;

                drow["IDACType"] = "E系列风管式室内机(多联机)";

                drow["IDACNum"] = 1;

                drow["SysNum"] = 1;

                roomListTable.Rows.Add(drow);

                drow = roomListTable.NewRow();

                autoID++;

                drow["AutoNum"] = autoID.ToString();

                drow["RoomType"] = "餐厅";

                drow["RoomArea"] = 14;

                drow["PerCool"] = 250;

                drow["IDACType"] = "E系列风管式室内机(多联机)";

                drow["IDACNum"] = 1;

                drow["SysNum"] = 2;

                roomListTable.Rows.Add(drow);

                drow = roomListTable.NewRow();

                autoID++;

                drow["AutoNum"] = autoID.ToString();

                drow["RoomType"] = "厨房";

                drow["RoomArea"] = 10;

                drow["PerCool"] = 250;

                drow["IDACType"] = "E系列风管式室内机(多联机)";

                drow["IDACNum"] = 1;

                drow["SysNum"] = 2;

                roomListTable.Rows.Add(drow);

                return roomListTable;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上,初始化Page第er页的内容时出错误！InitFiveRooms()" + ex.ToString());
                // On failure the returned table has no columns or rows, and CreateListView shows
                // an empty grid.
                return new DataTable();
            }
        }

        /// <summary>
        /// 切换Page初始化
        /// </summary>
        private void InitPageOne()
        {
            try
            {
                // Each setter clears its box and selects item 0. Selecting the type raises
                // ARTypekcbx_SelectedIndexChanged, but SetComboBoxAreaBurthen runs afterwards, so
                // the cooling box ends on its first item, 200.
                SetComboBoxRoomType(ARTypekcbx);
                SetComboBoxRoomArea(ARAreakcbx);
                SetComboBoxAreaBurthen(APerCoolkcbx);
                SetComboBoxIDACType(AIdacTypekcbx);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上,初始化Page第一页的内容时出错误！InitPageOne()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 切换Page初始化
        /// </summary>
        private void InitPageTwo()
        {
            try
            {
                // Fills the modify page the same way as InitPageOne and adds the system-number
                // box.
                SetComboBoxRoomType(mRTypekcbx);
                SetComboBoxRoomArea(mRAreakcbx);
                SetComboBoxAreaBurthen(mRPerCoolkcbx);
                SetComboBoxIDACType(mRIdacTypekcbx);
                SetComboBoxSysNum(mRSysNumkcbx);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上,初始化Page第er页的内容时出错误！InitPageTwo()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 楼层列表
        /// </summary>
        private void SetComboBoxByFloor()
        {
            try
            {
                // Floor names are listed in project order. Selecting index 0 raises
                // Floorkcb_SelectedIndexChanged, which in the constructor performs the first-time
                // floor setup and loads the grid. With no floors, nothing is selected and the grid
                // stays empty.
                Floorkcb.Items.Clear();

                foreach (Floor floor in project.AllFloor)
                {
                    Floorkcb.Items.Add(floor.FloorName);
                }

                if (Floorkcb.Items.Count > 0)
                {
                    Floorkcb.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，添加项目系统时出错误！SetComboBoxByFloor()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 选型结果列表
        /// </summary>
        private void SetComboBoxByACSys()
        {
            try
            {
                // Fills the floor box with system numbers from BurthenCalc.modelHouse instead of
                // floor names. With no model, the box is left empty.
                Floorkcb.Items.Clear();

                if (BurthenCalc.modelHouse == null)
                {
                    return;
                }

                foreach (ModelSystem sys in BurthenCalc.modelHouse.Systems)
                {
                    Floorkcb.Items.Add(sys.SystemNum);
                }

                if (Floorkcb.Items.Count > 0)
                {
                    Floorkcb.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，添加子系统时出错误！SetComboBoxByACSys()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 设置房间类型
        /// </summary>
        private void SetComboBoxRoomType(ComboBox ComboBox)
        {
            try
            {
                // Items are the keys of defaultFloorRooms, skipping any already listed, and the
                // first item is selected.
                ComboBox.Items.Clear();

                if (defaultFloorRooms.Count > 0)
                {
                    foreach (KeyValuePair<string, float> keyValue in defaultFloorRooms)
                    {
                        if (!ComboBox.Items.Contains(keyValue.Key))
                        {
                            ComboBox.Items.Add(keyValue.Key);
                        }
                    }
                }

                if (ComboBox.Items.Count > 0)
                {
                    ComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，初始化房间类型时出错误！SetComboBoxRoomType()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 设置房间面积
        /// </summary>
        private void SetComboBoxRoomArea(ComboBox ComboBox)
        {
            try
            {
                // Offers 10 to 85 ㎡ in steps of 5, sixteen items. The area boxes are editable, so
                // other values can be typed; CheckAllNumber checks them on add or modify.
                ComboBox.Items.Clear();

                ComboBox.Items.Add(10);
                ComboBox.Items.Add(15);
                ComboBox.Items.Add(20);
                ComboBox.Items.Add(25);
                ComboBox.Items.Add(30);
                ComboBox.Items.Add(35);
                ComboBox.Items.Add(40);
                ComboBox.Items.Add(45);
                ComboBox.Items.Add(50);
                ComboBox.Items.Add(55);
                ComboBox.Items.Add(60);
                ComboBox.Items.Add(65);
                ComboBox.Items.Add(70);
                ComboBox.Items.Add(75);
                ComboBox.Items.Add(80);
                ComboBox.Items.Add(85);


                if (ComboBox.Items.Count > 0)
                {
                    ComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，初始化房间面积时出错误！SetComboBoxRoomArea()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 设置房间单位面积冷量值
        /// </summary>
        private void SetComboBoxAreaBurthen(ComboBox ComboBox)
        {
            try
            {
                // Offers 200 and 250 W/㎡, the two values used in defaultFloorRooms. The box is
                // editable, so other values can be typed.
                ComboBox.Items.Clear();

                ComboBox.Items.Add(200);
                ComboBox.Items.Add(250);

                if (ComboBox.Items.Count > 0)
                {
                    ComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，初始化房间单位面积冷量时出错误！SetComboBoxAreaBurthen()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 设置内机类型
        /// </summary>
        private void SetComboBoxIDACType(ComboBox ComboBox)
        {
            try
            {
                // Lists the indoor subseries of every resolution in tempGroupList, in list order,
                // without removing duplicates. With an empty list the box stays empty and nothing
                // is selected, and the add page's box accepts only listed items.
                ComboBox.Items.Clear();

                if (tempGroupList != null)
                {
                    foreach (Resolution group in tempGroupList)
                    {
                        List<IndoorSerial> acSortList = group.IndoorSorts;

                        foreach (IndoorSerial subSerie in acSortList)
                        {
                            ComboBox.Items.Add( subSerie.SubSerial );
                        }
                    }
                }

                if (ComboBox.Items.Count > 0)
                {
                    ComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，初始化内机类型时出错误！SetComboBoxIDACType()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 设置系统编号
        /// </summary>
        private void SetComboBoxSysNum(ComboBox ComboBox)
        {
            try
            {
                // Offers system numbers 1 to 10. The box is editable, so other numbers can be
                // typed.
                ComboBox.Items.Clear();

                ComboBox.Items.Add(1);
                ComboBox.Items.Add(2);
                ComboBox.Items.Add(3);
                ComboBox.Items.Add(4);
                ComboBox.Items.Add(5);
                ComboBox.Items.Add(6);
                ComboBox.Items.Add(7);
                ComboBox.Items.Add(8);
                ComboBox.Items.Add(9);
                ComboBox.Items.Add(10);

                if (ComboBox.Items.Count > 0)
                {
                    ComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，初始化系统编号时出错误！SetComboBoxSysNum()" + ex.ToString());
                return;
            }
        }


        /// <summary>
        /// 设置默认的房间名称
        /// </summary>
        private void InitDefaultFloorRooms()
        {
            try
            {
                // Clearing first lets this method run again without Add throwing on an existing
                // key. 客厅, 主卧 and 次卧 get 200 and 餐厅 and 厨房 get 250, the same split
                // InitExistedFloor uses.
                defaultFloorRooms.Clear();
                defaultFloorRooms.Add("客厅", 200);
                defaultFloorRooms.Add("餐厅", 250);
                defaultFloorRooms.Add("厨房", 250);
                defaultFloorRooms.Add("主卧", 200);
                defaultFloorRooms.Add("次卧", 200);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，初始化默认的房间类型与其单位面积冷量时出错误！InitDefaultFloorRooms()" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取子系列对应的系列名称
        /// </summary>
        private string GetSerieBySubSerie(string subSerieName, List<IndoorSerial> curIndoorList)
        {
            try
            {
                // Compares the text of AIdacTypekcbx with each entry's SubSerial and returns the
                // Serial of the first match. With no match, a null list or an error, it returns
                // "风管机".
                if (curIndoorList != null)
                {
                    foreach (IndoorSerial subserie in curIndoorList)
                    {
                        if (AIdacTypekcbx.Text == subserie.SubSerial)
                        {
                            return subserie.Serial;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型界面上，初始化内机类型时出错误！SetComboBoxIDACType()" + ex.ToString());
            }
            return "风管机";
        }

        /// <summary>
        /// 检测字符串是否为纯数字格式
        /// </summary>
        /// <param name="strIndex"></param>
        /// <returns></returns>
        private bool CheckAllNumber(string strIndex)
        {
            try
            {
                // Empty text returns false.
                if (strIndex.Length > 0)
                {
                    char[] charIndex = strIndex.ToCharArray();

                    foreach (char chr in charIndex)
                    {
                        // Accepts only character codes 46 ('.') and 48 to 57 ('0' to '9'). Code 47
                        // ('/') lies between them and is excluded separately. For example, "25.5"
                        // passes, while "-5" and "25m" fail.
                        if ((Convert.ToInt32(chr) < 46 || Convert.ToInt32(chr) > 57) || Convert.ToInt32(chr) == 47)
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型-输入数字后时出现问题,CheckAllNumber()." + ex.ToString());
                // If an exception is caught, the text counts as valid.
                return true;
            }

            return false;
        }

        #endregion

        #region   初始化选型所需要的数据

        /// <summary>
        /// 加载机型
        /// </summary>
        /// <param name="generation"></param>
        private void LoadACResolutions(int generation)
        {
            try
            {
                List<Resolution> tempGroup = null;
                // acGroupList is replaced by a new empty list before the lookup. If the lookup
                // throws, the list stays empty and FastACUtil.acGroupList is not assigned.
                acGroupList = new List<Resolution>();

                //获取套餐
                tempGroup = ResolutionHelper.GetInstance().GetResolutions(Utiltity.ConvertInt(LocalSetting.SettingPar.AREA), ModelView.View_Common.CurrentFloor.OdusSeries);
                // The lookup is keyed by the AREA setting converted to an integer and by the
                // current floor's outdoor series.
                acGroupList.AddRange(tempGroup);

                //快速选型
                FastACUtil.acGroupList = acGroupList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载空调套餐时有问题.", "提示");
                Logger.Write("FrmFastSelect快速选型中,加载空调套餐时出现问题,LoadACResolutions()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 设置快速的房间
        /// </summary>
        private bool GetRoomIDACInfo(string[] IdusInfo, Floor floor, RoomUnit room)
        {
            try
            {
                // Tries each resolution whose Level equals the room's kind in room.Top, in list
                // order, and returns true for the first one where FastACUtil.FastGetIndoorSort
                // does. IdusInfo[0] is the indoor type and IdusInfo[1] the full system number. No
                // match or a null list gives false.
                if (acGroupList != null)
                {
                    foreach (Resolution group in acGroupList)
                    {
                        if (group.Level == room.Top)
                        {
                            if (FastACUtil.FastGetIndoorSort(group, IdusInfo[0], IdusInfo[1], project, floor, room))
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型中,加载空调内机时出现问题,SetRoomIDACInfo()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 每个楼层所对应的外机
        /// </summary>
        private bool GetFloorODACInfo(string[] OdusInfo, Floor floor)
        {
            try
            {
                // OdusInfo holds kind, series and system number. The kind is matched against
                // Level, and the first resolution where FastGetOutdoorSort returns true ends the
                // search.
                if (acGroupList != null)
                {
                    foreach (Resolution group in acGroupList)
                    {
                        if (group.Level == OdusInfo[0])
                        {
                            if (FastACUtil.FastGetOutdoorSort(group, OdusInfo[1], OdusInfo[2], floor))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型中,加载空调内机时出现问题,SetRoomIDACInfo()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 每个楼层所对应的分歧管
        /// </summary>
        private bool GetFloorBranchInfo(string[] BranchInfo, Floor floor)
        {
            try
            {
                // BranchInfo holds level, sort name and system number. The first resolution whose
                // Level matches and for which FastGetBranchSort returns true ends the search with
                // true.
                if (acGroupList != null)
                {
                    foreach (Resolution group in acGroupList)
                    {
                        if (group.Level == BranchInfo[0])
                        {
                            if (FastACUtil.FastGetBranchSort(group, BranchInfo[1], BranchInfo[2], floor))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型中,加载空调内机时出现问题,SetRoomIDACInfo()." + ex.ToString());
                return false;
            }
        }


        #endregion

        #region  显示选型结果

        /// <summary>
        /// 显示空调列表
        /// </summary>
        private void ShowACProject()
        {
            try
            {
                if (project == null)
                {
                    return;
                }

                // The result grid is rebuilt each time. dgvRowID restarts at 0 and numbers every
                // row shown: rooms, outdoor units and branches alike.
                ACInfokdgView.Rows.Clear();

                dgvRowID = 0;

                // Area is the sum over the rooms with indoor units on every floor, not only on
                // the floor shown.
                project.Area = project.AllFloor == null ? 0 : project.AllFloor.Where(f => f.AllRoomUnit != null)
                    .SelectMany(f => f.AllRoomUnit).Where(r => r.IDACUnitList.Count > 0).Sum(r => r.Area);

                if (project.AllFloor != null)
                {
                    int acCount;

                    // 结果统计
                    foreach (Floor floor in project.AllFloor)
                    {
                        // Only the floor whose name equals the floor box text is listed.
                        if (floor.FloorName == Floorkcb.Text)
                        {
                            if (floor.AllRoomUnit != null)
                            {
                                foreach (RoomUnit room in floor.AllRoomUnit)
                                {
                                    // A room without indoor units gets no row. Otherwise one row
                                    // shows the model, serial and system number of the room's
                                    // first unit, the count of all its units, and CoolCharge as
                                    // the load.
                                    acCount = room.IDACUnitList.Count;

                                    if (acCount < 1)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        dgvRowID++;

                                        string roomType = room.strRoomName;

                                        string roomArea = room.Area.ToString();

                                        string roomCoolCap = room.CoolCharge.ToString();

                                        string acModel = room.IDACUnitList[0].Model;

                                        string acSubSerie = room.IDACUnitList[0].Serial;

                                        string acCounts = room.IDACUnitList.Count.ToString();

                                        string acSysNum = room.IDACUnitList[0].SystemNum;


                                        object[] objects = new object[]{dgvRowID.ToString(),
                                                                        roomType,
                                                                        roomArea,
                                                                        roomCoolCap,                                      
                                                                        acModel,
                                                                        acSubSerie,
                                                                        acCounts,
                                                                        acSysNum};

                                        ACInfokdgView.Rows.Add(objects);
                                    }
                                }
                            }
                            if (floor.ODACUnitList != null)
                            {
                                // Each outdoor unit gets its own row, with a count of 1 and "--"
                                // for area and load.
                                foreach (ODACUnit outDoor in floor.ODACUnitList)
                                {
                                    acCount = floor.ODACUnitList.Count;

                                    if (acCount < 1)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        dgvRowID++;

                                        string roomType = "室外机";

                                        string roomArea = "--";

                                        string roomCoolCap = "--";

                                        string acModel = outDoor.Model;

                                        string acSubSerie = outDoor.Serial;

                                        string acCounts = 1.ToString();

                                        string acSysNum = outDoor.SystemNum;

                                        object[] objects = new object[]{dgvRowID.ToString(),
                                                                        roomType,
                                                                        roomArea,
                                                                        roomCoolCap,                                      
                                                                        acModel,
                                                                        acSubSerie,
                                                                        acCounts,
                                                                        acSysNum};

                                        ACInfokdgView.Rows.Add(objects);

                                        //多联机系统显示物料
                                        if (outDoor.Serial == "多联机")
                                        {
                                            // Multi-split units are followed by their branch rows,
                                            // grouped by model. dgvRowID is passed by reference,
                                            // so the branch rows continue the numbering and the
                                            // next outdoor unit carries on after them.
                                            Dictionary<BranchUnit, int> showBranchList = SortBranchInFloor(floor, outDoor.SystemNum);
                                            showSystemMaterial(showBranchList, ref dgvRowID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示选型结果时有问题.", "提示");
                Logger.Write("FrmFastSelect快速选型界面上,显示选型结果时有问题,ShowACProject()." + ex.ToString());
            }
        }

        /// <summary>
        /// 显示某一楼层所选择型号的数量
        /// </summary>
        /// <param name="showBranchList"></param>
        /// <param name="dgvRowID"></param>
        private void showSystemMaterial(Dictionary<BranchUnit, int> showBranchList, ref int dgvRowID)
        {
            try
            {
                // A null or empty dictionary adds no rows.
                if (showBranchList == null)
                {
                    return;
                }
                if (showBranchList.Count > 0)
                {
                    foreach (KeyValuePair<BranchUnit, int> keyValue in showBranchList)
                    {
                        // Adds one row per model. The series column shows the branch sort name,
                        // and the count column shows the number of branches of that model.
                        BranchUnit branch = keyValue.Key;

                        dgvRowID = dgvRowID + 1;
                        string showSortType = "分歧管";

                        string roomArea = "--";

                        string roomCoolCap = "--";

                        int branchNum = keyValue.Value;

                        string materialModel = branch.Model;

                        string materialSerie = strBranchSortName;

                        string materialCount = branchNum.ToString();

                        string branchSysNum = branch.SystemNum;

                        object[] objects = new object[]{dgvRowID.ToString(),
                                                                        showSortType,
                                                                        roomArea,
                                                                        roomCoolCap,                                      
                                                                        materialModel,
                                                                        materialSerie,
                                                                        materialCount,
                                                                        branchSysNum};
                        ACInfokdgView.Rows.Add(objects);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示分歧管时有问题.", "提示");
                Logger.Write("FrmFastSelect快速选型,显示结果分歧管时有问题,showSystemMaterial()." + ex.ToString());
            }
        }

        /// <summary>
        /// 某一楼层某一多联机外机接多少个分支管
        /// </summary>
        private Dictionary<BranchUnit, int> SortBranchInFloor(Floor floor, string odacSysNum)
        {
            try
            {
                // Groups the floor's branches for one system by Model. When a model is already
                // present, its entry is removed and added again, keyed by the current branch, with
                // the count plus one. For example, models A, A, B give A → 2 and B → 1, with A
                // keyed by the second A branch.
                Dictionary<BranchUnit, int> temp = new Dictionary<BranchUnit, int>();

                if (floor.BranchUnitList != null)
                {
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        if (branch.SystemNum == odacSysNum)
                        {
                            BranchUnit checkBranch = new BranchUnit();

                            //检查型号一致否以及数量叠加
                            bool haveChild = false;

                            int newNum = 1;

                            foreach (KeyValuePair<BranchUnit, int> keyValue in temp)
                            {
                                if (keyValue.Key.Model == branch.Model)
                                {
                                    newNum = newNum + keyValue.Value;

                                    haveChild = true;

                                    checkBranch = keyValue.Key;

                                    break;
                                }
                            }

                            if (haveChild)
                            {
                                temp.Remove(checkBranch);
                            }

                            temp.Add(branch, newNum);
                        }
                    }

                    return temp;
                }

                // With a null branch list the method returns null, which showSystemMaterial treats
                // as nothing to show.
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFastSelect快速选型,显示结果分歧管时有问题,SortBranchInFloor()." + ex.ToString());
                return null;
            }
        }


        #endregion

    }
}
