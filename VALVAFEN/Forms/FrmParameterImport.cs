/*
 * Imports indoor or outdoor unit parameters from an .xls sheet into the database. The user picks a
 * file with the browse button and must also confirm the configuration dialog, which fills the
 * series name, unit kind, expected sheet series, area class and ready flag. Import is refused
 * until both steps are done. On import, the sheet is read into a DataTable, and an XML mapping
 * (metric or inch file, chosen by the radio buttons) turns it into one row per model. Each row
 * then goes to the helper for that unit kind and unit system, and the progress bar advances once
 * per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;
using AlteVan;
using GarsaLin.Common;
namespace VALVAFEN.Forms
{
    public partial class FrmParameterImport : BaseForm
    {
        /// <summary>
        /// Unit kind set by the configuration dialog; 1 sends import down the outdoor path, and any
        /// other value, including the initial 0, takes the indoor path.
        /// </summary>
        int dotype = 0;
        /// <summary>
        /// Set only from the configuration dialog; while false, the import button shows a message
        /// and does nothing.
        /// </summary>
        bool IsOK = false;
        /// <summary>
        /// Text that the first output row's SeriesName must equal, after trimming, before any row
        /// is written.
        /// </summary>
        string excelseries = "";
        /// <summary>
        /// Area class from the configuration dialog, written unchanged into every imported row.
        /// </summary>
        string AreaClass = "";
        public FrmParameterImport()
        {
            InitializeComponent();

        }

        //把EXCEL中结果添加到数据表
        private DataTable GetdtEXcel(DataTable dt, Dictionary<string, string> dic)
        {
            // Transposes the sheet. Input has one parameter per row, identified by column 0, and
            // one model per column from column 4 on. Output has one column per mapping key and one
            // row per model column. Example: a sheet with 7 columns gives 3 output rows (n = 4, 5,
            // 6); with 4 or fewer columns the result has no rows.
            DataTable dtExcel = new DataTable();

            foreach (var key in dic)
            {
                dtExcel.Columns.Add(new DataColumn(key.Key));
            }

            for (int n = 4; n < dt.Columns.Count; n++)
            {
                DataRow dr = dtExcel.NewRow();
                foreach (var key in dic)
                {
                    // A mapping value that parses as an integer is a row label to find in column
                    // 0. Any other value is expected to be the "#default" form built by the XML
                    // readers. The text after '#' is then used as a constant for every model. A
                    // non-numeric value without '#' would make the Split index throw.
                    if (IsInt(key.Value))
                    {

                        // Every row whose column 0 matches is visited, so if a label repeats, the
                        // last match wins. If none match, the cell stays DBNull and later reads as
                        // an empty string.
                        foreach (DataRow item in dt.Rows)
                        {
                            if (item[0].ToString() == key.Value.ToString())
                            {
                                // Known function-type text is stored as its numeric code; other
                                // text is copied as is, except "/", which becomes "-".
                                if (GetFuncType(item[n].ToString()) >= 0)
                                {
                                    dr[key.Key] = GetFuncType(item[n].ToString());
                                }
                                else
                                {
                                    dr[key.Key] = item[n].ToString() != "/" ? item[n].ToString() : "-";
                                }

                            }
                        }
                    }
                    else
                    {
                        dr[key.Key] = key.Value.Split('#')[1];
                    }

                }
                dtExcel.Rows.Add(dr);
            }

            return dtExcel;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Multiselect is on, but only FileName (the first selected file) is used. The path box
            // is read-only, so this dialog is the only way to set it.
            OpenFileDialog ofwDialog = new OpenFileDialog();
            ofwDialog.Multiselect = true;
            ofwDialog.Title = "请选择文件";
            ofwDialog.Filter = "所有文件(*xls)|*.xls";
            if (ofwDialog.ShowDialog() == DialogResult.OK)
            {
                this.txt_path.Text = ofwDialog.FileName;
            }
        }

        /// <summary>
        /// 从XML获取室内机数据
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetdicIDUSDate()
        {
            Dictionary<string, string> dicResulet = new Dictionary<string, string>();
            // This initial value is always replaced by one of the two branches below.
            string strPath = Application.StartupPath + @"\Xml\IDUSParameter.xml";
            if (Rad_Metric.Checked)
            {
                strPath = Application.StartupPath + @"\Xml\IDUSParameter.xml";
            }
            else
            {
                strPath = Application.StartupPath + @"\Xml\IDUSParameter_inch.xml";
            }
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources referenced by the XML file are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strPath);

            XmlElement rootNode = xmlDoc.DocumentElement;

            XmlNodeList nodelist = rootNode.GetElementsByTagName("segment");

            // Each segment needs KeyName and flag, plus defvalue when flag is "true" or parameter
            // otherwise. A missing element makes the [0] lookup null and throws. A repeated
            // KeyName makes Add throw. Both happen inside the import try block, so the user sees
            // the format-error message.
            foreach (XmlNode node in nodelist)
            {
                XmlElement currNode = (XmlElement)node;

                string strKey = currNode.GetElementsByTagName("KeyName")[0].InnerText;
                string flag = currNode.GetElementsByTagName("flag")[0].InnerText;
                string strValue = "";
                if (flag == "true")
                {
                    // The '#' prefix tells GetdtEXcel that this is a fixed default, not a row
                    // label, because it can no longer parse as an integer.
                    strValue = "#" + currNode.GetElementsByTagName("defvalue")[0].InnerText;
                }
                else
                {
                    strValue = currNode.GetElementsByTagName("parameter")[0].InnerText;
                }
                dicResulet.Add(strKey, strValue);

            }
            return dicResulet;
        }

        /// <summary>
        /// Same reading rules as GetdicIDUSDate but with the outdoor mapping files, so the two must
        /// stay in step with each other and with the segment layout.
        /// </summary>
        private Dictionary<string, string> GetdicODUSDate()
        {
            Dictionary<string, string> dicResulet = new Dictionary<string, string>();

            string strPath = "";
            if (Rad_Metric.Checked)
            {
                strPath = Application.StartupPath + @"\Xml\ODUSParameter.xml";
            }
            else
            {
                strPath = Application.StartupPath + @"\Xml\ODUSParameter_inch.xml";
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strPath);

            XmlElement rootNode = xmlDoc.DocumentElement;

            XmlNodeList nodelist = rootNode.GetElementsByTagName("segment");

            foreach (XmlNode node in nodelist)
            {
                XmlElement currNode = (XmlElement)node;

                string strKey = currNode.GetElementsByTagName("KeyName")[0].InnerText;
                string flag = currNode.GetElementsByTagName("flag")[0].InnerText;
                string strValue = "";
                if (flag == "true")
                {
                    strValue = "#" + currNode.GetElementsByTagName("defvalue")[0].InnerText;
                }
                else
                {
                    strValue = currNode.GetElementsByTagName("parameter")[0].InnerText;
                }
                dicResulet.Add(strKey, strValue);

            }
            return dicResulet;
        }

        /// <summary>
        /// Returns true for any text int.TryParse accepts, such as "12" or "-5"; null and empty
        /// give false.
        /// </summary>
        private bool IsInt(string str)
        {
            int test = 0;
            bool result = int.TryParse(str, out test);
            return result;
        }

        private bool IsTrueExcel(string excelContent, string strTemp)
        {
            // Ordinal, case-sensitive comparison after trimming both sides; a null argument would
            // throw.
            if (excelContent.Trim() == strTemp.Trim())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Turns a '+'-joined component list into a comma list, e.g. "A+B" becomes "A,B". Because
        /// the first item is only taken while the result is still empty, a leading empty part is
        /// dropped: "+B" gives "B", while "A++B" gives "A,,B". Both "-" and "/" return "-".
        /// </summary>
        private string GetComponentValue(string str)
        {
            if (str == "-" || str == "/")
            {
                return "-";
            }
            else
            {
                string[] result = str.Split('+');
                string strRest = "";
                foreach (string item in result)
                {
                    if (strRest == "")
                    {
                        strRest = item;
                    }
                    else
                    {
                        strRest = strRest + "," + item;
                    }
                }
                return strRest;
            }

        }

        private string GetPicName(string Name)
        {
            string picName = string.Empty;
            picName = OdusImportParameterHelper.GetPicName(Name);
            return picName;
        }

        /// <summary>
        /// Matching is exact and case-sensitive after trimming. Anything else returns -1, which
        /// makes GetdtEXcel keep the raw text. The codes returned are 0, 1, 3 and 4.
        /// </summary>
        private int GetFuncType(string str)
        {
            str = str.Trim();
            if (str == "Heat Pump")
            {
                return 1;
            }
            else if (str == "Cooling")
            {
                return 0;
            }
            else if (str == "Heat Recovery")
            {
                return 3;
            }
            else if (str == "WaterHeater")
            {
                return 4;
            }
            else
                return -1;
        }
        /// <summary>
        /// Writes indoor rows in order, returning false on the first failure. The mapping must
        /// produce a SeriesName column, because the first row is checked against the configured
        /// series before anything is written.
        /// </summary>
        private bool addidusToDb(DataTable dt)
        {

            int j = 0;
            bool flag = false;
            int id = 0;
            if (!IsTrueExcel(dt.Rows[0]["SeriesName"].ToString(), this.excelseries))
            {
                MessageBox.Show("Excel中系列和所选系列不一致！");
                progressBar_Import.Visible = false;
                lbpercent.Visible = false;
                return false;
            }
            // Value is set to 1..Count as rows succeed, so it never exceeds this maximum.
            this.progressBar_Import.Maximum = dt.Rows.Count;
            foreach (DataRow dr in dt.Rows)
            {
                // Shadows the field with the same value; it is passed twice, as area class and as
                // NPR_AreaClass.
                var AreaClass = this.AreaClass;
                var Rating_Num = this.txt_seriaName.Text;
                var Refrigerant = dr["Refrigerant"].ToString();
                var Name = dr["Name"].ToString();
                var NameCN = dr["NameCN"].ToString();
                var NameCustomer = dr["NameCustomer"].ToString();
                var FuncType = dr["FuncType"].ToString();
                var Comment = dr["Comment"].ToString();
                var NPR_AreaClass = this.AreaClass;
                var CoolCap = dr["CoolCap"].ToString();
                var HeatCap = dr["HeatCap"].ToString();
                var AiHeatPower = dr["AiHeatPower"].ToString();
                var AiHeat = dr["AiHeat_Curr"].ToString();
                var Fan_Power = dr["Fan_Power"].ToString();
                // Only this current value is sent through Utiltity.ConvertDouble and back to text,
                // so it reaches the database in that method's numeric form rather than as the raw
                // cell.
                var Fan_Curr = Utiltity.ConvertDouble(dr["Fan_Curr"].ToString());
                var WindVol = dr["WindVol"].ToString();
                var WindVol_M = dr["WindVol_M"].ToString();
                var WindVol_L = dr["WindVol_L"].ToString();
                var StaSurPres = dr["StaSurPres"].ToString();
                var AdjSurPres = dr["AdjSurPres"].ToString();
                var GPipe_Unit = dr["GPipe_Unit"].ToString();
                var HighPressure = dr["HighPressure"].ToString();//高压管可以为string
                var GasPipeDia = dr["GasPipeDia"].ToString();
                var LiPipeDia = dr["LiPipeDia"].ToString();
                var DPipe_Unit = dr["DPipe_Unit"].ToString();
                var DrPipeThickness = dr["DrPipeThickness"].ToString();
                var DrPipeODia = dr["DrPipeODia"].ToString();
                var Length = dr["Length"].ToString();
                var Width = dr["Width"].ToString();
                var Height = dr["Height"].ToString();
                var Weight = dr["Weight"].ToString();
                var Volt = dr["Volt"].ToString();
                var Freq = dr["Freq"].ToString();
                var Phases = dr["Phases"].ToString();
                var PLineDia = dr["PLineDia"].ToString();
                var PLineCount = dr["PLineCount"].ToString();
                var Breaker = dr["Breaker"].ToString();
                var Noise = dr["Noise"].ToString();
                var Static_Pressure = dr["Static_Pressure"].ToString();
                var ConMethod = dr["ConMethod"].ToString();
                var _Anti_electric_shock_protect_type = dr["_Anti_electric_shock_protect_type"].ToString();
                var Drain_pipeDia = dr["Drain_pipeDia"].ToString();
                var Drain_pipeThic = dr["Drain_pipeThic"].ToString();
                var PacDim_W = dr["PacDim_W"].ToString();
                var PacDim_D = dr["PacDim_D"].ToString();
                var PacDim_H = dr["PacDim_H"].ToString();
                var AddRefrigerant = dr["AddRefrigerant"].ToString();
                // Both radio buttons sit directly on the form, so exactly one is checked, and only
                // one of the two blocks runs for each row.
                if (this.rad_Inch.Checked == true)
                {
                    // A Name of "-" (from "/" or "-" in the sheet) means the model has no Name, so
                    // the update step is keyed by NameCN instead. The update runs before the
                    // insert, and its failure ends the import with false.
                    if (Name == "-")
                    {
                        if (!idus_imHelper.UpdataIdus(NameCN, Rating_Num, FuncType, AreaClass, Freq))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!idus_imHelper.UpdataIdus(Name, Rating_Num, FuncType, AreaClass, Freq))
                        {
                            return false;
                        }
                    }
                    flag = idus_imHelper.AddToDB(AreaClass, Rating_Num, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, NPR_AreaClass, CoolCap,
                               HeatCap, AiHeatPower, AiHeat, Fan_Power, Fan_Curr.ToString(), WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure,
                               GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount,
                               Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant);


                }
                if (this.Rad_Metric.Checked == true)
                {
                    if (Name == "-")
                    {
                        // The metric helper takes function type and frequency as numbers, so they
                        // are converted here; the inch helper takes the same values as text.
                        if (!IDUSHelper.UpdataIdus(NameCN, Rating_Num, Utiltity.ConvertDouble(FuncType), AreaClass, Utiltity.ConvertDouble(Freq)))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!IDUSHelper.UpdataIdus(Name, Rating_Num, Utiltity.ConvertDouble(FuncType), AreaClass, Utiltity.ConvertDouble(Freq)))
                        {
                            return false;
                        }
                    }
                    flag = IDUSHelper.AddToDB(AreaClass, Rating_Num, Refrigerant, Name, NameCN, NameCustomer, FuncType, Comment, NPR_AreaClass, CoolCap,
                               HeatCap, AiHeatPower, AiHeat, Fan_Power, Fan_Curr.ToString(), WindVol, WindVol_M, WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure,
                               GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia, Length, Width, Height, Weight, Volt, Freq, Phases, PLineDia, PLineCount,
                               Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia, Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant);
                }
                // The first failed insert stops the loop; rows already added are not undone in
                // this method.
                if (!flag)
                {
                    j++;
                    break;

                }
                id++;
                this.progressBar_Import.Value = id;
                // Percentage of rows done, e.g. 1 of 3 gives 33.33, which formats as "33%".
                this.lbpercent.Text = (Utiltity.ConvertDouble(id.ToString()) / Utiltity.ConvertDouble(dt.Rows.Count.ToString()) * 100).ToString("F0") + "%";
                // The import runs on the UI thread, so pumping messages here lets the bar and
                // label repaint between rows.
                Application.DoEvents();
            }
            // j can only be 0 or 1, since the loop breaks on the first failure.
            if (j > 0)
            {
                return false;
            }
            else
                return true;
        }


        /// <summary>
        /// Outdoor counterpart of addidusToDb with the same series check, progress handling and
        /// stop-on-first-failure rule. It has no update step before inserting. The component list
        /// is converted to commas, and the picture name is derived from Name.
        /// </summary>
        private bool addodusToDb(DataTable dt)
        {
            int j = 0;
            bool flag = false;
            int id = 0;
            if (!IsTrueExcel(dt.Rows[0]["SeriesName"].ToString(), this.excelseries))
            {
                MessageBox.Show("Excel中系列和所选系列不一致！");
                progressBar_Import.Visible = false;
                lbpercent.Visible = false;
                return false;
            }

            this.progressBar_Import.Maximum = dt.Rows.Count;
            foreach (DataRow dr in dt.Rows)
            {
                var Rating_Num = this.txt_seriaName.Text;
                var Name = dr["Name"].ToString();
                var NameCN = dr["NameCN"].ToString();
                var NameCustomer = dr["NameCustomer"].ToString();
                // Requires a Components column in the mapped table; a missing column throws and is
                // reported as a bad format by the caller.
                var Components = GetComponentValue(dr["Components"].ToString());
                var FuncType = dr["FuncType"].ToString();
                var PicName = GetPicName(Name);
                var NPR_AreaClass = this.AreaClass;
                var Con_Boards = dr["Con_Boards"].ToString();
                var MaxIDUs = dr["MaxIDUs"].ToString();
                var CoolCap = dr["CoolCap"].ToString();
                var HeatCap = dr["HeatCap"].ToString();
                var LtHtCap = dr["LtHtCap"].ToString();
                var Length = dr["Length"].ToString();
                var Refrigerant = dr["Refrigerant"].ToString();
                var RefVol = dr["RefVol"].ToString();
                var Width = dr["Width"].ToString();
                var Height = dr["Height"].ToString();
                var GasPipeDia = dr["GasPipeDia"].ToString();
                var GPipe_Unit = dr["GPipe_Unit"].ToString();
                var HPGasPipeDia = dr["HPGasPipeDia"].ToString();
                var LiPipeDia = dr["LiPipeDia"].ToString();
                var CtrlMode = dr["CtrlMode"].ToString();
                var Weight = dr["Weight"].ToString();
                var RatedCoPower = dr["RatedCoPower"].ToString();
                var RatedHtPower = dr["RatedHtPower"].ToString();
                var LtHtRatedPow = dr["LtHtRatedPow"].ToString();
                var Climate = dr["Climate"].ToString();
                var Volt = dr["Volt"].ToString();
                var Freq = dr["Freq"].ToString();
                var Phases = dr["Phases"].ToString();
                var LtHtRatedCurr = dr["LtHtRatedCurr"].ToString();
                var RatedCoCurr = dr["RatedCoCurr"].ToString();
                var RatedHtCurr = dr["RatedHtCurr"].ToString();
                var PLineDia = dr["PLineDia"].ToString();
                var PLineCount = dr["PLineCount"].ToString();
                var Breaker = dr["Breaker"].ToString();
                var Noise = dr["Noise"].ToString();
                var Compressor = dr["Compressor"].ToString();
                var Moisture_pro = dr["Moisture_pro"].ToString();
                var ConMethod = dr["ConMethod"].ToString();
                var DimInstall = dr["DimInstall"].ToString();
                var PacDim_W = dr["PacDim_W"].ToString();
                var PacDim_D = dr["PacDim_D"].ToString();
                var PacDim_H = dr["PacDim_H"].ToString();
                var ModulesBranchName = dr["ModulesBranchName"].ToString();
                var FitTFA = dr["FitTFA"].ToString();
                // As for indoor rows, only one radio button can be checked, so one helper receives
                // each row.
                if (this.rad_Inch.Checked == true)
                {
                    flag = odus_imHelper.AddToDB(Rating_Num, Name, NameCN, NameCustomer, Components, FuncType, PicName, NPR_AreaClass, Con_Boards,
                     MaxIDUs, CoolCap, HeatCap, LtHtCap, Length, Refrigerant, RefVol, Width, Height, GasPipeDia, GPipe_Unit, HPGasPipeDia, LiPipeDia, CtrlMode,
                        Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, LtHtRatedCurr, RatedCoCurr, RatedHtCurr, PLineDia, PLineCount,
                        Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, FitTFA);
                }

                if (this.Rad_Metric.Checked == true)
                {
                    flag = ODUSHelper.AddToDB(Rating_Num, Name, NameCN, NameCustomer, Components, FuncType, PicName, NPR_AreaClass, Con_Boards,
                     MaxIDUs, CoolCap, HeatCap, LtHtCap, Length, Refrigerant, RefVol, Width, Height, GasPipeDia, GPipe_Unit, HPGasPipeDia, LiPipeDia, CtrlMode,
                        Weight, RatedCoPower, RatedHtPower, LtHtRatedPow, Climate, Volt, Freq, Phases, LtHtRatedCurr, RatedCoCurr, RatedHtCurr, PLineDia, PLineCount,
                        Breaker, Noise, Compressor, Moisture_pro, ConMethod, DimInstall, PacDim_W, PacDim_D, PacDim_H, ModulesBranchName, FitTFA);
                }
                if (!flag)
                {
                    j++;
                    break;
                }
                id++;
                this.progressBar_Import.Value = id;
                this.lbpercent.Text = (Utiltity.ConvertDouble(id.ToString()) / Utiltity.ConvertDouble(dt.Rows.Count.ToString()) * 100).ToString("F0") + "%";
                Application.DoEvents();
            }
            if (j > 0)
            {
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Checks the file path first, then the configuration, before anything is read.
        /// </summary>
        private void bntImport_Click(object sender, EventArgs e)
        {
            if (this.txt_path.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("1033"));
                return;
            }
            if (!IsOK)
            {
                MessageBox.Show("请先配置文件！");
                return;
            }
            int type = dotype;
            progressBar_Import.Visible = true;
            lbpercent.Visible = true;
            // Only a unit kind of 1 goes to the outdoor mapping and helper; every other value uses
            // the indoor ones.
            if (type == 1)
            {
                DataTable dt = new DataTable();
                DataTable dtEXcel = new DataTable();
                string strPath = this.txt_path.Text;
                // Any exception from reading the sheet, loading the mapping, transposing or
                // writing rows is shown as the same bad-format message.
                try
                {
                    dt = NPOIHelper.ImportExcel(strPath);
                    Dictionary<string, string> dicODUSresult = GetdicODUSDate();
                    dtEXcel = GetdtEXcel(dt, dicODUSresult);
                    // When the add method returns false without throwing, no success message is
                    // shown; the series-mismatch case shows its own message inside that method.
                    if (addodusToDb(dtEXcel))
                    {
                        progressBar_Import.Visible = false;
                        lbpercent.Visible = false;
                        MessageBox.Show("导入成功！");

                    }
                }
                catch (Exception)
                {
                    progressBar_Import.Visible = false;
                    lbpercent.Visible = false;
                    MessageBox.Show("Excel格式不正确！");
                }
            }
            else
            {
                DataTable dt = new DataTable();
                DataTable dtEXcel = new DataTable();
                string strPath = this.txt_path.Text;
                try
                {
                    dt = NPOIHelper.ImportExcel(strPath);
                    Dictionary<string, string> dicODUSresult = GetdicIDUSDate();
                    dtEXcel = GetdtEXcel(dt, dicODUSresult);
                    if (addidusToDb(dtEXcel))
                    {
                        progressBar_Import.Visible = false;
                        lbpercent.Visible = false;
                        MessageBox.Show("导入成功！");
                    }
                }
                catch (Exception)
                {
                    progressBar_Import.Visible = false;
                    lbpercent.Visible = false;
                    MessageBox.Show("Excel格式不正确！");

                }
            }
        }

        /// <summary>
        /// Copies six results from the configuration dialog only when it closes with OK. Cancelling
        /// keeps the previous configuration, including a ready flag set by an earlier run.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            FrmParameterEdit frmEdit = new FrmParameterEdit();

            if (DialogResult.OK == frmEdit.ShowDialog())
            {
                this.txt_seriaName.Text = frmEdit.seriName;
                this.dotype = frmEdit.untiType;
                this.txt_unitName.Text = frmEdit.ReMark;
                this.IsOK = frmEdit.IsOK;
                this.excelseries = frmEdit.excelContent;
                this.AreaClass = frmEdit.AreaClass;
            }
        }
    }
}
