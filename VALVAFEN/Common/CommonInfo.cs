/*
 * Gathers local environment details: the host's first IPv4 address, a version-file path looked up
 * in an XML settings table, the version read from that file, the registration code, and the public
 * IP and location read from a configured web page. It also sends the user's online state to the
 * service facade. GetLocalVersion builds on GetLocalVersionFile, and GetRealIPByWeb chains
 * GetIPAddrWebUri, the HTTP request and the two text scanners. Each public method catches its own
 * exceptions and returns an empty string or false instead.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Data;
using System.IO;
using System.Text;
using System.Configuration;

namespace VALVAFEN.Common
{
    public class CommonInfo
    {
        /// <summary>
        /// 获取系统IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIPAddress()
        {
            try
            {
                IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

                if (addressList != null)
                {
                    foreach (IPAddress ip in addressList)
                    {
                        // Only IPv4 is taken and the first match wins, so with several adapters
                        // the result follows the resolver's order. A host with only IPv6 addresses
                        // yields an empty string.
                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return ip.ToString();
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalIPAddress()." + ex.ToString());
                return string.Empty;
            }        
        }

        /// <summary>
        /// 获取系统当前版本文件名
        /// </summary>
        /// <returns></returns>
        public static string GetLocalVersionFile()
        {
            try
            {
                // Relative paths resolve against the current working directory.
                string configUpdateCS = @"Files/UpdateConfig/GRUpdateSetting.xml";
                string schemaUpdateCS = @"Files/UpdateConfig/GRUpdateSettingSchema.xml";
                const string colLocalConfigKey = "key";
                const string colLocalConfigValue = "value";
                DataTable FormTableUpdateCS = new DataTable();
 
                if (File.Exists(configUpdateCS) && File.Exists(schemaUpdateCS))
                {
                    // The schema is loaded first so that ReadXml fills rows with known key and
                    // value columns.
                    FormTableUpdateCS.ReadXmlSchema(schemaUpdateCS);
                    FormTableUpdateCS.ReadXml(configUpdateCS);
                    if (FormTableUpdateCS.Rows.Count > 0)
                    {
                        // If no row has the LocalVersionFileName key, Select returns an empty
                        // array, [0] throws, and the catch returns an empty string.
                        return FormTableUpdateCS.Select(colLocalConfigKey + "='LocalVersionFileName'")[0][colLocalConfigValue].ToString();
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalVersionFile()." + ex.ToString());
                return string.Empty;
            }        
        }

        /// <summary>
        /// 获取系统当前版本
        /// </summary>
        /// <returns></returns>
        public static string GetLocalVersion()
        {
            try
            {

                // Each GetLocalVersionFile call re-reads both XML files. An empty path fails
                // File.Exists and gives an empty result.
                if (File.Exists(GetLocalVersionFile()) && File.Exists(CommonInfo.GetLocalVersionFile()))
                {
                    StreamReader textReader = new StreamReader(GetLocalVersionFile());
                    string sVersion = textReader.ReadLine(); //读取一行但不指定关键字

                    Version version;
                    // Only the first line is parsed, and TryParse normalises it, e.g. '1.02.003'
                    // becomes '1.2.3'. A failed parse leaves version null, so ToString throws and
                    // the catch returns an empty string.
                    Version.TryParse(sVersion, out version);
                    textReader.Close();
                    textReader = null;
                    return version.ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalVersionFile()." + ex.ToString());
                return string.Empty;
            }        
        }

        /// <summary>
        /// 获取本机注册码
        /// </summary>
        /// <returns></returns>
        public static string GetLocalRegisteredNum()
        {
            try
            {
                string regCode = LocalSetting.GetRegCode();
                return regCode;
            }
            catch (Exception ex)
            {
                Common.Logger.WriteSystemlog("CommonInfo获取系统IP地址的过程出错,GetLocalRegisteredNum()." + ex.ToString());
                return string.Empty;
            }
        }
       
        /// <summary>
        /// 更新软件用户当前状态至服务器
        /// </summary>
        /// <param name="states">账号当前状态 true在线 false不在线</param>
        /// <returns>更新成功返回true否则返回false</returns>
        public static bool UpdateSoftwareUserState(bool states)
        {
            try
            {
                bool bUpdate = false;
                // With no signed-in user or a blank user name, the method returns false without
                // calling the server.
                if (DranoRen.ServiceFacade.UserBase.User == null || string.IsNullOrWhiteSpace(DranoRen.ServiceFacade.UserBase.User.UserName))
                {
                    return bUpdate;
                }
                // The flag becomes the Online or Offline enum value, which is sent as an integer;
                // the service's boolean reply is returned.
                if (states == true)
                {
                    bUpdate = DranoRen.ServiceFacade.ServiceBase.Face.UpdateUserState(DranoRen.ServiceFacade.UserBase.User.UserName, Convert.ToInt32(DranoRen.Code.EnumUserActiveState.Online));
                }
                else 
                {   
                    bUpdate = DranoRen.ServiceFacade.ServiceBase.Face.UpdateUserState(DranoRen.ServiceFacade.UserBase.User.UserName, Convert.ToInt32(DranoRen.Code.EnumUserActiveState.Offline));
                }
                return bUpdate;
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                Logger.Write("FrmLogon账号登录有误,kbOK_Click()." + ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("更新用户当前状态至服务器,CommonInfo.UpdateSoftwareUserState()." + ex.ToString());
                return false;
            }
        }



        //获取外网ip和地址
        public static bool GetRealIPByWeb(out string strIP,out string strAddr)
        {  
            // Both outputs are set first so that every false return leaves them empty.
            strIP = "";  
            strAddr = "";  
            try
            {  
                // A missing WebUri setting gives null, the Uri constructor throws, and the method
                // returns false.
                string gb2312 = GetIPAddrWebUri();  
                Uri uri = new Uri(gb2312);  
                WebRequest webReq = WebRequest.Create(uri);  
                using (WebResponse response = webReq.GetResponse())
                using (Stream instream = response.GetResponseStream())
                if (instream != null)
                {  
                    StreamReader sr = new StreamReader(instream, Encoding.Default);  
                    string allThePage = sr.ReadToEnd();  
                    // A scanner throws when its marker or terminator is missing, which gives
                    // false, possibly with strIP already filled.
                    strIP = GetIPForIP(allThePage);  
                    strAddr = GetAddrForIP(allThePage);
                    return true;  
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据字符串截取地址信息
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private static string GetAddrForIP(string txt)
        {
            string toret = "";  
            // The start is three characters past the two-character marker's index, skipping one
            // character after it (a marker at 10 starts the copy at 13), and characters are copied
            // up to the next '<'. An absent marker starts the scan at index 2; with no '<' after
            // it, Substring throws.
            int idxStart = txt.IndexOf("来自");  
            idxStart += 3;  
            while ("<" != txt.Substring(idxStart, 1))
            {  
                toret += txt.Substring(idxStart, 1);  
                idxStart++;  
            }
            return toret;  
        }
  
        /// <summary>
        /// 根据http信息截取ip信息
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private static string GetIPForIP(string txt)
        {
            string toret = "";  
            // The marker is five characters and the start moves seven past its index, skipping two
            // more (a marker at 0 starts the copy at 7). Copying stops before the next ']', and a
            // missing ']' makes Substring throw.
            int idxStart = txt.IndexOf("您的IP是");  
            idxStart += 7;  
            while ("]" != txt.Substring(idxStart, 1))
            { 
                toret += txt.Substring(idxStart, 1);  
                idxStart++;
            }
            return toret;
        }
  
        /// <summary>
        /// 根据配置文件获取ip地址信息
        /// </summary>
        /// <returns></returns>
        private static string GetIPAddrWebUri()
        {
            string strWebUri = string.Empty;

            try
            {
                // The AppSettings indexer returns null for an absent key, so callers get null
                // rather than an empty string.
                strWebUri = ConfigurationManager.AppSettings["WebUri"];
                return strWebUri;
            }
            catch (Exception)
            {
                return strWebUri;
            }

        }
    }
}
