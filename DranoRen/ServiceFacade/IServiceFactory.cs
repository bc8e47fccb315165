using DranoRen.WCFContract;

namespace DranoRen.ServiceFacade
{
    /// <summary>
    /// 服务对象工厂
    /// </summary>
    public interface IServiceFactory
    {
        /// <summary>
        /// 创建WCF数据通信对象
        /// </summary>
        /// <returns>数据通信操作接口</returns>
        IServerFace CreateServerFace();
    }
}
