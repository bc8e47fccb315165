/*
 * Lets the user edit two settings held in an XML file under the application folder: the update
 * flag and the CAD executable path. The constructor loads the file into _xDoc once,
 * FrmOptions_Load copies the root's SorftUpdate and CadPath values into the controls, and each
 * write edits _xDoc and then rewrites the file through Save. The update flag is saved on every
 * click, so it persists even if the dialog is then cancelled; the path is saved only on OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Linq;
using VALVAFEN.UIUtil;

namespace GarsaLin.Forms
{
    public partial class FrmOptions : BaseForm
    {
        private const string _fileSign = "Xml\\loadSign.xml";
        private string _fileSignPath = String.Format(@"{0}{1}",AppDomain.CurrentDomain.BaseDirectory, @"Xml\loadSign.xml");
        private XDocument _xDoc;
        public FrmOptions()
        {
            InitializeComponent();
            // A missing or malformed file throws out of the constructor, so the form is never
            // created.
            _xDoc = XDocument.Load(_fileSignPath);    
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
     
                // A blank or whitespace-only path saves nothing and leaves the dialog open.
                if (!this.txt_path.Text.Trim().Equals(""))
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Clear();
                    dic.Add("CadPath", this.txt_path.Text.Trim());
                    WriteCadPath(dic);
                    this.DialogResult = DialogResult.OK;
                }
           
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnview_Click(object sender, EventArgs e)
        { 
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "请选择可执行文件";
            openFileDialog.Filter = "可执行文件(*.exe）|*.exe";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txt_path.Text = openFileDialog.FileName;
            }
        }

        private void checkUpdate_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Clear();
            // Convert.ToString of a bool gives True or False, which Convert.ToBoolean reads back
            // in FrmOptions_Load.
            dic.Add("SorftUpdate", Convert.ToString(this.checkUpdate.Checked));
            WriteUpdate(dic);
        }

        private void WriteUpdate(Dictionary<string, string> dicInfo)
		
        {
            try
            {
                XElement root = _xDoc.Element("root");
                string update = dicInfo["SorftUpdate"];
                root.Element("SorftUpdate").SetValue(update);
                Save();
            }
            catch (Exception)
            {
            }
        }

        private void WriteCadPath(Dictionary<string, string> dicInfo)
        {
            
            XElement root = _xDoc.Element("root");
            string path = dicInfo["CadPath"];

            root.Element("CadPath").SetValue(path);
            Save();
        }

        private void Save()
        {
            try
            {
                // Write failures are swallowed, leaving the change only in _xDoc.
                _xDoc.Save(_fileSignPath);
            }
            catch (Exception) { }
        }

        private void FrmOptions_Load(object sender, EventArgs e)
        {
            try
            {

                XElement root = _xDoc.Element("root");
                if (root != null)
                {
                    string checks = root.Element("SorftUpdate").Value;
                    // A value other than True or False throws here, so the next line is skipped
                    // and the path box stays empty.
                    this.checkUpdate.Checked = Convert.ToBoolean(checks);
                    this.txt_path.Text = root.Element("CadPath").Value;

                }
            }
            catch (Exception)
            {
            
            }
        }
    }
}
