// Stand-in for the maker's remote service behind http://127.0.0.1:8181/ServerFace, which can't be
// had. It replaces that server for the client in DranoRen (ServiceBase.Face, made by
// ServiceFactory through stubs/WCFManager): a console program for Mono that hosts
// DranoRen.WCFContract.IServerFace over basicHttpBinding and keeps users, groups and their notices,
// orders, questions, uploaded files and projects in a data folder of its own (store.xml plus the
// uploaded files; part images are read from <data>/Images). It starts with one user, test/123, the
// account the program's own offline logon uses. It also stands in for the update server
// (GRUpdateSetting.xml's ServerUri, the next port: http://127.0.0.1:8182/): a GET of
// http://127.0.0.1:8182/<name> gives the file <data>/Update/<name> (ver.txt, Update.txt,
// Update.rar), or 404 when there is none.
// Usage: mono ServerFace.exe [port=8181] [data folder=<exe folder>/data]; stop it by ending the process.
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using DranoRen.WCFContract;

namespace ServerFace
{
    public class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8181;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

            FaceService service = new FaceService(DataStore.Load(folder));
            ServiceHost host = new ServiceHost(service, new Uri(string.Format("http://127.0.0.1:{0}/ServerFace", port)));

            // 与 WCFManager 客户端相同的绑定：文件、图片和工程数据较大，放开消息大小限制
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 64;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            host.AddServiceEndpoint(typeof(IServerFace), binding, "");
            host.Open();

            Console.WriteLine("ServerFace listening on http://127.0.0.1:{0}/ServerFace, data in {1}", port, Path.GetFullPath(folder));

            // 升级服务器（下一个端口）：发布的升级文件放在数据目录的 Update 文件夹
            HttpListener updates = new HttpListener();
            updates.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port + 1));
            updates.Start();
            while (true)
            {
                HttpListenerContext context = updates.GetContext();
                string file = Path.Combine(folder, "Update", Path.GetFileName(context.Request.Url.AbsolutePath));
                if (File.Exists(file))
                {
                    byte[] data = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
