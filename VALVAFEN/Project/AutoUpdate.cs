/*
 * Checks a configured update server for a newer version and, when there is one, downloads the
 * release notes and the update package into an Update folder under the application directory,
 * reporting each outcome in a message box. ThreadAutoUpdate runs CheckUpdate on a background
 * thread and can block until it finishes. CheckUpdate reads UpdateSetting and compares the first
 * lines of the local and server version files through FirstLine and IsNewer; it downloads only
 * when the server is newer. Any exception during the check is logged and shown as one generic
 * error message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using VALVAFEN.Common;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 软件升级：按升级配置(UpdateSetting)从配置的升级服务器地址 ServerUri 取服务器版本号，
    /// 比本地版本新时下载升级说明和升级包到程序目录下的 Update 文件夹。
    /// </summary>
    public static class AutoUpdate
    {
        /// <summary>
        /// 在线程中检查并下载升级
        /// </summary>
        /// <param name="isWait">true：等待检查结束再返回(程序启动时，升级包在进入系统之前就位)；false：后台检查</param>
        public static void ThreadAutoUpdate(bool isWait)
        {
            Thread threadUpdate = new Thread(CheckUpdate);
            // As a background thread it does not keep the process alive if the application exits
            // while a check or download is still running.
            threadUpdate.IsBackground = true;
            threadUpdate.Start();
            if (isWait)
            {
                // Join also waits until the user dismisses the message boxes shown on the worker
                // thread, so with isWait true the caller is held until the whole check and
                // download are done.
                threadUpdate.Join();
            }
        }

        private static void CheckUpdate()
        {
            try
            {
                UpdateSetting setting = new UpdateSetting();
                string serverUri = setting.ServerUri;
                if (string.IsNullOrEmpty(serverUri))
                {
                    MessageBox.Show("没有升级服务器的配置，无法升级。", "提示");
                    return;
                }

                //本地版本：版本文件的第一行
                string localVersion = string.Empty;
                // A missing or unnamed local version file leaves localVersion empty, which IsNewer
                // treats as different from any non-empty server version, so the package is then
                // downloaded.
                if (!string.IsNullOrEmpty(setting.LocalVersionFileName) && File.Exists(setting.LocalVersionFileName))
                {
                    localVersion = FirstLine(File.ReadAllText(setting.LocalVersionFileName));
                }

                using (WebClient client = new WebClient())
                {
                    // The version file name is appended directly to serverUri, so ServerUri must
                    // already end with the separator the server expects, for example a trailing
                    // slash.
                    string serverVersion = FirstLine(client.DownloadString(serverUri + setting.ServerVersionFileName));
                    if (!IsNewer(serverVersion, localVersion))
                    {
                        MessageBox.Show("当前已是最新版本。", "提示");
                        return;
                    }

                    string updatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update");
                    Directory.CreateDirectory(updatePath);

                    string updateText = string.Empty;
                    // Release notes are optional; with no name configured, updateText stays empty
                    // and the final message shows only the package path.
                    if (!string.IsNullOrEmpty(setting.UpdataTxtFileName))
                    {
                        updateText = client.DownloadString(serverUri + setting.UpdataTxtFileName);
                        File.WriteAllText(Path.Combine(updatePath, setting.UpdataTxtFileName), updateText);
                    }

                    string rarFile = Path.Combine(updatePath, setting.UpdataRarFileName);
                    client.DownloadFile(serverUri + setting.UpdataRarFileName, rarFile);
                    Logger.Write("AutoUpdate已下载升级包" + serverVersion + ":" + rarFile);

                    MessageBox.Show("已下载新版本 " + serverVersion + " 的升级包：" + rarFile + "\r\n" + updateText, "提示");

                    //配置为显示解压时，用系统关联的程序打开升级包
                    if (setting.ShowUnrar)
                    {
                        Process.Start(rarFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("AutoUpdate检查升级的过程出现问题,CheckUpdate()." + ex.ToString());
                MessageBox.Show("检查升级时出错，请检查网络和升级服务器。", "提示");
            }
        }

        private static string FirstLine(string text)
        {
            // Splitting on both CR and LF and dropping empty entries handles either line ending
            // and skips leading blank lines; for example "\r\n1.2.3\r\nnotes" yields "1.2.3". A
            // null input is treated as empty.
            string[] lines = (text ?? string.Empty).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return lines.Length > 0 ? lines[0].Trim() : string.Empty;
        }

        /// <summary>
        /// 服务器版本是否比本地新：都是版本号格式时按版本号比较，否则不相同即为新
        /// </summary>
        private static bool IsNewer(string serverVersion, string localVersion)
        {
            // An empty server version never triggers an update.
            if (string.IsNullOrEmpty(serverVersion))
                return false;
            Version server;
            Version local;
            // When both sides parse, they are compared as versions; for example server 1.10.0 is
            // newer than local 1.9.2, although it sorts before it as plain text.
            if (Version.TryParse(serverVersion, out server) && Version.TryParse(localVersion, out local))
                return server > local;
            // If either side is not a version string, any difference counts as newer and equal
            // strings mean no update.
            return serverVersion != localVersion;
        }
    }
}
