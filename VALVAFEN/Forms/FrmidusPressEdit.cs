/*
 * Shows indoor static-pressure items in an editable grid and writes the user's edits back through
 * IdusPressureHelper. InitData joins each item to its parent pressure record, which gives the
 * order value, and to the indoor series table, which gives the series name in the current
 * language. It loads the joined rows into a DataTable and marks them unchanged. Saving walks only
 * the changed rows: added rows go through add, modified rows through Updata, and series names are
 * mapped back to IDs by GetindoorID. Deleting treats the grid's selected values as item IDs, and a
 * successful save or delete reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using static VALVAFEN.Common.LocalSetting;

namespace VALVAFEN.Forms
{
    public partial class FrmidusPressEdit : MyForm
    {
        public FrmidusPressEdit()
        {
            // This must run before BindingComBox, because it creates the Colserias column that
            // BindingComBox binds.
            InitializeComponent();

            // The series combo list is bound before the rows so that each row's series name can
            // match one of the combo items.
            BindingComBox();
            InitData();
        }


        private void InitData()
        {
            try
            {
                // Only the exact setting "lang-zh" selects the Chinese names; any other value
                // selects the English ones.
                bool Isch = true;
               
                if (SettingPar.Language != "lang-zh")
                {
                    Isch = false;
                }


                // dtsorce holds the parent records, which carry ID, DisPlay and IndoorSerialId;
                // each item in list points to one of them through IdusPressureId.
                var dtsorce = IdusPressureHelper.GetAllData().ToList();
                var list = IdusPressureHelper.GetIdusPressureItem().ToList();

                var ISubserial = IndoorSerialManager.GetIndoorSerial().ToList();

               // These column names must match the DataPropertyName values of the grid columns, or
               // the cells stay empty.
               DataTable dt = new DataTable();
               dt.Columns.Add(new DataColumn("ID"));
               dt.Columns.Add(new DataColumn("IdusPressureId"));               
               dt.Columns.Add(new DataColumn("DisPlay"));
               dt.Columns.Add(new DataColumn("SubSerial"));
               dt.Columns.Add(new DataColumn("Model"));
               dt.Columns.Add(new DataColumn("DefaultPressure"));
               dt.Columns.Add(new DataColumn("Pressure_Optional"));
               dt.Columns.Add(new DataColumn("CapacityMin"));
               dt.Columns.Add(new DataColumn("CapacityMax"));
               dt.Columns.Add(new DataColumn("Desctiption"));

               foreach (var item in list)
               {
                   DataRow dr = dt.NewRow();
                   dr["ID"] = item.ID;
                   dr["IdusPressureId"] = item.IdusPressureId;
                   // Every item needs a parent record, and every parent needs a series row;
                   // otherwise Find returns null, the member access throws, and the catch rethrows
                   // the exception out of InitData.
                   dr["DisPlay"] = dtsorce.Find(p=>p.ID == item.IdusPressureId).DisPlay;

                   string SubSerial = "";
                   if (Isch)
                   {
                       //中文时通过IndoorSerialId 来查找 SubSerial
                       int IDTemp = dtsorce.Find(p => p.ID == item.IdusPressureId).IndoorSerialId;
                       // The name is found through two lookups: if an item's IdusPressureId is 5
                       // and parent 5 has IndoorSerialId 3, series row 3 supplies the name.
                       SubSerial = ISubserial.Find(p => p.ID ==IDTemp).SubSerial;
                   }
                   else
                   {
                       //英文通过 item.IdusPressureId 来查找 SubSerialEN
                       SubSerial = ISubserial.Find(p => p.ID == dtsorce.Find(o=>o.ID == item.IdusPressureId).IndoorSerialId).SubSerialEN;
                   }
                   dr["SubSerial"] = SubSerial;
                   dr["Model"] = item.Model;
                   dr["DefaultPressure"] = item.DefaultPressure;
                   dr["Pressure_Optional"] = item.Pressure_Optional;
                   dr["CapacityMin"] = item.CapacityMin;
                   dr["CapacityMax"] = item.CapacityMax;
                   // Remarks are not read back, so this column starts empty on every load.
                   dr["Desctiption"] = string.Empty;

                   dt.Rows.Add(dr);

               }
               // Clearing the data source first forces the grid to rebind to the new table.
               dvgparts.DataSource = null;
               dvgparts.DataSource = dt;


               // Marks every loaded row Unchanged, so that saveData's GetChanges returns only the
               // rows the user added or edited.
               dt.AcceptChanges();

            }
            catch (Exception)
            {
                
                throw;
            }
        }

        private void BindingComBox()
        {
            // Colserias has no ValueMember, so the display name also serves as the cell value;
            // this is why rows store series names, which saveData turns back into IDs.
            db5DataSet.IndoorSerialDataTable dt = IndoorSerialManager.GetIndoorSerial();
            if (dt != null)
            {
                Colserias.DataSource = null;

                if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                {
                    Colserias.DisplayMember = "SubSerial";
                }
                else
                {
                    Colserias.DisplayMember = "SubSerialEN";
                }

                Colserias.DataSource = dt;
            }
        }

        /// <summary>
        /// An empty handler stops the grid from showing its default data-error dialog, for example
        /// when a series name is not among the combo items.
        /// </summary>
        private void dvgparts_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        private bool add(int DisPlay, int Indoorid, string Model,
            int DefaultPressure, string Pressure_Optional, int CapacityMin, int CapacityMax, string Desctiption)
        {

            // A result of 0 means no parent record exists for this order and series, so one is
            // created; if creation also returns 0, the row counts as failed.
            int ID = IdusPressureHelper.GetIDbyindoorid(DisPlay,Indoorid);
            if (ID == 0)
            {
                ID = IdusPressureHelper.AddDataToMain(DisPlay, Indoorid, string.Empty, false);
                if (ID == 0)
                {
                    return false;
                }
            }

            bool flag = IdusPressureHelper.AddIdusPressureItem(ID, Model,
                DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption);

            return flag;
        }

        //删除
        private bool ReMove(int id)
        {
            var list = IdusPressureHelper.GetIdusPressureItem().ToList();
            var dtsorce = IdusPressureHelper.GetAllData().ToList();
            // An id with no matching item makes Find return null and throw here; btndelete_Click
            // catches that for each id.
            int iduspressid = list.Find(p=>p.ID == id).IdusPressureId;
            int detlemainID = dtsorce.Find(p=>p.ID == iduspressid).ID;

           if (IdusPressureHelper.deleteIdusPressureItem(id))
           {
               return true;
           }
            else
               return false;

        }

        //修改
        private bool Updata(int ID, int IdusPressureId, int DisPlay, int Indoorid,
            string Model, int DefaultPressure, string Pressure_Optional,
            int CapacityMin, int CapacityMax, string Desctiption)
        {
            try
            {
                // Both updates run before either result is checked, so the item is updated even
                // when the parent update fails; any exception yields false.
                bool flag = IdusPressureHelper.updatePressure(DisPlay, Indoorid, IdusPressureId);
                bool flag1 = IdusPressureHelper.updateIdusPressureItem(ID, IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption);

                if (!flag)
                {
                    return false;
                }
                else if (!flag1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                
                return false;
            }
        }

        private int GetindoorID(string SubSerial)
        {
            try
            {
                var ISubserial = IndoorSerialManager.GetIndoorSerial().ToList();
                // Matching either the Chinese or the English name resolves the value whichever
                // language the combo showed; if nothing matches, Find returns null, the access
                // throws, and 0 is returned.
                int id = ISubserial.Find(p => p.SubSerial == SubSerial || p.SubSerialEN == SubSerial).ID;
                return id;
            }
            catch (Exception)
            {

                return 0;
            }
        }



        private bool saveData()
        {
            // This assumes the grid is still bound to the table that InitData built.
            DataTable dttemp = dvgparts.DataSource as DataTable;

            // GetChanges returns null when nothing changed since AcceptChanges; the loop is then
            // skipped and the success message is shown.
            DataTable dt = dttemp.GetChanges();
            int ErrorCount = 0;
            try
            {
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }
                        int ID = Utiltity.ConvertInt(row["ID"].ToString());
                        string PressureID = row["IdusPressureId"].ToString();
                        int IdusPressureId = Utiltity.ConvertInt(row["IdusPressureId"].ToString());
                        int DisPlay = Utiltity.ConvertInt(row["DisPlay"].ToString());

                        string Model = row["Model"].ToString();
                        // An unknown series name gives 0, and that 0 is passed on as the indoor
                        // ID.
                        int IndoorId = GetindoorID(row["SubSerial"].ToString());
                        int DefaultPressure = Utiltity.ConvertInt(row["DefaultPressure"]);
                        string Pressure_Optional = row["Pressure_Optional"].ToString();
                        int CapacityMin = Utiltity.ConvertInt(row["CapacityMin"]);
                        int CapacityMax = Utiltity.ConvertInt(row["CapacityMax"]);
                        string Desctiption = row["Desctiption"].ToString();

                        // Deleted rows appear in GetChanges too and are skipped at the top of the
                        // loop; deletion goes through btndelete_Click instead.
                        if (row.RowState == DataRowState.Added)
                        {
                            if (!add(DisPlay, IndoorId, Model, DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption))
                            {
                                ErrorCount++;
                            }
                        }

                        // A row is either Added or Modified, so at most one of the two branches
                        // runs for it.
                        if (row.RowState == DataRowState.Modified)
                        {
                            if (!Updata(ID, IdusPressureId, DisPlay, IndoorId, Model, DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption))
                            {
                                ErrorCount++;
                            }

                        }


                    }
                }


            }
            catch (Exception)
            {
                
                throw;
            }
            // Failures are only counted: the message says whether any row failed, not which one.
            if (ErrorCount == 0)
            {
                MessageBox.Show("保存成功！");
                return true;
            }
            else
            {
                MessageBox.Show("保存失败");
                return true;
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // The reload re-reads the stored data and accepts changes, so rows that failed to save
            // disappear from the grid.
            saveData();
            InitData();
        }

        
        private void btndelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"),
                  Localization.GetShonMsg("2000"),
                              MessageBoxButtons.OKCancel,
                         MessageBoxIcon.Question);

            // flag reflects only the last id processed: with ids 7 and 9, if 7 succeeds and 9
            // fails, the failure message is shown and no reload happens. An exception leaves flag
            // as it was.
            bool flag = false;
            if (result == DialogResult.OK)
            {
                List<string> valueList = this.dvgparts.SelectedVales;

                foreach (string item in valueList)
                {
                    try
                    {    
                         // A non-numeric selected value throws here; the error is shown and the
                         // loop moves on to the next id.
                         int id = Convert.ToInt32(item);
                       if (ReMove(id))
                          {
                            flag = true;
                         }
                     else
                          {
                             flag = false;
                          }
                    }
                    catch (System.Exception err)
                    {
                         MessageBox.Show(err.ToString());
                    }
                }
                if (flag)
               {
                 MessageBox.Show(Localization.GetShonMsg("1030"));
                  // The grid is reloaded only when the last removal succeeded.
                  InitData();
             }else
              {
              MessageBox.Show(Localization.GetShonMsg("1031"));
               }
            }
        }
    }
}
