/*
 * Keeps two XML documents loaded once per process and reads or rewrites them on request. One
 * document holds the recently opened file list and the user and unit settings; the other holds the
 * price, burthen and software update flags. GetInstance hands out the single ConfigHelper, whose
 * constructor loads both files from fixed paths under the application base directory. Readers walk
 * fixed element paths under root, while writers change the in-memory XDocument and then call Save
 * or SaveSign to write the whole document back. Every public method catches exceptions, logs them
 * through XmlLogger and returns null, false or nothing instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace ReserveInfo
{
    public class ConfigHelper
    {
        #region Const-属性
        /// <summary>
        /// Relative to AppDomain.CurrentDomain.BaseDirectory; this document holds root/LastUsed,
        /// root/UserInfo and root/UnitInfo.
        /// </summary>
        private const string _fileName = @"Xml\LateFiles.xml";
        /// <summary>
        /// Relative to the base directory; this document holds root with the priceUpdate,
        /// burthenUpdate and SorftUpdate flag elements.
        /// </summary>
        private const string _fileSign = @"Xml\loadSign.xml";
        #endregion Const-属性
        #region Private-变量

        /// <summary>
        /// Loaded once in _initialize and edited in place. It stays null if loading failed, so
        /// every later access throws, and the calling method catches and logs that.
        /// </summary>
        private XDocument _xDoc;
        private XDocument _xSignDoc;
        private static ConfigHelper _instance;
        #endregion Private-变量

        #region Public-函数

        /// <summary>
        /// Creates the instance lazily on the first call and returns the same one afterwards. Both
        /// XML files are therefore read from disk only once, and later edits made to the files
        /// outside this object are not seen.
        /// </summary>
        public static ConfigHelper GetInstance()
        {
            if (_instance == null) _instance = new ConfigHelper();
            return _instance;
        }
        #endregion Public-函数
        /// <summary>
        /// Built by plain concatenation, so it relies on BaseDirectory ending in a directory
        /// separator. Field initializers run before the constructor body, so both paths are already
        /// set when _initialize uses them.
        /// </summary>
        private string _filePath = string.Format("{0}{1}",AppDomain.CurrentDomain.BaseDirectory,_fileName);
        private string _fileSignPath = string.Format("{0}{1}",AppDomain.CurrentDomain.BaseDirectory,_fileSign);
        /// <summary>
        /// Working copy of the recent-file list. ReadLastFiles replaces it and WriteLastFiles
        /// serializes whatever it holds, so the two methods share state through this field.
        /// </summary>
        private List<UsedFile> newList = new List<UsedFile>();
        #region Private-函数

        /// <summary>
        /// Private, so GetInstance is the only way to obtain an object.
        /// </summary>
        ConfigHelper()
        {
            _initialize();
        }

        void _initialize()
        {
            try
            {
                // If this Load throws, the next one is skipped and _xSignDoc also stays null.
                _xDoc = XDocument.Load(_filePath);
                _xSignDoc = XDocument.Load(_fileSignPath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("_initialize():" + ex.ToString());
            }
        }
        void Save()
        {
            try
            {
                // Writes the whole document, not just the element that changed.
                _xDoc.Save(_filePath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("Save():" + ex.ToString());
            }
        }
        void SaveSign()
        {
            try
            {
                _xSignDoc.Save(_fileSignPath);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SaveSign():" + ex.ToString());
            }
        }
        //读取最近打开的文件记录
        public List<UsedFile> ReadLastFiles()
        {
            try
            {
                XElement element1 = _xDoc.Element("root").Element("LastUsed");
                // Each unit element must carry name and path attributes. If one is missing,
                // Attribute returns null, the Value access throws, and the method logs and returns
                // null.
                newList = element1.Elements("unit").Select(x => new UsedFile()
                {
                    Name = x.Attribute("name").Value,
                    Path = x.Attribute("path").Value
                }).ToList();
                if (newList.Count > 0)
                {
                    for (int i = 0; i < newList.Count; i++)
                    {
                        UsedFile fi = newList[i];
                        // Entries whose file no longer exists are dropped, and i-- keeps the loop
                        // on the same index because Remove shifts later items down. Example: with
                        // [A(missing), B, C], A is removed at i=0, i goes to -1 and then back to
                        // 0, and B is checked next.
                        if (!File.Exists(fi.Path))
                        {
                            newList.Remove(fi);
                            i--;
                        }
                    }
                }
                // Returns the field itself, so a caller that modifies this list also changes what
                // the next WriteLastFiles writes.
                return newList;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("ReadLastFiles()读取配置文件出问题." + ex.ToString());
                return null;
            }
        }
        //写入最近打开的文件
        void WriteLastFiles()
        {
            try
            {
                XElement element1 = _xDoc.Element("root").Element("LastUsed");
                // ReplaceAll removes every existing child of LastUsed, so the file ends up holding
                // exactly the entries of newList, in their list order.
                element1.ReplaceAll(newList.Select(x => new XElement("unit",
                    new XAttribute("name", x.Name), new XAttribute("path", x.Path))).ToArray());
                Save();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("WriteLastFiles()配置文件出问题." + ex.ToString());
            }
        }

        #endregion Private-函数
        /// <summary>
        /// Moves a path to the end of the recent-file list and rewrites the list to disk. Paths
        /// that do not exist are ignored; otherwise any older entry with the same path is removed
        /// and a new entry is appended. The list has no length cap.
        /// </summary>
        public void AnalyzeLastFile(string _currPath)
        {
            try
            {
                string newName = string.Empty;
                string newPath = _currPath;
                //判断文件是否已经存在
                if (File.Exists(newPath))
                {
                    int fPos = newPath.LastIndexOf(Path.DirectorySeparatorChar);
                    newName = newPath.Substring(fPos + 1, newPath.Length - 1 - fPos);
                    UsedFile newFile = new UsedFile(newName, newPath);
                    // Re-reading also drops stale entries, so the rewrite below prunes them from
                    // the file. If ReadLastFiles returned null, the Count access below throws and
                    // is logged here.
                    newList = ReadLastFiles();
                    //检查是否已经存在
                    for (int i = 0; i < newList.Count; i++)
                    {
                        UsedFile fi = newList[i];
                        // An ordinal, case-sensitive comparison, so the same file spelled with
                        // different casing stays a separate entry. Only the first match is
                        // removed.
                        if (fi.Path == newPath)
                        {
                            newList.Remove(fi);
                            break;
                        }
                    }
                    // Appended at the end, so the most recently analyzed file is always last.
                    newList.Add(newFile);
                    WriteLastFiles();
                }
            }
            catch (Exception ex)
            {
                XmlLogger.Write("AnalyzeLastFile()配置文件出问题:" + ex.ToString());
            }

        }
        /// <summary>
        /// 读取用户信息
        /// </summary>
        public Dictionary<string, string> GetUserInfo()
        {
            try
            {
                Dictionary<string, string> userInfo = new Dictionary<string, string>();
                userInfo.Clear();
                // Every listed element under UserInfo and UnitInfo must exist; if one is missing,
                // the method throws and returns null instead of a partial result. The result keys
                // are type, name and password from UserInfo, plus Metric, Temperature, Capaticy,
                // Weight, Length, Dimensions and PressurePa from UnitInfo.
                XElement element1 = _xDoc.Element("root").Element("UserInfo");
                string strRet = element1.Element("type").Value;
                userInfo.Add("type", strRet);
                strRet = element1.Element("name").Value;
                userInfo.Add("name", strRet);
                strRet = element1.Element("password").Value;
                userInfo.Add("password", strRet);
                XElement element2 = _xDoc.Element("root").Element("UnitInfo");
                string strRet2 = element2.Element("type").Value;
                strRet2 = element2.Element("Metric").Value;
                userInfo.Add("Metric", strRet2);
                strRet2 = element2.Element("Temperature").Value;
                userInfo.Add("Temperature", strRet2);
                strRet2 = element2.Element("Capaticy").Value;
                userInfo.Add("Capaticy", strRet2);
                strRet2 = element2.Element("Weight").Value;
                userInfo.Add("Weight", strRet2);
                strRet2 = element2.Element("Length").Value;
                userInfo.Add("Length", strRet2);
                strRet2 = element2.Element("Dimensions").Value;
                userInfo.Add("Dimensions", strRet2);
                strRet2 = element2.Element("PressurePa").Value;
                userInfo.Add("PressurePa", strRet2);
                return userInfo;

            }
            catch(Exception ex)
            {
                XmlLogger.Write("GetUserInfo()配置文件出问题:" + ex.ToString());
                return null;
            }
        }
        public void SetUserInfo(Dictionary<string, string> dicInfo)
        {
            try
            {
                XElement element = _xDoc.Element("root").Element("UserInfo");
                string objValue = dicInfo["type"];
                // The type value decides which section is written: 4 or 5 update UnitInfo,
                // including its type element, and any other number updates UserInfo. Example: type
                // "5" writes type, Metric and the other unit keys, while type "1" writes type,
                // name and password. A non-numeric type throws before anything changes.
                if (5 != Convert.ToInt16(objValue) && 4 != Convert.ToInt16(objValue))
                {
                    element.Element("type").SetValue(objValue);
                    objValue = dicInfo["name"];
                    element.Element("name").SetValue(objValue);
                    objValue = dicInfo["password"];
                    element.Element("password").SetValue(objValue);
                }
                else
                {
                    element = _xDoc.Element("root").Element("UnitInfo");
                    element.Element("type").SetValue(objValue);
                    objValue = dicInfo["Metric"];
                    element.Element("Metric").SetValue(objValue);
                    objValue = dicInfo["Temperature"];
                    element.Element("Temperature").SetValue(objValue);
                    objValue = dicInfo["Capaticy"];
                    element.Element("Capaticy").SetValue(objValue);
                    objValue = dicInfo["Weight"];
                    element.Element("Weight").SetValue(objValue);
                    objValue = dicInfo["Length"];
                    element.Element("Length").SetValue(objValue);
                    objValue = dicInfo["Dimensions"];
                    element.Element("Dimensions").SetValue(objValue);
                    objValue = dicInfo["PressurePa"];
                    element.Element("PressurePa").SetValue(objValue);
                }
                // Reached only when every key was present. If an exception occurs partway, values
                // already set stay in the in-memory document and are written by the next
                // successful Save.
                Save();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetUserInfo()配置文件出问题:" + ex.ToString());
            }
        }
        public bool IsPriceUpdate()
        {
            bool isRet = false;
            try
            {
                XElement element1 = _xSignDoc.Element("root");
                string strRet = element1.Element("priceUpdate").Value;
                // Exact, case-sensitive match. SetPriceUpdate writes the same lowercase text.
                if (strRet.Equals("true"))
                {
                    isRet = true;
                }
                else
                {
                    isRet = false;
                }
                return isRet;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("IsPriceUpdate()配置文件出问题:" + ex.ToString());
                // Returns false on any failure, including a missing file or element.
                return isRet;
            }

        }
        // 软件是否升级
        public bool IsSorftUpdate()
        {
            bool isRet = false;
            try
            {
                XElement element1 = _xSignDoc.Element("root");
                string strRet = element1.Element("SorftUpdate").Value;
                // Unlike IsPriceUpdate, this check ignores case and surrounding whitespace, so "
                // TRUE " counts as true.
                if (!string.IsNullOrEmpty(strRet) && strRet.ToUpper().Trim().Equals("TRUE"))
                {
                    isRet = true;
                }
                else
                {
                    isRet = false;
                }
                return isRet;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("IsSorftUpdate()配置文件出问题:" + ex.ToString());
                return isRet;
            }
            
        }
        public void SetPriceUpdate(bool isUpdate)
        {
            try
            {
                XElement element1 = _xSignDoc.Element("root");
                if (isUpdate)
                {
                    element1.Element("priceUpdate").SetValue("true");
                }
                else
                {
                    element1.Element("priceUpdate").SetValue("false");
                }
                // Writes the sign document only; the recent-files document is left untouched.
                SaveSign();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetPriceUpdate()配置文件出问题:" + ex.ToString());
            }
        }
        public bool IsBurthenUpdate()
        {
            bool isRet = false;
            try
            {
                XElement element1 = _xSignDoc.Element("root");
                string strRet = element1.Element("burthenUpdate").Value;
                // Exact, case-sensitive match against the lowercase text that SetBurthenUpdate
                // writes.
                if (strRet.Equals("true"))
                {
                    isRet = true;
                }
                else
                {
                    isRet = false;
                }
                return isRet;
            }
            catch (Exception ex)
            {
                XmlLogger.Write("IsBurthenUpdate()配置文件出问题:" + ex.ToString());
                return isRet;
            }
        }
        public void SetBurthenUpdate(bool isUpdate)
        {
            try
            {
                XElement element1 = _xSignDoc.Element("root");
                if (isUpdate)
                {
                    element1.Element("burthenUpdate").SetValue("true");
                }
                else
                {
                    element1.Element("burthenUpdate").SetValue("false");
                }
                SaveSign();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetBurthenUpdate()配置文件出问题:" + ex.ToString());
            }
        }
    }
    /// <summary>
    /// 最近使用的文件信息
    /// </summary>
    public class UsedFile
    {
        /// <summary>
        /// Needed by the object initializer in ReadLastFiles.
        /// </summary>
        public UsedFile() { }
        public UsedFile(string _na, string _pa)
        {
            _name = _na;
            _path = _pa;
        }

        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _path;
        /// <summary>
        /// 路径
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
    }
}
