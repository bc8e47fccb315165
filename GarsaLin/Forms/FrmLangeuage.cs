/*
 * Lets the user edit the Chinese and English texts of one form's entries, which are kept in two
 * language XML files, side by side in a grid. Both files are loaded into XDocuments once in the
 * constructor. On Load the combo box is filled from Form.xml, and each selection rebuilds a grid
 * table that pairs zh and en Item elements by their key attribute. OK copies the table's rows back
 * into the in-memory documents, matching on key and id, and then writes both files. The static
 * helpers below update one XML node, or convert between XML files and DataSets, without using the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using VALVAFEN.Common;


namespace GarsaLin.Forms
{
    /// <summary>
    /// 显示系统语言窗体
    /// </summary>
    public partial class FrmLangeuage : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// Loaded once in the constructor and edited in place by kbOK_Click, so edits made under
        /// several selections accumulate in memory until Save writes them.
        /// </summary>
        private XDocument docZh;
        private XDocument docEn;
        /// <summary>
        /// The paths are built from the start path; if a file is missing, XDocument.Load in the
        /// constructor throws and the form is not created.
        /// </summary>
        private string LangeuagePathZh = Utiltity.GetStartPath + "langeuage\\lang-zh.xml";
        private string LangeuagePathForm = Utiltity.GetStartPath + "langeuage\\Form.xml";
        private string LangeuagePathEn = Utiltity.GetStartPath + "langeuage\\lang-en.xml";
        public FrmLangeuage()
        {
            InitializeComponent();
            // With auto-generation off, only the designer columns appear, bound by
            // DataPropertyName to Key, Chinese and English; the table's Id column has no grid
            // column but is kept so that kbOK_Click can match on it.
            dgvlangeuage.AutoGenerateColumns = false;
            docZh = XDocument.Load(LangeuagePathZh);
            docEn = XDocument.Load(LangeuagePathEn);
        }

        private void FrmLangeuage_Load(object sender, EventArgs e)
        {
            // BindFrom must run first, because BindXml reads the combo text that BindFrom selects.
            BindFrom();
            BindXml();
        }
        /// <summary>
        ///绑定窗体下拉框
        /// </summary>
        private void BindFrom()
        {
            try
            {
                XDocument docForm = XDocument.Load(LangeuagePathForm);
                IEnumerable<XElement> Items = docForm.Descendants("FormList").Descendants("Item");
                foreach (XElement item in Items)
                {
                    // Each entry reads "key(value)"; BindXml and kbOK_Click split this text at '('
                    // to get the key back.
                    cmbtitle.Items.Add(item.Attribute("key").Value + "(" + item.Attribute("value").Value + ")");
                }
                // Setting the index raises SelectedIndexChanged, which already calls BindXml; if
                // Form.xml yields no items, this line throws and the message box below reports the
                // error.
                cmbtitle.SelectedIndex = 0;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);

            }
        }
        /// <summary>
        /// 绑定DataGridview
        /// </summary>
        private void BindXml()
        {
            // For a combo text "Abc(xyz)", str[0] is "Abc", the element name whose Item children
            // hold that form's texts.
            string[] str = cmbtitle.Text.Trim().Split('(');
            if (str[0].Trim().Length == 0)
            {
                return;
            }

            // Every element with that name anywhere in the document is searched, not only the
            // direct children of the root.
            IEnumerable<XElement> zhItems = docZh.Descendants(str[0]).Descendants("Item");
            IEnumerable<XElement> enItems = docEn.Descendants(str[0]).Descendants("Item");
            DataTable dt = new DataTable("LangeuageXML");
            DataSet ds = new DataSet();
            dt.Columns.Add(new DataColumn("Id", typeof(int)));
            dt.Columns.Add(new DataColumn("Key", typeof(string)));
            dt.Columns.Add(new DataColumn("Chinese", typeof(string)));
            dt.Columns.Add(new DataColumn("English", typeof(string)));

            // The nested loop pairs each Chinese item with every English item that has the same
            // key; a key found in only one file adds no row, and a key repeated in the English
            // file adds one row per copy.
            foreach (XElement item in zhItems)
            {
                foreach (XElement enitem in enItems)
                {
                    if (item.Attribute("key").Value == enitem.Attribute("key").Value)
                    {

                        var dr = dt.NewRow();
                        dr["Id"] = item.Attribute("id").Value;
                        dr["Key"] = item.Attribute("key").Value;
                        dr["Chinese"] = item.Attribute("value").Value;
                        dr["English"] = enitem.Attribute("value").Value;
                        dt.Rows.Add(dr);
                    }
                }

            }
            ds.Tables.Add(dt);
            dgvlangeuage.DataSource = dt;
          
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            string[] str = cmbtitle.Text.Trim().Split('(');
            if (str[0].Trim().Length == 0)
            {
                return;
            }

            IEnumerable<XElement> zhItems = docZh.Descendants(str[0]).Descendants("Item");
            IEnumerable<XElement> enItems = docEn.Descendants(str[0]).Descendants("Item");
            // This is the table that BindXml built for the current selection.
            DataTable _dt = dgvlangeuage.DataSource as DataTable;
            //修改Datagridview值
            DataTable _chageTable = _dt.GetChanges();
            // Rows added in BindXml are still in the Added state, so GetChanges returns them along
            // with any edited rows; it returns null only when the table holds no rows.
            if (_chageTable != null)
            {
                foreach (DataRow dr in _chageTable.Rows)
                {
                    foreach (XElement item in zhItems)
                    {
                        // dr["key"] finds the "Key" column because DataTable column lookup falls
                        // back to a case-insensitive match; both key and id must match before the
                        // value is copied.
                        if (item.Attribute("key").Value == dr["key"].ToString() && item.Attribute("id").Value == dr["Id"].ToString())
                        {
                            string value = dr["Chinese"].ToString();
                            item.Attribute("value").Value = value;
                        }
                    }
                    foreach (XElement enitem in enItems)
                    {
                        if (enitem.Attribute("key").Value == dr["key"].ToString() && enitem.Attribute("id").Value == dr["Id"].ToString())
                        {
                            string value = dr["English"].ToString();
                            enitem.Attribute("value").Value = value;
                        }
                    }
                }
            }
            // Both files are written even when no value changed.
            Save();
        }
        /// <summary>
        /// 保存配置
        /// </summary>
        private void Save()
        {
            try
            {
                // The Chinese file is written first; if the English save fails the files are left
                // out of step, and the catch reports that failure.
                docZh.Save(LangeuagePathZh);
                docEn.Save(LangeuagePathEn);
                MessageBox.Show("Saved");
            }
            catch (Exception ex)
            {
                // The error is only shown and the form stays open.
                MessageBox.Show(ex.Message);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, setting DialogResult closes it without calling
            // Save.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Rebuilds the grid from the in-memory documents, so values copied in by OK under an
        /// earlier selection appear here.
        /// </summary>
        private void cmbtitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindXml();
        }

        /// <summary>
        /// 节点值的更新
        /// </summary>
        /// <param name="strFileName">Xml文件名</param>
        /// <param name="nodeName">节点名</param>
        /// <param name="value">节点值</param>
        /// <param name="nodeDir">节点结构</param>
        public static bool UpdateNoteValue(string strFileName, string nodeName, string value, string nodeDir)
        {
            // Stays false when no child of the nodeDir node is named nodeName; the file is saved
            // in either case.
            bool isSave = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver stops loading from fetching external DTDs or entities.
                doc.XmlResolver = null;

                doc.Load(strFileName);

                // nodeDir is an XPath expression; if it selects nothing, SelectSingleNode returns
                // null, the ChildNodes access throws, and the catch rethrows the exception.
                XmlNodeList nodelist = doc.SelectSingleNode(nodeDir).ChildNodes;

                foreach (XmlNode node in nodelist)
                {
                    XmlElement xe = (XmlElement)node;

                    // Only the first child with a matching name is changed, and setting InnerText
                    // replaces any child markup with plain text.
                    if (xe.Name == nodeName)
                    {
                        xe.InnerText = value;
                        isSave = true;
                        break;
                    }
                }
                doc.Save(strFileName);
            }
            catch (Exception e)
            {

                throw e;
            }
            return isSave;

        }

        /// <summary>
        /// Returns a DataSet whose tables ReadXml infers from the file's structure; any failure is
        /// passed on to the caller.
        /// </summary>
        public static DataSet ConvertXMLFileToDataSet(string xmlFile)
        {
            StringReader stream = null;
            XmlTextReader reader = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                //从文件载入到XmlDocument
                xmlDoc.Load(xmlFile);

                DataSet xmlDS = new DataSet();
                // The loaded document is serialized back to a string and read again through an
                // XmlTextReader, so DataSet.ReadXml also runs with resolving turned off.
                stream = new StringReader(xmlDoc.InnerXml);
                //从stream装载到XmlTextReader
                reader = new XmlTextReader(stream);
                reader.XmlResolver = null;

                //ds获取数据
                xmlDS.ReadXml(reader);
                return xmlDS;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }
        /// <summary>
        /// Writes xmlDS to xmlFile, replacing any content the file already has.
        /// </summary>
        public static void ConvertDataSetToXMLFile(DataSet xmlDS, string xmlFile)
        {
            MemoryStream stream = null;
            XmlTextWriter writer = null;
            try
            {
                stream = new MemoryStream();

                // The DataSet is first written into memory as UTF-16; the bytes are then decoded
                // with UnicodeEncoding, which matches that encoding.
                writer = new XmlTextWriter(stream, Encoding.Unicode);

                //用WriteXml方法写入文件.
                xmlDS.WriteXml(writer);
                int count = (int)stream.Length;
                byte[] arr = new byte[count];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(arr, 0, count);

                //返回Unicode编码的文本
                UnicodeEncoding utf = new UnicodeEncoding();
                // StreamWriter uses its default UTF-8 encoding, so the file is not UTF-16 even
                // though the in-memory copy was; an empty line is written before the trimmed XML.
                StreamWriter sw = new StreamWriter(xmlFile);
                sw.WriteLine("");
                sw.WriteLine(utf.GetString(arr, 0, arr.Length).Trim());
                sw.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        private void rbtform_CheckedChanged(object sender, EventArgs e)
        {
            string key = cmbtitle.Text.Trim();
            string str = "";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(LangeuagePathZh);
            XmlNode node = doc.SelectSingleNode(key);
            // Looks at the children of each top-level element under the root and records the
            // parent's name for any child named key; if several parents match, str keeps the last
            // one.
            foreach (XmlNode root in doc.DocumentElement.ChildNodes)
            {
                if (root.HasChildNodes)
                {
                    foreach (XmlNode item in root.ChildNodes)
                    {
                        if (item.Name == key)
                        {
                            str = root.Name;
                        }
                    }
                }
            }
            
        }
    }
}
