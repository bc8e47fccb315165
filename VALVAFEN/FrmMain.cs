/*
 * Builds a palette of air-conditioning equipment grouped by package level, lets the user drag
 * palette items onto the floor drawing, and paints the units already placed in a room.
 * LoadACResolutions fetches the packages for the configured area and a series, publishes them
 * through ACSysMag and resets the shared lookup tables. ToolBox_Load then turns each package's
 * sorts into ToolData entries and stacks one list-view panel per package inside pnl_Button. On a
 * drop, DragDropAC reads the ListViewItem back from the drag data. It uses the package named by
 * strCurrChooseACGroup, asks a DrawACUtil helper to place the unit, and records an AddCommand for
 * undo when the target unit list has grown. PaintAC draws a room's units, their error or selection
 * outlines and the indoor unit names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using System.Data;
using AlteVan;
using GarsaLin.Common;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        /// <summary>
        /// Exposes the container that ToolBox_Load clears and refills with one stacked panel per
        /// package.
        /// </summary>
        public Panel ButtonPanel
        {
            get { return pnl_Button; }
        }

        #region 前期空调选型使用

        #region 加载套餐及机型列表
        /// <summary>
        /// Series is passed straight to the resolution helper, and the area setting is converted to
        /// an int first. The load and the toolbox rebuild run in sequence, so the toolbox reflects
        /// whatever acGroupList holds after the fetch.
        /// </summary>
        public void LoadACResolutions(int Series)
        {
            try
            {
                // 加载相应级别的套餐
                List<IxdaRa.Resolution> resultionList = null;
                // A fresh list is created on every call, so packages from an earlier load are
                // dropped rather than accumulated. If the fetch or AddRange throws, this empty
                // list is what gets published and the toolbox is rebuilt with no packages.
                acGroupList = new List<IxdaRa.Resolution>();
                resultionList = AlteVan.ResolutionHelper.GetInstance().GetResolutions(Utiltity.ConvertInt(LocalSetting.SettingPar.AREA), Series);
                acGroupList.AddRange(resultionList);
            }
            catch (Exception ex)
            {
                // A failure is reported and logged but not rethrown, so the steps after the catch
                // still run.
                MessageBox.Show(Localization.GetShonMsg("3000"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中加载空调套餐时出现问题,LoadACResolutions()." + ex.ToString());
            }
            //写入系统睥气中以将数据传入到其他窗域中
            ACSysMag.acGroupList = acGroupList;
            //清空推子中的信息
            this.nameArr.Clear();
            // ToolBox_Load fills these tables with Add, and Hashtable.Add throws on a key it
            // already holds, so without this reset a second load with the same package levels
            // would fail.
            this.lstViewHash.Clear();
            this.panelHash.Clear();
            this.btnHash.Clear();
            this.name_Index.Clear();

            // Rebuilds the palette from the acGroupList just published.
            ToolBox_Load();
        }

        // 初始化ToolBox
        public void ToolBox_Load()
        {
            // For each package, the four sort lists are turned into a Hashtable from display name
            // to ToolData, stored in lstViewHash under the package level. Each level then gets a
            // 1-based index, and the panels are built and stacked. Any exception is reported with
            // message 3001 and logged, and pnl_Button is left in whatever state it had reached.
            try
            {
                if (acGroupList != null)
                {
                    foreach (IxdaRa.Resolution resoulation in acGroupList)
                    {
                        // nameArr keeps the load order of the levels, and the index loop below
                        // derives each level's number from that order.
                        nameArr.Add(resoulation.Level); 

                        // 加载 listview 控件
                        Hashtable toolInformation = new Hashtable();
                        // 分歧类型
                        List<IxdaRa.BranchSort> branchSorts = resoulation.BranchSorts;
                        // A package with a null sort list simply contributes no entries of that
                        // kind.
                        if (branchSorts != null)
                        {
                            foreach (IxdaRa.BranchSort branchSort in branchSorts)
                            {
                                ToolData toolData = new ToolData();
                                // The English name is used only when the language setting is
                                // "lang-en" and the English field is not the empty string.
                                // Otherwise the Chinese name is used, and it also becomes the
                                // Hashtable key.
                                toolData.name = LocalSetting.SettingPar.Language == "lang-en" && branchSort.SortEN != string.Empty ? branchSort.SortEN : branchSort.SortCN;
                                // Branch and mode images are .bmp files and indoor and outdoor
                                // images are .png files. If the file cannot be loaded,
                                // CreateListView falls back to none.bmp.
                                toolData.image = Application.StartupPath + "/images/ToolImage/" + branchSort.ImgName + ".bmp";
                                toolData.ID = branchSort.ID;
                                // Type controls which group CreateListView places the entry in and
                                // which DrawACUtil helper DragDropAC calls for it.
                                toolData.Type = "branch";
                                toolData.displayOrder = branchSort.DisplayOrder;
                                // Entries are keyed by display name across all four sorts of a
                                // package. A repeated name makes Hashtable.Add throw, which aborts
                                // the whole load into the catch below.
                                toolInformation.Add(toolData.name, toolData);
                            }
                        }
                        // 换气类型
                        List<IxdaRa.ModeConvertSort> regenerativeSorts = resoulation.ModeConvertSorts;
                        if (regenerativeSorts != null)
                        {
                            foreach (IxdaRa.ModeConvertSort regenerativeSort in regenerativeSorts)
                            {
                                ToolData toolData = new ToolData();
                                toolData.name = LocalSetting.SettingPar.Language == "lang-en" && regenerativeSort.SortEN != string.Empty ? regenerativeSort.SortEN : regenerativeSort.Sort;
                                toolData.image = Application.StartupPath + "/images/ToolImage/" + regenerativeSort.ImgName + ".bmp";
                                toolData.ID = regenerativeSort.ID;
                                toolData.Type = "mode";
                                toolData.displayOrder = regenerativeSort.DisplayOrder;
                                toolInformation.Add(toolData.name, toolData);
                            }
                        }
                        // 室内机类型
                        List<IxdaRa.IndoorSerial> indoorSorts = resoulation.IndoorSorts;
                        if (indoorSorts != null)
                        {
                            foreach (IxdaRa.IndoorSerial indoorSort in indoorSorts)
                            {
                                ToolData toolData = new ToolData();
                                toolData.name = LocalSetting.SettingPar.Language == "lang-en" && indoorSort.SubSerialEN != string.Empty ? indoorSort.SubSerialEN : indoorSort.SubSerial;
                                toolData.image = Application.StartupPath + "/images/ToolImage/" + indoorSort.ImgName + ".png";
                                toolData.ID = indoorSort.ID;
                                toolData.Type = "idac";
                                toolData.displayOrder = indoorSort.DisplayOrder;
                                toolInformation.Add(toolData.name, toolData);
                            }
                        }
                        // 室外机类型
                        List<IxdaRa.OutdoorSerial> outdoorSorts = resoulation.OutdoorSorts;
                        if (outdoorSorts != null)
                        {
                            foreach (IxdaRa.OutdoorSerial outdoorSort in outdoorSorts)
                            {
                                ToolData toolData = new ToolData();
                                toolData.name = LocalSetting.SettingPar.Language == "lang-en" && outdoorSort.SubSerialEN != string.Empty ? outdoorSort.SubSerialEN : outdoorSort.SubSerial;
                                toolData.image = Application.StartupPath + "/images/ToolImage/" + outdoorSort.ImgName + ".png";
                                toolData.ID = outdoorSort.ID;
                                // Outdoor entries get no Type or displayOrder. CreateListView
                                // lists only "branch", "idac" and "mode" entries, so these are
                                // stored in the table but never become list items.
                                toolInformation.Add(toolData.name, toolData);
                            }
                        }
                        // A repeated level across packages would throw here, because the key
                        // already exists.
                        lstViewHash.Add(resoulation.Level, toolInformation);
                    }
                }
                // Old panels are removed first, because the new ones are added at the same
                // location and would otherwise sit among stale ones.
                pnl_Button.Controls.Clear();
                // Maps each level to its 1-based position and leaves strCurrChooseACGroup on the
                // last level. For example, levels A, B, C give A=1, B=2, C=3 and a current package
                // of "C". With no packages, the loop does not run and strCurrChooseACGroup keeps
                // its previous value.
                for (int i = 1; i < nameArr.Count + 1; i++)
                {
                    //名为套餐名,传入序号为i.然后再试用该序号进行调用哈数
                    //名为name_Index 将套餐名和序号进行转换
                    name_Index.Add(nameArr[i - 1], i);
                    strCurrChooseACGroup = (string)nameArr[i-1];//当前套餐
                }

                // Packages whose tool table is empty get no panel, so panelHash can hold fewer
                // entries than name_Index.
                panelHash = CreatePanel(lstViewHash);
                //取出键值对
                foreach (DictionaryEntry de in panelHash)
                {
                    Panel pnl = (Panel)de.Value;
                    string key = (string)de.Key;
                    // The cast works because the index loop above stored an int for every level,
                    // and every panel key comes from those same levels.
                    int index = (int)name_Index[key];//套餐标号
                    int page = name_Index.Count; //套餐数量
                    int plnHeight = pnl_Button.ClientSize.Height;
                    // The width is fixed at 208 and the height fills pnl_Button's current client
                    // area. The Anchor set below keeps the height following later resizes.
                    pnl.Size = new Size(208, plnHeight);//208
                    int x =index * 30;
                    // Every panel sits at the same origin, so only visibility decides which one
                    // the user sees.
                    pnl.Location = new Point(0, 0);
                    pnl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    // Only the panel whose index equals the package count stays visible, which is
                    // the last loaded package and matches strCurrChooseACGroup. With 3 packages,
                    // panels 1 and 2 are hidden and panel 3 is shown. If that last package had no
                    // tools, it has no panel and nothing is visible.
                    if (index < name_Index.Count)
                    {
                        pnl.Visible = false; // 隐藏不是当前页
                    }
                    pnl_Button.Controls.Add(pnl);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("3001"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中初始化机型套餐列表时出现问题,ToolBox_Load()." + ex.ToString());
            }
        }

        /// <summary>
        /// 创建工作详细机型的列表
        /// </summary>
        /// <param name="toolInformation">工具内容</param>
        /// <returns>工具列表对象</returns>
        private ListView CreateListView(Hashtable toolInformation)
        {
            // Items are added in three passes, first branch, then indoor ("idac"), then mode. Each
            // pass is sorted by displayOrder, so the palette order does not depend on Hashtable
            // enumeration order.
            try
            {
                // 创建ListView控件
                ListView lv = new ListView();
                // 创建图片列表，用于控件显示图片
                ImageList images = new ImageList();

                // Every image is shown at 50x32 regardless of its file size.
                images.ImageSize = new Size(50, 32);
                lv.View = View.LargeIcon; // 设置成大图标显示
                lv.Dock = DockStyle.Fill;
                lv.Scrollable = true;

                #region 添加ToolBox控件根据displayOrder排序
                // The Hashtable values are copied into a list so they can be filtered and sorted
                // with LINQ. Hashtable itself gives no ordering.
                List<ToolData> toolDataList = new List<ToolData>();
                foreach (DictionaryEntry de in toolInformation)
                {
                    toolDataList.Add(de.Value as ToolData);
                }
                /*分歧*/
                foreach (ToolData branchToolData in toolDataList.FindAll(p => p.Type == "branch").OrderBy(p => p.displayOrder).ToList())
                {
                    ToolData toolData = branchToolData as ToolData;

                    // 创建单元条目
                    ListViewItem lviItem = new ListViewItem(toolData.name);

                    // 获取图片，有的话则用，没有的话用none.bmp表示
                    try
                    {
                        // If the item's image cannot be loaded, the placeholder none.bmp is used
                        // instead. If the placeholder also fails, the exception reaches the outer
                        // catch and the method returns null.
                        images.Images.Add(Image.FromFile(toolData.image));
                    }
                    catch
                    {
                        images.Images.Add(Image.FromFile(Application.StartupPath + "/images/ToolImage/none.bmp"));
                    }
                    // Each item adds exactly one image before this line, so Count - 1 is the index
                    // of the image just added for it.
                    lviItem.ImageIndex = images.Images.Count - 1;
                    lviItem.ToolTipText = lviItem.Text;

                    // DragDropAC reads this ToolData back from the dropped item to learn the
                    // unit's ID and Type.
                    lviItem.Tag = toolData;
                    lv.Items.Add(lviItem);
                }

                /*室内机*/
                foreach (ToolData indoorToolData in toolDataList.FindAll(p => p.Type == "idac").OrderBy(p => p.displayOrder).ToList())
                {
                    ToolData toolData = indoorToolData as ToolData;

                    // 创建单元条目
                    ListViewItem lviItem = new ListViewItem(toolData.name);

                    // 获取图片，有的话则用，没有的话用none.bmp表示
                    try
                    {
                        images.Images.Add(Image.FromFile(toolData.image));
                    }
                    catch
                    {
                        images.Images.Add(Image.FromFile(Application.StartupPath + "/images/ToolImage/none.bmp"));
                    }
                    lviItem.ImageIndex = images.Images.Count - 1;
                    lviItem.ToolTipText = lviItem.Text;

                    lviItem.Tag = toolData;
                    lv.Items.Add(lviItem);
                }
                /*换气*/
                foreach (ToolData modeToolData in toolDataList.FindAll(p => p.Type == "mode").OrderBy(p => p.displayOrder).ToList())
                {
                    ToolData toolData = modeToolData as ToolData;

                    // 创建单元条目
                    ListViewItem lviItem = new ListViewItem(toolData.name);

                    // 获取图片，有的话则用，没有的话用none.bmp表示
                    try
                    {
                        images.Images.Add(Image.FromFile(toolData.image));
                    }
                    catch
                    {
                        images.Images.Add(Image.FromFile(Application.StartupPath + "/images/ToolImage/none.bmp"));
                    }
                    lviItem.ImageIndex = images.Images.Count - 1;
                    lviItem.ToolTipText = lviItem.Text;

                    lviItem.Tag = toolData;
                    lv.Items.Add(lviItem);
                }
                #endregion

                // The image list is attached after all images are added, and its indexes line up
                // with the ImageIndex values set above.
                lv.LargeImageList = images;
                lv.MultiSelect = false;   // 设置为不能多选
                lv.ShowItemToolTips = true;  // 设置为显示提示信息
                lv.ForeColor = Color.FromArgb(0x62, 0x62, 0x62);
                lv.Font = new Font("微软雅黑", 9f);

                // 为lv控件中的项目添加拖动事件处理程序
                lv.ItemDrag += new ItemDragEventHandler(this.lvSelect_ItemDrag);
                return lv;
            }
            catch(Exception ex)
            {
                // On failure, the error is reported and logged and null is returned instead of a
                // list view.
                MessageBox.Show(Localization.GetShonMsg("3002"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中删除内机时出现问题,CreateListView()." + ex.ToString());
                return null;
            }
        }

        // 创建包含List的Panel
        private Hashtable CreatePanel(Hashtable lstViewHash)
        {
            // Returns a Hashtable from package level to a Panel holding that package's list view.
            // Levels whose tool table is empty are skipped, and the Panel created for them is
            // discarded.
            Hashtable ht = new Hashtable();

            foreach (DictionaryEntry de in lstViewHash)
            {
                Panel pnl = new Panel();
                ListView lv = null;

                Hashtable toolInformation = (Hashtable)de.Value;
                string level = (string)de.Key;;

                if (toolInformation.Count != 0)
                {
                    lv = CreateListView(toolInformation);
                    pnl.Controls.Add(lv);
                    lv.Dock = DockStyle.Fill;
                    ht.Add(de.Key, pnl);
                }
            }
            return ht;           
        }

        /// <summary>
        /// 拖拽空调
        /// </summary>
        /// <param name="e"></param>
        private void DragDropAC(DragEventArgs e)
        {
            // Nothing happens unless a floor is selected and the project is in drawing mode. The
            // drop point is converted to panel1 coordinates. A drop on the outer wall is ignored.
            // Otherwise the room test chooses between adding inside the current room and adding on
            // the floor outside any room. Any exception is reported with message 3003 and logged.
            try
            {
                if (currChooseFloor == null)
                {
                    return;
                }
                if (!currProject.IsDrawProject)
                {
                    return;
                }

                // A drop without a ListViewItem in its data fails on the Tag access below and ends
                // in the catch.
                ListViewItem currLvItem = (ListViewItem)(e.Data.GetData(typeof(System.Windows.Forms.ListViewItem)));

                // Converts the drop point from screen coordinates to panel1 coordinates.
                Point pt = panel1.PointToClient(new Point(e.X, e.Y));

                // 工具数据信息          
                ToolData toolData = currLvItem.Tag as ToolData;
                // Drops on an outer wall are discarded before any unit is created.
                if (IsChooseOutWall(pt.X, pt.Y))
                {
                    return;
                }
                // Inside a room, branch and mode units are tried first and then indoor units. Each
                // helper call is made only when the tool's Type matches.
                if (IsChooseRoom(pt.X, pt.Y))
                {
                    // 分歧添加
                    #region 套餐
                    if (acGroupList != null)
                    {
                        foreach (IxdaRa.Resolution resoulation in acGroupList)
                        {
                            // Only the package whose Level equals the current package name is
                            // used, so the helper looks up the tool ID in the right package.
                            if (resoulation.Level == this.strCurrChooseACGroup)//通过判断当前使用的套餐跟窗体中加载套餐的匹配来加载对应的套餐中机型
                            {
                                // The list size is taken before the helper runs. If it grew
                                // afterwards, the last element is taken to be the new unit and
                                // recorded for undo. For example, 2 before and 3 after records
                                // BranchUnitList[2].
                                this.beforeACNum = currChooseFloor.BranchUnitList.Count;
                                if (toolData.Type == "branch")
                                {
                                    if (DrawACUtil.GetBranchSort(resoulation, toolData.ID, pt, currChooseFloor, currChooseRoom))
                                    {
                                        int addedNum = currChooseFloor.BranchUnitList.Count;
                                        // A helper can return true without appending anything, and
                                        // then no undo command is recorded.
                                        if (addedNum > 0 && addedNum > beforeACNum)
                                        {
                                            BranchUnit addedUnit = currChooseFloor.BranchUnitList[addedNum - 1];
                                            AddCommand add = new AddCommand(addedUnit);
                                            m_undoManager.AddUndoCommand(add, this);
                                        }
                                        // Returning here stops the later regions from also trying
                                        // to place the same tool. A false result falls through to
                                        // the next check.
                                        return;
                                    }
                                } 
                                if (toolData.Type == "mode")
                                {
                                    // The count is snapshotted from the mode list here, because
                                    // the value taken above belongs to the branch list.
                                    this.beforeACNum = currChooseFloor.ModeConvertUnitList.Count;
                                    if (DrawACUtil.GetModeConvertSort(resoulation, toolData.ID, pt, currChooseFloor, currChooseRoom))
                                    {
                                        int addedNum = currChooseFloor.ModeConvertUnitList.Count;
                                        if (addedNum > 0 && addedNum > beforeACNum)
                                        {
                                            ModeConvertUnit addedUnit = currChooseFloor.ModeConvertUnitList[addedNum - 1];
                                            AddCommand add = new AddCommand(addedUnit);
                                            m_undoManager.AddUndoCommand(add, this);
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // 室内机添加
                    #region 套餐
                    if (acGroupList != null)
                    {
                        foreach (IxdaRa.Resolution resoulation in acGroupList)
                        {
                            if (resoulation.Level == this.strCurrChooseACGroup)
                            {
                                // Indoor units go into the room's own unit list, not the floor's,
                                // so the before and after counts are read from currChooseRoom.
                                if (toolData.Type == "idac")
                                {
                                    this.beforeACNum = currChooseRoom.IDACUnitList.Count;
                                    if (DrawACUtil.GetIndoorSort(currProject, currChooseFloor, resoulation, toolData.ID, pt, currChooseRoom))
                                    {
                                        int addedNum = currChooseRoom.IDACUnitList.Count;
                                        if (addedNum > 0 && addedNum > beforeACNum)
                                        {
                                            IDACUnit addedUnit = currChooseRoom.IDACUnitList[addedNum - 1];
                                            // Finds the view entry that shares the new unit's
                                            // dsKey so undo can remove both together. List.Find
                                            // returns null when there is no match, and that null
                                            // is passed on.
                                            ModelView.View_IDUS v1 = currChooseRoom.ListViewIDUS.Find(
                                               delegate(ModelView.View_IDUS u)
                                               {
                                                   return addedUnit._dsKey == u._IDUS.dsKey;
                                               });
                                            AddCommand add = new AddCommand(currChooseRoom, addedUnit, v1);
                                            m_undoManager.AddUndoCommand(add, this);
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                else 
                {
                    // 分歧添加
                    #region 套餐
                    if (acGroupList != null)
                    {
                        foreach (IxdaRa.Resolution resoulation in acGroupList)
                        {
                            if (resoulation.Level == this.strCurrChooseACGroup)
                            {
                                if (toolData.Type == "branch")
                                {
                                    this.beforeACNum = currChooseFloor.BranchUnitList.Count;
                                    if (DrawACUtil.GetBranchSort(resoulation, toolData.ID, pt, currChooseFloor, null))
                                    {
                                        int addedNum = currChooseFloor.BranchUnitList.Count;
                                        if (addedNum > 0 && addedNum > beforeACNum)
                                        {
                                            BranchUnit addedUnit = currChooseFloor.BranchUnitList[addedNum - 1];
                                            AddCommand add = new AddCommand(addedUnit);
                                            m_undoManager.AddUndoCommand(add, this);
                                        }
                                        // A unit placed outside a room changes the floor layout,
                                        // so it is recalculated before returning.
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }
                                if (toolData.Type == "mode")
                                {
                                    this.beforeACNum = currChooseFloor.ModeConvertUnitList.Count;
                                    if (DrawACUtil.GetModeConvertSort(resoulation, toolData.ID, pt, currChooseFloor, currChooseRoom))
                                    {
                                        int addedNum = currChooseFloor.ModeConvertUnitList.Count;
                                        if (addedNum > 0 && addedNum > beforeACNum)
                                        {
                                            ModeConvertUnit addedUnit = currChooseFloor.ModeConvertUnitList[addedNum - 1];
                                            AddCommand add = new AddCommand(addedUnit);
                                            m_undoManager.AddUndoCommand(add, this);
                                        }
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // 室外机添加
                    #region 套餐
                    if (acGroupList != null)
                    {
                        foreach (IxdaRa.Resolution resoulation in acGroupList)
                        {
                            if (resoulation.Level == this.strCurrChooseACGroup)
                            {
                                // This region does not check toolData.Type. Any tool that reaches
                                // it is first offered to GetOutdoorSort by its display text, and
                                // only a false result lets the indoor region below run.
                                beforeACNum = currChooseFloor.ODACUnitList.Count;
                                if (DrawACUtil.GetOutdoorSort(resoulation, currLvItem.Text, pt, currProject, currChooseFloor, null))
                                {
                                    int addedNum = currChooseFloor.ODACUnitList.Count;
                                    if (addedNum > 0 && addedNum > beforeACNum)
                                    {
                                        ODACUnit addedUnit = currChooseFloor.ODACUnitList[addedNum - 1];
                                        // The null cast selects the AddCommand overload whose
                                        // first parameter is a RoomUnit. The outdoor unit belongs
                                        // to no room.
                                        AddCommand add = new AddCommand((RoomUnit)null, addedUnit);
                                        m_undoManager.AddUndoCommand(add, this);
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    #endregion

                    // 室内机添加
                    #region 套餐
                    if (acGroupList != null)
                    {
                        foreach (IxdaRa.Resolution resoulation in acGroupList)
                        {
                            if (resoulation.Level == this.strCurrChooseACGroup)
                            {
                                // An indoor unit dropped outside a room gets a new rectangular
                                // room built at the drop point, and the unit is then placed inside
                                // it.
                                if (toolData.Type == "idac")
                                {
                                    RoomUnit room = new RoomUnit();
                                    room.RoomUnitId = Guid.NewGuid();
                                    room.FloorId = currChooseFloor.FloorId;
                                    // lengthA is the room's height. PaintAC draws the room as
                                    // Size(lengthB, lengthA).
                                    room.lengthA = 56;
                                    int x = pt.X;
                                    // When outdoor units exist and the drop lies left of the first
                                    // one, the room's X is moved to the X of the topmost room
                                    // (smallest Origin.Y), or to 810 if the floor has no rooms.
                                    // For example, with ODACUnitList[0] at X=600, a drop at X=300
                                    // and a topmost room at X=820, the new room goes to X=820. A
                                    // drop at X=650 keeps X=650.
                                    if (currChooseFloor.ODACUnitList.Count > 0)
                                    {
                                        if (x < currChooseFloor.ODACUnitList[0].Origin.X)
                                        {
                                            if (currChooseFloor.AllRoomUnit.Count > 0)
                                            {
                                                RoomUnit service = currChooseFloor.AllRoomUnit.OrderBy(o => o.Origin.Y).First();

                                                if (service != null)
                                                {
                                                    x = service.Origin.X;
                                                }
                                            }
                                            else
                                            {
                                                x = 810;
                                            }
                                        }
                                    }

                                    int y = pt.Y;
                                    Point newOrigin = new Point(x, y);

                                    room.Origin = newOrigin;
                                    room.RoomType = RoomTypeEnum.Rectangle;

                                    // The floor counter is incremented before use, so with RoomNum
                                    // at 4 the new room gets Num 5 and the name FloorName_Room_5.
                                    currChooseFloor.RoomNum += 1;
                                    room.Num = currChooseFloor.RoomNum;
                                    room.strRoomDIYName = currChooseFloor.FloorName + "_Room_" + (currChooseFloor == null ? 1 : currChooseFloor.RoomNum);

                                    if (currChooseFloor != null)
                                    {
                                        room.FloorNum = currChooseFloor.Num;//每个房间记录属于哪个工作区，哪一层
                                        // The room is set up in this order, first drawn as a
                                        // rectangle, then initialised, then given its unit views,
                                        // and only then added to the floor's rooms.
                                        DrawRoomUnit.NewDrawRoom(room, "矩形房间");
                                        room.Init();
                                        View_Common.InitUnitRoom(room);

                                        currChooseFloor.AllRoomUnit.Add(room);
                                    }

                                    // Creating the room is recorded as its own undo command before
                                    // the indoor unit is placed. Undoing the unit leaves the room
                                    // in place, and if the placement below fails, the room and its
                                    // undo entry stay.
                                    AddCommand add = new AddCommand(room);
                                    m_undoManager.AddUndoCommand(add, this);
                                    // The new room becomes the current room so that GetIndoorSort
                                    // places the unit into it.
                                    currChooseRoom = room;

                                    this.beforeACNum = currChooseRoom.IDACUnitList.Count;
                                    // The indoor unit is placed 7 to the right of and 6 below the
                                    // drop point.
                                    pt.X += 7;
                                    pt.Y += 6;
                                    if (DrawACUtil.GetIndoorSort(currProject, currChooseFloor, resoulation, toolData.ID, pt, currChooseRoom))
                                    {
                                        int addedNum = currChooseRoom.IDACUnitList.Count;
                                        if (addedNum > 0 && addedNum > beforeACNum)
                                        {
                                            IDACUnit addedUnit = currChooseRoom.IDACUnitList[addedNum - 1];
                                            ModelView.View_IDUS v1 = currChooseRoom.ListViewIDUS.Find(
                                               delegate(ModelView.View_IDUS u)
                                               {
                                                   return addedUnit._dsKey == u._IDUS.dsKey;
                                               });
                                            AddCommand add1 = new AddCommand(currChooseRoom, addedUnit, v1);
                                            m_undoManager.AddUndoCommand(add1, this);
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("3003"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中拖拽空调时出现错误,DragDropAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// 绘制图空调
        /// </summary>
        /// <param name="g"></param>
        /// <param name="room"></param>
        private void PaintAC(Graphics g, RoomUnit room)
        {
            // Draws in this order: the room's error outline, branch units, mode converters, indoor
            // units, and then the indoor unit names. Later drawings sit on top of earlier ones.
            // Any exception is reported with message 3004 and logged.
            try
            {
                Pen pen = new Pen(Color.Red, 2);
                Pen penBlue = new Pen(Color.Blue, 1);

                if (room.ErrorMsg.Count > 0)
                {
                    // A room with any error message gets a 2-pixel red outline whose width is
                    // lengthB and height is lengthA.
                    g.DrawRectangle(pen, new Rectangle(room.Origin, new Size(room.lengthB, room.lengthA)));
                }

                Image ima;
                foreach (BranchUnit un in room.BranchUnitList)
                {
                    //根据图片名称得到图片
                    ima = ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + (string.IsNullOrEmpty(un.ImageName) ? un.Sort : un.ImageName) + ".png");
                    g.DrawImage(ima, new Rectangle(un.Origin, new Size(un.Width, un.Length)));
                    // Branch and mode units with errors get the thin blue outline, while indoor
                    // units with errors get the red one.
                    if (un.ErrorMsg.Count > 0)
                    {
                        g.DrawRectangle(penBlue, new Rectangle(un.Origin, new Size(un.Width, un.Length)));
                    }
                }

                foreach (ModeConvertUnit un in room.ModeConvertList)
                {
                    ima = ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + un.ImageName + ".png");
                    // At a corner of 180, a separate "_R" image is loaded instead of rotating. Any
                    // other corner value rotates the image through OverturnImage by reference.
                    if (un.Corner != 180)
                    {
                        ImgUtil.OverturnImage(ref ima, un.Corner);
                    }
                    else
                    {
                        ima = ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + un.ImageName + "_R.png");
                    }
                    g.DrawImage(ima, new Rectangle(un.Origin, new Size(un.Width, un.Length)));
                    if (un.ErrorMsg.Count > 0)
                    {
                        g.DrawRectangle(penBlue, new Rectangle(un.Origin, new Size(un.Width, un.Length)));
                    }
                }

                List<IDACUnit> lstTemp = room.IDACUnitList;
                foreach (IDACUnit un in lstTemp)
                {
                    ima = ImageBufferHelper.GetImageByKey(Application.StartupPath + "/Pic/" + un.ImgName + ".png");
                    // Indoor images are passed to OverturnImage for every unit, whatever its
                    // Corner value.
                    ImgUtil.OverturnImage(ref ima, un.Corner);
                    g.DrawImage(ima, new Rectangle(un.Origin, new Size(un.Width, un.Length)));
                    if (un.ErrorMsg.Count > 0)
                    {
                        g.DrawRectangle(pen, new Rectangle(un.Origin, new Size(un.Width, un.Length)));
                    }
                    // A unit selected by a frame gets a blue outline drawn after the red error
                    // outline, so both can appear together.
                    if (un.IsFrameChoose)
                    {
                        g.DrawRectangle(penBlue, new Rectangle(un.Origin, new Size(un.Width, un.Length)));
                    }
                }

                //画室内机的名称
                List<ModelView.View_IDUS> ListIDUS = room.ListViewIDUS;
                foreach (ModelView.View_IDUS currIDUS in ListIDUS)
                {
                    Font f = new Font("Arial", 8);
                    SolidBrush brush = new SolidBrush(Color.Black);
                    // A name is drawn only when the view has a selected model row. The name is
                    // placed at the unit's X plus the room's lengthB and at the unit's Y plus 9.
                    db5DataSet.idusRow ir = currIDUS.GetSelectModelItem();
                    if (ir != null)
                    {
                        string str1 = ir.NameCustomer;
                        g.DrawString(str1, f, brush, new PointF(currIDUS.IN_Unit.Origin.X + room.lengthB, currIDUS.IN_Unit.Origin.Y + 9));
                    }
                }
                pen.Dispose();
                penBlue.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(Localization.GetShonMsg("3004"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中绘制图空调时出现问题,PaintAC()." + e1.ToString());
            }
        }
        #endregion

        #endregion

    }
}
