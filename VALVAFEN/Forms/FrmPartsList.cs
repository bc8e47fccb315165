/*
 * Shows a parts list of the controllers attached to each indoor unit, one grid row per unit. Users
 * can edit those controllers and group-control assignments by double-clicking cells. Two InitData
 * overloads rebuild a DataTable from the floors and the project's group links: one for every
 * floor, one for the floor picked in the combo box. The double-click handler opens a picker dialog
 * and writes the result back through ControlChange or the project's group lists, then rebuilds the
 * whole table. Load binds the combo box first and fills the grid second, so the all-floor table is
 * the one shown at the end of loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    public partial class FrmPartsList : MyForm
    {

        /// <summary>
        /// Floors read by InitData(ProjectInfo) and searched by ControlChange; set from the project
        /// in the constructor, then replaced by View_Common.GetAllFloor() in BindSystem during
        /// Load.
        /// </summary>
        List<Floor> Allfloor;
        /// <summary>
        /// currproject and projectTmp hold the same ProjectInfo reference passed to the
        /// constructor; group edits go through currproject and grid rebuilds read projectTmp.
        /// </summary>
        ProjectInfo currproject;
        ProjectInfo projectTmp;
        public FrmPartsList(ProjectInfo project)
        {
            InitializeComponent();
            currproject = project;
            Allfloor = currproject.AllFloor;
            projectTmp = project;
            // Form-level double buffering reduces flicker when the large grid repaints on resize.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            //使用反射设置DataGridView双缓冲
            Type dgvtype = dvgparts.GetType();
            // DoubleBuffered is not public on DataGridView, so it can only be set through
            // reflection with the NonPublic flag.
            System.Reflection.PropertyInfo pi = dgvtype.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dvgparts, true, null);
        }

        /// <summary>
        /// Builds one row per indoor unit on every floor in the Allfloor field. Each controller
        /// column is a "name x quantity" list joined by ';'. The table is rebound to dvgparts,
        /// whose column DataPropertyNames match these DataColumn names.
        /// </summary>
        private void InitData(ProjectInfo project)
        {
            List<GroupIdus> groupidlist = project.groupIdusList;
            // Column names must stay identical to the DataPropertyName values set in the designer,
            // or the grid cells bind empty.
            DataTable dts = new DataTable();
            dts.Columns.Add(new DataColumn("System"));
            dts.Columns.Add(new DataColumn("IdusName"));
            dts.Columns.Add(new DataColumn("IdusID"));
            dts.Columns.Add(new DataColumn("SystemNum"));
            dts.Columns.Add(new DataColumn("Remote"));
            dts.Columns.Add(new DataColumn("Linecontrol"));
            dts.Columns.Add(new DataColumn("RomoteReciever"));
            dts.Columns.Add(new DataColumn("Control"));

            foreach (Floor item in Allfloor)
            {
                List<View_IDUS> lstviewidus = View_IDUS.GetAllIdus(item);
                foreach (View_IDUS model in lstviewidus)
                {
                    // Types 1, 2 and 3 are remote, wired controller and receiver board, matching
                    // the Remote, Linecontrol and RomoteReciever columns. Each list is null when
                    // the unit has no entry of that type; otherwise it keeps only entries with a
                    // non-null name.
                    List<IdacController> lstIdacctroll = model.IdacControllerList;

                    // 获取遥控器名字和数量
                    List<IdacController> lstRemote = (lstIdacctroll.Count != 0) && (lstIdacctroll.Where(o => o.ControllerType == 1).ToList().Count > 0) ?
                        lstIdacctroll.Where(o => o.ControllerType == 1 && (o.ControllerName != null)).ToList() : null;


                    // 获取线控器名字和数量
                    List<IdacController> lstcontrol = (lstIdacctroll.Count != 0) && (lstIdacctroll.Where(o => o.ControllerType == 2).ToList().Count > 0) ?
                        lstIdacctroll.Where(o => o.ControllerType == 2 && (o.ControllerName != null)).ToList() : null;

                    // 获取遥控接收灯板名
                    List<IdacController> lstReciver = (lstIdacctroll.Count != 0) && (lstIdacctroll.Where(o => o.ControllerType == 3).ToList().Count > 0) ?
                     lstIdacctroll.Where(o => o.ControllerType == 3 && (o.ControllerName != null)).ToList() : null;

                    // 获取集中控制的名字和数量
                    List<GroupIdus> lstGroup = groupidlist != null && groupidlist.Where(o => o.IdusId == model.IN_Unit.IDACUnitId).ToList().Count > 0 ? groupidlist.Where(o => o.IdusId == model.IN_Unit.IDACUnitId).ToList() : null;



                    // Units for which GetSelectModelItem returns null get no row at all, so they
                    // cannot be edited from this form.
                    AlteVan.db5DataSet.idusRow idrow = model.GetSelectModelItem();
                    if (idrow != null)
                    {
                        DataRow dr = dts.NewRow();

                        dr["System"] = item.FloorName;
                        dr["IdusName"] = idrow.NameCustomer;
                        // The hidden IdusID column carries the unit's Guid; the double-click
                        // handler reads it back to find the unit again.
                        dr["IdusID"] = model.IN_Unit.IDACUnitId;
                        dr["SystemNum"] = model.IN_Unit.SystemNum;
                        string remote = string.Empty;
                        if (lstRemote != null)
                        {
                            foreach (IdacController iac in lstRemote)
                            {
                                // Each entry appends a trailing ';'. For example, A (qty 2) and B
                                // (qty 1) produce "A x 2;B x 1;".
                                remote = remote + iac.ControllerName + " x " + iac.Quantity + ";";
                            }
                        }
                        // Drops the final ';', so "A x 2;B x 1;" becomes "A x 2;B x 1". An empty
                        // string stays empty because Substring is skipped.
                        dr["Remote"] = remote != string.Empty ? remote.Substring(0, remote.Length - 1) : string.Empty;
                        string linecontrol = string.Empty;
                        if (lstcontrol != null)
                        {
                            foreach (IdacController ic in lstcontrol)
                            {
                                linecontrol = linecontrol + ic.ControllerName + " x " + ic.Quantity + ";";
                            }
                        }
                        dr["Linecontrol"] = (linecontrol != string.Empty) ? linecontrol.Substring(0, linecontrol.Length - 1) : string.Empty;

                        string romoteReciever = string.Empty;
                        if (lstReciver != null)
                        {
                            foreach (IdacController ir in lstReciver)
                            {
                                romoteReciever = romoteReciever + ir.ControllerName + " x " + ir.Quantity + ";";
                            }
                        }
                        dr["RomoteReciever"] = (romoteReciever != string.Empty) ? romoteReciever.Substring(0, romoteReciever.Length - 1) : string.Empty;

                        // Unlike the controller columns, this text comes from Getstrbylist and
                        // starts with ';'.
                        dr["Control"] = Getstrbylist(lstGroup);
                        dts.Rows.Add(dr);
                    }
                }
                // The same table is rebound after each floor, so the grid ends up showing the rows
                // of all floors. If Allfloor is empty, the grid's data source is left unchanged.
                dvgparts.DataSource = dts;
            }
        }

        /// <summary>
        /// Reloads Allfloor from View_Common and binds it to the system combo box, showing
        /// FloorName and using ID as the value. When the floor list is null, the combo box is left
        /// as it was.
        /// </summary>
        private void BindSystem()
        {
            Allfloor = View_Common.GetAllFloor();
            try
            {
                if (Allfloor != null)
                {
                    // Clearing the data source first lets ValueMember and DisplayMember be changed
                    // before the list is bound again.
                    cbsystem.DataSource = null;
                    cbsystem.ValueMember = "ID";
                    cbsystem.DisplayMember = "FloorName";
                    cbsystem.DataSource = Allfloor;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Binding the combo box can trigger its selection handler, which shows a single floor.
        /// Calling InitData afterwards puts the all-floor table in the grid.
        /// </summary>
        private void FrmPartsList_Load(object sender, EventArgs e)
        {
            BindSystem();
            InitData(projectTmp);
        }

        /// <summary>
        /// Flattens floor, room unit and indoor unit into one list in that nesting order.
        /// ControlChange uses it to look units up by Guid.
        /// </summary>
        public static List<View_IDUS> GetAllSystemIdus(List<Floor> Allfloors)
        {
            List<View_IDUS> idulist = new List<View_IDUS>();
            foreach (Floor floor in Allfloors)
            {
                foreach (RoomUnit roomunit in floor.AllRoomUnit)
                {
                    foreach (View_IDUS idus in roomunit.ListViewIDUS)
                    {
                        idulist.Add(idus);
                    }
                }
            }
            return idulist;
        }

        /// <summary>
        /// Returns the project's groupIdusList as the property gives it; callers read it, modify
        /// its items and add to it.
        /// </summary>
        public static List<GroupIdus> GroupIdusList(ProjectInfo project)
        {
            List<GroupIdus> groupidulist =  project.groupIdusList;
            return groupidulist;
        }

        /// <summary>
        /// Returns the project's groupList as the property gives it; the double-click handler
        /// indexes it and adds new groups to it.
        /// </summary>
        public static List<Group> GroupList(ProjectInfo project)
        {
            List<Group> dlist = project.groupList;
            return dlist;
        }

        /// <summary>
        /// NewControllerName and NewNum are parallel ';'-separated lists paired by index; for
        /// example, "A;B" with "1;2" gives A quantity 1 and B quantity 2. Only controllers of the
        /// given type on the unit with IdusId are changed. The method returns true once the first
        /// matching unit is handled. It returns false when no unit matches, or when an exception is
        /// caught and shown.
        /// </summary>
        private bool ControlChange(string NewControllerName, string NewNum, Guid IdusId, int type)
        {
            try
            {
                List<View_IDUS> idulist = new List<View_IDUS>();
                idulist = GetAllSystemIdus(Allfloor);
                // Null means no indoor unit on any loaded floor has this Guid, which leads to the
                // false return.
                List<View_IDUS> lstIdus = (idulist != null) && (idulist.Where(o => o.IN_Unit.IDACUnitId == IdusId).ToList().Count > 0) ? idulist.Where(o => o.IN_Unit.IDACUnitId == IdusId).ToList() : null;
                // RemoveEmptyEntries drops blank pieces, so an empty or ";" input gives zero
                // names. Against any existing count, that takes the first branch and removes every
                // controller of this type.
                string[] ControllerName = NewControllerName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string[] Num = NewNum.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (lstIdus != null)
                {
                    for (int i = 0; i < lstIdus.Count; i++)
                    {
                        // This is a filtered copy of the unit's list. Removing items from the unit
                        // must go through IdacControllerList, while changing fields on these items
                        // changes the shared objects.
                        List<IdacController> lstIdacController = lstIdus[i].IdacControllerList.Where(o => o.ControllerType == type).ToList();
                        // When the unit already has at least as many controllers of this type as
                        // names came back, they are overwritten by position. The first existing
                        // entry takes the first name, and so on. All of them are marked
                        // non-standard, and entries beyond the returned names are removed.
                        if (lstIdacController.Count >= ControllerName.Length)
                        {
                            for (int ix = 0; ix < ControllerName.Length; ix++)
                            {

                                lstIdacController[ix].ControllerName = ControllerName[ix];
                                lstIdacController[ix].Quantity = Utiltity.ConvertInt(Num[ix]);
                                lstIdacController[ix].IsStandard = false;

                            }
                            for (int ix = ControllerName.Length; ix < lstIdacController.Count; ix++)
                            {
                                lstIdus[i].IdacControllerList.Remove(lstIdacController[ix]);
                            }
                        }
                        else if (lstIdacController == null || lstIdacController.Count == 0 || (lstIdacController.Count < ControllerName.Length))
                        {
                            // Reached when fewer controllers of this type exist than names
                            // returned. Each name updates an existing entry with the same name, or
                            // else becomes a new entry. If Num has fewer pieces than names, Num[j]
                            // throws and the catch below returns false.
                            for (int j = 0; j < ControllerName.Length; j++)
                            {
                                
                                // Matching is by exact name. With existing [A] and names "A;B", A
                                // is updated in place and B is added as a new entry.
                                IdacController existing = lstIdacController.Find(o => o.ControllerName == ControllerName[j]);
                                if (existing != null)
                                {
                                    existing.ControllerName = ControllerName[j];
                                    existing.Quantity = Utiltity.ConvertInt(Num[j]);
                                    existing.IsStandard = false;
                                }
                                else 
                                {
                                    IdacController Idaccontroller = new IdacController();
                                    Idaccontroller.ControllerName = ControllerName[j];
                                    Idaccontroller.ControllerType = type;
                                    Idaccontroller.IsStandard = false;
                                    Idaccontroller.Quantity = Utiltity.ConvertInt(Num[j]);
                                    // New entries with quantity 0 are not added, while existing
                                    // entries updated above keep a 0 quantity.
                                    if (Idaccontroller.Quantity != 0)
                                    {
                                        lstIdus[i].IdacControllerList.Add(Idaccontroller);
                                    }
                                }
                            }
                        }
                        // Returning inside the loop means only lstIdus[0] is ever updated.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception text, then falls through to return false, so the caller also
                // shows its own message.
                MessageBox.Show(ex.Message);

            }
            return false;
        }

        /// <summary>
        /// Joins group name and control model for each linked group, with ';' before every entry.
        /// For example, groups G1/M1 and G2/M2 give ";G1M1;G2M2". A null or empty list gives an
        /// empty string.
        /// </summary>
        private string Getstrbylist(List<GroupIdus> lstGroup)
        {
            string str = string.Empty;
            if (lstGroup == null || lstGroup.Count == 0)
            {
                str = string.Empty;
            }
            else
            {
                foreach (GroupIdus g in lstGroup)
                {
                    str = str + ";" + g.GroupName + g.ControlModel;
                }
            }
            return str;
        }

        /// <summary>
        /// Opens the matching editor for the first selected cell, chosen by its column Name. The
        /// result is written into the project, and the grid is rebuilt from all floors, even when
        /// the dialog is cancelled.
        /// </summary>
        private void dvgparts_DoubleClick(object sender, EventArgs e)
        {
            if (dvgparts.SelectedCells.Count > 0)
            {
                // Remote cell: the current cell text and the unit's model name seed the dialog.
                // Type 1 tells both Frmcontrol and ControlChange which controller kind is being
                // edited.
                if (dvgparts.SelectedCells[0].OwningColumn.Name == "ColRemote")
                {
                    DataGridViewRow dr = dvgparts.SelectedCells[0].OwningRow;
                    //双击遥控器 选定遥控器型号窗口
                    string modelName = dr.Cells["Colidusmodel"].Value.ToString();
                    string controlName = dvgparts.SelectedCells[0].Value.ToString();
                    Frmcontrol frm = new Frmcontrol(controlName, modelName, 1);
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        //绑定值名控制器名
                        string ControlName = frm.ControlName;
                        string Num = frm.Num;
                        // The hidden IdusID cell is converted back to a Guid so ControlChange can
                        // find the same unit across Allfloor.
                        Guid IdusId = Common.Utiltity.ConvertStringToGuid(dr.Cells["IdusID"].Value);
                        int type = 1;
                        if (!ControlChange(ControlName, Num, IdusId, type))
                        {
                            MessageBox.Show(Localization.GetShonMsg("1036"));
                        }
                    }
                    // Rebuilding replaces the table, so a floor filter chosen in the combo box is
                    // dropped after any edit.
                    InitData(projectTmp);
                }
                if (dvgparts.SelectedCells[0].OwningColumn.Name == "collinecontrol")
                {
                    DataGridViewRow dr = dvgparts.SelectedCells[0].OwningRow;
                    string modelName = dr.Cells["Colidusmodel"].Value.ToString();
                    string controlName = dvgparts.SelectedCells[0].Value.ToString();
                    Frmcontrol frm = new Frmcontrol(controlName, modelName, 2);
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        //绑定值名控制器名
                        string ControlName = frm.ControlName;
                        string Num = frm.Num;
                        Guid IdusId = Common.Utiltity.ConvertStringToGuid(dr.Cells["IdusID"].Value);
                        int type = 2;
                        if (!ControlChange(ControlName, Num, IdusId, type))
                        {
                            MessageBox.Show(Localization.GetShonMsg("1036"));
                        }
                    }
                    InitData(projectTmp);
                }
                if (dvgparts.SelectedCells[0].OwningColumn.Name == "ColRomoteReciever")
                {
                    DataGridViewRow dr = dvgparts.SelectedCells[0].OwningRow;
                    string controlName = dvgparts.SelectedCells[0].Value.ToString();
                    string modelName = dr.Cells["Colidusmodel"].Value.ToString();
                    Frmcontrol frm = new Frmcontrol(controlName, modelName, 3);
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        //绑定值名控制器名
                        string ControlName = frm.ControlName;
                        string Num = frm.Num;
                        Guid IdusId = Common.Utiltity.ConvertStringToGuid(dr.Cells["IdusID"].Value);
                        int type = 3;
                        if (!ControlChange(ControlName, Num, IdusId, type))
                        {
                            MessageBox.Show(Localization.GetShonMsg("1036"));
                        }
                    }
                    InitData(projectTmp);
                }
                // Group-control cell. Non-empty text edits the unit's existing group link, and
                // empty text creates a new group and link. Any exception in this branch is caught
                // and ignored, and the grid is still rebuilt.
                if (dvgparts.SelectedCells[0].OwningColumn.Name == "Colcontrol")
                {
                    try
                    {
                        DataGridViewRow dr = dvgparts.SelectedCells[0].OwningRow;
                        string controlName = dvgparts.SelectedCells[0].Value.ToString();
                        string modelName = dr.Cells["Colidusmodel"].Value.ToString();
                        Guid IdusId = Common.Utiltity.ConvertStringToGuid(dr.Cells["IdusID"].Value);
                        string SysNum = dr.Cells["SystemNum"].Value.ToString();
                        // Group text is empty only when the unit has no GroupIdus entry, because
                        // Getstrbylist always adds at least ';' when a link exists.
                        if (controlName != "")
                        {
                            Group _Group = GroupList(currproject)[0];
                            Frmcontrol frm = new Frmcontrol(controlName, modelName, 4);//集中控制器。
                            //绑定值名控制器名
                            if (DialogResult.OK == frm.ShowDialog())
                            {
                                string control = frm.control;
                                string controlModel = frm.controlModel;
                                // Only the first link for this unit is renamed, even if the unit
                                // has several.
                                List<GroupIdus> lstgi = GroupIdusList(currproject).Where(o => o.IdusId == IdusId).ToList();
                                lstgi[0].GroupName = control;
                                lstgi[0].ControlModel = controlModel;
                            }
                        }
                        else
                        {
                            // Empty cell text is passed to the add dialog, which supplies a new
                            // Group through its _Group property.
                            FrmAddTemPGoup frm = new FrmAddTemPGoup(controlName);
                            if (DialogResult.OK == frm.ShowDialog())
                            {
                                List<Group> grouplist = GroupList(currproject);
                                List<GroupIdus> groupidus = GroupIdusList(currproject);
                                // The new Group and the GroupIdus linking it to this unit are both
                                // appended, so the link's GroupId, IdusId and SystemNum point at
                                // them.
                                grouplist.Add(frm._Group);
                                GroupIdus g = new GroupIdus();
                                g.Id = Guid.NewGuid();
                                g.GroupId = frm._Group.Id;
                                g.IdusId = IdusId;
                                g.SystemNum = SysNum;
                                g.GroupName = frm._Group.Control;
                                g.ControlModel = frm._Group.ControlModel;
                                groupidus.Add(g);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Runs whether or not the dialog returned OK or an exception was swallowed
                    // above.
                    InitData(projectTmp);
                }

            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally and reports OK to the
        /// caller.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the grid contents to an .xlsx file through NPOIHelper on a sheet named by the
        /// form title. The button is hidden in the designer, so this runs only if it is made
        /// visible elsewhere.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Filter shows "Excel 文件(*.Excel)" and matches *.xlsx; a fresh dialog has no file
                // name, so the default name is always filled in.
                string strFilter = "Excel 文件(*.Excel)|*.xlsx;" + "||";
                SaveFileDialog file1 = new SaveFileDialog();
                if (string.IsNullOrEmpty(file1.FileName)) file1.FileName = "Detault";
                file1.Filter = strFilter;
                if (file1.ShowDialog() == DialogResult.OK)
                {
                    DataTable dt = new DataTable();
                    // Exports what the grid currently shows, so a single-floor filter limits the
                    // file to that floor.
                    dt = Getdt(dvgparts);

                    string filename = file1.FileName;
                    GarsaLin.Common.NPOIHelper.Export(dt, "配件清单", filename);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Copies each grid row into a table whose column names are the Chinese header texts. The
        /// hidden IdusID is left out. Convert.ToString turns null cell values into empty strings.
        /// </summary>
        private DataTable Getdt(DataGridView dgv)
        {
            DataTable dts = new DataTable();
            dts.Columns.Add(new DataColumn("系统标识"));
            dts.Columns.Add(new DataColumn("内机型号"));
            dts.Columns.Add(new DataColumn("内机标识"));
            dts.Columns.Add(new DataColumn("遥控器"));
            dts.Columns.Add(new DataColumn("线控器"));
            dts.Columns.Add(new DataColumn("遥控接收灯板"));
            dts.Columns.Add(new DataColumn("集中控制方案"));

            // AllowUserToAddRows is false, so every row here is a real data row with no
            // placeholder new row.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                DataRow dr = dts.NewRow();
                // Cells are read by grid column Name, not DataPropertyName, so renaming a column
                // in the designer breaks this lookup.
                dr["系统标识"] = Convert.ToString(dgv.Rows[i].Cells["colsystem"].Value);
                dr["内机型号"] = Convert.ToString(dgv.Rows[i].Cells["Colidusmodel"].Value);
                dr["内机标识"] = Convert.ToString(dgv.Rows[i].Cells["SystemNum"].Value);
                dr["遥控器"] = Convert.ToString(dgv.Rows[i].Cells["ColRemote"].Value);
                dr["线控器"] = Convert.ToString(dgv.Rows[i].Cells["collinecontrol"].Value);
                dr["遥控接收灯板"] = Convert.ToString(dgv.Rows[i].Cells["ColRomoteReciever"].Value);
                dr["集中控制方案"] = Convert.ToString(dgv.Rows[i].Cells["Colcontrol"].Value);
                dts.Rows.Add(dr);
            }
            return dts;
        }
        /// <summary>
        /// Looks up the selected floor by its display text in a fresh GetAllFloor() result and
        /// shows only that floor. With duplicate floor names, Find returns the first match.
        /// </summary>
        private void cbsystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sysName = cbsystem.Text;
            Floor curfloor = VALVAFEN.ModelView.View_Common.GetAllFloor().Find(p => p.FloorName == sysName);
            InitData(projectTmp, curfloor);
        }

        /// <summary>
        /// 加载系统
        /// </summary>
        /// <param name="project"></param>
        /// <param name="curfloor"></param>
        private void InitData(ProjectInfo project, Floor curfloor)
        {

            // This local list shadows the Allfloor field, so only the chosen floor is shown and
            // the field stays unchanged.
            List<Floor> Allfloor = new List<Floor>();
            Allfloor.Add(curfloor);
            List<GroupIdus> groupidlist = project.groupIdusList;
            DataTable dts = new DataTable();
            dts.Columns.Add(new DataColumn("System"));
            dts.Columns.Add(new DataColumn("IdusName"));
            dts.Columns.Add(new DataColumn("IdusID"));
            dts.Columns.Add(new DataColumn("SystemNum"));
            dts.Columns.Add(new DataColumn("Remote"));
            dts.Columns.Add(new DataColumn("Linecontrol"));
            dts.Columns.Add(new DataColumn("RomoteReciever"));
            dts.Columns.Add(new DataColumn("Control"));

            foreach (Floor item in Allfloor)
            {
                List<View_IDUS> lstviewidus = View_IDUS.GetAllIdus(item);
                foreach (View_IDUS model in lstviewidus)
                {
                    List<IdacController> lstIdacctroll = model.IdacControllerList;

                    // 获取遥控器名字和数量
                    IdacController lstRemote = (lstIdacctroll.Count != 0) && (lstIdacctroll.Where(o => o.ControllerType == 1).ToList().Count > 0) ?
                        lstIdacctroll.Where(o => o.ControllerType == 1).ToList()[0] : null;


                    // 获取线控器名字和数量
                    IdacController lstcontrol = (lstIdacctroll.Count != 0) && (lstIdacctroll.Where(o => o.ControllerType == 2).ToList().Count > 0) ?
                        lstIdacctroll.Where(o => o.ControllerType == 2).ToList()[0] : null;

                    // 获取遥控接收灯板名
                    IdacController lstReciver = (lstIdacctroll.Count != 0) && (lstIdacctroll.Where(o => o.ControllerType == 3).ToList().Count > 0) ?
                     lstIdacctroll.Where(o => o.ControllerType == 3).ToList()[0] : null;

                    // 获取集中控制的名字和数量
                    List<GroupIdus> lstGroup = groupidlist != null && groupidlist.Where(o => o.IdusId == model.IN_Unit.IDACUnitId).ToList().Count > 0 ? groupidlist.Where(o => o.IdusId == model.IN_Unit.IDACUnitId).ToList() : null;



                    AlteVan.db5DataSet.idusRow idrow = model.GetSelectModelItem();
                    if (idrow != null)
                    {
                        DataRow dr = dts.NewRow();

                        dr["System"] = item.FloorName;
                        dr["IdusName"] = idrow.Name;
                        dr["IdusID"] = model.IN_Unit.IDACUnitId;
                        dr["SystemNum"] = model.IN_Unit.SystemNum;
                        // string.Join adds no trailing separator, and empty names are skipped as
                        // well as nulls. The text matches the all-floor version except where an
                        // entry's name is empty.
                        dr["Remote"] = string.Join(";", lstIdacctroll.Where(o => o.ControllerType == 1 && !string.IsNullOrEmpty(o.ControllerName)).Select(o => o.ControllerName + " x " + o.Quantity).ToArray());
                        dr["Linecontrol"] = string.Join(";", lstIdacctroll.Where(o => o.ControllerType == 2 && !string.IsNullOrEmpty(o.ControllerName)).Select(o => o.ControllerName + " x " + o.Quantity).ToArray());
                        dr["RomoteReciever"] = string.Join(";", lstIdacctroll.Where(o => o.ControllerType == 3 && !string.IsNullOrEmpty(o.ControllerName)).Select(o => o.ControllerName + " x " + o.Quantity).ToArray());
                        // Only the first group link is shown, with no leading ';', while the
                        // all-floor overload lists every link. This overload also takes IdusName
                        // from idrow.Name rather than NameCustomer.
                        dr["Control"] = (lstGroup != null) && lstGroup.Count > 0 ? lstGroup[0].GroupName + lstGroup[0].ControlModel : string.Empty;


                        dts.Rows.Add(dr);
                    }
                }
                // The grid now shows this single-floor table until the next edit or Load rebinds
                // the all-floor one.
                dvgparts.DataSource = dts;
            }
        }
    }
}
