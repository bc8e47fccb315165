/*
 * Shows a dialog where the user picks sales type, indoor or outdoor unit, area and a series, then
 * hands the choice back through public properties. The constructor fills the series combo from the
 * outdoor or indoor XML list, then restores the last saved choices from ImportConfig.xml. Setting
 * the unit radios there fires the CheckedChanged handlers, which reload the combo, so the saved
 * series is only selected after the matching list is bound. On OK the current choices are written
 * back to the same file before the properties and DialogResult are set.
 */
using VALVAFEN.UIUtil;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
namespace VALVAFEN.Forms
{
    public partial class FrmParameterEdit : BaseForm
    {
        #region 构造
        public FrmParameterEdit()
        {
            InitializeComponent();

            // Must run before InitConfig: it binds the list for the designer's default outdoor
            // choice, which InitConfig then replaces only if the saved unit type differs.
            InitCmb();
            InitConfig();
        }
        #endregion


        /// <summary>
        /// 机组类型(1为外机；0为内机)
        /// </summary>
        public int untiType { get; set; }

        /// <summary>
        /// 系列名
        /// </summary>
        public string seriName { get; set; }

        /// <summary>
        /// 区域分类
        /// </summary>
        public string AreaClass { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string ReMark { get; set; }

        /// <summary>
        /// 是否点击确认
        /// </summary>
        public bool IsOK { get; set; }

        /// <summary>
        /// 保存在excel中的名称
        /// </summary>
        public string excelContent { get; set; }

        #region 函数

        private void InitCmb()
        {
            List<SeriesName> lst;
            // If neither radio is checked, nothing is bound. This happens briefly while InitConfig
            // unchecks rad_odus before checking rad_idus. Items display keySerie, and
            // SelectedValue yields excelContent.
            if (rad_odus.Checked == true)
            {
                lst = lstData(1);
                cmb_seriName.ValueMember = "excelContent";
                cmb_seriName.DisplayMember = "keySerie";
                cmb_seriName.DataSource = lst;

            }
            if (rad_idus.Checked == true)
            {
                lst = lstData(0);
                cmb_seriName.ValueMember = "excelContent";
                cmb_seriName.DisplayMember = "keySerie";
                cmb_seriName.DataSource = lst;

            }
        }

        private List<SeriesName> lstData(int type)
        {
            List<SeriesName> List = new List<SeriesName>();
            try
            {
                string str_Url = string.Empty;
                // Only 0 selects the indoor list; any other value selects the outdoor list.
                if (type == 0)
                {
                    str_Url = Application.StartupPath + "\\Xml\\IDUSseriesName.xml";
                }
                else
                    str_Url = Application.StartupPath + "\\Xml\\ODUSseriesName.xml";

                SeriesName pic;
                XmlDocument doc = new XmlDocument();
                doc.Load(str_Url);
                //Get the root element
                XmlElement elem = doc.DocumentElement;
                // Each Item element becomes one SeriesName, in document order.
                XmlNodeList nodelist = elem.GetElementsByTagName("Item");

                foreach (XmlNode node in nodelist)
                {
                    pic = new SeriesName();
                    var xn = (XmlElement)node;
                    // Each Item needs keySerie, excelContent and notation children. If one is
                    // missing, indexing the empty node list yields null and reading InnerText
                    // throws, so the catch runs and the list holds only the items read so far.
                    pic.keySerie = xn.GetElementsByTagName("keySerie")[0].InnerText;
                    pic.excelContent = xn.GetElementsByTagName("excelContent")[0].InnerText;
                    pic.notation = xn.GetElementsByTagName("notation")[0].InnerText;
                    List.Add(pic);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xml文件出错");
            }
            // On a load or parse error, the list is empty or partial rather than null, so binding
            // it still works.
            return List;

        }
        #endregion

        #region 事件
        private void cmb_seriName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when no item is selected, for example when the bound list is
            // empty. The remark box is then left as it was.
            SeriesName stc = cmb_seriName.SelectedItem as SeriesName;
            if (stc == null)
            {
                return;
            }
            txt_ReMark.Text = stc.notation;
        }

        /// <summary>
        /// Clicking one radio fires this handler and rad_idus_CheckedChanged. InitCmb may run
        /// twice, but each run binds only the list for the radio that is checked.
        /// </summary>
        private void rad_odus_CheckedChanged(object sender, EventArgs e)
        {
            if (rad_odus.Checked == true)
            {
                bntOdusConfig.Visible = true;
            }
            else
            {
                bntOdusConfig.Visible = false;
            }
            InitCmb();
        }

        private void rad_idus_CheckedChanged(object sender, EventArgs e)
        {
            InitCmb();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void kbOk_Click(object sender, EventArgs e)
        {
            // With no series selected, the dialog stays open and nothing is saved.
            if (cmb_seriName.SelectedValue == null)
            {
                return;
            }
            // Saving happens before the properties are set. A save error only shows a message, and
            // the dialog still closes with OK.
            WriteConfig();
            if (rad_idus.Checked == true)
            {
                untiType = 0;
            }
            else
                untiType = 1;

            if (radNorth.Checked == true)
            {
                // Uses the same U/R codes that WriteConfig stores and InitConfig reads.
                AreaClass = "U";
            }
            else
                AreaClass = "R";
            // seriName and excelContent both receive the excelContent value, not the displayed
            // keySerie.
            seriName = cmb_seriName.SelectedValue.ToString();
            ReMark = txt_ReMark.Text.ToString();
            excelContent = cmb_seriName.SelectedValue.ToString();
            IsOK = true;
            DialogResult = DialogResult.OK;
        }
        #endregion


        private void InitConfig()
        {
            try
            {
                string str_url = Application.StartupPath + "\\Xml\\ImportConfig.xml";
                var nodels = System.Xml.Linq.XDocument.Load(str_url);
                // The root element must be named item, with children Sales, UnitType, Area,
                // SeriesName and ReMarks. A missing one causes a null reference, and the catch
                // shows a message. Values applied before the failure stay in place.
                System.Xml.Linq.XElement node = nodels.Element("item");
                if (node.Element("Sales").Value == "out")
                {
                    rad_outsell.Checked = true;
                    rad_insell.Checked = false;
                }
                else
                {
                    rad_outsell.Checked = false;
                    // Any Sales value other than out checks rad_insell, even though that radio is
                    // hidden.
                    rad_insell.Checked = true;
                }

                // This must come before the SeriesName step. Changing these radios reloads the
                // combo, so the saved value can only be matched against the right list.
                if (node.Element("UnitType").Value == "odus")
                {
                    rad_odus.Checked = true;
                    rad_idus.Checked = false;
                }
                else
                {
                    rad_odus.Checked = false;
                    rad_idus.Checked = true;
                }

                if (node.Element("Area").Value == "U")
                {
                    radNorth.Checked = true;
                    radOther.Checked = false;
                }
                else
                {
                    radNorth.Checked = false;
                    radOther.Checked = true;
                }

                // An empty saved series keeps whatever the freshly bound list selected.
                if (node.Element("SeriesName").Value != string.Empty)
                {
                    cmb_seriName.SelectedValue = node.Element("SeriesName").Value;
                }

                if (node.Element("ReMarks").Value != string.Empty)
                {
                    // Applied after the combo selection, so the saved remark replaces the notation
                    // that the selection change put in the box.
                    txt_ReMark.Text = node.Element("ReMarks").Value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取配置文件出错！");
            }

        }

        private void WriteConfig()
        {
            try
            {
                // Loads and then rewrites the same file InitConfig reads. Only the five child
                // values are changed; the rest of the document is saved as loaded.
                string str_url = Application.StartupPath + "\\Xml\\ImportConfig.xml";
                var nodels = System.Xml.Linq.XDocument.Load(str_url);
                System.Xml.Linq.XElement node = nodels.Element("item");

                string str_rSales;
                //销售地区
                if (rad_outsell.Checked == true)
                {
                    str_rSales = "out";
                }
                else
                    str_rSales = "in";

                string str_UnitType; ;
                //机组类型
                if (rad_odus.Checked == true)
                {
                    str_UnitType = "odus";
                }
                else
                    str_UnitType = "idus";
                string str_Area;
                //销售地区
                if (radNorth.Checked == true)
                {
                    str_Area = "U";
                }
                else
                    str_Area = "R";

                // Safe to call only after kbOk_Click has confirmed SelectedValue is not null.
                string str_SeriesName = cmb_seriName.SelectedValue.ToString();

                string str_ReMarks = txt_ReMark.Text;


                node.Element("Sales").SetValue(str_rSales);
                node.Element("UnitType").SetValue(str_UnitType);
                node.Element("Area").SetValue(str_Area);
                node.Element("SeriesName").SetValue(str_SeriesName);
                node.Element("ReMarks").SetValue(str_ReMarks);

                nodels.Save(str_url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存常用设置出错！");
            }
        }

        /// <summary>
        /// The button is visible only while rad_odus is checked. The outdoor configuration dialog
        /// is shown modally, so this form waits until it closes.
        /// </summary>
        private void bntOdusConfig_Click(object sender, EventArgs e)
        {
            FrmodusImparameter frm = new FrmodusImparameter();
            frm.ShowDialog();
        }

        /// <summary>
        /// 系列名信息
        /// </summary>
        private class SeriesName
        {
            /// <summary>
            /// 系列名
            /// </summary>
            public string keySerie { get; set; }

            /// <summary>
            /// 保存在excel中的名称
            /// </summary>
            public string excelContent { get; set; }

            /// <summary>
            /// 说明
            /// </summary>
            public string notation { get; set; }
        }
    }
}
