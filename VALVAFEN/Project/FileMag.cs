/*
 * Saves, opens and uploads project files, stores floor templates, and deep-copies drawing objects.
 * A project is saved in two steps: Set XML-serializes a ProjectInfo to disk, then EncryptFile
 * rewrites that same file as Base64 DES text under SecretKey, so the two calls must run in that
 * order. Opening reverses this with DecryptFileToString followed by Get. Templates are plain XML
 * files in the folder from GetTempletPath, each with a matching .jpg thumbnail. The Copy methods
 * clone an object by writing it to a temporary XML file, reading it back and deleting the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using VALVAFEN.Common;
using System.Security.Cryptography;
using DranoRen.ServiceEntity;
using System.Xml.Serialization;
using System.Drawing;
using VALVAFEN.Draw;

namespace VALVAFEN.Project
{
    /// <summary>
    /// All members are static. The only shared state is SecretKey, which every save and open path
    /// uses, so a file written with one key can only be read back with the same key.
    /// </summary>
    public class FileMag
    {
        /// <summary>
        /// Passed to DesEncrypt and DesDecrypt through EncryptFile and DecryptFileToString.
        /// CreateBsKey cuts or repeats it to 8 bytes, so changing it makes previously saved .ghs
        /// files fail to decrypt.
        /// </summary>
        private static string SecretKey = "SECRET_KEY_PLACEHOLDER";
        /// <summary>
        /// 上传文件
        /// </summary>
        public static void UpdateProject()
        {
            // Every failure from the dialog onward, including decryption and XML errors, lands in
            // the single catch at the end, which shows a warning and logs the exception.
            try
            {

                //打开文件窗口
                string strFilter = "选型文件(*.ghs)|*.ghs;||";
                OpenFileDialog frmLoad = new OpenFileDialog();
                frmLoad.Filter = strFilter;
                frmLoad.Multiselect = false;
                if (frmLoad.ShowDialog() != DialogResult.OK) return;

                String FilePathName = frmLoad.FileName;
                if (!File.Exists(FilePathName))
                {
                    MessageBox.Show("文件不存在!", "提示");
                    return;
                }

                // The file is decrypted and deserialized only to read its fields for the upload
                // metadata. The file itself is sent unchanged. If decryption returns null, Get
                // throws and the catch below handles it.
                string str = DecryptFileToString(FilePathName, SecretKey);
                ProjectInfo project = Get<ProjectInfo>(str);

                string FileName = System.IO.Path.GetFileNameWithoutExtension(FilePathName);
                string extension = System.IO.Path.GetExtension(FilePathName);

                // Describes the upload: the target folder name and the original extension, e.g.
                // .ghs. The metadata and the file stream are attached further down.
                UploadFileData fileData = new UploadFileData();
                fileData.FileFolder = "ProjectFiles";
                fileData.Extension = extension;

                // ProjectData is the metadata record sent with the file. Fields that ProjectInfo
                // does not supply are filled with empty strings or 0.
                ProjectData data = new ProjectData();
                data.UserName = DranoRen.ServiceFacade.UserBase.User.UserName;
                data.ServerProjectName = "";
                data.CompanyID = 0;

                data.ProjectName = FileName;
                data.CreatedTime = project.DateCreate;

                data.Street = project.OwnerStreet;
                data.Garden = "";
                data.Building = project.OwnerBuilding;
                // RoomNum here and RoomCount below both come from RoomNumber, converted to
                // strings.
                data.RoomNum = project.RoomNumber.ToString();
                data.OwnerName = project.OwnerName;
                data.OwnerTel = project.OwnerTel;
                data.OwnerAddress = project.OwnerAddr;
                data.OwnerEmail = project.OwnerEmail;

                data.SellerName = project.ThePerson.Name;
                data.SellerTel = project.SellTel;

                data.ArchStyle = "";
                data.LieCity = "";
                data.LieProvice = "";

                data.ETemperatureNeed = 0;
                data.EPowerType = 0;

                data.Generation = project.Generation;
                data.Corner = project.Corner;
                data.SyncIndex = project.SyncIndex;

                data.Corporation = project.Corporation;
                data.CorpDeclare = project.corpDeclare;
                data.UndoNum = project.UndoNum;

                data.IsDrawProject = project.IsDrawProject;
                // FloorCount is the number of entries in AllFloor, e.g. a project with three
                // floors sends 3.
                data.FloorCount = project.AllFloor.Count;
                data.CheckStatus = project.CheckingMethod;
                data.ShowCondition = 0;

                data.ProjectGood = 0;
                data.GoodCount = project.GoodCount;
                data.TotalPrice = project.PriceAll;

                data.Area = project.Area;
                data.RoomCount = project.RoomNumber.ToString();


                data.SubPrice = project.SubPrice;
                
                // XmlConfigProvider serializes the metadata to an XML string, which becomes
                // DataXML for the upload.
                XmlConfigProvider<ProjectData> provider = new XmlConfigProvider<ProjectData>("", XmlResourceType.File);
                provider.SetConfig(data);
                fileData.DataXML = provider.XmlString;
                // The raw file on disk is streamed, not the decrypted project, so the upload
                // carries the encrypted .ghs content.
                fileData.FileData = new FileStream(FilePathName, FileMode.Open, FileAccess.Read);

                // The success message appears only if UploadFile returns without throwing.
                DranoRen.ServiceFacade.ServiceBase.Face.UploadFile(fileData);
                MessageBox.Show("上传成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("上传工程文件出错.", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write("FileMag类中,打开工程文件时出现问题,UpdateProject()." + ex.ToString());
            }
        }

        public static void SaveProject(ProjectInfo project)
        {
            // Asks for a path, suggesting the project name, and does nothing if the dialog is
            // cancelled. Exceptions are only logged, with no message to the user.
            try
            {
                //打开工程文件窗口
                string strFilter = "选型文件(*.ghs)|*.ghs;||";
                SaveFileDialog frmSave = new SaveFileDialog();
                frmSave.FileName = project.ProjectName;
                frmSave.Filter = strFilter;
                if (frmSave.ShowDialog() == DialogResult.OK)
                {
                    string FilePathName = frmSave.FileName;
                    // Set returns false instead of throwing on a write failure, which is why this
                    // branch shows its own warning. EncryptFile must follow Set because Set leaves
                    // plain XML on disk. The recent-file entry is recorded only when Set
                    // succeeded.
                    if (Set(FilePathName, project))
                    {
                        EncryptFile(FilePathName, SecretKey);
                        ReserveInfo.ConfigHelperManager.setLastFiles(FilePathName);
                    }
                    else
                        MessageBox.Show("保存工程文件出错.", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    

                }
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存工程文件时出现问题,SaveProject()." + ex.ToString());
            }
        }

        //用于下载
        public static bool DownloadProject(ProjectInfo project)
        {
            // Runs the same save sequence as SaveProject but reports the outcome. It returns true
            // once the user confirms the dialog and the steps run without throwing, and false on
            // cancel or on an exception.
            try
            {
                //打开工程文件窗口
                string strFilter = "选型文件(*.ghs)|*.ghs;||";
                SaveFileDialog frmSave = new SaveFileDialog();
                frmSave.FileName = project.ProjectName;
                frmSave.Filter = strFilter;
                if (frmSave.ShowDialog() == DialogResult.OK)
                {
                    string FilePathName = frmSave.FileName;
                    Set(FilePathName, project);
                    EncryptFile(FilePathName, SecretKey);
                    ReserveInfo.ConfigHelperManager.setLastFiles(FilePathName);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存工程文件时出现问题,SaveProject()." + ex.ToString());
                return false;
            }
        }



        public static void SaveProjectWithPath(ProjectInfo project, string path)
        {
            // Saves to a path given by the caller, without a dialog, using the same order: Set,
            // then EncryptFile, then the recent-file entry. Failures are only logged, so the
            // caller gets no signal.
            try
            {
                //保存工程文件
                string FilePathName = path;
                Set(FilePathName, project);
                EncryptFile(FilePathName, SecretKey);
                ReserveInfo.ConfigHelperManager.setLastFiles(FilePathName);
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存工程文件时出现问题,SaveProjectWithPath()." + ex.ToString());
            }
        }

        public static ProjectInfo OpenProject()
        {
            // Shows an open dialog for one .ghs file and returns the decrypted project. It returns
            // null when the dialog is cancelled, when the file is missing, or when reading fails.
            try
            {
                //打开文件窗口
                string strFilter = "选型文件(*.ghs)|*.ghs;||";
                OpenFileDialog frmLoad = new OpenFileDialog();
                frmLoad.Filter = strFilter;
                frmLoad.Multiselect = false;
                if (frmLoad.ShowDialog() == DialogResult.OK)
                {
                    String FilePathName = frmLoad.FileName;
                    if (!File.Exists(FilePathName))
                    {
                        MessageBox.Show("文件不存在!","提示");
                        return null;
                    }
                    
                    // The path enters the recent-file list before decryption, so a file that then
                    // fails to decrypt or deserialize is still recorded.
                    ReserveInfo.ConfigHelperManager.setLastFiles(FilePathName);

                    string str = DecryptFileToString(FilePathName, SecretKey);
                    // Get throws instead of returning null on bad XML. This includes the null
                    // string that DecryptFileToString returns after its own error, so the catch
                    // below handles both cases.
                    return Get<ProjectInfo>(str);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开工程文件出错.", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write("FileMag类中,打开工程文件时出现问题,OpenProject()." + ex.ToString());
            }
            return null;
            
        }

        public static ProjectInfo OpenProject(string strFile)
        {
            // Opens a known path with the same checks and order as the dialog overload. It returns
            // null on a missing file or on any failure.
            try
            {
                string FilePathName = strFile;
                if (!File.Exists(FilePathName))
                {
                    MessageBox.Show("文件不存在!", "提示");
                    return null;
                }
                ReserveInfo.ConfigHelperManager.setLastFiles(FilePathName);

                string str = DecryptFileToString(FilePathName, SecretKey);
                return Get<ProjectInfo>(str);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开工程文件出错.", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write("FileMag类中,打开工程文件时出现问题,OpenProject()." + ex.ToString());
            }
            return null;
        }

        public static ProjectInfo OpenLastProject(string fsPath)
        {
            // Reopens a path from the recent-file list. A null or empty path returns null
            // silently, while a missing file shows a message before returning null.
            try
            {
                if (string.IsNullOrEmpty(fsPath))
                {
                    return null;
                }
                string FilePathName = fsPath;

                if (!System.IO.File.Exists(FilePathName))
                {
                    MessageBox.Show("文件不存在!", "提示");
                    return null;
                }
                ReserveInfo.ConfigHelperManager.setLastFiles(FilePathName);

                string strFile = DecryptFileToString(FilePathName, SecretKey);
                
                return Get<ProjectInfo>(strFile);

            }
            catch (Exception ex)
            {
                MessageBox.Show("打开工程文件出错!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                VALVAFEN.Common.Logger.Write("FileMag类中,打开最近使用的工程文件异常,OpenLastProject()." + ex.ToString());
                return null;
            }
        }

        public static ProjectInfo ReadProject(string fsPath)
        {
            // Reads a project without touching the recent-file list. A null, empty or missing path
            // returns null with no message; only decryption or XML failures show a warning.
            try
            {
                if (string.IsNullOrEmpty(fsPath))
                {
                    return null;
                }
                string FilePathName = fsPath;

                if (!System.IO.File.Exists(FilePathName))
                {
                    return null;
                }
               
                string strFile = DecryptFileToString(FilePathName, SecretKey);

                return Get<ProjectInfo>(strFile);

            }
            catch (Exception ex)
            {
                MessageBox.Show("读取工程文件出错!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                VALVAFEN.Common.Logger.Write("FileMag类中,读取工程文件异常,ReadProject()." + ex.ToString());
                return null; 
            }
        }
        /// <summary>
        /// 保存样板文件。
        /// </summary>
        public static void SaveTemplet(VALVAFEN.Room.Floor floor)
        {
            // The template is written as plain, unencrypted XML named after the floor, e.g. a
            // floor named F1 becomes F1.ghst in the template folder. An existing file with that
            // name is replaced.
            try
            {
                string FileName = floor.FloorName + ".ghst";
                string path = GetTempletPath() + FileName;

                // This override gives DrawBase an empty XmlRoot when Floor is serialized.
                // OpenTemplet instead registers its override on the Instruments member of
                // DrawBase.
                XmlAttributes xa = new XmlAttributes();
                xa.XmlRoot = new XmlRootAttribute();
                XmlAttributeOverrides objSerializers = new XmlAttributeOverrides();
                objSerializers.Add(typeof(DrawBase), xa);

                XmlSerializer serializer = new XmlSerializer(typeof(VALVAFEN.Room.Floor), objSerializers);
                TextWriter tw = new StreamWriter(path);
                serializer.Serialize(tw, floor);
                tw.Close();
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,保存样板间文件时出现问题,SaveTemplet()." + ex.ToString());
            }
        }

        /// <summary>
        /// 打开样板文件
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.Floor OpenTemplet(string file)
        {
            try
            {
                // file must include its extension, as the names from GetTempletFiles do, because
                // only the folder is prefixed.
                string path = GetTempletPath() + file;
                //deserialize the object from the file
                XmlAttributes xa = new XmlAttributes();
                xa.XmlRoot = new XmlRootAttribute();
                XmlAttributeOverrides objSerializers = new XmlAttributeOverrides();
                objSerializers.Add(typeof(DrawBase), "Instruments", xa);
                XmlSerializer serializer = new XmlSerializer(typeof(VALVAFEN.Room.Floor), objSerializers);
                //需要判断样板文件是否存在
                try
                {
                    // A missing or unreadable template returns null from the inner catch without
                    // logging. The outer catch logs only failures that occur while building the
                    // serializer.
                    FileStream fs = new FileStream(path, FileMode.Open);
                    VALVAFEN.Room.Floor floor = (VALVAFEN.Room.Floor)serializer.Deserialize(fs);
                    fs.Close();
                    return floor;
                }
                catch
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FileMag类中,打开样板间文件时出现问题,OpenTemplet()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 返回存放样板文件的全路径
        /// </summary>
        /// <returns></returns>
        public static string GetTempletPath()
        {
            // The trailing slash lets callers append a bare file name, e.g. F1.ghst. This method
            // does not create the folder.
            return Application.StartupPath + "/Files/Templet/";
        }

        /// <summary>
        /// 序列化文件
        /// 修改描述：修改文件为xml文件，不再以二进制文件读写。
        /// 修改日期：2013-5-5
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <param name="entity"></param>
        private static bool Set<T>(string path, T entity)
        {
            // A null entity throws before any file is opened. All other failures return false
            // instead.
            if (entity == null)
                throw new Exception("Parameter humanResource is null!");

            FileStream fs = null;
            try
            {
                //新写法。以Xml格式写入文件
                XmlSerializer formatter = new XmlSerializer(typeof(T));

                // FileMode.Create truncates an existing file, so a re-save fully replaces the
                // earlier contents before EncryptFile runs.
                fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                formatter.Serialize(fs, entity);
                fs.Close();
                return true;
            }
            catch
            {
                // Only the stream is closed and a fixed message is logged; the exception itself is
                // not recorded.
                if (fs != null)
                    fs.Close();
                Logger.Write("FileMag类中,序列化文件时出现问题,bool Set<T>().");
                return false;
            }

        }

        /// <summary>
        /// 反序列化文件
        /// 修改描述：修改为Xml格式写入文件
        /// 修改日期：2013-5-5
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        private static T Get<T>(string source)
        {
            // Parses XML held in a string, the form that DecryptFileToString produces. Any
            // failure, including a null source, is logged and rethrown as a generic exception, so
            // callers always reach their own catch.
            T entity = default(T);
            StringReader fs = null;
            try
            {
                XmlSerializer fm = new XmlSerializer(typeof(T));
                fs = new StringReader(source);
                entity = (T)fm.Deserialize(fs);
                fs.Close();
                return entity;
            }
            catch
            {
                if (fs != null)
                    fs.Close();
                Logger.Write("FileMag类中,序列化文件时出现问题,T Get<T>().");
                throw new Exception("Xml deserialization failed!");
            }
        }

        #region 文件加密解密

        /// <summary>
        /// 加密文件
        /// 修改描述：修改为读取文件，并以字符串加密
        /// 修改时间：2013-5-5
        /// </summary>
        /// <param name="sInputFilename"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        private static bool EncryptFile(string sInputFilename, string sKey)
        {

            // The reader is opened outside the try, so a missing file throws to the caller instead
            // of returning false. The reader is closed before the same file is reopened for
            // writing.
            using (StreamReader fr = new StreamReader(sInputFilename))
            {

                try
                {
                    string m = fr.ReadToEnd();
                    fr.Close();

                    // Replaces the file's contents with the UTF-8 bytes of the Base64 DES text.
                    // Errors show a message, are logged, and return false.
                    FileStream fs = new FileStream(sInputFilename, FileMode.OpenOrCreate, FileAccess.Write);
                    //加密存储
                    byte[] bt = System.Text.Encoding.UTF8.GetBytes(DesEncrypt(sKey, m));
                    fs.Write(bt, 0, bt.Length);

                    fs.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存文件时加密文件出错！");
                    Logger.Write("FileMag类中,加密文件时出现问题,EncryptFile()." + ex.ToString());
                    return false;
                }
            }
        }


        /// <summary>
        /// 解密文件
        /// 修改描述：解密为字符串
        /// 修改日期：2013-5-5
        /// </summary>
        /// <param name="sInputFilename"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        private static string DecryptFileToString(string sInputFilename, string sKey)
        {
            // Reads the whole file as text and DES-decrypts it. Malformed Base64 or a mismatched
            // key shows a message and returns null, which the following Get call turns into an
            // exception. As in EncryptFile, a missing file throws from the reader outside the try.
            using (StreamReader fr = new StreamReader(sInputFilename))
            {
                try
                {
                    string m = fr.ReadToEnd();
                    fr.Close();

                    return DesDecrypt(sKey, m);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("解密文件时出问题.");
                    Logger.Write("FileMag类中,解密文件字符串时出现问题,DecryptFileToString()." + ex.ToString());
                    return null;
                }

            }
        }

        /// <summary>
        /// 调整Key的长度到要求的长度
        /// </summary>
        /// <param name="key">待调整的Key</param>
        /// <param name="len">要求的长度</param>
        /// <returns></returns>
        private static byte[] CreateBsKey(string key, int len)
        {
            //声明一个长度的字符数组
            byte[] bsKey = new byte[len];

            // A key that is long enough is cut to its first len characters, e.g. a 10-character
            // key with len 8 keeps characters 0 to 7.
            if (key.Length >= len)
            {
                bsKey = ASCIIEncoding.UTF8.GetBytes(key.Substring(0, len));
            }
            else
            {
                //如果源Key不够，循环获取源Key的字符
                byte[] old = ASCIIEncoding.UTF8.GetBytes(key);
                // A shorter key is repeated cyclically: key abc with len 8 gives the bytes of a,
                // b, c, a, b, c, a, b.
                int loop = 0;
                for (int i = 0; i < len; i++)
                {
                    bsKey[i] = old[loop];
                    loop++;
                    if (loop >= old.Length)
                    {
                        loop = 0;
                    }
                }
            }
            return bsKey;
        }

        /// <summary>
        /// DES加密算法
        /// </summary>
        /// <param name="key">加密key</param>
        /// <param name="source">加密原string</param>
        /// <returns></returns>
        private static string DesEncrypt(string key, string source)
        {
            // btKey is used as the IV, and its length of 8 also sets the key length requested from
            // CreateBsKey. DesDecrypt builds the same pair, and the two must match for decryption
            // to work.
            byte[] btKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] bsKey = CreateBsKey(key, btKey.Length);

            //实例化DES算法类
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //自定义加密向量,注意这个向量的长度必须是8,8bit=1byte
            byte[] bt = ASCIIEncoding.UTF8.GetBytes(source);
            MemoryStream ms = new MemoryStream();
            // With the provider's default PKCS7 padding, the output is a whole number of 8-byte
            // blocks, e.g. 10 input bytes become 16. FlushFinalBlock writes that padded last
            // block.
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(bsKey, btKey), CryptoStreamMode.Write);
            cs.Write(bt, 0, bt.Length);
            cs.FlushFinalBlock();

            //将加密后的字符串Base64加密方便参输
            string sendTxt = Convert.ToBase64String(ms.ToArray());
            ms.Close();
            return sendTxt;
        }

        /// <summary>
        /// DES解密算法
        /// </summary>
        /// <param name="key">解密key</param>
        /// <param name="destring">解密原string</param>
        /// <returns></returns>
        private static string DesDecrypt(string key, string destring)
        {
            byte[] btKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] bsKey = CreateBsKey(key, btKey.Length);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Convert.FromBase64String throws on malformed text, and FlushFinalBlock throws when
            // the padding does not check out, as it can with a different key. DecryptFileToString
            // catches both.
            byte[] bt = Convert.FromBase64String(destring);
            MemoryStream ms = new MemoryStream();

            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(bsKey, btKey), CryptoStreamMode.Write);
            cs.Write(bt, 0, bt.Length);
            cs.FlushFinalBlock();
            System.Text.Encoding enc = new System.Text.UTF8Encoding();
            // The decrypted bytes are read as UTF-8, matching the encoding that DesEncrypt applied
            // to the source.
            string recvTxt = enc.GetString(ms.ToArray());
            ms.Close();
            return recvTxt;

        }
        #endregion

        /// <summary>
        /// 获取某文件夹下所有带指定扩展名的文件
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        private static List<string> GetFiles(DirectoryInfo directory, string pattern)
        {
            // Returns bare file names without the folder, e.g. F1.ghst. A missing folder or a
            // blank pattern returns an empty list instead of throwing.
            List<string> templetFilesName = new List<string>();
            if (!directory.Exists || pattern.Trim() == string.Empty) return templetFilesName;
            FileInfo[] files = directory.GetFiles(pattern);
            foreach (FileInfo file in files)
            {
                templetFilesName.Add(file.Name.ToString());
            }
            DirectoryInfo[] subDirectories = directory.GetDirectories();
            foreach (DirectoryInfo subDirectory in subDirectories)
            {
                GetFiles(subDirectory, pattern);
            }
            return templetFilesName;
        }

        public static List<string> GetTempletFiles()
        {
            // The names returned here can be passed straight to OpenTemplet, which prefixes the
            // template folder.
            return GetFiles(new DirectoryInfo(GetTempletPath()), "*.ghst");
        }
        public static List<string> GetProjecttFiles()
        {
            // Lists saved .ghs projects in the folder from GetKeepProjectsPath. That method
            // creates the folder first, so a folder that did not exist yields an empty list.
            return GetFiles(new DirectoryInfo(GetKeepProjectsPath()), "*.ghs");
        }

        /// <summary>
        /// 返回存放选型项目的全路径
        /// </summary>
        /// <returns></returns>
        public static string GetKeepProjectsPath()
        {
            // Resolves the project folder through PathMg.CheckPath and creates the folder when it
            // is missing. Any failure is logged and returns null.
            try
            {
                //获得收藏路径
                string sPath = VALVAFEN.Common.PathMg.CheckPath(@"Files\Projects\");
                if (string.IsNullOrEmpty(sPath) || !Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
                return sPath;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmLoadProject检查选收藏路径有误,GetTempletPath()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 返回样板间对应的图片。
        /// </summary>
        /// <returns></returns>
        public static Image GetImgByTemplet(string imgName)
        {
            Image image = null;
            // imgName is the template name without its extension, and any load failure, such as a
            // missing thumbnail, returns null. Image.FromFile keeps the .jpg open until the image
            // is disposed, so while it is loaded DeleteTempletFile cannot remove that file.
            try
            {
                //注：样板间的缩略图都得保存为 .jpg 格式。
                image = Image.FromFile(GetTempletPath() + imgName + ".jpg");
            }
            catch
            {
                return null;
            }
            return image;
        }

        /// <summary>
        ///删除对应的样板文件
        /// </summary>
        public static void DeleteTempletFile(string currChooseTemplet)
        {

            // Removes the template XML and then its thumbnail, skipping either one if it is
            // absent. An exception while deleting the .ghst is logged, and the .jpg is then not
            // attempted.
            try 
            {
                string fileName = GetTempletPath() + currChooseTemplet + ".ghst";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                fileName = GetTempletPath() + currChooseTemplet + ".jpg";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch(Exception ex )
            {
                Logger.Write("FileMag类中,删除样板间文件时出现问题,DeleteTempletFile()." + ex.ToString());
            }
        }

        /// <summary>
        /// 拷贝楼层，但是新产生的楼层名称与复制的楼层一样
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.Floor CopyFloor(VALVAFEN.Room.Floor floor)
        {
            // Deep-copies a floor by an XML round-trip through a temporary file named after the
            // floor, e.g. F1.fzlc, in the temp folder under the startup path. The copy keeps the
            // same FloorName. Write errors are not caught here and reach the caller.
            VALVAFEN.Room.Floor copiedfloor = new VALVAFEN.Room.Floor();

            string FileName = floor.FloorName + ".fzlc";
            string path = Application.StartupPath + "\\temp\\" + FileName;


            XmlAttributes xa = new XmlAttributes();
            xa.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers = new XmlAttributeOverrides();
            objSerializers.Add(typeof(DrawBase), xa);
            XmlSerializer serializer = new XmlSerializer(typeof(VALVAFEN.Room.Floor), objSerializers);
            TextWriter tw = new StreamWriter(path);
            serializer.Serialize(tw, floor);
            tw.Close();

            //deserialize the object from the file
            XmlAttributes xa1 = new XmlAttributes();
            xa1.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers1 = new XmlAttributeOverrides();
            objSerializers1.Add(typeof(DrawBase), "Instruments", xa1);
            XmlSerializer serializer1 = new XmlSerializer(typeof(VALVAFEN.Room.Floor), objSerializers1);

            //需要判断样板文件是否存在
            try
            {
                // The same serializer that wrote the file also reads it back, so both directions
                // use the same overrides. A read failure returns null.
                FileStream fs = new FileStream(path, FileMode.Open);
                copiedfloor = (VALVAFEN.Room.Floor)serializer.Deserialize(fs);
                fs.Close();
            }
            catch
            {
                copiedfloor = null;
            }
            // Once the write has succeeded, the temporary file is deleted whether or not the read
            // back worked.
            File.Delete(path);
            return copiedfloor;
        }

        /// <summary>
        /// 复制房间变成新的房间，新产生的房间名称与复制的房间一样
        /// </summary>
        /// <param name="room"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.RoomUnit CopyRoom(VALVAFEN.Room.RoomUnit room)
        {
            // Uses the same round-trip as CopyFloor, with the temporary file named from
            // strRoomDIYName plus .fzfj.
            VALVAFEN.Room.RoomUnit copiedroom = new VALVAFEN.Room.RoomUnit();
            string FileName = room.strRoomDIYName + ".fzfj";
            string path = Application.StartupPath + "\\temp\\" + FileName;


            XmlAttributes xa = new XmlAttributes();
            xa.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers = new XmlAttributeOverrides();
            objSerializers.Add(typeof(DrawBase), xa);
            XmlSerializer serializer = new XmlSerializer(typeof(VALVAFEN.Room.RoomUnit), objSerializers);
            TextWriter tw = new StreamWriter(path);
            serializer.Serialize(tw, room);
            tw.Close();

            //deserialize the object from the file
            XmlAttributes xa1 = new XmlAttributes();
            xa1.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers1 = new XmlAttributeOverrides();
            objSerializers1.Add(typeof(DrawBase), "Instruments", xa1);
            XmlSerializer serializer1 = new XmlSerializer(typeof(VALVAFEN.Room.RoomUnit), objSerializers1);

            //需要判断样板文件是否存在
            try
            {
                FileStream fs = new FileStream(path, FileMode.Open);
                copiedroom = (VALVAFEN.Room.RoomUnit)serializer.Deserialize(fs);
                // A fresh RoomUnitId gives the copy its own identity, while its name stays the
                // same as the original's.
                copiedroom.RoomUnitId = System.Guid.NewGuid();
                fs.Close();
            }
            catch
            {
                copiedroom = null;
            }

            File.Delete(path);
            return copiedroom;
        }

        /// <summary>
        /// 复制三通变成新的三通，新产生的三通名称与复制的一样
        /// </summary>
        /// <param name="branch"></param>
        /// <returns></returns>
        public static VALVAFEN.ACSystem.BranchUnit CopyBranch(VALVAFEN.ACSystem.BranchUnit branch)
        {
            // Uses the same round-trip as CopyFloor, with the temporary file named from BranchFlag
            // plus .fzfj.
            VALVAFEN.ACSystem.BranchUnit copiedBranch= new VALVAFEN.ACSystem.BranchUnit();
            string FileName = branch.BranchFlag+ ".fzfj";
            string path = Application.StartupPath + "\\temp\\" + FileName;

            XmlAttributes xa = new XmlAttributes();
            xa.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers = new XmlAttributeOverrides();
            objSerializers.Add(typeof(DrawBase), xa);
            XmlSerializer serializer = new XmlSerializer(typeof(VALVAFEN.ACSystem.BranchUnit), objSerializers);
            TextWriter tw = new StreamWriter(path);
            serializer.Serialize(tw, branch);
            tw.Close();

            //deserialize the object from the file
            XmlAttributes xa1 = new XmlAttributes();
            xa1.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers1 = new XmlAttributeOverrides();
            objSerializers1.Add(typeof(DrawBase), "Instruments", xa1);
            XmlSerializer serializer1 = new XmlSerializer(typeof(VALVAFEN.ACSystem.BranchUnit), objSerializers1);

            //需要判断样板文件是否存在
            try
            {
                FileStream fs = new FileStream(path, FileMode.Open);
                copiedBranch = (VALVAFEN.ACSystem.BranchUnit)serializer.Deserialize(fs);
                // A new BranchUnitId makes the copy a distinct branch, while the other fields
                // match the original.
                copiedBranch.BranchUnitId = System.Guid.NewGuid();
                fs.Close();
            }
            catch
            {
                copiedBranch = null;
            }

            File.Delete(path);
            return copiedBranch;
        }
        
        /// <summary>
        /// 复制转换模块变成新的转换模块，新产生的转化模块名称与复制的转换模块一样
        /// </summary>
        /// <param name="modeConvert"></param>
        /// <returns></returns>
        public static VALVAFEN.ACSystem.ModeConvertUnit CopyModeConvert(VALVAFEN.ACSystem.ModeConvertUnit modeConvert)
        {
            // Uses the same round-trip as CopyFloor, with the temporary file named from
            // ModeConvertFlag. The copy gets a new ModeConvertUnitId.
            VALVAFEN.ACSystem.ModeConvertUnit copiedmodeConvert = new VALVAFEN.ACSystem.ModeConvertUnit();
            string FileName = modeConvert.ModeConvertFlag + ".fzfj";
            string path = Application.StartupPath + "\\temp\\" + FileName;

            XmlAttributes xa = new XmlAttributes();
            xa.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers = new XmlAttributeOverrides();
            objSerializers.Add(typeof(DrawBase), xa);
            XmlSerializer serializer = new XmlSerializer(typeof(VALVAFEN.ACSystem.ModeConvertUnit), objSerializers);
            TextWriter tw = new StreamWriter(path);
            serializer.Serialize(tw, modeConvert);
            tw.Close();

            //deserialize the object from the file
            XmlAttributes xa1 = new XmlAttributes();
            xa1.XmlRoot = new XmlRootAttribute();
            XmlAttributeOverrides objSerializers1 = new XmlAttributeOverrides();
            objSerializers1.Add(typeof(DrawBase), "Instruments", xa1);
            XmlSerializer serializer1 = new XmlSerializer(typeof(VALVAFEN.ACSystem.ModeConvertUnit), objSerializers1);

            //需要判断样板文件是否存在
            try
            {
                FileStream fs = new FileStream(path, FileMode.Open);
                copiedmodeConvert = (VALVAFEN.ACSystem.ModeConvertUnit)serializer.Deserialize(fs);
                copiedmodeConvert.ModeConvertUnitId = Guid.NewGuid();
                fs.Close();
            }
            catch
            {
                copiedmodeConvert = null;
            }

            File.Delete(path);
            return copiedmodeConvert;

        }
    }
}
