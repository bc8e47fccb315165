using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GarsaLin.Common;
using GarsaLin.Project;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 报表导出
    /// The report command has already checked every system and rendered it to
    /// temp\Output\&lt;FloorId&gt;.jpg; this form writes the chosen systems as Excel, Word, PDF and
    /// CAD files into one folder.
    /// </summary>
    public partial class FrmOutput : MyForm
    {
        private List<Floor> listFloor;

        private VALVAFEN.Project.ProjectInfo project;

        public FrmOutput(Floor currFloor, List<Floor> chooseFloor, VALVAFEN.Project.ProjectInfo project)
        {
            InitializeComponent();

            // Without a choice the current system is exported.
            listFloor = chooseFloor ?? new List<Floor> { currFloor };
            this.project = project;
            txtFolder.Text = AppDomain.CurrentDomain.BaseDirectory + "My Projects";
        }

        /// <summary>
        /// 导出选中的系统，返回本次写入文件夹的文件
        /// Excel is one workbook for all systems; Word, PDF and CAD give one file per system.
        /// </summary>
        /// <param name="folder">输出文件夹</param>
        public List<string> Export(string folder, bool excel, bool word, bool pdf, bool cad)
        {
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                folder += Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);

            // The writers name their own files (with a time stamp), so the files written are found
            // by comparing the folder before and after.
            Dictionary<string, DateTime> before = new Dictionary<string, DateTime>();
            foreach (string file in Directory.GetFiles(folder))
                before[file] = File.GetLastWriteTime(file);

            if (excel)
            {
                NPOIHelper.ExprotProjectReport(listFloor, project, folder);
            }
            if (word)
            {
                foreach (Floor floor in listFloor)
                {
                    ExportWord.ExportWordFile(project, floor, folder + floor.FloorName + DateTime.Now.ToString("yyyyMMddHHmmss") + ".doc");
                }
            }
            if (pdf)
            {
                ExportPdfBiz.ExportPdfFile(project, listFloor, folder);
            }
            if (cad)
            {
                foreach (Floor floor in listFloor)
                {
                    // 图形写到输出文件夹下的 <系统名>.dwg.txt
                    VALVAFEN.CAD.AutoCadHelper.DrawingFile = folder + floor.FloorName + ".dwg.txt";
                    new OutPutDWG().Drawodus(floor);
                }
            }

            List<string> written = new List<string>();
            foreach (string file in Directory.GetFiles(folder))
            {
                if (!before.ContainsKey(file) || before[file] != File.GetLastWriteTime(file))
                    written.Add(file);
            }
            return written;
        }

        private void btnview_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txtFolder.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = fbd.SelectedPath;
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            if (!chkExcel.Checked && !chkWord.Checked && !chkPdf.Checked && !chkCad.Checked)
            {
                MessageBox.Show("请选择导出的文件类型.", "提示");
                return;
            }
            if (txtFolder.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请选择输出文件夹.", "提示");
                return;
            }
            try
            {
                List<string> files = Export(txtFolder.Text.Trim(), chkExcel.Checked, chkWord.Checked, chkPdf.Checked, chkCad.Checked);
                string msg = "文件已导出到 " + txtFolder.Text.Trim() + ":";
                foreach (string file in files)
                {
                    msg += Environment.NewLine + Path.GetFileName(file);
                }
                MessageBox.Show(files.Count == 0 ? "没有导出文件." : msg, "提示");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出报表时出错.", "提示");
                Logger.Write("FrmOutput类中导出报表时出现问题,kbOK_Click()." + ex.ToString());
            }
        }
    }
}
