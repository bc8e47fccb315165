using System;
using System.Text;
using DranoRen.WCFContract;
using System.IO;

namespace DranoRen.ServiceFacade
{
    public class ServiceFactory:IServiceFactory
    {
        private const string FILENAME = "LoggerTest.txt";

        public IServerFace CreateServerFace()
        {


            // The connection always targets the local machine on port 8181 over basic HTTP, with
            // a 30-second send/receive timeout.
            IServerFace authenticator = WCFManager.Client.CreatRemoteObject<IServerFace>(WCFManager.WCFBindingType.basicHttpBinding, "127.0.0.1", 8181,
            "ServerFace", new TimeSpan(0, 0, 30), null);
            return authenticator;
        }
        /// <summary>
        /// 将错误信息写到TEXT文本
        /// </summary>
        /// <param name="errormessage"></param>
        private void Write(string errormessage)
        {
            // Any failure while writing is swallowed, so logging never throws to the caller.
            try
            {
                // Each call appends to a fixed file at the root of drive C, written as Unicode
                // text.
                string filename = "C:\\" + FILENAME;
                StreamWriter sw = new StreamWriter(filename, true, Encoding.Unicode);
                sw.WriteLine("时间：" + DateTime.Now + "\n" + errormessage);
                sw.Close();
            }
            catch
            {
            }
        }
    }
}
