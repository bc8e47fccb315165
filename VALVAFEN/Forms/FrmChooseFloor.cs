/*
 * Lists the current project's floors in a checkable grid and returns the floors the user ticks.
 * The Shown handler fills the grid. OK matches each selected id back to a Floor in the project,
 * runs FloorCalculator on it, stores the list in ChooseFloor and then sets DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Room;
using GarsaLin.Common;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    public partial class FrmChooseFloor : VALVAFEN.UIUtil.BaseForm
    {
        private List<Floor> floorlist = new List<Floor>();

        /// <summary>
        /// The project whose AllFloor list feeds the grid and is searched again on OK; it is set
        /// once in the constructor.
        /// </summary>
        private Project.ProjectInfo curproject = null;

        public FrmChooseFloor(Project.ProjectInfo project)
        {
            InitializeComponent();

            curproject = project;
        }

        /// <summary>
        /// 初始化列表项
        /// </summary>
        private void InitDvgFloor()
        {
            // Ids are written as strings so OK can match them with FloorId.ToString(); the column
            // names must match the grid columns' DataPropertyName values.
            List<Floor> tlist = curproject.AllFloor;

            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("Floorid"));
            dt.Columns.Add(new DataColumn("FloorName"));

            DataRow dr;

            foreach (Floor floor in tlist)
            {
                dr = dt.NewRow();
                dr["Floorid"] = floor.FloorId.ToString();
                dr["FloorName"] = floor.FloorName;
                dt.Rows.Add(dr);

            }

            dvgFloor.DataSource = dt;
        }

        private void FrmChooseFloor_Shown(object sender, EventArgs e)
        {
            InitDvgFloor();
        }

        /// <summary>
        /// Stays null unless OK finds at least one matching floor.
        /// </summary>
        public List<Floor> ChooseFloor;

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> Ints = dvgFloor.SelectedVales;

                List<Floor> list = new List<Floor>();

                // With nothing ticked, a message is shown and the dialog stays open.
                if (Ints.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("29000"));
                    return;
                }

                // Every selected id is checked against every floor, so two floors sharing an id
                // would both be added.
                foreach (var item in Ints)
                {
                    foreach (var floor in curproject.AllFloor)
                    {
                        if (floor.FloorId.ToString() == item)
                        {
                            FloorCalculator.GetMaxTotalPipingLength(floor, true);

                            FloorCalculator.GetMaxTotalPipingLength(floor, false);

                            FloorCalculator.GetTotalPipeLength(floor, false);

                            FloorCalculator.GetTotalPipeLength(floor,true);

                            list.Add(floor);
                        }
                    }
                }

                if (list.Count != 0)
                {
                    ChooseFloor = list;

                    // Setting DialogResult closes a modally shown form and returns OK to the
                    // caller.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void bntCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
