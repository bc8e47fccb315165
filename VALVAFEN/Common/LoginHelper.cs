/*
 * Keeps per-user login records in an XML file beside the program for offline sign-in. Saving
 * replaces any record with the same name and appends the new one, so the last User element is
 * always the latest save. Validation encrypts the input password the same way and checks a one-day
 * window from the stored time. Every public method except GetGUID logs exceptions and then does
 * nothing or returns false.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 本地登录记录：在线登录成功后保存用户名、密码(AES加密)、机器码Guid和账户记录时间，
    /// 网络不通时用它验证离线登录。保存在程序目录 xml\LoginSetting.xml。
    /// </summary>
    public static class LoginHelper
    {
        /// <summary>
        /// Resolved once from the application base directory, so the location does not depend on
        /// the working directory.
        /// </summary>
        private static string _filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml", "LoginSetting.xml");

        private static XDocument Load()
        {
            if (File.Exists(_filePath))
                return XDocument.Load(_filePath);
            // A missing file reads as an empty root, so lookups return false and the first save
            // creates the file.
            return new XDocument(new XElement("root"));
        }

        private static XElement FindUser(XDocument doc, string userName)
        {
            // The name comparison is exact and case-sensitive; if names repeat, the first match is
            // returned.
            return doc.Root.Elements("User").FirstOrDefault(p => (string)p.Attribute("name") == userName);
        }

        /// <summary>
        /// 账户记录时间后一天内有效(同在线登录的判断)，没有记录时间时不限
        /// </summary>
        private static bool IsInTime(XElement user)
        {
            DateTime recordTime;
            string time = (string)user.Attribute("time");
            if (string.IsNullOrEmpty(time) || !DateTime.TryParse(time, out recordTime))
                return true;
            // For a record stored at 10:00, it stays valid until 10:00 the next day, using local
            // time.
            return DateTime.Now <= recordTime.AddDays(1);
        }

        /// <summary>
        /// 保存(或更新)用户的本地登录记录
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="guid">机器码Guid</param>
        /// <param name="time">账户记录时间，可为空</param>
        public static void SaveLoginSetting(string userName, string password, string guid, string time)
        {
            try
            {
                XDocument doc = Load();
                XElement user = FindUser(doc, userName);
                if (user != null)
                    user.Remove();
                //最近保存的记录放在最后
                doc.Root.Add(new XElement("User",
                    new XAttribute("name", userName),
                    new XAttribute("password", AES.AESEncrypt(password, false)),
                    new XAttribute("guid", guid ?? string.Empty),
                    new XAttribute("time", time ?? string.Empty)));

                // Creates the folder first, because XDocument.Save fails when the directory does
                // not exist.
                Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
                doc.Save(_filePath);
            }
            catch (Exception ex)
            {
                Logger.Write("LoginHelper保存本地登录记录出错,SaveLoginSetting()." + ex.ToString());
            }
        }

        /// <summary>
        /// 本地是否有该用户的登录记录
        /// </summary>
        public static bool IsExistLocalUser(string userName)
        {
            try
            {
                return FindUser(Load(), userName) != null;
            }
            catch (Exception ex)
            {
                Logger.Write("LoginHelper读取本地登录记录出错,IsExistLocalUser()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 用户名和密码与本地记录一致，且账户仍在有效期内
        /// </summary>
        public static bool IsVolidLocalUser(string userName, string password)
        {
            try
            {
                XElement user = FindUser(Load(), userName);
                if (user == null)
                    return false;
                // The input password is encrypted with the same call used when saving, then
                // compared as text with the stored attribute.
                return (string)user.Attribute("password") == AES.AESEncrypt(password, false) && IsInTime(user);
            }
            catch (Exception ex)
            {
                Logger.Write("LoginHelper读取本地登录记录出错,IsVolidLocalUser()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 最近保存的本地登录记录是否仍在有效期内
        /// </summary>
        public static bool IsVolidLocalUser()
        {
            try
            {
                // Takes the last User element, the most recent save, and checks only its time, not
                // its name or password.
                XElement user = Load().Root.Elements("User").LastOrDefault();
                return user != null && IsInTime(user);
            }
            catch (Exception ex)
            {
                Logger.Write("LoginHelper读取本地登录记录出错,IsVolidLocalUser()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 本机该用户的机器码Guid：由本机机器码和用户名计算，同一台机器同一用户总是相同
        /// </summary>
        public static string GetGUID(string userName)
        {
            // Joins the machine number and user name with "|" and hashes the result; the 16-byte
            // MD5 digest exactly fits the Guid(byte[]) constructor, so the same input always gives
            // the same Guid string.
            string source = new SoftMainReg().GetMMNum() + "|" + userName;
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(source));
                return new Guid(hash).ToString();
            }
        }
    }
}
