/*
 * Shows, for the floor picked in cboProject, the electrical data of each floor's selected indoor
 * and outdoor models and a recommended main breaker and cable sizing for the indoor units, and
 * stores that recommendation on every floor when OK is pressed. The constructor binds the floor
 * list first, then the outdoor grid and the recommendation grid; after that, a floor change or tab
 * change rebinds only the grids of the active tab. Every bind method reads the floor from
 * cboProject.SelectedItem and the currproject flags, which choose between paired metric and
 * imperial columns and between Chinese and English model names. Save relies on those same
 * selection events while it walks through all floors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using VALVAFEN.UIUtil;
using AlteVan;
using GarsaLin.Common;
using System.Reflection;

namespace VALVAFEN.Forms
{
    public partial class FrmSpec : MyForm
    {
        /// <summary>
        /// Set once in the constructor. IsMetric picks the visible unit column and whether values
        /// are converted, IsChina picks NameCN or Name for the model lookup, and IsHeatPump and
        /// Frequency are passed to each lookup as doubles.
        /// </summary>
        private ProjectInfo currproject;
        public FrmSpec(ProjectInfo project)
        {
            InitializeComponent();
            currproject = project;

            // Double buffering for the form itself; the grids get theirs below through reflection,
            // because DoubleBuffered is a protected property of Control and can only be reached
            // with NonPublic | Instance binding.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            Type t = dgvRoomsIdus.GetType();

            PropertyInfo pi = t.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
            pi.SetValue(dgvRoomsIdus, true, null);//Set DataGridView Is Double Buffer.
            Type t1 = dgvRoomsOdus.GetType();
            PropertyInfo pi1 = t1.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
            pi.SetValue(dgvRoomsOdus, true, null);

            // Empty DataError handlers stop the grid from showing its default error dialog when a
            // bound value cannot be formatted or parsed.
            dgvRoomsIdus.DataError += delegate
            {
            };

            dgvRoomsOdus.DataError += delegate
            {
            };

            dgvRoomsIdusAll.DataError += delegate
            {
            };

            if (dgvRoomsIdus != null && dgvRoomsIdus.Rows.Count > 0)
            {
                dgvRoomsIdus.Rows[0].Selected = true;
            }

            // With AutoGenerateColumns off, binding a list of rows fills only the designer columns
            // through their DataPropertyName instead of adding a column for each public property.
            // This is set before BindFloor because binding the combo can raise
            // SelectedValueChanged, which binds grids.
            dgvRoomsIdus.AutoGenerateColumns = false;
            dgvRoomsOdus.AutoGenerateColumns = false;
            dgvRoomsIdusAll.AutoGenerateColumns = false;

            dgvRoomsIdusAll.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // BindFloor must come first, since the other bind methods read
            // cboProject.SelectedItem. The indoor model grid is filled by the selection and tab
            // handlers.
            BindFloor();
            BindOdusData();


            BindIdusAllData();
        }

        /// <summary>
        /// 绑定楼层
        /// </summary>
        private void BindFloor()
        {
            // Clearing the source first means that if GetAllFloor returns null the combo stays
            // empty and SelectedItem is null.
            cboProject.DataSource = null;
            List<Floor> FloorList = View_Common.GetAllFloor();
            if (FloorList != null)
            {
                // DisplayMember and ValueMember are set before DataSource so the first binding
                // already shows FloorName.
                cboProject.DisplayMember = "FloorName";
                cboProject.ValueMember = "Num";
                cboProject.DataSource = FloorList;
            }

        }

        /// <summary>
        /// 绑定室内机的信息
        /// </summary>
        private void BindIdusData()
        {
            // Both columns bind the same PLineDia property, and only their visibility differs; the
            // unit conversion is applied to the row value further down.
            if (currproject.IsMetric)
            {
                dgvRoomsIdus.Columns["dcPLineDia"].Visible = true;
                dgvRoomsIdus.Columns["dcPLineDia_im"].Visible = false;
            }
            else
            {
                dgvRoomsIdus.Columns["dcPLineDia_im"].Visible = true;
                dgvRoomsIdus.Columns["dcPLineDia"].Visible = false;
            }

            dgvRoomsIdus.DataSource = null;
            // Null when nothing is selected, and passed to GetAllIdus as is.
            Floor Froom = cboProject.SelectedItem as Floor;
            List<View_IDUS> View_IdusList = View_IDUS.GetAllIdus(Froom);
            List<db5DataSet.idusRow> IdusList = new List<db5DataSet.idusRow>();
            if (View_IdusList != null)
            { 
                db5DataSet.idusRow selectrow;
                string model;
                db5DataSet.idusRow info;
                foreach (View_IDUS Idus in View_IdusList)
                {
                    // Units with no selected model are skipped.
                    selectrow = Idus.GetSelectModelItem();//选中的室内机
                    if (selectrow == null) continue;
                    model = currproject.IsChina ? selectrow.NameCN : selectrow.Name;
                    // The match uses the name plus the heat-pump flag and frequency; unmatched
                    // units are dropped, so the grid lists only matched models.
                    info = IDUSHelper.GetIDUSByName(model, currproject.IsHeatPump.ConvertDouble(), currproject.Frequency.ConvertDouble());//匹配型号
                    if (info != null)
                    {
                        if(!currproject.IsMetric)
                        { 
                            // Converts PLineDia in place on the returned row, which the grid then
                            // shows in the inch column.
                            info.PLineDia = info.PLineDia.ToOutputUnit(UnitCode.DimensionUnit);
                        }
                        IdusList.Add(info);
                    }
                }
            }

            dgvRoomsIdus.DataSource = IdusList;
        }

        /// <summary>
        /// 绑定外机的信息
        /// </summary>
        private void BindOdusData()
        {
            try
            {
                if (currproject.IsMetric)
                {
                    dgvRoomsOdus.Columns["dcoPLineDia"].Visible = true;
                    dgvRoomsOdus.Columns["PLineDia_odu_im"].Visible = false;
                }
                else
                {
                    dgvRoomsOdus.Columns["PLineDia_odu_im"].Visible = true;
                    dgvRoomsOdus.Columns["dcoPLineDia"].Visible = false;
                }
                dgvRoomsOdus.DataSource = null;
                List<db5DataSet.odusRow> OdusList = new List<db5DataSet.odusRow>();
                Floor Froom = cboProject.SelectedItem as Floor;
                // Uses only the first outdoor view of the floor and the first row of its
                // selected-model table. An empty list or a missing selection throws, and the catch
                // leaves the grid with no data, since DataSource was already cleared.
                View_ODUS View_Odus = Froom.ViewODUSList[0];
                db5DataSet.odusRow Selectedrow = (View_Odus.SelectedModelItem as System.Data.DataTable).Rows[0] as db5DataSet.odusRow;
                //根据中英文信息获取当前配置的中英文信息
                string model = currproject.IsChina ? Selectedrow.NameCN : Selectedrow.Name;
                //Get OdusInfo
                db5DataSet.odusRow Odus = ODUSHelper.GetODUSByName(model, currproject.IsHeatPump.ConvertDouble(), currproject.Frequency.ConvertDouble());
                if (Odus != null)
                {
                    // Name is overwritten with NameCustomer on the returned row.
                    Odus.Name = Odus.NameCustomer;
                    if (!currproject.IsMetric)
                    {
                        Odus.PLineDia = Odus.PLineDia.ToOutputUnit(UnitCode.DimensionUnit);
                    }
                    OdusList.Add(Odus);
                    // "-" means there are no sub-units. Otherwise Components is split on ',' and
                    // ';' with empty parts dropped, so "A,B;" gives A and B. Each part is looked
                    // up by name alone and added after the main unit, and names that are not found
                    // are skipped.
                    if (!Odus.Components.Equals("-"))
                    {
                        string[] secondcomponents = Odus.Components.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string unitName in secondcomponents)
                        { 
                            db5DataSet.odusRow info = ODUSHelper.GetODUSByName(unitName);
                            if (info != null)
                            {
                                if (!currproject.IsMetric)
                                { 
                                    info.PLineDia = info.PLineDia.ToOutputUnit(UnitCode.DimensionUnit);
                                }
                                OdusList.Add(info);
                            }
                        }
                    }
         
                }

                dgvRoomsOdus.DataSource = OdusList;
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// 绑定室内机总断路器容量推荐的信息
        /// </summary>
        private void BindIdusAllData()
        {
            try
            {
                if (currproject.IsMetric)
                {
                    dgvRoomsIdusAll.Columns["dcConductingSectional"].Visible = true;
                    dgvRoomsIdusAll.Columns["dcGroundSectional"].Visible = true;
                    dgvRoomsIdusAll.Columns["ConductingSectional_im"].Visible = false;
                    dgvRoomsIdusAll.Columns["GroundSectional_im"].Visible = false;
                }
                else
                {
                    dgvRoomsIdusAll.Columns["dcConductingSectional"].Visible = false;
                    dgvRoomsIdusAll.Columns["dcGroundSectional"].Visible = false;
                    dgvRoomsIdusAll.Columns["ConductingSectional_im"].Visible = true;
                    dgvRoomsIdusAll.Columns["GroundSectional_im"].Visible = true;
                }
                dgvRoomsIdusAll.DataSource = null;
                // Running sum of Fan_Curr over the selected indoor models of the floor, for
                // example 0.5 + 1.2 = 1.7; units with no selected model add nothing.
                double IdusCurrent = 0;//室内机总电流
                Floor Froom = cboProject.SelectedItem as Floor;
                List<db5DataSet.IdusCapacityRow> IdusCapacityList = new List<db5DataSet.IdusCapacityRow>();
                //根据当前的楼层信息查找此楼层下的所有室内机所对应的数据，然后获取总负载
                List<View_IDUS> View_IdusList = View_IDUS.GetAllIdus(Froom);

                if (View_IdusList != null)
                {
                    foreach (View_IDUS Idus in View_IdusList)
                    {
                        db5DataSet.idusRow selectrow = Idus.GetSelectModelItem();
                        if (selectrow != null)
                        {
                            IdusCurrent += selectrow.Fan_Curr.ConvertDouble();
                        }
                    }
                }

                // The total current and the AREA setting, converted to an integer, select the
                // recommendation rows.
                List<db5DataSet.IdusCapacityRow> capacityInfo = IdusCapacityHelper.GetAllIdusCapacity(IdusCurrent, Utiltity.ConvertInt(LocalSetting.SettingPar.AREA));

                if (!currproject.IsMetric)
                {
                    // Imperial mode rescales mm² by 0.00155 in² per mm², e.g. 2.5 mm² × 0.00155 =
                    // 0.003875 in². Every recommended row is scaled.
                    foreach (db5DataSet.IdusCapacityRow cap in capacityInfo)
                    {
                        cap.ConductingSectional = System.Convert.ToDouble(cap.ConductingSectional * 0.00155);
                        cap.GroundSectional = System.Convert.ToDouble(cap.GroundSectional * 0.00155);
                    }
                    
                }
                // The grid binds to this new list rather than to the returned one.
                IdusCapacityList.AddRange(capacityInfo);
                dgvRoomsIdusAll.DataSource = IdusCapacityList;
            }
            catch (Exception)
            { 
            }
        }


        /// <summary>
        /// The dialog closes with OK only if Save completes; if it fails, a localized message is
        /// shown, the exception is logged, and the form stays open.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                Logger.Write("FrmSpec类中保存主电源出错,kbOK_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void Save()
        {
            try
            {
                // Reloads the floors and visits each one. This changes the combo selection as a
                // side effect, so the last floor is left selected afterwards.
                List<Floor> FloorList = View_Common.GetAllFloor();
                foreach (Floor Info in FloorList)
                {
                    // Setting SelectedItem raises SelectedValueChanged. When the indoor tab is
                    // active, that rebinds dgvRoomsIdusAll for this floor; otherwise it is rebound
                    // here, so CurrentRow below reads this floor's recommendation. Keep the
                    // selection step before the reads.
                    cboProject.SelectedItem = Info;
                    if (!kryptonNavigator1.SelectedTab.Equals(pageIdus))
                        BindIdusAllData();
                    Floor Froom = cboProject.SelectedItem as Floor;
                    // A floor with no recommendation rows gets zeros for breaker and cable values.
                    if (dgvRoomsIdusAll != null && dgvRoomsIdusAll.RowCount > 0)
                    {
                        if (currproject.IsMetric)
                        {
                            // Reads the grid's current row. The capacity cell becomes MainBreaker,
                            // the conductor-section cell is stored as text in MainPlineCount, and
                            // the ground-section cell goes to MainPlineDia.
                            Froom.MainBreaker = dgvRoomsIdusAll.CurrentRow.Cells["dccmbIdusCapacity"].Value.ConvertDouble();
                            Froom.MainPlineCount = dgvRoomsIdusAll.CurrentRow.Cells["dcConductingSectional"].Value.ToString();
                            Froom.MainPlineDia = dgvRoomsIdusAll.CurrentRow.Cells["dcGroundSectional"].Value.ConvertDouble();
                        }
                        else
                        {
                            // The _im columns bind the same properties, already scaled by
                            // BindIdusAllData, so these reads return the converted values.
                            Froom.MainBreaker = dgvRoomsIdusAll.CurrentRow.Cells["dccmbIdusCapacity"].Value.ConvertDouble();
                            Froom.MainPlineCount = dgvRoomsIdusAll.CurrentRow.Cells["ConductingSectional_im"].Value.ToString();
                            Froom.MainPlineDia = dgvRoomsIdusAll.CurrentRow.Cells["GroundSectional_im"].Value.ConvertDouble();
                        }
                    }
                    else
                    {
                        Froom.MainBreaker = 0;
                        Froom.MainPlineCount = "0";
                        Froom.MainPlineDia = 0;
                    }
                }
            }
            catch (Exception)
            { 
                // Rethrowing keeps the original stack and lets kbOK_Click show the message and
                // write the log.
                throw;
            }
        }

        private void cboProject_SelectedValueChanged(object sender, EventArgs e)
        {
            // Guards against events raised while the combo has no selection, for example during
            // rebinding.
            if (cboProject.SelectedItem != null)
            {
                try
                {
                    // Only the active tab is rebound; the other tab is refreshed when it is
                    // selected, through kryptonNavigator1_SelectedPageChanged.
                    if (kryptonNavigator1.SelectedTab.Equals(pageIdus))
                    {
                        BindIdusAllData();
                        BindIdusData();
                    }
                    else
                    {
                        BindOdusData();
                    }
                }
                catch (Exception)
                { 
                }
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 电价和电力容量只能为数字，且不能小于0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRoomsIdus_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Removing and then adding keeps exactly one handler on the editing control, which the
            // grid may reuse across cells.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In columns 0 to 4 only digits and backspace (char 8) are accepted; any other key is
            // marked handled and dropped.
            if (dgvRoomsIdus.CurrentCell.ColumnIndex == 0 || dgvRoomsIdus.CurrentCell.ColumnIndex == 1 || dgvRoomsIdus.CurrentCell.ColumnIndex == 2 || dgvRoomsIdus.CurrentCell.ColumnIndex == 3 || dgvRoomsIdus.CurrentCell.ColumnIndex == 4)
            {
                if (e.KeyChar != (char)8 && !Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same branching as the floor-change handler: the indoor tab binds the recommendation grid
        /// and the unit grid, and the outdoor tab binds the outdoor grid.
        /// </summary>
        private void kryptonNavigator1_SelectedPageChanged(object sender, EventArgs e)
        {
            try
            {
                if (kryptonNavigator1.SelectedTab.Equals(pageIdus))
                {
                    BindIdusAllData();
                    BindIdusData();
                }
                else
                {
                    BindOdusData();
                }
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Left empty; the floor-change work is done in cboProject_SelectedValueChanged.
        /// </summary>
        private void cboProject_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
