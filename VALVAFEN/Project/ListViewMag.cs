/*
 * Fills WinForms ListView controls in Details view with project data: per-room areas and loads
 * with a totals row, selector error messages, per-floor pipe-diameter lists, per-floor room load
 * lists, and a price list for one air-conditioning system. Each builder appends its columns and
 * rows between BeginUpdate and EndUpdate. Rows are keyed by their sequence number, so later
 * SubItems.Add calls can find the row again through Items[key]. Exceptions are caught and passed
 * to Logger.Write instead of being thrown. The per-floor builders create new ListView objects and
 * store them in dictionaries the caller passes in. ChangeTypeSaveMaterials turns a dictionary of
 * material ListViews into projMaterialsList, and ChangeTypeReadMaterials rebuilds materialInfo
 * from such a list of DataTables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxdaRa;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using System.Data;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 把数据信息加入ListView列表内
    /// </summary>
    public class ListViewMag
    {
        /// <summary>
        /// 创建所有房间信息列表
        /// </summary>
        /// <param name="floor"></param>
        public static void CreateRoomListView(ListView listViewControl,Floor floor)
        {
            // Builds one row per room of the floor, then a totals row, in five columns: sequence
            // number, display name, area, cooling load and heating load. Loads are held in watts
            // and shown in kilowatts rounded to two places, and area is rounded to two places.
            try
            {
                listViewControl.View = View.Details;
                listViewControl.BeginUpdate();     //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度

                // Columns are appended to whatever the control already holds, so the control is
                // expected to be empty; each row below adds exactly four sub-items to match these
                // five headers.
                listViewControl.Columns.Add("房间序号");
                listViewControl.Columns.Add("房间名称");
                listViewControl.Columns.Add("房间面积(㎡)");
                listViewControl.Columns.Add("制冷负荷(kw)");
                listViewControl.Columns.Add("制热负荷(kw)");
                // num is both the running row number and the row key; the three sums take raw
                // values from every room, including rooms whose load cell shows --.
                int num = 0;
                double AllArea = 0;
                double AllCool = 0;
                double AllHeat = 0;
                // showCool picks the masked load column: 1 hides cooling, 0 hides heating, and any
                // other value shows both.
                int showCool = LocalSetting.ShowCool;//0制冷显示制热屏蔽，1制冷屏蔽制热显示，2，3均全部显示
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    num++;
                    // Items.Add(key, text, imageIndex) makes num's string both the lookup key and
                    // the first column text, so Items[num.ToString()] below returns this same row;
                    // the third room gets key and text "3".
                    listViewControl.Items.Add(num.ToString(), num.ToString(), 0);
                    // Only an exactly empty display name is replaced by --.
                    if (room.strRoomDIYName == "")
                    {
                        listViewControl.Items[num.ToString()].SubItems.Add("--");
                    }
                    else
                    {
                        listViewControl.Items[num.ToString()].SubItems.Add(room.strRoomDIYName);//切记strRoomDiyName不是房间名字数据及房间的编号，主要用于显示。
                    }
                    listViewControl.Items[num.ToString()].SubItems.Add((Math.Round(room.Area, 2).ToString()));
                    // A cooling load of exactly zero, or the setting 1, gives --; otherwise watts
                    // become kilowatts, e.g. CoolCharge 2500 gives Math.Round(2.5, 2) and the text
                    // "2.5", since ToString drops trailing zeros.
                    if ((room.CoolCharge == 0)||(showCool==1))
                        listViewControl.Items[num.ToString()].SubItems.Add("--");
                    else
                        listViewControl.Items[num.ToString()].SubItems.Add(Math.Round((room.CoolCharge / 1000), 2).ToString());//W/kw;
                    // Same rule for heating, except that the setting 0 masks it.
                    if ((room.HeatCharge == 0) || (showCool == 0))
                        listViewControl.Items[num.ToString()].SubItems.Add("--");
                    else
                        listViewControl.Items[num.ToString()].SubItems.Add(Math.Round((room.HeatCharge / 1000), 2).ToString());//W/kw;

                    // Sums add each room's raw watts, and conversion and rounding are done once on
                    // the totals, so a total can differ slightly from the sum of the rounded cells
                    // above it.
                    AllArea = AllArea + room.Area;
                    AllCool = AllCool + room.CoolCharge;
                    AllHeat = AllHeat + room.HeatCharge;
                }

                // The totals row uses the fixed key 总计 and shows -- in the name column.
                listViewControl.Items.Add("总计", "总计", 0);
                listViewControl.Items["总计"].SubItems.Add("--");
                listViewControl.Items["总计"].SubItems.Add(Math.Round(AllArea, 2).ToString());

                string showCoolNum = Math.Round((AllCool / 1000), 2).ToString();
                string showHeatNum = Math.Round((AllHeat / 1000), 2).ToString();

                // Unlike room rows, totals are masked only by the setting, so a zero sum still
                // shows as 0.
                if (showCool == 1)
                    showCoolNum = "--";
                if (showCool == 0)
                    showHeatNum = "--";
                listViewControl.Items["总计"].SubItems.Add(showCoolNum);
                listViewControl.Items["总计"].SubItems.Add(showHeatNum);
                // Column widths follow the header text and are set once, after all rows are in.
                listViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                listViewControl.EndUpdate();   //结束数据处理，UI界面一次性绘制。
            }
            catch (Exception e)
            {
                Logger.Write("导出PDF方案书ListViewMag中,所有房间信息内容时异常,CreateRoomListView()." + e.ToString());
            }
        }

        /// <summary>
        /// 创建功能性房间信息列表
        /// </summary>
        public static void CreateACRoomListView(ListView listViewControl, Floor floor)
        {
            // Same five-column layout and totals as CreateRoomListView, but only rooms with at
            // least one entry in IDACUnitList are listed and summed. Numbers run over listed rooms
            // only: rooms A (no units), B (two units) and C (one unit) give row 1 = B and row 2 =
            // C.
            try
            {
                listViewControl.View = View.Details;
                listViewControl.BeginUpdate();     //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度

                listViewControl.Columns.Add("房间序号"); 
                listViewControl.Columns.Add("房间名称");
                listViewControl.Columns.Add("房间面积(㎡)");
                listViewControl.Columns.Add("制冷负荷(kw)");
                listViewControl.Columns.Add("制热负荷(kw)");
                int num = 0;
                double AllArea = 0;
                double AllCool = 0;
                double AllHeat = 0;
                int showCool = LocalSetting.ShowCool;
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    // A null or empty IDACUnitList skips the room entirely, including its share of
                    // the totals.
                    if ((room.IDACUnitList != null) && (room.IDACUnitList.Count > 0))
                    {
                        num++;
                        listViewControl.Items.Add(num.ToString(), num.ToString(), 0);
                        if (room.strRoomDIYName == "")
                        {
                            listViewControl.Items[num.ToString()].SubItems.Add("--");
                        }
                        else
                        {
                            listViewControl.Items[num.ToString()].SubItems.Add(room.strRoomDIYName);//切记strRoomDiyName不是房间名字数据及房间的编号，主要用于显示。
                        }
                        listViewControl.Items[num.ToString()].SubItems.Add((Math.Round(room.Area, 2).ToString()));
                        if ((room.CoolCharge == 0) || (showCool == 1))
                            listViewControl.Items[num.ToString()].SubItems.Add("--");
                        else
                            listViewControl.Items[num.ToString()].SubItems.Add(Math.Round((room.CoolCharge / 1000), 2).ToString());//W/kw;
                        if ((room.HeatCharge == 0) || (showCool == 0))
                            listViewControl.Items[num.ToString()].SubItems.Add("--");
                        else
                            listViewControl.Items[num.ToString()].SubItems.Add(Math.Round((room.HeatCharge / 1000), 2).ToString());//W/kw;
                        AllArea = AllArea + room.Area;
                        AllCool = AllCool + room.CoolCharge;
                        AllHeat = AllHeat + room.HeatCharge;
                    }
                }
                listViewControl.Items.Add("总计", "总计", 0);
                listViewControl.Items["总计"].SubItems.Add("--");
                listViewControl.Items["总计"].SubItems.Add(Math.Round(AllArea, 2).ToString());

                string showCoolNum = Math.Round((AllCool / 1000), 2).ToString();
                string showHeatNum = Math.Round((AllHeat / 1000), 2).ToString();

                if (showCool == 1)
                    showCoolNum = "--";
                if (showCool == 0)
                    showHeatNum = "--";
                listViewControl.Items["总计"].SubItems.Add(showCoolNum);
                listViewControl.Items["总计"].SubItems.Add(showHeatNum);
                listViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                listViewControl.EndUpdate();   //结束数据处理，UI界面一次性绘制。
            }
            catch (Exception e)
            {
                Logger.Write("导出PDF项目方案书ListViewMag中,备注与落款信息时出错,WriteTailNotes()." + e.ToString());
            }
        }

        /// <summary>
        /// Lists selector error messages, one numbered row each, in two columns. The messages come
        /// from BurthenCalc.AllSelectorError, or from FastRoomUtil.AllSelectorError only when the
        /// first list has no entries; if both are empty, only the headers are written.
        /// </summary>
        public static void CreateErrorListView(ListView listViewControl)
        {
            try
            {
                List<string> allError = BurthenCalc.AllSelectorError;
                if (allError.Count < 1)
                {
                    allError = FastRoomUtil.AllSelectorError;
                }
                listViewControl.View = View.Details;
                listViewControl.BeginUpdate();     //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度

                listViewControl.Columns.Add("序号");
                listViewControl.Columns.Add("错误内容");
                // The number column is sized to its header once, while the message column is
                // resized to its content after every added row, so it ends as wide as the widest
                // message.
                listViewControl.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                int num = 0;
                foreach (string errorstr in allError)
                {
                    num++;
                    listViewControl.Items.Add(num.ToString(), num.ToString(), 0);
                    listViewControl.Items[num.ToString()].SubItems.Add(errorstr);
                    listViewControl.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
                listViewControl.EndUpdate();   //结束数据处理，UI界面一次性绘制。
            }
            catch (Exception e)
            {
                Logger.Write("ListViewMag类中,创建错误显示列表时出现问题,CreateErrorListView()." + e.ToString());
            }
        }

        /// <summary>
        /// Material lists keyed by name; ChangeTypeReadMaterials clears it and refills it with one
        /// ListView per DataTable, keyed by the table name.
        /// </summary>
        public static Dictionary<string, System.Windows.Forms.ListView> materialInfo = new Dictionary<string, System.Windows.Forms.ListView>();        
        public static Dictionary<string, DataTable> FastFloorInfo = new Dictionary<string, DataTable>();
        
        /// <summary>
        /// 获得系统中
        /// </summary>
        /// <param name="systemNum"></param>
        /// <returns></returns>
        private static ModelSystem GetModelSystem(string systemNum,  ProjectInfo project)
        {
            // Takes BurthenCalc's model house for a drawn project and FastRoomUtil's otherwise,
            // and returns the first system whose SystemNum matches exactly. Returns null when no
            // system matches, or after an exception such as a null project has been caught and
            // logged.
            try
            {
                ModelHouse modelHouse = new ModelHouse();
                if (project.IsDrawProject)
                    modelHouse = BurthenCalc.modelHouse;
                else modelHouse = FastRoomUtil.modelHouse;
                foreach (ModelSystem ms in modelHouse.Systems)
                {
                    if (ms.SystemNum == systemNum)
                    {
                        return ms;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ListViewMag类中,获得该系统时出现问题,GetModelSystem()." + e.ToString());
            }
            return null;
        }

        /// <summary>
        /// 获得一个系统所在的那层楼的名字
        /// </summary>
        /// <param name="systemNum"></param>
        /// <returns></returns>
        private static string GetFloorNameForODAC(ProjectInfo project, string systemNum, string model)
        {
            // Searches floors in order, and within each floor checks outdoor units attached to the
            // floor itself before those attached to its rooms. Both SystemNum and Model must
            // match. A floor-level match returns the floor name; a room-level match returns floor
            // name, hyphen and room display name, so floor F1 and room A give "F1-A". The first
            // match wins; "" means none was found or an error was logged.
            try
            {
                if (project.AllFloor != null)
                {
                    foreach (Floor floor1 in project.AllFloor)
                    {
                        if (floor1.ODACUnitList != null)
                        {
                            foreach (ODACUnit odac in floor1.ODACUnitList)
                            {
                                if (odac.SystemNum == systemNum && odac.Model == model)
                                {
                                    return floor1.FloorName;
                                }
                            }
                        }

                        if (floor1.AllRoomUnit != null)
                        {
                            foreach (RoomUnit room in floor1.AllRoomUnit)
                            {
                                if (room.ODACUnitList != null)
                                {
                                    foreach (ODACUnit odac in room.ODACUnitList)
                                    {
                                        if (odac.SystemNum == systemNum && odac.Model == model )
                                        {
                                            return floor1.FloorName + "-" + room.strRoomDIYName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ListViewMag类中,获得某外机系统名时出现问题,GetFloorNameForODAC()." + e.ToString());
            }
            return "";
        }

        /// <summary>
        /// 获得一个系统所在的那层楼的名字
        /// </summary>
        /// <param name="systemNum"></param>
        /// <returns></returns>
        private static string GetFloorNameForIDAC(ProjectInfo project, string systemNum, int roomNum, string model)
        {
            // Returns floor name, hyphen and room display name for the first indoor unit whose
            // system number and model match inside a room whose Num equals roomNum. Rooms with
            // another number are still scanned but can never match, because that test sits inside
            // the unit loop. Returns "" when nothing matches or after a logged exception.
            try
            {
                if (project.AllFloor != null)
                {
                    foreach (Floor floor1 in project.AllFloor)
                    {
                        if (floor1.AllRoomUnit != null)
                        {
                            foreach (RoomUnit room1 in floor1.AllRoomUnit)
                            {
                                if (room1.IDACUnitList != null)
                                {
                                    foreach (IDACUnit idac in room1.IDACUnitList)
                                    {
                                        if (idac.SystemNum == systemNum && room1.Num == roomNum && idac.Model == model)
                                        {
                                            return floor1.FloorName + "-" + room1.strRoomDIYName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ListViewMag类中,获得某内机系统房间名时出现问题,GetFloorNameForIDAC()." + e.ToString());
            }
            return "";
        }
        /// <summary>
        /// Turns each dictionary entry into one row, with the entry key as first column text and
        /// the value as second column. The row's lookup key is the sequence number, not the entry
        /// key. CreateACMaterialListView feeds it a floor's model-to-diameter table and then reads
        /// the rows back by index.
        /// </summary>
        public static void CreateFloorListView(ListView listViewControl, Dictionary<string, string> correspDic)
        {
            try
            {           
                listViewControl.View = View.Details;
                listViewControl.BeginUpdate();     //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度

                listViewControl.Columns.Add("序号");
                listViewControl.Columns.Add("详细信息");
                int num = 0;               
                foreach (KeyValuePair<string, string> keyVal in correspDic)
                {
                    num++;
                    listViewControl.Items.Add(num.ToString(), keyVal.Key, 0);
                    listViewControl.Items[num.ToString()].SubItems.Add(keyVal.Value);
                    
                }

                listViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);//调整列宽为表头分类大小
                listViewControl.EndUpdate();   //结束数据处理，UI界面一次性绘制。
            }
            catch (Exception e)
            {
                Logger.Write("ListViewMag类中,按系统创建清单列表时出现问题,CreateFloorListView()." + e.ToString());
            }
        }

        /// <summary>
        /// Overload for indoor units: writes one row per error message, so a unit with three
        /// messages gives three rows that all show its SystemNum, and a unit with none gives no
        /// row. Numbering continues across units.
        /// </summary>
        public static void CreateFloorListView(ListView listViewControl, List<IDACUnit> list)
        {
            try
            {   
                listViewControl.View = View.Details;
                listViewControl.BeginUpdate();     //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度

                listViewControl.Columns.Add("序号");
                listViewControl.Columns.Add("详细信息");
                int num = 0;
                foreach (IDACUnit idac in list)
                {
                    foreach (string msg in idac.ErrorMsg)
                    {
                        num++;
                        listViewControl.Items.Add(num.ToString(), idac.SystemNum, 0);
                        listViewControl.Items[num.ToString()].SubItems.Add(msg);
                    }                   
                }
                listViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);//调整列宽为表头分类大小
                listViewControl.EndUpdate();   //结束数据处理，UI界面一次性绘制。
            }
            catch (Exception e)
            {
                Logger.Write("ListViewMag类中,按系统创建清单列表时出现问题,CreateFloorListView()." + e.ToString());
            }
        }
      
        /// <summary>
        /// Works only for drawn projects. For each floor,
        /// DrawConnectLines.BulidModelDiameterCorrespond builds a correspondence table,
        /// CreateFloorListView renders it into a scratch ListView, and the rows are copied into a
        /// new three-column list: row number, entry key, detail. The new list replaces any older
        /// one stored under floor.Num; entries for floor numbers not in the project stay untouched.
        /// An exception ends the loop, so floors after the failing one keep their earlier lists.
        /// </summary>
        public static void CreateACMaterialListView(ProjectInfo project, System.Collections.Generic.Dictionary<int, ListView> ACMaterialList)
        {          
            try
            {
                if (project.IsDrawProject == false)
                    return;

                foreach (Floor floor in project.AllFloor)
                {
                    ListView newLisView = new ListView();
                    newLisView.View = View.Details;
                    newLisView.BeginUpdate();

                    // Scratch control used only as an intermediate table; it is neither shown nor
                    // stored.
                    ListView correspondListView = new ListView();

                     ModelDiameterCorresp modelConrrespond = new ModelDiameterCorresp();
                     DrawConnectLines.BulidModelDiameterCorrespond(floor,ref modelConrrespond);        
                     CreateFloorListView(correspondListView,modelConrrespond.modelCorrespDic);
                     int allCount = 0;
                    // allCount fixes the number of output rows at the scratch list's row count.
                    allCount = correspondListView.Items.Count;

                    newLisView.Columns.Add("行号");
                    newLisView.Columns.Add("编号");
                    newLisView.Columns.Add("详细信息");
                    int num = 0;
                    for (int i = 0; i < allCount; i++)
                    {
                        num++;
                        newLisView.Items.Add(num.ToString(), num.ToString(), 0);
                        if (i < correspondListView.Items.Count)
                        {
                            // SubItems[0] is the scratch row's text, the dictionary key, and
                            // SubItems[1] its value, so j from 0 to 1 fills the second and third
                            // columns.
                            for (int j = 0; j < 2; j++)
                            {

                                string itemVal = correspondListView.Items[i].SubItems[j].Text;
                                newLisView.Items[num.ToString()].SubItems.Add(itemVal);

                            }
                        }
                        else
                        {
                            newLisView.Items[num.ToString()].SubItems.Add("--");
                            newLisView.Items[num.ToString()].SubItems.Add("--");
                        }
                    }
                    
                    newLisView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);//调整列宽为表头分类大小
                    newLisView.EndUpdate();
                    if (ACMaterialList.ContainsKey(floor.Num))
                        ACMaterialList.Remove(floor.Num);
                    ACMaterialList.Add(floor.Num, newLisView);
           
                }
                
            }
            catch (Exception e)
            {
                Logger.Write("导出PDF项目方案书ListViewMag中,创建某层楼软件主界面右下侧列表内容,CreateACMaterialListView()." + e.ToString());
            }
        }
        /// <summary>
        /// Rebuilds DictProjectBurthen: a null project returns with the dictionary untouched,
        /// otherwise it is cleared and each floor that has rooms gets a three-column list stored
        /// under FloorName. Rows are keyed by room.Num, and CoolBurthen and HeatBurthen are divided
        /// by 1000f without rounding, so 1234 shows as 1.234.
        /// </summary>
        public static void CreateBurthenListView(ProjectInfo project, System.Collections.Generic.Dictionary<string, ListView> DictProjectBurthen)
        {
            try
            {
                if (project == null)
                    return;
                DictProjectBurthen.Clear();
                foreach (Floor floor in project.AllFloor)
                {
                    ListView newLisView = new ListView();
                    newLisView.View = View.Details;
                    newLisView.BeginUpdate();

                    newLisView.Columns.Add("房号");
                    newLisView.Columns.Add("制冷负荷");
                    newLisView.Columns.Add("制热负荷");
                    // Floors without rooms get no dictionary entry; because the floor name is the
                    // key, two floors with the same name end up with the later floor's list.
                    if (floor.AllRoomUnit.Count > 0)
                    {
                        foreach (RoomUnit room in floor.AllRoomUnit)
                        {
                            int num = room.Num;
                            newLisView.Items.Add(num.ToString(), num.ToString(), 0);
                            newLisView.Items[num.ToString()].SubItems.Add((room.CoolBurthen / 1000f).ToString());//W/kw;
                            newLisView.Items[num.ToString()].SubItems.Add((room.HeatBurthen / 1000f).ToString());//W/kw;
                        }
                        newLisView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        newLisView.EndUpdate();

                        if (DictProjectBurthen.ContainsKey(floor.FloorName))
                        {
                            DictProjectBurthen.Remove(floor.FloorName);
                        }
                        DictProjectBurthen.Add(floor.FloorName, newLisView);
                    }
                }
            }
            catch (Exception e)
            {
                VALVAFEN.Common.Logger.Write("ListViewMag创建系统房间负荷列表,用于修改负荷后选型出错误.CreateBurthenListView()." + e.ToString());
            }
        }
        /// <summary>
        /// Builds the price list for one system: a row keyed "0" for the outdoor unit, then one row
        /// per distinct indoor model with its total count, unit price and line total. The ref
        /// arguments are added to, never reset, so a caller that runs this once per system gets
        /// project-wide sums in AllAcPrice, OdacCount and IdacCount. If the system has no outdoor
        /// unit, only the headers are written and the sums are unchanged.
        /// </summary>
        public static void CreateACListViewWord(ListView listViewControl, ProjectInfo project, string systemNum, ref decimal AllAcPrice, ref int OdacCount, ref int IdacCount)
        {
            try
            {
                listViewControl.View = View.Details;
                listViewControl.BeginUpdate();     //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度

                listViewControl.Columns.Add("空调序号");
                listViewControl.Columns.Add("空调型号");
                listViewControl.Columns.Add("空调数目");
                listViewControl.Columns.Add("单价(元)RMB");
                listViewControl.Columns.Add("合计(元)RMB");

                ModelSystem modelSystem = GetModelSystem(systemNum, project);

                if (modelSystem.Outdoor != null)
                {
                    listViewControl.Items.Add("0", "0", 0);
                    listViewControl.Items["0"].SubItems.Add(modelSystem.Outdoor.Model);
                    listViewControl.Items["0"].SubItems.Add("1");//台数
                    listViewControl.Items["0"].SubItems.Add(Math.Round(modelSystem.Outdoor.Price, 2).ToString());
                    listViewControl.Items["0"].SubItems.Add(Math.Round(modelSystem.Outdoor.Price, 2).ToString());
                    // The outdoor unit counts as one unit at its full price.
                    AllAcPrice = AllAcPrice + modelSystem.Outdoor.Price;
                    OdacCount = OdacCount + 1;
                    // countNumDic merges rooms by indoor model string, not by Indoor object: each
                    // room contributes its first indoor unit's model, counted as AdviceIndoorNum.
                    Dictionary<Indoor, int> countNumDic = new Dictionary<Indoor, int>();
                    countNumDic.Clear();
                    foreach (ModelRoom room in modelSystem.Rooms)
                    {
                        Indoor newKeyIndoor = new Indoor();
                        Indoor indoor = room.Indoors[0];
                        bool IsHaveKey = false;
                        // keyNum starts at this room's suggested count. If an earlier room already
                        // has the same model, that count is added and the old entry is replaced by
                        // one keyed by this room's Indoor, whose price is then used. Model M with
                        // 2 in one room and 3 in a later room ends as a single M entry of 5.
                        int keyNum = room.AdviceIndoorNum;
                        if (countNumDic != null)
                        {
                            foreach(KeyValuePair<Indoor, int> keyVal in countNumDic)
                            {
                                if (keyVal.Key.Model == indoor.Model)
                                {
                                    keyNum = keyNum + keyVal.Value;
                                    IsHaveKey = true;
                                    newKeyIndoor = keyVal.Key;
                                    break;
                                }
                                
                            }
                            if (IsHaveKey)
                                countNumDic.Remove(newKeyIndoor);
                            countNumDic.Add(indoor, keyNum);
                        }
                    }
                    int num = 0;
                    if (countNumDic.Count > 0)
                    {
                        foreach (KeyValuePair<Indoor, int> keyVal in countNumDic)
                        {
                            num++;
                            listViewControl.Items.Add(num.ToString(), num.ToString(), 0);
                            listViewControl.Items[num.ToString()].SubItems.Add(keyVal.Key.Model);
                            int allCount = keyVal.Value;
                            listViewControl.Items[num.ToString()].SubItems.Add(allCount.ToString());
                            decimal price1 = keyVal.Key.Price;
                            // Models whose name contains FG show 随外机 in both price columns, but
                            // price1 still holds price times count and is added to AllAcPrice;
                            // price 1200 and count 3 give 3600 for a model without FG, shown in
                            // the total column and added to AllAcPrice.
                            if (keyVal.Key.Model.Contains("FG"))
                            {
                                listViewControl.Items[num.ToString()].SubItems.Add("随外机");
                            }
                            else
                            {
                                listViewControl.Items[num.ToString()].SubItems.Add(Math.Round(keyVal.Key.Price, 2).ToString());
                            }
                            price1 = price1 * allCount;
                            if (keyVal.Key.Model.Contains("FG"))
                            {
                                listViewControl.Items[num.ToString()].SubItems.Add("随外机");
                            }
                            else
                            {
                                listViewControl.Items[num.ToString()].SubItems.Add(Math.Round(price1, 2).ToString());
                            }
                            AllAcPrice = AllAcPrice + price1;
                            IdacCount = IdacCount + allCount;
                        }
                    }
                }

                listViewControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                listViewControl.EndUpdate();   //结束数据处理，UI界面一次性绘制。

            }
            catch (Exception e)
            {
                Logger.Write("ListViewMag创建合同书中，空调系统列表出错误.CreateACListViewWord()." + e.ToString());
            }
        }
        /// <summary>
        /// Holds the last result of ChangeTypeSaveMaterials; that method replaces the whole list
        /// and never appends to it.
        /// </summary>
        public static List<DataTable> projMaterialsList = new List<DataTable>();
        /// <summary>
        /// Converts each named ListView into a DataTable named by its key, with columns AutoNum,
        /// Name, Standard, Count and Price filled from sub-items 0 to 4 in that order. Each list
        /// row needs at least five sub-items; fewer throws, the exception is logged, and
        /// projMaterialsList keeps its earlier value because it is assigned only after every table
        /// is built. A null argument also leaves it unchanged.
        /// </summary>
        public static void ChangeTypeSaveMaterials(Dictionary<string, ListView> matInfo)
        {
            try
            {
                if (matInfo != null)
                {
                    List<DataTable> valList = new List<DataTable>();
                    foreach (KeyValuePair<string, ListView> keyValPair in matInfo)
                    {
                        DataTable projItemFloorMaterials = new DataTable(keyValPair.Key);
                        projItemFloorMaterials.Columns.Add("AutoNum");
                        projItemFloorMaterials.Columns.Add("Name");
                        projItemFloorMaterials.Columns.Add("Standard");
                        projItemFloorMaterials.Columns.Add("Count");
                        projItemFloorMaterials.Columns.Add("Price");

                        ListView floorMaterialListView = keyValPair.Value;
                        for (int i = 0; i < floorMaterialListView.Items.Count; i++)
                        {
                            string autoNumbVal = floorMaterialListView.Items[i].SubItems[0].Text;
                            string nameVal = floorMaterialListView.Items[i].SubItems[1].Text;
                            string standardVal = floorMaterialListView.Items[i].SubItems[2].Text;
                            string countVal = floorMaterialListView.Items[i].SubItems[3].Text;
                            string priceVal = floorMaterialListView.Items[i].SubItems[4].Text;
                            // Rows missing any of the four required texts are skipped, while a
                            // missing Standard becomes --.
                            if ((autoNumbVal == null)||(nameVal== null) || (countVal == null)||(priceVal==null))
                                continue;
                            DataRow projItemFloorNewRow = projItemFloorMaterials.NewRow();
                            projItemFloorNewRow["AutoNum"] = autoNumbVal;
                            projItemFloorNewRow["Name"] = nameVal;
                            if (standardVal != null)
                                projItemFloorNewRow["Standard"] = standardVal;
                            else
                                projItemFloorNewRow["Standard"] = "--";
                            projItemFloorNewRow["Count"] = countVal;
                            projItemFloorNewRow["Price"] = priceVal;
                            projItemFloorMaterials.Rows.Add(projItemFloorNewRow);
                        }
                        //projItemFloorMaterials数据表
                        valList.Add(projItemFloorMaterials);
                    }
                    projMaterialsList = valList;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMaterial辅料界面,转换数据类型保存时出现问题,ChangeTypeSaveMaterials()." + ex.ToString());                
            }
        }

        /// <summary>
        /// Reverses ChangeTypeSaveMaterials: clears materialInfo and builds one ListView per
        /// DataTable, with headers from the table's column names and rows keyed by AutoNum. A null
        /// list returns before the clear, so materialInfo keeps its content. Tables with an empty
        /// or whitespace name are built but not stored, and a later table with the same name
        /// replaces an earlier one.
        /// </summary>
        public static void  ChangeTypeReadMaterials(List<DataTable>  projectMat)
        {
            try
            {
                if (projectMat == null)
                    return;
                materialInfo.Clear();
                foreach (DataTable projItemFloorMaterials in projectMat)
                {
                    ListView floorNewListView = new ListView();
                    floorNewListView.View = View.Details;
                    floorNewListView.BeginUpdate();     //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度
                    // Headers copy every table column, while each row writes Name, Standard, Count
                    // and Price in fixed order after AutoNum, so tables made by
                    // ChangeTypeSaveMaterials line up column by column.
                    foreach(DataColumn cloumVal in projItemFloorMaterials.Columns )
                      floorNewListView.Columns.Add(cloumVal.ColumnName);//分项的标头名字
                    foreach (DataRow rowVal in projItemFloorMaterials.Rows)
                    {
                        if (rowVal["AutoNum"] == null || rowVal["Name"] == null || rowVal["Count"] == null || rowVal["Price"] == null)
                            continue;
                        string autoNumbVal = rowVal["AutoNum"].ToString();
                            // AutoNum serves as both row key and first column text, and the
                            // following lines fetch the row through that key.
                            floorNewListView.Items.Add(autoNumbVal, autoNumbVal, 0);
                            floorNewListView.Items[autoNumbVal].SubItems.Add(rowVal["Name"].ToString());
                            if (rowVal["Standard"] != null)
                            { floorNewListView.Items[autoNumbVal].SubItems.Add(rowVal["Standard"].ToString()); }
                            else 
                            { floorNewListView.Items[autoNumbVal].SubItems.Add("--"); }                                                
                            floorNewListView.Items[autoNumbVal].SubItems.Add(rowVal["Count"].ToString());
                            // If converting or rounding the price throws, "0" is written for that
                            // row and the rest of the table is still built.
                            try
                            {
                                floorNewListView.Items[autoNumbVal].SubItems.Add(Math.Round(Utiltity.ConvertDouble(rowVal["Price"].ToString()), 2).ToString());
                            }
                            catch
                            {
                                floorNewListView.Items[autoNumbVal].SubItems.Add("0");
                            }
                    }
                    floorNewListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    floorNewListView.EndUpdate();
                    if (!string.IsNullOrEmpty(projItemFloorMaterials.TableName)&& (!string.IsNullOrWhiteSpace(projItemFloorMaterials.TableName)))
                    {
                        if (materialInfo.ContainsKey(projItemFloorMaterials.TableName))
                        {
                            materialInfo[projItemFloorMaterials.TableName] = floorNewListView;//如果新的有则替换旧的
                        }
                       else
                        materialInfo.Add(projItemFloorMaterials.TableName, floorNewListView);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMaterial辅料界面,转换数据类型保存时出现问题,ChangeTypeSaveMaterials()." + ex.ToString());
            }
        }

    }
}
