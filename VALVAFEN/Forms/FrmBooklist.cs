/*
 * Shows a list of files fetched from a remote service in a grid and downloads the checked ones
 * into a folder the user picks. On load, InitFormPages asks the service for a table, and
 * InitListForUser turns each data row into a grid row. The download button stores the chosen
 * folder in filePath and starts DownloadBooklist on a separate thread. That thread reads the
 * checked rows through GetBooklistName and writes each file with DownloadFile once IsInsideFolder
 * confirms the target stays under that folder, while the UI thread waits one second and reloads
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALVAFEN.UIUtil;


namespace VALVAFEN.Forms
{
    /// <summary>
    /// 样板间界面~
    /// </summary>
    public partial class FrmBooklist : MyForm
    {

        /// <summary>
        /// Set only by the download button, always ending in a backslash there; written on the UI
        /// thread before the worker thread that reads it in DownloadFile is started.
        /// </summary>
        private string filePath=string.Empty;

        /// <summary>
        /// WebClient~
        /// </summary>
        System.Net.WebClient client = new System.Net.WebClient();
 
        /// <summary>
        /// 样板间界面初始化
        /// </summary>
        public FrmBooklist()
        {
            InitializeComponent();
        }

        private void FrmBooklist_Load(object sender, EventArgs e)
        {
            try
            {
                InitFormPages();
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                VALVAFEN.Common.Logger.Write("FrmBooklist类获取服务器数据出现异常,FrmBooklist_Load()." + ex.ToString());
                return;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmBooklist查看通知信息界面,初始化异常,FrmBooklist_Load()." + ex.ToString());
            }
        }

        /// <summary>
        /// 初始化界面函数InitFormPages()~
        /// </summary>
        private void InitFormPages()
        {
            try
            {
                // Rows are cleared first so a reload replaces the list instead of appending to it;
                // a null reply or an empty table leaves the grid empty.
                kdgvBooklist.Rows.Clear();
                DranoRen.ServiceEntity.ServiceData listData = new DranoRen.ServiceEntity.ServiceData();

                listData = DranoRen.ServiceFacade.ServiceBase.Face.GetlistBooklist(listData);
                int rbtnAll = 0;
                if (listData != null && listData.Table!=null)
                {
                    rbtnAll = listData.Table.Rows.Count;
                }
                if (rbtnAll > 0)
                {
                    InitListForUser(listData.Table);
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                MessageBox.Show("连接服务器失败,请检查网络是否连接!", "提示");
                VALVAFEN.Common.Logger.Write("FrmBooklist类获取服务器数据出现异常ServiceModel." + ex.ToString());
                return;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmBooklist下载方案界面,初始化异常,FrmBooklist_Load()." + ex.ToString());
            }
        }


        /// <summary>
        /// 用户列表初始化函数InitListForUser(System.Data.DataTable loadNoticeList)~
        /// </summary>
        /// <param name="loadNoticeList"></param>
        private void InitListForUser(System.Data.DataTable loadNoticeList)
        {
            try
            {
                int number = 0;

                // number is a 1-based running index for the 序号 column, not a value taken from the
                // data.
                foreach (System.Data.DataRow dr in loadNoticeList.Rows)
                {
                    number++;
                    // The eight values fill the first eight of the nine grid columns in order, so
                    // ProjectGUID lands in column index 7 (the hidden ServerProjectName column)
                    // and the GUID column stays empty; GetBooklistName reads the GUID back from
                    // index 7. Every row starts unchecked.
                    object[] ob = { false, number, dr["ProjectName"], dr["UserName"], 
                                    dr["CreatedTime"], dr["UploadTime"], 
                                    dr["DownloadCount"],dr["ProjectGUID"] };
                    kdgvBooklist.Rows.Add(ob);
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmBooklist类中初始化普通用户列表出问题,InitListForUser()." + ex.ToString());
                return;
            }
        }


        //下载按钮对应方法~
        private void kcmdownload_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    string path = fbd.SelectedPath + @"\";

                    if (string.IsNullOrWhiteSpace(path))
                    {
                        //"创建路径发生无效字符,路径不能为空"
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1039"));
                        return;
                    }
                    // Only an existing folder starts a download; the trailing backslash does not
                    // affect Directory.Exists.
                    if (System.IO.Directory.Exists(path))
                    {
                        filePath = path;
                        // DownloadBooklist runs on its own thread, so its message boxes are raised
                        // from that thread; the UI thread is blocked for one second before
                        // reloading the grid.
                        System.Threading.Thread DownloadF = new System.Threading.Thread(DownloadBooklist);
                        DownloadF.Start();
                        System.Threading.Thread.Sleep(1000);
                        //重新加载列表~
                        InitFormPages();
                    }
                    else
                    {
                        //未找到指定的路径
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1040"));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmBooklist界面下载云端方案按钮有误,kcmdownload_Click()." + ex.ToString());
            }
        }


        /// <summary>
        /// Returns one {GUID, name} pair per checked row, taken from cells 7 and 2. The result is
        /// null when the grid has no rows or a cell read throws, and an empty list when rows exist
        /// but none is checked.
        /// </summary>
        private List<string[]> GetBooklistName()
        {
            try
            {
                List<string[]> NamePath = null;
                if (kdgvBooklist.Rows.Count > 0)
                {
                    NamePath = new List<string[]>();
                    NamePath.Clear();
                    bool isSelect;
                    foreach (DataGridViewRow row in kdgvBooklist.Rows)
                    {
                        // The cast needs every checkbox cell to hold a bool, which InitListForUser
                        // provides by seeding false.
                        isSelect = (bool)row.Cells[0].Value;
                        if (isSelect)
                        {
                            string[] strnames = {row.Cells[7].Value.ToString(),row.Cells[2].Value.ToString() };
                            NamePath.Add(strnames);
                        }
                    }
                }
                return NamePath;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmBooklist界面中获取所有选中样板间有误,GetBooklistName()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 下载样板间文件,DownloadBooklist()
        /// </summary>
        private void DownloadBooklist()
        {
            try
            {
                int sucessCount = 0;
                // Null and empty both mean nothing was picked; both message boxes are shown one
                // after the other before returning.
                List<string[]> fileName = GetBooklistName();
                if (fileName == null || fileName.Count < 1)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1041"));
                    MessageBox.Show( "请先选中一个文件.", "提示");
                    return;
                }

                // Files are fetched one after another, and the summary appears once, after the
                // last file, when count reaches 0. If DownloadFile throws, the loop stops, files
                // already written stay on disk, and only the exception message is shown.
                foreach (string[] itemSelectVaule in fileName)
                {
                    DownloadFile(itemSelectVaule);
                    sucessCount++;
                    int count = fileName.Count - sucessCount;
                    string showMsg = string.Empty;
                    showMsg = string.Format("已成功下载{0}个文件!", sucessCount);
                    if (count == 0)
                    {
                        MessageBox.Show(showMsg, "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                return;
            }

        }


        /// <summary>
        /// 下载样板间文件,DownloadFile()
        /// </summary>
        /// <param name="selectVaule"></param>
        private void DownloadFile(string[] selectVaule)
        {
            try
            {

                string guid = selectVaule[0];
                string name = selectVaule[1];
                if (string.IsNullOrEmpty(name))
                {
                    name = "Default";
                }
                string uploadStr = "初始化";
                byte[] binary_data = System.Text.Encoding.Default.GetBytes(uploadStr);

                // The request carries only the GUID plus a stream of the encoded 初始化 bytes as
                // FileData; the reply is assigned back to file and supplies Extension and the
                // content stream.
                DranoRen.ServiceEntity.DownloadFileData file = new DranoRen.ServiceEntity.DownloadFileData
                {
                    FileGUID = "",
                    Extension = "",
                    FileData = new System.IO.MemoryStream(binary_data)
                };
                file.FileGUID = guid;

                file = DranoRen.ServiceFacade.ServiceBase.Face.DownloadFile(file);           //此处是获取服务下载GUID~

                // A null reply or a reply without data writes nothing and raises no error, yet
                // DownloadBooklist still counts it as done.
                if (file != null)
                {
                    if (file.FileData != null)
                    {
                        // filePath already ends in a backslash, so one is doubled here;
                        // GetFullPath collapses it and resolves any .. in the name. Folder
                        // D:\out\, name a, extension .txt gives D:\out\a.txt, while name ..\a
                        // gives D:\a.txt, which the check below rejects.
                        string fullFileName = System.IO.Path.GetFullPath(filePath + "\\" + name + file.Extension);
                        if (!IsInsideFolder(filePath, fullFileName))
                        {
                            throw new InvalidOperationException("文件名无效: " + name + file.Extension);
                        }

                        System.IO.Stream stream = file.FileData;
                        // FileMode.Create overwrites an existing file of the same name, and
                        // FileShare.None keeps other handles out while writing; the service stream
                        // is copied in 4096-byte blocks until Read returns 0, then closed.
                        using (System.IO.FileStream fs = new System.IO.FileStream(fullFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
                        {
                            byte[] bytes = new byte[4096];
                            int n = 0;
                            while ((n = stream.Read(bytes, 0, 4096)) > 0)
                            {
                                fs.Write(bytes, 0, n);
                            }
                            fs.Close();
                            stream.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Appending a separator to the root before the prefix test keeps a sibling folder with the
        /// same prefix from passing: root D:\out\ rejects D:\output\f.txt, which a bare D:\out
        /// would accept. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fullPath)
        {
            string root = System.IO.Path.GetFullPath(folder);
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                root += System.IO.Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// "确定"按钮对应的方法kbOK_Click()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes the form when it was opened with ShowDialog and
                // passes OK back to the caller.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("确定按钮出错.", "提示");
                VALVAFEN.Common.Logger.Write("FrmBooklist类中确定按钮出现问题,kbOK_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 取消按钮对应方法,kbCancel_Click()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes a modally shown form the same way, passing Cancel back to the caller.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("取消按钮出错.", "提示");
                VALVAFEN.Common.Logger.Write("FrmBooklist类中取消按钮出现问题,kbCancel_Click()." + ex.ToString());
            }
        }
    }
}
