/*
 * Loads correction coefficients for pipe length and fall height from an .xls sheet into either a
 * cooling or a heating database table, and shows the stored coefficients in a grid. The cool/heat
 * combo box sets the shared Type field and reloads the grid. Browse fills the read-only path box.
 * Import reads the sheet with NPOIHelper.Import, GetData splits it into one table per capacity,
 * and ImportToDB deletes each capacity's old rows and inserts the new ones in batches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;   

using AlteVan;

namespace VALVAFEN.Forms
{
    public partial class FrmEcelxImport : MyForm
    {
        /// <summary>
        /// Selects the target table: 0 for cooling and 1 for heating. The combo box handler sets
        /// it, and both InitData and ImportToDB read it.
        /// </summary>
        int Type = 0;
        public FrmEcelxImport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 浏览按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Multiselect is on, but only FileName, which is the first selected file, goes into
            // the path box.
            System.Windows.Forms.OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = true;
            open.Title = "请选择文件";
            open.Filter = "所有文件(*xls)|*.xls";
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txt_path.Text = open.FileName;
            }

        }
        /// <summary>
        /// 导入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The path box is read-only, so it stays empty until Browse returns OK.
            if (txt_path.Text == "")
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1033"));
                return;
            }

            DataTable dtExcel = new DataTable();
            List<DataTable> list = new List<DataTable>();
            string path = txt_path.Text;

            try
            {
                // Any exception from reading the sheet or writing to the database lands in the
                // catch below, so the progress bar may stay visible in that case.
                dtExcel = GarsaLin.Common.NPOIHelper.Import(path);
                list = GetData(dtExcel);
                progressBar_Import.Visible = true;
                // The success message appears only when ImportToDB returns true. On a false result
                // the bar is hidden and ImportToDB has already shown any message of its own.
                if (ImportToDB(list, Type))
                {
                    progressBar_Import.Visible = false;
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1034"));
                }
                else
                {
                    progressBar_Import.Visible = false;
                }
            }
            catch (Exception )
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1095"));
            }
        }


        private void InitData(int type)
        { 
          if (type == 0)
          {
              // Removes the designer-defined columns so the grid builds its columns from the table
              // returned by TransRowToCol.
              dvgparts.Columns.Clear();
              dvgparts.AutoGenerateColumns = true;
              var tbl = CoolingFallHeightCoefficienHelper.GetData();
              // Passes the key columns "Capacity,FallHeight", the PipeLength column and the
              // Coefficien column to Utiltity.TransRowToCol, then binds the result.
              DataTable dt = Utiltity.TransRowToCol(tbl, "Capacity,FallHeight", "PipeLength", "Coefficien", "", "PipeLength", null);
              dvgparts.DataSource = dt;   
              for (int i = 0; i < dvgparts.Rows.Count; i++)
              {
                  // Even-indexed rows are white and odd-indexed rows are light gray. For example,
                  // rows 0 and 2 are white and row 1 is gray.
                  if (i % 2 == 0)
                  {
                      dvgparts.Rows[i].DefaultCellStyle.BackColor = Color.White;
                  }
                  else
                  {
                      dvgparts.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                  }
              }
          }
          else
          {
              // This branch repeats the cooling branch but reads from
              // HeatingFallHeightCoefficienHelper.
              dvgparts.Columns.Clear();
              dvgparts.AutoGenerateColumns = true;
              var tbl = HeatingFallHeightCoefficienHelper.GetData();
              DataTable dt2 = Utiltity.TransRowToCol(tbl, "Capacity,FallHeight", "PipeLength",  "Coefficien","", "PipeLength",null);
              dvgparts.DataSource = dt2;  
              for (int i = 0; i < dvgparts.Rows.Count; i++)
              {
                  if (i % 2 == 0)
                  {
                      dvgparts.Rows[i].DefaultCellStyle.BackColor = Color.White;
                  }
                  else
                  {
                      dvgparts.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                  }
              }
          }

        
        }
        /// <summary>
        /// Turns the sheet into a list of flat tables, one per capacity block. A row whose first
        /// cell converts to an integer above 100 starts a new block. The following rows are
        /// fall-height rows, and each one produces one record per sheet column after the first.
        /// Example: a sheet has columns X, 10 and 20, then a row "120", then a row "5 | 1.0 | 0.9".
        /// This gives one table holding (120, 5, 10, 1.0) and (120, 5, 20, 0.9).
        /// </summary>
        private List<DataTable> GetData(DataTable dt)
        {
            string head = dt.Columns[0].ColumnName;
            string Index = "";
            List<DataTable> Listdt = new List<DataTable>();
            DataTable dtable = new DataTable();
            dtable.Columns.Add(new DataColumn("Capacity"));
            dtable.Columns.Add(new DataColumn("FallHeight"));
            dtable.Columns.Add(new DataColumn("PipeLength"));
            dtable.Columns.Add(new DataColumn("Coefficien"));
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string FalHegt = dt.Rows[i][0].ToString();
                    // Rows marked "End" and blank rows are skipped rather than ending the loop.
                    if (FalHegt == "End"||FalHegt=="")
                    {
                        continue;
                    }
                    if (Utiltity.ConvertInt(FalHegt) > 100)
                    {
                        Index = FalHegt;
                        // Clone copies only the schema, so each capacity gets a fresh empty table.
                        // Rows read before the first capacity row go into the initial table, which
                        // is never added to the list.
                        dtable = dtable.Clone();
                        Listdt.Add(dtable);
                    }
                    else
                    {
                        // Every sheet column after the first is treated as a pipe length.
                        for (int j = 1; j < dt.Columns.Count; j++)
                        {
                            DataRow dr = dtable.NewRow();
                            dr["FallHeight"] = dt.Rows[i][0];
                            // The pipe length comes from the sheet's column header, not from a
                            // cell.
                            dr["PipeLength"] = dt.Columns[j].ColumnName;
                            dr["Coefficien"] = dt.Rows[i][j];
                            // Index holds the most recent capacity row's text, and it is converted
                            // again for each record.
                            dr["Capacity"] = Utiltity.ConvertInt(Index);
                            dtable.Rows.Add(dr.ItemArray);
                        }
                    }
                }
            }
            catch (Exception )
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1095"));
            }
            // If an exception occurs, the tables collected so far are still returned.
            return Listdt;
        }

        /// <summary>
        /// Returns false at the first empty table or failed delete. Otherwise it returns the result
        /// of the last insert batch.
        /// </summary>
        private bool ImportToDB(List<DataTable> Listdt, int type)//导入数据进行查重
        {
            bool isOK = true;

            List<string> sqllist = new List<string>();

            // With no tables, the loop is skipped and true is returned.
            if (Listdt.Count == 0)
            {
                MessageBox.Show("Excel中无数据！");
            }
            progressBar_Import.Maximum = Listdt.Count;
            for (int i = 0; i < Listdt.Count; i++)
            {
                DataTable dt = Listdt[i];
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                // Every row in a table shares one capacity, so the first row's value selects the
                // rows to delete.
                int Capacity = Utiltity.ConvertInt(dt.Rows[0][0].ToString());
                string deletestr = Getdeltesql(type, Capacity);
                // Existing rows for this capacity are removed before inserting, so re-importing a
                // capacity replaces it instead of adding duplicates.
                if (!AccessHelper.DeleteFromDB5(deletestr))
                {
                    MessageBox.Show("清理数据失败！");
                    return false;
                }
                for (int j = 0; j <= dt.Rows.Count - 1; j++)
                {
                    int RowCapacity = Utiltity.ConvertInt(dt.Rows[j][0].ToString());
                    int FallHeight = Utiltity.ConvertInt(dt.Rows[j][1].ToString());
                    int PipeLength = Utiltity.ConvertInt(dt.Rows[j][2].ToString());
                    double Coefficien = Utiltity.ConvertDouble( dt.Rows[j][3].ToString());
                    string sqlstr = GetSQLstr(RowCapacity, FallHeight, PipeLength, Coefficien, type);
                    sqllist.Add(sqlstr);
                    // Statements are sent every 500 rows and at each table's last row. For
                    // example, 1200 rows are sent as batches of 500, 500 and 200.
                    if (sqllist.Count == 500 || j == dt.Rows.Count - 1)
                    {
                        isOK = AccessHelper.insertToDB5ByBatch(sqllist);
                        if (isOK)
                        {
                            int num = sqllist.Count;
                            // The list is emptied only after a successful batch.
                            for (int k = 0; k < num; k++)
                            {
                                sqllist.RemoveAt(0);
                            }
                        }
                    }
                }
                // Value is set to the zero-based table index.
                progressBar_Import.Value = i;
            }
            return isOK;
        }

        private string GetSQLstr(int Capacity, int FallHeight, int PipeLength, double Coefficien, int type)
        {
            string tbName = "";
            if (type == 0)
            {
                tbName = "CoolingFallHeightCoefficien";
            }
            else
            {
                tbName = "HeatingFallHeightCoefficien";
            }


            // All four values are written as double-quoted literals.
            string sqlstr = "INSERT INTO " + tbName + "( Capacity," + " FallHeight," + " PipeLength, Coefficien ) VALUES (\"" +
                 Capacity + "\",\"" + FallHeight + "\",\"" + PipeLength + "\",\"" + Coefficien + "\")";
            return sqlstr;
        }

        /// <summary>
        /// Builds a delete statement for every row with the given capacity in the table chosen by
        /// type: 0 for cooling, otherwise heating.
        /// </summary>
        private string Getdeltesql(int type, int Capacity)
        {
            string tbName = "";
            if (type == 0)
            {
                tbName = "CoolingFallHeightCoefficien";
            }
            else
            {
                tbName = "HeatingFallHeightCoefficien";
            }
            string deleteSQL = "delete from " + tbName + " where Capacity =" + Capacity;
            return deleteSQL;
        }


        private void FrmEcelxImport_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedValueChanged, which loads the cooling data before
            // the grid check below runs.
            cmb_coolheat.SelectedIndex = 0;
            if (dvgparts != null && dvgparts.Rows.Count > 0)
            {
                // Scrolls to and selects the last row, then makes its first cell current.
                this.dvgparts.FirstDisplayedScrollingRowIndex = dvgparts.Rows.Count - 1;
                this.dvgparts.Rows[this.dvgparts.Rows.Count - 1].Selected = true;
                this.dvgparts.CurrentCell = dvgparts[0, this.dvgparts.Rows.Count -1];
            }
        }

        private void cmb_coolheat_SelectedValueChanged(object sender, EventArgs e)
        {

            // Index 0 is the "cool" item, and any other index selects heating.
            if (cmb_coolheat.SelectedIndex == 0)//cool
            {
                Type = 0;   //0
                InitData(Type);
            }
            else
            {
                Type = 1;
                InitData(Type);
            }
        }
       
    }
}
