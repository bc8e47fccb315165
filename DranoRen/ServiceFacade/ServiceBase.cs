using DranoRen.WCFContract;

namespace DranoRen.ServiceFacade
{
    /// <summary>
    /// 服务访问入口：全程序共用一个数据通信对象
    /// </summary>
    public class ServiceBase
    {
        private static IServerFace _face;

        /// <summary>
        /// Made by ServiceFactory on first use. Making the channel does not contact the server; the
        /// first operation does.
        /// </summary>
        public static IServerFace Face
        {
            get
            {
                if (_face == null)
                {
                    IServiceFactory factory = new ServiceFactory();
                    _face = factory.CreateServerFace();
                }
                return _face;
            }
        }
    }
}
