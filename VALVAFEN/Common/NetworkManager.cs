/*
 * Checks whether the machine can reach a network, either by pinging a host or by fetching a URL,
 * and turns the outcome into a network type code. CheckNetConnect1 and CheckNetConnect3 record
 * their result in the shared static fields iNetType and isCheckOK. CheckNetConnect returns its
 * code instead: 1 when the ping or the HTTP request succeeds, otherwise 3. The hosts and the URL
 * are read from appSettings once, when the class is first used, and each has a built-in default.
 * PingIp and isLink log every outcome and turn exceptions into false.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.IO;


namespace VALVAFEN.Common
{
   public class NetworkManager
    {
        public static void CheckNetConnect1()
        {
            // The short ping runs first, and the HTTP request in isLink (2-second timeout) runs
            // only if the ping fails. If both fail, the shared fields keep whatever values they
            // had before.
            if (NetworkManager.PingIp(checkHost))
                  { 
                      iNetType=1;
                      isCheckOK=true;
                  }
                           
                  else if (isLink())
                  { 
                      iNetType=1;
                      isCheckOK=true;
                  }
        }




        public static void CheckNetConnect3()
        {
            // Pings the LAN host only; on failure nothing is written, so iNetType and isCheckOK
            // keep their earlier values.
            if (NetworkManager.PingIp(checkLanHost))
            {
                iNetType = 3;
                isCheckOK = true;
                
                
            }
        }

        public static int CheckNetConnect()
        {
            try
            {
                int iRet = 1;

                // Same order as CheckNetConnect1, but the result is returned rather than stored,
                // and a double failure yields 3.
                if (NetworkManager.PingIp(checkHost))
                    iRet = 1;
                else if (isLink())
                    iRet = 1;
                else
                    iRet = 3;

                return iRet;
            }
            catch
            {
                return 3;
            }
        }

        /// <summary>
        /// ping.
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        static private bool PingIp(string ip)
        {
            try
            {
                System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping();
                int TimeOut = 100;
                // Send waits at most 100 ms; any status other than Success, such as TimedOut,
                // counts as unreachable.
                System.Net.NetworkInformation.PingReply reply = p.Send(ip, TimeOut);
                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    Logger.Write("检测网络连接,PingIp(" + ip + ").true");

                    return true;
                }
                else
                {
                    Logger.Write("检测网络连接,PingIp(" + ip + ").false");
                    return false;
                }
            }
            catch (Exception)
            {
                Logger.Write("检测Ping出错,PingIp(" + ip + ").");
                return false;
            }
        }


        // 检测网络时 ping 的主机、请求的网址和内网主机，取自 exe 配置的 appSettings
        private static string checkHost = Utiltity.Config.AppConfigGet("NetCheckHost", "www.baidu.com");
        private static string checkUri = Utiltity.Config.AppConfigGet("NetCheckUri", "http://www.baidu.com");
        private static string checkLanHost = Utiltity.Config.AppConfigGet("NetCheckLanHost", "10.1.1.111");
        /// <summary>
        /// Set to true only by CheckNetConnect1 and CheckNetConnect3; nothing here resets it.
        /// </summary>
        public static bool isCheckOK=false;
        /// <summary>
        /// Stays 0 until a check succeeds, then becomes 1 (host or URL reachable) or 3 (LAN host
        /// reachable).
        /// </summary>
        public static int iNetType=0;
        #region Dll检测网络连接
        /// <summary>
        /// 检测网络连接，Dll函数
        /// </summary>
        /// <param name="conState">输出变量：获取网络连接类型</param>
        /// <param name="reder">0</param>
        /// <returns>是否联网</returns>
        [DllImport("wininet.dll")]
        public extern static bool InternetGetConnectedState(out int conState, int reder);
        /// <summary>
        /// 检测网络连接，Dll函数
        /// </summary>
        /// <returns>是否联网</returns>
        public static bool isConnectedToInternet()
        {
            int conState = 0;
            // The connection flags written to conState are discarded; only the boolean result is
            // returned.
            return InternetGetConnectedState(out conState, 0);
        }
        #endregion

        private static bool isLink()
        {
            try
            {
                Uri newUri = new Uri(checkUri);
                WebRequest request = WebRequest.Create(newUri);
                request.Timeout = 2000;
                using (WebResponse response = request.GetResponse())
                using (Stream stream1 = response.GetResponseStream())
                if (stream1 != null)
                {
                    Logger.Write("检测外网连接,isLink(" + checkUri + ").true");

                    return true;
                }
                else
                {
                    Logger.Write("检测外网连接,isLink(" + checkUri + ").false");
                    return false;
                }
            }
            catch(System.Threading.ThreadAbortException)
            { return false; }
            catch(Exception ex)
            {
                Logger.Write("检测外网连接,isLink(" + checkUri + ")."+ex.ToString());
                return false;
            }
        }
    }
}
