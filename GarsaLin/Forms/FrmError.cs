/*
 * Builds a two-column table of running numbers and error texts and binds it to the grid, whose
 * designer columns read the fields "ID" and "ErrorMsg". When a Floor is passed in, rows come from
 * the floor's own messages and then, in order, from its ODACUnit, RoomUnit with their IDACUnit,
 * BranchUnit and ModeConvertUnit lists, each text prefixed by a string from
 * Localization.GetShonMsg. Without a Floor, the static FloorCalculator.AllSelectorError list is
 * shown without prefixes. The table is built once in the Load handler, and kbOK closes the form.
 */
using System;
using System.Data;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;


namespace GarsaLin.Forms
{
    /// <summary>
    /// 显示错误信息窗体
    /// </summary>
    public partial class FrmError : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// Null when the parameterless constructor is used; FrmError_Load checks it to choose
        /// between the floor's messages and the selector error list.
        /// </summary>
        private Floor _Floor;

        public FrmError(Floor floor)
        {
            InitializeComponent();
            _Floor = floor;
        }

        /// <summary>
        /// Leaves _Floor null, so the Load handler lists FloorCalculator.AllSelectorError instead.
        /// </summary>
        public FrmError()
        {
            InitializeComponent();
        }

        private void FrmError_Load(object sender, EventArgs e)
        {
            // The column names must match the grid columns' DataPropertyName values from the
            // designer, because the grid finds its data by those names.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("ID", typeof(int)));
            dt.Columns.Add(new DataColumn("ErrorMsg", typeof(string)));
            if (_Floor != null)
            {
                int index = 0;
                // Every message held by the floor itself gets its own row, unlike the unit loops
                // below, which show at most one row per unit.
                foreach (string msg in _Floor.ErrorMsg)
                {
                    string prefix = Localization.GetShonMsg("30000");
                    DataRow dr = dt.NewRow();
                    dr["ID"] = index + 1;
                    dr["ErrorMsg"] = prefix + msg;
                    dt.Rows.Add(dr);
                }
                foreach (ODACUnit odUnit in _Floor.ODACUnitList)
                {
                    // A unit with no messages adds no row; for the rest only the first message,
                    // ErrorMsg[0], is shown.
                    if (odUnit.ErrorMsg.Count > 0)
                    {
                        // index is raised before the row is made, and the row's ID is set to index
                        // + 1.
                        index++;
                        string prefix = Localization.GetShonMsg("30001");
                        DataRow dr = dt.NewRow();
                        dr["ID"] = index + 1;
                        dr["ErrorMsg"] = prefix + odUnit.ErrorMsg[0];
                        dt.Rows.Add(dr);
                    }
                }
                foreach (RoomUnit room in _Floor.AllRoomUnit)
                {
                    if (room.ErrorMsg.Count > 0)
                    {
                        index++;
                        string prefix = Localization.GetShonMsg("30004");
                        DataRow dr = dt.NewRow();
                        dr["ID"] = index + 1;
                        dr["ErrorMsg"] = prefix + room.ErrorMsg[0];
                        dt.Rows.Add(dr);
                    }
                    // A room's IDACUnit rows follow directly after that room's own row, so rows
                    // stay grouped by room.
                    foreach (IDACUnit idUnit in room.IDACUnitList)
                    {
                        if (idUnit.ErrorMsg.Count > 0)
                        {
                            index++;
                            string prefix = Localization.GetShonMsg("30002");
                            DataRow dr = dt.NewRow();
                            dr["ID"] = index + 1;
                            dr["ErrorMsg"] = prefix + idUnit.ErrorMsg[0];
                            dt.Rows.Add(dr);
                        }
                    }
                }
                foreach (BranchUnit branch in _Floor.BranchUnitList)
                {
                    if (branch.ErrorMsg.Count > 0)
                    {
                        index++;
                        string prefix = Localization.GetShonMsg("30003");
                        DataRow dr = dt.NewRow();
                        dr["ID"] = index + 1;
                        dr["ErrorMsg"] = prefix + branch.ErrorMsg[0];
                        dt.Rows.Add(dr);
                    }
                }
                foreach (ModeConvertUnit modeUnit in _Floor.ModeConvertUnitList)
                {
                    if (modeUnit.ErrorMsg.Count > 0)
                    {
                        index++;
                        string prefix = Localization.GetShonMsg("30005");
                        DataRow dr = dt.NewRow();
                        dr["ID"] = index + 1;
                        dr["ErrorMsg"] = prefix + modeUnit.ErrorMsg[0];
                        dt.Rows.Add(dr);
                    }
                }
            }
            else
            {
                // A null list leaves the table empty, so the grid shows only its headers.
                if (GarsaLin.Common.FloorCalculator.AllSelectorError != null)
                {
                    // Rows are numbered from 1 in list order; a list of three errors gives IDs 1,
                    // 2 and 3.
                    for (int i = 0; i < GarsaLin.Common.FloorCalculator.AllSelectorError.Count; i++)
                    {
                        DataRow dr = dt.NewRow();
                        dr["ID"] = i + 1;
                        dr["ErrorMsg"] = GarsaLin.Common.FloorCalculator.AllSelectorError[i];
                        dt.Rows.Add(dr);
                    }
                }
            }
            // The table is bound once, so later changes to the floor or to AllSelectorError do not
            // appear in this grid.
            dgv.DataSource = dt;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
