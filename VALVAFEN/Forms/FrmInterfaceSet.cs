/*
 * Lets the user replace the login picture and the application icon, and restart the program. The
 * browse buttons only fill a path box. Import copies that file over a fixed name in the start
 * folder and points the preview PictureBox at the copy. An icon is first checked by its leading
 * bytes. After it is copied, desktop and Start menu shortcuts to VALVAFEN.exe are deleted and
 * recreated.
 */
using System;
using System.Windows.Forms;
using System.IO;
using IWshRuntimeLibrary;
using VALVAFEN.Common;


namespace VALVAFEN.Forms
{
    public partial class FrmInterfaceSet : VALVAFEN.UIUtil.BaseForm
    {
        public FrmInterfaceSet()
        {
            InitializeComponent();
            // The previews load from the program folder by path, so they show whatever files are
            // there when the form opens.
            ApplicationLogo.ImageLocation = AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico";
            picBox_Logon.ImageLocation = AppDomain.CurrentDomain.BaseDirectory + "Logon.png";
        }

        #region 动态文件校验
        /// <summary>
        /// 验证文本文件类型以及合法性
        /// </summary>
        public static FileExtension CheckTextFile(string fileName)
        {
            //文件读取流
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            // 二进制文件读取类
            BinaryReader br = new BinaryReader(fs);
            //文本文件文件头
            string fileHead = string.Empty;
            //文本文件文件尾
            string fileEnd = string.Empty;
            // The first five bytes are appended as decimal text with no separator, so bytes 255,
            // 0, 7, 10, 1 give "25507101"; a file shorter than five bytes makes ReadByte throw,
            // and the exception is rethrown to the caller.
            try
            {
                //读取文件起始处的5个byte类型字节
                Byte buffer = br.ReadByte();
                fileHead += buffer.ToString();
                buffer = br.ReadByte();
                fileHead += buffer.ToString();
                buffer = br.ReadByte();
                fileHead += buffer.ToString();
                buffer = br.ReadByte();
                fileHead += buffer.ToString();
                buffer = br.ReadByte();
                fileHead += buffer.ToString();
                //判断上述5个字节组成的文件头部是否为已知的文件类型
                FileExtension fe;

                try
                {
                    // The digit string is parsed against FileExtension; any string that Enum.Parse
                    // rejects yields VALIDFILE instead of an exception.
                    fe = (FileExtension)Enum.Parse(typeof(FileExtension), fileHead);
                }
                catch
                {
                    fe = FileExtension.VALIDFILE;
                }




                return fe;

            }
            catch (Exception ex)
            {
                throw (ex);


            }
            finally
            {
                // Closing both the stream and the reader here releases the file whether the method
                // returned or threw.
                if (fs != null)
                {
                    fs.Close();
                    br.Close();
                }
            }
        }
        #endregion

        private static string GetDesktopLink(string Path)
        {
            // A null or missing path yields an empty string, so callers can call Contains on the
            // result without a null check.
            if (Path != null && System.IO.File.Exists(Path))
            {
                //引用IWshRuntimeLibrary
                IWshRuntimeLibrary.IWshShell_Class wshshell = new IWshRuntimeLibrary.IWshShell_Class();

                // For an existing .lnk file, CreateShortcut opens it, so TargetPath reads the
                // target it already holds.
                IWshRuntimeLibrary.IWshShortcut sc = (IWshRuntimeLibrary.IWshShortcut)wshshell.CreateShortcut(Path);

                return sc.TargetPath;

            }
            return string.Empty;
        }

        private static void CreateDesktopLnk()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The desktop is searched recursively, so matching shortcuts in subfolders are removed
            // too.
            string[] lnkpath = Directory.GetFiles(path, "*.lnk", SearchOption.AllDirectories);

            foreach (string item in lnkpath)
            {
                string linkpath = GetDesktopLink(item);

                // The match is a case-sensitive substring test on the target path.
                if (linkpath.Contains("VALVAFEN.exe"))
                {
                    System.IO.File.Delete(item);
                }
            }

            WshShell WshShell = new WshShell();//创建一个WshShell对象
            // The new shortcut is always created at the top of the desktop, even if no old one was
            // found or deleted.
            IWshShortcut Shortcut = (IWshShortcut)WshShell.CreateShortcut(path + "\\VALVAFEN Selector.lnk");
            Shortcut.TargetPath = System.AppDomain.CurrentDomain.BaseDirectory
                + "\\VALVAFEN.exe";//获取快捷方式的目标

            Shortcut.Arguments = "";//快捷方式的参数

            Shortcut.Description = "Jalsato VALVAFEN Selector";//快捷方式的描述

            Shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;//快捷方式执行文件时的使用目录

            // The ",0" suffix selects the first icon in the file.
            Shortcut.IconLocation = System.AppDomain.CurrentDomain.BaseDirectory + "\\LogoFrom.ico,0";//快捷方式的图标路径


            Shortcut.Hotkey = "CTRL+SHIFT+Z";//快捷方式的快捷键

            Shortcut.WindowStyle = 1;//快捷方式对应的应用程序 运行时的状态，1、正常，3、最大化，7、最小化

            Shortcut.Save();//保存快捷方式
        }

        private static void CreateDesktopMenuLnk()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            // 没有开始菜单的系统（Mono 下为空串）上没有要更新的快捷方式
            if (!Directory.Exists(path))
                return;

            string StartMenupath = string.Empty;

            string[] lnkpath = Directory.GetFiles(path, "*.lnk", SearchOption.AllDirectories);

            foreach (string item in lnkpath)
            {
                //删除快捷方式
                string linkpath = GetDesktopLink(item);

                DirectoryInfo GetDir = new DirectoryInfo(item);

                // The new Start menu shortcut goes into the folder of the last matching shortcut
                // found, because each match overwrites StartMenupath.
                if (linkpath.Contains("VALVAFEN.exe"))
                {
                    StartMenupath = GetDir.Parent.FullName;

                    System.IO.File.Delete(item);

                }
            }

            // Unlike on the desktop, no Start menu shortcut is created when none pointing at the
            // program existed.
            if (string.IsNullOrEmpty(StartMenupath))
            {
                return;
            }

            WshShell WshShell = new WshShell();//创建一个WshShell对象
            IWshShortcut Shortcut = (IWshShortcut)WshShell.CreateShortcut(StartMenupath + "\\VALVAFEN Selector.lnk");
            Shortcut.TargetPath = AppDomain.CurrentDomain.BaseDirectory
                + "VALVAFEN.exe";//获取快捷方式的目标

            Shortcut.Arguments = "";//快捷方式的参数

            Shortcut.Description = "Jalsato VALVAFEN Selector";//快捷方式的描述

            Shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;//快捷方式执行文件时的使用目录

            Shortcut.IconLocation = AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico,0";

            Shortcut.WindowStyle = 1;//快捷方式对应的应用程序 运行时的状态，1、正常，3、最大化，7、最小化

            Shortcut.Save();//保存快捷方式
        }

        private void btn_ReStart_Click(object sender, EventArgs e)
        {
            // Application.Restart runs only when the user answers Yes.
            if (DialogResult.Yes == MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("27000"), VALVAFEN.Comm.Localization.GetShonMsg("27001"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                Application.Restart();
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Title = "请选择图片";
            dlg.Filter = "图片文件(*.png,*.jpg)|*.png;*.jpg";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // With Multiselect on, FileName holds only the first selected file.
                txt_path.Text = dlg.FileName;
            }
        }

        private void btnImpotrt_Click(object sender, EventArgs e)
        {
            if (txt_path.Text.Trim() == "")
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("27003"));
                return;
            }
            else
            {
                try
                {
                    FileInfo file = new FileInfo(txt_path.Text);

                    // The file is copied byte for byte and overwrites any existing copy, so a .jpg
                    // source keeps its format under the .png name.
                    file.CopyTo(Utiltity.GetStartPath + "Logon.png", true);

                    picBox_Logon.ImageLocation = Utiltity.GetStartPath + "Logon.png";

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        private void btnView1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Title = "请选择图片";
            dlg.Filter = "图片文件(*.ico)|*.ico";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txt_path1.Text = dlg.FileName;
            }
        }

        private void btnImpotrt1_Click(object sender, EventArgs e)
        {
            // Only an empty string is rejected here; other invalid paths fail inside the try and
            // are shown as a message.
            if (txt_path1.Text == "")
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("27003"));
                return;
            }
            else
            {
                try
                {
                    FileInfo file = new FileInfo(txt_path1.Text);

                    FileExtension fileExtension = CheckTextFile(txt_path1.Text);

                    // Only the enum member named ICO passes; every other result, including
                    // VALIDFILE, shows a message and copies nothing.
                    if (fileExtension.ToString().Equals("ICO"))
                    {
                        file.CopyTo(Utiltity.GetStartPath + "LogoFrom.ico", true);

                        // The same icon is written under two names; the preview here reads
                        // LogoFrom.ico.
                        file.CopyTo(Utiltity.GetStartPath + "LOGO.ico", true);

                        ApplicationLogo.ImageLocation = Utiltity.GetStartPath + "LogoFrom.ico";

                        // The shortcuts are rebuilt after the copy, and each one takes its icon
                        // from LogoFrom.ico in the program folder.
                        CreateDesktopLnk();

                        CreateDesktopMenuLnk();
                      
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("27002"), VALVAFEN.Comm.Localization.GetShonMsg("27001"));
                        return;
                    }



                }
                catch (Exception ex)
                {
                    // Any failure, including a file too short for CheckTextFile or a failed copy,
                    // is shown as a message and ends the import.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
