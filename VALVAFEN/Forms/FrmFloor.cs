/*
 * Dialog that renames a floor within a project. The constructor takes the floor, its project and
 * an open mode, and fills the text box with the current name. On OK, the trimmed name is rejected
 * if it is blank or matches another floor's name. If it passes, the name is stored and each
 * ODACUnit on the floor and in its rooms gets a system number built from the new name. That number
 * is copied to each connected tail unit and passed on to related units.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmFloor : MyForm
    {
        #region 变量
        Floor floor;
        ProjectInfo currProject;
        /// <summary>
        /// Taken from the project at construction; the duplicate-name check walks this list.
        /// </summary>
        List<Floor> AllFloor;
        int openType;
        #endregion
        public FrmFloor(Floor currFloor, ProjectInfo project, int currOpenType)
        {
            InitializeComponent();
            floor = currFloor;
            currProject = project;
            AllFloor = currProject.AllFloor;
            openType = currOpenType;

            kryptonTextBox1.Text = floor.FloorName;
        }
        /// <summary>
        /// 系统名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or duplicate input returns before DialogResult is set, so the dialog stays
                // open for correction.
                if (kryptonTextBox1.Text.Trim() == "")
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("1062"));
                    return;
                }
                foreach (Floor f in AllFloor)
                {
                    // The floor being edited is skipped, so keeping its own name is not reported
                    // as a duplicate.
                    if (f == floor)
                    {
                        continue;
                    }
                    else
                    {
                        // Exact, case-sensitive comparison of the trimmed input against other
                        // floors' names as stored, without trimming them.
                        if (f.FloorName == kryptonTextBox1.Text.Trim())
                        {
                            MessageBox.Show(Comm.Localization.GetShonMsg("1061"));
                            return;
                        }
                    }
                }
                floor.FloorName = kryptonTextBox1.Text.Trim();

                //重置
                ODACUnit tempODACUnit;
                ConnectPoint connectPoint;
                foreach (ODACUnit odacUnit in this.floor.ODACUnitList)
                {
                    tempODACUnit = odacUnit;
                    // For example, floor name "F1" and Num 3 give the system number "F1_3".
                    tempODACUnit.SystemNum = this.floor.FloorName + "_" + tempODACUnit.Num.ToString();
                    foreach (ConnectPoint cp in tempODACUnit.connectPointList)
                    {
                        connectPoint = cp;
                        connectPoint.tailUnit.SystemNum = tempODACUnit.SystemNum;

                        // Called after the tail unit takes the new number, so related units are
                        // reset from the updated value.
                        DrawConnectLines.ResetRelatedUnitsSystemNum(currProject,this.floor, connectPoint.tailUnit);
                    }
                }
                // ODACUnits held by rooms on this floor are renumbered the same way as those held
                // directly by the floor.
                foreach (RoomUnit ru in this.floor.AllRoomUnit)
                { 
                    foreach (ODACUnit odacUnit in ru.ODACUnitList)
                    {
                        tempODACUnit = odacUnit;
                        tempODACUnit.SystemNum = this.floor.FloorName + "_" + tempODACUnit.Num.ToString();
                        foreach (ConnectPoint cp in tempODACUnit.connectPointList)
                        {
                            connectPoint = cp;
                            connectPoint.tailUnit.SystemNum = tempODACUnit.SystemNum;

                            DrawConnectLines.ResetRelatedUnitsSystemNum(currProject, this.floor, connectPoint.tailUnit);
                        }
                    }               
                }
                
            }
            catch (Exception ex)
            {
                Logger.Write("FrmFloor,系统信息修改时出现问题,kbOK_Click()." + ex.ToString());
            }
            // Also reached after an exception is logged, so the caller gets OK even if renumbering
            // stopped partway.
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
